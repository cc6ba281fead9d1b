/*
 * Saves the stages of a fixed-departure flight booking to the policy database through stored
 * procedures and reads them back. SaveFlightEnquiry stores each journey returned for an enquiry.
 * GetBookingRequest rebuilds commit requests from the saved passengers and flight keys.
 * SaveBookingCommit records a successful commit, and SavePNR records the issued ticket and its
 * passengers. All database work goes through the inherited _policyDb handle, and the save methods
 * catch failures and record them through InsertErrorLogs, which hides its own errors.
 * GetBookingRequest has no catch, so its exceptions reach the caller.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using FixedDepartureDataContract;

namespace InsuranceDAL
{
    /// <summary>
    /// Holds no state of its own beyond what BaseDAO gives it; each method builds, runs and drops
    /// its own commands against _policyDb.
    /// </summary>
    public class FixedDepartureDAO:BaseDAO
    {
        /// <summary>
        /// The EnquiryNo argument is used only in error-log rows; the stored procedures get
        /// obj.EnquiryNo instead, so the two can differ without any check here.
        /// </summary>
        public void SaveFlightEnquiry(string EnquiryNo,FixedDepartureEnquiryResponse obj, string sessionId, string UID)
        {
            try
            {
                // The OR also matches the default user row, so a value comes back even when UID
                // has no credential mapping. The ORDER BY puts the default user last, so the
                // UID's own row comes first when both match.
                string query = "select top 1  UserId from UserProviders uu where (uu.ProviderUsername = (select Id from UserProviderCredentials cc where cc.ProviderUsername = @UID)) or  userid='default.user@travel.example' order by case when userid='default.user@travel.example' then 1 else 0 end ";
                DbCommand Getcmd = this._policyDb.GetSqlStringCommand(query);
                // The user id is sent as a typed parameter rather than spliced into the SQL text.
                this._policyDb.AddInParameter(Getcmd, "@UID", DbType.String, UID);
                // Every journey row this method writes is tagged with this provider name, both as
                // @Provider and as @ServiceCode.
                string Provider = "AirIQ";
                string UserVisibleId = Convert.ToString(this._policyDb.ExecuteScalar(Getcmd));
                
                // This procedure runs once per journey, before that journey's detail insert, so
                // each journey gets its own number.
                string spName = "pSaveFlightJourney";
                if (obj.data != null)
                {
                    foreach (FDJourney j in obj.data)
                    {
                        DbCommand Savecmd = this._policyDb.GetStoredProcCommand(spName);
                        this._policyDb.AddInParameter(Savecmd, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                        // ExecuteScalar takes the first column of the first row the procedure
                        // returns as the journey number; if nothing comes back, Convert.ToInt32 of
                        // null gives 0.
                        int JourneyNo =Convert.ToInt32(this._policyDb.ExecuteScalar(Savecmd));
                        DbCommand cmd = this._policyDb.GetStoredProcCommand("pInsertFlightEnquiryDetailsFixedDepAirIQ");
                        _policyDb.AddInParameter(cmd, "@JourneyNo", DbType.String, JourneyNo);
                          _policyDb.AddInParameter(cmd, "@ProviderUsername", DbType.String, UID);
                        // Both the current and the previous enquiry number go to the procedure,
                        // with the previous one taken from the response object.
                        _policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, obj.EnquiryNo);
                        _policyDb.AddInParameter(cmd, "@OldEnquiryNo", DbType.String, obj.OldEnquiryNo);
                        // The journey data has only origin and destination codes, so each one
                        // fills the city, location and airport-code parameters alike, and
                        // terminals are left empty.
                        _policyDb.AddInParameter(cmd, "@OrgDestFrom", DbType.String, j.origin);
                        _policyDb.AddInParameter(cmd, "@OrgDestTo", DbType.String, j.destination);
                        _policyDb.AddInParameter(cmd, "@DepartureLocation", DbType.String, j.origin);
                        _policyDb.AddInParameter(cmd, "@ArrivalLocation", DbType.String, j.destination);
                        _policyDb.AddInParameter(cmd, "@DepartureCityName", DbType.String, j.origin);
                        _policyDb.AddInParameter(cmd, "@DepAirportCode", DbType.String, j.origin);
                        _policyDb.AddInParameter(cmd, "@DepartureTerminal", DbType.String, "");
                        _policyDb.AddInParameter(cmd, "@ArrivalCityName", DbType.String, j.destination);
                        _policyDb.AddInParameter(cmd, "@ArrAirportCode", DbType.String, j.destination);
                        _policyDb.AddInParameter(cmd, "@ArrivalTerminal", DbType.String, "");
                        // Dates are written month first without leading zeros and with the
                        // invariant culture, so the text is the same whatever the server's
                        // regional settings.
                        string Departure_Date = j.departure_date.ToString("M/d/yyyy",
							CultureInfo.InvariantCulture);
						string DepartureTime = j.departure_time;
						
						string Arrival_Date = j.arival_date.ToString("M/d/yyyy",
							CultureInfo.InvariantCulture);
						string ArrivalTime = j.arival_time;
						_policyDb.AddInParameter(cmd, "@Departure_Date", DbType.String, Departure_Date);
                        _policyDb.AddInParameter(cmd, "@DepartureTime", DbType.String, DepartureTime);

                        _policyDb.AddInParameter(cmd, "@Arrival_Date", DbType.String, Arrival_Date);
                        _policyDb.AddInParameter(cmd, "@ArrivalTime", DbType.String, ArrivalTime);
                        // Unlike the strings above, ToShortDateString follows the current culture;
                        // the date text plus the time string is passed as a DateTime parameter and
                        // left to the provider to convert.
                        _policyDb.AddInParameter(cmd, "@DepFullDT", DbType.DateTime, j.departure_date.ToShortDateString() + " " + j.departure_time);
                        _policyDb.AddInParameter(cmd, "@ArrFullDT", DbType.DateTime, j.arival_date.ToShortDateString() + " " + j.arival_time);
                        // The flight number is split by position. For "AB123" the carrier code is
                        // "AB" and the flight identification is "123". A number shorter than two
                        // characters throws, and the outer catch logs it and skips the remaining
                        // journeys.
                        _policyDb.AddInParameter(cmd, "@FlightIdentification", DbType.String, j.flight_number.Substring(2));
                        _policyDb.AddInParameter(cmd, "@MarketingCarrier", DbType.String, j.flight_number.Substring(0, 2));
                        _policyDb.AddInParameter(cmd, "@OperatingCarrier", DbType.String, j.flight_number.Substring(0, 2));
                        _policyDb.AddInParameter(cmd, "@ValiDatingCarrier", DbType.String, j.flight_number.Substring(0, 2));
                        _policyDb.AddInParameter(cmd, "@AirLineName", DbType.String, j.airline);
                        _policyDb.AddInParameter(cmd, "@Provider", DbType.String, Provider);
                        _policyDb.AddInParameter(cmd, "@ServiceCode", DbType.String, Provider);
                        _policyDb.AddInParameter(cmd, "@ORGNLFlightKey", DbType.String, j.ticket_id);
                        _policyDb.AddInParameter(cmd, "@ticket_id", DbType.String, j.ticket_id);
                        _policyDb.AddInParameter(cmd, "@Leg", DbType.String, "0");
                        // Arrival and departure are rebuilt from date plus time text and parsed
                        // with the current culture to get the elapsed time.
                        DateTime fare = Convert.ToDateTime(j.arival_date.ToShortDateString() + " " + j.arival_time);
                        TimeSpan diff =  fare - Convert.ToDateTime(j.departure_date.ToShortDateString() + " " + j.departure_time);
                        // Hours come from the whole span, and minutes come from the seconds left
                        // within the day. A span of 2h45m is 9900 s, so 9900/60 = 165 and 165 % 60
                        // = 45, giving "02:45". A span of 26h10m gives hours 26 and, from 94200 %
                        // 86400 = 7800 s, minutes 10, so "26:10".
                        double residual = (diff.TotalSeconds % 86400); int hours = (int)diff.TotalHours; int minutes = (int)((residual / 60) % 60);
                        string elapsedTime = string.Format("{0:00}:{1:00}", hours, minutes);
                        _policyDb.AddInParameter(cmd, "@Tot_Dur", DbType.String, elapsedTime);
                      // Trip type goes in as a database null, not an empty string.
                      _policyDb.AddInParameter(cmd, "@TripType", DbType.String, DBNull.Value);
                        _policyDb.AddInParameter(cmd, "@EQ", DbType.String,"");
                        _policyDb.AddInParameter(cmd, "@Stops", DbType.String, "0- Stops");
                        _policyDb.AddInParameter(cmd, "@Trip", DbType.String, "I");
                        _policyDb.AddInParameter(cmd, "@Sector", DbType.String, j.origin + "-" + j.destination);
                        _policyDb.AddInParameter(cmd, "@Currency", DbType.String, "INR");
                        _policyDb.AddInParameter(cmd, "@AirLineCode", DbType.String, j.flight_number.Substring(0, 2));
                        _policyDb.AddInParameter(cmd, "@FareBasis", DbType.String, "");
                        _policyDb.AddInParameter(cmd, "@Session", DbType.String, sessionId);
                        // The pax count from the response is stored as the available seats, and
                        // the adult and infant prices are passed as strings.
                        _policyDb.AddInParameter(cmd, "@AvailableSeats", DbType.String, j.pax);

						_policyDb.AddInParameter(cmd, "@price", DbType.String,j.price);
						_policyDb.AddInParameter(cmd, "@infant_price", DbType.String, j.infant_price);
						_policyDb.ExecuteNonQuery(cmd);
                        cmd.Dispose();
                    }
                }
                else
                {
                    // A response with no journey list writes nothing and leaves only this log row.
                    InsertErrorLogs(124, "FixedDepartureDAO.cs", "GetAvailableFlights", "No Flights Found!!", EnquiryNo, "SaveFlightEnquiry");
                }
            }
            catch (Exception ex)
            {
              // Any failure in the lookup or in any journey ends the loop; rows already inserted
              // for earlier journeys stay in place.
              InsertErrorLogs(124, "FixedDepartureDAO.cs", "GetAvailableFlights", ex.Message.ToString(),EnquiryNo, "SaveFlightEnquiry");
            }
        }
          /// <summary>
          /// Returns one commit request per saved flight key, each carrying the full passenger
          /// lists for the enquiry. With no flight-key rows, the list is empty.
          /// </summary>
          public List<BookingCommitRequest> GetBookingRequest (string EnquiryNo)
        {
            List<BookingCommitRequest> obj_rqst=new List<BookingCommitRequest>();
            
            
            // Passengers are collected once into this shared holder and then copied into every
            // request built below.
            BookingCommitRequest obj_common=new BookingCommitRequest();
            // The procedure is expected to return passengers in its first result table and flight
            // keys in its second.
            DbCommand _getcmd = this._policyDb.GetStoredProcCommand("pGetPassengerDetails");
            this._policyDb.AddInParameter(_getcmd, "@EnquiryNo", DbType.String, EnquiryNo);
            DataSet ds_passenger = this._policyDb.ExecuteDataSet(_getcmd);
            obj_common.adult_info = new List<PaxInfo>();
            obj_common.child_info = new List<PaxInfo>();
            obj_common.infant_info = new List<PaxInfo>();
            // Infants are numbered in row order, so the first infant gets travel_with "1", the
            // second "2", and so on.
            int infant_number=1;
            if (ds_passenger.Tables.Count > 0)
            {
                if (ds_passenger.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds_passenger.Tables[0].Rows)
                    {
                        // Rows are sorted by exact PaxType text, and a row matching none of ADT,
                        // CHD or INF is left out of every list and every count.
                        if(Convert.ToString(dr["PaxType"])=="ADT")
                        {
                            PaxInfo objinfo=new PaxInfo();
                            // A period is added to the stored title, so "Mr" becomes "Mr.".
                            objinfo.title=Convert.ToString(dr["Title"])+".";
                            objinfo.first_name= Convert.ToString(dr["FirstName"]);
                            objinfo.last_name= Convert.ToString(dr["LastName"]);
                            obj_common.adult_info.Add(objinfo);
                        }
                        else if(Convert.ToString(dr["PaxType"])=="CHD")
                        {
                            PaxInfo objinfo=new PaxInfo();
                            objinfo.title=Convert.ToString(dr["Title"])+".";
                            objinfo.first_name= Convert.ToString(dr["FirstName"]);
                            objinfo.last_name= Convert.ToString(dr["LastName"]);
                            obj_common.child_info.Add(objinfo);
                        }
                        else if(Convert.ToString(dr["PaxType"])=="INF")
                        {
                            PaxInfo objinfo=new PaxInfo();
                            objinfo.title=Convert.ToString(dr["Title"])+".";
                            objinfo.first_name= Convert.ToString(dr["FirstName"]);
                            objinfo.last_name= Convert.ToString(dr["LastName"]);
                            // Only infants carry a date of birth and a travel_with value.
                            objinfo.dob= Convert.ToString(dr["DOB"]);
                            objinfo.travel_with= Convert.ToString(infant_number);
                            obj_common.infant_info.Add(objinfo);
                            infant_number++;
                        }
                    }
                }
            }
            // Counts are taken from the built lists, so they match what was added. For 2 ADT, 1
            // CHD and 1 INF rows, total_pax is 4.
            obj_common.adult = obj_common.adult_info.Count;
            obj_common.child = obj_common.child_info.Count;
            obj_common.infant = obj_common.infant_info.Count;
            obj_common.total_pax = obj_common.adult + obj_common.child + obj_common.infant;
            // Table 1 is read without checking Tables.Count, unlike table 0 above.
            if(ds_passenger.Tables[1].Rows.Count>0)
            {
                foreach(DataRow dr in ds_passenger.Tables[1].Rows)
                {
                    // Each request gets new lists, so adding to one request's lists leaves the
                    // others and obj_common unchanged.
                    BookingCommitRequest request=new BookingCommitRequest ();
                    request.adult_info = new List<PaxInfo>();
                    request.child_info = new List<PaxInfo>();
                    request.infant_info = new List<PaxInfo>();

                    request.adult = obj_common.adult;
                    request.child = obj_common.child;
                    request.infant = obj_common.infant;
                    request.total_pax = obj_common.total_pax;
                    
                    request.adult_info.AddRange(obj_common.adult_info);
                    request.child_info.AddRange(obj_common.child_info);
                    request.infant_info.AddRange(obj_common.infant_info);

                    // The flight key saved earlier as @ORGNLFlightKey becomes the ticket id that
                    // this request commits.
                    request.ticket_id = Convert.ToString(dr["ORGNLFlightKey"]);
                    obj_rqst.Add(request);
                }
            }
            return obj_rqst;
        }
         /// <summary>
         /// Records a booking id against the enquiry and user only when the provider reports
         /// success; anything else becomes an error-log row.
         /// </summary>
         public void SaveBookingCommit(BookingCommitResponse rsp, string EnquiryNo,string UID)
        {

            try
            {
                // Only the exact, case-sensitive text "success" counts; any other status,
                // including null, takes the logging branch.
                if (rsp.status == "success")
                {
                    // The using block disposes the command even if ExecuteNonQuery throws.
                    using (DbCommand Savecmd = this._policyDb.GetStoredProcCommand("pFixedDepartureBookingCommitOmAir"))
                    {

                        this._policyDb.AddInParameter(Savecmd, "@EnquiryNo", DbType.String, EnquiryNo);
                        this._policyDb.AddInParameter(Savecmd, "@booking_id", DbType.String, rsp.booking_id);
                        this._policyDb.AddInParameter(Savecmd, "@UID", DbType.String, UID);
                        this._policyDb.ExecuteNonQuery(Savecmd);
                    }
                }
                else
                {
                    InsertErrorLogs(124, "FixedDepartureDAO.cs", "Payment", "Error Occurred", EnquiryNo, "SaveBookingCommit");
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "FixedDepartureDAO.cs", "Payment", ex.Message.ToString(),EnquiryNo, "SaveBookingCommit");
                
            }
        }
         /// <summary>
         /// Writes one error row and never throws, so the catch blocks of the other methods can
         /// call it without risking a second exception.
         /// </summary>
         public void InsertErrorLogs(int CompanyID, string PageName, string MethodName, string Error, string EnquiryNo, string summary = "")

        {

            // A failure inside this block, including a database error, is swallowed by the empty
            // catch, so the error row is lost without notice.
            try
            {
                
                DbCommand cmd = this._policyDb.GetStoredProcCommand("pInsertErrorLog");
                this._policyDb.AddInParameter(cmd, "@CompanyID", DbType.Int32, CompanyID);
                this._policyDb.AddInParameter(cmd, "@Page", DbType.String, PageName);
                this._policyDb.AddInParameter(cmd, "@Method", DbType.String, MethodName);
                this._policyDb.AddInParameter(cmd, "@Error", DbType.String, Error);
                this._policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                // Every row written here has the fixed error type "UAT", whatever the caller
                // passes.
                this._policyDb.AddInParameter(cmd, "@ErrorType", DbType.String, "UAT");
                this._policyDb.AddInParameter(cmd, "@Summary", DbType.String, summary);
                this._policyDb.ExecuteNonQuery(cmd);
                cmd.Dispose();
            }
            catch (Exception)
            {
            }

        }
         /// <summary>
         /// Returns text built from the pGetErrorLog rows for the method and enquiry, or an empty
         /// string when there are none.
         /// </summary>
         public string GetErrorLog(string MethodName, string EnquiryNo)
        {
            string error = "";
            try
            {
                DbCommand cmd = this._policyDb.GetStoredProcCommand("pGetErrorLog");
                this._policyDb.AddInParameter(cmd, "@Method", DbType.String, MethodName);
                this._policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                DataSet ds = _policyDb.ExecuteDataSet(cmd);

                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // Each row replaces the previous value, so the result is the last
                            // row's Error text followed by ", ".
                            error = Convert.ToString(dr["Error"]);
                            error += ", ";
                        }

                    }
                }
                cmd.Dispose();
            }
            catch(Exception ex)
            {
                // On failure the exception message is added after whatever text was collected, so
                // the caller still gets a string, never an exception.
                error = error+", " +ex.Message;
            }
           return error;
        }
        /// <summary>
        /// Adds nothing beyond the base construction.
        /// </summary>
        public FixedDepartureDAO()
        {
        }

        /// <summary>
        /// Writes one booking row for the ticket and then one passenger row per adult, child and
        /// infant, all under the same enquiry number.
        /// </summary>
        public void SavePNR(TicketResponse rsp, string EnquiryNo)
        {
            DbCommand cmd = this._policyDb.GetStoredProcCommand("InsertBookingDetails");
            try
            {
                this._policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                // Creation time is the server's local clock, written as "yyyy-MM-dd HH:mm:ss"
                // text.
                this._policyDb.AddInParameter(cmd, "@Createdon", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                this._policyDb.AddInParameter(cmd, "@AirlineCode", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@Sector", DbType.String, rsp.data.sector);
                this._policyDb.AddInParameter(cmd, "@Airlinepnr", DbType.String, rsp.data.pnr);
                this._policyDb.AddInParameter(cmd, "@LoginID", DbType.String, rsp.data.agency_name);
                this._policyDb.AddInParameter(cmd, "@BookingKey", DbType.String, rsp.data.booking_id);
                this._policyDb.AddInParameter(cmd, "@BalanceDue", DbType.String, rsp.data.total_amount);
                this._policyDb.AddInParameter(cmd, "@BookingAmount", DbType.String, rsp.data.total_amount);
                this._policyDb.AddInParameter(cmd, "@EmailID", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@GSTNum", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@Phone", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@CompanyName", DbType.String, rsp.data.agency_name);
                // Dates and times from the ticket response are passed as the raw strings received.
                this._policyDb.AddInParameter(cmd, "@DepDate", DbType.String, rsp.data.departure_date);
                this._policyDb.AddInParameter(cmd, "@ArrDate", DbType.String, rsp.data.arrival_date);
                this._policyDb.AddInParameter(cmd, "@DepTime", DbType.String, rsp.data.departure_time);
                this._policyDb.AddInParameter(cmd, "@ArrTime", DbType.String, rsp.data.arrival_time);
                this._policyDb.AddInParameter(cmd, "@Stops", DbType.String, "0- Stops");
                this._policyDb.AddInParameter(cmd, "@Flgno", DbType.String, rsp.data.flight_no);
                this._policyDb.AddInParameter(cmd, "@Eqipno", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@isStandby", DbType.Boolean, false);
                this._policyDb.AddInParameter(cmd, "@isConfirming", DbType.Boolean, true);
                this._policyDb.AddInParameter(cmd, "@isConfirmingExternal", DbType.Boolean, false);
                this._policyDb.AddInParameter(cmd, "@isBlocked", DbType.Boolean, false);
                this._policyDb.AddInParameter(cmd, "@isHosted", DbType.Boolean, false);
                this._policyDb.AddInParameter(cmd, "@isChangeOfGauge", DbType.Boolean, false);
                this._policyDb.AddInParameter(cmd, "@ChannelType", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@SegmentType", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@SegmentStatus", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@International", DbType.Boolean, false);
                this._policyDb.AddInParameter(cmd, "@FlightRef", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@Bookingstatus", DbType.String, "Confirmed");
                this._policyDb.AddInParameter(cmd, "@paidstatus", DbType.String, false);
                this._policyDb.AddInParameter(cmd, "@pricingstatus", DbType.String, false);
                this._policyDb.AddInParameter(cmd, "@Currency", DbType.String, "INR");
                this._policyDb.AddInParameter(cmd, "@systemcode", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@groupname", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@selfServiceMoveAvailable", DbType.Boolean, false);
                this._policyDb.AddInParameter(cmd, "@profilestatus", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@numpnr", DbType.String, rsp.data.pnr);
                this._policyDb.AddInParameter(cmd, "@parentpnr", DbType.String, rsp.data.pnr);
                this._policyDb.AddInParameter(cmd, "@modifiedAgentId", DbType.String, rsp.data.agency_name);
                this._policyDb.AddInParameter(cmd, "@changeAllowed", DbType.Boolean, false);
                this._policyDb.AddInParameter(cmd, "@DepTerminal", DbType.String,"");
                this._policyDb.AddInParameter(cmd, "@arrivalteminal", DbType.String,"");
                this._policyDb.AddInParameter(cmd, "@flighttype", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@fareclass", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@trvlcls", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@clsofserv", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@productclass", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@departureTimeUtc", DbType.String, rsp.data.departure_time);
                this._policyDb.AddInParameter(cmd, "@arrivalTimeUtc", DbType.String, rsp.data.arrival_time);
                 this._policyDb.AddInParameter(cmd, "@capacity", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@changeOfDirection", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@codeShareIndicator", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@prbccode", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@sold", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@legstatus", DbType.String, "");
                this._policyDb.AddInParameter(cmd, "@govtapproval", DbType.String, "");
                // booking_date is parsed with the current culture and cut down to its date part.
                // The unparsed text goes separately into @bookdatetime, and a string that does not
                // parse ends up in the catch below.
                this._policyDb.AddInParameter(cmd, "@bookdate", DbType.String, DateTime.Parse(rsp.data.booking_date).ToString("yyyy-MM-dd"));
                this._policyDb.AddInParameter(cmd, "@bookdatetime", DbType.String, rsp.data.booking_date);

                // The booking row is committed here on its own, so if a later passenger insert
                // fails, this row remains.
                this._policyDb.ExecuteNonQuery(cmd);
                
                // Adults are looped without a null check, unlike children and infants below. The
                // whole name goes into @Fname, while last name and title are left empty.
                foreach(PaxInfo obj in rsp.data.passenger_details.Adult)
                {
                    cmd = this._policyDb.GetStoredProcCommand("InsertBookingDetailsPax");
                    this._policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                    this._policyDb.AddInParameter(cmd, "@Createdon", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    this._policyDb.AddInParameter(cmd, "@Fname", DbType.String, obj.Name);
                    this._policyDb.AddInParameter(cmd, "@Lname", DbType.String, "");
                    this._policyDb.AddInParameter(cmd, "@Title", DbType.String, "");
                    this._policyDb.AddInParameter(cmd, "@Dob", DbType.String, obj.dob);
                    this._policyDb.AddInParameter(cmd, "@Paxtypecode", DbType.String, "ADT");
                    this._policyDb.AddInParameter(cmd, "@Paxkey", DbType.String, "");
                    this._policyDb.ExecuteNonQuery(cmd);
                }

                // A null child list is skipped, and each child row differs from an adult row only
                // in its CHD type code.
                if (rsp.data.passenger_details.Child != null)
                {
                    foreach (PaxInfo obj in rsp.data.passenger_details.Child)
                    {
                        cmd = this._policyDb.GetStoredProcCommand("InsertBookingDetailsPax");
                        this._policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                        this._policyDb.AddInParameter(cmd, "@Createdon", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        this._policyDb.AddInParameter(cmd, "@Fname", DbType.String, obj.Name);
                        this._policyDb.AddInParameter(cmd, "@Lname", DbType.String, "");
                        this._policyDb.AddInParameter(cmd, "@Title", DbType.String, "");
                        this._policyDb.AddInParameter(cmd, "@Dob", DbType.String, obj.dob);
                        this._policyDb.AddInParameter(cmd, "@Paxtypecode", DbType.String, "CHD");
                        this._policyDb.AddInParameter(cmd, "@Paxkey", DbType.String, "");
                        this._policyDb.ExecuteNonQuery(cmd);
                    }
                }
                // Infants are handled like children but with the INF type code; their dob comes
                // from the response as given.
                if (rsp.data.passenger_details.Infant != null)
                {
                    foreach (PaxInfo obj in rsp.data.passenger_details.Infant)
                    {
                        cmd = this._policyDb.GetStoredProcCommand("InsertBookingDetailsPax");
                        this._policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                        this._policyDb.AddInParameter(cmd, "@Createdon", DbType.String, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        this._policyDb.AddInParameter(cmd, "@Fname", DbType.String, obj.Name);
                        this._policyDb.AddInParameter(cmd, "@Lname", DbType.String, "");
                        this._policyDb.AddInParameter(cmd, "@Title", DbType.String, "");
                        this._policyDb.AddInParameter(cmd, "@Dob", DbType.String, obj.dob);
                        this._policyDb.AddInParameter(cmd, "@Paxtypecode", DbType.String, "INF");
                        this._policyDb.AddInParameter(cmd, "@Paxkey", DbType.String, "");
                        this._policyDb.ExecuteNonQuery(cmd);
                    }
                }

            }
               

            catch (Exception ex)
            {
                // The log names the booking procedure as its summary even when a passenger insert
                // is the one that failed.
                InsertErrorLogs(124, "FixedDepartureDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "InsertBookingDetails");
                cmd.Dispose();
            }
        }
    }
}
