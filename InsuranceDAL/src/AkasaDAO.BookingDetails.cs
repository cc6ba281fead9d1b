/*
 * Saves the details of an airline booking into the database through stored procedures, and reads
 * back the keys and sessions needed to divide or cancel that booking. Every method builds a
 * stored-procedure command from the shared _policyDb handle, binds its arguments as named
 * parameters and runs it. Rows from the different insert methods are tied together only by the
 * EnquiryNo they all pass; the passenger-level inserts also share a passenger key. Failures are
 * never rethrown: each method logs the exception message under code 124 with its own method name
 * and returns normally, so callers cannot tell a failed write from a successful one.
 */
using AirIndiaEx;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace InsuranceDAL
{
    public partial class AkasaDAO : BaseDAO
    {
        /// <summary>
        /// Writes one booking header row, with segment, leg, status and contact fields, through the
        /// InsertBookingDetails procedure. Apart from the creation stamp and the two booking-date
        /// parameters, every argument is bound unchanged, with strings as DbType.String and flags
        /// as DbType.Boolean. Nothing is checked before the call, so empty or null strings go to
        /// the procedure as they are. If anything throws, including the parsing of bookdate, the
        /// whole row is skipped and only an error log entry remains.
        /// </summary>
        public void InsertBookingDetails(string EnquiryNo, string AirlineCode, string Sector, string Airlinepnr, string LoginID, string BookingKey, string BalanceDue, string BookingAmount, string EmailID, string GSTNum, string Phone, string CompanyName, string DepDate, string ArrDate, string DepTime, string ArrTime, string Stops,
            string Flgno, string Eqipno, bool isStandby, bool isConfirming, bool isConfirmingExternal, bool isBlocked, bool isHosted, bool isChangeOfGauge, string ChannelType, string SegmentType, string SegStatus, bool International, string FlightRef, string Bookingstatus,
            string paidstatus, string pricingstatus, string Currency, string systemcode, string groupname, bool selfServiceMoveAvailable, string profilestatus, string numpnr, string parentpnr, string modifiedAgentId, bool changeAllowed, string DepTerminal, string arrivalteminal, string flighttype,
            string fareclass, string trvlcls, string clsofserv, string productclass, string departureTimeUtc, string arrivalTimeUtc, string capacity, bool changeOfDirection, string codeShareIndicator, string prbccode, string sold, string legstatus, string govtapproval, string bookdate)
        {
            
            // The command is created outside the try block so that the catch handler can still
            // reach it and dispose it.
            DbCommand dbCommand = this._policyDb.GetStoredProcCommand("InsertBookingDetails");

            try
            {
                this._policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, (object)EnquiryNo);                
                // The creation time is taken from the local server clock and sent as a formatted
                // string, not as a date type, so the column receives the server's local time
                // rather than UTC.
                this._policyDb.AddInParameter(dbCommand, "@Createdon", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                this._policyDb.AddInParameter(dbCommand, "@AirlineCode", DbType.String, (object)AirlineCode);
                this._policyDb.AddInParameter(dbCommand, "@Sector", DbType.String, (object)Sector);
                this._policyDb.AddInParameter(dbCommand, "@Airlinepnr", DbType.String, (object)Airlinepnr);
                this._policyDb.AddInParameter(dbCommand, "@LoginID", DbType.String, (object)LoginID);
                this._policyDb.AddInParameter(dbCommand, "@BookingKey", DbType.String, (object)BookingKey);
                this._policyDb.AddInParameter(dbCommand, "@BalanceDue", DbType.String, (object)BalanceDue);
                this._policyDb.AddInParameter(dbCommand, "@BookingAmount", DbType.String, (object)BookingAmount);
                this._policyDb.AddInParameter(dbCommand, "@EmailID", DbType.String, (object)EmailID);
                this._policyDb.AddInParameter(dbCommand, "@GSTNum", DbType.String, (object)GSTNum);
                this._policyDb.AddInParameter(dbCommand, "@Phone", DbType.String, (object)Phone);
                this._policyDb.AddInParameter(dbCommand, "@CompanyName", DbType.String, (object)CompanyName);
                this._policyDb.AddInParameter(dbCommand, "@DepDate", DbType.String, (object)DepDate);
                this._policyDb.AddInParameter(dbCommand, "@ArrDate", DbType.String, (object)ArrDate);
                this._policyDb.AddInParameter(dbCommand, "@DepTime", DbType.String, (object)DepTime);
                this._policyDb.AddInParameter(dbCommand, "@ArrTime", DbType.String, (object)ArrTime);
                this._policyDb.AddInParameter(dbCommand, "@Stops", DbType.String, (object)Stops);
                this._policyDb.AddInParameter(dbCommand, "@Flgno", DbType.String, (object)Flgno);
                this._policyDb.AddInParameter(dbCommand, "@Eqipno", DbType.String, (object)Eqipno);
                this._policyDb.AddInParameter(dbCommand, "@isStandby", DbType.Boolean, (object)isStandby);
                this._policyDb.AddInParameter(dbCommand, "@isConfirming", DbType.Boolean, (object)isConfirming);
                this._policyDb.AddInParameter(dbCommand, "@isConfirmingExternal", DbType.Boolean, (object)isConfirmingExternal);
                this._policyDb.AddInParameter(dbCommand, "@isBlocked", DbType.Boolean, (object)isBlocked);
                this._policyDb.AddInParameter(dbCommand, "@isHosted", DbType.Boolean, (object)isHosted);
                this._policyDb.AddInParameter(dbCommand, "@isChangeOfGauge", DbType.Boolean, (object)isChangeOfGauge);
                this._policyDb.AddInParameter(dbCommand, "@ChannelType", DbType.String, (object)ChannelType);
                this._policyDb.AddInParameter(dbCommand, "@SegmentType", DbType.String, (object)SegmentType);
                // The SegStatus argument is bound to the parameter named @SegmentStatus; the C#
                // and SQL names differ here.
                this._policyDb.AddInParameter(dbCommand, "@SegmentStatus", DbType.String, (object)SegStatus);
                this._policyDb.AddInParameter(dbCommand, "@International", DbType.Boolean, (object)International);
                this._policyDb.AddInParameter(dbCommand, "@FlightRef", DbType.String, (object)FlightRef);
                this._policyDb.AddInParameter(dbCommand, "@Bookingstatus", DbType.String, (object)Bookingstatus);
                this._policyDb.AddInParameter(dbCommand, "@paidstatus", DbType.String, (object)paidstatus);
                this._policyDb.AddInParameter(dbCommand, "@pricingstatus", DbType.String, (object)pricingstatus);
                this._policyDb.AddInParameter(dbCommand, "@Currency", DbType.String, (object)Currency);
                this._policyDb.AddInParameter(dbCommand, "@systemcode", DbType.String, (object)systemcode);
                this._policyDb.AddInParameter(dbCommand, "@groupname", DbType.String, (object)groupname);
                this._policyDb.AddInParameter(dbCommand, "@selfServiceMoveAvailable", DbType.Boolean, (object)selfServiceMoveAvailable);
                this._policyDb.AddInParameter(dbCommand, "@profilestatus", DbType.String, (object)profilestatus);
                this._policyDb.AddInParameter(dbCommand, "@numpnr", DbType.String, (object)numpnr);
                this._policyDb.AddInParameter(dbCommand, "@parentpnr", DbType.String, (object)parentpnr);
                this._policyDb.AddInParameter(dbCommand, "@modifiedAgentId", DbType.String, (object)modifiedAgentId);
                this._policyDb.AddInParameter(dbCommand, "@changeAllowed", DbType.Boolean, (object)changeAllowed);
                this._policyDb.AddInParameter(dbCommand, "@DepTerminal", DbType.String, (object)DepTerminal);
                this._policyDb.AddInParameter(dbCommand, "@arrivalteminal", DbType.String, (object)arrivalteminal);
                this._policyDb.AddInParameter(dbCommand, "@flighttype", DbType.String, (object)flighttype);
                this._policyDb.AddInParameter(dbCommand, "@fareclass", DbType.String, (object)fareclass);
                this._policyDb.AddInParameter(dbCommand, "@trvlcls", DbType.String, (object)trvlcls);
                this._policyDb.AddInParameter(dbCommand, "@clsofserv", DbType.String, (object)clsofserv);
                this._policyDb.AddInParameter(dbCommand, "@productclass", DbType.String, (object)productclass);
                this._policyDb.AddInParameter(dbCommand, "@departureTimeUtc", DbType.String, (object)departureTimeUtc);
                this._policyDb.AddInParameter(dbCommand, "@arrivalTimeUtc", DbType.String, (object)arrivalTimeUtc);
                this._policyDb.AddInParameter(dbCommand, "@capacity", DbType.String, (object)capacity);
                this._policyDb.AddInParameter(dbCommand, "@changeOfDirection", DbType.String, (object)changeOfDirection);
                this._policyDb.AddInParameter(dbCommand, "@codeShareIndicator", DbType.String, (object)codeShareIndicator);
                this._policyDb.AddInParameter(dbCommand, "@prbccode", DbType.String, (object)prbccode);
                this._policyDb.AddInParameter(dbCommand, "@sold", DbType.String, (object)sold);
                this._policyDb.AddInParameter(dbCommand, "@legstatus", DbType.String, (object)legstatus);
                this._policyDb.AddInParameter(dbCommand, "@govtapproval", DbType.String, (object)govtapproval);

                // bookdate is parsed with the current culture and sent back out as a date-only
                // string. A null or unreadable value throws before anything is executed, so the
                // catch block logs it and no row is written.
                this._policyDb.AddInParameter(dbCommand, "@bookdate", DbType.String, DateTime.Parse(bookdate).ToString("yyyy-MM-dd"));

                // The same bookdate string is also sent unparsed, so the procedure receives both a
                // date-only form and the caller's full text.
                this._policyDb.AddInParameter(dbCommand, "@bookdatetime", DbType.String, bookdate);
                // This single call performs the insert. No result or row count is read back, so a
                // call that succeeds without inserting anything looks the same to the caller.
                this._policyDb.ExecuteNonQuery(dbCommand);



            }
            catch (Exception ex)
            {
                // Every method in this class logs under code 124 and this file name. The six
                // arguments are the code, the file name, a category label, the message, the
                // enquiry number and the method name, so a log entry can be traced back to both
                // the booking and the operation.
                InsertErrorLogs(124, "AkasaDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "InsertBookingDetails");
                dbCommand.Dispose();
            }



        }

        /// <summary>
        /// Inserts one passenger row for an enquiry. It is called once per passenger, and Paxkey is
        /// the value the addon and seat rows use later to refer back to that passenger. dob is
        /// passed as a raw string with no parsing, unlike bookdate in the header insert.
        /// </summary>
        public void InsertBookingDetailsPax(string EnquiryNo, string Fname, string Lname, string Title, string dob, string Paxtypecode, string Paxkey)
        {
            
            DbCommand dbCommand = this._policyDb.GetStoredProcCommand("InsertBookingDetailsPax");
            try
            {
                
                this._policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, (object)EnquiryNo);
                // As in the header insert, the creation stamp is a local-time string produced at
                // the moment of the call, not a value supplied by the caller.
                this._policyDb.AddInParameter(dbCommand, "@Createdon", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                this._policyDb.AddInParameter(dbCommand, "@Fname", DbType.String, (object)Fname);
                this._policyDb.AddInParameter(dbCommand, "@Lname", DbType.String, (object)Lname);
                this._policyDb.AddInParameter(dbCommand, "@Title", DbType.String, (object)Title);
                this._policyDb.AddInParameter(dbCommand, "@Dob", DbType.String, (object)dob);
                this._policyDb.AddInParameter(dbCommand, "@Paxtypecode", DbType.String, (object)Paxtypecode);
                this._policyDb.AddInParameter(dbCommand, "@Paxkey", DbType.String, (object)Paxkey);


                this._policyDb.ExecuteNonQuery(dbCommand);
            }
            catch (Exception ex)
            {
                // On failure the passenger row is lost silently: the log entry records the enquiry
                // number but none of the passenger's fields.
                InsertErrorLogs(124, "AkasaDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "InsertBookingDetailsPax");
                dbCommand.Dispose();
            }



        }

        /// <summary>
        /// Inserts one addon line for a passenger, linked by EnquiryNo and PaxKey. Amount stays a
        /// string and no numeric check is made here, so any conversion is left to the procedure.
        /// Unlike the header and passenger inserts, this procedure receives no creation timestamp.
        /// </summary>
        public void InsertBookingDetailsAddons(string EnquiryNo, string PaxKey, string AddonCode, string AddonDetail, string Amount)
        {
            
            DbCommand dbCommand = this._policyDb.GetStoredProcCommand("InsertBookingDetailsAddons");
            try
            {
                
                this._policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, (object)EnquiryNo);
                this._policyDb.AddInParameter(dbCommand, "@PaxKey", DbType.String, (object)PaxKey);
                this._policyDb.AddInParameter(dbCommand, "@AddonCode", DbType.String, (object)AddonCode);
                this._policyDb.AddInParameter(dbCommand, "@AddonDetail", DbType.String, (object)AddonDetail);
                this._policyDb.AddInParameter(dbCommand, "@Amount", DbType.String, (object)Amount);
                this._policyDb.ExecuteNonQuery(dbCommand);

            }
            catch (Exception ex)
            {
                // The category label is still "Payment" here, so addon failures appear in the log
                // under the same category as the other booking inserts.
                InsertErrorLogs(124, "AkasaDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "InsertBookingDetailsAddons");
                dbCommand.Dispose();
            }


        }

        /// <summary>
        /// Inserts one seat assignment for a passenger on a given sector. A passenger with seats on
        /// several sectors needs one call per sector, each with the same PaxKey and a different
        /// Sector.
        /// </summary>
        public void InsertBookingDetailsSeats(string EnquiryNo, string PaxKey, string Seatno, string Sector)
        {
            

            DbCommand dbCommand = this._policyDb.GetStoredProcCommand("InsertBookingDetailsSeats");
            try
            {
                
                this._policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, (object)EnquiryNo);
                this._policyDb.AddInParameter(dbCommand, "@PaxKey", DbType.String, (object)PaxKey);
                this._policyDb.AddInParameter(dbCommand, "@Seatno", DbType.String, (object)Seatno);
                this._policyDb.AddInParameter(dbCommand, "@Sector", DbType.String, (object)Sector);
                this._policyDb.ExecuteNonQuery(dbCommand);

            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "AkasaDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "InsertBookingDetailsSeats");
                dbCommand.Dispose();
            }


        }

        /// <summary>
        /// Inserts one fare or charge line for a sector. The ChargeCode, ChargeName and Amount
        /// arguments suggest one call per charge component, and FareKey is passed through
        /// unchanged. As in the other inserts, amounts stay strings and no creation timestamp is
        /// sent.
        /// </summary>
        public void insBookingDetailsfare(string EnquiryNo, string fareBasis,string fareClass, string classservice, string productclass, string travelcls,
         string Amount, string ChargeCode, string ChargeName, string Sector, string FareKey)
        {
           
            DbCommand dbCommand = this._policyDb.GetStoredProcCommand("insBookingDetailsfare");
            try
            {
                
                this._policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, (object)EnquiryNo);
                this._policyDb.AddInParameter(dbCommand, "@fareBasis", DbType.String, (object)fareBasis);
                this._policyDb.AddInParameter(dbCommand, "@fareClass", DbType.String, (object)fareClass);
                this._policyDb.AddInParameter(dbCommand, "@classservice", DbType.String, (object)classservice);
                this._policyDb.AddInParameter(dbCommand, "@productclass", DbType.String, (object)productclass);
                this._policyDb.AddInParameter(dbCommand, "@travelcls", DbType.String, (object)travelcls);
                this._policyDb.AddInParameter(dbCommand, "@Amount", DbType.String, (object)Amount);
                this._policyDb.AddInParameter(dbCommand, "@ChargeCode", DbType.String, (object)ChargeCode);
                this._policyDb.AddInParameter(dbCommand, "@ChargeName", DbType.String, (object)ChargeName);
                this._policyDb.AddInParameter(dbCommand, "@Sector", DbType.String, (object)Sector);
                // The FareKey argument is bound to @Farekey, with a lower-case k, to match the
                // procedure's parameter name.
                this._policyDb.AddInParameter(dbCommand, "@Farekey", DbType.String, (object)FareKey);
                this._policyDb.ExecuteNonQuery(dbCommand);



            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "AkasaDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "insBookingDetailsfare");
                dbCommand.Dispose();
            }

        }

        /// <summary>
        /// Builds the request used to divide a booking. pGetPassengerKeys is expected to return two
        /// result sets: the passenger keys first and the record locators second. Each row becomes
        /// one list entry, in the order the rows arrive.
        /// </summary>
        public DivideRequest GetPassengerKeys(string EnquiryNo)
        {
            // The result object and both lists are created before the query runs, so an empty
            // result gives a DivideRequest with two empty lists rather than nulls.
            DivideRequest divideRequest = new DivideRequest();
            List<CrsRecordLocator> crsRecordLocators = new List<CrsRecordLocator>();
            List<string> passengerKeys = new List<string>();

            try
            {

                DbCommand dbCommand = this._policyDb.GetStoredProcCommand("pGetPassengerKeys");
                this._policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, (object)EnquiryNo);
                DataSet dataSet = this._policyDb.ExecuteDataSet(dbCommand);

                // When no result set comes back at all, both loops are skipped and the empty lists
                // are still assigned below.
                if (dataSet.Tables.Count > 0)
                {
                    if(dataSet.Tables[0].Rows.Count > 0) {
                        foreach (DataRow row in dataSet.Tables[0].Rows) {
                            // Convert.ToString turns a database NULL into an empty string, so a
                            // null key becomes an empty entry in the list rather than being
                            // dropped.
                            passengerKeys.Add(Convert.ToString(row["PassengerKey"]));
                        }                        
                    }

                    // This line assumes a second result set exists whenever the first one does. If
                    // the procedure returns only one table, indexing Tables[1] throws, and control
                    // jumps to the catch block.
                    if(dataSet.Tables[1].Rows.Count > 0) {
                        foreach (DataRow row in dataSet.Tables[1].Rows)
                        {
                            CrsRecordLocator crsRecordLocator = new CrsRecordLocator();
                            // Only the recordLocatorKey field of each locator is filled from the
                            // row; any other fields of CrsRecordLocator keep their defaults.
                            crsRecordLocator.recordLocatorKey = Convert.ToString(row["RecordLocator"]);                            
                            crsRecordLocators.Add(crsRecordLocator);
                        }
                    }
                }

                // The lists are attached only after both loops finish. If an exception occurs
                // earlier, these assignments are skipped, and the returned object carries only
                // what the DivideRequest constructor sets.
                divideRequest.passengerKeys = passengerKeys;
                divideRequest.crsRecordLocators = crsRecordLocators;

            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "AkasaDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "GetPassengerKeys");
            }
           // The object is returned even after a logged failure, so callers receive something that
           // may be partly empty instead of an exception.
           return divideRequest;

        }


        /// <summary>
        /// Looks up the session data needed to cancel a booking, filtered by enquiry number,
        /// provider and UID. The DataSet is returned exactly as the procedure produced it; the
        /// shape of its tables is defined by the procedure.
        /// </summary>
        public DataSet GetCancelSessionId(string EnquiryNo, string Provider, string UID)
        {
            // This starting DataSet is what the caller gets back on failure: an empty set with no
            // tables, not null.
            DataSet dataSet = new DataSet();
            try
            {

                DbCommand dbCommand = this._policyDb.GetStoredProcCommand("pGetCancelSessions");
                this._policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                this._policyDb.AddInParameter(dbCommand, "@Provider", DbType.String, Provider);
                this._policyDb.AddInParameter(dbCommand, "@UID", DbType.String, UID);
                // On success the starting DataSet is replaced by the one the query returns.
                dataSet = this._policyDb.ExecuteDataSet(dbCommand);
            }
            catch (Exception ex)
            {
                // Cancel failures are logged under the "Cancel" category, unlike the "Payment"
                // category used by every other method in this file.
                InsertErrorLogs(124, "AkasaDAO.cs", "Cancel", ex.Message.ToString(), EnquiryNo, "GetCancelSessionId");
                
            }
            // Callers should check Tables.Count before indexing, because a failed lookup returns a
            // DataSet with no tables.
            return dataSet;

        }
    }
}
