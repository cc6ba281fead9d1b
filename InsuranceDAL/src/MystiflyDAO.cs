/*
 * Saves flight search results from the Mystifly provider contracts into the policy database and
 * reads them back for pricing and booking. InsertFlightEnquiryDetails drives the main path. It
 * resolves a login id from the provider username and loads that user's commission and charge rules
 * through GetUserStats. It then gets a journey number from pSaveFlightJourney for each priced
 * itinerary, writes one row per matching flight segment with its fares serialised as XML, and
 * calls UpdateFlightJourneyFare. InsertItineraryPriceRequestJ later builds a price request from a
 * stored journey row, and GetSession returns the newest booking session. All methods work through
 * database handles inherited from BaseDAO, and most record their own failures through
 * InsertErrorLogs instead of throwing.
 */
using InsuranceCommon;

using InsuranceDataContract;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;

namespace InsuranceDAL
{
    /// <summary>
    /// Holds no fields of its own. Every query runs on _policyDb, except GetUserStats, which uses
    /// _userDb.
    /// </summary>
    public class MystiflyDAO : BaseDAO
    {
        #region For Error Logging

        /// <summary>
        /// Writes one row through pInsertErrorLog. The callers in this class pass company id 124
        /// and use summary to name the method that failed. Any exception while logging is caught
        /// and dropped, so a logging failure never reaches the code that was trying to report an
        /// error.
        /// </summary>
        public void InsertErrorLogs(int CompanyID, string PageName, string MethodName, string Error, string EnquiryNo, string summary = "")
        {
            try
            {
                DbCommand _cmddd = _policyDb.GetStoredProcCommand("pInsertErrorLog");
                _policyDb.AddInParameter(_cmddd, "@CompanyID", DbType.Int32, CompanyID);
                _policyDb.AddInParameter(_cmddd, "@Page", DbType.String, PageName);
                _policyDb.AddInParameter(_cmddd, "@Method", DbType.String, MethodName);
                _policyDb.AddInParameter(_cmddd, "@Error", DbType.String, Error);
                _policyDb.AddInParameter(_cmddd, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(_cmddd, "@ErrorType", DbType.String, "UAT");
                _policyDb.AddInParameter(_cmddd, "@Summary", DbType.String, summary);
                _policyDb.ExecuteNonQuery(_cmddd);
                _cmddd.Dispose();
            }
            catch (Exception ex)
            {
                string temp = ex.Message;
            }
        }

        /// <summary>
        /// Reads logged errors for a method and enquiry number through pGetErrorLog. Returns an
        /// empty string when the procedure gives no table or no rows. If the query fails, the
        /// exception message is appended after a comma to whatever text was built so far.
        /// </summary>
        public string GetErrorLog(string MethodName, string EnquiryNo)
        {
            string Error = "";
            try
            {
                DbCommand _cmddd = _policyDb.GetStoredProcCommand("pGetErrorLog");
                _policyDb.AddInParameter(_cmddd, "@Method", DbType.String, MethodName);
                _policyDb.AddInParameter(_cmddd, "@EnquiryNo", DbType.String, EnquiryNo);
                DataSet ds = _policyDb.ExecuteDataSet(_cmddd);
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            Error = Convert.ToString(dr["Error"]);
                            Error += ", ";
                        }
                    }
                }
                _cmddd.Dispose();
            }
            catch (Exception ex)
            {
                Error = Error + ", " + ex.Message;
            }
            return Error;
        }
        #endregion

        /// <summary>
        /// Loads every UserProviderCredentials row whose IsActive is '1'. After a logged failure,
        /// the empty DataSet created up front is returned, so callers get a DataSet with no tables
        /// rather than null.
        /// </summary>
        public System.Data.DataSet GetCredentials()
        {
            System.Data.DataSet dt = new System.Data.DataSet();
            try
            {
                using (System.Data.Common.DbCommand _cmnd = _policyDb.GetSqlStringCommand("select * from UserProviderCredentials where IsActive='1'"))
                {
                    dt = _policyDb.ExecuteDataSet(_cmnd);
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "MystiflyDAO.cs", "GetAvailableFlights", ex.Message.ToString(), "Flight", "GetCredentials");
            }
            return dt;
        }


        /// <summary>
        /// Supplies the rule tables that InsertFlightEnquiryDetails prices with: Tables[0] holds
        /// per-airline commission and charge rows, and the first row of Tables[1] holds on/off
        /// flags. Returns null after logging when parsing Date or running the procedure fails.
        /// </summary>
        public System.Data.DataSet GetUserStats(string Userid, string Date)
        {
            try
            {
                // BookDate is always today's local date. TravelDate is Date re-formatted as
                // yyyy-MM-dd. Date is parsed by Convert.ToDateTime with the current culture; the
                // caller below already passes yyyy-MM-dd text. Both dates are sent as strings.
                string BookDate = System.DateTime.Now.ToString("yyyy-MM-dd");
                string TravelDate = Convert.ToDateTime(Date).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

                System.Data.Common.DbCommand _cmddd = _userDb.GetStoredProcCommand("GetUserStats");
                _userDb.AddInParameter(_cmddd, "@Userid", System.Data.DbType.String, Userid);
                _userDb.AddInParameter(_cmddd, "@BookDate", System.Data.DbType.String, BookDate);
                _userDb.AddInParameter(_cmddd, "@TravelDate", System.Data.DbType.String, TravelDate);
                _userDb.AddInParameter(_cmddd, "@Product", System.Data.DbType.String, "AIRLINE");
                System.Data.DataSet _ds = _userDb.ExecuteDataSet(_cmddd);
                return _ds;
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "MystiflyDAO.cs", "GetAvailableFlights", ex.Message.ToString(), "Flight", "GetUserStats");
                return null;
            }
        }



        /// <summary>
        /// Saves one search response. For each priced itinerary it obtains a journey number. For
        /// each of that itinerary's origin-destination entries it inserts every flight segment
        /// whose SegmentRef matches, then refreshes the journey fare. The login lookup runs before
        /// the try block, so a failure there reaches the caller. Anything thrown later is logged
        /// with its stack trace and ends processing of the remaining itineraries.
        /// </summary>
        public void InsertFlightEnquiryDetails(MystiflyDataContract.MystiflyEnquiryResponse obj, string SessionId, string UID)
        {
            // Picks a single UserId: either the user linked to the credential whose
            // ProviderUsername equals UID, or a fixed fallback user. The ORDER BY sorts the
            // fallback last, so the linked user wins when both exist.
            string sql = "select top 1  UserId from UserProviders uu where (uu.ProviderUsername = (select Id from UserProviderCredentials cc where cc.ProviderUsername = @UID)) or  userid='agent.user@company.example' order by case when userid='agent.user@company.example' then 1 else 0 end ";
            DbCommand _cmdnn = _policyDb.GetSqlStringCommand(sql);
            _policyDb.AddInParameter(_cmdnn, "@UID", System.Data.DbType.String, UID);
            String Provider = "";
            // ExecuteScalar yields null when no row matches, and Convert.ToString turns that into
            // an empty login id rather than throwing.
            String Loginid = Convert.ToString(_policyDb.ExecuteScalar(_cmdnn));

            int JourneyNo;

            int OrigLegindicator;
            OrigLegindicator = 1;
            DataSet _ds = new DataSet();
            try
            {
                // The travel date for the rule lookup comes from the first segment of the whole
                // response. Every itinerary in the response is therefore priced against the same
                // rule set.
                string _DepDate = obj.Data.FlightSegmentList[0].DepartureDateTime.ToString("yyyy-MM-dd");
                _ds = GetUserStats(Loginid, _DepDate);

                // pSaveFlightJourney runs once per priced itinerary with only the enquiry number.
                // Its scalar result becomes the JourneyNo shared by all segment rows of that
                // itinerary and by UpdateFlightJourneyFare. A null scalar converts to 0.
                string EString = "pSaveFlightJourney";
                if (obj.Data != null)
                {
                    foreach (MystiflyDataContract.PricedItinerary _PriceItinerary in obj.Data.PricedItineraries)
                    {
                        // i counts origin-destination entries within this itinerary. It starts at
                        // -1 so the first entry is 0. Fare details are built only when i is 0;
                        // later entries are stored with an empty fare list.
                        int i = -1;
                        string ValidatingCarrier = _PriceItinerary.ValidatingCarrier;
                        Provider = "MYSTIFLY";
                        System.Data.Common.DbCommand _CmnddDD1 = _policyDb.GetStoredProcCommand(EString);
                        _policyDb.AddInParameter(_CmnddDD1, "@EnquiryNo", System.Data.DbType.String, obj.EnquiryNo);
                        JourneyNo = Convert.ToInt32(_policyDb.ExecuteScalar(_CmnddDD1));

                        foreach (MystiflyDataContract.OriginDestination _OriginDestination in _PriceItinerary.OriginDestinations)
                        {
                            i = i + 1;
                            int SegmentRef = _OriginDestination.SegmentRef;
                            int LegIndicator = _OriginDestination.LegIndicator;
                            int ItineraryRef = _OriginDestination.ItineraryRef;
                            int SeatsRemaining = 0;
                            
                            // SeatsRemaining comes from the first ItineraryReference with the same
                            // ItineraryRef and stays 0 when none matches. The count travels only
                            // inside each fare detail, because the segment row's @AvailableSeats
                            // is the constant "0".
                            foreach (MystiflyDataContract.ItineraryReference _ItineraryReference in obj.Data.ItineraryReferenceList)
                            {
                                //AvailableSeat condtion
                                if (_ItineraryReference.ItineraryRef == ItineraryRef)
                                {
                                    SeatsRemaining = _ItineraryReference.SeatsRemaining;
                                    break;
                                }
                            }

                            // Each segment whose SegmentRef matches this entry becomes one insert
                            // through Constants.InsertFlightEnquiryDetails. If several segments
                            // share the SegmentRef, each one is inserted under the same JourneyNo.
                            foreach (MystiflyDataContract.FlightSegment _FlightSegment in obj.Data.FlightSegmentList)
                            {
                                //Segment condtion
                                if (_FlightSegment.SegmentRef == SegmentRef)
                                {
                                    System.Data.Common.DbCommand _cmnd = _policyDb.GetStoredProcCommand(Constants.InsertFlightEnquiryDetails);
                                    _policyDb.AddInParameter(_cmnd, "@ConversationId", System.Data.DbType.String, obj.Data.ConversationId);
                                    _policyDb.AddInParameter(_cmnd, "@JourneyNo", System.Data.DbType.String, JourneyNo);
                                    _policyDb.AddInParameter(_cmnd, "@ProviderUsername", System.Data.DbType.String, UID);
                                    _policyDb.AddInParameter(_cmnd, "@EnquiryNo", System.Data.DbType.String, obj.EnquiryNo);
                                    _policyDb.AddInParameter(_cmnd, "@OldEnquiryNo", System.Data.DbType.String, obj.OldEnquiryNo);
                                    _policyDb.AddInParameter(_cmnd, "@OrgDestFrom", System.Data.DbType.String, obj.OrgDestFrom);
                                    _policyDb.AddInParameter(_cmnd, "@OrgDestTo", System.Data.DbType.String, obj.OrgDestTo);
                                    _policyDb.AddInParameter(_cmnd, "@DepartureLocation", System.Data.DbType.String, _FlightSegment.DepartureAirportLocationCode);
                                    _policyDb.AddInParameter(_cmnd, "@ArrivalLocation", System.Data.DbType.String, _FlightSegment.ArrivalAirportLocationCode);
                                    // Both city-name parameters receive airport codes, and the
                                    // terminals and airline name are sent as empty strings.
                                    _policyDb.AddInParameter(_cmnd, "@DepartureCityName", System.Data.DbType.String, _FlightSegment.DepartureAirportLocationCode);  
                                    _policyDb.AddInParameter(_cmnd, "@DepAirportCode", System.Data.DbType.String, _FlightSegment.DepartureAirportLocationCode);  
                                    _policyDb.AddInParameter(_cmnd, "@DepartureTerminal", System.Data.DbType.String, "");
                                    _policyDb.AddInParameter(_cmnd, "@ArrivalCityName", System.Data.DbType.String, _FlightSegment.ArrivalAirportLocationCode);
                                    _policyDb.AddInParameter(_cmnd, "@ArrAirportCode", System.Data.DbType.String, _FlightSegment.ArrivalAirportLocationCode);
                                    _policyDb.AddInParameter(_cmnd, "@ArrivalTerminal", System.Data.DbType.String, "");
                                    DateTime DepFullDT = _FlightSegment.DepartureDateTime;
                                    // Dates go as M/d/yyyy text under the invariant culture. The
                                    // full DateTime values are sent separately in @DepFullDT and
                                    // @ArrFullDT.
                                    string Departure_Date = DepFullDT.ToString("M/d/yyyy", CultureInfo.InvariantCulture);                               //09/20/2017
                                    // HH:mm is 24-hour time. No culture is passed, so the ':'
                                    // takes the current culture's time separator.
                                    string DepartureTime = DepFullDT.ToString("HH:mm");
                                    DateTime ArrFullDT = _FlightSegment.ArrivalDateTime;
                                    string Arrival_Date = ArrFullDT.ToString("M/d/yyyy", CultureInfo.InvariantCulture);                                  //09/21/2017
                                    string ArrivalTime = ArrFullDT.ToString("HH:mm");
                                    _policyDb.AddInParameter(_cmnd, "@Departure_Date", System.Data.DbType.String, Departure_Date);
                                    _policyDb.AddInParameter(_cmnd, "@DepartureTime", System.Data.DbType.String, DepartureTime);
                                    _policyDb.AddInParameter(_cmnd, "@Arrival_Date", System.Data.DbType.String, Arrival_Date);
                                    _policyDb.AddInParameter(_cmnd, "@ArrivalTime", System.Data.DbType.String, ArrivalTime);
                                    _policyDb.AddInParameter(_cmnd, "@DepFullDT", System.Data.DbType.DateTime, DepFullDT);
                                    _policyDb.AddInParameter(_cmnd, "@ArrFullDT", System.Data.DbType.DateTime, ArrFullDT);
                                    _policyDb.AddInParameter(_cmnd, "@FlightIdentification", System.Data.DbType.String, _FlightSegment.MarketingFlightNumber);
                                    _policyDb.AddInParameter(_cmnd, "@MarketingCarrier", System.Data.DbType.String, _FlightSegment.MarketingCarriercode);
                                    _policyDb.AddInParameter(_cmnd, "@OperatingCarrier", System.Data.DbType.String, _FlightSegment.OperatingCarrierCode);
                                    _policyDb.AddInParameter(_cmnd, "@ValiDatingCarrier", System.Data.DbType.String, ValidatingCarrier);
                                    _policyDb.AddInParameter(_cmnd, "@AirLineName", System.Data.DbType.String, "");
                                    _policyDb.AddInParameter(_cmnd, "@Provider", System.Data.DbType.String, Provider);
                                    _policyDb.AddInParameter(_cmnd, "@ServiceCode", System.Data.DbType.String, Provider);
                                    _policyDb.AddInParameter(_cmnd, "@AvailableSeats", System.Data.DbType.String, "0");
                                    // The provider's FareSourceCode is stored as the flight key,
                                    // the journey key and @FareBasis. InsertItineraryPriceRequestJ
                                    // later reads a column named ORGNJourneyKey back as the
                                    // request's FareSourceCode.
                                    _policyDb.AddInParameter(_cmnd, "@ORGNLFlightKey", System.Data.DbType.String, _PriceItinerary.FareSourceCode);
                                    _policyDb.AddInParameter(_cmnd, "@ORGNJourneyKey", System.Data.DbType.String, _PriceItinerary.FareSourceCode);
                                    // @Leg is the number of origin-destination entries in the
                                    // itinerary. @Stops is that number minus one followed by "-
                                    // Stops", so two entries give "2" and "1- Stops".
                                    _policyDb.AddInParameter(_cmnd, "@Leg", System.Data.DbType.String, _PriceItinerary.OriginDestinations.Count.ToString());
                                    // Duration example: departure 10:00 and arrival 12:45 the next
                                    // day give 26h45m. TotalHours 26.75 truncates to Hrs 26.
                                    // TotalSeconds 96300 % 86400 = 9900, and 9900 / 60 = 165, then
                                    // % 60 = 45 minutes, so Total_Duration is "26:45".
                                    TimeSpan diff1 = ArrFullDT.Subtract(DepFullDT);
                                    int NOD = diff1.Days;
                                    double NOH = diff1.TotalSeconds % 86400;         // remainder HH(24*60*60)
                                    // Hrs is taken from total hours, so durations longer than a
                                    // day keep counting past 24 instead of rolling into days.
                                    int Hrs = (int)diff1.TotalHours;
                                    int MIN = (int)(NOH / 60) % 60;
                                    string Total_Duration = String.Format("{0:00}:{1:00}", Hrs, MIN);
                                    
                                    _policyDb.AddInParameter(_cmnd, "@Tot_Dur", System.Data.DbType.String, Total_Duration);
                                    // @TripType is sent as database NULL, while @Trip, @Currency
                                    // and @Sector are filled the same way for every row.
                                    _policyDb.AddInParameter(_cmnd, "@TripType", System.Data.DbType.String, DBNull.Value);
                                    _policyDb.AddInParameter(_cmnd, "@EQ", System.Data.DbType.String, _FlightSegment.Equipment);
                                    _policyDb.AddInParameter(_cmnd, "@Stops", System.Data.DbType.String, (_PriceItinerary.OriginDestinations.Count - 1).ToString() + "- Stops");
                                    _policyDb.AddInParameter(_cmnd, "@Trip", System.Data.DbType.String, "I");
                                    _policyDb.AddInParameter(_cmnd, "@Sector", System.Data.DbType.String, _FlightSegment.DepartureAirportLocationCode + "-" + _FlightSegment.ArrivalAirportLocationCode);                                    
                                    _policyDb.AddInParameter(_cmnd, "@Currency", System.Data.DbType.String, "INR");
                                    _policyDb.AddInParameter(_cmnd, "@AirLineCode", System.Data.DbType.String, ValidatingCarrier);
                                    _policyDb.AddInParameter(_cmnd, "@FareBasis", System.Data.DbType.String, _PriceItinerary.FareSourceCode);
                                    _policyDb.AddInParameter(_cmnd, "@Session", System.Data.DbType.String, SessionId);
                                    // Stays empty unless this is the first origin-destination
                                    // entry. An empty list is still serialised below and sent with
                                    // the insert.
                                    List<FareDetail> lFareDetail = new List<FareDetail>();
                                    string XMLFareDetail = "";
                                    if (i == 0)
                                    {
                                      OrigLegindicator = 1;
                                        // Uses each FlightFares entry whose FareRef equals the
                                        // itinerary's FareRef. One FareDetail is built per
                                        // non-null PassengerFare, so a fare with adult and child
                                        // entries yields two detail rows.
                                        foreach (MystiflyDataContract.FlightFares _FlightFares in obj.Data.FlightFaresList)
                                        {
                                            if (_PriceItinerary.FareRef == _FlightFares.FareRef)
                                            {
                                                foreach (MystiflyDataContract.PassengerFare _PassengerFare in _FlightFares.PassengerFare)
                                                {
                                                    FareDetail oFareDetail = new FareDetail();
                                                    {
                                                        if (_PassengerFare != null)
                                                        {
                                                            oFareDetail.FareID = Convert.ToString(OrigLegindicator);
                                                            oFareDetail.AvailableSeats = SeatsRemaining.ToString();
                                                            oFareDetail.PaxType = _PassengerFare.PaxType;
                                                            oFareDetail.ClassOfService = "";
                                                            oFareDetail.FareBasisCode = "";
                                                            oFareDetail.ORGNLFareKey = "";
                                                            oFareDetail.ProductClass = "";
                                                            oFareDetail.RuleNumber = "";
                                                            // FarePrice starts as the provider base fare, held
                                                            // as a string. Later steps parse it with
                                                            // Convert.ToSingle, add to it and write it back.
                                                            oFareDetail.FarePrice = Convert.ToString(_PassengerFare.BaseFare);
                                                            // Tax is the sum of every TaxBreakUp Amount as a
                                                            // double. Taxes of 150 and 50 give "200", and an
                                                            // empty TaxBreakUp gives "0".
                                                            oFareDetail.Tax = Convert.ToString(_PassengerFare.TaxBreakUp.Sum(x => Convert.ToDouble(x.Amount)));
                                                            oFareDetail.PromoCode = "";
                                                            // Every numeric field starts as "0" because the
                                                            // total at the end parses each one with
                                                            // Convert.ToSingle, which would throw on an empty
                                                            // string.
                                                            oFareDetail.PromoDiscount = "0";
                                                            oFareDetail.CommAmountBasic = "0";
                                                            oFareDetail.CommAmountYQ = "0";
                                                            oFareDetail.Discount = "0";
                                                            oFareDetail.CommAmount = "0";
                                                            oFareDetail.ServiceCharge = "0";
                                                            oFareDetail.ServiceChargeGST = "0";
                                                            oFareDetail.GST = "0";
                                                            oFareDetail.TDS = "0";
                                                            oFareDetail.TotalFare = "0";
                                                            // Added for Tax and Basic Slab -- start
                                                            Single baseFareAmount = 0;
                                                            Single SlabBasic = 0;
                                                            Single SlabYQ = 0;
                                                            Single SlabTotal = 0;
                                                            Single GSTAmount = 0;
                                                            Single TDSAmount = 0;
                                                            Single CommissionAmount = 0;
                                                            Single ServiceCharge = 0;
                                                            // Added for Tax and Basic Slab -- end

                                                            Boolean GstonCommApply = false;
                                                            Boolean GstonPromocodeApply = false;
                                                            Boolean TdsApply = false;
                                                            Boolean ServiceChgApply = false;
                                                            Boolean GSTonSchg_MfeeApply = false;

                                                            // Walks the user's rule rows and stops at the first
                                                            // one whose airlinecode equals the validating
                                                            // carrier and whose trip is "D"; only that row's
                                                            // charges apply. A non-matching row falls through to
                                                            // the reset below, which puts every charge field
                                                            // back to "0". When no row matches, the fare keeps
                                                            // only base fare and tax. If Tables[0] has no rows,
                                                            // the defaults set above stand.
                                                            foreach (DataRow dr_stat in _ds.Tables[0].Rows)
                                                            {
                                                                // Clearing the slabs per row is what makes the reset
                                                                // below write "0" for CommAmount, CommAmountBasic
                                                                // and CommAmountYQ, since it copies SlabBasic and
                                                                // SlabYQ.
                                                                SlabYQ = 0;
                                                                GSTAmount = 0;
                                                                SlabBasic = 0;
                                                                TDSAmount = 0;
                                                                ServiceCharge = 0;
                                                                SlabTotal = 0;
                                                                CommissionAmount = 0;
                                                                // The flags come from the first row of the second
                                                                // table and are re-read for every rule row. When
                                                                // that table has no rows, the flags keep their false
                                                                // defaults, so GST, TDS and the separate service
                                                                // charge are all skipped.
                                                                if (_ds.Tables[1].Rows.Count > 0)
                                                                {
                                                                    System.Data.DataRow _drCalOn = _ds.Tables[1].Rows[0];
                                                                    GstonCommApply = Convert.ToBoolean(_drCalOn["GstonCommApply"]);
                                                                    GstonPromocodeApply = Convert.ToBoolean(_drCalOn["GstonPromocodeApply"]);
                                                                    TdsApply = Convert.ToBoolean(_drCalOn["TdsApply"]);
                                                                    ServiceChgApply = Convert.ToBoolean(_drCalOn["ServiceChgApply"]);
                                                                    GSTonSchg_MfeeApply = Convert.ToBoolean(_drCalOn["GSTonSchg_MfeeApply"]);
                                                                }

                                                                // Commission is applicable only on Domestic flights
                                                                if (dr_stat["airlinecode"].ToString() == ValidatingCarrier && dr_stat["trip"].ToString() == "D")
                                                                {
                                                                    oFareDetail.CommAmount = "0";
                                                                    oFareDetail.CommAmountBasic = "0";
                                                                    oFareDetail.CommAmountYQ = "0";
                                                                    oFareDetail.Discount = "0";

                                                                    Single BaseFare = 0;
                                                                    // BaseFare is parsed from the current FarePrice
                                                                    // text, which at this point is still the provider
                                                                    // base fare.
                                                                    BaseFare = Convert.ToSingle(oFareDetail.FarePrice);
                                                                    #region ServiceCharge
                                                                    //Calucation for servive charge
                                                                    if (dr_stat["sc_type"].ToString() == "Basic + YQ")
                                                                    {
                                                                        // With "Basic + YQ", sc_basic and sc_yq are both
                                                                        // percentages of the base fare, plus the flat
                                                                        // sc_flat. Base fare 1000 with sc_basic 2, sc_yq 1
                                                                        // and sc_flat 50 gives 20 + 10 + 50 = 80.
                                                                        // markupaddin, upper-cased, then adds this to
                                                                        // FarePrice (1080) or to Tax; any other value leaves
                                                                        // both unchanged. sc_type values other than the two
                                                                        // handled add no markup.
                                                                        SlabBasic = Convert.ToSingle(dr_stat["sc_basic"]);
                                                                        SlabYQ = Convert.ToSingle(dr_stat["sc_yq"]);
                                                                        SlabBasic = (BaseFare * SlabBasic) / 100;
                                                                        SlabYQ = (BaseFare * SlabYQ) / 100;
                                                                        ServiceCharge = (SlabBasic + SlabYQ + Convert.ToSingle(dr_stat["sc_flat"]));
                                                                        if (Convert.ToString(dr_stat["markupaddin"]).ToUpper() == "BASIC")
                                                                            oFareDetail.FarePrice = Convert.ToString(Convert.ToSingle(oFareDetail.FarePrice) + ServiceCharge);
                                                                        else if (Convert.ToString(dr_stat["markupaddin"]).ToUpper() == "TAX")
                                                                            oFareDetail.Tax = Convert.ToString(Convert.ToSingle(oFareDetail.Tax) + ServiceCharge);
                                                                    }
                                                                    else if (dr_stat["sc_type"].ToString() == "Basic")
                                                                    {
                                                                        // "Basic" uses only the sc_basic percentage plus
                                                                        // sc_flat. Base fare 1000 with sc_basic 2 and
                                                                        // sc_flat 50 gives 20 + 50 = 70.
                                                                        SlabBasic = Convert.ToSingle(dr_stat["sc_basic"]);
                                                                        SlabBasic = (BaseFare * SlabBasic) / 100;
                                                                        ServiceCharge = SlabBasic + Convert.ToSingle(dr_stat["sc_flat"]);
                                                                        if (Convert.ToString(dr_stat["markupaddin"]).ToUpper() == "BASIC")
                                                                            oFareDetail.FarePrice = Convert.ToString(Convert.ToSingle(oFareDetail.FarePrice) + ServiceCharge);
                                                                        else if (Convert.ToString(dr_stat["markupaddin"]).ToUpper() == "TAX")
                                                                            oFareDetail.Tax = Convert.ToString(Convert.ToSingle(oFareDetail.Tax) + ServiceCharge);
                                                                    }
                                                                    //Calucation for servive charge -- //Ended
                                                                    #endregion

                                                                    BaseFare = Convert.ToSingle(oFareDetail.FarePrice);
                                                                    // Commission is computed on FarePrice re-read after
                                                                    // the markup, so a BASIC markup raises the base.
                                                                    // FarePrice 1080 with basic 5, yq 0 and com_flat 0
                                                                    // gives a commission of 54. The yq percentage is
                                                                    // likewise taken of the fare price. Any other
                                                                    // commissiontype leaves CommissionAmount at 0 and
                                                                    // the commission fields at the "0" set above.
                                                                    if (dr_stat["commissiontype"].ToString() == "Basic + YQ")
                                                                    {
                                                                        SlabBasic = Convert.ToSingle(dr_stat["basic"]);
                                                                        SlabYQ = Convert.ToSingle(dr_stat["yq"]);
                                                                        SlabBasic = (BaseFare * SlabBasic) / 100;
                                                                        SlabYQ = (BaseFare * SlabYQ) / 100;
                                                                        CommissionAmount = SlabBasic + SlabYQ + Convert.ToSingle(dr_stat["com_flat"]);
                                                                        // CommAmount holds the whole commission including
                                                                        // the flat part, while CommAmountBasic and
                                                                        // CommAmountYQ hold only the percentage parts.
                                                                        // Discount is copied as text from the rule row and
                                                                        // is later parsed as a number.
                                                                        oFareDetail.CommAmount = Convert.ToString(CommissionAmount);
                                                                        oFareDetail.CommAmountBasic = Convert.ToString(SlabBasic);
                                                                        oFareDetail.CommAmountYQ = Convert.ToString(SlabYQ);
                                                                        oFareDetail.Discount = Convert.ToString(dr_stat["Discount"]);
                                                                    }
                                                                    else if (dr_stat["commissiontype"].ToString() == "Basic")
                                                                    {
                                                                        SlabBasic = Convert.ToSingle(dr_stat["basic"]);
                                                                        SlabBasic = (BaseFare * SlabBasic) / 100;
                                                                        CommissionAmount = SlabBasic + Convert.ToSingle(dr_stat["com_flat"]);
                                                                        oFareDetail.CommAmount = Convert.ToString(CommissionAmount);
                                                                        oFareDetail.CommAmountBasic = Convert.ToString(SlabBasic);
                                                                        oFareDetail.CommAmountYQ = Convert.ToString(SlabYQ);
                                                                        oFareDetail.Discount = Convert.ToString(dr_stat["Discount"]);
                                                                    }
                                                                    // When GstonCommApply is set, GST is stax_per
                                                                    // percent of the commission. A commission of 54 at
                                                                    // 18 percent gives 9.72.
                                                                    if (GstonCommApply)
                                                                    {
                                                                        GSTAmount = Convert.ToSingle(dr_stat["stax_per"]);
                                                                        GSTAmount = (CommissionAmount * GSTAmount) / 100;

                                                                        oFareDetail.GST = Convert.ToString(GSTAmount);
                                                                    }
                                                                    else
                                                                    {
                                                                        oFareDetail.GST = "0";
                                                                    }
                                                                    if (TdsApply)
                                                                    {
                                                                        // TDS is tds_per percent of the commission net of
                                                                        // GST: (54 - 9.72) at 5 percent gives 2.214.
                                                                        // CommissionAmount is reduced only for this
                                                                        // calculation; CommAmount was already stored
                                                                        // unreduced.
                                                                        TDSAmount = Convert.ToSingle(dr_stat["tds_per"]);
                                                                        CommissionAmount = CommissionAmount - GSTAmount; // bcuz commission is in 115 rs so here we are reducing the GST amount //  therefore  commission = 115- 15 = 100
                                                                                                                         //TDS is applied on commssion not on comission including GST
                                                                        TDSAmount = (CommissionAmount * TDSAmount) / 100;
                                                                        oFareDetail.TDS = Convert.ToString(TDSAmount);
                                                                    }
                                                                    else
                                                                    {
                                                                        oFareDetail.TDS = "0";
                                                                    }
                                                                    if (ServiceChgApply)
                                                                    {
                                                                        // When ServiceChgApply is set, the separate service
                                                                        // charge is the flat service_charge column. It
                                                                        // overwrites the markup amount held in the same
                                                                        // variable, but any markup already merged into
                                                                        // FarePrice or Tax stays there.
                                                                        ServiceCharge = Convert.ToSingle(dr_stat["service_charge"]);
                                                                        oFareDetail.ServiceCharge = Convert.ToString(ServiceCharge);
                                                                        if (GSTonSchg_MfeeApply)
                                                                        {
                                                                            Single GSTServiceCharge = 0;
                                                                            // GST on the service charge uses the same stax_per
                                                                            // rate: 100 at 18 percent gives 18.
                                                                            GSTServiceCharge = Convert.ToSingle(dr_stat["stax_per"]);
                                                                            GSTServiceCharge = (ServiceCharge * GSTServiceCharge) / 100;
                                                                            oFareDetail.ServiceChargeGST = Convert.ToString(GSTServiceCharge);
                                                                        }
                                                                        else
                                                                        {
                                                                            oFareDetail.ServiceChargeGST = "0";
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        oFareDetail.ServiceCharge = "0";
                                                                        oFareDetail.ServiceChargeGST = "0";
                                                                    }
                                                                    // Leaving here stops the reset below from clearing
                                                                    // the values just computed, and any later rows for
                                                                    // the same carrier are ignored.
                                                                    break;
                                                                }
                                                                // Reached only for a row that does not match. It
                                                                // copies the cleared slab values, so every
                                                                // commission and charge field is "0" before the next
                                                                // row is tried.
                                                                oFareDetail.CommAmount = Convert.ToString(SlabBasic);
                                                                oFareDetail.GST = "0";
                                                                oFareDetail.TDS = "0";
                                                                oFareDetail.CommAmountBasic = Convert.ToString(SlabBasic);
                                                                oFareDetail.CommAmountYQ = Convert.ToString(SlabYQ);
                                                                oFareDetail.Discount = "0";
                                                                oFareDetail.ServiceCharge = "0";
                                                                oFareDetail.ServiceChargeGST = "0";
                                                                oFareDetail.TotalFare = "0";
                                                                oFareDetail.PromoDiscount = "0";
                                                            }
                                                            // To get total fare after calucation  -- start
                                                            oFareDetail.TotalFare = (Convert.ToSingle(oFareDetail.FarePrice)
                                                                + Convert.ToSingle(oFareDetail.Tax)
                                                                + Convert.ToSingle(oFareDetail.ServiceCharge)
                                                                + Convert.ToSingle(oFareDetail.ServiceChargeGST)
                                                                + Convert.ToSingle(oFareDetail.GST)
                                                                + Convert.ToSingle(oFareDetail.TDS)
                                                                - (Convert.ToSingle(oFareDetail.Discount)
                                                                + Convert.ToSingle(oFareDetail.PromoDiscount)
                                                                + Convert.ToSingle(oFareDetail.CommAmount))
                                                                ).ToString();
                                                            // TotalFare, computed just above, is FarePrice + Tax
                                                            // + ServiceCharge + ServiceChargeGST + GST + TDS
                                                            // minus (Discount + PromoDiscount + CommAmount), all
                                                            // parsed as Single. For example, 1080 + 200 + 9.72 +
                                                            // 2.214 - 54, with no service charge or discount,
                                                            // gives about 1237.93.
                                                            lFareDetail.Add(oFareDetail);
                                                            // To get total fare after calucation  -- End
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        OrigLegindicator++;
                                    }


                                    // The fare list becomes a DataTable through the ToDataTable
                                    // extension and is written as XML into a memory stream. The
                                    // stream is rewound before reading so the whole document comes
                                    // back as one string.
                                    System.Data.DataTable myDataTable = lFareDetail.ToDataTable<FareDetail>();
                                    var xmlSerializer = new MemoryStream();
                                    myDataTable.WriteXml(xmlSerializer, true);
                                    xmlSerializer.Seek(0, SeekOrigin.Begin);
                                    var xmlReader = new StreamReader(xmlSerializer);
                                    XMLFareDetail = xmlReader.ReadToEnd();
                                    // Debug.WriteLine calls are compiled only when DEBUG is
                                    // defined, so release builds skip this trace.
                                    System.Diagnostics.Debug.WriteLine("XMLFareDetail  ---({0})", XMLFareDetail);
                                    // Sent as DbType.Xml together with the segment fields, so each
                                    // insert carries its own fare details in the same call.
                                    _policyDb.AddInParameter(_cmnd, "@XMLFareDetail", System.Data.DbType.Xml, XMLFareDetail);
                                    _policyDb.ExecuteNonQuery(_cmnd);
                                    _cmnd.Dispose();
                                }
                            }
                            // Runs once per origin-destination entry, after that entry's segments
                            // are inserted, always with the itinerary's JourneyNo. With two
                            // entries, the journey fare is refreshed twice.
                            UpdateFlightJourneyFare(obj.EnquiryNo, Provider, JourneyNo);

                        }
                    }
                }

            }

            catch (Exception ex)
            {
                // Logs the stack trace rather than the message and does not rethrow. Nothing here
                // rolls back rows already written for earlier itineraries or segments.
                InsertErrorLogs(124, "MystiflyDAO.cs", "GetAvailableFlights", ex.StackTrace, obj.EnquiryNo, "InsertFlightEnquiryDetails");
            }
        }

        /// <summary>
        /// Calls pUpdateFlightJourneyFare with a 1000-second timeout. On any error it logs the
        /// message and retries once with a freshly built command. That retry sits outside any try,
        /// so a second failure propagates to the caller; inside InsertFlightEnquiryDetails it lands
        /// in the outer catch.
        /// </summary>
        public void UpdateFlightJourneyFare(string EnquiryNo, string Type, int JourneyNo)
        {
            try
            {
                System.Data.Common.DbCommand _cmnd = _policyDb.GetStoredProcCommand("pUpdateFlightJourneyFare");
                _cmnd.CommandTimeout = 1000;
                _policyDb.AddInParameter(_cmnd, "@EnquiryNo", System.Data.DbType.String, EnquiryNo);
                _policyDb.AddInParameter(_cmnd, "@Type", System.Data.DbType.String, Type);
                _policyDb.AddInParameter(_cmnd, "@JourneyNo", System.Data.DbType.String, JourneyNo);
                _policyDb.ExecuteNonQuery(_cmnd);
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "MystiflyDAO.cs", "GetAvailableFlights", ex.Message, EnquiryNo, "UpdateFlightJourneyFare");
                System.Data.Common.DbCommand _cmnd = _policyDb.GetStoredProcCommand("pUpdateFlightJourneyFare");
                _cmnd.CommandTimeout = 1000;
                _policyDb.AddInParameter(_cmnd, "@EnquiryNo", System.Data.DbType.String, EnquiryNo);
                _policyDb.AddInParameter(_cmnd, "@Type", System.Data.DbType.String, Type);
                _policyDb.AddInParameter(_cmnd, "@JourneyNo", System.Data.DbType.String, JourneyNo);
                _policyDb.ExecuteNonQuery(_cmnd);
            }
        }

        /// <summary>
        /// Same command pattern as UpdateFlightJourneyFare, but using pUpdateFlightJourneyDetails
        /// with UID in place of JourneyNo. A failure is only logged, with no retry.
        /// </summary>
        public void UpdateFlightJourneyDetails(string EnquiryNo, string Type, string UID)
        {
            try
            {
                System.Data.Common.DbCommand _cmnd = _policyDb.GetStoredProcCommand("pUpdateFlightJourneyDetails");
                _cmnd.CommandTimeout = 1000;
                _policyDb.AddInParameter(_cmnd, "@EnquiryNo", System.Data.DbType.String, EnquiryNo);
                _policyDb.AddInParameter(_cmnd, "@Type", System.Data.DbType.String, Type);
                _policyDb.AddInParameter(_cmnd, "@UID", System.Data.DbType.String, UID);                
                _policyDb.ExecuteNonQuery(_cmnd);
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "MystiflyDAO.cs", "GetAvailableFlights", ex.Message, EnquiryNo, "UpdateFlightJourneyDetails");
            }
        }

        /// <summary>
        /// Builds a price request for one stored journey. pInsertMystiflyFlightsPriceRequest is
        /// called with the enquiry, session, journey and fare ids. The first row of its first table
        /// supplies FareSourceCode (column ORGNJourneyKey) and ConversationId (column
        /// MystiflyConversationId). The request is returned even after a logged failure or when no
        /// row comes back, in which case those two properties are not assigned.
        /// </summary>
        public MystiflyDataContract.MystiflyItineraryPriceRequest InsertItineraryPriceRequestJ(string EnquiryNo, string SessionId, string JourneyNo, string FareId)
        {
            MystiflyDataContract.MystiflyItineraryPriceRequest _request = new MystiflyDataContract.MystiflyItineraryPriceRequest();
            try
            {
                System.Data.Common.DbCommand _cmddd = _policyDb.GetStoredProcCommand("pInsertMystiflyFlightsPriceRequest");
                _policyDb.AddInParameter(_cmddd, "@EnquiryNo", System.Data.DbType.String, EnquiryNo);
                _policyDb.AddInParameter(_cmddd, "@SessionId", System.Data.DbType.String, SessionId);
                _policyDb.AddInParameter(_cmddd, "@JourneyNo", System.Data.DbType.String, JourneyNo);
                _policyDb.AddInParameter(_cmddd, "@FareId", System.Data.DbType.String, FareId);
                System.Data.DataSet _ds = _policyDb.ExecuteDataSet(_cmddd);

                // EnquiryNo and SessionId are copied before the result is inspected, so they are
                // set whenever the procedure call itself succeeds.
                _request.EnquiryNo = EnquiryNo;
                _request.SessionId = SessionId;
                if (_ds != null)
                {
                    if (_ds.Tables.Count > 0)
                    {
                        if (_ds.Tables[0].Rows.Count > 0)
                        {
                            // Only the first row is read; any further rows from the procedure are
                            // ignored.
                            System.Data.DataRow _row = _ds.Tables[0].Rows[0];                            
                            _request.FareSourceCode = Convert.ToString(_row["ORGNJourneyKey"]);
                            _request.ConversationId = Convert.ToString(_row["MystiflyConversationId"]);
                        }
                    }
                }

                _cmddd.Dispose();
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "QuoteDAO.cs", "GetItineraryPrice", ex.Message, _request.EnquiryNo, "InsertItineraryPriceRequestJ");
            }
            return _request;
        }

        public void SaveItinerary(string EnquiryNo, string UID, MystiflyDataContract.MystiflyItineraryResponse Response)
        {
            // Resolves the login id with the same query as InsertFlightEnquiryDetails, also
            // outside the try block.
            string sql = "select top 1  UserId from UserProviders uu where (uu.ProviderUsername = (select Id from UserProviderCredentials cc where cc.ProviderUsername = @UID)) or  userid='agent.user@company.example' order by case when userid='agent.user@company.example' then 1 else 0 end ";
            DbCommand _cmdnn = _policyDb.GetSqlStringCommand(sql);
            _policyDb.AddInParameter(_cmdnn, "@UID", System.Data.DbType.String, UID);
            String Loginid = Convert.ToString(_policyDb.ExecuteScalar(_cmdnn));

            Single BaseFare = 0;
            Single SlabBasic = 0;
            Single SlabYQ = 0;
            Single SlabTotal = 0;

            Single GSTAmount = 0;
            Single TDSAmount = 0;
            Single CommissionAmount = 0;
            Single ServiceCharge = 0;
            Boolean GstonCommApply = false;
            Boolean GstonPromocodeApply = false;
            Boolean TdsApply = false;
            Boolean ServiceChgApply = false;
            Boolean GSTonSchg_MfeeApply = false;
            try
            {
                if (Response != null)
                {
                    if (Response.Data != null)
                    {
                        if (Response.Data.PricedItineraries != null)
                        {
                            if (Response.Data.PricedItineraries.Count > 0)
                            {
                                foreach (MystiflyDataContract.ItineraryRspPricedItinerary _pi in Response.Data.PricedItineraries)
                                {
                                    foreach (MystiflyDataContract.OriginDestinationOption _od in _pi.OriginDestinationOptions)
                                    {
                                        foreach (MystiflyDataContract.FlightSegment _fs in _od.FlightSegments)
                                        {

                                        }
                                    }
                                    foreach (MystiflyDataContract.PTCFareBreakdown _f in _pi.AirItineraryPricingInfo.PTC_FareBreakdowns)
                                    {
                                        string PaxType = _f.PassengerTypeQuantity.Code;
                                        int PaxCount = _f.PassengerTypeQuantity.Quantity;
                                        double Amount = Convert.ToDouble(_f.PassengerFare.EquivFare.Amount);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch(Exception ex)
            {

            }            
        }

        /// <summary>
        /// Looks up the newest SessionMaster row (highest id) with sessiontype 'Booking' for this
        /// UID and enquiry number, and returns its first column as text. No row, a null value or a
        /// logged failure all give an empty string.
        /// </summary>
        public String GetSession(string EnquiryNo, string UID)
        {
            String SessionId = "";
            try
            {
                using (DbCommand _cmnd = _policyDb.GetSqlStringCommand("select top 1 * from SessionMaster where UID=@UID and EnquiryNo=@EnquiryNo and sessiontype='Booking' order by id desc"))
                {
                    _policyDb.AddInParameter(_cmnd, "@EnquiryNo", System.Data.DbType.String, EnquiryNo);
                    _policyDb.AddInParameter(_cmnd, "@UID", System.Data.DbType.String, UID);
                    SessionId = Convert.ToString(_policyDb.ExecuteScalar(_cmnd));
                }
            }
            catch(Exception ex)
            {
                InsertErrorLogs(124, "MystiflyDAO.cs", "GetAvailableFlights", ex.StackTrace.ToString(), EnquiryNo, "GetSession");
            }
            return SessionId;
        }

    }
}
