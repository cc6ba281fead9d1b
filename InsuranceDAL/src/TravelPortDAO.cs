/*
 * Stores and reads back air search, pricing, seat map and booking data through stored procedures
 * and a few SQL strings on two database handles, _policyDb and _userDb. A search response goes
 * through one of three search save methods, which write journey and segment rows. Their fare
 * details are priced with the rule tables that GetUserStats returns. GetPriceSegments, the seat
 * and SSR readers and GetAirReservation later read those stored rows back to build follow-up
 * requests. Amount texts arrive with a three-letter currency prefix that Substring(3) strips
 * throughout. Most failures are written through InsertErrorLogs and swallowed rather than passed
 * to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Practices.EnterpriseLibrary.Data;
using InsuranceDataContract;
using InsuranceDataContract.AirService;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using InsuranceCommon;
using AirService = InsuranceDataContract.AirService;
using UniversalService = InsuranceDataContract.UniversalService;

namespace InsuranceDAL
{
    /// <summary>
    /// Data access for flight search, pricing, seat map and reservation data. Most public methods
    /// log failures through InsertErrorLogs and return a default, partial or null result instead of
    /// throwing; the methods noted as uncaught let exceptions reach the caller.
    /// </summary>
    public class TravelPortDAO : BaseDAO
    {
        /// <summary>
        /// Writes one row to the error log. Any failure here is swallowed, so a logging call made
        /// from a catch block never throws back into the caller. The error type is always the fixed
        /// literal below.
        /// </summary>
        public void InsertErrorLogs(int CompanyID, string PageName, string MethodName, string Error, string EnquiryNo, string summary = "")
        {
            // The whole body sits in one try. An exception from building the command, adding a
            // parameter or running the insert is caught in the same place, and the caller carries
            // on as if the row had been written.
            try
            {
                // A new stored procedure command is created on every call rather than kept in a
                // field, so log writes from different callers never share a command or its
                // parameter list.
                DbCommand objCmd = _policyDb.GetStoredProcCommand("pInsertErrorLog");
                // Every call in this class passes 124 as the company id, so all rows written from
                // here carry that same value.
                _policyDb.AddInParameter(objCmd, "@CompanyID", DbType.Int32,
                   CompanyID);
                // Callers put a file name in the page slot and a broad operation name in the
                // method slot, such as GetAvailableFlights or GetItineraryPrice. The name of the
                // method that actually failed travels in the summary argument instead.
                _policyDb.AddInParameter(objCmd, "@Page", DbType.String,
                   PageName);
                _policyDb.AddInParameter(objCmd, "@Method", DbType.String,
                  MethodName);
                _policyDb.AddInParameter(objCmd, "@Error", DbType.String,
                  Error);
                // A caller with no enquiry number at hand passes a placeholder text here;
                // GetMultiFareStatus and GetUserStats both pass "Flight". This column therefore
                // does not always hold a real enquiry number.
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String,
                    EnquiryNo);
                _policyDb.AddInParameter(objCmd, "@ErrorType", DbType.String,
                    "UAT");
                // summary defaults to an empty string when omitted, but every call in this class
                // supplies the name of the method that failed.
                _policyDb.AddInParameter(objCmd, "@Summary", DbType.String,
                    summary);

                // ExecuteNonQuery on the database object opens a connection for this one command
                // and closes it afterwards, so no connection is held open between log writes.
                _policyDb.ExecuteNonQuery(objCmd);

                objCmd.Dispose();
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
        }

        /// <summary>
        /// Asks the stats procedure for one flag for this enquiry. A null scalar converts to false;
        /// a DBNull or any other exception is logged and also yields false.
        /// </summary>
        public bool GetMultiFareStatus(LocalAPIRequest enq)
        {
            // mlist is assigned both on the success path and in the catch. The method therefore
            // returns a definite value for every outcome instead of passing an exception on.
            bool mlist;
            try
            {
                // The stats procedures run on _userDb, a different handle from _policyDb, which
                // the save and read methods further down use.
                DbCommand objCmd = _userDb.GetStoredProcCommand("GetUserStats_Enquiry");

                // The enquiry number is passed in the user id slot.
                _userDb.AddInParameter(objCmd, "@Userid", DbType.String,
                   enq.EnquiryNo);
                // The booking date is sent in the current culture's default format, not the fixed
                // yyyy-MM-dd that GetUserStats uses.
                _userDb.AddInParameter(objCmd, "@BookDate", DbType.String,
                  DateTime.Now.ToString());

                // BeginDate goes to the procedure as given, with no parsing or reformatting.
                // GetUserStats, by contrast, normalises its travel date to yyyy-MM-dd first.
                _userDb.AddInParameter(objCmd, "@TravelDate", DbType.String,
                  enq.BeginDate);
                // All three stats readers in this class send the same product text, AIRLINE.
                _userDb.AddInParameter(objCmd, "@Product", DbType.String,
                  "AIRLINE");


                // ExecuteScalar yields the first column of the first row. Convert.ToBoolean
                // accepts a boolean, a number where any non-zero value is true, or the text True
                // or False in any casing. Other text, such as "1", throws FormatException and ends
                // in the catch.
                mlist = Convert.ToBoolean(_userDb.ExecuteScalar(objCmd));
            }
            catch (Exception ex)
            {
                // The enquiry slot of this log row gets the literal "Flight" rather than the
                // enquiry number, so the summary argument is what identifies the failing method.
                InsertErrorLogs(124, "QuoteDAO.cs", "Flight", ex.Message.ToString(), "Flight", "GetMultiFareStatus");
                // false is the result of any failure, so a caller cannot tell a failed lookup from
                // a stored false.
                mlist = false;
            }
            return mlist;
        }



        /// <summary>
        /// Returns the commission and charge rules for a user and travel date. The save methods
        /// read Tables[0] as per-airline rule rows and the first row of Tables[1] as the GST, TDS
        /// and service charge switches. Returns null on any failure, so callers that index
        /// ds.Tables throw unless they check.
        /// </summary>
        public System.Data.DataSet GetUserStats(string Userid, string Date)
        {
            try
            {
                // The booking date is today's server date, formatted with the current culture and
                // the pattern yyyy-MM-dd. The travel date below uses the same pattern with the
                // invariant culture.
                string bookdate = DateTime.Now.ToString("yyyy-MM-dd");
                // The date is parsed with the current culture and re-emitted as yyyy-MM-dd. A null
                // string becomes DateTime.MinValue, "0001-01-01". An empty or unparsable string
                // throws, and the method returns null.
                string travelDate = Convert.ToDateTime(Date).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                // This procedure is the rule source for every fare calculation in the save
                // methods. The three search save methods call it once per saved segment, and
                // SaveAirPriceResponse calls it once per fare.
                DbCommand objCmd = _userDb.GetStoredProcCommand("GetUserStats");

                // Userid is whatever the caller passes. The save methods pass fixed user names
                // here rather than anything taken from the enquiry.
                _userDb.AddInParameter(objCmd, "@Userid", DbType.String,
                  Userid);
                _userDb.AddInParameter(objCmd, "@BookDate", DbType.String,
                  bookdate);

                _userDb.AddInParameter(objCmd, "@TravelDate", DbType.String,
                  travelDate);
                _userDb.AddInParameter(objCmd, "@Product", DbType.String,
                  "AIRLINE");


                // ExecuteDataSet puts each result set of the procedure into its own table, in the
                // order they are returned. That order is what lets callers address the rule rows
                // as Tables[0] and the switches as Tables[1].
                DataSet ds = _userDb.ExecuteDataSet(objCmd);

                return ds;
            }
            catch (Exception ex)
            {
                // A caller that indexes ds.Tables on the null returned here throws inside its own
                // try. One failure can therefore produce two log rows, this one and the caller's.
                InsertErrorLogs(124, "TravelPortDAO.cs", "Flight", ex.Message.ToString(), "Flight", "GetUserStats");
                return null;
            }
        }


        /// <summary>
        /// This booking-time variant passes the travel date through as given and sends the booking
        /// date in the current culture's default DateTime format.
        /// </summary>
        public System.Data.DataSet GetBookingUserStats(string EnquiryNo, string Date)
        {
            try
            {

                DbCommand objCmd = _userDb.GetStoredProcCommand("GetUserStats_Booking");

                // EnquiryNo is sent in the @Userid slot, as GetMultiFareStatus also does.
                _userDb.AddInParameter(objCmd, "@Userid", DbType.String,
                 EnquiryNo);
                // DateTime.Now.ToString() uses the current culture's general pattern of short date
                // plus long time, so the booking date text depends on the server's culture
                // settings.
                _userDb.AddInParameter(objCmd, "@BookDate", DbType.String,
                  DateTime.Now.ToString());

                // No parsing happens here, so an unparsable date cannot fail in this method.
                // GetUserStats, by contrast, throws on one and returns null.
                _userDb.AddInParameter(objCmd, "@TravelDate", DbType.String,
                  Date);
                _userDb.AddInParameter(objCmd, "@Product", DbType.String,
                  "AIRLINE");


                DataSet ds = _userDb.ExecuteDataSet(objCmd);

                return ds;
            }
            catch (Exception ex)
            {
                // Unlike GetUserStats, this log row records the real enquiry number.
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "GetBookingUserStats");
                return null;
            }
        }

        /// <summary>
        /// Stores brand descriptions, then one journey row per matched journey, then one flight row
        /// per segment with its priced fares and penalties. Everything runs inside one try, so the
        /// first exception stops the remaining inserts while rows already written stay.
        /// </summary>
        public void SaveLowFareDEtails(LowFareSearchRsp obj, string EnquiryNo)
        {
            try
            {
                // source and destination are declared once for the whole save and change only when
                // a route leg matches a segment's group. A segment with no matching leg keeps the
                // values from the segment before it, and a first segment with no match sends empty
                // strings.
                string destination = "";
                string source = "";
                // A null or empty BrandList skips the description rows only; the journey and
                // flight rows below are written either way.
                if (obj.BrandList != null)
                {
                    if (obj.BrandList.Length > 0)
                    {
                        foreach (Brand d in obj.BrandList)
                        {
                            string description = string.Empty;
                            // One description row is written per brand. Nothing here checks for
                            // brands that repeat the same carrier and name.
                            DbCommand objCmds = _policyDb.GetStoredProcCommand("pSaveTravelPortFareDescription");
                            _policyDb.AddInParameter(objCmds, "@EnquiryNo", DbType.String,
                             EnquiryNo);
                            _policyDb.AddInParameter(objCmds, "@AirlineCode", DbType.String,
                              d.Carrier);
                            // The brand Name is stored as the fare name next to the brand's
                            // carrier code.
                            _policyDb.AddInParameter(objCmds, "@FareName", DbType.String,
                              d.Name);

                            // All text elements of a brand are joined, each followed by "<br/>";
                            // for example, texts "A" and "B" give "A<br/>B<br/>". d.Text must be
                            // non-null here.
                            foreach (var text in d.Text)
                            {
                                description = description + text.Value + "<br/>";
                            }
                            _policyDb.AddInParameter(objCmds, "@Description", DbType.String,
                              description);

                            _policyDb.ExecuteNonQuery(objCmds);
                            objCmds.Dispose();
                        }
                    }
                }


                // AirSegmentList is the catalogue of segments for the whole response. Journeys
                // hold only references by key, so every segment lookup below is a linear search of
                // this array by Key.
                AirService.typeBaseAirSegment[] segs = ((BaseAvailabilitySearchRsp)obj).AirSegmentList;
                List<AirService.typeBaseAirSegment> seglist = new List<AirService.typeBaseAirSegment>();
                List<AirService.Journey> jourlist = new List<AirService.Journey>();
                // Every element of Items is cast to AirPricingSolution. Any other item type throws
                // InvalidCastException and ends the whole save in the catch below.
                IEnumerator priceSolution = ((AirSearchRsp)obj).Items.GetEnumerator();
                List<AirPricingSolution> priceSoultinList = new List<AirPricingSolution>();
                List<TravelPortAirSegment> travelist = new List<TravelPortAirSegment>();


                // This first pass copies every solution into priceSoultinList. The fare pricing
                // loop later scans that list once for each saved segment reference.
                while (priceSolution.MoveNext())
                {
                    AirService.AirPricingSolution prisolution = (AirService.AirPricingSolution)priceSolution.Current;
                    priceSoultinList.Add(prisolution);
                }

                IEnumerator journeyitem = ((AirSearchRsp)obj).Items.GetEnumerator();
                int count = 0;
                // For each segment, only the first pricing solution that references it contributes
                // journeys. count turns non-zero after a match, so later solutions are enumerated
                // but skipped. Within that solution, every journey that lists the segment is
                // added, once, however many of its segments lead to it.
                foreach (AirService.typeBaseAirSegment item in segs)
                {
                    count = 0;
                    // A fresh enumerator starts each segment's scan at the first pricing solution,
                    // which is what makes the first-solution rule hold separately for every
                    // segment.
                    journeyitem = ((AirSearchRsp)obj).Items.GetEnumerator();
                    while (journeyitem.MoveNext())
                    {
                        if (count == 0)
                        {
                            AirService.AirPricingSolution prisolution = (AirService.AirPricingSolution)journeyitem.Current;

                            // Journey must be non-null on every solution reached while count is
                            // still 0; a null array throws and ends the save in the outer catch.
                            foreach (AirService.Journey journey in prisolution.Journey)
                            {
                                foreach (var item1 in journey.AirSegmentRef)
                                {
                                    // The keys are compared with ==, an ordinal match, so a
                                    // reference counts only when its text equals the catalogue key
                                    // exactly.
                                    if (item1.Key == item.Key)
                                    {
                                        if (!jourlist.Contains(journey))
                                            jourlist.Add(journey);
                                        count++;
                                    }
                                }

                            }

                        }
                    }
                }
                // Journeys sit in the order they were first reached, which follows the order of
                // AirSegmentList. Journey ids below are taken in that same order.
                AirService.Journey[] journey1 = jourlist.ToArray();

                foreach (var segmentskey in journey1)
                {

                    string a = "pSaveFlightJourney";
                    // pSaveFlightJourney receives only the enquiry number. Everything that ties
                    // the segment rows to this journey comes from the id it returns.
                    DbCommand objCmd = _policyDb.GetStoredProcCommand(a);
                    _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String,
                      EnquiryNo);
                    // The procedure returns the id of a new journey row. All segment rows written
                    // for this journey share it as @JourneyNo.
                    int journey_id = Convert.ToInt32(_policyDb.ExecuteScalar(objCmd));

                    AirService.Journey journeyMain = segmentskey;
                    if (journeyMain != null)
                    {
                        // Segments are saved in the order the journey references them, so the
                        // flight rows of a journey follow the reference order of the response.
                        foreach (var segkey in journeyMain.AirSegmentRef)
                        {
                            string segmentKey = segkey.Key;
                            // Debug.WriteLine is compiled only into builds that define DEBUG, so
                            // release builds skip this trace.
                            Debug.WriteLine(segkey.Key);
                            // One GUID is created per segment reference and written as
                            // @FareBasisGuid on that segment's row.
                            string guidkey = System.Guid.NewGuid().ToString();
                            foreach (var segs1 in segs)
                            {
                                // CompareTo is a culture-sensitive comparison; a result of 0 means
                                // the two keys compare as equal under the current culture.
                                if (segs1.Key.CompareTo(segmentKey) == 0)
                                {
                                    // The break leaves only the leg loop, so the route loop keeps
                                    // going. The last route that holds a leg of the segment's
                                    // group supplies source and destination.
                                    foreach (AirService.Route routs in ((AirSearchRsp)obj).RouteList)
                                    {
                                        foreach (AirService.Leg lg in routs.Leg)
                                        {
                                            if (segs1.Group == lg.Group)
                                            {
                                                destination = lg.Destination;
                                                source = lg.Origin;
                                                break;
                                            }
                                        }
                                    }

                                    seglist.Add(segs1);
                                    // The same procedure, named through
                                    // Constants.InsertFlightEnquiryDetails, receives flight rows
                                    // from all three search save methods. This method sends none
                                    // of @DepFullDT, @ArrFullDT and @ProviderUsername, which the
                                    // other two add.
                                    DbCommand objCmds = _policyDb.GetStoredProcCommand(Constants.InsertFlightEnquiryDetails);
                                    _policyDb.AddInParameter(objCmds, "@FareBasisGuid", DbType.String,
                                     guidkey);
                                    // journey_id is an int passed with DbType.String, so it
                                    // reaches the procedure as text.
                                    _policyDb.AddInParameter(objCmds, "@JourneyNo", DbType.String,
                                      journey_id);
                                    // @OldEnquiryNo is sent as an empty string by all three search
                                    // save methods.
                                    _policyDb.AddInParameter(objCmds, "@OldEnquiryNo", DbType.String,
                                      "");
                                    _policyDb.AddInParameter(objCmds, "@EnquiryNo", DbType.String,
                                     EnquiryNo);
                                    // @OrgDestFrom and @OrgDestTo carry the route leg's endpoints,
                                    // while the parameters that follow carry the segment's own
                                    // airports. Example: a leg from A to C flown as A-B and B-C
                                    // stores A and C here on both segment rows, with A-B and B-C
                                    // as each row's own locations.
                                    _policyDb.AddInParameter(objCmds, "@OrgDestFrom", DbType.String,
                                     source);
                                    _policyDb.AddInParameter(objCmds, "@OrgDestTo", DbType.String,
                                      destination);



                                    _policyDb.AddInParameter(objCmds, "@DepartureLocation", DbType.String,
                                       segs1.Origin);
                                    _policyDb.AddInParameter(objCmds, "@ArrivalLocation", DbType.String,
                                     segs1.Destination);
                                    // The city name columns receive the same airport codes as the
                                    // code columns, because only Origin and Destination are read
                                    // from the segment.
                                    _policyDb.AddInParameter(objCmds, "@DepartureCityName", DbType.String,
                                   segs1.Origin);
                                    _policyDb.AddInParameter(objCmds, "@DepAirportCode", DbType.String,
                                     segs1.Origin);
                                    _policyDb.AddInParameter(objCmds, "@ArrivalCityName", DbType.String,
                                     segs1.Destination);
                                    _policyDb.AddInParameter(objCmds, "@ArrAirportCode", DbType.String,
                                     segs1.Destination);
                                    // Distance is passed exactly as the segment reports it, with
                                    // no unit conversion.
                                    _policyDb.AddInParameter(objCmds, "@Distance", DbType.String,
                                     segs1.Distance);
                                    // DistanceUnits belongs to the response, not to the segment,
                                    // so every flight row saved from one response carries the same
                                    // unit text.
                                    _policyDb.AddInParameter(objCmds, "@DistanceUnit", DbType.String,
                                    ((BaseAvailabilitySearchRsp)obj).DistanceUnits.ToString());


                                    AirService.FlightDetails flight = new AirService.FlightDetails();

                                    // Only the first FlightDetailsRef of a segment is looked up.
                                    // If none matches, flight stays an empty FlightDetails, and
                                    // Convert.ToDateTime turns its null times into
                                    // DateTime.MinValue.
                                    foreach (AirService.FlightDetails det in ((BaseAvailabilitySearchRsp)obj).FlightDetailsList)
                                    {
                                        // FlightDetailsRef must hold at least one element. A null
                                        // or empty array throws here and ends the whole save in
                                        // the outer catch.
                                        if (det.Key == segs1.FlightDetailsRef[0].Key)
                                        {
                                            flight = det;
                                            break;
                                        }
                                    }
                                    // When no FlightDetails matched, both terminals and the
                                    // equipment below are null and go to the procedure that way.
                                    _policyDb.AddInParameter(objCmds, "@DepartureTerminal", DbType.String,
                                      flight.OriginTerminal);
                                    _policyDb.AddInParameter(objCmds, "@ArrivalTerminal", DbType.String,
                                      flight.DestinationTerminal);


                                    // Convert.ToDateTime parses with the current culture. A time
                                    // text that carries a UTC offset is converted to the server's
                                    // local time zone, so the date and time strings below are in
                                    // server local time, not in the offset that came with the
                                    // flight.
                                    DateTime dtDepart = Convert.ToDateTime(flight.DepartureTime);
                                    // Dates are written as M/d/yyyy in the invariant culture and
                                    // times as HH:mm. GetPriceSegments later joins these two
                                    // columns and parses them back, so the formats have to stay
                                    // paired.
                                    string depDate = dtDepart.ToString("M/d/yyyy", CultureInfo.InvariantCulture);
                                    // In a custom format the colon stands for the current
                                    // culture's time separator. depTime is therefore written under
                                    // the server culture, while depDate uses the invariant one.
                                    string depTime = dtDepart.ToString("HH:mm");
                                    DateTime dtarr = Convert.ToDateTime(flight.ArrivalTime);
                                    string arrDate = dtarr.ToString("M/d/yyyy", CultureInfo.InvariantCulture);
                                    string arrTime = dtarr.ToString("HH:mm");

                                    // Rules are fetched once per segment for a fixed search user,
                                    // keyed by the flight's departure time. A null result makes
                                    // the ds.Tables access below throw into the outer catch.
                                    DataSet ds = GetUserStats("search.user@mail.example", flight.DepartureTime);
                                    _policyDb.AddInParameter(objCmds, "@Departure_Date", DbType.String,
                                     depDate);
                                    _policyDb.AddInParameter(objCmds, "@DepartureTime", DbType.String,
                                    depTime);


                                    _policyDb.AddInParameter(objCmds, "@Arrival_Date", DbType.String,
                                    arrDate);
                                    _policyDb.AddInParameter(objCmds, "@ArrivalTime", DbType.String,
                                    arrTime);

                                    // Marketing carrier, operating carrier, validating carrier and
                                    // airline name all receive segs1.Carrier; no codeshare data is
                                    // read in this method.
                                    _policyDb.AddInParameter(objCmds, "@MarketingCarrier", DbType.String,
                                     segs1.Carrier);
                                    _policyDb.AddInParameter(objCmds, "@OperatingCarrier", DbType.String,
                                    segs1.Carrier);
                                    _policyDb.AddInParameter(objCmds, "@FlightIdentification", DbType.String,
                                    segs1.FlightNumber);
                                    _policyDb.AddInParameter(objCmds, "@ValiDatingCarrier", DbType.String,
                                     segs1.Carrier);
                                    _policyDb.AddInParameter(objCmds, "@AirLineName", DbType.String,
                                     segs1.Carrier);
                                    // flight.Key is the key of the FlightDetails found above, or
                                    // null when none matched. GetPriceSegments later reads this
                                    // column back as the segment key of a pricing request, and
                                    // InsertFlightEnquiryDetails stores the segment key here
                                    // instead.
                                    _policyDb.AddInParameter(objCmds, "@ORGNLFlightKey", DbType.String,
                                    flight.Key);
                                    // The leg count always comes from the first route, whichever
                                    // route the segment belongs to.
                                    _policyDb.AddInParameter(objCmds, "@Leg", DbType.String,
                                    ((AirSearchRsp)obj).RouteList[0].Leg.Length);
                                    // Provider and service code both get the fixed text TP. The
                                    // other two search save methods pass the same text to
                                    // UpdateFlightJourneyFare as its type.
                                    _policyDb.AddInParameter(objCmds, "@Provider", DbType.String,
                                    "TP");
                                    _policyDb.AddInParameter(objCmds, "@ServiceCode", DbType.String,
                                    "TP");


                                    TimeSpan difference = dtarr.Subtract(dtDepart);
                                    // This keeps the first five characters of the TimeSpan text,
                                    // so a span of 2 h 35 min ("02:35:00") is stored as "02:35".
                                    // The result holds hh:mm only while the span is under one day.
                                    _policyDb.AddInParameter(objCmds, "@Tot_Dur", DbType.String,
                                    difference.ToString().Substring(0, 5));
                                    // @TripType is sent as DBNull by every search save method.
                                    _policyDb.AddInParameter(objCmds, "@TripType", DbType.String,
                                    DBNull.Value);
                                    _policyDb.AddInParameter(objCmds, "@EQ", DbType.String,
                                    flight.Equipment);
                                    // The stop count is the number of segments in the journey
                                    // minus one; for example, three segment refs give "2- Stops".
                                    _policyDb.AddInParameter(objCmds, "@Stops", DbType.String,
                                    ((journeyMain.AirSegmentRef.Length - 1).ToString()) + "- Stops");
                                    // Trip is fixed at "D", the same text the rule rows are
                                    // filtered on below, so every segment saved here is priced
                                    // against the D rows.
                                    _policyDb.AddInParameter(objCmds, "@Trip", DbType.String,
                                      "D");
                                    _policyDb.AddInParameter(objCmds, "@Sector", DbType.String,
                                    segs1.Origin + "-" + segs1.Destination);
                                    // Currency is fixed at INR. The three-letter prefixes cut from
                                    // the amounts are not compared with it.
                                    _policyDb.AddInParameter(objCmds, "@Currency", DbType.String,
                                    "INR");


                                    // MarriageGrp stores the segment's Group number, which
                                    // GetPriceSegments reads back with Convert.ToInt32 when it
                                    // rebuilds the segment.
                                    _policyDb.AddInParameter(objCmds, "@MarriageGrp", DbType.String,
                                    segs1.Group);
                                    _policyDb.AddInParameter(objCmds, "@AirLineCode", DbType.String,
                                    segs1.Carrier);


                                    // If no pricing solution contains the segment, fareDetails
                                    // stays empty and the fare XML describes an empty table.
                                    List<FareDetail> fareDetails = new List<FareDetail>();
                                    string journeyKey = "";
                                    // availableSeats stays 0 when no booking info names both this
                                    // segment and the fare being priced.
                                    int availableSeats = 0;
                                    string FareReturn = "";
                                    // These accumulators are declared once per segment and are not
                                    // reset between fare details, so a value left by one fare
                                    // stays until it is overwritten. The defaults at the top of a
                                    // matching rule and the resets after non-matching rows both
                                    // read marCommBasic and marCommBasic1.
                                    float marCommBasic = 0;
                                    float marCommBasic1 = 0;
                                    float agComm1 = 0;
                                    float gst1 = 0;
                                    float tds1 = 0;
                                    float scharge1 = 0;
                                    float scharge_gst1 = 0;

                                    // The switch flags start false. While Tables[1] has no row, no
                                    // GST, TDS or service charge is applied to any fare of this
                                    // segment.
                                    bool gstOnComm1 = false;
                                    bool gstOnSCharge1 = false;
                                    bool serCharge1 = false;
                                    bool tdsA1 = false;
                                    bool serChargeGST1 = false;
                                    // @FareBasis goes out as null; each fare's basis code travels
                                    // inside the fare detail XML instead.
                                    _policyDb.AddInParameter(objCmds, "@FareBasis", DbType.String,
                           null);

                                    FareDetail fareDetail = new FareDetail();
                                    List<AirFlightPenalty> fp1 = new List<AirFlightPenalty>();
                                    // Every pricing solution is checked for the current segment
                                    // reference, not only the first one that contains it.
                                    foreach (AirService.AirPricingSolution segkey1 in priceSoultinList)
                                    {
                                        bool check = false;
                                        // check marks a pricing solution that holds the current
                                        // segment in any of its journeys. FareReturn is set to the
                                        // comma-joined segment keys of the journey that holds it;
                                        // for example, keys K1 and K2 give "K1,K2".
                                        foreach (var j in segkey1.Journey)
                                        {
                                            foreach (var seat1 in j.AirSegmentRef)
                                            {
                                                if (seat1.Key == segkey.Key)
                                                {
                                                    // check turns true at the first reference in a
                                                    // journey that equals the segment key. This break
                                                    // leaves the reference loop, and the break below
                                                    // leaves the journey loop.
                                                    check = true;
                                                    break;
                                                }
                                            }

                                            if (check == true)
                                            {
                                                FareReturn = string.Join(",", j.AirSegmentRef.Select(p => p.Key));
                                                break;
                                            }

                                        }
                                        if (check == true)
                                        {
                                            // fareDetails is rebuilt for each pricing solution
                                            // that contains the segment, so the saved row carries
                                            // the fares of the last such solution. fp1 is not
                                            // reset and collects the penalties of all of them.
                                            fareDetails = new List<FareDetail>();
                                            // Each pricing info of the solution contributes its
                                            // own fare details, so a solution with two pricing
                                            // infos yields details from both.
                                            foreach (AirService.AirPricingInfo apr in segkey1.AirPricingInfo)
                                            {
                                                // This is reset for each pricing info, so the value
                                                // finally sent as @AvailableSeats comes from the
                                                // last pricing info and fare ref processed.
                                                availableSeats = 0;


                                                // Each fare ref is resolved against the
                                                // response-wide FareInfoList by key. A ref with no
                                                // matching FareInfo adds no detail and no penalties.
                                                foreach (var fare in apr.FareInfoRef)
                                                {
                                                    foreach (FareInfo info in ((BaseAvailabilitySearchRsp)obj).FareInfoList)
                                                    {
                                                        if (info.Key == fare.Key)
                                                        {

                                                            // Change and cancel penalties belong to the pricing
                                                            // info, so they are copied once for each fare ref
                                                            // that resolves. A pricing info with two resolving
                                                            // fare refs adds each of its penalties twice, each
                                                            // copy keyed by that fare's rule key.
                                                            foreach (AirService.typeFarePenalty cp in apr.ChangePenalty)
                                                            {
                                                                AirFlightPenalty ap = new AirFlightPenalty();
                                                                // FareKey ties the penalty to the fare's rule key
                                                                // value, the same value written as ORGNLFareKey on
                                                                // the fare detail, so the two XML lists can be
                                                                // matched on it.
                                                                ap.FareKey = info.FareRuleKey.Value;
                                                                ap.type = "Change";
                                                                // Amounts carry a three-letter currency code before
                                                                // the number, and Substring(3) keeps the number. For
                                                                // example, "INR2500" gives "2500". A missing amount
                                                                // is stored as "0".
                                                                if (cp.Amount != null)
                                                                    ap.amount = cp.Amount.Substring(3);
                                                                else
                                                                    ap.amount = "0";
                                                                // Percentage and PenaltyApplies are copied as given,
                                                                // so a percentage-only penalty carries amount "0"
                                                                // next to its rate.
                                                                ap.percentage = cp.Percentage;
                                                                ap.penaltyApplies = cp.PenaltyApplies;
                                                                fp1.Add(ap);
                                                            }

                                                            foreach (AirService.typeFarePenalty cp in apr.CancelPenalty)
                                                            {
                                                                AirFlightPenalty ap = new AirFlightPenalty();
                                                                ap.FareKey = info.FareRuleKey.Value;
                                                                ap.type = "Cancel";
                                                                if (cp.Amount != null)
                                                                    ap.amount = cp.Amount.Substring(3);
                                                                else
                                                                    ap.amount = "0";
                                                                ap.percentage = cp.Percentage;
                                                                ap.penaltyApplies = cp.PenaltyApplies;
                                                                fp1.Add(ap);
                                                            }

                                                            foreach (BookingInfo book in apr.BookingInfo)
                                                            {
                                                                // SegmentRef is compared with the segment reference
                                                                // key and FareInfoRef with the fare ref key. Seats
                                                                // are therefore taken from a booking that ties
                                                                // exactly this segment to this fare.
                                                                if (book.SegmentRef == segkey.Key && book.FareInfoRef == fare.Key)
                                                                {
                                                                    // When several booking infos match the segment and
                                                                    // fare key, the last one wins. BookingCount must be
                                                                    // numeric text.
                                                                    availableSeats = Convert.ToInt32(book.BookingCount);
                                                                }
                                                            }

                                                            // A new detail per resolved fare ref keeps each
                                                            // fare's amounts separate, even though the
                                                            // accumulators it is priced with are shared.
                                                            fareDetail = new FareDetail();

                                                            // The seat count is copied into the detail now. The
                                                            // counter is reset per pricing info, not per fare
                                                            // ref, so a fare ref with no matching booking
                                                            // inherits the count of the fare ref before it.
                                                            fareDetail.AvailableSeats = Convert.ToString(availableSeats);
                                                            // Tables[0] holds the rule rows and the first row of
                                                            // Tables[1] holds the switches. The switches are
                                                            // re-read on every pass. A matching row ends the
                                                            // loop with break. Each non-matching row before it
                                                            // resets the amounts to the zero defaults below, so
                                                            // when nothing matches the detail keeps those
                                                            // defaults.
                                                            foreach (DataRow dr in ds.Tables[0].Rows)
                                                            {
                                                                if (ds.Tables[1].Rows.Count > 0)
                                                                {
                                                                    DataRow dr1 = ds.Tables[1].Rows[0];
                                                                    gstOnComm1 = Convert.ToBoolean(dr1["GstonCommApply"]);
                                                                    gstOnSCharge1 = Convert.ToBoolean(dr1["GstonPromocodeApply"]);
                                                                    tdsA1 = Convert.ToBoolean(dr1["TdsApply"]);
                                                                    serCharge1 = Convert.ToBoolean(dr1["ServiceChgApply"]);
                                                                    serChargeGST1 = Convert.ToBoolean(dr1["GSTonSchg_MfeeApply"]);

                                                                }

                                                                // A rule applies only to rows for the segment's
                                                                // carrier with trip "D".
                                                                if (dr["airlinecode"].ToString() == segs1.Carrier && dr["trip"].ToString() == "D")
                                                                {
                                                                    float fareprice1 = 0;
                                                                    // This is the base fare with its currency prefix
                                                                    // removed. It is the base for every percentage
                                                                    // below.
                                                                    fareprice1 = Convert.ToSingle(info.Amount.Substring(3));

                                                                    // These defaults are set before the commission
                                                                    // branch, so a rule with an unrecognised commission
                                                                    // type still leaves numeric text in every field the
                                                                    // total reads. CommAmount is not among them and
                                                                    // keeps the value it already had.
                                                                    fareDetail.GST = "0";
                                                                    fareDetail.TDS = "0";
                                                                    fareDetail.CommAmountBasic = Convert.ToString(marCommBasic);
                                                                    fareDetail.CommAmountYQ = Convert.ToString(marCommBasic1);
                                                                    fareDetail.Discount = "0";
                                                                    fareDetail.ServiceCharge = "0";
                                                                    fareDetail.ServiceChargeGST = "0";
                                                                    fareDetail.TotalFare = "0";
                                                                    fareDetail.PromoDiscount = "0";

                                                                    // Commission type "Basic + YQ" applies both the
                                                                    // basic and the yq percentage to the same base fare,
                                                                    // then adds the flat amount. Example: fare 10000,
                                                                    // basic 5, yq 1 and com_flat 50 give 500 + 100 + 50
                                                                    // = 650. Any other commission type leaves the
                                                                    // defaults set above.
                                                                    if (dr["commissiontype"].ToString() == "Basic + YQ")
                                                                    {
                                                                        marCommBasic = Convert.ToSingle(dr["basic"]);
                                                                        marCommBasic1 = Convert.ToSingle(dr["yq"]);

                                                                        marCommBasic = (fareprice1 * marCommBasic) / 100;
                                                                        marCommBasic1 = (fareprice1 * marCommBasic1) / 100;

                                                                        agComm1 = marCommBasic + marCommBasic1 + Convert.ToSingle(dr["com_flat"]);

                                                                        fareDetail.CommAmount = Convert.ToString(agComm1);
                                                                        fareDetail.CommAmountBasic = Convert.ToString(marCommBasic);
                                                                        fareDetail.CommAmountYQ = Convert.ToString(marCommBasic1);
                                                                        // Discount is the rule's flat Discount column as
                                                                        // text; the total later subtracts it together with
                                                                        // the commission.
                                                                        fareDetail.Discount = Convert.ToString(dr["Discount"]);

                                                                    }
                                                                    else if (dr["commissiontype"].ToString() == "Basic")
                                                                    {
                                                                        // The Basic type applies only the basic percentage
                                                                        // plus com_flat: fare 10000, basic 5 and com_flat 50
                                                                        // give 500 + 50 = 550. marCommBasic1 is not
                                                                        // recomputed, so CommAmountYQ keeps what an earlier
                                                                        // fare left, which is 0 for the first fare of a
                                                                        // segment.
                                                                        marCommBasic = Convert.ToSingle(dr["basic"]);
                                                                        marCommBasic = (fareprice1 * marCommBasic) / 100;


                                                                        agComm1 = marCommBasic + Convert.ToSingle(dr["com_flat"]);

                                                                        fareDetail.CommAmount = Convert.ToString(agComm1);
                                                                        fareDetail.CommAmountBasic = Convert.ToString(marCommBasic);
                                                                        fareDetail.CommAmountYQ = Convert.ToString(marCommBasic1);
                                                                        fareDetail.Discount = Convert.ToString(dr["Discount"]);
                                                                    }

                                                                    // GST is taken on the whole commission at stax_per.
                                                                    // With commission 650 and stax_per 18, GST is 117.
                                                                    if (gstOnComm1)
                                                                    {
                                                                        gst1 = Convert.ToSingle(dr["stax_per"]);
                                                                        gst1 = (agComm1 * gst1) / 100;
                                                                        fareDetail.GST = Convert.ToString(gst1);

                                                                    }
                                                                    else
                                                                    {
                                                                        fareDetail.GST = "0";
                                                                    }

                                                                    // TDS is taken on commission less GST. With
                                                                    // commission 650, GST 117 and tds_per 5, TDS is (650
                                                                    // − 117) × 5 / 100 = 26.65. agComm1 is reduced in
                                                                    // place, so after this it no longer holds the full
                                                                    // commission.
                                                                    if (tdsA1)
                                                                    {
                                                                        tds1 = Convert.ToSingle(dr["tds_per"]);
                                                                        agComm1 = agComm1 - gst1;
                                                                        tds1 = (agComm1 * tds1) / 100;
                                                                        fareDetail.TDS = Convert.ToString(tds1);
                                                                    }
                                                                    else
                                                                    {
                                                                        fareDetail.TDS = "0";
                                                                    }


                                                                    // The service charge reads the sc_* columns the same
                                                                    // way commission reads its columns: percentages of
                                                                    // the base fare plus sc_flat. Example: fare 10000,
                                                                    // sc_basic 1, sc_yq 0 and sc_flat 100 give 200.
                                                                    if (serCharge1)
                                                                    {


                                                                        if (dr["sc_type"].ToString() == "Basic + YQ")
                                                                        {
                                                                            marCommBasic = Convert.ToSingle(dr["sc_basic"]);
                                                                            marCommBasic1 = Convert.ToSingle(dr["sc_yq"]);
                                                                            marCommBasic = (fareprice1 * marCommBasic) / 100;
                                                                            marCommBasic1 = (fareprice1 * marCommBasic1) / 100;
                                                                            scharge1 = marCommBasic + marCommBasic1 + Convert.ToSingle(dr["sc_flat"]);
                                                                            fareDetail.ServiceCharge = Convert.ToString(scharge1);
                                                                        }
                                                                        else if (dr["sc_type"].ToString() == "Basic")
                                                                        {
                                                                            // This branch writes ServiceCharge directly from the
                                                                            // sc columns and leaves scharge1 unchanged. The GST
                                                                            // below reads scharge1, which stays 0 unless a Basic
                                                                            // + YQ rule set it for an earlier fare of this
                                                                            // segment. Example: fare 10000, sc_basic 1 and
                                                                            // sc_flat 100 give a service charge of 200.
                                                                            marCommBasic = Convert.ToSingle(dr["sc_basic"]);
                                                                            marCommBasic = (fareprice1 * marCommBasic) / 100;
                                                                            fareDetail.ServiceCharge = Convert.ToString(marCommBasic + Convert.ToSingle(dr["sc_flat"]));
                                                                        }

                                                                        // Service charge GST is stax_per percent of
                                                                        // scharge1, for example 18 percent of 200 is 36.
                                                                        if (serChargeGST1)
                                                                        {
                                                                            scharge_gst1 = Convert.ToSingle(dr["stax_per"]);
                                                                            scharge_gst1 = (scharge1 * scharge_gst1) / 100;
                                                                            fareDetail.ServiceChargeGST = Convert.ToString(scharge_gst1);
                                                                        }
                                                                        else
                                                                        {
                                                                            fareDetail.ServiceChargeGST = "0";
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // With the service charge switch off, both service
                                                                        // fields are written as 0 whatever the sc columns
                                                                        // hold.
                                                                        fareDetail.ServiceCharge = "0";
                                                                        fareDetail.ServiceChargeGST = "0";
                                                                    }
                                                                    // The break ends the rule scan at the first match,
                                                                    // so the reset lines that follow never run for the
                                                                    // matching row.
                                                                    break;
                                                                }
                                                                fareDetail.CommAmount = Convert.ToString(marCommBasic);
                                                                fareDetail.GST = "0";
                                                                fareDetail.TDS = "0";
                                                                fareDetail.CommAmountBasic = Convert.ToString(marCommBasic);
                                                                fareDetail.CommAmountYQ = Convert.ToString(marCommBasic1);
                                                                fareDetail.Discount = "0";
                                                                fareDetail.ServiceCharge = "0";
                                                                fareDetail.ServiceChargeGST = "0";
                                                                fareDetail.TotalFare = "0";
                                                                fareDetail.PromoDiscount = "0";
                                                            }

                                                            // The child code CNN is stored as CHD.
                                                            // GetPriceSegments maps CHD back to CNN when it
                                                            // builds a pricing request.
                                                            if (info.PassengerTypeCode == "CNN")
                                                                fareDetail.PaxType = "CHD";
                                                            else
                                                                fareDetail.PaxType = info.PassengerTypeCode;
                                                            fareDetail.ClassOfService = "";
                                                            fareDetail.FareBasisCode = info.FareBasis;
                                                            // FareRuleKey must be present on every matched fare;
                                                            // a null one throws here and ends the save in the
                                                            // outer catch.
                                                            fareDetail.ORGNLFareKey = info.FareRuleKey.Value;

                                                            fareDetail.ProductClass = "";
                                                            // FarePrice is the fare amount with its prefix
                                                            // removed. No markup is folded into it in this
                                                            // method.
                                                            fareDetail.FarePrice = info.Amount.Substring(3);
                                                            float tax1 = 0;
                                                            fareDetail.Tax = tax1.ToString();
                                                            if (info.FareSurcharge != null)
                                                            {
                                                                // Tax here is the sum of the fare surcharges, each
                                                                // with its currency prefix removed. For example,
                                                                // "INR150" and "INR50" give 200. Without surcharges
                                                                // the tax stays "0".
                                                                tax1 = info.FareSurcharge.Sum(ffff => Convert.ToSingle(ffff.Amount.Substring(3)));
                                                                fareDetail.Tax = tax1.ToString();
                                                            }

                                                            // Total = fare + tax + service charge + its GST +
                                                            // GST + TDS − (commission + discount). Example:
                                                            // 10000 + 200 + 200 + 36 + 117 + 26.65 − (650 + 0) =
                                                            // 9929.65. Every part is parsed back from the
                                                            // strings set above, so each must be numeric text.
                                                            fareDetail.TotalFare = (Convert.ToSingle(fareDetail.FarePrice) + Convert.ToSingle(fareDetail.Tax) + Convert.ToSingle(fareDetail.ServiceCharge) + Convert.ToSingle(fareDetail.ServiceChargeGST) +
                                                                Convert.ToSingle(fareDetail.GST) + Convert.ToSingle(fareDetail.TDS)
                                                                - (Convert.ToSingle(fareDetail.CommAmount) + Convert.ToSingle(fareDetail.Discount))).ToString();

                                                            // The detail is added once its total is computed,
                                                            // giving one entry per resolved fare ref of each
                                                            // pricing info.
                                                            fareDetails.Add(fareDetail);

                                                        }
                                                    }

                                                }
                                            }
                                        }
                                    }
                                    // FareReturn ends up as the key list of the journey found in
                                    // the last solution that contains the segment, or an empty
                                    // string when none does.
                                    _policyDb.AddInParameter(objCmds, "@ORGNJourneyKey", DbType.String,
                                   FareReturn);
                                    // The fare list is serialized into one XML string for the
                                    // procedure. WriteXml leaves the stream at its end, so the
                                    // Seek back to the start is needed; without it, ReadToEnd
                                    // returns an empty string.
                                    DataTable dt1 = Utilities.ToDataTable(fareDetails);
                                    MemoryStream stream = new MemoryStream();
                                    // The second argument of WriteXml asks for child tables to be
                                    // written as well. This table has no child tables, so only its
                                    // own rows appear.
                                    dt1.WriteXml(stream, true);
                                    stream.Seek(0, SeekOrigin.Begin);
                                    StreamReader sr = new StreamReader(stream);
                                    string xmlString = sr.ReadToEnd();

                                    // The XML is sent with DbType.Xml, so the procedure receives
                                    // it as an xml value rather than plain text.
                                    _policyDb.AddInParameter(objCmds, "@XMLFareDetail", DbType.Xml,
                                    xmlString);

                                    // Penalties are serialized the same way as the fare details.
                                    DataTable dt11 = Utilities.ToDataTable(fp1);
                                    MemoryStream stream1 = new MemoryStream();
                                    dt11.WriteXml(stream1, true);
                                    stream1.Seek(0, SeekOrigin.Begin);
                                    StreamReader sr1 = new StreamReader(stream1);
                                    string xmlString1 = sr1.ReadToEnd();



                                    _policyDb.AddInParameter(objCmds, "@XMLPenalty", DbType.Xml,
                                    xmlString1);




                                    _policyDb.AddInParameter(objCmds, "@AvailableSeats", DbType.String,
                                                               availableSeats);
                                    // One flight row is written per segment reference of the
                                    // journey, carrying its fares and penalties in the two XML
                                    // parameters.
                                    _policyDb.ExecuteNonQuery(objCmds);

                                    objCmds.Dispose();







                                    // Only the first segment in AirSegmentList with this key is
                                    // saved.
                                    break;
                                }
                            }

                        }






                    }


                }
            }
            catch (Exception ex)
            {
                // The method column of the log reads GetAvailableFlights for every search save
                // step; the last argument names this method.
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetAvailableFlights", ex.Message, EnquiryNo, "SaveLowFareDEtails");

            }

        }

        /// <summary>
        /// Runs in two passes. First, the journeys of every pricing solution are written with their
        /// segment keys. Then they are read back as distinct rows, so a journey offered by several
        /// solutions is processed once. Each distinct row gets a new journey id, one flight row per
        /// segment key, and a final fare update.
        /// </summary>
        public void InsertFlightEnquiryDetails(LowFareSearchRsp obj, string UID, string EnquiryNo)
        {
            try
            {
                // As in SaveLowFareDEtails, these keep their values from one segment to the next
                // whenever no route leg matches.
                string destination = "";
                string source = "";
                if (obj.BrandList != null)
                {
                    if (obj.BrandList.Length > 0)
                    {
                        foreach (Brand d in obj.BrandList)
                        {
                            string description = string.Empty;
                            // The description rows are written before any journey data, one per
                            // brand.
                            DbCommand objCmds = _policyDb.GetStoredProcCommand("pSaveTravelPortFareDescription");
                            _policyDb.AddInParameter(objCmds, "@EnquiryNo", DbType.String,
                             EnquiryNo);
                            _policyDb.AddInParameter(objCmds, "@AirlineCode", DbType.String,
                              d.Carrier);
                            _policyDb.AddInParameter(objCmds, "@FareName", DbType.String,
                              d.Name);

                            foreach (var text in d.Text)
                            {
                                // Only texts of type "MarketingAgent" go into the description
                                // here. SaveLowFareDEtails keeps every text.
                                if (text.Type == "MarketingAgent")
                                    description = description + text.Value + "<br/>";
                            }
                            _policyDb.AddInParameter(objCmds, "@Description", DbType.String,
                              description);

                            _policyDb.ExecuteNonQuery(objCmds);
                            objCmds.Dispose();
                        }
                    }
                }
                // Every item must be an AirPricingSolution; another type throws and ends the
                // method in the catch.
                foreach (var j in ((AirSearchRsp)obj).Items)
                {
                    AirService.AirPricingSolution prisolution = (AirService.AirPricingSolution)j;
                    foreach (AirService.Journey journey in prisolution.Journey)
                    {
                        // Each journey of each solution becomes one staging row, so a journey
                        // listed by three solutions is staged three times before the distinct read
                        // collapses it.
                        DbCommand objCmd1 = _policyDb.GetStoredProcCommand("pInsertGalileoJourneyDetail");
                        _policyDb.AddInParameter(objCmd1, "@EnquiryNo", DbType.String,
                      EnquiryNo);
                        // TravelTime is part of the distinct read. Two solutions that list the
                        // same keys with different travel times stay two rows and become two
                        // journeys, each with its own flight rows.
                        _policyDb.AddInParameter(objCmd1, "@JourneyTime", DbType.String,
                        journey.TravelTime);
                        // The key list is joined with commas in reference order, so journeys with
                        // the same segments in a different order count as different rows.
                        _policyDb.AddInParameter(objCmd1, "@SegmentKeys", DbType.String,
                        string.Join(",", journey.AirSegmentRef.Select(p => p.Key)));

                        // Every staging row is written before any journey row, so the read below
                        // sees all of this call's journeys.
                        _policyDb.ExecuteNonQuery(objCmd1);
                    }
                }
                // distinct collapses rows that repeat the same keys and travel time. The filter is
                // the enquiry number alone, so rows written by earlier calls for the same enquiry
                // are read back too.
                DbCommand objCmd = _policyDb.GetSqlStringCommand(" select distinct EnquiryNo	,SegmentKeys	,JourneyTime from[GalileoJourneyDetail] where EnquiryNo=@EnquiryNo");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String,
                        EnquiryNo);
                DataSet ds = _policyDb.ExecuteDataSet(objCmd);

                // The three nested checks make an empty read a no-op: no journey id is taken and
                // no fare update runs.
                if (ds != null)
                {
                    if (ds.Tables.Count > 0)
                    {
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                string a = "pSaveFlightJourney";
                                DbCommand objCmdw = _policyDb.GetStoredProcCommand(a);
                                _policyDb.AddInParameter(objCmdw, "@EnquiryNo", DbType.String,
                                  EnquiryNo);
                                // Each distinct row receives its own journey id, used for every
                                // flight row of that journey and for the fare update at its end.
                                int journey_id = Convert.ToInt32(_policyDb.ExecuteScalar(objCmdw));


                                // Convert.ToString turns a DBNull SegmentKeys into an empty
                                // string, which splits into one empty key that matches no segment.
                                string journeyMain = Convert.ToString(dr["SegmentKeys"]);
                                // SegmentKeys is the comma-joined list written in the first pass;
                                // for example, "K1,K2" splits into two segment keys.
                                string[] segs = journeyMain.Split(',');

                                // A key with no matching segment produces no flight row, but it
                                // still counts in the stop text of the other segments, which uses
                                // the full key count.
                                foreach (var segkey in segs)
                                {

                                    string segmentKey = segkey;

                                    // A new GUID per key identifies this segment's fare basis
                                    // through @FareBasisGuid.
                                    string guidkey = System.Guid.NewGuid().ToString();
                                    // The first segment with a matching key is used; the break at
                                    // the end of this block leaves the scan.
                                    foreach (var segs1 in ((BaseAvailabilitySearchRsp)obj).AirSegmentList)
                                    {
                                        if (segs1.Key.CompareTo(segmentKey) == 0)
                                        {
                                            foreach (AirService.Route routs in ((AirSearchRsp)obj).RouteList)
                                            {
                                                foreach (AirService.Leg lg in routs.Leg)
                                                {
                                                    if (segs1.Group == lg.Group)
                                                    {
                                                        destination = lg.Destination;
                                                        source = lg.Origin;
                                                        break;
                                                    }
                                                }
                                            }

                                            DbCommand objCmds = _policyDb.GetStoredProcCommand(Constants.InsertFlightEnquiryDetails);
                                            _policyDb.AddInParameter(objCmds, "@FareBasisGuid", DbType.String,
                                             guidkey);
                                            _policyDb.AddInParameter(objCmds, "@JourneyNo", DbType.String,
                                              journey_id);
                                            _policyDb.AddInParameter(objCmds, "@OldEnquiryNo", DbType.String,
                                              "");
                                            _policyDb.AddInParameter(objCmds, "@EnquiryNo", DbType.String,
                                             EnquiryNo);
                                            _policyDb.AddInParameter(objCmds, "@OrgDestFrom", DbType.String,
                                             source);
                                            _policyDb.AddInParameter(objCmds, "@OrgDestTo", DbType.String,
                                              destination);



                                            _policyDb.AddInParameter(objCmds, "@DepartureLocation", DbType.String,
                                               segs1.Origin);
                                            _policyDb.AddInParameter(objCmds, "@ArrivalLocation", DbType.String,
                                             segs1.Destination);
                                            _policyDb.AddInParameter(objCmds, "@DepartureCityName", DbType.String,
                                           segs1.Origin);
                                            _policyDb.AddInParameter(objCmds, "@DepAirportCode", DbType.String,
                                             segs1.Origin);
                                            _policyDb.AddInParameter(objCmds, "@ArrivalCityName", DbType.String,
                                             segs1.Destination);
                                            _policyDb.AddInParameter(objCmds, "@ArrAirportCode", DbType.String,
                                             segs1.Destination);
                                            _policyDb.AddInParameter(objCmds, "@Distance", DbType.String,
                                             segs1.Distance);
                                            _policyDb.AddInParameter(objCmds, "@DistanceUnit", DbType.String,
                                            ((BaseAvailabilitySearchRsp)obj).DistanceUnits.ToString());


                                            AirService.FlightDetails flight = new AirService.FlightDetails();

                                            foreach (AirService.FlightDetails det in ((BaseAvailabilitySearchRsp)obj).FlightDetailsList)
                                            {
                                                if (det.Key == segs1.FlightDetailsRef[0].Key)
                                                {
                                                    flight = det;
                                                    break;
                                                }
                                            }
                                            _policyDb.AddInParameter(objCmds, "@DepartureTerminal", DbType.String,
                                              flight.OriginTerminal);
                                            _policyDb.AddInParameter(objCmds, "@ArrivalTerminal", DbType.String,
                                              flight.DestinationTerminal);


                                            DateTime dtDepart = Convert.ToDateTime(flight.DepartureTime);
                                            string depDate = dtDepart.ToString("M/d/yyyy", CultureInfo.InvariantCulture);
                                            string depTime = dtDepart.ToString("HH:mm");
                                            DateTime dtarr = Convert.ToDateTime(flight.ArrivalTime);
                                            string arrDate = dtarr.ToString("M/d/yyyy", CultureInfo.InvariantCulture);
                                            string arrTime = dtarr.ToString("HH:mm");


                                            // Full departure and arrival DateTime values are
                                            // passed alongside the split date and time strings.
                                            _policyDb.AddInParameter(objCmds, "@DepFullDT", DbType.DateTime,
                                              dtDepart);


                                            _policyDb.AddInParameter(objCmds, "@ArrFullDT", DbType.DateTime,
                                              dtarr);

                                            // Rules are fetched per segment with the departure
                                            // time text, so segments on different days may be
                                            // priced with different rule rows.
                                            DataSet ds1 = GetUserStats("search.user@mail.example", flight.DepartureTime);
                                            _policyDb.AddInParameter(objCmds, "@Departure_Date", DbType.String,
                                             depDate);
                                            _policyDb.AddInParameter(objCmds, "@DepartureTime", DbType.String,
                                            depTime);


                                            _policyDb.AddInParameter(objCmds, "@Arrival_Date", DbType.String,
                                            arrDate);
                                            _policyDb.AddInParameter(objCmds, "@ArrivalTime", DbType.String,
                                            arrTime);

                                            _policyDb.AddInParameter(objCmds, "@MarketingCarrier", DbType.String,
                                             segs1.Carrier);
                                            _policyDb.AddInParameter(objCmds, "@OperatingCarrier", DbType.String,
                                            segs1.Carrier);
                                            _policyDb.AddInParameter(objCmds, "@FlightIdentification", DbType.String,
                                            segs1.FlightNumber);
                                            _policyDb.AddInParameter(objCmds, "@ValiDatingCarrier", DbType.String,
                                             segs1.Carrier);
                                            _policyDb.AddInParameter(objCmds, "@AirLineName", DbType.String,
                                             segs1.Carrier);
                                            // This column gets the segment key, which
                                            // GetPriceSegments reads back as the pricing segment
                                            // key. The other two save methods put the
                                            // FlightDetails key here instead.
                                            _policyDb.AddInParameter(objCmds, "@ORGNLFlightKey", DbType.String,
                                            segmentKey);
                                            _policyDb.AddInParameter(objCmds, "@Leg", DbType.String,
                                            ((AirSearchRsp)obj).RouteList[0].Leg.Length);
                                            // TP here matches the type passed to
                                            // UpdateFlightJourneyFare for this journey once its
                                            // segments are written.
                                            _policyDb.AddInParameter(objCmds, "@Provider", DbType.String,
                                            "TP");
                                            _policyDb.AddInParameter(objCmds, "@ServiceCode", DbType.String,
                                            "TP");


                                            // Hours are the span's total hours, not reduced to a
                                            // day, and minutes are the remainder within the hour.
                                            // A span of 26 h 15 min gives "26:15", and 9 h 5 min
                                            // gives "09:05".
                                            TimeSpan difference = dtarr.Subtract(dtDepart);
                                            int DaysBetween = difference.Days;
                                            double SecondsBetween = difference.TotalSeconds % 86400;
                                            // The casts truncate toward zero, so 2 h 59.9 min
                                            // gives "02:59". When arrival comes before departure
                                            // both parts are negative; for example, minus 3.5
                                            // hours gives "-03:-30".
                                            int HoursInPartialDay = (int)difference.TotalHours;
                                            int MinutesInPartialHour = (int)(SecondsBetween / 60) % 60;
                                            string timedifference = string.Format("{0:00}:{1:00}", HoursInPartialDay, MinutesInPartialHour);
                                            _policyDb.AddInParameter(objCmds, "@Tot_Dur", DbType.String,
                                            timedifference);
                                            _policyDb.AddInParameter(objCmds, "@TripType", DbType.String,
                                            DBNull.Value);
                                            _policyDb.AddInParameter(objCmds, "@EQ", DbType.String,
                                            flight.Equipment);
                                            // The stop count comes from the number of keys in the
                                            // journey row; for example, "K1,K2,K3" gives "2-
                                            // Stops". Sector is joined with ":" here and with "-"
                                            // in SaveLowFareDEtails.
                                            _policyDb.AddInParameter(objCmds, "@Stops", DbType.String,
                                            ((segs.Length - 1).ToString()) + "- Stops");
                                            _policyDb.AddInParameter(objCmds, "@Trip", DbType.String,
                                              "D");
                                            _policyDb.AddInParameter(objCmds, "@Sector", DbType.String,
                                            segs1.Origin + ":" + segs1.Destination);
                                            _policyDb.AddInParameter(objCmds, "@Currency", DbType.String,
                                            "INR");


                                            _policyDb.AddInParameter(objCmds, "@MarriageGrp", DbType.String,
                                            segs1.Group);
                                            _policyDb.AddInParameter(objCmds, "@AirLineCode", DbType.String,
                                            segs1.Carrier);
                                            // The provider user name is stored with each segment
                                            // row.
                                            _policyDb.AddInParameter(objCmds, "@ProviderUsername", DbType.String,
                                          UID);
                                            // As in SaveLowFareDEtails, the accumulators and
                                            // switches are declared per segment and shared by all
                                            // of its fare details.
                                            List<FareDetail> fareDetails = new List<FareDetail>();
                                            string journeyKey = "";
                                            int availableSeats = 0;
                                            string FareReturn = "";
                                            float marCommBasic = 0;
                                            float marCommBasic1 = 0;
                                            float agComm1 = 0;
                                            float gst1 = 0;
                                            float tds1 = 0;
                                            float scharge1 = 0;
                                            float scharge_gst1 = 0;

                                            bool gstOnComm1 = false;
                                            bool gstOnSCharge1 = false;
                                            bool serCharge1 = false;
                                            bool tdsA1 = false;
                                            bool serChargeGST1 = false;
                                            _policyDb.AddInParameter(objCmds, "@FareBasis", DbType.String,
                           null);

                                            FareDetail fareDetail = new FareDetail();
                                            List<AirFlightPenalty> fp = new List<AirFlightPenalty>();

                                            // Both indexes start at -1 and are reset again for
                                            // each pricing solution below.
                                            int priceSolutionIndex = -1;
                                            int journeyIndex = -1;
                                            List<string> lst = new List<string>();
                                            List<string> lst1 = new List<string>();
                                            // For each pricing solution, lst is the flat list of
                                            // segment keys across all its journeys, in journey
                                            // order. lst1 is the comma-joined key string of each
                                            // journey. Both are rebuilt per solution, so indexes
                                            // found below always refer to the current solution.
                                            foreach (AirService.AirPricingSolution segkey1 in ((AirSearchRsp)obj).Items)
                                            {


                                                bool check = false;
                                                lst1 = new List<string>();
                                                lst = new List<string>();
                                                foreach (var j in segkey1.Journey)
                                                {
                                                    // journeyKey serves as scratch text while lst1 is
                                                    // built, then is reset and set again by the search
                                                    // below.
                                                    journeyKey = string.Join(",", j.AirSegmentRef.Select(p => p.Key));
                                                    lst1.Add(journeyKey);

                                                    for (int l = 0; l < j.AirSegmentRef.Length; l++)
                                                        lst.Add(j.AirSegmentRef[l].Key);

                                                }

                                                // priceSolutionIndex is the first position of this
                                                // segment in the flat key list. journeyIndex is the
                                                // first journey whose joined key string contains the
                                                // segment key. Example: journeys "S1,S2" and "S3"
                                                // with segment S3 give priceSolutionIndex 2 and
                                                // journeyIndex 1. Both stay -1, and check stays
                                                // false, when the solution does not hold the
                                                // segment.
                                                priceSolutionIndex = -1;
                                                journeyIndex = -1;
                                                journeyKey = "";
                                                if (lst.Count > 0)
                                                {
                                                    foreach (string lstitem in lst)
                                                    {
                                                        if (lstitem == segkey)
                                                        {
                                                            // IndexOf returns the first occurrence, which is
                                                            // this same position because the scan breaks at the
                                                            // first match.
                                                            priceSolutionIndex = lst.IndexOf(lstitem);
                                                            check = true;
                                                            foreach (string lsrt in lst1)
                                                            {
                                                                // Contains is a substring test on the joined key
                                                                // text. A key that is part of another key, such as
                                                                // K1 inside K12, selects the journey holding K12 if
                                                                // that journey comes first.
                                                                if (lsrt.Contains(lstitem))
                                                                {
                                                                    journeyIndex = lst1.IndexOf(lsrt);
                                                                    journeyKey = lsrt;
                                                                    break;
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    }
                                                }
                                                int count = 0;
                                                if (check == true)
                                                {
                                                    // As in SaveLowFareDEtails, fareDetails keeps only
                                                    // the last solution that holds the segment, while fp
                                                    // keeps collecting penalties from every such
                                                    // solution.
                                                    fareDetails = new List<FareDetail>();
                                                    foreach (AirService.AirPricingInfo apr in segkey1.AirPricingInfo)
                                                    {
                                                        availableSeats = 0;
                                                        // count restarts for each pricing info, so FareID
                                                        // numbering restarts at 1 within each pricing info.
                                                        count = 0;

                                                        // fare stays null until the index lookup succeeds or
                                                        // the catch falls back to the first fare ref.
                                                        AirService.FareInfoRef fare = null;
                                                        try
                                                        {
                                                            // The fare ref is picked by position. When the
                                                            // pricing info has one fare ref per segment in the
                                                            // flat list, the index is used as is; otherwise it
                                                            // is used minus one. Example: segment S3 at index 2
                                                            // uses FareInfoRef[2] when there are three refs, and
                                                            // FareInfoRef[1] when there are two. At index 0 with
                                                            // unequal counts the index becomes -1, and the catch
                                                            // below runs.
                                                            if (lst.Count == apr.FareInfoRef.Length)
                                                                fare = apr.FareInfoRef[priceSolutionIndex];
                                                            else
                                                                fare = apr.FareInfoRef[priceSolutionIndex - 1];
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // An index outside the fare refs, including -1,
                                                            // lands here. The failure is logged, the first fare
                                                            // ref is used, and a detail with zero amounts and
                                                            // empty keys is added. The code after the catch then
                                                            // adds a full detail for that same ref, so the list
                                                            // holds both, numbered by count.
                                                            InsertErrorLogs(124, "TravelPortDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "InsertFlightEnquiryDetails");
                                                            fare = apr.FareInfoRef[0];

                                                            foreach (FareInfo info in ((BaseAvailabilitySearchRsp)obj).FareInfoList)
                                                            {
                                                                if (info.Key == fare.Key)
                                                                {
                                                                    fareDetail = new FareDetail();
                                                                    count++;
                                                                    fareDetail.FareID = Convert.ToString(count);
                                                                    fareDetail.FarePrice = "0";
                                                                    fareDetail.Tax = "0";
                                                                    fareDetail.AvailableSeats = Convert.ToString(availableSeats);
                                                                    if (info.PassengerTypeCode == "CNN")
                                                                        fareDetail.PaxType = "CHD";
                                                                    else
                                                                        fareDetail.PaxType = info.PassengerTypeCode;
                                                                    fareDetail.ClassOfService = "";
                                                                    fareDetail.FareBasisCode = "";
                                                                    fareDetail.ORGNLFareKey = "";
                                                                    fareDetail.ProductClass = "";
                                                                    fareDetail.CommAmount = "0";
                                                                    fareDetail.GST = "0";
                                                                    fareDetail.TDS = "0";
                                                                    fareDetail.CommAmountBasic = "0";
                                                                    fareDetail.CommAmountYQ = "0";
                                                                    fareDetail.Discount = "0";
                                                                    fareDetail.ServiceCharge = "0";
                                                                    fareDetail.ServiceChargeGST = "0";
                                                                    fareDetail.TotalFare = "0";
                                                                    fareDetail.PromoDiscount = "0";

                                                                    fareDetails.Add(fareDetail);
                                                                }
                                                            }
                                                        }
                                                        // If several booking infos match this segment and
                                                        // the chosen fare ref, the last one sets the seat
                                                        // count. BookingCount must be numeric text.
                                                        foreach (BookingInfo book in apr.BookingInfo)
                                                        {
                                                            // fare.Key is the ref chosen in the try or by the
                                                            // fallback in the catch, so the seat count follows
                                                            // whichever ref was picked.
                                                            if (book.SegmentRef == segkey && book.FareInfoRef == fare.Key)
                                                            {
                                                                availableSeats = Convert.ToInt32(book.BookingCount);
                                                            }
                                                        }

                                                        // A chosen ref that matches several FareInfo entries
                                                        // by key adds one detail and one set of penalties
                                                        // for each of them.
                                                        foreach (FareInfo info in ((BaseAvailabilitySearchRsp)obj).FareInfoList)
                                                        {
                                                            if (info.Key == fare.Key)
                                                            {

                                                                // Penalties are copied once for each FareInfo that
                                                                // matches the chosen ref, keyed by that fare's rule
                                                                // key value.
                                                                foreach (AirService.typeFarePenalty cp in apr.ChangePenalty)
                                                                {
                                                                    AirFlightPenalty ap = new AirFlightPenalty();
                                                                    ap.FareKey = info.FareRuleKey.Value;
                                                                    ap.type = "Change";
                                                                    if (cp.Amount != null)
                                                                        ap.amount = cp.Amount.Substring(3);
                                                                    else
                                                                        ap.amount = "0";
                                                                    ap.percentage = cp.Percentage;
                                                                    ap.penaltyApplies = cp.PenaltyApplies;
                                                                    fp.Add(ap);
                                                                }

                                                                foreach (AirService.typeFarePenalty cp in apr.CancelPenalty)
                                                                {
                                                                    AirFlightPenalty ap = new AirFlightPenalty();
                                                                    ap.FareKey = info.FareRuleKey.Value;
                                                                    ap.type = "Cancel";
                                                                    if (cp.Amount != null)
                                                                        ap.amount = cp.Amount.Substring(3);
                                                                    else
                                                                        ap.amount = "0";
                                                                    ap.percentage = cp.Percentage;
                                                                    ap.penaltyApplies = cp.PenaltyApplies;
                                                                    fp.Add(ap);
                                                                }

                                                                float tax = 0;

                                                                // Tax is summed from TaxInfo only for segments of
                                                                // the first journey in the solution, so the pricing
                                                                // info's taxes are counted once and later journeys
                                                                // carry 0 tax. Example: TaxInfo "INR300" and
                                                                // "INR120" give 420 on a first-journey segment and 0
                                                                // on the others.
                                                                if (journeyIndex == 0)
                                                                {
                                                                    foreach (AirService.typeTaxInfo ty in apr.TaxInfo)
                                                                    {
                                                                        // Each TaxInfo Amount must be present and carry the
                                                                        // currency prefix, since Substring(3) runs without a
                                                                        // check.
                                                                        tax = tax + Convert.ToSingle(ty.Amount.Substring(3));
                                                                    }
                                                                }

                                                                fareDetail = new FareDetail();
                                                                count++;
                                                                fareDetail.FareID = Convert.ToString(count);
                                                                // These defaults read marCommBasic and marCommBasic1
                                                                // before any rule is applied, so a detail can start
                                                                // with values left by the previous fare.
                                                                fareDetail.CommAmount = Convert.ToString(marCommBasic);
                                                                fareDetail.GST = "0";
                                                                fareDetail.TDS = "0";
                                                                fareDetail.CommAmountBasic = Convert.ToString(marCommBasic);
                                                                fareDetail.CommAmountYQ = Convert.ToString(marCommBasic1);
                                                                fareDetail.Discount = "0";
                                                                fareDetail.ServiceCharge = "0";
                                                                fareDetail.ServiceChargeGST = "0";
                                                                fareDetail.TotalFare = "0";
                                                                fareDetail.PromoDiscount = "0";
                                                                float fareprice1 = 0;
                                                                // fareprice1 is the fare without its prefix. Both
                                                                // the markup and the commission below are computed
                                                                // from it.
                                                                fareprice1 = Convert.ToSingle(info.Amount.Substring(3));
                                                                fareDetail.FarePrice = fareprice1.ToString();
                                                                fareDetail.Tax = tax.ToString();

                                                                // The seat count found above is copied into the
                                                                // detail before the rule scan.
                                                                fareDetail.AvailableSeats = Convert.ToString(availableSeats);
                                                                // As in SaveLowFareDEtails, the first row matching
                                                                // carrier and trip "D" sets the amounts and breaks
                                                                // out. Each non-matching row before it resets them
                                                                // to the zero defaults. A null ds1 makes this line
                                                                // throw into the outer catch.
                                                                foreach (DataRow row in ds1.Tables[0].Rows)
                                                                {
                                                                    if (ds1.Tables[1].Rows.Count > 0)
                                                                    {
                                                                        DataRow dr1 = ds1.Tables[1].Rows[0];
                                                                        gstOnComm1 = Convert.ToBoolean(dr1["GstonCommApply"]);
                                                                        gstOnSCharge1 = Convert.ToBoolean(dr1["GstonPromocodeApply"]);
                                                                        tdsA1 = Convert.ToBoolean(dr1["TdsApply"]);
                                                                        serCharge1 = Convert.ToBoolean(dr1["ServiceChgApply"]);
                                                                        serChargeGST1 = Convert.ToBoolean(dr1["GSTonSchg_MfeeApply"]);


                                                                    }

                                                                    if (row["airlinecode"].ToString() == segs1.Carrier && row["trip"].ToString() == "D")
                                                                    {
                                                                        // FarePrice and Tax start from the unmarked values,
                                                                        // so the markup that follows is added once to the
                                                                        // original figures.
                                                                        fareDetail.FarePrice = fareprice1.ToString();
                                                                        fareDetail.Tax = tax.ToString();


                                                                        // The markup from sc_type is added either into the
                                                                        // fare or into the tax. markupaddin chooses which,
                                                                        // compared case-insensitively; any other value
                                                                        // leaves both unchanged. Example: fare 10000,
                                                                        // sc_basic 1, sc_yq 0, sc_flat 100 give a markup of
                                                                        // 200, so BASIC stores FarePrice 10200 and TAX adds
                                                                        // 200 to the tax.
                                                                        if (row["sc_type"].ToString() == "Basic + YQ")
                                                                        {
                                                                            marCommBasic = Convert.ToSingle(row["sc_basic"]);
                                                                            marCommBasic1 = Convert.ToSingle(row["sc_yq"]);
                                                                            marCommBasic = (fareprice1 * marCommBasic) / 100;
                                                                            marCommBasic1 = (fareprice1 * marCommBasic1) / 100;
                                                                            // Basic + YQ markup adds the sc_basic and sc_yq
                                                                            // percentages of the same fare plus sc_flat.
                                                                            // Example: fare 10000, sc_basic 1, sc_yq 0.5 and
                                                                            // sc_flat 100 give 100 + 50 + 100 = 250.
                                                                            scharge1 = marCommBasic + marCommBasic1 + Convert.ToSingle(row["sc_flat"]);
                                                                            if (Convert.ToString(row["markupaddin"]).ToUpper() == "BASIC")
                                                                                fareDetail.FarePrice = Convert.ToString(fareprice1 + scharge1);
                                                                            else if (Convert.ToString(row["markupaddin"]).ToUpper() == "TAX")
                                                                                fareDetail.Tax = Convert.ToString(tax + scharge1); ;

                                                                        }
                                                                        else if (row["sc_type"].ToString() == "Basic")
                                                                        {
                                                                            marCommBasic = Convert.ToSingle(row["sc_basic"]);
                                                                            marCommBasic = (fareprice1 * marCommBasic) / 100;
                                                                            // Basic markup is sc_basic percent of the fare plus
                                                                            // sc_flat. Example: fare 10000, sc_basic 1 and
                                                                            // sc_flat 100 give 100 + 100 = 200, held in
                                                                            // scharge1.
                                                                            marCommBasic += Convert.ToSingle(row["sc_flat"]);
                                                                            scharge1 = marCommBasic;
                                                                            if (Convert.ToString(row["markupaddin"]).ToUpper() == "BASIC")
                                                                                fareDetail.FarePrice = Convert.ToString(fareprice1 + scharge1);
                                                                            else if (Convert.ToString(row["markupaddin"]).ToUpper() == "TAX")
                                                                                fareDetail.Tax = Convert.ToString(tax + scharge1); ;
                                                                        }

                                                                        if (row["commissiontype"].ToString() == "Basic + YQ")
                                                                        {
                                                                            // Commission is taken on fareprice1, the fare before
                                                                            // any BASIC markup, so the markup above does not
                                                                            // raise it.
                                                                            float availabletemp = Convert.ToSingle(fareprice1.ToString());
                                                                            marCommBasic = Convert.ToSingle(row["basic"]);
                                                                            marCommBasic1 = Convert.ToSingle(row["yq"]);

                                                                            marCommBasic = (availabletemp * marCommBasic) / 100;
                                                                            marCommBasic1 = (availabletemp * marCommBasic1) / 100;

                                                                            agComm1 = marCommBasic + marCommBasic1 + Convert.ToSingle(row["com_flat"]);

                                                                            fareDetail.CommAmount = Convert.ToString(agComm1);
                                                                            fareDetail.CommAmountBasic = Convert.ToString(marCommBasic);
                                                                            fareDetail.CommAmountYQ = Convert.ToString(marCommBasic1);
                                                                            fareDetail.Discount = Convert.ToString(row["Discount"]);

                                                                        }
                                                                        else if (row["commissiontype"].ToString() == "Basic")
                                                                        {
                                                                            float availabletemp = Convert.ToSingle(fareprice1.ToString());
                                                                            marCommBasic = Convert.ToSingle(row["basic"]);
                                                                            marCommBasic = (availabletemp * marCommBasic) / 100;


                                                                            // The Basic commission ignores yq. CommAmountYQ
                                                                            // below repeats marCommBasic1, which may still hold
                                                                            // this row's sc_yq markup share or a value from an
                                                                            // earlier fare.
                                                                            agComm1 = marCommBasic + Convert.ToSingle(row["com_flat"]);

                                                                            fareDetail.CommAmount = Convert.ToString(agComm1);
                                                                            fareDetail.CommAmountBasic = Convert.ToString(marCommBasic);
                                                                            fareDetail.CommAmountYQ = Convert.ToString(marCommBasic1);
                                                                            fareDetail.Discount = Convert.ToString(row["Discount"]);
                                                                        }

                                                                        if (gstOnComm1)
                                                                        {
                                                                            gst1 = Convert.ToSingle(row["stax_per"]);
                                                                            gst1 = (agComm1 * gst1) / 100;
                                                                            // GST is taken on the full commission before TDS
                                                                            // reduces agComm1: commission 550 at stax_per 18
                                                                            // gives 99.
                                                                            fareDetail.GST = Convert.ToString(gst1);

                                                                        }
                                                                        else
                                                                        {
                                                                            fareDetail.GST = "0";
                                                                        }

                                                                        if (tdsA1)
                                                                        {
                                                                            tds1 = Convert.ToSingle(row["tds_per"]);
                                                                            agComm1 = agComm1 - gst1;
                                                                            // agComm1 is reduced in place before TDS is taken:
                                                                            // commission 550, GST 99 and tds_per 5 give (550 −
                                                                            // 99) × 5 / 100 = 22.55.
                                                                            tds1 = (agComm1 * tds1) / 100;
                                                                            fareDetail.TDS = Convert.ToString(tds1);
                                                                        }
                                                                        else
                                                                        {
                                                                            fareDetail.TDS = "0";
                                                                        }


                                                                        if (serCharge1)
                                                                        {
                                                                            // With the service charge switch on, the separate
                                                                            // ServiceCharge comes from the row's service_charge
                                                                            // column. That value replaces the markup held in
                                                                            // scharge1. The markup already folded into fare or
                                                                            // tax stays there, so the two can differ.
                                                                            scharge1 = Convert.ToSingle(row["service_charge"]);
                                                                            fareDetail.ServiceCharge = Convert.ToString(scharge1);
                                                                            if (serChargeGST1)
                                                                            {
                                                                                scharge_gst1 = Convert.ToSingle(row["stax_per"]);
                                                                                scharge_gst1 = (scharge1 * scharge_gst1) / 100;
                                                                                // Service charge GST is stax_per percent of the
                                                                                // service_charge column: 150 at 18 percent gives 27.
                                                                                fareDetail.ServiceChargeGST = Convert.ToString(scharge_gst1);
                                                                            }
                                                                            else
                                                                            {
                                                                                fareDetail.ServiceChargeGST = "0";
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            fareDetail.ServiceCharge = "0";
                                                                            fareDetail.ServiceChargeGST = "0";
                                                                        }
                                                                        // PromoDiscount is set to 0 for the matched row; no
                                                                        // promo amount is computed in this method.
                                                                        fareDetail.PromoDiscount = "0";
                                                                        break;
                                                                    }
                                                                    fareDetail.CommAmount = Convert.ToString(marCommBasic);
                                                                    fareDetail.GST = "0";
                                                                    fareDetail.TDS = "0";
                                                                    fareDetail.CommAmountBasic = Convert.ToString(marCommBasic);
                                                                    fareDetail.CommAmountYQ = Convert.ToString(marCommBasic1);
                                                                    fareDetail.Discount = "0";
                                                                    fareDetail.ServiceCharge = "0";
                                                                    fareDetail.ServiceChargeGST = "0";
                                                                    fareDetail.TotalFare = "0";
                                                                    fareDetail.PromoDiscount = "0";
                                                                }

                                                                if (info.PassengerTypeCode == "CNN")
                                                                    fareDetail.PaxType = "CHD";
                                                                else
                                                                    fareDetail.PaxType = info.PassengerTypeCode;
                                                                fareDetail.ClassOfService = "";
                                                                // FareBasisCode is the matched fare's own basis
                                                                // code.
                                                                fareDetail.FareBasisCode = info.FareBasis;
                                                                // The fare key stored here is the fare rule's
                                                                // FareInfoRef and the pricing info's FareCalc joined
                                                                // by ";". The other save methods store the fare rule
                                                                // value instead.
                                                                fareDetail.ORGNLFareKey = info.FareRuleKey.FareInfoRef + ";" + apr.FareCalc;

                                                                fareDetail.ProductClass = "";

                                                                // This is the same total formula as the other save
                                                                // methods. A markup folded into FarePrice or Tax
                                                                // above enters the total through those two fields.
                                                                fareDetail.TotalFare = (Convert.ToSingle(fareDetail.FarePrice) + Convert.ToSingle(fareDetail.Tax) + Convert.ToSingle(fareDetail.ServiceCharge) + Convert.ToSingle(fareDetail.ServiceChargeGST) +
                                                                   Convert.ToSingle(fareDetail.GST) + Convert.ToSingle(fareDetail.TDS)
                                                                   - (Convert.ToSingle(fareDetail.CommAmount) + Convert.ToSingle(fareDetail.Discount))).ToString();

                                                                // FareID numbers the details added for this pricing
                                                                // info and continues after any zero-amount detail
                                                                // the catch added.
                                                                fareDetails.Add(fareDetail);

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // The journey key stored is the SegmentKeys string of
                                            // the journey row being processed.
                                            _policyDb.AddInParameter(objCmds, "@ORGNJourneyKey", DbType.String,
                                  journeyMain);

                                            // fareDetails holds the fares of the last solution
                                            // that contains the segment; an empty list still
                                            // yields an XML parameter.
                                            DataTable dt1 = Utilities.ToDataTable(fareDetails);
                                            MemoryStream stream = new MemoryStream();
                                            dt1.WriteXml(stream, true);
                                            stream.Seek(0, SeekOrigin.Begin);
                                            StreamReader sr = new StreamReader(stream);
                                            string xmlString = sr.ReadToEnd();

                                            _policyDb.AddInParameter(objCmds, "@XMLFareDetail", DbType.Xml,
                                            xmlString);

                                            DataTable dt11 = Utilities.ToDataTable(fp);
                                            MemoryStream stream1 = new MemoryStream();
                                            dt11.WriteXml(stream1, true);
                                            stream1.Seek(0, SeekOrigin.Begin);
                                            StreamReader sr1 = new StreamReader(stream1);
                                            string xmlString1 = sr1.ReadToEnd();



                                            _policyDb.AddInParameter(objCmds, "@XMLPenalty", DbType.Xml,
                                            xmlString1);




                                            // @AvailableSeats is the seat count from the last
                                            // pricing info processed. The per-fare counts are
                                            // inside the fare XML.
                                            _policyDb.AddInParameter(objCmds, "@AvailableSeats", DbType.String,
                                                                       availableSeats);
                                            // The flight row is written only after its fares and
                                            // penalties are serialized, one row per key that
                                            // matched a segment.
                                            _policyDb.ExecuteNonQuery(objCmds);

                                            objCmds.Dispose();




                                            break;
                                        }
                                    }

                                }
                                // Recalculates journey fares once all segment rows of this journey
                                // are written.
                                UpdateFlightJourneyFare(EnquiryNo, "TP", journey_id);
                            }


                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere, including a second failure inside UpdateFlightJourneyFare's
                // retry, ends the remaining journeys and is logged here.
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "InsertFlightEnquiryDetails");
            }

        }
        /// <summary>
        /// Same flow as SaveLowFareDEtails, with these differences: fares are picked by the
        /// segment's position inside its journey, taxes come from TaxInfo, and markup and the
        /// provider user name are stored as in InsertFlightEnquiryDetails.
        /// </summary>
        public void SaveLowFareDetailsNew(LowFareSearchRsp obj, string UID, string EnquiryNo)
        {
            try
            {
                string destination = "";
                string source = "";
                if (obj.BrandList != null)
                {
                    if (obj.BrandList.Length > 0)
                    {
                        foreach (Brand d in obj.BrandList)
                        {
                            string description = string.Empty;
                            DbCommand objCmds = _policyDb.GetStoredProcCommand("pSaveTravelPortFareDescription");
                            _policyDb.AddInParameter(objCmds, "@EnquiryNo", DbType.String,
                             EnquiryNo);
                            _policyDb.AddInParameter(objCmds, "@AirlineCode", DbType.String,
                              d.Carrier);
                            _policyDb.AddInParameter(objCmds, "@FareName", DbType.String,
                              d.Name);

                            foreach (var text in d.Text)
                            {
                                // Only texts of type "MarketingAgent" go into the description.
                                if (text.Type == "MarketingAgent")
                                    description = description + text.Value + "<br/>";
                            }
                            _policyDb.AddInParameter(objCmds, "@Description", DbType.String,
                              description);

                            _policyDb.ExecuteNonQuery(objCmds);
                            objCmds.Dispose();
                        }
                    }
                }


                AirService.typeBaseAirSegment[] segs = ((BaseAvailabilitySearchRsp)obj).AirSegmentList;
                List<AirService.typeBaseAirSegment> seglist = new List<AirService.typeBaseAirSegment>();
                List<AirService.Journey> jourlist = new List<AirService.Journey>();
                // Every item of Items is cast to AirPricingSolution; any other item type throws
                // and ends the save in the outer catch.
                IEnumerator priceSolution = ((AirSearchRsp)obj).Items.GetEnumerator();
                List<AirPricingSolution> priceSoultinList = new List<AirPricingSolution>();
                List<TravelPortAirSegment> travelist = new List<TravelPortAirSegment>();


                while (priceSolution.MoveNext())
                {
                    AirService.AirPricingSolution prisolution = (AirService.AirPricingSolution)priceSolution.Current;
                    priceSoultinList.Add(prisolution);
                }

                IEnumerator journeyitem = ((AirSearchRsp)obj).Items.GetEnumerator();
                int count = 0;
                // Journey selection uses the same first-solution rule as SaveLowFareDEtails, so
                // both methods pick the same set of journeys from the same response.
                foreach (AirService.typeBaseAirSegment item in segs)
                {
                    count = 0;
                    journeyitem = ((AirSearchRsp)obj).Items.GetEnumerator();
                    while (journeyitem.MoveNext())
                    {
                        if (count == 0)
                        {
                            AirService.AirPricingSolution prisolution = (AirService.AirPricingSolution)journeyitem.Current;

                            foreach (AirService.Journey journey in prisolution.Journey)
                            {
                                foreach (var item1 in journey.AirSegmentRef)
                                {
                                    if (item1.Key == item.Key)
                                    {
                                        if (!jourlist.Contains(journey))
                                            jourlist.Add(journey);
                                        count++;
                                    }
                                }

                            }

                        }
                    }
                }
                AirService.Journey[] journey1 = jourlist.ToArray();

                foreach (var segmentskey in journey1)
                {

                    string a = "pSaveFlightJourney";
                    DbCommand objCmd = _policyDb.GetStoredProcCommand(a);
                    _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String,
                      EnquiryNo);
                    // The journey id is used for every flight row of this journey and for the fare
                    // update after its segments.
                    int journey_id = Convert.ToInt32(_policyDb.ExecuteScalar(objCmd));

                    AirService.Journey journeyMain = segmentskey;
                    if (journeyMain != null)
                    {
                        foreach (var segkey in journeyMain.AirSegmentRef)
                        {
                            string segmentKey = segkey.Key;
                            Debug.WriteLine(segkey.Key);
                            string guidkey = System.Guid.NewGuid().ToString();
                            foreach (var segs1 in segs)
                            {
                                if (segs1.Key.CompareTo(segmentKey) == 0)
                                {
                                    foreach (AirService.Route routs in ((AirSearchRsp)obj).RouteList)
                                    {
                                        foreach (AirService.Leg lg in routs.Leg)
                                        {
                                            if (segs1.Group == lg.Group)
                                            {
                                                destination = lg.Destination;
                                                source = lg.Origin;
                                                break;
                                            }
                                        }
                                    }

                                    seglist.Add(segs1);
                                    // This variant sends the full departure and arrival times and
                                    // the provider user name as well as everything
                                    // SaveLowFareDEtails sends.
                                    DbCommand objCmds = _policyDb.GetStoredProcCommand(Constants.InsertFlightEnquiryDetails);
                                    _policyDb.AddInParameter(objCmds, "@FareBasisGuid", DbType.String,
                                     guidkey);
                                    _policyDb.AddInParameter(objCmds, "@JourneyNo", DbType.String,
                                      journey_id);
                                    _policyDb.AddInParameter(objCmds, "@OldEnquiryNo", DbType.String,
                                      "");
                                    _policyDb.AddInParameter(objCmds, "@EnquiryNo", DbType.String,
                                     EnquiryNo);
                                    _policyDb.AddInParameter(objCmds, "@OrgDestFrom", DbType.String,
                                     source);
                                    _policyDb.AddInParameter(objCmds, "@OrgDestTo", DbType.String,
                                      destination);



                                    _policyDb.AddInParameter(objCmds, "@DepartureLocation", DbType.String,
                                       segs1.Origin);
                                    _policyDb.AddInParameter(objCmds, "@ArrivalLocation", DbType.String,
                                     segs1.Destination);
                                    _policyDb.AddInParameter(objCmds, "@DepartureCityName", DbType.String,
                                   segs1.Origin);
                                    _policyDb.AddInParameter(objCmds, "@DepAirportCode", DbType.String,
                                     segs1.Origin);
                                    _policyDb.AddInParameter(objCmds, "@ArrivalCityName", DbType.String,
                                     segs1.Destination);
                                    _policyDb.AddInParameter(objCmds, "@ArrAirportCode", DbType.String,
                                     segs1.Destination);
                                    _policyDb.AddInParameter(objCmds, "@Distance", DbType.String,
                                     segs1.Distance);
                                    _policyDb.AddInParameter(objCmds, "@DistanceUnit", DbType.String,
                                    ((BaseAvailabilitySearchRsp)obj).DistanceUnits.ToString());


                                    AirService.FlightDetails flight = new AirService.FlightDetails();

                                    foreach (AirService.FlightDetails det in ((BaseAvailabilitySearchRsp)obj).FlightDetailsList)
                                    {
                                        if (det.Key == segs1.FlightDetailsRef[0].Key)
                                        {
                                            flight = det;
                                            break;
                                        }
                                    }
                                    _policyDb.AddInParameter(objCmds, "@DepartureTerminal", DbType.String,
                                      flight.OriginTerminal);
                                    _policyDb.AddInParameter(objCmds, "@ArrivalTerminal", DbType.String,
                                      flight.DestinationTerminal);


                                    DateTime dtDepart = Convert.ToDateTime(flight.DepartureTime);
                                    string depDate = dtDepart.ToString("M/d/yyyy", CultureInfo.InvariantCulture);
                                    string depTime = dtDepart.ToString("HH:mm");
                                    DateTime dtarr = Convert.ToDateTime(flight.ArrivalTime);
                                    string arrDate = dtarr.ToString("M/d/yyyy", CultureInfo.InvariantCulture);
                                    string arrTime = dtarr.ToString("HH:mm");

                                    // @DepFullDT and @ArrFullDT carry the parsed DateTime values,
                                    // which are in server local time when the source text had an
                                    // offset.
                                    _policyDb.AddInParameter(objCmds, "@DepFullDT", DbType.DateTime,
                                      dtDepart);


                                    _policyDb.AddInParameter(objCmds, "@ArrFullDT", DbType.DateTime,
                                      dtarr);

                                    // Rules are read once per segment, keyed on the flight's
                                    // departure time text.
                                    DataSet ds = GetUserStats("search.user@mail.example", flight.DepartureTime);
                                    _policyDb.AddInParameter(objCmds, "@Departure_Date", DbType.String,
                                     depDate);
                                    _policyDb.AddInParameter(objCmds, "@DepartureTime", DbType.String,
                                    depTime);


                                    _policyDb.AddInParameter(objCmds, "@Arrival_Date", DbType.String,
                                    arrDate);
                                    _policyDb.AddInParameter(objCmds, "@ArrivalTime", DbType.String,
                                    arrTime);

                                    _policyDb.AddInParameter(objCmds, "@MarketingCarrier", DbType.String,
                                     segs1.Carrier);
                                    _policyDb.AddInParameter(objCmds, "@OperatingCarrier", DbType.String,
                                    segs1.Carrier);
                                    _policyDb.AddInParameter(objCmds, "@FlightIdentification", DbType.String,
                                    segs1.FlightNumber);
                                    _policyDb.AddInParameter(objCmds, "@ValiDatingCarrier", DbType.String,
                                     segs1.Carrier);
                                    _policyDb.AddInParameter(objCmds, "@AirLineName", DbType.String,
                                     segs1.Carrier);
                                    // ORGNLFlightKey gets the FlightDetails key here, as in
                                    // SaveLowFareDEtails.
                                    _policyDb.AddInParameter(objCmds, "@ORGNLFlightKey", DbType.String,
                                    flight.Key);
                                    _policyDb.AddInParameter(objCmds, "@Leg", DbType.String,
                                    ((AirSearchRsp)obj).RouteList[0].Leg.Length);
                                    _policyDb.AddInParameter(objCmds, "@Provider", DbType.String,
                                    "TP");
                                    _policyDb.AddInParameter(objCmds, "@ServiceCode", DbType.String,
                                    "TP");


                                    TimeSpan difference = dtarr.Subtract(dtDepart);
                                    int DaysBetween = difference.Days;
                                    double SecondsBetween = difference.TotalSeconds % 86400;
                                    // Duration uses total hours, so 26 h 15 min is stored as
                                    // "26:15" instead of being cut to the first five characters of
                                    // the TimeSpan text.
                                    int HoursInPartialDay = (int)difference.TotalHours;
                                    int MinutesInPartialHour = (int)(SecondsBetween / 60) % 60;
                                    string timedifference = string.Format("{0:00}:{1:00}", HoursInPartialDay, MinutesInPartialHour);
                                    _policyDb.AddInParameter(objCmds, "@Tot_Dur", DbType.String,
                                    timedifference);
                                    _policyDb.AddInParameter(objCmds, "@TripType", DbType.String,
                                    DBNull.Value);
                                    _policyDb.AddInParameter(objCmds, "@EQ", DbType.String,
                                    flight.Equipment);
                                    _policyDb.AddInParameter(objCmds, "@Stops", DbType.String,
                                    ((journeyMain.AirSegmentRef.Length - 1).ToString()) + "- Stops");
                                    _policyDb.AddInParameter(objCmds, "@Trip", DbType.String,
                                      "D");
                                    _policyDb.AddInParameter(objCmds, "@Sector", DbType.String,
                                    segs1.Origin + ":" + segs1.Destination);
                                    _policyDb.AddInParameter(objCmds, "@Currency", DbType.String,
                                    "INR");


                                    _policyDb.AddInParameter(objCmds, "@MarriageGrp", DbType.String,
                                    segs1.Group);
                                    _policyDb.AddInParameter(objCmds, "@AirLineCode", DbType.String,
                                    segs1.Carrier);
                                    _policyDb.AddInParameter(objCmds, "@ProviderUsername", DbType.String,
                                  UID);
                                    List<FareDetail> fareDetails = new List<FareDetail>();
                                    string journeyKey = "";
                                    int availableSeats = 0;
                                    string FareReturn = "";
                                    float marCommBasic = 0;
                                    float marCommBasic1 = 0;
                                    float agComm1 = 0;
                                    float gst1 = 0;
                                    float tds1 = 0;
                                    float scharge1 = 0;
                                    float scharge_gst1 = 0;

                                    bool gstOnComm1 = false;
                                    bool gstOnSCharge1 = false;
                                    bool serCharge1 = false;
                                    bool tdsA1 = false;
                                    bool serChargeGST1 = false;
                                    _policyDb.AddInParameter(objCmds, "@FareBasis", DbType.String,
                           null);

                                    FareDetail fareDetail = new FareDetail();
                                    List<AirFlightPenalty> fp = new List<AirFlightPenalty>();
                                    // priceSolutionIndex becomes the segment's position inside the
                                    // journey that holds it. InsertFlightEnquiryDetails uses its
                                    // position in the solution's flat key list instead.
                                    int priceSolutionIndex = -1;
                                    int journeyIndex = -1;
                                    foreach (AirService.AirPricingSolution segkey1 in priceSoultinList)
                                    {
                                        bool check = false;
                                        // fareCount numbers the details within each pricing info
                                        // and restarts at 0 for the next one.
                                        int fareCount;
                                        // This is reset before each pricing solution, so after the
                                        // loop it holds the segment's position within the journey
                                        // that holds it, or -1.
                                        priceSolutionIndex = -1;
                                        foreach (var j in segkey1.Journey)
                                        {
                                            // journeyKey changes only for journeys that hold the
                                            // segment, so a later solution without the segment
                                            // leaves the last found key list in place. That value
                                            // is written as @ORGNJourneyKey.
                                            if (j.AirSegmentRef.Any(p => p.Key == segkey.Key)) journeyKey = string.Join(",", j.AirSegmentRef.Select(p => p.Key));
                                            journeyIndex = j.AirSegmentRef.Length;
                                            for (int l = 0; l < j.AirSegmentRef.Length; l++)
                                            {
                                                // If the segment appears in more than one journey of
                                                // the same solution, the position from the last such
                                                // journey wins.
                                                if (j.AirSegmentRef[l].Key == segkey.Key)
                                                {
                                                    priceSolutionIndex = l;
                                                    check = true;
                                                }
                                            }

                                        }

                                        fareCount = 0;
                                        if (check == true)
                                        {
                                            fareDetails = new List<FareDetail>();
                                            // fareDetails was cleared once for this solution; each
                                            // pricing info then adds its own details to it.
                                            foreach (AirService.AirPricingInfo apr in segkey1.AirPricingInfo)
                                            {
                                                availableSeats = 0;
                                                fareCount = 0;

                                                AirService.FareInfoRef fare = null;
                                                try
                                                {
                                                    // Fare refs are picked by the segment's position
                                                    // within its journey. For example, the second
                                                    // segment of a journey uses FareInfoRef[1].
                                                    fare = apr.FareInfoRef[priceSolutionIndex];
                                                }
                                                catch (Exception ex)
                                                {
                                                    // Any index outside FareInfoRef, including -1, lands
                                                    // here. The first fare ref is used, seats are read
                                                    // for it, and a zero-amount detail is added ahead of
                                                    // the full detail built below for the same ref.
                                                    InsertErrorLogs(124, "TravelPortDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "SaveLowFareDetailsNew");
                                                    fare = apr.FareInfoRef[0];
                                                    // Seats for the fallback ref are read here so the
                                                    // zero-amount detail shows them; the lookup after
                                                    // the catch reads them again for the full detail.
                                                    foreach (BookingInfo book in apr.BookingInfo)
                                                    {
                                                        if (book.SegmentRef == segkey.Key && book.FareInfoRef == fare.Key)
                                                        {
                                                            availableSeats = Convert.ToInt32(book.BookingCount);
                                                        }
                                                    }

                                                    foreach (FareInfo info in ((BaseAvailabilitySearchRsp)obj).FareInfoList)
                                                    {
                                                        if (info.Key == fare.Key)
                                                        {
                                                            fareDetail = new FareDetail();
                                                            fareCount++;
                                                            fareDetail.FareID = Convert.ToString(fareCount);
                                                            fareDetail.FarePrice = "0";
                                                            fareDetail.Tax = "0";
                                                            fareDetail.AvailableSeats = Convert.ToString(availableSeats);
                                                            if (info.PassengerTypeCode == "CNN")
                                                                fareDetail.PaxType = "CHD";
                                                            else
                                                                fareDetail.PaxType = info.PassengerTypeCode;
                                                            fareDetail.ClassOfService = "";
                                                            fareDetail.FareBasisCode = "";
                                                            fareDetail.ORGNLFareKey = "";
                                                            fareDetail.ProductClass = "";
                                                            fareDetail.CommAmount = "0";
                                                            fareDetail.GST = "0";
                                                            fareDetail.TDS = "0";
                                                            fareDetail.CommAmountBasic = "0";
                                                            fareDetail.CommAmountYQ = "0";
                                                            fareDetail.Discount = "0";
                                                            fareDetail.ServiceCharge = "0";
                                                            fareDetail.ServiceChargeGST = "0";
                                                            fareDetail.TotalFare = "0";
                                                            fareDetail.PromoDiscount = "0";

                                                            fareDetails.Add(fareDetail);
                                                        }
                                                    }
                                                }
                                                // The FareInfo that matches the chosen ref supplies
                                                // the penalties and the full fare detail.
                                                foreach (FareInfo info in ((BaseAvailabilitySearchRsp)obj).FareInfoList)
                                                {
                                                    if (info.Key == fare.Key)
                                                    {

                                                        foreach (AirService.typeFarePenalty cp in apr.ChangePenalty)
                                                        {
                                                            AirFlightPenalty ap = new AirFlightPenalty();
                                                            ap.FareKey = info.FareRuleKey.Value;
                                                            ap.type = "Change";
                                                            if (cp.Amount != null)
                                                                ap.amount = cp.Amount.Substring(3);
                                                            else
                                                                ap.amount = "0";
                                                            ap.percentage = cp.Percentage;
                                                            ap.penaltyApplies = cp.PenaltyApplies;
                                                            fp.Add(ap);
                                                        }

                                                        foreach (AirService.typeFarePenalty cp in apr.CancelPenalty)
                                                        {
                                                            AirFlightPenalty ap = new AirFlightPenalty();
                                                            ap.FareKey = info.FareRuleKey.Value;
                                                            ap.type = "Cancel";
                                                            if (cp.Amount != null)
                                                                ap.amount = cp.Amount.Substring(3);
                                                            else
                                                                ap.amount = "0";
                                                            ap.percentage = cp.Percentage;
                                                            ap.penaltyApplies = cp.PenaltyApplies;
                                                            fp.Add(ap);
                                                        }


                                                        float tax = 0;

                                                        // TaxInfo is summed only for the first segment of a
                                                        // journey, so the pricing info's taxes are counted
                                                        // once per journey and other segments carry 0 tax.
                                                        if (priceSolutionIndex == 0)
                                                        {
                                                            foreach (AirService.typeTaxInfo ty in apr.TaxInfo)
                                                            {
                                                                tax = tax + Convert.ToSingle(ty.Amount.Substring(3));
                                                            }
                                                        }


                                                        // Seats are read again for the chosen ref with the
                                                        // same lookup, so the full detail gets the same
                                                        // count as the catch path found.
                                                        foreach (BookingInfo book in apr.BookingInfo)
                                                        {
                                                            if (book.SegmentRef == segkey.Key && book.FareInfoRef == fare.Key)
                                                            {
                                                                availableSeats = Convert.ToInt32(book.BookingCount);
                                                            }
                                                        }

                                                        fareDetail = new FareDetail();
                                                        fareCount++;
                                                        // fareCount continues after any zero-amount entry,
                                                        // so a pricing info that used the fallback yields
                                                        // FareID 1 and 2.
                                                        fareDetail.FareID = Convert.ToString(fareCount);
                                                        fareDetail.CommAmount = Convert.ToString(marCommBasic);
                                                        fareDetail.GST = "0";
                                                        fareDetail.TDS = "0";
                                                        fareDetail.CommAmountBasic = Convert.ToString(marCommBasic);
                                                        fareDetail.CommAmountYQ = Convert.ToString(marCommBasic1);
                                                        fareDetail.Discount = "0";
                                                        fareDetail.ServiceCharge = "0";
                                                        fareDetail.ServiceChargeGST = "0";
                                                        fareDetail.TotalFare = "0";
                                                        fareDetail.PromoDiscount = "0";

                                                        float fareprice1 = 0;
                                                        // fareprice1 is the unmarked fare; both the markup
                                                        // and the commission start from it.
                                                        fareprice1 = Convert.ToSingle(info.Amount.Substring(3));
                                                        fareDetail.FarePrice = fareprice1.ToString();
                                                        fareDetail.Tax = tax.ToString();
                                                        fareDetail.AvailableSeats = Convert.ToString(availableSeats);
                                                        // The rule rows are matched and broken out of
                                                        // exactly as in InsertFlightEnquiryDetails: the
                                                        // first row with the carrier and trip "D" sets the
                                                        // amounts, and earlier rows reset them.
                                                        foreach (DataRow dr in ds.Tables[0].Rows)
                                                        {
                                                            if (ds.Tables[1].Rows.Count > 0)
                                                            {
                                                                DataRow dr1 = ds.Tables[1].Rows[0];
                                                                gstOnComm1 = Convert.ToBoolean(dr1["GstonCommApply"]);
                                                                gstOnSCharge1 = Convert.ToBoolean(dr1["GstonPromocodeApply"]);
                                                                tdsA1 = Convert.ToBoolean(dr1["TdsApply"]);
                                                                serCharge1 = Convert.ToBoolean(dr1["ServiceChgApply"]);
                                                                serChargeGST1 = Convert.ToBoolean(dr1["GSTonSchg_MfeeApply"]);

                                                            }

                                                            if (dr["airlinecode"].ToString() == segs1.Carrier && dr["trip"].ToString() == "D")
                                                            {

                                                                fareDetail.FarePrice = fareprice1.ToString();
                                                                fareDetail.Tax = tax.ToString();


                                                                // The markup goes into the fare for BASIC and into
                                                                // the tax for TAX, compared case-insensitively.
                                                                // Example: a markup of 200 on a fare of 10000 gives
                                                                // FarePrice 10200 for BASIC.
                                                                if (dr["sc_type"].ToString() == "Basic + YQ")
                                                                {
                                                                    marCommBasic = Convert.ToSingle(dr["sc_basic"]);
                                                                    marCommBasic1 = Convert.ToSingle(dr["sc_yq"]);
                                                                    marCommBasic = (fareprice1 * marCommBasic) / 100;
                                                                    marCommBasic1 = (fareprice1 * marCommBasic1) / 100;
                                                                    scharge1 = marCommBasic + marCommBasic1 + Convert.ToSingle(dr["sc_flat"]);
                                                                    // markupaddin decides where the markup goes. With a
                                                                    // value other than BASIC or TAX, the markup is
                                                                    // computed but added to neither field.
                                                                    if (Convert.ToString(dr["markupaddin"]).ToUpper() == "BASIC")
                                                                        fareDetail.FarePrice = Convert.ToString(fareprice1 + scharge1);
                                                                    else if (Convert.ToString(dr["markupaddin"]).ToUpper() == "TAX")
                                                                        fareDetail.Tax = Convert.ToString(tax + scharge1); ;
                                                                }
                                                                else if (dr["sc_type"].ToString() == "Basic")
                                                                {
                                                                    marCommBasic = Convert.ToSingle(dr["sc_basic"]);
                                                                    marCommBasic = (fareprice1 * marCommBasic) / 100;
                                                                    marCommBasic += Convert.ToSingle(dr["sc_flat"]);
                                                                    scharge1 = marCommBasic;
                                                                    if (Convert.ToString(dr["markupaddin"]).ToUpper() == "BASIC")
                                                                        fareDetail.FarePrice = Convert.ToString(fareprice1 + scharge1);
                                                                    else if (Convert.ToString(dr["markupaddin"]).ToUpper() == "TAX")
                                                                        fareDetail.Tax = Convert.ToString(tax + scharge1); ;
                                                                }

                                                                if (dr["commissiontype"].ToString() == "Basic + YQ")
                                                                {
                                                                    // Commission is taken on the fare before any markup.
                                                                    float availabletemp = Convert.ToSingle(fareprice1.ToString());
                                                                    marCommBasic = Convert.ToSingle(dr["basic"]);
                                                                    marCommBasic1 = Convert.ToSingle(dr["yq"]);

                                                                    marCommBasic = (availabletemp * marCommBasic) / 100;
                                                                    marCommBasic1 = (availabletemp * marCommBasic1) / 100;

                                                                    agComm1 = marCommBasic + marCommBasic1 + Convert.ToSingle(dr["com_flat"]);

                                                                    fareDetail.CommAmount = Convert.ToString(agComm1);
                                                                    fareDetail.CommAmountBasic = Convert.ToString(marCommBasic);
                                                                    fareDetail.CommAmountYQ = Convert.ToString(marCommBasic1);
                                                                    fareDetail.Discount = Convert.ToString(dr["Discount"]);

                                                                }
                                                                else if (dr["commissiontype"].ToString() == "Basic")
                                                                {
                                                                    float availabletemp = Convert.ToSingle(fareprice1.ToString());
                                                                    marCommBasic = Convert.ToSingle(dr["basic"]);
                                                                    marCommBasic = (availabletemp * marCommBasic) / 100;


                                                                    agComm1 = marCommBasic + Convert.ToSingle(dr["com_flat"]);

                                                                    fareDetail.CommAmount = Convert.ToString(agComm1);
                                                                    fareDetail.CommAmountBasic = Convert.ToString(marCommBasic);
                                                                    fareDetail.CommAmountYQ = Convert.ToString(marCommBasic1);
                                                                    fareDetail.Discount = Convert.ToString(dr["Discount"]);
                                                                }

                                                                if (gstOnComm1)
                                                                {
                                                                    gst1 = Convert.ToSingle(dr["stax_per"]);
                                                                    gst1 = (agComm1 * gst1) / 100;
                                                                    fareDetail.GST = Convert.ToString(gst1);

                                                                }
                                                                else
                                                                {
                                                                    fareDetail.GST = "0";
                                                                }

                                                                if (tdsA1)
                                                                {
                                                                    tds1 = Convert.ToSingle(dr["tds_per"]);
                                                                    agComm1 = agComm1 - gst1;
                                                                    tds1 = (agComm1 * tds1) / 100;
                                                                    fareDetail.TDS = Convert.ToString(tds1);
                                                                }
                                                                else
                                                                {
                                                                    fareDetail.TDS = "0";
                                                                }


                                                                // The service_charge column replaces the markup
                                                                // value in scharge1 for the separate ServiceCharge
                                                                // field.
                                                                if (serCharge1)
                                                                {
                                                                    scharge1 = Convert.ToSingle(dr["service_charge"]);
                                                                    fareDetail.ServiceCharge = Convert.ToString(scharge1);
                                                                    if (serChargeGST1)
                                                                    {
                                                                        scharge_gst1 = Convert.ToSingle(dr["stax_per"]);
                                                                        scharge_gst1 = (scharge1 * scharge_gst1) / 100;
                                                                        fareDetail.ServiceChargeGST = Convert.ToString(scharge_gst1);
                                                                    }
                                                                    else
                                                                    {
                                                                        fareDetail.ServiceChargeGST = "0";
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    fareDetail.ServiceCharge = "0";
                                                                    fareDetail.ServiceChargeGST = "0";
                                                                }
                                                                fareDetail.PromoDiscount = "0";
                                                                break;


                                                            }
                                                            fareDetail.CommAmount = Convert.ToString(marCommBasic);
                                                            fareDetail.GST = "0";
                                                            fareDetail.TDS = "0";
                                                            fareDetail.CommAmountBasic = Convert.ToString(marCommBasic);
                                                            fareDetail.CommAmountYQ = Convert.ToString(marCommBasic1);
                                                            fareDetail.Discount = "0";
                                                            fareDetail.ServiceCharge = "0";
                                                            fareDetail.ServiceChargeGST = "0";
                                                            fareDetail.TotalFare = "0";
                                                            fareDetail.PromoDiscount = "0";

                                                        }
                                                        if (info.PassengerTypeCode == "CNN")
                                                            fareDetail.PaxType = "CHD";
                                                        else
                                                            fareDetail.PaxType = info.PassengerTypeCode;
                                                        fareDetail.ClassOfService = "";
                                                        fareDetail.FareBasisCode = info.FareBasis;
                                                        // ORGNLFareKey is the rule key value here, as in
                                                        // SaveLowFareDEtails, rather than the FareInfoRef
                                                        // and FareCalc pair that InsertFlightEnquiryDetails
                                                        // stores.
                                                        fareDetail.ORGNLFareKey = info.FareRuleKey.Value;

                                                        fareDetail.ProductClass = "";

                                                        // The total is fare + tax + service charge + its GST
                                                        // + GST + TDS − (commission + discount), using the
                                                        // fields as set above, markup included.
                                                        fareDetail.TotalFare = (Convert.ToSingle(fareDetail.FarePrice) + Convert.ToSingle(fareDetail.Tax) + Convert.ToSingle(fareDetail.ServiceCharge) + Convert.ToSingle(fareDetail.ServiceChargeGST) +
                                                            Convert.ToSingle(fareDetail.GST) + Convert.ToSingle(fareDetail.TDS)
                                                            - (Convert.ToSingle(fareDetail.CommAmount) + Convert.ToSingle(fareDetail.Discount))).ToString();



                                                        fareDetails.Add(fareDetail);


                                                    }
                                                }

                                            }
                                        }
                                    }
                                    // journeyKey holds the joined keys of the journey that holds the
                                    // segment.
                                    _policyDb.AddInParameter(objCmds, "@ORGNJourneyKey", DbType.String,
                                   journeyKey);

                                    DataTable dt1 = Utilities.ToDataTable(fareDetails);
                                    MemoryStream stream = new MemoryStream();
                                    dt1.WriteXml(stream, true);
                                    stream.Seek(0, SeekOrigin.Begin);
                                    StreamReader sr = new StreamReader(stream);
                                    string xmlString = sr.ReadToEnd();

                                    _policyDb.AddInParameter(objCmds, "@XMLFareDetail", DbType.Xml,
                                    xmlString);

                                    DataTable dt11 = Utilities.ToDataTable(fp);
                                    MemoryStream stream1 = new MemoryStream();
                                    dt11.WriteXml(stream1, true);
                                    stream1.Seek(0, SeekOrigin.Begin);
                                    StreamReader sr1 = new StreamReader(stream1);
                                    string xmlString1 = sr1.ReadToEnd();



                                    _policyDb.AddInParameter(objCmds, "@XMLPenalty", DbType.Xml,
                                    xmlString1);




                                    // @AvailableSeats carries the last seat count computed for
                                    // this segment.
                                    _policyDb.AddInParameter(objCmds, "@AvailableSeats", DbType.String,
                                                               availableSeats);
                                    _policyDb.ExecuteNonQuery(objCmds);

                                    objCmds.Dispose();







                                    // Only the first AirSegmentList entry with the key is saved;
                                    // this break leaves the segment scan.
                                    break;
                                }
                            }

                        }







                    }
                    // Recalculates stored fares once per journey, after all of its segment rows
                    // are written.
                    UpdateFlightJourneyFare(EnquiryNo, "TP", journey_id);
                }
            }
            catch (Exception ex)
            {
                // The summary of this log row reads SaveLowFareDEtails, the same text the other
                // method logs, so entries from the two methods share that label.
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetAvailableFlights", ex.Message, EnquiryNo, "SaveLowFareDEtails");

            }

        }
        /// <summary>
        /// Recalculates stored fares for one journey, with a timeout of 1000 seconds. On any
        /// failure the error is logged and the same call is retried once with a fresh command. A
        /// second failure is not caught and reaches the caller.
        /// </summary>
        public void UpdateFlightJourneyFare(string EnquiryNo, string Type, int JourneyNo)
        {
            try
            {
                System.Data.Common.DbCommand objcmd1 = _policyDb.GetStoredProcCommand("pUpdateFlightJourneyFare");
                // CommandTimeout is in seconds, so 1000 allows 16 minutes 40 seconds before the
                // provider raises a timeout. A timeout lands in the catch and triggers the retry.
                objcmd1.CommandTimeout = 1000;
                _policyDb.AddInParameter(objcmd1, "@EnquiryNo", DbType.String,
                EnquiryNo);
                _policyDb.AddInParameter(objcmd1, "@Type", DbType.String,
             Type);
                // JourneyNo is an int passed with DbType.String, so it reaches the procedure as
                // text.
                _policyDb.AddInParameter(objcmd1, "@JourneyNo", DbType.String,
             JourneyNo);

                _policyDb.ExecuteNonQuery(objcmd1);
            }
            catch (Exception ex)
            {
                // The first failure is logged before the retry, so even a retry that succeeds
                // leaves one log row.
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "UpdateFlightJourneyFare");
                // The retry builds a new command with the same timeout and parameters, because
                // objcmd1 from the try is not in scope here.
                System.Data.Common.DbCommand objcmd1 = _policyDb.GetStoredProcCommand("pUpdateFlightJourneyFare");
                objcmd1.CommandTimeout = 1000;
                _policyDb.AddInParameter(objcmd1, "@EnquiryNo", DbType.String,
                EnquiryNo);
                _policyDb.AddInParameter(objcmd1, "@Type", DbType.String,
             Type);
                _policyDb.AddInParameter(objcmd1, "@JourneyNo", DbType.String,
             JourneyNo);

                _policyDb.ExecuteNonQuery(objcmd1);
            }
        }


        /// <summary>
        /// Runs the journey details update for an enquiry and type with the provider's default
        /// command timeout. A failure is logged and neither retried nor rethrown, unlike
        /// UpdateFlightJourneyFare, so the caller cannot tell whether the update ran.
        /// </summary>
        public void UpdateFlightJourneyDetails(string EnquiryNo, string Type)
        {
            try
            {
                System.Data.Common.DbCommand objcmd1 = _policyDb.GetStoredProcCommand("pUpdateFlightJourneyDetails");
                _policyDb.AddInParameter(objcmd1, "@EnquiryNo", DbType.String,
                EnquiryNo);
                _policyDb.AddInParameter(objcmd1, "@Type", DbType.String,
             Type);

                _policyDb.ExecuteNonQuery(objcmd1);
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "UpdateFlightJourneyDetails");

            }
        }
        public void SaveLowFareResponse(LowFareSearchRsp obj, string EnquiryNo)
        {
            // count holds the 1-based journey number written on each journey row. It is declared
            // outside the try but set only inside the solution loop.
            int count = 0;
            try
            {
                // The table name becomes the row element name in the XML sent as @XMLJoruney.
                DataTable dtjourney = new DataTable("Joruney");
                dtjourney.Columns.Add("JourneyNo", typeof(int));
                dtjourney.Columns.Add("SegmentKey", typeof(string));
                dtjourney.Columns.Add("TravelTime", typeof(string));
                DataRow dr = null;
                DbCommand objCmd = _policyDb.GetStoredProcCommand("pSaveLowFareShopEnquiryResponse");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                _policyDb.AddInParameter(objCmd, "@CommandHistory", DbType.String,
                  obj.CommandHistory);
                _policyDb.AddInParameter(objCmd, "@CurrencyType", DbType.String,
                   obj.CurrencyType);
                _policyDb.AddInParameter(objCmd, "@DistanceUnits", DbType.String,
                  obj.DistanceUnits);
                _policyDb.AddInParameter(objCmd, "@TraceId", DbType.String,
                   obj.TraceId);
                _policyDb.AddInParameter(objCmd, "@TransactionId", DbType.String,
                   obj.TransactionId);
                _policyDb.AddOutParameter(objCmd, "@ReturnId", DbType.Int32, 32);
                // All flight details of the response go to the master row as one XML string under
                // the table name FlightDetails.
                DataTable dtFlights = Utilities.ToDataTable(obj.FlightDetailsList);
                dtFlights.TableName = "FlightDetails";
                MemoryStream stream = new MemoryStream();
                dtFlights.WriteXml(stream, true);
                stream.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(stream);
                string xmlString = sr.ReadToEnd();
                // Every XML string in this method goes with DbType.String, whereas the search save
                // methods send their fare and penalty XML with DbType.Xml.
                _policyDb.AddInParameter(objCmd, "@XMLFlights", DbType.String,
                   xmlString);
                _policyDb.ExecuteNonQuery(objCmd);
                // @ReturnId is read only after ExecuteNonQuery, because output values are filled
                // when the command runs.
                string ReturnResponseId = Convert.ToString(_policyDb.GetParameterValue(objCmd, "@ReturnId"));
                AirService.Brand[] brandlist = obj.BrandList;

                AirService.Route[] routelist = ((AirSearchRsp)obj).RouteList;
                // RouteList must be non-null; a null list throws here and stops the save.
                if (routelist.Length > 0)
                {
                    foreach (AirService.Route route in routelist)
                    {
                        // One route row is written per route, with its legs as XML, tied to the
                        // master id.
                        DbCommand objCmds = _policyDb.GetStoredProcCommand("pSaveLowFareRoutes");

                        AirService.Leg[] legs = route.Leg;
                        // The route's legs become one XML string under the table name Leg.
                        DataTable dtlGGggl = Utilities.ToDataTable(legs);
                        dtlGGggl.TableName = "Leg";
                        MemoryStream stream12 = new MemoryStream();
                        dtlGGggl.WriteXml(stream12, true);
                        stream12.Seek(0, SeekOrigin.Begin);
                        StreamReader sr12 = new StreamReader(stream12);
                        string xmlString12 = sr12.ReadToEnd();

                        _policyDb.AddInParameter(objCmds, "@XMLLegs", DbType.String,
                   xmlString12);
                        _policyDb.AddInParameter(objCmds, "@RouteKey", DbType.String, route.Key);
                        // ReturnResponseId is the master row's id as text. Convert.ToString turns
                        // a null or DBNull output value into an empty string.
                        _policyDb.AddInParameter(objCmds, "@MasterId", DbType.String,
                 ReturnResponseId);
                        _policyDb.AddInParameter(objCmds, "@EnquiryNo", DbType.String,
               EnquiryNo);
                        _policyDb.ExecuteNonQuery(objCmds);
                        // These trace lines are written only in DEBUG builds.
                        Debug.WriteLine("Route Saved");
                    }

                }

                IEnumerator journeyitem = ((AirSearchRsp)obj).Items.GetEnumerator();
                while (journeyitem.MoveNext())
                {
                    // A non-solution item throws InvalidCastException here and stops the rest of
                    // the save.
                    AirService.AirPricingSolution j = (AirService.AirPricingSolution)journeyitem.Current;
                    DbCommand objCmds = _policyDb.GetStoredProcCommand("pSaveLowFareAirPriceSolution");
                    // ApproximateBasePrice has its currency code stripped without a null check, so
                    // it must be present. The other prices below send DBNull when missing.
                    _policyDb.AddInParameter(objCmds, "@ApproximateBasePrice", DbType.String,
                    j.ApproximateBasePrice.Substring(3));

                    _policyDb.AddInParameter(objCmds, "@MasterId", DbType.String,
                   ReturnResponseId);
                    _policyDb.AddInParameter(objCmds, "@EnquiryNo", DbType.String,
              EnquiryNo);
                    // Each optional price is sent without its three-letter currency prefix, or as
                    // DBNull when absent.
                    if (j.ApproximateFees != null)
                        _policyDb.AddInParameter(objCmds, "@ApproximateFees", DbType.String,
                 j.ApproximateFees.Substring(3));
                    else
                        _policyDb.AddInParameter(objCmds, "@ApproximateFees", DbType.String,
                 DBNull.Value);
                    if (j.ApproximateTaxes != null)
                        _policyDb.AddInParameter(objCmds, "@ApproximateTaxes", DbType.String,
                 j.ApproximateTaxes.Substring(3));
                    else
                        _policyDb.AddInParameter(objCmds, "@ApproximateTaxes", DbType.String,
                 DBNull.Value);
                    if (j.ApproximateTotalPrice != null)
                        _policyDb.AddInParameter(objCmds, "@ApproximateTotalPrice", DbType.String,
           j.ApproximateTotalPrice.Substring(3));
                    else
                        _policyDb.AddInParameter(objCmds, "@ApproximateTotalPrice", DbType.String,
               DBNull.Value);
                    if (j.BasePrice != null)
                        _policyDb.AddInParameter(objCmds, "@BasePrice", DbType.String,
            j.BasePrice.Substring(3));
                    else
                        _policyDb.AddInParameter(objCmds, "@BasePrice", DbType.String,
            DBNull.Value);
                    // CompleteItinerary and the other plain fields below are passed as given,
                    // without stripping or formatting.
                    _policyDb.AddInParameter(objCmds, "@CompleteItinerary", DbType.String,
            j.CompleteItinerary);
                    if (j.EquivalentBasePrice != null)
                        _policyDb.AddInParameter(objCmds, "@EquivalentBasePrice", DbType.String,
           j.EquivalentBasePrice.Substring(3));
                    else
                        _policyDb.AddInParameter(objCmds, "@EquivalentBasePrice", DbType.String,
           DBNull.Value);
                    if (j.Fees != null)
                        _policyDb.AddInParameter(objCmds, "@Fees", DbType.String,
          j.Fees.Substring(3));
                    else
                        _policyDb.AddInParameter(objCmds, "@Fees", DbType.String,
          DBNull.Value);
                    _policyDb.AddInParameter(objCmds, "@Key", DbType.String,
          j.Key);

                    // QuoteDate is passed as its own value here, while SaveFullAirPriceResponse
                    // formats it as M/d/yyyy first.
                    _policyDb.AddInParameter(objCmds, "@QuoteDate", DbType.String,
        j.QuoteDate);
                    _policyDb.AddInParameter(objCmds, "@Services", DbType.String,
              j.Services);
                    if (j.Taxes != null)
                        _policyDb.AddInParameter(objCmds, "@Taxes", DbType.String,
               j.Taxes.Substring(3));
                    else
                        _policyDb.AddInParameter(objCmds, "@Taxes", DbType.String,
               DBNull.Value);
                    if (j.TotalPrice != null)
                        _policyDb.AddInParameter(objCmds, "@TotalPrice", DbType.String,
           j.TotalPrice.Substring(3));
                    else
                        _policyDb.AddInParameter(objCmds, "@TotalPrice", DbType.String,
               DBNull.Value);





                    _policyDb.AddOutParameter(objCmds, "@ReturnId", DbType.Int32, 32);

                    // The solution's leg refs go as one XML string under the table name LegRef.
                    AirService.LegRef[] legref = j.LegRef;
                    DataTable dtlGGggl = Utilities.ToDataTable(legref);
                    dtlGGggl.TableName = "LegRef";
                    MemoryStream stream12 = new MemoryStream();
                    dtlGGggl.WriteXml(stream12, true);
                    stream12.Seek(0, SeekOrigin.Begin);
                    StreamReader sr12 = new StreamReader(stream12);
                    string xmlString12 = sr12.ReadToEnd();

                    _policyDb.AddInParameter(objCmds, "@XMLLegRefs", DbType.String,
               xmlString12);

                    // JourneyNo is the 1-based position of the journey inside its pricing
                    // solution, and each of its segment keys becomes one row.
                    dtjourney.Clear();
                    // The journey table was cleared just before this loop, so each solution's XML
                    // holds only its own journeys.
                    for (int k = 0; k < j.Journey.Length; k++)
                    {
                        count = k + 1;
                        // Example: journeys [A, B] and [C] give the rows (1, A), (1, B) and (2,
                        // C), each carrying its journey's TravelTime.
                        foreach (var journey in j.Journey[k].AirSegmentRef)
                        {
                            dr = dtjourney.NewRow();
                            dr["JourneyNo"] = count;
                            dr["SegmentKey"] = journey.Key;
                            dr["TravelTime"] = j.Journey[k].TravelTime;
                            dtjourney.Rows.Add(dr);
                        }
                    }
                    MemoryStream stream1 = new MemoryStream();
                    dtjourney.WriteXml(stream1, true);
                    stream1.Seek(0, SeekOrigin.Begin);
                    StreamReader sr1 = new StreamReader(stream1);
                    string xmlString1 = sr1.ReadToEnd();

                    _policyDb.AddInParameter(objCmds, "@XMLJoruney", DbType.String,
               xmlString1);
                    // Each solution is written together with its leg refs and journeys in one
                    // call.
                    _policyDb.ExecuteNonQuery(objCmds);
                    Debug.WriteLine("AirPricingSolution Saved");
                }

                List<AirService.typeBaseAirSegment> seglist = new List<AirService.typeBaseAirSegment>();

                AirService.typeBaseAirSegment[] segs = ((BaseAvailabilitySearchRsp)obj).AirSegmentList;
                // Every segment gets its own call with three XML strings: its detail refs, its
                // availability info and the segment itself.
                foreach (AirService.typeBaseAirSegment item in segs)
                {
                    Debug.WriteLine("AirSegments Saved");
                    DbCommand objCmds = _policyDb.GetStoredProcCommand("pSaveLowFareAirSegments");

                    _policyDb.AddInParameter(objCmds, "@MasterId", DbType.String,
                  ReturnResponseId);
                    _policyDb.AddInParameter(objCmds, "@EnquiryNo", DbType.String,
            EnquiryNo);

                    // The segment is wrapped in a one-element list so it can go through the same
                    // DataTable conversion as the collections.
                    seglist = new List<AirService.typeBaseAirSegment>();


                    seglist.Add(item);
                    DataTable dtlGGggl3 = Utilities.ToDataTable(item.FlightDetailsRef);
                    dtlGGggl3.TableName = "FlightDetailsRef";
                    MemoryStream stream14 = new MemoryStream();
                    dtlGGggl3.WriteXml(stream14, true);
                    stream14.Seek(0, SeekOrigin.Begin);
                    StreamReader sr14 = new StreamReader(stream14);
                    string xmlString14 = sr14.ReadToEnd();

                    _policyDb.AddInParameter(objCmds, "@XMLFlightDetailsRef", DbType.String,
               xmlString14);
                    // AirAvailInfo is serialized the same way, reusing the stream and reader
                    // variables.
                    DataTable dtlGGggl4 = Utilities.ToDataTable(item.AirAvailInfo);
                    dtlGGggl4.TableName = "AirAvailInfo";
                    stream14 = new MemoryStream();
                    dtlGGggl4.WriteXml(stream14, true);
                    stream14.Seek(0, SeekOrigin.Begin);
                    sr14 = new StreamReader(stream14);
                    xmlString14 = sr14.ReadToEnd();

                    _policyDb.AddInParameter(objCmds, "@XMLAirAvailInfo", DbType.String,
               xmlString14);
                    DataTable dtlGGggl5 = Utilities.ToDataTable(seglist);
                    dtlGGggl5.TableName = "typeBaseAirSegment";
                    stream14 = new MemoryStream();
                    dtlGGggl5.WriteXml(stream14, true);
                    stream14.Seek(0, SeekOrigin.Begin);
                    sr14 = new StreamReader(stream14);
                    xmlString14 = sr14.ReadToEnd();

                    _policyDb.AddInParameter(objCmds, "@XMLSegments", DbType.String,
               xmlString14);

                    _policyDb.ExecuteNonQuery(objCmds);





                }
                // The three brand XML strings are declared outside the fare loop and set only when
                // a brand matches. A fare whose brand matches nothing sends the strings left by
                // the previous fare, and a first fare with no match sends empty strings.
                string description = "";
                string description1 = "";
                string description2 = "";
                // A null FareInfoList throws in the foreach and stops the fare rows.
                AirService.FareInfo[] fareslist = ((BaseAvailabilitySearchRsp)obj).FareInfoList;

                    foreach (AirService.FareInfo fares in fareslist)
                    {
                        Debug.WriteLine("FareInfo Saved");
                        DbCommand objCmds = _policyDb.GetStoredProcCommand("pSaveLowFareAirFareInfo");

                        _policyDb.AddInParameter(objCmds, "@MasterId", DbType.String,
                      ReturnResponseId);
                        _policyDb.AddInParameter(objCmds, "@EnquiryNo", DbType.String,
                EnquiryNo);



                        // fares.Amount must be present; it is cut without a null check.
                        _policyDb.AddInParameter(objCmds, "@Amount", DbType.String,
                 fares.Amount.Substring(3));
                        // Baggage, penalty, commission and fare rule fields each send DBNull when
                        // their parent element is missing.
                        if (fares.BaggageAllowance != null)
                        {
                            // MaxWeight must be present whenever BaggageAllowance is; a missing
                            // one throws and ends the save.
                            _policyDb.AddInParameter(objCmds, "@BaggageAllowanceValue", DbType.String,
                     fares.BaggageAllowance.MaxWeight.Value);
                            _policyDb.AddInParameter(objCmds, "@BaggageAllowanceUnit", DbType.String,
                     fares.BaggageAllowance.MaxWeight.Unit);
                            _policyDb.AddInParameter(objCmds, "@BaggageAllowanceBagCount", DbType.String,
                     fares.BaggageAllowance.NumberOfPieces);
                        }
                        else
                        {
                            _policyDb.AddInParameter(objCmds, "@BaggageAllowanceValue", DbType.String,
                     DBNull.Value);
                            _policyDb.AddInParameter(objCmds, "@BaggageAllowanceUnit", DbType.String,
                     DBNull.Value);
                            _policyDb.AddInParameter(objCmds, "@BaggageAllowanceBagCount", DbType.String,
                     DBNull.Value);
                        }
                        _policyDb.AddInParameter(objCmds, "@BulkTicket", DbType.String,
                 fares.BulkTicket);
                        if (fares.CancelPenalty != null)
                        {

                            // CancelPenalty.Amount is cut without a check, so a penalty element
                            // with no amount throws here.
                            _policyDb.AddInParameter(objCmds, "@CancelPenaltyAmount", DbType.String,
                     fares.CancelPenalty.Amount.Substring(3));
                            _policyDb.AddInParameter(objCmds, "@CancelPenaltyPercentage", DbType.String,
                     fares.CancelPenalty.Percentage);

                        }
                        else
                        {
                            _policyDb.AddInParameter(objCmds, "@CancelPenaltyAmount", DbType.String,
                     DBNull.Value);
                            _policyDb.AddInParameter(objCmds, "@CancelPenaltyPercentage", DbType.String,
                     DBNull.Value);
                        }
                        _policyDb.AddInParameter(objCmds, "@CarCode", DbType.String,
                 fares.CarCode);
                        if (fares.ChangePenalty != null)
                        {

                            // ChangePenalty.Amount is cut the same way and must be present
                            // whenever ChangePenalty is.
                            _policyDb.AddInParameter(objCmds, "@ChangePenaltyAmount", DbType.String,
                     fares.ChangePenalty.Amount.Substring(3));
                            _policyDb.AddInParameter(objCmds, "@ChangePenaltyPercentage", DbType.String,
                     fares.ChangePenalty.Percentage);
                        }
                        else
                        {
                            _policyDb.AddInParameter(objCmds, "@ChangePenaltyAmount", DbType.String,
                    DBNull.Value);
                            _policyDb.AddInParameter(objCmds, "@ChangePenaltyPercentage", DbType.String,
                     DBNull.Value);
                        }
                        if (fares.Commission != null)
                        {
                            // Commission.Amount must be present whenever Commission is.
                            _policyDb.AddInParameter(objCmds, "@CommissionAmount", DbType.String,
                     fares.Commission.Amount.Substring(3));
                            _policyDb.AddInParameter(objCmds, "@CommissionBookingTravelerRef", DbType.String,
                     fares.Commission.BookingTravelerRef);
                            _policyDb.AddInParameter(objCmds, "@CommissionKey", DbType.String,
                     fares.Commission.Key);
                            _policyDb.AddInParameter(objCmds, "@CommissionLevel", DbType.String,
                     fares.Commission.Level);
                            _policyDb.AddInParameter(objCmds, "@CommissionPercentage", DbType.String,
                     fares.Commission.Percentage);

                            _policyDb.AddInParameter(objCmds, "@CommissionType", DbType.String,
                     fares.Commission.Type);
                            _policyDb.AddInParameter(objCmds, "@CommissionValue", DbType.String,
                     fares.Commission.Value);

                        }
                        else
                        {
                            _policyDb.AddInParameter(objCmds, "@CommissionAmount", DbType.String,
                     DBNull.Value);
                            _policyDb.AddInParameter(objCmds, "@CommissionBookingTravelerRef", DbType.String,
                     DBNull.Value);
                            _policyDb.AddInParameter(objCmds, "@CommissionKey", DbType.String,
                     DBNull.Value);
                            _policyDb.AddInParameter(objCmds, "@CommissionLevel", DbType.String,
                     DBNull.Value);
                            _policyDb.AddInParameter(objCmds, "@CommissionPercentage", DbType.String,
                     DBNull.Value);

                            _policyDb.AddInParameter(objCmds, "@CommissionType", DbType.String,
                     DBNull.Value);
                            _policyDb.AddInParameter(objCmds, "@CommissionValue", DbType.String,
                     DBNull.Value);

                        }


                        _policyDb.AddInParameter(objCmds, "@DepartureDate", DbType.String,
               fares.DepartureDate);
                        _policyDb.AddInParameter(objCmds, "@Destination", DbType.String,
                 fares.Destination);
                        _policyDb.AddInParameter(objCmds, "@EffectiveDate", DbType.String,
                fares.EffectiveDate);
                        _policyDb.AddInParameter(objCmds, "@ElStat", DbType.String,
                fares.ElStat);
                        _policyDb.AddInParameter(objCmds, "@FareAttributes", DbType.String,
                 fares.FareAttributes);
                        _policyDb.AddInParameter(objCmds, "@FareBasis", DbType.String,
                 fares.FareBasis);
                        _policyDb.AddInParameter(objCmds, "@FareFamily", DbType.String,
                 fares.FareFamily);
                        if (fares.FareRuleKey != null)
                        {

                            // The fare rule's FareInfoRef goes to @FareRuleKey and its Value to
                            // @FareRuleKeyValue.
                            _policyDb.AddInParameter(objCmds, "@FareRuleKey", DbType.String,
                     fares.FareRuleKey.FareInfoRef);
                            _policyDb.AddInParameter(objCmds, "@FareProviderCode", DbType.String,
                     fares.FareRuleKey.ProviderCode);
                            _policyDb.AddInParameter(objCmds, "@FareRuleKeyValue", DbType.String,
                     fares.FareRuleKey.Value);
                        }
                        else
                        {
                            _policyDb.AddInParameter(objCmds, "@FareRuleKey", DbType.String,
                    DBNull.Value);
                            _policyDb.AddInParameter(objCmds, "@FareProviderCode", DbType.String,
                     DBNull.Value);
                            _policyDb.AddInParameter(objCmds, "@FareRuleKeyValue", DbType.String,
                     DBNull.Value);
                        }
                        if (fares.FareRulesFilter != null)
                        {
                            // Refundability is sent as its Value, or as DBNull when either the
                            // filter or its refundability element is missing.
                            if (fares.FareRulesFilter.Refundability != null)
                                _policyDb.AddInParameter(objCmds, "@FareRulesRefundability", DbType.String,
                         fares.FareRulesFilter.Refundability.Value);
                            else
                                _policyDb.AddInParameter(objCmds, "@FareRulesRefundability", DbType.String,
                         DBNull.Value);
                        }
                        else
                            _policyDb.AddInParameter(objCmds, "@FareRulesRefundability", DbType.String,
                         DBNull.Value);
                        _policyDb.AddInParameter(objCmds, "@NegotiatedFare", DbType.String,
                 fares.NegotiatedFare);
                        _policyDb.AddInParameter(objCmds, "@NotValidAfterDate", DbType.String,
                 fares.NotValidAfter);
                        _policyDb.AddInParameter(objCmds, "@NotValidBeforeDate", DbType.String,
                 fares.NotValidBefore);
                        _policyDb.AddInParameter(objCmds, "@Origin", DbType.String,
                 fares.Origin);
                        _policyDb.AddInParameter(objCmds, "@PassengerTypeCode", DbType.String,
                fares.PassengerTypeCode);
                        _policyDb.AddInParameter(objCmds, "@PrivateFare", DbType.String,
                 fares.PrivateFare);
                        _policyDb.AddInParameter(objCmds, "@PromotionalFare", DbType.String,
                 fares.PromotionalFare);
                        _policyDb.AddInParameter(objCmds, "@PseudoCityCode", DbType.String,
                 fares.PseudoCityCode);
                        _policyDb.AddInParameter(objCmds, "@SupplierCode", DbType.String,
                 fares.SupplierCode);

                        if (fares.TaxAmount != null)
                            _policyDb.AddInParameter(objCmds, "@TaxAmount", DbType.String,
                     fares.TaxAmount.Substring(3));
                        else
                            _policyDb.AddInParameter(objCmds, "@TaxAmount", DbType.String,
                     DBNull.Value);
                        _policyDb.AddInParameter(objCmds, "@TourCode", DbType.String,
                 fares.TourCode);
                        _policyDb.AddInParameter(objCmds, "@TravelDate", DbType.String,
                 fares.TravelDate);
                        _policyDb.AddInParameter(objCmds, "@Value", DbType.String,
                 fares.Value);
                        _policyDb.AddInParameter(objCmds, "@WaiverCode", DbType.String,
                 fares.WaiverCode);
                        // fb starts as an empty Brand and is replaced by the matching BrandList
                        // entry.
                        Brand fb = new Brand();

                        List<Brand> brands = new List<Brand>();
                        if (obj.BrandList != null)
                        {
                            // With a non-empty BrandList, every fare must have a Brand, since
                            // fares.Brand.BrandID is read for each brand compared.
                            foreach (Brand bran in obj.BrandList)
                            {
                                if (bran.BrandID == fares.Brand.BrandID)
                                {
                                    // fb refers to the BrandList entry itself, so setting Key and
                                    // BrandTier changes that shared object. A later fare with the
                                    // same BrandID overwrites them, and because the list is
                                    // serialized right after this loop, each fare's XML shows its
                                    // own values.
                                    fb = bran;
                                    fb.Key = fares.Brand.Key;
                                    fb.BrandTier = fares.Brand.BrandTier;

                                    // Several BrandList entries with the same BrandID are each
                                    // added. The title, text and image XML come from the fare's
                                    // own Brand, not from the BrandList entry.
                                    brands.Add(fb);
                                    if (fares.Brand.Title != null)
                                    {
                                        // The fare brand's title, text and image lists are each
                                        // serialized separately, and a missing list gives an empty
                                        // string.
                                        DataTable dtlGGggl1 = Utilities.ToDataTable(fares.Brand.Title);
                                        dtlGGggl1.TableName = "typeTextElement";
                                        MemoryStream stream13 = new MemoryStream();
                                        dtlGGggl1.WriteXml(stream13, true);
                                        stream13.Seek(0, SeekOrigin.Begin);
                                        StreamReader sr13 = new StreamReader(stream13);
                                        description1 = sr13.ReadToEnd();
                                    }
                                    else
                                    {
                                        description1 = string.Empty;
                                    }
                                    if (fares.Brand.Text != null)
                                    {
                                        DataTable dtlGGggl1 = Utilities.ToDataTable(fares.Brand.Text);
                                        dtlGGggl1.TableName = "typeTextElement";
                                        MemoryStream stream13 = new MemoryStream();
                                        dtlGGggl1.WriteXml(stream13, true);
                                        stream13.Seek(0, SeekOrigin.Begin);
                                        StreamReader sr13 = new StreamReader(stream13);
                                        description = sr13.ReadToEnd();
                                    }
                                    else
                                    {
                                        description = string.Empty;
                                    }
                                    if (fares.Brand.ImageLocation != null)
                                    {
                                        DataTable dtlGGggl2 = Utilities.ToDataTable(fares.Brand.ImageLocation);
                                        dtlGGggl2.TableName = "ImageLocation";
                                        MemoryStream stream13 = new MemoryStream();
                                        dtlGGggl2.WriteXml(stream13, true);
                                        stream13.Seek(0, SeekOrigin.Begin);
                                        StreamReader sr13 = new StreamReader(stream13);
                                        description2 = sr13.ReadToEnd();
                                    }
                                    else
                                    {
                                        description2 = string.Empty;
                                    }
                                }
                            }
                        }



                        // brands holds the matching BrandList entries, possibly none, serialized
                        // under the table name Brand.
                        DataTable dtlGGggl = Utilities.ToDataTable(brands);
                        dtlGGggl.TableName = "Brand";
                        MemoryStream stream14 = new MemoryStream();
                        dtlGGggl.WriteXml(stream14, true);
                        stream14.Seek(0, SeekOrigin.Begin);
                        StreamReader sr14 = new StreamReader(stream14);
                        string xmlString14 = sr14.ReadToEnd();

                        _policyDb.AddInParameter(objCmds, "@XMLBrands", DbType.String,
                   xmlString14);

                        _policyDb.AddInParameter(objCmds, "@XMLBrandImages", DbType.String,
                   description2);
                        _policyDb.AddInParameter(objCmds, "@XMLBrandText", DbType.String,
                   description);
                        _policyDb.AddInParameter(objCmds, "@XMLBrandTitle", DbType.String,
                    description1);

                        // One fare row is written per FareInfo, tied to the master id.
                        _policyDb.ExecuteNonQuery(objCmds);





                    }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetAvailableFlights", ex.Message, EnquiryNo, "SaveLowFareResponse");
            }
        }




        /// <summary>
        /// Inserts the selected sell keys and reads back what a pricing request needs: Tables[0]
        /// holds segments, Tables[1] passenger price types, the first row of Tables[2] the
        /// passenger count, and Tables[3] the passengers. On failure the error is logged and the
        /// partly filled object is returned.
        /// </summary>
        public GetPrice GetPriceSegments(LocalItineraryPriceRequest enq)
        {
            GetPrice obj = new GetPrice();

            try
            {

                DbCommand objCmd = _policyDb.GetStoredProcCommand("pGalileoInsertAirPriceRequest");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String,
                  enq.EnquiryNo);
                // The selected sell keys become one XML string for the procedure.
                DataTable dt = Utilities.ToDataTable(enq.SellKeys);

                MemoryStream stream = new MemoryStream(); dt.WriteXml(stream, true);
                stream.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(stream);
                string xmlString = sr.ReadToEnd();
                _policyDb.AddInParameter(objCmd, "@XMLSellKeys", DbType.Xml,
                 xmlString);

                // The same call stores the sell keys and returns the four tables read below.
                DataSet ds = _policyDb.ExecuteDataSet(objCmd);
                obj.EnquiryNo = enq.EnquiryNo;
                List<AirService.typeBaseAirSegment> seglist = new List<AirService.typeBaseAirSegment>();
                // With no tables at all, the passenger data is left unset and the segment list
                // stays empty.
                if (ds.Tables.Count > 0)
                {
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            AirService.typeBaseAirSegment pricing = new AirService.typeBaseAirSegment();
                            // ORGNLFlightKey holds whatever the search save method wrote there:
                            // the FlightDetails key or the segment key, depending on which method
                            // stored the rows.
                            pricing.Key = dr["ORGNLFlightKey"].ToString();
                            // MarriageGrp must be numeric text; the search save methods store the
                            // segment's Group number in it.
                            pricing.Group = Convert.ToInt32(dr["MarriageGrp"].ToString());
                            // Carrier comes from OperatingCarrier, which the search save methods
                            // fill with the segment's carrier.
                            pricing.Carrier = dr["OperatingCarrier"].ToString();
                            pricing.FlightNumber = dr["FlightIdentification"].ToString();
                            pricing.Origin = dr["DepartureLocation"].ToString();
                            pricing.Destination = dr["ArrivalLocation"].ToString();

                            // The stored M/d/yyyy date and HH:mm time are joined, parsed with the
                            // invariant culture, and re-emitted in round-trip "O" form.
                            pricing.DepartureTime = Convert.ToDateTime(dr["Departure_Date"].ToString() + " " + dr["DepartureTime"].ToString(), CultureInfo.InvariantCulture).ToString("O", CultureInfo.InvariantCulture);
                            pricing.ArrivalTime = Convert.ToDateTime(dr["Arrival_Date"].ToString() + " " + dr["ArrivalTime"].ToString(), CultureInfo.InvariantCulture).ToString("O", CultureInfo.InvariantCulture);
                            pricing.Equipment = dr["EQ"].ToString();
                            // These are fixed values for the segment attributes that are not
                            // stored with the flight row.
                            pricing.ChangeOfPlane = true;
                            pricing.ParticipantLevel = "Secure Sell";
                            pricing.LinkAvailability = true;
                            pricing.AvailabilitySource = "A";
                            pricing.AvailabilityDisplayType = "Fare Shop/Optimal Shop";
                            seglist.Add(pricing);
                        }
                    }
                    // Tables[1] to Tables[3] are read without count checks, so the procedure must
                    // return all four tables whenever it returns any.
                    List<PaxPriceType> paxpriceTypes = Utilities.ConvertDataTable<PaxPriceType>(ds.Tables[1]);
                    obj.PaxPriceTypes = paxpriceTypes;
                    // PaxCount comes from the first row of Tables[2]. An empty third table throws
                    // here, leaving TotalPaxCount, Pax and pricingSegments unset.
                    obj.TotalPaxCount = Convert.ToString(ds.Tables[2].Rows[0]["PaxCount"]);
                    obj.Pax = new List<SearchPassenger>();
                    foreach (DataRow dr in ds.Tables[3].Rows)
                    {
                        SearchPassenger passengers = new SearchPassenger();
                        // CHD is sent as CNN with age "10", and INF with age "1". Other types keep
                        // their code and get no age.
                        if (Convert.ToString(dr["PaxType"]) == "CHD")
                        {
                            passengers.Code = "CNN";
                            passengers.Age = "10";
                        }
                        else if (Convert.ToString(dr["PaxType"]) == "INF")
                        {
                            passengers.Code = "INF";
                            passengers.Age = "1";
                        }
                        else
                        {
                            passengers.Code = Convert.ToString(dr["PaxType"]);
                        }

                        // The stored passenger key is used both as the booking traveler reference
                        // and as the passenger's own key.
                        passengers.BookingTravelerRef = Convert.ToString(dr["PassengerKey"]);
                        passengers.Key = Convert.ToString(dr["PassengerKey"]);
                        obj.Pax.Add(passengers);
                    }
                }
                // pricingSegments is assigned only after every table is read, so any earlier
                // failure leaves it at whatever GetPrice starts with.
                obj.pricingSegments = seglist;

            }
            catch (Exception ex)
            {
                // A null enq throws in the try and again here when its EnquiryNo is read, so that
                // exception reaches the caller.
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetItineraryPrice", ex.Message, enq.EnquiryNo, "GetPriceSegments");
            }

            return obj;
        }

        /// <summary>
        /// Saves each fare of each pricing info with its commission, discount, GST, TDS and service
        /// charge. Then it stores the full response through SaveFullAirPriceResponse. An exception
        /// anywhere stops the remaining inserts and is only logged.
        /// </summary>
        public PriceResponse SaveAirPriceResponse(AirService.AirPriceRsp obj, string EnquiryNo)
        {
            // Amounts are declared once for the whole response and cleared for each fare by the
            // reset line further down.
            float agComm = 0;
            float agComm1 = 0;
            float marCommBasic = 0;
            float marCommBasic1 = 0;
            float gst = 0;
            float tds = 0;
            float scharge = 0;
            float scharge_gst = 0;
            float discount = 0;

            // The switch flags are declared once and never reset. If a later GetUserStats call
            // returns an empty Tables[1], the flags from the previous fare stay in force.
            bool gstOnComm = false;
            bool gstOnSCharge = false;
            bool serCharge = false;
            bool tdsA = false;
            bool serChargeGST = false;

            PriceResponse resp = new PriceResponse();
            try
            {

                // Results, solutions, pricing infos and fares are walked in nesting order, and
                // each fare gets its own two rows.
                foreach (AirService.AirPriceResult obj1 in ((BaseAirPriceRsp)obj).AirPriceResult)
                {
                    foreach (AirService.AirPricingSolution obj2 in obj1.AirPricingSolution)
                    {
                        foreach (AirService.AirPricingInfo obj3 in obj2.AirPricingInfo)
                        {
                            // The whole pricing info is serialized once and saved once for each of
                            // its fares.
                            string xmlString = Utilities.ToXML(obj3);
                            foreach (AirService.FareInfo obj4 in obj3.FareInfo)
                            {

                                DbCommand objCmd = _policyDb.GetStoredProcCommand("pSaveAirPriceInfoXML");
                                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                                // FareCalc is sent as the fare basis of both rows, and again as
                                // @FareCalcBasis below.
                                _policyDb.AddInParameter(objCmd, "@FareBasis", DbType.String, obj3.FareCalc);
                                _policyDb.AddInParameter(objCmd, "@XmlString", DbType.String, xmlString);
                                // The pricing info XML row is written before the priced row for
                                // the same fare, so a failure in pricing leaves the XML row in
                                // place.
                                _policyDb.ExecuteNonQuery(objCmd);

                                DbCommand objCmd2 = _policyDb.GetStoredProcCommand("pSaveAirPriceResponse");
                                _policyDb.AddInParameter(objCmd2, "@EnquiryNo", DbType.String, EnquiryNo);
                                _policyDb.AddInParameter(objCmd2, "@FareBasis", DbType.String, obj3.FareCalc);

                                // Amount and TaxAmount must both be present, since both are cut
                                // without checks.
                                _policyDb.AddInParameter(objCmd2, "@Fare", DbType.String, obj4.Amount.Substring(3));
                                _policyDb.AddInParameter(objCmd2, "@Origin", DbType.String, obj4.Origin);
                                _policyDb.AddInParameter(objCmd2, "@Destination", DbType.String, obj4.Destination);
                                _policyDb.AddInParameter(objCmd2, "@Tax", DbType.String, obj4.TaxAmount.Substring(3));
                                _policyDb.AddInParameter(objCmd2, "@FareCalcBasis", DbType.String, obj3.FareCalc);
                                _policyDb.AddInParameter(objCmd2, "@FareBasisCode", DbType.String, obj4.FareBasis);
                                _policyDb.AddInParameter(objCmd2, "@PaxType", DbType.String, obj4.PassengerTypeCode);
                                // The currency is the three-letter prefix of the amount and the
                                // rest is the number. For example, "INR5000" gives "INR" and
                                // "5000".
                                _policyDb.AddInParameter(objCmd2, "@Currency", DbType.String, obj4.Amount.Substring(0, 3));
                                // Rules are fetched per fare for a fixed pricing user and the
                                // fare's departure date. A null result throws on ds.Tables and
                                // lands in the catch below. A fare that no rule row matches is
                                // saved with no commission, GST, TDS or service charge.
                                agComm = 0; discount = 0; gst = 0; tds = 0; scharge = 0; scharge_gst = 0;
                                // DepartureDate is turned into text with ToString and parsed again
                                // by GetUserStats with the current culture; text it cannot parse
                                // makes it return null.
                                DataSet ds = GetUserStats("pricing.user@agency.example", obj4.DepartureDate.ToString());
                                foreach (DataRow dr in ds.Tables[0].Rows)
                                {

                                    if (ds.Tables[1].Rows.Count > 0)
                                    {
                                        DataRow dr1 = ds.Tables[1].Rows[0];
                                        gstOnComm = Convert.ToBoolean(dr1["GstonCommApply"]);
                                        gstOnSCharge = Convert.ToBoolean(dr1["GstonPromocodeApply"]);
                                        tdsA = Convert.ToBoolean(dr1["TdsApply"]);
                                        serCharge = Convert.ToBoolean(dr1["ServiceChgApply"]);
                                        serChargeGST = Convert.ToBoolean(dr1["GSTonSchg_MfeeApply"]);

                                    }

                                    // Matching uses the carrier on the fare's brand, so Brand must
                                    // be non-null for every fare.
                                    if (dr["airlinecode"].ToString() == obj4.Brand.Carrier && dr["trip"].ToString() == "D")
                                    {
                                        float fareprice = 0;
                                        // fareprice is the fare without its prefix; a BASIC markup
                                        // may raise it before commission is taken.
                                        fareprice = Convert.ToSingle(obj4.Amount.Substring(3));


                                        if (dr["sc_type"].ToString() == "Basic + YQ")
                                        {
                                            marCommBasic = Convert.ToSingle(dr["sc_basic"]);
                                            marCommBasic1 = Convert.ToSingle(dr["sc_yq"]);
                                            marCommBasic = (fareprice * marCommBasic) / 100;
                                            marCommBasic1 = (fareprice * marCommBasic1) / 100;
                                            scharge = marCommBasic + marCommBasic1 + Convert.ToSingle(dr["sc_flat"]);
                                            // When markupaddin is BASIC, the markup is added to
                                            // fareprice before commission, so commission here
                                            // includes it. Example: fare 10000 with a markup of
                                            // 200 gives a 5 percent basic commission of 510, not
                                            // 500. A TAX setting does not change fareprice in this
                                            // method.
                                            if (Convert.ToString(dr["markupaddin"]).ToUpper() == "BASIC")
                                                fareprice = fareprice + scharge;
                                        }
                                        else if (dr["sc_type"].ToString() == "Basic")
                                        {
                                            marCommBasic = Convert.ToSingle(dr["sc_basic"]);
                                            marCommBasic = (fareprice * marCommBasic) / 100;
                                            // Basic markup: fare 10000, sc_basic 1 and sc_flat 100
                                            // give 200. With BASIC, the commission base becomes
                                            // 10200.
                                            scharge = marCommBasic + Convert.ToSingle(dr["sc_flat"]);
                                            if (Convert.ToString(dr["markupaddin"]).ToUpper() == "BASIC")
                                                fareprice = fareprice + scharge;
                                        }

                                        if (dr["commissiontype"].ToString() == "Basic + YQ")
                                        {
                                            float availabletemp = Convert.ToSingle(fareprice);
                                            marCommBasic = Convert.ToSingle(dr["basic"]);
                                            marCommBasic1 = Convert.ToSingle(dr["yq"]);

                                            marCommBasic = (availabletemp * marCommBasic) / 100;
                                            marCommBasic1 = (availabletemp * marCommBasic1) / 100;

                                            agComm = marCommBasic + marCommBasic1 + Convert.ToSingle(dr["com_flat"]);
                                            // Discount is read as a number here, while the search
                                            // save methods keep it as text.
                                            discount = Convert.ToSingle(dr["Discount"]);
                                        }
                                        else if (dr["commissiontype"].ToString() == "Basic")
                                        {
                                            float availabletemp = Convert.ToSingle(fareprice);
                                            marCommBasic = Convert.ToSingle(dr["basic"]);
                                            marCommBasic = (availabletemp * marCommBasic) / 100;


                                            // Basic commission on a marked fare: 10200 at basic 5
                                            // plus com_flat 50 gives 510 + 50 = 560.
                                            agComm = marCommBasic + Convert.ToSingle(dr["com_flat"]);
                                            discount = Convert.ToSingle(dr["Discount"]);
                                        }

                                        if (gstOnComm)
                                        {
                                            gst = Convert.ToSingle(dr["stax_per"]);
                                            // GST on commission: 560 at stax_per 18 gives 100.8.
                                            gst = (agComm * gst) / 100;

                                        }
                                        else
                                        {
                                            gst = 0;
                                        }

                                        if (tdsA)
                                        {
                                            // The TDS rate is read into gst1. TDS is then taken on
                                            // commission less GST, as in the other save methods;
                                            // the commission saved below stays the gross figure.
                                            float gst1 = Convert.ToSingle(dr["tds_per"]);
                                            tds = ((agComm - gst) * gst1) / 100;
                                        }
                                        else
                                        {
                                            tds = 0;
                                        }


                                        if (serCharge)
                                        {
                                            // With the service charge switch on, the stored
                                            // service charge is the row's service_charge column,
                                            // which replaces the markup computed above. With the
                                            // switch off, service charge and its GST are both 0.
                                            scharge = Convert.ToSingle(dr["service_charge"]);

                                            if (serChargeGST)
                                            {
                                                scharge_gst = Convert.ToSingle(dr["stax_per"]);
                                                scharge_gst = (scharge * scharge_gst) / 100;
                                            }
                                            else
                                            {
                                                scharge_gst = 0;
                                            }
                                        }
                                        else
                                        {
                                            scharge_gst = 0;
                                            scharge = 0;
                                        }
                                        break;
                                    }
                                }

                                // The float amounts are passed with DbType.String, so they reach
                                // the procedure as text.
                                _policyDb.AddInParameter(objCmd2, "@CommAmount", DbType.String, agComm);
                                _policyDb.AddInParameter(objCmd2, "@Discount", DbType.String, discount);
                                _policyDb.AddInParameter(objCmd2, "@GSTOnCom", DbType.String, gst);
                                _policyDb.AddInParameter(objCmd2, "@ServiceChargeGST", DbType.String, scharge_gst);
                                _policyDb.AddInParameter(objCmd2, "@TDS", DbType.String, tds);
                                _policyDb.AddInParameter(objCmd2, "@ServiceCharge", DbType.String, scharge);

                                _policyDb.ExecuteNonQuery(objCmd2);
                            }
                        }
                    }
                }

                // SaveFullAirPriceResponse runs after every fare row is written. An exception
                // there ends in the catch below, with the fare rows already stored.
                SaveFullAirPriceResponse(obj, EnquiryNo);
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetItineraryPrice", ex.Message, EnquiryNo, "SaveAirPriceResponse");
            }
            return resp;

        }

        /// <summary>
        /// This method has no catch of its own, so any exception reaches the caller; when called
        /// from SaveAirPriceResponse, that is its catch block. It writes segments, then each
        /// pricing solution, its pricing infos and their fares, and each child insert uses the id
        /// returned by its parent.
        /// </summary>
        public void SaveFullAirPriceResponse(AirService.AirPriceRsp obj, string EnquiryNo)
        {

            // AirItinerary and its AirSegment array must be present; segments are written before
            // any pricing data.
            foreach (var seg in ((BaseAirPriceRsp)obj).AirItinerary.AirSegment)
            {
                DbCommand objCmd = _policyDb.GetStoredProcCommand("pSaveAirPriceSegments");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                // The null-conditional reads send null for all three codeshare values when
                // CodeshareInfo is missing.
                _policyDb.AddInParameter(objCmd, "@OperatingCarrier", DbType.String, seg.CodeshareInfo?.OperatingCarrier);
                _policyDb.AddInParameter(objCmd, "@OperatingFlightNumber", DbType.String, seg.CodeshareInfo?.OperatingFlightNumber);
                _policyDb.AddInParameter(objCmd, "@CarrierName", DbType.String, seg.CodeshareInfo?.Value);
                _policyDb.AddInParameter(objCmd, "@Key", DbType.String, seg.Key);
                _policyDb.AddInParameter(objCmd, "@OptionalServicesIndicator", DbType.String, seg.OptionalServicesIndicator);
                _policyDb.AddInParameter(objCmd, "@Equipment", DbType.String, seg.Equipment);
                _policyDb.AddInParameter(objCmd, "@ChangeOfPlane", DbType.String, seg.ChangeOfPlane);
                _policyDb.AddInParameter(objCmd, "@AvailabilitySource", DbType.String, seg.AvailabilitySource);
                _policyDb.AddInParameter(objCmd, "@Destination", DbType.String, seg.Destination);
                _policyDb.AddInParameter(objCmd, "@Origin", DbType.String, seg.Origin);
                _policyDb.AddInParameter(objCmd, "@DepartureTime", DbType.String, seg.DepartureTime);
                _policyDb.AddInParameter(objCmd, "@FlightTime", DbType.String, seg.FlightTime);
                _policyDb.AddInParameter(objCmd, "@ArrivalTime", DbType.String, seg.ArrivalTime);
                _policyDb.AddInParameter(objCmd, "@Group", DbType.String, seg.Group);
                _policyDb.AddInParameter(objCmd, "@Carrier", DbType.String, seg.Carrier);
                _policyDb.AddInParameter(objCmd, "@FlightNumber", DbType.String, seg.FlightNumber);
                _policyDb.AddInParameter(objCmd, "@PolledAvailabilityOption", DbType.String, seg.PolledAvailabilityOption);
                _policyDb.AddInParameter(objCmd, "@AvailabilityDisplayType", DbType.String, seg.AvailabilityDisplayType);
                _policyDb.AddInParameter(objCmd, "@ClassOfService", DbType.String, seg.ClassOfService);
                _policyDb.AddInParameter(objCmd, "@Distance", DbType.String, seg.Distance);
                _policyDb.AddInParameter(objCmd, "@TravelTime", DbType.String, seg.TravelTime);
                _policyDb.AddInParameter(objCmd, "@ProviderCode", DbType.String, seg.ProviderCode);
                _policyDb.AddInParameter(objCmd, "@ParticipantLevel", DbType.String, seg.ParticipantLevel);



                // The stored XML has the air schema's default namespace declaration removed, so
                // the stored procedures see unqualified elements.
                XmlSerializer serializer = new XmlSerializer(((AirService.typeBaseAirSegment)seg).FlightDetails.GetType());
                StringWriter sww = new StringWriter();
                // The serializer is built for the runtime type of FlightDetails. StringWriter
                // gives the text a UTF-16 encoding declaration.
                serializer.Serialize(sww, seg.FlightDetails);
                string a = sww.ToString();
                a = a.Replace("xmlns=\"http://www.travelport.com/schema/air_v52_0\"", "");
                _policyDb.AddInParameter(objCmd, "@FlightsXML", DbType.String, a);

                _policyDb.ExecuteNonQuery(objCmd);


            }

            // The ids are declared outside the loops and overwritten for each parent, so each
            // child insert uses the id of the parent just written.
            int AirPricingSolutionId = 0;
            int AirPricingInfoId = 0;
            foreach (var obj1 in ((BaseAirPriceRsp)obj).AirPriceResult)
            {
                foreach (var obj2 in obj1.AirPricingSolution)
                {
                    DbCommand objCmd = _policyDb.GetStoredProcCommand("pSaveAirPricingSolution");
                    _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                    XmlSerializer serializer = new XmlSerializer(((AirService.AirPricingSolution)obj2).AirSegmentRef.GetType());
                    StringWriter sww = new StringWriter();
                    serializer.Serialize(sww, ((AirService.AirPricingSolution)obj2).AirSegmentRef);
                    string a = sww.ToString();
                    a = a.Replace("xmlns=\"http://www.travelport.com/schema/air_v52_0\"", "");
                    _policyDb.AddInParameter(objCmd, "@AirSegmentRefXML", DbType.String, a);
                    // a is cleared so that a missing FareNote sends an empty string rather than
                    // the previous XML.
                    a = "";
                    if (((AirService.AirPricingSolution)obj2).FareNote != null)
                    {
                        serializer = new XmlSerializer(((AirService.AirPricingSolution)obj2).FareNote.GetType());
                        sww = new StringWriter();
                        serializer.Serialize(sww, ((AirService.AirPricingSolution)obj2).FareNote);
                        a = sww.ToString();
                        a = a.Replace("xmlns=\"http://www.travelport.com/schema/air_v52_0\"", "");
                    }
                    _policyDb.AddInParameter(objCmd, "@FareNoteXML", DbType.String, a);
                    // a is cleared again so that a missing HostToken sends an empty string.
                    a = "";
                    if (((AirService.AirPricingSolution)obj2).HostToken != null)
                    {
                        serializer = new XmlSerializer(((AirService.AirPricingSolution)obj2).HostToken.GetType());
                        sww = new StringWriter();
                        serializer.Serialize(sww, ((AirService.AirPricingSolution)obj2).HostToken);
                        a = sww.ToString();
                        a = a.Replace("xmlns=\"http://www.travelport.com/schema/air_v52_0\"", "");
                    }
                    _policyDb.AddInParameter(objCmd, "@HostTokenXML", DbType.String, a);
                    // Fees, taxes and prices are stored with their currency prefix here, unlike
                    // SaveLowFareResponse, which cuts it off.
                    _policyDb.AddInParameter(objCmd, "@Fees", DbType.String, ((BaseAirPricingSolution)obj2).Fees);
                    _policyDb.AddInParameter(objCmd, "@Taxes", DbType.String, ((BaseAirPricingSolution)obj2).Taxes);
                    _policyDb.AddInParameter(objCmd, "@ApproximateTaxes", DbType.String, ((BaseAirPricingSolution)obj2).ApproximateTaxes);
                    // QuoteDate is stored as M/d/yyyy in the invariant culture.
                    _policyDb.AddInParameter(objCmd, "@QuoteDate", DbType.String, ((BaseAirPricingSolution)obj2).QuoteDate.ToString(format: "M/d/yyyy", provider: CultureInfo.InvariantCulture));
                    _policyDb.AddInParameter(objCmd, "@Key", DbType.String, ((BaseAirPricingSolution)obj2).Key);
                    _policyDb.AddInParameter(objCmd, "@TotalPrice", DbType.String, ((BaseAirPricingSolution)obj2).TotalPrice);
                    _policyDb.AddInParameter(objCmd, "@ApproximateBasePrice", DbType.String, ((BaseAirPricingSolution)obj2).ApproximateBasePrice);
                    _policyDb.AddInParameter(objCmd, "@ApproximateTotalPrice", DbType.String, ((BaseAirPricingSolution)obj2).ApproximateTotalPrice);
                    _policyDb.AddInParameter(objCmd, "@BasePrice", DbType.String, ((BaseAirPricingSolution)obj2).BasePrice);
                    // The solution id comes back in a string output parameter of up to 200
                    // characters.
                    _policyDb.AddOutParameter(objCmd, "@AirPricingSolutionId", DbType.String, 200);

                    _policyDb.ExecuteNonQuery(objCmd);
                    // The output parameter is declared as a string of up to 200 characters. The
                    // procedure must return a numeric id, or Convert.ToInt32 throws.
                    AirPricingSolutionId = Convert.ToInt32(_policyDb.GetParameterValue(objCmd, "AirPricingSolutionId"));
                    foreach (AirService.AirPricingInfo obj3 in obj2.AirPricingInfo)
                    {
                        objCmd = _policyDb.GetStoredProcCommand("pSaveAirPriceAirPricingInfo");
                        _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                        _policyDb.AddInParameter(objCmd, "@AirPricingSolutionId", DbType.String, AirPricingSolutionId);
                        // The whole pricing info is stored as XML alongside the parts serialized
                        // below.
                        serializer = new XmlSerializer(((AirService.BaseAirPricingInfo)obj3).GetType());
                        sww = new StringWriter();
                        serializer.Serialize(sww, ((AirService.AirPricingInfo)obj3));
                        a = sww.ToString();
                        a = a.Replace("xmlns=\"http://www.travelport.com/schema/air_v52_0\"", "");

                        _policyDb.AddInParameter(objCmd, "@AirPricingXML", DbType.String, a);
                        // BookingInfo, TaxInfo, ChangePenalty and CancelPenalty must all be
                        // present; GetType on a null one throws and ends the save.
                        serializer = new XmlSerializer(((AirService.AirPricingInfo)obj3).BookingInfo.GetType());
                        sww = new StringWriter();
                        serializer.Serialize(sww, ((AirService.AirPricingInfo)obj3).BookingInfo);
                        a = sww.ToString();
                        a = a.Replace("xmlns=\"http://www.travelport.com/schema/air_v52_0\"", "");

                        _policyDb.AddInParameter(objCmd, "@BookingInfoXML", DbType.String, a);

                        serializer = new XmlSerializer(((AirService.AirPricingInfo)obj3).TaxInfo.GetType());
                        sww = new StringWriter();
                        serializer.Serialize(sww, ((AirService.AirPricingInfo)obj3).TaxInfo);
                        a = sww.ToString();
                        a = a.Replace("xmlns=\"http://www.travelport.com/schema/air_v52_0\"", "");

                        _policyDb.AddInParameter(objCmd, "@TaxInfoXML", DbType.String, a);
                        serializer = new XmlSerializer(((AirService.AirPricingInfo)obj3).ChangePenalty.GetType());
                        sww = new StringWriter();
                        serializer.Serialize(sww, ((AirService.AirPricingInfo)obj3).ChangePenalty);
                        a = sww.ToString();
                        a = a.Replace("xmlns=\"http://www.travelport.com/schema/air_v52_0\"", "");

                        _policyDb.AddInParameter(objCmd, "@ChangePenaltyXML", DbType.String, a);
                        serializer = new XmlSerializer(((AirService.AirPricingInfo)obj3).CancelPenalty.GetType());
                        sww = new StringWriter();
                        serializer.Serialize(sww, ((AirService.AirPricingInfo)obj3).CancelPenalty);
                        a = sww.ToString();
                        a = a.Replace("xmlns=\"http://www.travelport.com/schema/air_v52_0\"", "");

                        _policyDb.AddInParameter(objCmd, "@CancelPenaltyXML", DbType.String, a);

                        // FareCalc is stored as plain text on the pricing info row.
                        _policyDb.AddInParameter(objCmd, "@FareCalc", DbType.String, ((AirService.AirPricingInfo)obj3).FareCalc);

                        // These are the pricing info's passenger type codes, comma-joined; for
                        // example, "ADT,CNN".
                        string passengertypes = string.Join(",", ((AirService.AirPricingInfo)obj3).PassengerType.Select(p => ((AirService.typePassengerType)p).Code));
                        _policyDb.AddInParameter(objCmd, "@PassengerTypes", DbType.String, passengertypes);

                        // Builds one entry per checked allowance, joined by ",". Each entry holds
                        // the fare ref, URL entries, text entries, " <br/>", bag details as
                        // dimension-weight-text, and then the traveler type. Missing URL info and
                        // bag details are written as "No UrlInfo" and "No BagDetails". TextInfo
                        // and each restriction's first TextInfo are read without guards, so they
                        // must be present.
                        string allowanceBaggage = string.Join(",", ((AirService.AirPricingInfo)obj3).BaggageAllowances.BaggageAllowanceInfo.Select(p => p.FareInfoRef + "-"
                            + string.Join(":", ((AirService.BaseBaggageAllowanceInfo)p).URLInfo == null ? new string[] { "No UrlInfo" } : ((AirService.BaseBaggageAllowanceInfo)p).URLInfo.Select(q => q.URL[0] + "-" + Convert.ToString(q.Text != null ? q.Text[0] : string.Empty)))
                            + "-" + string.Join(":", ((AirService.BaseBaggageAllowanceInfo)p).TextInfo.Select(r => Convert.ToString(r.Text[0])))
                            + " <br/>" + string.Join(":", p.BagDetails == null ? new string[] { "No BagDetails" } : p.BagDetails.Select(b => (b.BaggageRestriction[0].Dimension != null ? Convert.ToString(b.BaggageRestriction[0].Dimension[0].Value) : string.Empty) + "-" + (b.BaggageRestriction[0].MaxWeight != null ? Convert.ToString(b.BaggageRestriction[0].MaxWeight[0].Value) : string.Empty) + "-" + b.BaggageRestriction[0].TextInfo[0].Text))
                            + "-" + p.TravelerType));


                        _policyDb.AddInParameter(objCmd, "@BaggageAllowanceInfo", DbType.String, allowanceBaggage);

                        // Carry-on entries follow the same shape, starting with the carrier and
                        // ending with origin:destination. Here a missing restriction TextInfo
                        // gives an empty string.
                        string carryOnAllowanceInfo = string.Join(",", ((AirService.AirPricingInfo)obj3).BaggageAllowances.CarryOnAllowanceInfo.Select(p => ((AirService.BaseBaggageAllowanceInfo)p).Carrier + "-"
                            + string.Join(":", ((AirService.BaseBaggageAllowanceInfo)p).URLInfo == null ? new string[] { "No URLInfo" } : ((AirService.BaseBaggageAllowanceInfo)p).URLInfo.Select(q => q.URL[0] + "-" + Convert.ToString(q.Text != null ? q.Text[0] : string.Empty)))
                            + "-" + string.Join(":", ((AirService.BaseBaggageAllowanceInfo)p).TextInfo.Select(r => Convert.ToString(r.Text[0])))
                            + "<br/>" + string.Join(":", p.CarryOnDetails == null ? new string[] { "No CarryOnDetails" } : p.CarryOnDetails.Select(b => (b.BaggageRestriction[0].Dimension != null ? Convert.ToString(b.BaggageRestriction[0].Dimension[0].Value) : string.Empty) + "-" + (b.BaggageRestriction[0].MaxWeight != null ? Convert.ToString(b.BaggageRestriction[0].MaxWeight[0].Value) : string.Empty) + "-" + (b.BaggageRestriction[0].TextInfo != null ? Convert.ToString(b.BaggageRestriction[0].TextInfo[0].Text) : string.Empty)))
                            + " <br/>" + ((AirService.BaseBaggageAllowanceInfo)p).Origin + ":" + ((AirService.BaseBaggageAllowanceInfo)p).Destination));
                        _policyDb.AddInParameter(objCmd, "@CarryOnAllowanceInfo", DbType.String, carryOnAllowanceInfo);

                        _policyDb.AddOutParameter(objCmd, "@AirPricingInfoId", DbType.String, 200);

                        _policyDb.ExecuteNonQuery(objCmd);
                        // The pricing info id is read back and attached to each of its fare rows.
                        AirPricingInfoId = Convert.ToInt32(_policyDb.GetParameterValue(objCmd, "AirPricingInfoId"));
                        foreach (AirService.FareInfo fareInfo in ((AirService.BaseAirPricingInfo)obj3).FareInfo)
                        {
                            // One fare row is written per FareInfo of the pricing info.
                            objCmd = _policyDb.GetStoredProcCommand("pSaveAirPriceAirPricingFareInfo");
                            _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);

                            _policyDb.AddInParameter(objCmd, "@AirPricingInfoId", DbType.String, AirPricingInfoId);
                            if (fareInfo.FareTicketDesignator != null)
                            {
                                // Designators and endorsements are comma-joined. A missing list
                                // gives DBNull for designators and an empty string for
                                // endorsements.
                                string designator = string.Join(",", fareInfo.FareTicketDesignator.Select(p => p.Value));
                                _policyDb.AddInParameter(objCmd, "@FareTicketDesignator", DbType.String, designator);
                            }
                            else
                            {
                                _policyDb.AddInParameter(objCmd, "@FareTicketDesignator", DbType.String, DBNull.Value);
                            }
                            if (fareInfo.Endorsement != null)
                            {
                                string endorsement = string.Join(",", fareInfo.Endorsement.Select(p => p.Value));
                                _policyDb.AddInParameter(objCmd, "@Endorsement", DbType.String, endorsement);
                            }
                            else
                                _policyDb.AddInParameter(objCmd, "@Endorsement", DbType.String, string.Empty);
                            // A missing FareRuleKey stores empty strings in both rule fields.
                            if (fareInfo.FareRuleKey != null)
                            {
                                _policyDb.AddInParameter(objCmd, "@FareRuleKeyValue", DbType.String, fareInfo.FareRuleKey.Value);
                                _policyDb.AddInParameter(objCmd, "@FareRuleKeyFareInfoRef", DbType.String, fareInfo.FareRuleKey.FareInfoRef);
                            }
                            else
                            {
                                _policyDb.AddInParameter(objCmd, "@FareRuleKeyValue", DbType.String, string.Empty);
                                _policyDb.AddInParameter(objCmd, "@FareRuleKeyFareInfoRef", DbType.String, string.Empty);
                            }
                            // A missing brand stores an empty string in place of brand XML.
                            if (fareInfo.Brand != null)
                            {
                                serializer = new XmlSerializer(((AirService.FareInfo)fareInfo).Brand.GetType());
                                sww = new StringWriter();
                                serializer.Serialize(sww, fareInfo.Brand);
                                a = sww.ToString();
                                a = a.Replace("xmlns=\"http://www.travelport.com/schema/air_v52_0\"", "");
                                _policyDb.AddInParameter(objCmd, "@BrandXML", DbType.String, a);
                            }
                            else
                                _policyDb.AddInParameter(objCmd, "@BrandXML", DbType.String, string.Empty);
                            // The full FareInfo is stored as XML as well as in the fields above.
                            serializer = new XmlSerializer(((AirService.BaseFareInfo)fareInfo).GetType());
                            sww = new StringWriter();
                            serializer.Serialize(sww, ((AirService.FareInfo)fareInfo));
                            a = sww.ToString();
                            a = a.Replace("xmlns=\"http://www.travelport.com/schema/air_v52_0\"", "");

                            _policyDb.AddInParameter(objCmd, "@FareInfoXML", DbType.String, a);
                            if (fareInfo.FareSurcharge != null)
                            {
                                serializer = new XmlSerializer((((AirService.FareInfo)fareInfo).FareSurcharge.GetType()));
                                sww = new StringWriter();
                                serializer.Serialize(sww, fareInfo.FareSurcharge);
                                a = sww.ToString();
                                a = a.Replace("xmlns=\"http://www.travelport.com/schema/air_v52_0\"", "");

                                _policyDb.AddInParameter(objCmd, "@FareSurchargeXML", DbType.String, a);
                            }
                            else
                                _policyDb.AddInParameter(objCmd, "@FareSurchargeXML", DbType.String, string.Empty);


                            _policyDb.ExecuteNonQuery(objCmd);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the sell keys as XML to the price enquiry procedure, or an empty string when
        /// sellKeys is null. Returns a response with only the enquiry number set.
        /// </summary>
        public PriceResponse GetPriceDetails(string EnquiryNo, List<ItineraryPriceSellKey> sellKeys)
        {
            PriceResponse response = new PriceResponse();
            try
            {
                string xmlString = "";
                if (sellKeys != null)
                {
                    DataTable dt = Utilities.ToDataTable(sellKeys);
                    MemoryStream stream = new MemoryStream(); dt.WriteXml(stream, true);
                    stream.Seek(0, SeekOrigin.Begin);
                    StreamReader sr = new StreamReader(stream);
                    xmlString = sr.ReadToEnd();
                }
                List<PriceEnquiryDetail> priceList = new List<PriceEnquiryDetail>();

                DbCommand objCmd = _policyDb.GetStoredProcCommand("pGetAirPriceEnquiryDetails");

                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);

                _policyDb.AddInParameter(objCmd, "@XMLSellKeys", DbType.Xml, xmlString);

                DataSet ds = _policyDb.ExecuteDataSet(objCmd);
                PriceEnquiryDetail detail = new PriceEnquiryDetail();

                response.EnquiryNo = EnquiryNo;


            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetItineraryPrice", ex.Message, EnquiryNo, "GetPriceDetails");
            }

            return response;
        }

        /// <summary>
        /// Returns the distinct stored fare key for the flight key of this enquiry's latest sell
        /// request key. With several values the first row wins; with none, Convert.ToString(null)
        /// gives an empty string. Exceptions are not caught here.
        /// </summary>
        public string GetPriceSegment(string EnquiryNo)
        {
            // The subquery takes the FlightKey of the newest sell key row, the one with the
            // highest keys.id, among this enquiry's price sell requests. The outer query returns
            // ORGNLFareKey for every flight row whose FareBasis equals that key and has no enquiry
            // filter of its own. When the subquery finds no row, the comparison with NULL matches
            // nothing.
            DbCommand objCmd = _policyDb.GetSqlStringCommand("select distinct ORGNLFareKey from FlightEnquiryDetail where FareBasis=( select top 1 FlightKey from ItineraryPriceSellRequestKey keys  inner join ItineraryPriceSellRequest ss on ss.id = keys.ItineraryPriceRequestId where EnquiryNo = @EnquiryNo order by keys.id desc)");

            _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String,
                   EnquiryNo);


            string journeyKey = Convert.ToString(_policyDb.ExecuteScalar(objCmd));

            return journeyKey;
        }
        /// <summary>
        /// This booking-time variant has no catch, so failures reach the caller. The first row of
        /// Tables[2] must exist whenever any table is returned.
        /// </summary>
        public GetPrice GetPriceSegments(AirBookRequest enq)
        {
            // This overload calls a different insert procedure from the pricing overload and reads
            // three tables, with no passenger table.
            DbCommand objCmd = _policyDb.GetStoredProcCommand("pInsertAirPriceRequest");
            _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String,
              enq.EnquiryNo);
            DataTable dt = Utilities.ToDataTable(enq.SellKeys);
            MemoryStream stream = new MemoryStream(); dt.WriteXml(stream, true);
            stream.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(stream);
            string xmlString = sr.ReadToEnd();
            _policyDb.AddInParameter(objCmd, "@XMLSellKeys", DbType.Xml,
             xmlString);
            DataSet ds = _policyDb.ExecuteDataSet(objCmd);
            GetPrice obj = new GetPrice();
            obj.EnquiryNo = enq.EnquiryNo;
            List<AirService.typeBaseAirSegment> seglist = new List<AirService.typeBaseAirSegment>();
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        AirService.typeBaseAirSegment pricing = new AirService.typeBaseAirSegment();
                        // The segment key here comes from ORGNJourneyKey, not the flight key used
                        // by the other overload.
                        pricing.Key = dr["ORGNJourneyKey"].ToString();
                        // Group is read from a column named Group here, where the other overload
                        // reads MarriageGrp.
                        pricing.Group = Convert.ToInt32(dr["Group"].ToString());
                        pricing.Carrier = dr["OperatingCarrier"].ToString();
                        pricing.FlightNumber = dr["FlightIdentification"].ToString();
                        pricing.Origin = dr["DepartureLocation"].ToString();
                        pricing.Destination = dr["ArrivalLocation"].ToString();

                        pricing.DepartureTime = Convert.ToDateTime(dr["Departure_Date"].ToString() + " " + dr["DepartureTime"].ToString(), CultureInfo.InvariantCulture).ToString("O", CultureInfo.InvariantCulture);
                        pricing.ArrivalTime = Convert.ToDateTime(dr["Arrival_Date"].ToString() + " " + dr["ArrivalTime"].ToString(), CultureInfo.InvariantCulture).ToString("O", CultureInfo.InvariantCulture);
                        pricing.Equipment = dr["EQ"].ToString();
                        pricing.ChangeOfPlane = true;
                        pricing.ParticipantLevel = "Secure Sell";
                        pricing.LinkAvailability = true;
                        // PolledAvailabilityOption and OptionalServicesIndicator are fixed here;
                        // the other overload leaves them unset.
                        pricing.PolledAvailabilityOption = "Cached status used. Polled avail exists";
                        pricing.OptionalServicesIndicator = false;
                        pricing.AvailabilitySource = "A";
                        pricing.AvailabilityDisplayType = "Fare Shop/Optimal Shop";
                        seglist.Add(pricing);
                    }
                }
                // Tables[1] and Tables[2] are read whenever any table comes back.
                List<PaxPriceType> paxpriceTypes = Utilities.ConvertDataTable<PaxPriceType>(ds.Tables[1]);
                obj.PaxPriceTypes = paxpriceTypes;
                obj.TotalPaxCount = Convert.ToString(ds.Tables[2].Rows[0]["PaxCount"]);
            }
            obj.pricingSegments = seglist;
            // Names are copied unchanged from the request.
            obj.Names = enq.Names;
            return obj;
        }

        /// <summary>
        /// Builds the seat map request from Tables[0] segments and Tables[1] host tokens. Every
        /// segment refers to the first host token, so Tables[1] needs at least one row whenever
        /// Tables[0] has rows. On failure the error is logged and the object is returned with
        /// whatever was set; seats stays null if the failure came first.
        /// </summary>
        public GalileoSeat GetSeatAvailableRequests(string EnquiryNo)
        {
            GalileoSeat objGalileoSeat = new GalileoSeat();
            List<AirService.typeBaseAirSegment> seglist = new List<AirService.typeBaseAirSegment>();
            try
            {
                DbCommand objCmd = _policyDb.GetStoredProcCommand("pGetGalileoSeatAvailability");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                DataSet ds = _policyDb.ExecuteDataSet(objCmd);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    AirService.typeBaseAirSegment pricing = new AirService.typeBaseAirSegment();
                    pricing.Key = dr["ORGNJourneyKey"].ToString();
                    pricing.Group = Convert.ToInt32(dr["Group"].ToString());
                    pricing.Carrier = dr["OperatingCarrier"].ToString();
                    pricing.FlightNumber = dr["FlightIdentification"].ToString();
                    // Origin and Destination come from the airport code columns rather than the
                    // location columns that GetPriceSegments reads.
                    pricing.Origin = dr["DepAirportCode"].ToString();
                    pricing.Destination = dr["ArrAirportCode"].ToString();
                    // The DepartureTime and ArrivalTime columns are parsed with the current
                    // culture and re-emitted in round-trip "O" form.
                    pricing.DepartureTime = Convert.ToDateTime(dr["DepartureTime"].ToString()).ToString("O", CultureInfo.InvariantCulture);
                    pricing.ArrivalTime = Convert.ToDateTime(dr["ArrivalTime"].ToString()).ToString("O", CultureInfo.InvariantCulture);
                    pricing.Equipment = dr["EQ"].ToString();
                    // ChangeOfPlane and OptionalServicesIndicator must convert to bool; a DBNull
                    // throws InvalidCastException and ends the read.
                    pricing.ChangeOfPlane = Convert.ToBoolean(dr["ChangeOfPlane"]);
                    pricing.ParticipantLevel = dr["ParticipantLevel"].ToString();
                    pricing.LinkAvailability = true;
                    pricing.PolledAvailabilityOption = dr["PolledAvailabilityOption"].ToString();
                    pricing.ClassOfService = dr["ClassOfService"].ToString();
                    pricing.TravelTime = dr["TravelTime"].ToString();
                    pricing.OptionalServicesIndicator = Convert.ToBoolean(dr["OptionalServicesIndicator"]);
                    // ProviderCode is a fixed literal, the same one the SSR and reservation
                    // builders use.
                    pricing.ProviderCode = "1G";
                    pricing.HostTokenRef = ds.Tables[1].Rows[0]["Key"].ToString();
                    pricing.AvailabilitySource = dr["AvailabilitySource"].ToString();
                    pricing.AvailabilityDisplayType = dr["AvailabilityDisplayType"].ToString();
                    seglist.Add(pricing);
                }
                // tokns is set only after every segment is built, so a failure in the segment loop
                // leaves it null.
                objGalileoSeat.tokns = new List<AirService.HostToken>();
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    AirService.HostToken tokn = new AirService.HostToken();
                    tokn.Key = dr["Key"].ToString();
                    tokn.Value = dr["Value"].ToString();

                    objGalileoSeat.tokns.Add(tokn);
                }
                objCmd.Dispose();
                objGalileoSeat.seats = seglist;
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetItineraryDetails", ex.Message.ToString(), EnquiryNo, "GetSeatAvailableRequests");
            }
            return objGalileoSeat;
        }

        /// <summary>
        /// For each segment of the response, this writes one equipment row, one compartment row
        /// under it, the optional services, and the seats of rows that reference the segment. Each
        /// insert takes the id returned by the one before it.
        /// </summary>
        public void SaveSeatMapRespose(AirService.SeatMapRsp enq, string EnquiryNo)
        {
            try
            {
                // Segments are processed one at a time, each with its own equipment, compartment,
                // fee and seat rows.
                foreach (var typebase in enq.AirSegment)
                {
                    string segmentKey = typebase.Key;

                    DbCommand objCmd = _policyDb.GetStoredProcCommand("pSaveGalileoSeatResponse");
                    // The timeout is 1000 seconds for each seat map insert.
                    objCmd.CommandTimeout = 1000;
                    _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                    _policyDb.AddInParameter(objCmd, "@CarrierCode", DbType.String, typebase.Carrier);
                    _policyDb.AddInParameter(objCmd, "@ArrivalStation", DbType.String, Convert.ToString(typebase.Destination));
                    _policyDb.AddInParameter(objCmd, "@DepartureStation", DbType.String, Convert.ToString(typebase.Origin));
                    // SupplierCode goes in as the marketing code; Convert.ToString turns a null
                    // into an empty string.
                    _policyDb.AddInParameter(objCmd, "@MarketingCode", DbType.String, Convert.ToString(typebase.SupplierCode));
                    // Equipment fills the type, suffix and category columns alike.
                    _policyDb.AddInParameter(objCmd, "@EquipmentType", DbType.String, Convert.ToString(typebase.Equipment));
                    _policyDb.AddInParameter(objCmd, "@EquipmentTypeSuffix", DbType.String, Convert.ToString(typebase.Equipment));
                    _policyDb.AddInParameter(objCmd, "@EquipmentCategory", DbType.String, Convert.ToString(typebase.Equipment));
                    // Units, name and seat map reference are fixed values for every segment.
                    _policyDb.AddInParameter(objCmd, "@AvailableUnits", DbType.String, "1");
                    _policyDb.AddInParameter(objCmd, "@Name", DbType.String, "");
                    _policyDb.AddInParameter(objCmd, "@seatmapReference", DbType.String, "");
                    // Output ids are read after execution and passed down as parent ids of the
                    // compartment and fee rows.
                    _policyDb.AddOutParameter(objCmd, "@ReturnResponseId", DbType.String, 20);
                    _policyDb.AddOutParameter(objCmd, "@SeatAvailabilityResponseId", DbType.String, 20);

                    _policyDb.ExecuteNonQuery(objCmd);
                    // ReturnResponseId becomes the parent of the compartment, and
                    // SeatAvailabilityResponseId becomes the parent of the fee rows.
                    string ReturnResponseId = Convert.ToString(_policyDb.GetParameterValue(objCmd, "@ReturnResponseId"));
                    string SeatAvailabilityResponseId = Convert.ToString(_policyDb.GetParameterValue(objCmd, "@SeatAvailabilityResponseId"));
                    objCmd = _policyDb.GetStoredProcCommand("pSaveSeatAvailabilityCompartmentAkasaAI");
                    objCmd.CommandTimeout = 1000;
                    _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                    _policyDb.AddInParameter(objCmd, "@SeatAvailabilityEquipmentInfoId", DbType.String, ReturnResponseId);
                    // Every compartment is saved with designator G and deck 1, and the seat rows
                    // below use the same designator.
                    _policyDb.AddInParameter(objCmd, "@CompartmentDesignator", DbType.String, "G");
                    _policyDb.AddInParameter(objCmd, "@Deck", DbType.String, "1");
                    _policyDb.AddInParameter(objCmd, "@Length", DbType.String, DBNull.Value);
                    _policyDb.AddInParameter(objCmd, "@Width", DbType.String, DBNull.Value);
                    _policyDb.AddInParameter(objCmd, "@AvailableUnits", DbType.String, "1");
                    _policyDb.AddInParameter(objCmd, "@Orientation", DbType.String, DBNull.Value);
                    _policyDb.AddInParameter(objCmd, "@Sequence", DbType.String, DBNull.Value);
                    _policyDb.AddOutParameter(objCmd, "@ReturnResponseId", DbType.String, 20);

                    _policyDb.ExecuteNonQuery(objCmd);
                    // The compartment id is the parent of every seat row of this segment.
                    string ReturnResponseId1 = Convert.ToString(_policyDb.GetParameterValue(objCmd, "@ReturnResponseId"));
                    // All optional services of the response are saved under every segment; they
                    // are not filtered by segment. OptionalServices and each FeeApplication must
                    // be present.
                    foreach (AirService.OptionalService optService in enq.OptionalServices.OptionalService)
                    {
                        objCmd = _policyDb.GetStoredProcCommand("pSaveGalileoSeatGroupPassengerFee");
                        objCmd.CommandTimeout = 1000;
                        _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                        _policyDb.AddInParameter(objCmd, "@passengerKey", DbType.String, "");
                        // The service key is stored as @SeatGroup, which the seat rows below match
                        // through their OptionalServiceRef.
                        _policyDb.AddInParameter(objCmd, "@SeatGroup", DbType.String, optService.Key);
                        _policyDb.AddInParameter(objCmd, "@SeatAvailabilityResponseId", DbType.String, SeatAvailabilityResponseId);
                        _policyDb.AddInParameter(objCmd, "@SSRCode", DbType.String, optService.SSRCode);
                        _policyDb.AddInParameter(objCmd, "@SSRNumber", DbType.String, optService.ServiceSubCode);
                        _policyDb.AddInParameter(objCmd, "@PaymentNumber", DbType.String, "");
                        _policyDb.AddInParameter(objCmd, "@isConfirmed", DbType.String, DBNull.Value);
                        _policyDb.AddInParameter(objCmd, "@isConfirming", DbType.String, DBNull.Value);
                        _policyDb.AddInParameter(objCmd, "@isConfirmingExternal", DbType.String, DBNull.Value);
                        // FeeApplication must be present on every optional service.
                        _policyDb.AddInParameter(objCmd, "@FeeCode", DbType.String, optService.FeeApplication.Code);
                        _policyDb.AddInParameter(objCmd, "@FeeDetail", DbType.String, optService.FeeApplication.Value);
                        _policyDb.AddInParameter(objCmd, "@passengerFeeKey", DbType.String, DBNull.Value);
                        _policyDb.AddInParameter(objCmd, "@FeeOverride", DbType.String, DBNull.Value);
                        _policyDb.AddInParameter(objCmd, "@FlightReference", DbType.String, DBNull.Value);
                        _policyDb.AddInParameter(objCmd, "@CreatedDate", DbType.String, optService.CreateDate);
                        _policyDb.AddInParameter(objCmd, "@IsProtected", DbType.String, DBNull.Value);
                        // Each optional service yields two charges: SEAT from BasePrice and SGST
                        // from Taxes. Example: "INR450" and "INR81" give 450 and 81, both with
                        // currency code INR.
                        List<BookingServiceCharge> bookServiceCharge = new List<BookingServiceCharge>();
                        BookingServiceCharge book = new BookingServiceCharge();


                        book.CollectType = optService.Type;
                        book.ChargeCode = "SEAT";
                        // Prices carry a three-letter currency code ahead of the number:
                        // Substring(0, 3) is the code and Substring(3) the amount. For example,
                        // "INR450" gives "INR" and 450.
                        book.Amount = Convert.ToDouble(optService.BasePrice.Substring(3));
                        book.TicketCode = "ST";
                        book.ChargeDetail = typebase.Origin + "-" + typebase.Destination;
                        book.ForeignAmount = Convert.ToDouble(optService.BasePrice.Substring(3));
                        book.CurrencyCode = optService.BasePrice.Substring(0, 3);
                        book.ForeignCurrencyCode = optService.BasePrice.Substring(0, 3);

                        bookServiceCharge.Add(book);
                        book = new BookingServiceCharge();


                        book.CollectType = optService.Type;
                        book.ChargeCode = "SGST";
                        // Taxes must be present and prefixed; a null throws and ends the save.
                        book.Amount = Convert.ToDouble(optService.Taxes.Substring(3));
                        book.TicketCode = "SST";
                        book.ChargeDetail = typebase.Origin + "-" + typebase.Destination;
                        book.ForeignAmount = Convert.ToDouble(optService.Taxes.Substring(3));
                        book.CurrencyCode = optService.Taxes.Substring(0, 3);
                        book.ForeignCurrencyCode = optService.Taxes.Substring(0, 3);

                        bookServiceCharge.Add(book);

                        // Both charges go to the procedure as one XML string.
                        DataTable dt = Utilities.ToDataTable(bookServiceCharge);
                        MemoryStream stream = new MemoryStream(); dt.WriteXml(stream, true);
                        stream.Seek(0, SeekOrigin.Begin);
                        StreamReader sr = new StreamReader(stream);
                        string xmlString = sr.ReadToEnd();
                        _policyDb.AddInParameter(objCmd, "@XMLCharges", DbType.Xml,
                         xmlString);

                        _policyDb.ExecuteNonQuery(objCmd);

                    }
                    // enq.Rows is scanned in full for every segment.
                    foreach (Rows row in enq.Rows)
                    {
                        // Only rows whose SegmentRef equals this segment's key are saved, and
                        // within them only seat facilities.
                        if (row.SegmentRef == segmentKey)
                        {
                            foreach (AirService.Row row1 in row.Row)
                            {
                                // Row and Facility arrays must be present on every matching row.
                                foreach (AirService.Facility Facility in row1.Facility)
                                {
                                    if (Facility.Type == AirService.typeFacility.Seat)
                                    {
                                        string Assignable = "0";
                                        objCmd = _policyDb.GetStoredProcCommand("pSaveGalileoSeatAvailabilitySeats");
                                        objCmd.CommandTimeout = 1000;
                                        // A seat is assignable only when its availability is
                                        // Available.
                                        if (Facility.Availability == AirService.typeSeatAvailability.Available)
                                            Assignable = "1";

                                        string SeatType = "";
                                        List<EquipmentProperty> Prop = new List<EquipmentProperty>();
                                        // Characteristic must be non-null on every seat facility.
                                        foreach (AirService.Characteristic1 charac in Facility.Characteristic)
                                        {
                                            // The PADIS code of the left or right side
                                            // characteristic becomes the seat type; if both
                                            // appear, the later one wins.
                                            if (charac.Value == "Right side of aircraft" || charac.Value == "Left side of aircraft")
                                            {
                                                SeatType = charac.PADISCode;
                                            }
                                            EquipmentProperty p = new EquipmentProperty();
                                            p.TypeCode = charac.Value;
                                            // Window and Aisle are stored with the value "True";
                                            // other characteristics keep their PADIS code.
                                            if (p.TypeCode == "Window" || p.TypeCode == "Aisle")
                                                p.Value = "True";
                                            else
                                                p.Value = charac.PADISCode;
                                            Prop.Add(p);
                                        }
                                        _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                                        _policyDb.AddInParameter(objCmd, "@SeatAvailabilityCompartmentId", DbType.String, ReturnResponseId1);
                                        _policyDb.AddInParameter(objCmd, "@Assignable", DbType.String, Assignable);
                                        // The availability enum is stored by its name.
                                        _policyDb.AddInParameter(objCmd, "@SeatAvailability", DbType.String, Convert.ToString(Facility.Availability));
                                        _policyDb.AddInParameter(objCmd, "@CompartmentDesignator", DbType.String, "G");
                                        // The dash is removed from the seat code; for example,
                                        // "12-A" becomes "12A".
                                        _policyDb.AddInParameter(objCmd, "@SeatDesignator", DbType.String, Facility.SeatCode.Replace("-", ""));
                                        _policyDb.AddInParameter(objCmd, "@SeatType", DbType.String, SeatType);
                                        _policyDb.AddInParameter(objCmd, "@TravelClassCode", DbType.String, "G");
                                        // SeatSet holds the number of the row the seat belongs to.
                                        _policyDb.AddInParameter(objCmd, "@SeatSet", DbType.String, row1.Number);
                                        _policyDb.AddInParameter(objCmd, "@SeatGroup", DbType.String, Facility.OptionalServiceRef);
                                        _policyDb.AddInParameter(objCmd, "@Priority", DbType.String, DBNull.Value);
                                        _policyDb.AddInParameter(objCmd, "@Text", DbType.String, DBNull.Value);
                                        _policyDb.AddInParameter(objCmd, "@setVacancy", DbType.String, DBNull.Value);
                                        _policyDb.AddInParameter(objCmd, "@SeatAngle", DbType.String, DBNull.Value);
                                        _policyDb.AddInParameter(objCmd, "@Width", DbType.String, DBNull.Value);
                                        _policyDb.AddInParameter(objCmd, "@Height", DbType.String, DBNull.Value);
                                        _policyDb.AddInParameter(objCmd, "@Zone", DbType.String, DBNull.Value);
                                        _policyDb.AddInParameter(objCmd, "@X", DbType.String, DBNull.Value);
                                        _policyDb.AddInParameter(objCmd, "@Y", DbType.String, DBNull.Value);
                                        _policyDb.AddInParameter(objCmd, "@unitKey", DbType.String, DBNull.Value);
                                        DataTable dt = Utilities.ToDataTable(Prop);
                                        MemoryStream stream = new MemoryStream();
                                        dt.WriteXml(stream, true);
                                        stream.Seek(0, SeekOrigin.Begin);
                                        StreamReader sr = new StreamReader(stream);
                                        string xmlString = sr.ReadToEnd();

                                        // The characteristics go as XML, one property per
                                        // characteristic.
                                        _policyDb.AddInParameter(objCmd, "@XMLProp", DbType.Xml,
                                      xmlString);
                                        _policyDb.ExecuteNonQuery(objCmd);
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetItineraryDetails", ex.Message.ToString(), EnquiryNo, "SaveSeatMapRespose");
            }
        }

        /// <summary>
        /// Reads the same segment and host token tables as GetSeatAvailableRequests, plus
        /// passengers from Tables[2].
        /// </summary>
        public GalileoSSR GetSSRAvailability(string EnquiryNo)
        {
            GalileoSSR objGalileoSeat = new GalileoSSR();
            List<AirService.typeBaseAirSegment> seglist = new List<AirService.typeBaseAirSegment>();
            try
            {
                DbCommand objCmd = _policyDb.GetStoredProcCommand("pGetGalileoSSRAvailability");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                DataSet ds = _policyDb.ExecuteDataSet(objCmd);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    AirService.typeBaseAirSegment pricing = new AirService.typeBaseAirSegment();
                    // Segment rows are built the same way as in GetSeatAvailableRequests.
                    pricing.Key = dr["ORGNJourneyKey"].ToString();
                    pricing.Group = Convert.ToInt32(dr["Group"].ToString());
                    pricing.Carrier = dr["OperatingCarrier"].ToString();
                    pricing.FlightNumber = dr["FlightIdentification"].ToString();
                    pricing.Origin = dr["DepAirportCode"].ToString();
                    pricing.Destination = dr["ArrAirportCode"].ToString();
                    pricing.DepartureTime = Convert.ToDateTime(dr["DepartureTime"].ToString()).ToString("O", CultureInfo.InvariantCulture);
                    pricing.ArrivalTime = Convert.ToDateTime(dr["ArrivalTime"].ToString()).ToString("O", CultureInfo.InvariantCulture);
                    pricing.Equipment = dr["EQ"].ToString();
                    pricing.ChangeOfPlane = Convert.ToBoolean(dr["ChangeOfPlane"]);
                    pricing.ParticipantLevel = dr["ParticipantLevel"].ToString();
                    pricing.LinkAvailability = true;
                    pricing.PolledAvailabilityOption = dr["PolledAvailabilityOption"].ToString();
                    pricing.ClassOfService = dr["ClassOfService"].ToString();
                    pricing.TravelTime = dr["TravelTime"].ToString();
                    pricing.OptionalServicesIndicator = Convert.ToBoolean(dr["OptionalServicesIndicator"]);
                    pricing.ProviderCode = "1G";
                    pricing.HostTokenRef = ds.Tables[1].Rows[0]["Key"].ToString();
                    pricing.AvailabilitySource = dr["AvailabilitySource"].ToString();
                    pricing.AvailabilityDisplayType = dr["AvailabilityDisplayType"].ToString();
                    seglist.Add(pricing);
                }

                objGalileoSeat.tokns = new List<AirService.HostToken>();
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    AirService.HostToken tokn = new AirService.HostToken();
                    tokn.Key = dr["Key"].ToString();
                    tokn.Value = dr["Value"].ToString();

                    objGalileoSeat.tokns.Add(tokn);
                }

                // Passengers come from Tables[2], and a CHD type is sent as CNN.
                objGalileoSeat.pax = new List<AirService.SearchTraveler>();
                foreach (DataRow dr in ds.Tables[2].Rows)
                {
                    AirService.SearchTraveler pax = new AirService.SearchTraveler();
                    pax.BookingTravelerRef = dr["PassengerKey"].ToString();
                    if (dr["PaxType"].ToString() == "CHD")
                        pax.Code = "CNN";
                    else
                        pax.Code = dr["PaxType"].ToString();
                    // Gender is cut to its first character. An empty gender throws, and the method
                    // then returns the object filled so far.
                    pax.Gender = dr["Gender"].ToString().Substring(0, 1);
                    pax.Name = new AirService.Name();
                    pax.Name.First = dr["FirstName"].ToString();
                    pax.Name.Last = dr["LastName"].ToString();
                    // Title is used as the name prefix.
                    pax.Name.Prefix = dr["Title"].ToString();
                    objGalileoSeat.pax.Add(pax);
                }

                objCmd.Dispose();
                // seats is set last, so any failure leaves it null.
                objGalileoSeat.seats = seglist;
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetItineraryDetails", ex.Message.ToString(), EnquiryNo, "GetSSRAvailability");
            }
            return objGalileoSeat;
        }

        public void SaveSSRAvailabilityResponse(AirService.AirMerchandisingOfferAvailabilityRsp enq, string EnquiryNo)
        {
            try
            {
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetItineraryDetails", ex.Message.ToString(), EnquiryNo, "SaveSSRAvailabilityResponse");
            }
        }

        /// <summary>
        /// Builds a reservation request from stored data: Tables[0] segments, Tables[1] host
        /// tokens, Tables[2] passengers, Tables[4] stored pricing info XML, and the first row of
        /// Tables[5] the pricing solution. Contact and address values are fixed, not per passenger.
        /// On failure the error is logged and the partly built request is returned.
        /// </summary>
        public UniversalService.AirCreateReservationReq GetAirReservation(string EnquiryNo)
        {
            UniversalService.AirCreateReservationReq objGalileoSeat = new UniversalService.AirCreateReservationReq();
            List<UniversalService.BookingTraveler> paxlist = new List<UniversalService.BookingTraveler>();
            UniversalService.AirPricingSolution airprice = new UniversalService.AirPricingSolution();
            List<UniversalService.AirPricingSolution> airPriceSolns = new List<UniversalService.AirPricingSolution>();
            List<UniversalService.typeBaseAirSegment> seglist = new List<UniversalService.typeBaseAirSegment>();
            List<UniversalService.HostToken> tokens = new List<UniversalService.HostToken>();
            try
            {
                DbCommand objCmd = _policyDb.GetStoredProcCommand("pGetGalileoAirCreateBooking");
                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String, EnquiryNo);
                DataSet ds = _policyDb.ExecuteDataSet(objCmd);

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    UniversalService.typeBaseAirSegment pricing = new UniversalService.typeBaseAirSegment();
                    pricing.Key = dr["ORGNJourneyKey"].ToString();
                    pricing.Group = Convert.ToInt32(dr["Group"].ToString());
                    pricing.Carrier = dr["OperatingCarrier"].ToString();
                    pricing.FlightNumber = dr["FlightIdentification"].ToString();
                    pricing.Origin = dr["DepAirportCode"].ToString();
                    pricing.Destination = dr["ArrAirportCode"].ToString();
                    pricing.OptionalServicesIndicator = false;
                    pricing.DepartureTime = Convert.ToDateTime(dr["DepartureTime"].ToString()).ToString("O", CultureInfo.InvariantCulture);
                    pricing.ArrivalTime = Convert.ToDateTime(dr["ArrivalTime"].ToString()).ToString("O", CultureInfo.InvariantCulture);
                    pricing.Equipment = dr["EQ"].ToString();
                    pricing.ClassOfService = dr["ClassOfService"].ToString();
                    pricing.TravelTime = dr["TravelTime"].ToString();
                    pricing.ProviderCode = "1G";
                    pricing.AvailabilityDisplayType = dr["AvailabilityDisplayType"].ToString();

                    // CodeshareInfo names the same carrier that is set as Carrier.
                    pricing.CodeshareInfo = new UniversalService.CodeshareInfo();
                    pricing.CodeshareInfo.OperatingCarrier = dr["OperatingCarrier"].ToString();
                    seglist.Add(pricing);
                }

                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    UniversalService.HostToken tokn = new UniversalService.HostToken();
                    tokn.Key = dr["Key"].ToString();
                    tokn.Value = dr["Value"].ToString();

                    tokens.Add(tokn);
                }

                // Each passenger gets the same fixed contact data: one delivery address, one phone
                // and one email.
                foreach (DataRow dr in ds.Tables[2].Rows)
                {
                    UniversalService.BookingTraveler pax = new UniversalService.BookingTraveler();
                    UniversalService.DeliveryInfo delivery = new UniversalService.DeliveryInfo();
                    // The shipping address key is the passenger's 1-based row position.
                    delivery.ShippingAddress = new UniversalService.DeliveryInfoShippingAddress();
                    ((UniversalService.typeStructuredAddress)delivery.ShippingAddress).Key = Convert.ToString(ds.Tables[2].Rows.IndexOf(dr) + 1);
                    ((UniversalService.typeStructuredAddress)delivery.ShippingAddress).Street = new string[] { "Skyline Holidays Delhi" };
                    ((UniversalService.typeStructuredAddress)delivery.ShippingAddress).City = "Delhi";
                    ((UniversalService.typeStructuredAddress)delivery.ShippingAddress).State = new UniversalService.State();
                    ((UniversalService.typeStructuredAddress)delivery.ShippingAddress).State.Value = "DL";
                    ((UniversalService.typeStructuredAddress)delivery.ShippingAddress).PostalCode = "111001";
                    ((UniversalService.typeStructuredAddress)delivery.ShippingAddress).Country = "IN";

                    UniversalService.DeliveryInfo[] delArray = new UniversalService.DeliveryInfo[1] { delivery };
                    UniversalService.PhoneNumber[] pn = new UniversalService.PhoneNumber[1];
                    pn[0] = new UniversalService.PhoneNumber();
                    pn[0].Location = "DEL";
                    pn[0].CountryCode = "91";
                    pn[0].AreaCode = "";
                    pn[0].Number = "0000000000";
                    UniversalService.Email[] email = new UniversalService.Email[1];
                    email[0] = new UniversalService.Email();
                    email[0].EmailID = "info@skylineholidays.example";
                    pax.BookingTravelerName = new UniversalService.BookingTravelerName();
                    pax.BookingTravelerName.Prefix = dr["Title"].ToString();
                    pax.BookingTravelerName.First = dr["FirstName"].ToString();
                    pax.BookingTravelerName.Last = dr["LastName"].ToString();
                    // PassengerKey is the traveler key that the pricing infos below refer to.
                    pax.Key = dr["PassengerKey"].ToString();
                    UniversalService.typeStructuredAddress[] ad = new UniversalService.typeStructuredAddress[1];
                    ad[0] = new UniversalService.typeStructuredAddress();
                    ad[0].AddressName = "Skyline Holidays";
                    ad[0].Street = new string[] { "Skyline Holidays Delhi" };
                    ad[0].City = "Delhi";
                    ad[0].State = new UniversalService.State();
                    ad[0].State.Value = "DL";
                    ad[0].PostalCode = "111001";
                    ad[0].Country = "IN";
                    pax.DeliveryInfo = delArray;
                    pax.PhoneNumber = pn;
                    pax.Email = email;
                    pax.Address = ad;

                    paxlist.Add(pax);
                }
                objGalileoSeat.BookingTraveler = paxlist.ToArray();

                List<UniversalService.ActionStatus> somevalue = new List<UniversalService.ActionStatus>();
                // The same ticketing action status is sent with every request.
                UniversalService.ActionStatus somevalue1 = new UniversalService.ActionStatus()
                {
                    ProviderCode = "1G",
                    Type = UniversalService.ActionStatusType.TAU,
                    TicketDate = "T"
                };
                somevalue.Add(somevalue1);

                objGalileoSeat.ActionStatus = somevalue.ToArray();

                // Tables[5] must have a row. Without one the request comes back with travelers and
                // action status set but no payment or pricing solution.
                DataRow drPrice = ds.Tables[5].Rows[0];
                airprice.Key = drPrice["Key"].ToString();
                airprice.TotalPrice = drPrice["TotalPrice"].ToString();
                airprice.BasePrice = drPrice["BasePrice"].ToString();
                airprice.ApproximateTotalPrice = drPrice["ApproximateTotalPrice"].ToString();
                airprice.ApproximateBasePrice = drPrice["ApproximateBasePrice"].ToString();
                // EquivalentBasePrice is filled from the BasePrice column.
                airprice.EquivalentBasePrice = drPrice["BasePrice"].ToString();
                airprice.Taxes = drPrice["Taxes"].ToString();
                airprice.Fees = drPrice["Fees"].ToString();
                UniversalService.Payment payment = new UniversalService.Payment();
                payment.Type = UniversalService.PaymentType.Itinerary;
                // FormOfPaymentRef "1" must equal the key of the form of payment set below. The
                // payment amount is the stored total price as text.
                payment.FormOfPaymentRef = "1";
                payment.Amount = airprice.TotalPrice;
                objGalileoSeat.Payment = new UniversalService.Payment[1];
                objGalileoSeat.Payment[0] = payment;
                UniversalService.FormOfPayment[] forms = new UniversalService.FormOfPayment[1];
                forms[0] = new UniversalService.FormOfPayment();
                // The single form of payment is cash with key 1.
                forms[0].Type = "Cash";
                forms[0].Key = "1";

                objGalileoSeat.FormOfPayment = forms;
                // Segments and host tokens read from Tables[0] and Tables[1] are attached to the
                // pricing solution.
                airprice.AirSegment = seglist.ToArray();
                airprice.HostToken = tokens.ToArray();


                // Passenger rows are split by type so that each stored pricing info can be linked
                // to passenger keys by position.
                DataRow[] infaantRows = ds.Tables[2].Select("PaxType= 'INF'");
                DataRow[] adultRows = ds.Tables[2].Select("PaxType = 'ADT'");
                DataRow[] childRows = ds.Tables[2].Select("PaxType = 'CHD'");
                List<UniversalService.AirPricingInfo> pricingInfo = new List<UniversalService.AirPricingInfo>();
                foreach (DataRow dr in ds.Tables[4].Rows)
                {
                    string xmlString = dr["XmlString"].ToString();
                    // Deserializer rebuilds the stored XML as an object. The as cast gives null
                    // for any other type, and PassengerType then throws.
                    UniversalService.AirPricingInfo info = Deserializer(xmlString, typeof(UniversalService.AirPricingInfo)) as UniversalService.AirPricingInfo;
                    // i indexes both the pricing info's PassengerType array and the rows of the
                    // matching type. Each stored pricing info must therefore list a single
                    // passenger type, in the same order as the table rows. Example: [ADT, ADT]
                    // takes the first and second adult keys, while [ADT, CNN] looks for a second
                    // child row and throws when only one exists.
                    for (int i = 0; i < info.PassengerType.Length; i++)
                    {
                        // The three checks test each passenger type code separately. A code other
                        // than ADT, CNN or INF keeps whatever traveler ref the stored XML had.
                        if (((UniversalService.typePassengerType)info.PassengerType[i]).Code == "ADT")
                        {
                            ((UniversalService.typePassengerType)info.PassengerType[i]).BookingTravelerRef = Convert.ToString(adultRows[i]["PassengerKey"]);
                        }
                        if (((UniversalService.typePassengerType)info.PassengerType[i]).Code == "CNN")
                        {
                            ((UniversalService.typePassengerType)info.PassengerType[i]).BookingTravelerRef = Convert.ToString(childRows[i]["PassengerKey"]);
                        }
                        if (((UniversalService.typePassengerType)info.PassengerType[i]).Code == "INF")
                        {
                            ((UniversalService.typePassengerType)info.PassengerType[i]).BookingTravelerRef = Convert.ToString(infaantRows[i]["PassengerKey"]);
                        }
                    }
                    pricingInfo.Add(info);
                }

                airprice.AirPricingInfo = pricingInfo.ToArray();
                airPriceSolns.Add(airprice);
                // The request carries a single pricing solution.
                objGalileoSeat.AirPricingSolution = airPriceSolns.ToArray();

                objCmd.Dispose();
            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "TravelPortDAO.cs", "Payment", ex.Message.ToString(), EnquiryNo, "GetAirReservation");
            }
            return objGalileoSeat;
        }

        /// <summary>
        /// LoadXml only checks that the text is well-formed, throwing XmlException if it is not;
        /// the serializer then reads the string again from the start.
        /// </summary>
        private object Deserializer(string input, Type objType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(input);
            XmlSerializer ser = new XmlSerializer(objType);
            // The serializer reads the same text again through a new reader, which is disposed
            // once deserialization returns.
            StringReader sr = new StringReader(input);

            object result = ser.Deserialize(sr);
            sr.Dispose();
            return result;
        }

        /// <summary>
        /// Maps the prefix "s" to the SOAP envelope namespace for XPath queries.
        /// </summary>
        private static XmlNamespaceManager GetNamespaceManager(XmlDocument xmlDoc)
        {
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
            // XPath queries that use the prefix s must pass this manager; without it, a prefixed
            // query throws for the undeclared prefix.
            nsmgr.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
            return nsmgr;
        }

        /// <summary>
        /// Strips namespace declarations with no prefix or a one-character prefix, such as xmlns:a,
        /// but not xmlns:ab. Each declaration must follow whitespace and use double quotes. Then
        /// i:nil="true" and every "a:" and "s:" are removed; Replace works on the raw string, so
        /// matching text inside values is removed as well.
        /// </summary>
        public static string RemoveAllXmlNamespace(string xmlData)
        {
            // Example: <s:Env xmlns:s="x"><a:Id i:nil="true"/></s:Env> loses xmlns:s="x", then
            // i:nil="true", then every a: and s:, and ends as <Env><Id /></Env>.
            string xmlnsPattern = @"\s+xmlns\s*(:\w)?\s*=\s*\""(?<url>[^\""]*)\""";

            MatchCollection matchCol = Regex.Matches(xmlData, xmlnsPattern);

            foreach (Match m in matchCol)
            {
                // Replace removes every copy of the matched text at once. A declaration repeated
                // on several elements goes in the first pass, and later matches find nothing left
                // to remove.
                xmlData = xmlData.Replace(m.ToString(), "");
            }
            xmlData = xmlData.Replace("i:nil=\"true\"", "");
            // Only the a: and s: prefixes are stripped, so any other prefix, such as b:, stays on
            // its elements.
            xmlData = xmlData.Replace("a:", "");
            xmlData = xmlData.Replace("s:", "");
            return xmlData;
        }
        /// <summary>
        /// Reads the enquiry's passengers. Ages come from the SQL: CHD 10, INF 1, ADT 18, and an
        /// empty age for any other type. CHD is sent as CNN.
        /// </summary>
        public List<SearchPassenger> GetPassengers(string EnquiryNo)
        {
            List<SearchPassenger> listpass = new List<SearchPassenger>();
            try
            {
                DbCommand objCmd = _policyDb.GetSqlStringCommand(" select *, case PaxType when 'CHD' then '10' when 'INF' then '1' when 'ADT' then '18' end 'Age'   " +
                 " from FlightEnquiryPaxDetail fepd where fepd.EnquiryNo=@EnquiryNo");

                _policyDb.AddInParameter(objCmd, "@EnquiryNo", DbType.String,
                 EnquiryNo);

                DataSet ds = _policyDb.ExecuteDataSet(objCmd);
                // The command is disposed before the rows are read; the DataSet is already filled
                // in memory.
                objCmd.Dispose();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    SearchPassenger passengers = new SearchPassenger();
                    passengers.BookingTravelerRef = dr["PassengerKey"].ToString();
                    if (dr["PaxType"].ToString() == "CHD")
                        passengers.Code = "CNN";
                    else
                        passengers.Code = dr["PaxType"].ToString();
                    passengers.Age = dr["Age"].ToString();
                    listpass.Add(passengers);
                }

            }
            catch (Exception ex)
            {
                InsertErrorLogs(124, "TravelPortDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "GetPassengers");
            }
            // On failure the list holds the passengers read so far, or none.
            return listpass;
        }
    }
}
