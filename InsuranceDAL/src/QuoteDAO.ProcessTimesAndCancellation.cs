/*
 * Data access methods on the quote DAO that call stored procedures, or one SQL query, through the
 * _policyDb Enterprise Library database. Some log airline API process times and retry hits, some
 * store group bookings, fixed-departure itineraries and passengers, some read fare, coupon, SSR
 * and booking data, and the rest build cancellation requests and record cancellations. The
 * cancellation readers turn each row of the first result table into a LocalCancelRequest; the
 * partial variants also attach journeys and flights from a second table, matched by PNR and
 * journey key, and passenger ids taken from the caller's sectors. SaveCancel and
 * SaveCancelFlightQueue write one row per sector or journey by reusing one command and clearing
 * its parameters between runs. Each method logs a failure of its database work through
 * InsertErrorLogs and returns a default rather than rethrowing: nothing, an empty DataSet or list,
 * "0", or true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using InsuranceCommon;
using System.Linq;
using Newtonsoft.Json;
using InsuranceDataContract;

namespace InsuranceDAL
{
    public partial class QuoteDAO: BaseDAO
    {
        /// <summary>
        /// Records a process step for an enquiry and airline through InsertAPIProcessTime, stamped
        /// with the server's local time. Failures are logged, not thrown, so the caller carries on
        /// with no sign that the row was not written.
        /// </summary>
        public void InsertAirlineAPIProcessTime(string EnquiryNo, string Airline, string ProcessName)
        {
            DbCommand dbCommand = _policyDb.GetStoredProcCommand("InsertAPIProcessTime");
            try
            {
                _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                // The timestamp is sent as text in the "yyyy-MM-dd HH:mm:ss" pattern under
                // DbType.String, not as a DateTime. The procedure therefore receives the formatted
                // string, and the 24-hour HH keeps morning and afternoon times apart.
                _policyDb.AddInParameter(dbCommand, "@Createdon", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                _policyDb.AddInParameter(dbCommand, "@Airline", DbType.String, Airline);
                _policyDb.AddInParameter(dbCommand, "@ProcessName", DbType.String, ProcessName);
                _policyDb.ExecuteNonQuery(dbCommand);

            }
            catch (Exception ex)
            {
                // The log entry uses the fixed code 124 and the labels given here, together with
                // the enquiry number. The exception is swallowed at this point.
                this.InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "InsertAirlineRetryHits");
                dbCommand.Dispose();
            }
        }
        /// <summary>
        /// Sends the same enquiry, time, airline and process values as the insert, plus Type, which
        /// is passed to the UpdateAPIProcessTime procedure unchanged. Like the insert, it reports
        /// failure only through the error log.
        /// </summary>
        public void UpdateAPIProcessTime(string EnquiryNo, string Airline,string ProcessName, string Type)
        {
            DbCommand dbCommand = _policyDb.GetStoredProcCommand("UpdateAPIProcessTime");
            try
            {
                _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(dbCommand, "@Createdon", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                _policyDb.AddInParameter(dbCommand, "@Airline", DbType.String, Airline);
                _policyDb.AddInParameter(dbCommand, "@ProcessName", DbType.String, ProcessName);
                _policyDb.AddInParameter(dbCommand, "@Type", DbType.String, Type);
                _policyDb.ExecuteNonQuery(dbCommand);
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "InsertAirlineRetryHits");
                dbCommand.Dispose();
            }
        }
        /// <summary>
        /// Stamps an end time on the retry record for this enquiry and airline. UID defaults to an
        /// empty string, so callers that leave it out send "" rather than a database null.
        /// </summary>
        public void UpdateAirlineRetryHits(string EnquiryNo, string Airline, string UID="")
        {
            DbCommand dbCommand = _policyDb.GetStoredProcCommand("UpdateAirlineRetryHits");
            try
            {
                _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(dbCommand, "@Airline", DbType.String, Airline);
                _policyDb.AddInParameter(dbCommand, "@UID", DbType.String, UID);
                // The end time uses the same local-time text format as Createdon in the
                // process-time methods, so values written by these methods share one textual form.
                _policyDb.AddInParameter(dbCommand, "@EndTime", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                _policyDb.ExecuteNonQuery(dbCommand);

            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message.ToString(),EnquiryNo , "UpdateAirlineRetryHits");
                dbCommand.Dispose();
            }
        }
        /// <summary>
        /// Takes the same inputs as UpdateAirlineRetryHits and sends the same four parameters, but
        /// to the UpdateAirlineRetryHitsResponse procedure.
        /// </summary>
        public void UpdateAirlineRetryHitsResponse(string EnquiryNo, string Airline, string UID = "")
        {
            DbCommand dbCommand = _policyDb.GetStoredProcCommand("UpdateAirlineRetryHitsResponse");
            try
            {
                _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(dbCommand, "@Airline", DbType.String, Airline);
                _policyDb.AddInParameter(dbCommand, "@UID", DbType.String, UID);
                _policyDb.AddInParameter(dbCommand, "@EndTime", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                _policyDb.ExecuteNonQuery(dbCommand);

            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "UpdateAirlineRetryHits");
                dbCommand.Dispose();
            }
        }
        /// <summary>
        /// Returns whatever tables the GetAirlineRetryHits procedure yields for the enquiry. If the
        /// call throws, the caller gets the empty DataSet built below, with no tables, so callers
        /// should check Tables.Count before indexing Tables[0].
        /// </summary>
        public DataSet GetAirlineRetryHits(string Enquiryno)
        {
            // Because it starts as a new DataSet, a failed call returns an empty DataSet object
            // instead of null.
            DataSet dataSet = new DataSet();
            try
            {
                // The using block disposes the command whether the execution succeeds or throws.
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("GetAirlineRetryHits"))
                {
                    _policyDb.AddInParameter(dbCommand, "@Enquiryno", DbType.String, Enquiryno);
                    dataSet = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "GetAvailableFlights", ex.Message.ToString(), Enquiryno, "GetAirlineRetryHits");
            }
            return dataSet;
        }
        /// <summary>
        /// Stores a group booking request: fourteen caller values plus a creation time. The
        /// departure and return dates go to the database exactly as the caller formatted them.
        /// Noofpax is the only parameter bound as an integer.
        /// </summary>
        public void InsertGroupBooking(string EnquiryNo,string FlightType,string TripType,string Fname,string Lname,string Depcity,string Depcitycode,string Arrcity,string Arrcitycode,string Depdate,string Retdate,int Noofpax,string Mob,string Email)
        {
            DbCommand dbCommand = _policyDb.GetStoredProcCommand("InsertGroupBooking");
            try
            {
                _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(dbCommand, "@Createdon", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                _policyDb.AddInParameter(dbCommand, "@FlightType", DbType.String, FlightType);
                _policyDb.AddInParameter(dbCommand, "@TripType", DbType.String, TripType);
                _policyDb.AddInParameter(dbCommand, "@Fname", DbType.String, Fname);
                _policyDb.AddInParameter(dbCommand, "@Lname", DbType.String, Lname);
                _policyDb.AddInParameter(dbCommand, "@Depcity", DbType.String, Depcity);
                _policyDb.AddInParameter(dbCommand, "@Depcitycode", DbType.String, Depcitycode);
                _policyDb.AddInParameter(dbCommand, "@Arrcity", DbType.String, Arrcity);
                _policyDb.AddInParameter(dbCommand, "@Arrcitycode", DbType.String, Arrcitycode);
                _policyDb.AddInParameter(dbCommand, "@Depdate", DbType.String, Depdate);
                _policyDb.AddInParameter(dbCommand, "@Retdate", DbType.String, Retdate);
                _policyDb.AddInParameter(dbCommand, "@Noofpax", DbType.Int32, Noofpax);
                _policyDb.AddInParameter(dbCommand, "@Mob", DbType.String, Mob);
                _policyDb.AddInParameter(dbCommand, "@Email", DbType.String, Email);
                _policyDb.ExecuteNonQuery(dbCommand);
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "SaveGroupBooking", ex.Message.ToString(), EnquiryNo, "InsertGroupBooking");
                dbCommand.Dispose();
            }
        }
        /// <summary>
        /// Returns the other-SSR data for an enquiry from pGetFlightOtherSSR. On failure it returns
        /// an empty DataSet with no tables.
        /// </summary>
        public DataSet GetFlightOtherSSR(string Enquiryno)
        {
            DataSet dataSet = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetFlightOtherSSR"))
                {
                    _policyDb.AddInParameter(dbCommand, "@Enquiryno", DbType.String, Enquiryno);
                    dataSet = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryDetails", ex.Message.ToString(), Enquiryno, "GetFlightOtherSSR");
            }
            return dataSet;
        }
        /// <summary>
        /// Returns every active coupon row. Enquiryno is not sent to the database; it appears only
        /// in the error log, so the result is the same for every enquiry.
        /// </summary>
        public DataSet GetAirlineCoupons(string Enquiryno)
        {
            DataSet dataSet = new DataSet();
            try
            {
                // IsActive is compared with the string literal '1'.
                using (DbCommand dbCommand = _policyDb.GetSqlStringCommand("select * from AirlineCoupon  where IsActive='1'"))
                {
                    dataSet = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "GetFlightsWithRT", ex.Message.ToString(), Enquiryno, "GetAirlineCoupons");
            }
            return dataSet;
        }
        /// <summary>
        /// Returns fare description data for the enquiry from GetAirlineFareDesc_New. On failure it
        /// returns an empty DataSet with no tables.
        /// </summary>
        public DataSet GetAirlineFareDesc_New(string Enquiryno)
        {
            DataSet dataSet = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("GetAirlineFareDesc_New"))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, Enquiryno);
                    dataSet = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "GetFlightsWithRT", ex.Message.ToString(), Enquiryno, "GetAirlineFareDesc_New");
            }
            return dataSet;
        }
        /// <summary>
        /// Stores the fixed-departure selection for an enquiry. The sell key's ORGNLFlightKey goes
        /// in as JourneyNo and its ORGNLFareKey as FareId. A null sellkey throws inside the try
        /// block, so it is logged rather than raised.
        /// </summary>
        public void SaveFixedDepartureItinerary(ItineraryPriceSellKey sellkey,string EnquiryNo)
        {
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("pSaveFixedDepartureItinerary"))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                    _policyDb.AddInParameter(dbCommand, "@JourneyNo", DbType.String, sellkey.ORGNLFlightKey);
                    _policyDb.AddInParameter(dbCommand, "@FareId", DbType.String, sellkey.ORGNLFareKey);
                    _policyDb.ExecuteNonQuery(dbCommand);
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", ex.Message.ToString(), EnquiryNo, "SaveFixedDepartureItinerary");
            }
        }
        /// <summary>
        /// Commits the fixed-departure booking through pFixedDepartureBookingCommit. The enquiry
        /// number is the one parameter bound.
        /// </summary>
        public void FixedDepartureBookingCommit(ItineraryPriceSellKey sellkey, string EnquiryNo)
        {
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("pFixedDepartureBookingCommit"))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                    _policyDb.ExecuteNonQuery(dbCommand);
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "FixedDepartureBookingCommit");
            }
        }
        public DataSet GetBookingDetails1(string Enquiryno = "")
        {
            DataSet dataSet = new DataSet();
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand(Constants.GetBookingDetails1))
                {
                    _policyDb.AddInParameter(dbCommand, "@Enquiryno", DbType.String, Enquiryno);
                    dataSet = _policyDb.ExecuteDataSet(dbCommand);
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), Enquiryno, "GetBookingDetails1");
            }
            return dataSet;
        }
        /// <summary>
        /// Builds one LocalCancelRequest per row of the first result table, mapping
        /// ProviderUsername to UID, Provider to ServiceCode and RecordLocator to PNR. For example,
        /// two rows for two PNRs give two requests that share the caller's EnquiryNo. No tables, or
        /// no rows, give an empty list. If an exception occurs while reading a row, the requests
        /// already added are returned.
        /// </summary>
        public List<LocalCancelRequest> GetBookingDetailsForCancellation(string EnquiryNo)
        {
            List<LocalCancelRequest> localCancelRequests = new List<LocalCancelRequest>();
            LocalCancelRequest LCL = new LocalCancelRequest();
            LCL.EnquiryNo = EnquiryNo;
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetBookingDetailsForCancellation"))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                    DataSet dataSet = _policyDb.ExecuteDataSet(dbCommand);
                    if (dataSet.Tables.Count > 0)
                    {
                        if (dataSet.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr in dataSet.Tables[0].Rows)
                            {
                                LCL = new LocalCancelRequest();
                                LCL.EnquiryNo = EnquiryNo;
                                // Convert.ToString turns a DBNull column value into an empty
                                // string, so a missing provider username gives UID "" rather than
                                // null.
                                LCL.UID = Convert.ToString(dr["ProviderUsername"]);
                                LCL.ServiceCode = Convert.ToString(dr["Provider"]);
                                LCL.PNR = Convert.ToString(dr["RecordLocator"]);
                                localCancelRequests.Add(LCL);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "Cancel", ex.Message.ToString(), EnquiryNo, "GetBookingDetailsForCancellation");
            }
            return localCancelRequests;
        }
        /// <summary>
        /// Builds one request per PNR row for a partial cancellation and attaches that PNR's
        /// journeys, each with its flights and the passenger ids chosen for its sector. The
        /// procedure receives the enquiry and the requested sectors as one comma-joined string. On
        /// failure it returns whatever requests were completed before the exception.
        /// </summary>
        public List<LocalCancelRequest> GetBookingDetailsForPartialCancellation(UICancelRequest enq)
        {
            List<LocalCancelRequest> localCancelRequests = new List<LocalCancelRequest>();
            LocalCancelRequest LCL = new LocalCancelRequest();
            LCL.EnquiryNo = enq.EnquiryNo;
            // Joins the requested sector names with commas; for example, sectors "DEL-BOM" and
            // "BOM-GOA" become "DEL-BOM,BOM-GOA". This runs before the try block, so a null
            // Sectors list throws to the caller instead of being logged.
            string sectors = string.Join(",", enq.Sectors.Select(x => x.Sector));
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetBookingDetailsForPartialCancellation"))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                    _policyDb.AddInParameter(dbCommand, "@Sectors", DbType.String, sectors);
                    DataSet dataSet = _policyDb.ExecuteDataSet(dbCommand);
                    if (dataSet.Tables.Count > 0)
                    {
                        if (dataSet.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr in dataSet.Tables[0].Rows)
                            {
                                LCL = new LocalCancelRequest();
                                LCL.EnquiryNo = enq.EnquiryNo;
                                LCL.UID = Convert.ToString(dr["ProviderUsername"]);
                                LCL.ServiceCode = Convert.ToString(dr["Provider"]);
                                LCL.PNR = Convert.ToString(dr["RecordLocator"]);
                                // Convert.ToInt32 throws on a DBNull PaxCount. The catch then logs
                                // it and returns the list without this row's request.
                                LCL.PaxCount = Convert.ToInt32(dr["PaxCount"]);
                                // Table 1 must be present whenever table 0 has rows. If it is
                                // missing, the indexer throws, the catch logs it, and the method
                                // returns the requests added so far. Each request gets the journeys
                                // of its own PNR.
                                DataView view = new DataView(dataSet.Tables[1], "RecordLocator='" + LCL.PNR + "'", "", DataViewRowState.CurrentRows);
                                // ToTable with distinct set to true keeps one row per
                                // ORGNJourneyKey and Sector pair. For example, rows (J1, DEL-BOM),
                                // (J1, DEL-BOM) and (J2, BOM-GOA) give two journeys, not three.
                                DataTable distinctJournies = view.ToTable(true, "ORGNJourneyKey", "Sector");
                                LCL.Journeys = new List<JourneyClass>();
                                if (distinctJournies.Rows.Count > 0)
                                {
                                    foreach (DataRow drJ in distinctJournies.Rows)
                                    {
                                        JourneyClass jc = new JourneyClass();
                                        jc.JourneyKey = Convert.ToString(drJ["ORGNJourneyKey"]);
                                        jc.Flights = new List<FlightClass>();
                                        // Collects the PaxIds of every caller sector whose name
                                        // exactly equals this row's sector and flattens them into
                                        // one list. A sector that the caller did not name gives an
                                        // empty list.
                                        jc.PaxIds = enq.Sectors.Where(x => x.Sector == Convert.ToString(drJ["Sector"])).SelectMany(y => y.PaxIds).ToList();
                                        jc.Sector = Convert.ToString(drJ["Sector"]);
                                        // Flights are matched by journey key alone, across every
                                        // row of table 1. For a key such as J1 with two segment
                                        // rows, two FlightClass entries are added.
                                        foreach (DataRow fltr in dataSet.Tables[1].Rows)
                                        {
                                            if (Convert.ToString(fltr["ORGNJourneyKey"]) == jc.JourneyKey)
                                            {
                                                FlightClass flight = new FlightClass();
                                                flight.ArrivalLocation = Convert.ToString(fltr["ArrAirportCode"]);
                                                flight.Arrival_Date = Convert.ToString(fltr["Arrival_Date"]);
                                                flight.Departure_Date = Convert.ToString(fltr["Departure_Date"]);
                                                flight.DepartureLocation = Convert.ToString(fltr["DepAirportCode"]);
                                                flight.FlightKey = Convert.ToString(fltr["ORGNLFlightKey"]);
                                                flight.FlightIdentification = Convert.ToString(fltr["FlightIdentification"]);
                                                jc.Flights.Add(flight);
                                            }

                                        }
                                        LCL.Journeys.Add(jc);
                                    }
                                }
                                // The request is added only after all its journeys are built, so
                                // an exception partway through a row leaves that row out of the
                                // result.
                                localCancelRequests.Add(LCL);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "Cancel", ex.Message.ToString(), enq.EnquiryNo, "GetBookingDetailsForPartialCancellation");
            }
            return localCancelRequests;
        }
        /// <summary>
        /// Like GetBookingDetailsForCancellation, it builds one request per row of the first table,
        /// and each request also carries that row's payment Amount. No tables or no rows give an
        /// empty list.
        /// </summary>
        public List<LocalCancelRequest> GetPaymentDetailsForCancellation(string EnquiryNo)
        {
            List<LocalCancelRequest> localCancelRequests = new List<LocalCancelRequest>();
            LocalCancelRequest LCL = new LocalCancelRequest();
            LCL.EnquiryNo = EnquiryNo;
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetPaymentDetailsForCancellation"))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                    DataSet dataSet = _policyDb.ExecuteDataSet(dbCommand);
                    if (dataSet.Tables.Count > 0)
                    {
                        if (dataSet.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr in dataSet.Tables[0].Rows)
                            {
                                LCL = new LocalCancelRequest();
                                LCL.EnquiryNo = EnquiryNo;
                                LCL.UID = Convert.ToString(dr["ProviderUsername"]);
                                LCL.ServiceCode = Convert.ToString(dr["Provider"]);
                                LCL.PNR = Convert.ToString(dr["RecordLocator"]);
                                // Amount stays as text; a DBNull amount becomes an empty string
                                // rather than zero.
                                LCL.Amount = Convert.ToString(dr["Amount"]);
                                localCancelRequests.Add(LCL);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "Cancel", ex.Message.ToString(), EnquiryNo, "GetPaymentDetailsForCancellation");
            }
            return localCancelRequests;
        }
        /// <summary>
        /// Payment counterpart of GetBookingDetailsForPartialCancellation. Each PNR row carries
        /// Amount and PaxCount and gets its journeys, flights and sector passenger ids the same
        /// way.
        /// </summary>
        public List<LocalCancelRequest> GetPaymentDetailsForPartialCancellation(UICancelRequest enq)
        {
            List<LocalCancelRequest> localCancelRequests = new List<LocalCancelRequest>();
            LocalCancelRequest LCL = new LocalCancelRequest();
            LCL.EnquiryNo = enq.EnquiryNo;
            // The sector string is built outside the try block, so a null Sectors list throws to
            // the caller.
            string sectors = string.Join(",", enq.Sectors.Select(x => x.Sector));
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("pGetPaymentDetailsForPartialCancellation"))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                    _policyDb.AddInParameter(dbCommand, "@Sectors", DbType.String, sectors);
                    DataSet dataSet = _policyDb.ExecuteDataSet(dbCommand);
                    if (dataSet.Tables.Count > 0)
                    {
                        if (dataSet.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr in dataSet.Tables[0].Rows)
                            {
                                LCL = new LocalCancelRequest();
                                LCL.EnquiryNo = enq.EnquiryNo;
                                LCL.UID = Convert.ToString(dr["ProviderUsername"]);
                                LCL.ServiceCode = Convert.ToString(dr["Provider"]);
                                LCL.PNR = Convert.ToString(dr["RecordLocator"]);
                                // As in the booking variant, a DBNull PaxCount throws here, and
                                // the catch returns only the requests completed before this row.
                                LCL.PaxCount = Convert.ToInt32(dr["PaxCount"]);
                                LCL.Amount = Convert.ToString(dr["Amount"]);
                                // Again the PNR's rows of table 1, distinct by key and sector,
                                // are attached to its payment row.
                                DataView view = new DataView(dataSet.Tables[1], "RecordLocator='" + LCL.PNR + "'", "", DataViewRowState.CurrentRows);
                                // Distinct on journey key and sector, so repeated segment rows of
                                // one journey give one JourneyClass.
                                DataTable distinctJournies = view.ToTable(true, "ORGNJourneyKey", "Sector");
                                LCL.Journeys = new List<JourneyClass>();
                                if (distinctJournies.Rows.Count > 0)
                                {
                                    foreach (DataRow drJ in distinctJournies.Rows)
                                    {
                                        JourneyClass jc = new JourneyClass();
                                        jc.JourneyKey = Convert.ToString(drJ["ORGNJourneyKey"]);
                                        jc.Flights = new List<FlightClass>();
                                        // Passenger ids are taken from the caller's sectors by
                                        // exact name match, and a sector the caller did not name
                                        // gives an empty list.
                                        jc.PaxIds = enq.Sectors.Where(x => x.Sector == Convert.ToString(drJ["Sector"])).SelectMany(y => y.PaxIds).ToList();
                                        jc.Sector = Convert.ToString(drJ["Sector"]);
                                        foreach (DataRow fltr in dataSet.Tables[1].Rows)
                                        {
                                            if (Convert.ToString(fltr["ORGNJourneyKey"]) == jc.JourneyKey)
                                            {
                                                FlightClass flight = new FlightClass();
                                                flight.ArrivalLocation = Convert.ToString(fltr["ArrAirportCode"]);
                                                flight.Arrival_Date = Convert.ToString(fltr["Arrival_Date"]);
                                                flight.Departure_Date = Convert.ToString(fltr["Departure_Date"]);
                                                flight.DepartureLocation = Convert.ToString(fltr["DepAirportCode"]);
                                                flight.FlightKey = Convert.ToString(fltr["ORGNLFlightKey"]);
                                                flight.FlightIdentification = Convert.ToString(fltr["FlightIdentification"]);
                                                jc.Flights.Add(flight);
                                            }

                                        }
                                        LCL.Journeys.Add(jc);
                                    }
                                }
                                localCancelRequests.Add(LCL);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "Cancel", ex.Message.ToString(), enq.EnquiryNo, "GetPaymentDetailsForPartialCancellation");
            }
            return localCancelRequests;
        }
        /// <summary>
        /// Records a cancellation. A full cancel runs pSaveCancel once with null Sector and PaxIds.
        /// A partial cancel runs it once per requested sector, with that sector's passenger ids.
        /// IsFull is a bool bound under DbType.String.
        /// </summary>
        public void SaveCancel(UICancelRequest enq)
        {
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("pSaveCancel"))
                {
                    if (enq.IsFull)
                    {
                        _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                        _policyDb.AddInParameter(dbCommand, "@Userid", DbType.String, enq.Userid);
                        _policyDb.AddInParameter(dbCommand, "@IsFull", DbType.String, enq.IsFull);
                        _policyDb.AddInParameter(dbCommand, "@Sector", DbType.String, DBNull.Value);
                        _policyDb.AddInParameter(dbCommand, "@PaxIds", DbType.String, DBNull.Value);
                        _policyDb.ExecuteNonQuery(dbCommand);
                    }
                    else
                    {
                        // An empty Sectors list writes nothing for a partial cancel, and a null
                        // list throws and is logged. Each sector is a separate ExecuteNonQuery, so
                        // a failure partway leaves the earlier sectors written unless the caller
                        // holds a transaction.
                        foreach (UICancelSector sec in enq.Sectors)
                        {
                            // AddInParameter appends to the command's parameter collection.
                            // Without this clear, the second pass would carry duplicate parameter
                            // names from the first.
                            dbCommand.Parameters.Clear();
                            _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                            _policyDb.AddInParameter(dbCommand, "@Userid", DbType.String, enq.Userid);
                            _policyDb.AddInParameter(dbCommand, "@IsFull", DbType.String, enq.IsFull);
                            _policyDb.AddInParameter(dbCommand, "@Sector", DbType.String, sec.Sector);
                            // The sector's passenger ids are joined with commas, so ids "1" and
                            // "2" become "1,2". A null PaxIds makes string.Join throw, and the
                            // catch logs it.
                            _policyDb.AddInParameter(dbCommand, "@PaxIds", DbType.String, string.Join(",", sec.PaxIds));
                            _policyDb.ExecuteNonQuery(dbCommand);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "Cancel", ex.Message.ToString(), enq.EnquiryNo, "SaveCancel");
            }
        }
        /// <summary>
        /// Queues one flight-cancellation row per journey of the request, sending enq.EnquiryNo,
        /// the PNR argument, the journey's sector and its comma-joined passenger ids. A request
        /// with no journeys writes nothing. A failure partway leaves the earlier journeys written
        /// unless the caller holds a transaction.
        /// </summary>
        public void SaveCancelFlightQueue(LocalCancelRequest enq, string EnquiryNo, string PNR)
        {
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("pSaveCancelFlightQueue"))
                {
                    foreach (JourneyClass jc in enq.Journeys)
                    {
                        // Cleared on each pass for the same reason as in SaveCancel: the
                        // parameters are added again for every journey.
                        dbCommand.Parameters.Clear();
                        _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, enq.EnquiryNo);
                        _policyDb.AddInParameter(dbCommand, "@PNR", DbType.String, PNR);
                        _policyDb.AddInParameter(dbCommand, "@Sector", DbType.String, jc.Sector);
                        _policyDb.AddInParameter(dbCommand, "@PaxIds", DbType.String, string.Join(",", jc.PaxIds));
                        _policyDb.ExecuteNonQuery(dbCommand);
                    }
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "Cancel", ex.Message.ToString(), enq.EnquiryNo, "SaveCancelFlightQueue");
            }
        }
        /// <summary>
        /// Returns the refund that pCalculateCancelRefund yields, as text. If the call throws, the
        /// result is "0". If the procedure returns no value, ExecuteScalar gives null and
        /// Convert.ToString turns it into "", so callers can receive either "0" or "".
        /// </summary>
        public string CalculateCancelRefund(string EnquiryNo)
        {
            string Result = "0";
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("pCalculateCancelRefund"))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                    Result = Convert.ToString(_policyDb.ExecuteScalar(dbCommand));
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "Cancel", ex.Message.ToString(), EnquiryNo, "CalculateCancelRefund");
            }
            return Result;
        }
        /// <summary>
        /// Asks pCheckSSRApply whether SSR applies to the enquiry. Convert.ToBoolean maps 1 to
        /// true, 0 to false and "True" to true. A null scalar gives false, while DBNull throws,
        /// which is logged and leaves the default true.
        /// </summary>
        public bool CheckSSRApply(string EnquiryNo)
        {
            // The default is true, so any failure, including a missing connection, reports that
            // SSR applies.
            bool Result = true;
            try
            {
                using (DbCommand dbCommand = _policyDb.GetStoredProcCommand("pCheckSSRApply"))
                {
                    _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                    Result = Convert.ToBoolean(_policyDb.ExecuteScalar(dbCommand));
                }
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "SavePax", ex.Message.ToString(), EnquiryNo, "CheckSSRApply");
            }
            return Result;
        }
        /// <summary>
        /// Stores one passenger for the enquiry with a creation time. The date of birth, pax key
        /// and passenger number are all bound as strings, exactly as the caller supplies them.
        /// Failures are logged, not thrown.
        /// </summary>
        public void InsertBookingDetailsPax(string EnquiryNo,string Fname,string Lname,string Title,string dob,string Paxtypecode,string Paxkey,string PaxNumber)
        {
            DbCommand dbCommand = _policyDb.GetStoredProcCommand("InsertBookingDetailsPax");
            try
            {
                _policyDb.AddInParameter(dbCommand, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(dbCommand, "@Createdon", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                _policyDb.AddInParameter(dbCommand, "@Fname", DbType.String, Fname);
                _policyDb.AddInParameter(dbCommand, "@Lname", DbType.String, Lname);
                _policyDb.AddInParameter(dbCommand, "@Title", DbType.String, Title);
                _policyDb.AddInParameter(dbCommand, "@Dob", DbType.String, dob);
                _policyDb.AddInParameter(dbCommand, "@Paxtypecode", DbType.String, Paxtypecode);
                _policyDb.AddInParameter(dbCommand, "@Paxkey", DbType.String, Paxkey);
                _policyDb.AddInParameter(dbCommand, "@PaxNumber", DbType.String, PaxNumber);
                _policyDb.ExecuteNonQuery(dbCommand);
            }
            catch (Exception ex)
            {
                this.InsertErrorLogs(124, "QuoteDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "InsertBookingDetailsPax");
                dbCommand.Dispose();
            }
        }
    }
}
