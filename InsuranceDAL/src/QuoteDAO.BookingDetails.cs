/*
 * Stores the flight-booking data for one enquiry through stored procedures, and reads back enquiry
 * details, an IP check and two fare checks. Each method gets a stored-procedure command from
 * _policyDb (or _CommonDB for CheckIP), binds its arguments as named parameters and runs it once.
 * Failures are caught and not rethrown: most catch blocks call InsertErrorLogs with the enquiry
 * number and a method label. The read methods then return an empty DataSet or false, so a caller
 * cannot tell a failed call from an empty or negative answer. The insert methods take no part in
 * each other's calls, so their order is up to the caller.
 */
#region Namespaces
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using InsuranceDataContract;
using System.Data.Common;
#endregion

namespace InsuranceDAL
{
    public partial class QuoteDAO : BaseDAO
    {

        /// <summary>
        /// Adds one add-on line for a passenger, keyed by EnquiryNo and PaxKey. Amount is bound as
        /// a string rather than a number, so its format is whatever text the caller passes.
        /// </summary>
        public void InsertBookingDetailsAddons(string EnquiryNo, string PaxKey, string AddonCode, string AddonDetail, string Amount)
        {
            // The command is created before the try, so an exception thrown while getting it
            // reaches the caller and is not logged.
            DbCommand dbcmd = _policyDb.GetStoredProcCommand("InsertBookingDetailsAddons");
            try
            {
                _policyDb.AddInParameter(dbcmd, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(dbcmd, "@PaxKey", DbType.String, PaxKey);
                _policyDb.AddInParameter(dbcmd, "@AddonCode", DbType.String, AddonCode);
                _policyDb.AddInParameter(dbcmd, "@AddonDetail", DbType.String, AddonDetail);
                _policyDb.AddInParameter(dbcmd, "@Amount", DbType.String, Amount);
                _policyDb.ExecuteNonQuery(dbcmd);
            }
            catch (Exception ex)
            {
                // The error is written to the log with the enquiry number and this method's name,
                // then swallowed; the caller returns normally and has no sign that no row was
                // stored.
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "InsertBookingDetailsAddons");
                dbcmd.Dispose();
            }
            finally
            {
            }

        }


        /// <summary>
        /// Stores one seat assignment for a passenger on one sector. All four values are bound as
        /// strings, and failures are logged and swallowed in the same way as the add-on insert.
        /// </summary>
        public void InsertBookingDetailsSeats(string EnquiryNo, string PaxKey, string Seatno, string Sector)
        {
            DbCommand dbcmd = _policyDb.GetStoredProcCommand("InsertBookingDetailsSeats");
            try
            {
                _policyDb.AddInParameter(dbcmd, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(dbcmd, "@PaxKey", DbType.String, PaxKey);
                _policyDb.AddInParameter(dbcmd, "@Seatno", DbType.String, Seatno);
                _policyDb.AddInParameter(dbcmd, "@Sector", DbType.String, Sector);
                _policyDb.ExecuteNonQuery(dbcmd);
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "InsertBookingDetailsSeats");
                dbcmd.Dispose();
            }
            finally
            {
            }

        }


        /// <summary>
        /// Stores one fare component for the enquiry: its fare basis, class codes, a charge with
        /// its code and name, the sector it belongs to and a fare key. Amount is bound as text, and
        /// errors are logged under the label insBookingDetailsfare.
        /// </summary>
        public void insBookingDetailsfare(string EnquiryNo, string fareBasis,string fareClass,string classservice,string productclass,string travelcls,
            string Amount, string ChargeCode, string ChargeName,string Sector,string FareKey)
        {
            DbCommand dbcmd = _policyDb.GetStoredProcCommand("insBookingDetailsfare");
            try
            {
                _policyDb.AddInParameter(dbcmd, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(dbcmd, "@fareBasis", DbType.String, fareBasis);
                _policyDb.AddInParameter(dbcmd, "@fareClass", DbType.String, fareClass);
                _policyDb.AddInParameter(dbcmd, "@classservice", DbType.String, classservice);
                _policyDb.AddInParameter(dbcmd, "@productclass", DbType.String, productclass);
                _policyDb.AddInParameter(dbcmd, "@travelcls", DbType.String, travelcls);

                _policyDb.AddInParameter(dbcmd, "@Amount", DbType.String, Amount);
                _policyDb.AddInParameter(dbcmd, "@ChargeCode", DbType.String, ChargeCode);
                _policyDb.AddInParameter(dbcmd, "@ChargeName", DbType.String, ChargeName);
                _policyDb.AddInParameter(dbcmd, "@Sector", DbType.String, Sector);
                // The procedure parameter is named @Farekey, while the method argument is FareKey.
                _policyDb.AddInParameter(dbcmd, "@Farekey", DbType.String, FareKey);

                _policyDb.ExecuteNonQuery(dbcmd);
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "insBookingDetailsfare");
                dbcmd.Dispose();
            }
            finally
            {
            }

        }



        /// <summary>
        /// Stores one booking segment row with its contact, flight, status and class fields in a
        /// single procedure call. Most fields are passed through as strings exactly as received.
        /// The bool flags are bound as DbType.Boolean, apart from changeOfDirection. Only Createdon
        /// and the two booking-date parameters are derived inside this method.
        /// </summary>
        public void InsertBookingDetails(string EnquiryNo, string AirlineCode,string Sector,string Airlinepnr,string LoginID,string BookingKey,
            string BalanceDue,string BookingAmount, string EmailID, string GSTNum, string Phone,
            string CompanyName, string DepDate, string ArrDate, string DepTime, string ArrTime, string Stops,
            string Flgno, string Eqipno, bool isStandby, bool isConfirming, bool isConfirmingExternal, bool isBlocked, bool isHosted, bool isChangeOfGauge,
            string ChannelType, string SegmentType, string SegStatus, bool International, string FlightRef, string Bookingstatus, string paidstatus, string pricingstatus,
            string Currency, string systemcode, string groupname, bool selfServiceMoveAvailable, string profilestatus, string numpnr, string parentpnr, string modifiedAgentId,
            bool changeAllowed, string DepTerminal, string arrivalteminal, string flighttype, string fareclass, string trvlcls, string clsofserv, string productclass,
            string departureTimeUtc, string arrivalTimeUtc, string capacity,bool changeOfDirection, string codeShareIndicator, string prbccode, string sold, string legstatus, string govtapproval, string bookdate)
        {
            DbCommand dbcmd = _policyDb.GetStoredProcCommand("InsertBookingDetails");
            try
            {
                _policyDb.AddInParameter(dbcmd, "@EnquiryNo", DbType.String, EnquiryNo);
                // Createdon comes from the server's local clock at call time, formatted as text
                // with a 24-hour clock. A call at five past two in the afternoon gives a value
                // ending in 14:05:00.
                _policyDb.AddInParameter(dbcmd, "@Createdon", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                _policyDb.AddInParameter(dbcmd, "@AirlineCode", DbType.String, AirlineCode);
                _policyDb.AddInParameter(dbcmd, "@Sector", DbType.String, Sector);
                _policyDb.AddInParameter(dbcmd, "@Airlinepnr", DbType.String, Airlinepnr);
                _policyDb.AddInParameter(dbcmd, "@LoginID", DbType.String, LoginID);
                _policyDb.AddInParameter(dbcmd, "@BookingKey", DbType.String, BookingKey);
                _policyDb.AddInParameter(dbcmd, "@BalanceDue", DbType.String, BalanceDue);
                _policyDb.AddInParameter(dbcmd, "@BookingAmount", DbType.String, BookingAmount);
                _policyDb.AddInParameter(dbcmd, "@EmailID", DbType.String, EmailID);
                _policyDb.AddInParameter(dbcmd, "@GSTNum", DbType.String, GSTNum);
                _policyDb.AddInParameter(dbcmd, "@Phone", DbType.String, Phone);
                _policyDb.AddInParameter(dbcmd, "@CompanyName", DbType.String, CompanyName);
                _policyDb.AddInParameter(dbcmd, "@DepDate", DbType.String, DepDate);
                _policyDb.AddInParameter(dbcmd, "@ArrDate", DbType.String, ArrDate);
                _policyDb.AddInParameter(dbcmd, "@DepTime", DbType.String, DepTime);
                _policyDb.AddInParameter(dbcmd, "@ArrTime", DbType.String, ArrTime);
                _policyDb.AddInParameter(dbcmd, "@Stops", DbType.String, Stops);
                _policyDb.AddInParameter(dbcmd, "@Flgno", DbType.String, Flgno);
                _policyDb.AddInParameter(dbcmd, "@Eqipno", DbType.String, Eqipno);
                _policyDb.AddInParameter(dbcmd, "@isStandby", DbType.Boolean, isStandby);
                _policyDb.AddInParameter(dbcmd, "@isConfirming", DbType.Boolean, isConfirming);
                _policyDb.AddInParameter(dbcmd, "@isConfirmingExternal", DbType.Boolean, isConfirmingExternal);
                _policyDb.AddInParameter(dbcmd, "@isBlocked", DbType.Boolean, isBlocked);
                _policyDb.AddInParameter(dbcmd, "@isHosted", DbType.Boolean, isHosted);
                _policyDb.AddInParameter(dbcmd, "@isChangeOfGauge", DbType.Boolean, isChangeOfGauge);
                _policyDb.AddInParameter(dbcmd, "@ChannelType", DbType.String, ChannelType);
                _policyDb.AddInParameter(dbcmd, "@SegmentType", DbType.String, SegmentType);
                _policyDb.AddInParameter(dbcmd, "@SegmentStatus", DbType.String, SegStatus);
                _policyDb.AddInParameter(dbcmd, "@International", DbType.Boolean, International);
                _policyDb.AddInParameter(dbcmd, "@FlightRef", DbType.String, FlightRef);
                _policyDb.AddInParameter(dbcmd, "@Bookingstatus", DbType.String, Bookingstatus);
                _policyDb.AddInParameter(dbcmd, "@paidstatus", DbType.String, paidstatus);
                _policyDb.AddInParameter(dbcmd, "@pricingstatus", DbType.String, pricingstatus);
                _policyDb.AddInParameter(dbcmd, "@Currency", DbType.String, Currency);
                _policyDb.AddInParameter(dbcmd, "@systemcode", DbType.String, systemcode);
                _policyDb.AddInParameter(dbcmd, "@groupname", DbType.String, groupname);
                _policyDb.AddInParameter(dbcmd, "@selfServiceMoveAvailable", DbType.Boolean, selfServiceMoveAvailable);
                _policyDb.AddInParameter(dbcmd, "@profilestatus", DbType.String, profilestatus);
                _policyDb.AddInParameter(dbcmd, "@numpnr", DbType.String, numpnr);
                _policyDb.AddInParameter(dbcmd, "@parentpnr", DbType.String, parentpnr);
                _policyDb.AddInParameter(dbcmd, "@modifiedAgentId", DbType.String, modifiedAgentId);
                _policyDb.AddInParameter(dbcmd, "@changeAllowed", DbType.Boolean, changeAllowed);
                _policyDb.AddInParameter(dbcmd, "@DepTerminal", DbType.String, DepTerminal);
                _policyDb.AddInParameter(dbcmd, "@arrivalteminal", DbType.String, arrivalteminal);
                _policyDb.AddInParameter(dbcmd, "@flighttype", DbType.String, flighttype);
                _policyDb.AddInParameter(dbcmd, "@fareclass", DbType.String, fareclass);
                _policyDb.AddInParameter(dbcmd, "@trvlcls", DbType.String, trvlcls);
                _policyDb.AddInParameter(dbcmd, "@clsofserv", DbType.String, clsofserv);
                _policyDb.AddInParameter(dbcmd, "@productclass", DbType.String, productclass);
                _policyDb.AddInParameter(dbcmd, "@departureTimeUtc", DbType.String, departureTimeUtc);
                _policyDb.AddInParameter(dbcmd, "@arrivalTimeUtc", DbType.String, arrivalTimeUtc);
                _policyDb.AddInParameter(dbcmd, "@capacity", DbType.String, capacity);
                _policyDb.AddInParameter(dbcmd, "@changeOfDirection", DbType.String, changeOfDirection);
                _policyDb.AddInParameter(dbcmd, "@codeShareIndicator", DbType.String, codeShareIndicator);
                _policyDb.AddInParameter(dbcmd, "@prbccode", DbType.String, prbccode);
                _policyDb.AddInParameter(dbcmd, "@sold", DbType.String, sold);
                _policyDb.AddInParameter(dbcmd, "@legstatus", DbType.String, legstatus);
                _policyDb.AddInParameter(dbcmd, "@govtapproval", DbType.String, govtapproval);
                // bookdate is parsed with DateTime.Parse under the current culture and reduced to
                // its date part, while @bookdatetime gets the raw string unchanged. For example,
                // "yyyy-MM-dd 14:05" stored here keeps only the date. If the text cannot be
                // parsed, the exception is thrown while parameters are still being built, so
                // ExecuteNonQuery never runs and the failure only reaches the log.
                _policyDb.AddInParameter(dbcmd, "@bookdate", DbType.String, DateTime.Parse(bookdate).ToString("yyyy-MM-dd"));
                _policyDb.AddInParameter(dbcmd, "@bookdatetime", DbType.String, bookdate);

                _policyDb.ExecuteNonQuery(dbcmd);
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "InsertBookingDetails");
                dbcmd.Dispose();
            }
            finally
            {
            }

        }


        /// <summary>
        /// Returns whatever tables pGetEnquiryDetails yields for the enquiry.
        /// </summary>
        public DataSet GetEnquiryDetails(string EnquiryNo)
        {
            // The DataSet starts out empty rather than null, so a failed query still returns an
            // empty DataSet that callers can safely read Tables from.
            DataSet ds = new DataSet();

            try
            {
                // The using block disposes the command on both paths. This differs from the insert
                // methods above, which dispose only in their catch block.
                using (DbCommand dbcmd = _policyDb.GetStoredProcCommand("pGetEnquiryDetails"))
                {
                    _policyDb.AddInParameter(dbcmd, "@EnquiryNo", DbType.String, EnquiryNo);
                    ds = _policyDb.ExecuteDataSet(dbcmd);

                }
            }
            catch (Exception ex)
            {
                // The log entry uses the label GetAvailableFlights, together with the enquiry
                // number and this method's name.
                InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "GetEnquiryDetails");
            }


            return ds;
        }


        /// <summary>
        /// Runs CheckIPWhiteList against _CommonDB rather than _policyDb, with the user id and an
        /// IP address, and returns the result tables. How the caller reads a match from the result
        /// is decided outside this method.
        /// </summary>
        public DataSet CheckIP(string Userid, string IPAddress)
		{
            // An empty DataSet is returned when the query fails, as in GetEnquiryDetails.
            DataSet ds = new DataSet();


            try
            {
                using (DbCommand dbcmd = _CommonDB.GetStoredProcCommand("CheckIPWhiteList"))
                {
                    _CommonDB.AddInParameter(dbcmd, "@Userid", DbType.String, Userid);
                    _CommonDB.AddInParameter(dbcmd, "@IPAddress ", DbType.String, IPAddress);

                    ds = _CommonDB.ExecuteDataSet(dbcmd);

                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this catch does not call InsertErrorLogs. The
                // exception text is put into a local and then dropped, so the failure is not
                // recorded anywhere by this code.
                string strmessage = ex.ToString();

            }

            return ds;
        }

        /// <summary>
        /// Asks CheckIsJourneyFareIdOk whether the original flight key and fare key in enq are
        /// accepted for this enquiry. The answer is the first column of the first row, converted by
        /// Convert.ToBoolean. A numeric 1 or the text "True" gives true, 0 gives false, and no rows
        /// at all (a null scalar) also gives false.
        /// </summary>
        public bool IsJourneyFareIdOk(ItineraryPriceSellKey enq, string EnquiryNo)
		{
            bool result = false;
            try
            {
                using (DbCommand dbcmd = _policyDb.GetStoredProcCommand("CheckIsJourneyFareIdOk"))
                {
                    _policyDb.AddInParameter(dbcmd, "@EnquiryNo", DbType.String, EnquiryNo);
                    _policyDb.AddInParameter(dbcmd, "@ORGNLFlightKey", DbType.String, enq.ORGNLFlightKey);
                    _policyDb.AddInParameter(dbcmd, "@ORGNLFareKey ", DbType.String, enq.ORGNLFareKey);
                    // A DBNull or a value that cannot be converted throws here, and the catch
                    // turns it into false. So false means either "not ok" or "could not check".
                    result = Convert.ToBoolean(_policyDb.ExecuteScalar(dbcmd));

                }
            }
            catch (Exception ex)
            {
                // The log label GetItineraryPrice is shared with IsFareRTSpecial; the last
                // argument tells the two apart.
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", ex.Message.ToString(), EnquiryNo, "IsJourneyFareIdOk");
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Same shape as IsJourneyFareIdOk, but it calls CheckIsFareRTSpecial with the same three
        /// values. It also returns false for a null scalar and for any exception.
        /// </summary>
        public bool IsFareRTSpecial(ItineraryPriceSellKey enq, string EnquiryNo)
        {
            bool result = false;
            try
            {
                using (DbCommand dbcmd = _policyDb.GetStoredProcCommand("CheckIsFareRTSpecial"))
                {
                    _policyDb.AddInParameter(dbcmd, "@EnquiryNo", DbType.String, EnquiryNo);
                    _policyDb.AddInParameter(dbcmd, "@ORGNLFlightKey", DbType.String, enq.ORGNLFlightKey);
                    _policyDb.AddInParameter(dbcmd, "@ORGNLFareKey ", DbType.String, enq.ORGNLFareKey);
                    // Convert.ToBoolean follows the same rules here: 1 or "True" gives true, 0 or
                    // null gives false, and anything it cannot convert lands in the catch.
                    result = Convert.ToBoolean(_policyDb.ExecuteScalar(dbcmd));

                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", ex.Message.ToString(), EnquiryNo, "IsFareRTSpecial");
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Stores one selected add-on for a passenger on a sector. Unlike
        /// InsertBookingDetailsAddons it carries no amount, but it does carry a sector.
        /// </summary>
        public void InsertBookingDetailsAddonSelected(string EnquiryNo,string paxkey,string addoncode,string detail,string sector)
		{
            try
            {
                // The command is created inside the try and the using block. Because of that, a
                // failure while getting it is logged here too, not passed to the caller.
                using (DbCommand dbcmd = _policyDb.GetStoredProcCommand("InsertBookingDetailsAddonSelected"))
                {
                    // The parameter name here is @Enquiryno, spelled with a lower-case n, where
                    // the other procedures use @EnquiryNo.
                    _policyDb.AddInParameter(dbcmd, "@Enquiryno", DbType.String, EnquiryNo);
                    _policyDb.AddInParameter(dbcmd, "@PaxKey", DbType.String, paxkey);
                    _policyDb.AddInParameter(dbcmd, "@AddonCode", DbType.String, addoncode);
                    _policyDb.AddInParameter(dbcmd, "@AddonDetail", DbType.String, detail);
                    _policyDb.AddInParameter(dbcmd, "@Sector", DbType.String, sector);
                    _policyDb.ExecuteNonQuery(dbcmd);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under the method name FixedDepartureBookingCommit rather
                // than this method's own name. Log searches for this insert must use that label.
                InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "FixedDepartureBookingCommit");

            }


        }

    }
}
