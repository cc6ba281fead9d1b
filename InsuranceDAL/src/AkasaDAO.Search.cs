/*
 * Turns one flight-availability JSON reply into stored enquiry rows. It first looks up the
 * provider code and the agent user for the given UID, then walks every top-level property of the
 * reply twice. The first pass builds a flat list of priced fares from faresAvailable. The second
 * walks trips, markets, journeys, segments and legs, converting JSON to XML to DataSet so that
 * rows can be joined through the inferred parent-id columns. For each segment it prices a list of
 * fare details with the user's markup, commission, GST, TDS and service-charge plan, and inserts
 * one row per leg under the JourneyNo from pSaveFlightJourney. Update procedures then run per
 * journey and once per enquiry, and any exception is logged and ends the save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.IO;
using System.Globalization;
using InsuranceDataContract;
using InsuranceCommon;
using System.Data.Common;
using AkasaDataContract;
using Newtonsoft.Json;


namespace InsuranceDAL
{
    public partial class AkasaDAO : BaseDAO
    {
        /// <summary>
        /// Parses the supplier reply, prices each passenger fare with the agent's plan, and inserts
        /// one row per flight leg for the enquiry.
        /// </summary>
        public void SaveFlightEnquiry(string EnquiryNo, string jsonString, string SessionId, string UID)
        {
            // An empty reply logs "No Flights Found!!" and stores nothing.
            if (!string.IsNullOrEmpty(jsonString))
            {

                // The provider's AirlineCode is read once per call. It is later sent as both
                // @Provider and @ServiceCode on every leg row, and it is passed to the per-journey
                // and per-enquiry update procedures. A missing credential row therefore gives an
                // empty code in all of those places instead of failing here.
                var airlinode = "select AirlineCode from UserProviderCredentials where ProviderUserCode=@UID";
                // UID goes in through the @UID parameter rather than being joined into the SQL
                // text, so its value never changes the query itself.
                DbCommand cmdairlinode = _policyDb.GetSqlStringCommand(airlinode);
                this._policyDb.AddInParameter(cmdairlinode, "@UID", DbType.String, UID);
                // Convert.ToString gives "" when no row or a NULL comes back.
                string AirlineCode = Convert.ToString(_policyDb.ExecuteScalar(cmdairlinode));


                // The OR lets the fixed user id qualify as well. The ORDER BY puts the fixed user
                // id last, so TOP 1 prefers the provider's own user when one exists.
                string EmailId = "select top 1  UserId from UserProviders uu where (uu.ProviderUsername = (select Id from UserProviderCredentials cc where cc.ProviderUsername = @UID)) or  userid='agent@company.example' order by case when userid='agent@company.example' then 1 else 0 end ";


                // The user id resolved by this query is what GetUserStats receives for every
                // journey. It therefore decides which plan rows and which settings row price the
                // fare details below.
                DbCommand cmd4 = _policyDb.GetSqlStringCommand(EmailId);
                this._policyDb.AddInParameter(cmd4, "@UID", DbType.String, UID);
                // Both lookups run before the try block starts. A database error here is not
                // caught by the handler below and is not written to the error log. It propagates
                // straight to the caller of this method.
                string userid = Convert.ToString(_policyDb.ExecuteScalar(cmd4));
                try
                {
                    // Fares accumulate across all top-level properties and are never cleared.
                    List<AkasaDataContract.Fare> fares = new List<AkasaDataContract.Fare>();

                    // The reply is an object. Each property's value carries faresAvailable, and
                    // array properties whose objects hold trips.
                    dynamic json = JsonConvert.DeserializeObject(jsonString);
                    // Enumerating a JObject through dynamic yields its JProperty children.
                    // results.Name is therefore the property key and results.Value is the nested
                    // token, which both loops below read.
                    foreach (dynamic results in json)
                    {
                        string JName = results.Name;
                        dynamic JValue = results.Value;
                        // Reading a member that a JObject does not have, through dynamic, gives
                        // null rather than throwing. That is what lets the null check below skip
                        // properties that carry no fares.
                        dynamic faresAvailable = JValue.faresAvailable;

                        if (faresAvailable != null)
                        {
                            // faresAvailable is walked as a set of properties. Each item is a
                            // JProperty whose Value is the body of one fare offer, and only that
                            // body is handed to the XML conversion.
                            foreach (dynamic item in faresAvailable)
                            {
                                // Each faresAvailable entry becomes its own DataSet, whose tables
                                // are named after the JSON elements. A missing table such as
                                // serviceCharges leaves a null lookup and fails into the catch.
                                string jsonsss = ConvertJsonObjectToXml(item.Value.ToString());
                                // Each fare body gets its own DataSet. The ids used to join its
                                // tables are therefore only meaningful inside this one DataSet,
                                // and fares from different entries are never joined by id.
                                var ds = ConvertXmlToDataSet(jsonsss);
                                // Each Root row becomes exactly one Fare. It is added to the list
                                // even when no totals or fares rows match it, and in that case it
                                // keeps the default values of Fare.
                                foreach (DataRow dr in ds.Tables["Root"].Rows)
                                {
                                    AkasaDataContract.Fare fare = new AkasaDataContract.Fare();
                                    // fareAvailabilityKey is the only link between this parsed
                                    // list and the journey fares read later. It is copied as text
                                    // exactly as returned, and matching on it is an exact string
                                    // comparison.
                                    fare.fareAvailabilityKey = dr["fareAvailabilityKey"].ToString();

                                    foreach (DataRow dr2 in ds.Tables["totals"].Rows)
                                    {
                                        // "Root_Id", "fares_Id" and "passengerFares_Id" are the
                                        // parent-link columns the DataSet creates when it infers
                                        // nested XML. Rows are joined by comparing those ids as
                                        // strings. If more than one totals row matches, the last
                                        // one's values stay.
                                        if (dr2["Root_Id"].ToString() == dr["Root_Id"].ToString())
                                        {
                                            fare.fareTotal = Convert.ToDouble(dr2["fareTotal"]);
                                            fare.revenueTotal = Convert.ToDouble(dr2["revenueTotal"]);
                                            fare.publishedTotal = Convert.ToDouble(dr2["publishedTotal"]);
                                            fare.discountedTotal = Convert.ToDouble(dr2["discountedTotal"]);
                                        }
                                    }
                                    //passengerFares

                                    foreach (DataRow dr2 in ds.Tables["fares"].Rows)
                                    {

                                        // If several fares rows match one root, the last one's
                                        // fields and passenger fares are kept.
                                        if (dr2["Root_Id"].ToString() == dr["Root_Id"].ToString())
                                        {
                                            // Convert.ToString turns DBNull into an empty string.
                                            // Missing text fields such as fareBasisCode or
                                            // ruleNumber are stored empty rather than failing the
                                            // save.
                                            fare.fareBasisCode = Convert.ToString(dr2["fareBasisCode"]);
                                            fare.classOfService = Convert.ToString(dr2["classOfService"]);
                                            fare.productClass = Convert.ToString(dr2["productClass"]);
                                            fare.ruleNumber = Convert.ToString(dr2["ruleNumber"]);
                                            // reference is later compared with the reference taken
                                            // from the segment's fare detail. Only fares whose
                                            // reference matches that value are written for the
                                            // segment, so an empty reference matches only an empty
                                            // detail reference.
                                            fare.reference = Convert.ToString(dr2["reference"]);



                                            List<PassengerFare> passengerFares = new List<PassengerFare>();
                                            foreach (DataRow dr3 in ds.Tables["passengerFares"].Rows)
                                            {
                                                // Passenger fares hang off their fares row through
                                                // fares_Id, one level below the Root_Id link used
                                                // for totals and fares. A passenger fare with no
                                                // matching fares_Id is never read.
                                                if (dr3["fares_Id"].ToString() == dr2["fares_Id"].ToString())
                                                {
                                                    PassengerFare passengerFare = new PassengerFare();
                                                    passengerFare.fareDiscountCode = Convert.ToString(dr3["fareDiscountCode"]);
                                                    // This is the passenger fare's own amount. It stays
                                                    // as the stored fare amount unless a service charge
                                                    // with an empty detail replaces it below, so a
                                                    // passenger fare with no such charge keeps this
                                                    // value.
                                                    passengerFare.fareAmount = Convert.ToDouble(dr3["fareAmount"]);
                                                    passengerFare.revenueFare = Convert.ToDouble(dr3["revenueFare"]);
                                                    passengerFare.publishedFare = Convert.ToDouble(dr3["publishedFare"]);
                                                    passengerFare.discountedFare = Convert.ToDouble(dr3["discountedFare"]);
                                                    // passengerType is later upper-cased and compared
                                                    // with ADT to number the fare ids. A missing type
                                                    // becomes an empty string through Convert.ToString
                                                    // and never counts as an adult.
                                                    passengerFare.passengerType = Convert.ToString(dr3["passengerType"]);



                                                    // Tax is kept for each passenger fare separately and
                                                    // starts at zero. A passenger fare with no matching
                                                    // service charges therefore carries Tax 0.
                                                    double Tax = 0;
                                                    foreach (DataRow dr4 in ds.Tables["serviceCharges"].Rows)
                                                    {
                                                        // Service charges are tied to their passenger fare
                                                        // through passengerFares_Id, the innermost of the
                                                        // inferred link columns.
                                                        if (dr4["passengerFares_Id"].ToString() == dr3["passengerFares_Id"].ToString())
                                                        {
                                                            // Service charges with a non-empty detail are summed
                                                            // into Tax. The one with an empty detail replaces
                                                            // fareAmount. Example: 3000 (no detail), 150 and 200
                                                            // (with detail) give fareAmount 3000 and Tax 350. If
                                                            // several rows have an empty detail, the last one
                                                            // wins.
                                                            if (Convert.ToString(dr4["detail"]) != "")
                                                            {
                                                                Tax = Tax + Convert.ToDouble(dr4["amount"]);
                                                            }
                                                            else if (Convert.ToString(dr4["detail"]) == "")
                                                            {
                                                                passengerFare.fareAmount = Convert.ToDouble(dr4["amount"]);
                                                            }
                                                        }
                                                    }
                                                    // The summed charges are stored as a double. They
                                                    // are turned into text when the fare detail is
                                                    // built, and markup may later be added to that text
                                                    // value.
                                                    passengerFare.Tax = Tax;
                                                    passengerFares.Add(passengerFare);
                                                }
                                            }
                                            fare.passengerFares = passengerFares;
                                        }
                                    }
                                    // The fare is added after all its joins, so each entry in
                                    // fares is complete before any journey is read. Fares from
                                    // every property processed so far stay in the list for all
                                    // later matching.
                                    fares.Add(fare);
                                }
                            }
                        }

                        // Every object inside an array property is expected to carry trips.
                        foreach (dynamic item in JValue)
                        {
                            // Only children whose value is an array are walked for trips. Objects
                            // and scalar values directly under the property are passed over by
                            // this loop.
                            if (item.Value.GetType() == typeof(Newtonsoft.Json.Linq.JArray))
                            {
                                foreach (var itm in item.Value)
                                {
                                    // Objects inside the array are read as results carrying trips.
                                    // Non-object elements fall through to the else branch below.
                                    if (itm.GetType() == typeof(Newtonsoft.Json.Linq.JObject))
                                    {
                                        // Each trip supplies a date, which is used for the plan
                                        // lookup, and a journeysAvailableByMarket object. All
                                        // journeys under the trip share that date.
                                        foreach (var trip in itm.trips)
                                        {
                                            // journeysAvailableByMarket is keyed by market, and
                                            // each value is an array of journeys.
                                            foreach (var prop in trip.journeysAvailableByMarket.Properties())
                                            {
                                                // The market's journey array is turned back into
                                                // text so it can go through the same string-based
                                                // JSON to XML conversion as the fares.
                                                string json2 = prop.Value.ToString();

                                                // Renames the nested "identifier" object to
                                                // "Flightidentifier" before the JSON becomes XML.
                                                // The DataSet then builds a table named
                                                // "Flightidentifier" whose "identifier" column holds
                                                // the flight number read below, and the table name
                                                // no longer matches its own column name.
                                                json2 = json2.Replace("\"identifier\": {", "\"Flightidentifier\": {");

                                                // The array form of the converter is used here
                                                // because each market value is a list of journeys.
                                                // The earlier fare conversion takes a single object.
                                                string json_to_xml = ConvertJsonArrayToXml(json2.ToString());

                                                // A fresh DataSet is built for each market. Root_Id,
                                                // segments_id and legs_Id are therefore only
                                                // compared within one market's journeys and never
                                                // across markets.
                                                var js = ConvertXmlToDataSet(json_to_xml);

                                                string strProcName = "pSaveFlightJourney";
                                                // Tables[0] and Tables[2] are picked by position, so
                                                // they depend on the order in which the DataSet
                                                // infers tables from the XML. Each row of Tables[0]
                                                // is one journey.
                                                foreach (DataRow dr in js.Tables[0].Rows)
                                                {
                                                    DataSet MyDs = new DataSet();
                                                    // The trip date is passed to GetUserStats as the
                                                    // text form of the token, without parsing. Every
                                                    // journey of the trip therefore looks up plan data
                                                    // with the same date.
                                                    string date = trip.date.ToString();

                                                    // Plan data is read per journey for the trip date.
                                                    // Table 0 holds plan rows per airline and trip.
                                                    // Table 1's first row holds the user's GST, TDS and
                                                    // service-charge switches.
                                                    MyDs = this.GetUserStats(userid, date);

                                                    // Root_Id ties this journey row to its segments,
                                                    // fares, details and designator rows in the other
                                                    // tables of the same DataSet.
                                                    string Root_Id = dr["Root_Id"].ToString();
                                                    // Only the enquiry number is sent. The JourneyNo
                                                    // that comes back is attached to every leg row of
                                                    // this journey and to the per-journey fare update
                                                    // that runs after them.
                                                    DbCommand cmd = this._policyDb.GetStoredProcCommand(strProcName);
                                                    this._policyDb.AddInParameter(cmd, "@EnquiryNo", DbType.String, EnquiryNo);
                                                    // pSaveFlightJourney is called once per journey row
                                                    // and returns its JourneyNo. A null result becomes
                                                    // 0.
                                                    int JourneyNo = Convert.ToInt32(this._policyDb.ExecuteScalar(cmd));
                                                    // i starts at -1 so that the first segment that
                                                    // matches the journey becomes index 0 after the
                                                    // increment.
                                                    int i = -1;
                                                    int j = -1;
                                                    // Tables[2] is read as the segments table. Its rows
                                                    // supply segments_id, segmentKey and the
                                                    // international flag used for each leg.
                                                    foreach (DataRow drSegment in js.Tables[2].Rows)
                                                    {
                                                        if (drSegment["Root_Id"].ToString() == Root_Id)
                                                        {
                                                            // i counts this journey's segments from zero and
                                                            // selects each fare's matching detail.
                                                            i++;
                                                            // CopyToDataTable throws when no row matches.
                                                            // Field<int?> needs the inferred Int32 id column.
                                                            // Either failure ends the whole save through the
                                                            // catch below.
                                                            DataTable drfid = js.Tables["Flightidentifier"].AsEnumerable().Where((row) => Convert.ToString(row.Field<int?>("segments_id")) == drSegment["segments_id"].ToString()).CopyToDataTable();
                                                            // Only the first matching identifier row is used.
                                                            // Its carrierCode is sent as the marketing,
                                                            // operating and validating carrier and the airline
                                                            // code, and it selects the plan rows.
                                                            string carrierCode = drfid.Rows[0]["carrierCode"].ToString();
                                                            string FNumber = drfid.Rows[0]["identifier"].ToString();

                                                            // The fare list is created afresh for each segment,
                                                            // so fare details from one segment never appear in
                                                            // the XML of another.
                                                            List<FareDetail> Fare = new List<FareDetail>();
                                                            string FAxml = "";
                                                            int AvailableSeats = 0;
                                                            string FareReference = "";
                                                            // FareCount starts at zero for each segment, so fare
                                                            // ids are numbered within a segment and begin again
                                                            // at 1 on the next one.
                                                            int FareCount = 0;
                                                            // When the journey DataSet has no fares rows, the
                                                            // segment gets an empty fare list but its legs are
                                                            // still inserted.
                                                            if (js.Tables["fares"].Rows.Count > 0)
                                                            {
                                                                foreach (DataRow dr2 in js.Tables["fares"].Rows)
                                                                {
                                                                    if (dr2["Root_Id"].ToString() == Root_Id)
                                                                    {
                                                                        // The Select does not depend on dr3, so every pass
                                                                        // gives the same rows. The break ends the scan as
                                                                        // soon as the i-th detail has been read.
                                                                        foreach (DataRow dr3 in js.Tables["details"].Rows)
                                                                        {
                                                                            // The filter is a DataTable expression built from
                                                                            // the fares_Id text, so it compares against the
                                                                            // numeric link column of the details table.
                                                                            var details = js.Tables["details"].Select(@"fares_Id=" + dr2["fares_Id"].ToString());
                                                                            // Reads the i-th detail of this fare, where i is the
                                                                            // segment's position in the journey. This assumes a
                                                                            // fare's details are listed in segment order. If the
                                                                            // fare has i or fewer details, AvailableSeats and
                                                                            // FareReference keep whatever they last held: 0 and
                                                                            // "" for the first fare, otherwise the previous
                                                                            // fare's values.
                                                                            if (!((details.Length - 1) < i))
                                                                            {
                                                                                // Convert.ToInt32 on the text throws when
                                                                                // availableCount is empty or not a number, which
                                                                                // ends the save through the catch.
                                                                                AvailableSeats = Convert.ToInt32(details[i]["availableCount"].ToString());
                                                                                FareReference = Convert.ToString(details[i]["reference"].ToString());

                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                    // This block runs after the detail lookup above for
                                                                    // the same fare row, so FareReference and
                                                                    // AvailableSeats are already set when fares are
                                                                    // matched.
                                                                    if (dr2["Root_Id"].ToString() == Root_Id)
                                                                    {

                                                                        // fares holds every fare parsed so far in this
                                                                        // reply, not only this market's, so each journey
                                                                        // fare row scans the whole list.
                                                                        foreach (var fareobj in fares)
                                                                        {
                                                                            // Journey fares are matched to the parsed
                                                                            // faresAvailable by fareAvailabilityKey. Those fares
                                                                            // are read before this property's trips, so keys
                                                                            // from this and earlier properties are found.
                                                                            if (fareobj.fareAvailabilityKey == dr2["fareAvailabilityKey"].ToString())
                                                                            {

                                                                                if (fareobj != null)
                                                                                {
                                                                                    // Every passenger fare of a matched fare becomes its
                                                                                    // own fare detail. A fare with adult and child
                                                                                    // prices therefore yields two details that share the
                                                                                    // same key and class of service.
                                                                                    foreach (PassengerFare pf in fareobj.passengerFares)
                                                                                    {
                                                                                        // Only fares whose reference equals the reference in
                                                                                        // this segment's detail are stored for the segment.
                                                                                        if (fareobj.reference == FareReference)
                                                                                        {

                                                                                            // FareCount rises once per adult fare. Each fare
                                                                                            // gets the count at that point as its FareID, so
                                                                                            // child or infant fares share the preceding adult's
                                                                                            // id. A non-adult fare listed before any adult gets
                                                                                            // "0".
                                                                                            if (pf.passengerType.ToUpper() == "ADT")
                                                                                            {
                                                                                                FareCount = FareCount + 1;
                                                                                            }

                                                                                            FareDetail FD = new FareDetail();
                                                                                            // FareID is the text form of the running adult
                                                                                            // count. It is the only value that groups a child or
                                                                                            // infant detail with its adult.
                                                                                            FD.FareID = Convert.ToString(FareCount);
                                                                                            // The seat count stored on the detail is the
                                                                                            // fare-level figure taken from the segment's detail
                                                                                            // row, not the leg's capacity minus sold.
                                                                                            FD.AvailableSeats = Convert.ToString(AvailableSeats);

                                                                                            FD.PaxType = pf.passengerType;
                                                                                            FD.ClassOfService = fareobj.classOfService;
                                                                                            FD.FareBasisCode = fareobj.fareBasisCode;
                                                                                            // ORGNLFareKey keeps the supplier's
                                                                                            // fareAvailabilityKey exactly as returned, next to
                                                                                            // the fare basis, product class and rule number.
                                                                                            FD.ORGNLFareKey = fareobj.fareAvailabilityKey;
                                                                                            FD.ProductClass = fareobj.productClass;
                                                                                            FD.RuleNumber = fareobj.ruleNumber;
                                                                                            // FarePrice and Tax start as text forms of the
                                                                                            // parsed doubles. They are parsed back with
                                                                                            // Convert.ToSingle whenever markup is added to them
                                                                                            // and again for the total.
                                                                                            FD.FarePrice = Convert.ToString(pf.fareAmount);
                                                                                            FD.Tax = Convert.ToString(pf.Tax);

                                                                                            // Pricing below works in float, while the reply
                                                                                            // amounts were parsed as double. All derived amounts
                                                                                            // are held in these locals before being written to
                                                                                            // the detail as text.
                                                                                            float _CommAmount = 0;
                                                                                            float _gst = 0;
                                                                                            float _sc_basic = 0;
                                                                                            float _sc_yq = 0;
                                                                                            float _tds = 0;
                                                                                            float _totfare = 0;
                                                                                            float _stax = 0;
                                                                                            float _TotService_Tax = 0f;

                                                                                            // All switches default to false. A user with no
                                                                                            // settings row therefore gets no commission GST, no
                                                                                            // TDS and no service charge on any fare.
                                                                                            bool GstonCommApply = false;
                                                                                            bool GstonPromocodeApply = false;
                                                                                            bool TdsApply = false;
                                                                                            bool ServiceChgApply = false;
                                                                                            bool GSTonSchg_MfeeApply = false;

                                                                                            // These zero values are what a detail keeps when
                                                                                            // GetUserStats returns no data, no tables or no plan
                                                                                            // rows.
                                                                                            FD.CommAmount = Convert.ToString(_CommAmount);
                                                                                            FD.GST = "0";
                                                                                            FD.TDS = "0";


                                                                                            FD.CommAmountBasic = Convert.ToString(_CommAmount);
                                                                                            FD.CommAmountYQ = Convert.ToString(_sc_yq);
                                                                                            FD.Discount = "0";
                                                                                            FD.ServiceCharge = "0";
                                                                                            FD.ServiceChargeGST = "0";
                                                                                            FD.TotalFare = "0";
                                                                                            FD.PromoDiscount = "0";


                                                                                            // With no plan data, FD keeps the zero defaults, and
                                                                                            // TotalFare is just price plus tax.
                                                                                            if (MyDs != null)
                                                                                            {
                                                                                                // Each of these three checks guards the indexing
                                                                                                // below. A null DataSet, one with no tables or one
                                                                                                // with an empty plan table all skip pricing without
                                                                                                // an error.
                                                                                                if (MyDs.Tables.Count > 0)
                                                                                                {
                                                                                                    if (MyDs.Tables[0].Rows.Count > 0)
                                                                                                    {
                                                                                                        // Plan rows are scanned in the order GetUserStats
                                                                                                        // returns them, so that order decides which matching
                                                                                                        // row is applied.
                                                                                                        foreach (DataRow dr4 in MyDs.Tables[0].Rows)
                                                                                                        {
                                                                                                            // These resets at the top of each pass keep amounts
                                                                                                            // from an earlier non-matching row out of this row's
                                                                                                            // calculation.
                                                                                                            _sc_basic = 0f;
                                                                                                            _sc_yq = 0f;
                                                                                                            _tds = 0f;
                                                                                                            _totfare = 0f;
                                                                                                            _CommAmount = 0f;
                                                                                                            _gst = 0f;
                                                                                                            _TotService_Tax = 0f;

                                                                                                            // The switches are read again for every plan row. If
                                                                                                            // table 1 has no rows, they all stay false.
                                                                                                            if (MyDs.Tables[1].Rows.Count > 0)
                                                                                                            {
                                                                                                                // Convert.ToBoolean takes bit values and the text
                                                                                                                // true or false. A DBNull switch throws and ends the
                                                                                                                // save through the catch.
                                                                                                                DataRow User_dr = MyDs.Tables[1].Rows[0];
                                                                                                                GstonCommApply = Convert.ToBoolean(User_dr["GstonCommApply"]);
                                                                                                                GstonPromocodeApply = Convert.ToBoolean(User_dr["GstonPromocodeApply"]);
                                                                                                                TdsApply = Convert.ToBoolean(User_dr["TdsApply"]);
                                                                                                                ServiceChgApply = Convert.ToBoolean(User_dr["ServiceChgApply"]);
                                                                                                                GSTonSchg_MfeeApply = Convert.ToBoolean(User_dr["GSTonSchg_MfeeApply"]);
                                                                                                            }


                                                                                                            // Only plan rows with trip "D" for this segment's
                                                                                                            // carrier are applied. The segment's own
                                                                                                            // international flag is not checked here.
                                                                                                            if (dr4["airlinecode"].ToString() == carrierCode && dr4["trip"].ToString() == "D")
                                                                                                            {
                                                                                                                // Commission and discount are cleared before the row
                                                                                                                // is applied. A commissiontype other than the two
                                                                                                                // handled below therefore leaves commission at 0 and
                                                                                                                // the discount unset.
                                                                                                                FD.CommAmount = "0";
                                                                                                                FD.CommAmountBasic = "0";
                                                                                                                FD.CommAmountYQ = "0";
                                                                                                                FD.Discount = "0";


                                                                                                                // ftp is set here to the fare before any markup, so
                                                                                                                // both markup percentages use the supplier's price.
                                                                                                                // Markup is only applied when sc_type is one of the
                                                                                                                // two handled values.
                                                                                                                float ftp = 0;
                                                                                                                // Markup percentages apply to the passenger fare
                                                                                                                // before any markup.
                                                                                                                ftp = Convert.ToSingle(FD.FarePrice);


                                                                                                                /////////---------------sc_type  Markup Plan  api-------------//
                                                                                                                if (dr4["sc_type"].ToString() == "Basic + YQ")
                                                                                                                {
                                                                                                                    // The plan percentages and the flat amount are read
                                                                                                                    // with Convert.ToSingle, so DBNull in any of these
                                                                                                                    // columns throws.
                                                                                                                    _sc_basic = Convert.ToSingle(dr4["sc_basic"]);
                                                                                                                    _sc_yq = Convert.ToSingle(dr4["sc_yq"]);

                                                                                                                    // Both percentages apply to the basic fare. Example:
                                                                                                                    // fare 4000, sc_basic 2, sc_yq 1, sc_flat 50 gives
                                                                                                                    // 80 + 40 + 50 = 170. BASIC adds it to FarePrice
                                                                                                                    // (4170) and TAX adds it to Tax. Any other
                                                                                                                    // markupaddin value leaves both unchanged.
                                                                                                                    _sc_basic = ftp * _sc_basic / 100;
                                                                                                                    _sc_yq = ftp * _sc_yq / 100;

                                                                                                                    // _TotService_Tax holds the whole markup at this
                                                                                                                    // point. The same variable is reused later for the
                                                                                                                    // plan's service charge.
                                                                                                                    _TotService_Tax = _sc_basic + _sc_yq + Convert.ToSingle(dr4["sc_flat"]);

                                                                                                                    if (Convert.ToString(dr4["markupaddin"]).ToUpper() == "BASIC")
                                                                                                                        FD.FarePrice = Convert.ToString(Convert.ToSingle(FD.FarePrice) + _TotService_Tax);
                                                                                                                    else if (Convert.ToString(dr4["markupaddin"]).ToUpper() == "TAX")
                                                                                                                        FD.Tax = Convert.ToString(Convert.ToSingle(FD.Tax) + _TotService_Tax);
                                                                                                                }
                                                                                                                else if (dr4["sc_type"].ToString() == "Basic")
                                                                                                                {
                                                                                                                    // In this branch only the basic percentage applies.
                                                                                                                    // _sc_yq stays at the 0 set at the top of the pass.
                                                                                                                    _sc_basic = Convert.ToSingle(dr4["sc_basic"]);
                                                                                                                    _sc_basic = ftp * _sc_basic / 100;
                                                                                                                    // Example: 4000 × 2 / 100 + 50 = 130 added to the
                                                                                                                    // chosen field.
                                                                                                                    _sc_basic = _sc_basic + Convert.ToSingle(dr4["sc_flat"]);

                                                                                                                    if (Convert.ToString(dr4["markupaddin"]).ToUpper() == "BASIC")
                                                                                                                        FD.FarePrice = Convert.ToString(Convert.ToSingle(FD.FarePrice) + _sc_basic);
                                                                                                                    else if (Convert.ToString(dr4["markupaddin"]).ToUpper() == "TAX")
                                                                                                                        FD.Tax = Convert.ToString(Convert.ToSingle(FD.Tax) + _sc_basic);
                                                                                                                }


                                                                                                                /////////---------------Commission_Plan  api-------------//
                                                                                                                ftp = Convert.ToSingle(FD.FarePrice);

                                                                                                                // Commission uses the fare price as it stands after
                                                                                                                // markup, because ftp was just re-read from
                                                                                                                // FarePrice. A BASIC markup raises the commission
                                                                                                                // base, and a TAX markup does not.
                                                                                                                if (dr4["commissiontype"].ToString() == "Basic + YQ")
                                                                                                                {
                                                                                                                    // The basic and yq columns of the commission plan
                                                                                                                    // are separate from the sc_basic and sc_yq markup
                                                                                                                    // columns, but they reuse the same local variables.
                                                                                                                    _sc_basic = Convert.ToSingle(dr4["basic"]);
                                                                                                                    _sc_yq = Convert.ToSingle(dr4["yq"]);

                                                                                                                    _sc_basic = ftp * _sc_basic / 100;
                                                                                                                    _sc_yq = ftp * _sc_yq / 100;
                                                                                                                    // Example: ftp 4170, basic 1, yq 0.5, com_flat 20
                                                                                                                    // gives 41.7 + 20.85 + 20 = 82.55.
                                                                                                                    _CommAmount = _sc_basic + _sc_yq + Convert.ToSingle(dr4["com_flat"]);
                                                                                                                    // FD.CommAmount is written from the gross commission
                                                                                                                    // here. The later TDS step changes only the local
                                                                                                                    // copy.
                                                                                                                    FD.CommAmount = Convert.ToString(_CommAmount);
                                                                                                                    FD.CommAmountBasic = Convert.ToString(_sc_basic);
                                                                                                                    FD.CommAmountYQ = Convert.ToString(_sc_yq);
                                                                                                                    // Discount is copied from the plan but is not part
                                                                                                                    // of TotalFare.
                                                                                                                    FD.Discount = Convert.ToString(dr4["Discount"]);
                                                                                                                }
                                                                                                                else if (dr4["commissiontype"].ToString() == "Basic")
                                                                                                                {
                                                                                                                    // As with markup, both commission types take
                                                                                                                    // percentages of the same ftp. Only "Basic + YQ"
                                                                                                                    // adds a yq part.
                                                                                                                    _sc_basic = Convert.ToSingle(dr4["basic"]);

                                                                                                                    _sc_basic = ftp * _sc_basic / 100;
                                                                                                                    _CommAmount = _sc_basic + Convert.ToSingle(dr4["com_flat"]);
                                                                                                                    FD.CommAmount = Convert.ToString(_CommAmount);
                                                                                                                    FD.CommAmountBasic = Convert.ToString(_sc_basic);
                                                                                                                    // _sc_yq still holds what the markup step left in
                                                                                                                    // it. That is the YQ markup amount when sc_type was
                                                                                                                    // "Basic + YQ", otherwise 0.
                                                                                                                    FD.CommAmountYQ = Convert.ToString(_sc_yq);
                                                                                                                    FD.Discount = Convert.ToString(dr4["Discount"]);

                                                                                                                }



                                                                                                                /////////---------------GST_Plan  api-------------//
                                                                                                                if (GstonCommApply)
                                                                                                                {
                                                                                                                    // GST on commission. Example: 82.55 × 18 / 100 =
                                                                                                                    // 14.86.
                                                                                                                    _stax = Convert.ToSingle(dr4["stax_per"]);
                                                                                                                    // _stax is declared once per fare detail and is only
                                                                                                                    // set here. When commission GST is off it is still
                                                                                                                    // 0, which the TDS step relies on.
                                                                                                                    _stax = _CommAmount * _stax / 100;
                                                                                                                    FD.GST = Convert.ToString(_stax);
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    // With commission GST off, the commission is taxed
                                                                                                                    // for TDS in full.
                                                                                                                    FD.GST = "0";
                                                                                                                }

                                                                                                                /////////---------------TDS_Plan  api-------------//
                                                                                                                if (TdsApply)
                                                                                                                {
                                                                                                                    // tds_per is read only when TDS applies, so the
                                                                                                                    // column is not touched otherwise.
                                                                                                                    _tds = Convert.ToSingle(dr4["tds_per"]);
                                                                                                                    // TDS is taken on commission net of the commission
                                                                                                                    // GST. _stax is 0 when GST was not applied. Example:
                                                                                                                    // (82.55 − 14.86) × 5 / 100 = 3.38. FD.CommAmount
                                                                                                                    // already holds the gross 82.55, so reducing
                                                                                                                    // _CommAmount here does not change it.
                                                                                                                    _CommAmount = _CommAmount - _stax;
                                                                                                                    // Despite its name, _totfare holds the TDS amount
                                                                                                                    // here, not a total fare.
                                                                                                                    _totfare = _CommAmount * _tds / 100;
                                                                                                                    FD.TDS = Convert.ToString(_totfare);
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    FD.TDS = "0";
                                                                                                                }
                                                                                                                /////////---------------ServiceCharge_Plan  api-------------//
                                                                                                                if (ServiceChgApply)
                                                                                                                {
                                                                                                                    // The service charge is a flat amount from the plan.
                                                                                                                    // Its GST uses the same stax_per, e.g. 50 × 18 / 100
                                                                                                                    // = 9.
                                                                                                                    _TotService_Tax = Convert.ToSingle(dr4["service_charge"]);
                                                                                                                    // This replaces the markup amount that was held in
                                                                                                                    // _TotService_Tax. FarePrice or Tax already include
                                                                                                                    // that markup, so the service charge and the markup
                                                                                                                    // are stored separately.
                                                                                                                    FD.ServiceCharge = Convert.ToString(_TotService_Tax);
                                                                                                                    if (GSTonSchg_MfeeApply)
                                                                                                                    {
                                                                                                                        _stax = Convert.ToSingle(dr4["stax_per"]);
                                                                                                                        // The service-charge GST overwrites _stax. This is
                                                                                                                        // harmless because TDS has already used the
                                                                                                                        // commission GST value.
                                                                                                                        _stax = _TotService_Tax * _stax / 100;
                                                                                                                        FD.ServiceChargeGST = Convert.ToString(_stax);
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        // The service charge is still stored here, just
                                                                                                                        // without GST on it.
                                                                                                                        FD.ServiceChargeGST = "0";
                                                                                                                    }
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    // With service charge off, both fields are 0 and add
                                                                                                                    // nothing to the total.
                                                                                                                    FD.ServiceCharge = "0";
                                                                                                                    FD.ServiceChargeGST = "0";
                                                                                                                }

                                                                                                                // The first plan row that matches carrier and trip
                                                                                                                // wins, and rows after it are never looked at. Rows
                                                                                                                // before it, or all rows when none match, run the
                                                                                                                // reset below instead.
                                                                                                                break;
                                                                                                            }
                                                                                                            // Runs for each plan row that does not match.
                                                                                                            // _CommAmount was set to 0 at the top of this pass,
                                                                                                            // so commission, GST, TDS, service charge and the
                                                                                                            // related amounts go back to zero. FarePrice and Tax
                                                                                                            // are left as they are.
                                                                                                            FD.CommAmount = Convert.ToString(_CommAmount);
                                                                                                            FD.GST = "0";
                                                                                                            FD.TDS = "0";


                                                                                                            FD.CommAmountBasic = Convert.ToString(_CommAmount);
                                                                                                            // _sc_yq was reset to 0 at the top of this pass, so
                                                                                                            // CommAmountYQ becomes "0" as well.
                                                                                                            FD.CommAmountYQ = Convert.ToString(_sc_yq);
                                                                                                            FD.Discount = "0";
                                                                                                            FD.ServiceCharge = "0";
                                                                                                            FD.ServiceChargeGST = "0";
                                                                                                            // TotalFare is set to 0 here, but it is always
                                                                                                            // recalculated after the loop for every detail.
                                                                                                            FD.TotalFare = "0";
                                                                                                            FD.PromoDiscount = "0";
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }




                                                                                            // Calculation for Total Amount
                                                                                            FD.TotalFare = (Convert.ToSingle(FD.FarePrice) + Convert.ToSingle(FD.Tax) + Convert.ToSingle(FD.ServiceCharge) + Convert.ToSingle(FD.ServiceChargeGST) + Convert.ToSingle(FD.GST) + Convert.ToSingle(FD.TDS) - Convert.ToSingle(FD.CommAmount)).ToString();
                                                                                            // TotalFare, computed just above, is price + tax +
                                                                                            // service charge + its GST + commission GST + TDS −
                                                                                            // commission. Discount and PromoDiscount are not
                                                                                            // part of it. Example: 4170 + 800 + 50 + 9 + 14.86 +
                                                                                            // 3.38 − 82.55 = 4964.69.
                                                                                            Fare.Add(FD);
                                                                                        }


                                                                                    }
                                                                                }
                                                                            }
                                                                        }

                                                                    }


                                                                }

                                                            }


                                                            // The segment's fare list is serialised as one XML
                                                            // string, stored with its first leg.
                                                            DataTable dt = Utilities.ToDataTable<FareDetail>(Fare);
                                                            // The table is written to an in-memory stream.
                                                            // Writing leaves the position at the end, which is
                                                            // why the stream is rewound before it is read.
                                                            System.IO.MemoryStream outStream = new System.IO.MemoryStream();
                                                            dt.WriteXml(outStream, true);
                                                            //Go back to the beginning of the stream
                                                            outStream.Seek(0, System.IO.SeekOrigin.Begin);
                                                            //Read the entire stream into a string
                                                            StreamReader rdr = new System.IO.StreamReader(outStream);
                                                            // FAxml holds the whole segment's fare list. An
                                                            // empty Fare list still produces the table's XML
                                                            // text, not an empty string.
                                                            FAxml = rdr.ReadToEnd();
                                                            // The fare XML is only written to the debug output.
                                                            // It does not affect what is stored.
                                                            System.Diagnostics.Debug.WriteLine("XMLFareDetail  ---({0})", FAxml);


                                                            // zsr counts the legs of this segment as they are
                                                            // inserted, and it starts again at zero for each
                                                            // segment.
                                                            int zsr = 0;
                                                            // Legs are tied to their segment through
                                                            // segments_id. A segment with no matching legs
                                                            // stores nothing, and its fare XML is dropped.
                                                            foreach (DataRow drlegs in js.Tables["legs"].Rows)
                                                            {
                                                                if (drlegs["segments_id"].ToString() == drSegment["segments_id"].ToString())
                                                                {
                                                                    // Only the first leg of a segment carries the fare
                                                                    // XML. Later legs of the same segment are stored
                                                                    // with an empty string, so each segment's fares are
                                                                    // written once.
                                                                    if (zsr > 0)
                                                                        FAxml = "";

                                                                    zsr++;

                                                                    // legs_Id is kept as text to compare it with the
                                                                    // legInfo and designator link columns, which are
                                                                    // turned into text the same way.
                                                                    string legsId = drlegs["legs_Id"].ToString();
                                                                    // The legs_Id is read as a non-nullable int, so a
                                                                    // null id throws. The legInfo row must exist for
                                                                    // every leg.
                                                                    DataTable drlegInfo = js.Tables["legInfo"].AsEnumerable().Where(row => Convert.ToString(row.Field<int>("legs_Id")) == legsId).CopyToDataTable();

                                                                    // Only the first legInfo row is read for terminals,
                                                                    // times, capacity and equipment.
                                                                    DataRow Row_legInfo = drlegInfo.Rows[0];


                                                                    // "designator" appears under the journey, the
                                                                    // segment and the leg, so the DataSet merges them
                                                                    // into one table with a link column per parent. Rows
                                                                    // with this Root_Id give the journey's overall
                                                                    // origin and destination.
                                                                    DataTable drDesignator = js.Tables["designator"].AsEnumerable().Where((row) => Convert.ToString(row.Field<int?>("Root_Id")) == Root_Id).CopyToDataTable();
                                                                    // The first designator row with this Root_Id is
                                                                    // used. If more than one row carries the journey's
                                                                    // id, table order decides which origin and
                                                                    // destination are sent.
                                                                    string OrgnlFlightOrigin = drDesignator.Rows[0]["origin"].ToString();
                                                                    string OrgnlFlightDest = drDesignator.Rows[0]["destination"].ToString();


                                                                    // Rows linked by legs_Id give this leg's own origin
                                                                    // and destination.
                                                                    DataTable dtDesignatorlc = js.Tables["designator"].AsEnumerable().Where((row) => Convert.ToString(row.Field<int?>("legs_Id")) == legsId).CopyToDataTable();
                                                                    // These leg codes fill the location, city and
                                                                    // airport parameters below and make up the Sector
                                                                    // text.
                                                                    string OriginLC = dtDesignatorlc.Rows[0]["origin"].ToString();
                                                                    string DestinationLC = dtDesignatorlc.Rows[0]["destination"].ToString();

                                                                    // The insert procedure name comes from the shared
                                                                    // Constants class, unlike the journey procedure,
                                                                    // which is named inline.
                                                                    DbCommand cmd2 = _policyDb.GetStoredProcCommand(Constants.InsertFlightEnquiryDetails);

                                                                    // JourneyNo is an int but is sent with
                                                                    // DbType.String, like most of the parameters here.
                                                                    this._policyDb.AddInParameter(cmd2, "@JourneyNo", DbType.String, JourneyNo);
                                                                    this._policyDb.AddInParameter(cmd2, "@ProviderUsername", DbType.String, UID);
                                                                    this._policyDb.AddInParameter(cmd2, "@XMLFareDetail", DbType.String, FAxml);
                                                                    this._policyDb.AddInParameter(cmd2, "@EnquiryNo", DbType.String, EnquiryNo);
                                                                    // @OldEnquiryNo and, further down, @TripType are
                                                                    // always sent as database NULL from this method.
                                                                    this._policyDb.AddInParameter(cmd2, "@OldEnquiryNo", DbType.String, DBNull.Value);

                                                                    this._policyDb.AddInParameter(cmd2, "@OrgDestFrom", DbType.String, OrgnlFlightOrigin);
                                                                    this._policyDb.AddInParameter(cmd2, "@OrgDestTo", DbType.String, OrgnlFlightDest);

                                                                    this._policyDb.AddInParameter(cmd2, "@DepartureLocation", DbType.String, OriginLC);
                                                                    this._policyDb.AddInParameter(cmd2, "@ArrivalLocation", DbType.String, DestinationLC);
                                                                    // The reply gives only station codes, so the same
                                                                    // code fills location, city name and airport code.
                                                                    this._policyDb.AddInParameter(cmd2, "@DepartureCityName", DbType.String, OriginLC);
                                                                    this._policyDb.AddInParameter(cmd2, "@DepAirportCode", DbType.String, OriginLC);

                                                                    // Terminals come from legInfo as text. A missing
                                                                    // terminal is sent as an empty string, since
                                                                    // DataRow.ToString of DBNull is empty.
                                                                    this._policyDb.AddInParameter(cmd2, "@DepartureTerminal", DbType.String, Row_legInfo["departureTerminal"].ToString());

                                                                    this._policyDb.AddInParameter(cmd2, "@ArrivalCityName", DbType.String, DestinationLC);
                                                                    this._policyDb.AddInParameter(cmd2, "@ArrAirportCode", DbType.String, DestinationLC);
                                                                    this._policyDb.AddInParameter(cmd2, "@ArrivalTerminal", DbType.String, Row_legInfo["arrivalTerminal"].ToString());



                                                                    // Convert.ToDateTime parses the leg time text with
                                                                    // the current culture. An unparseable time throws
                                                                    // and ends the save.
                                                                    DateTime depDT = Convert.ToDateTime(Row_legInfo["departureTime"].ToString());

                                                                    // Dates are formatted with the invariant culture as
                                                                    // month/day/year, for example 3/7/2025 for 7 March.
                                                                    string _DepartureDate = depDT.ToString("M/d/yyyy", CultureInfo.InvariantCulture);
                                                                    // The time string has no culture argument, so the
                                                                    // separator between hours and minutes comes from the
                                                                    // current culture.
                                                                    string _DepartureTime = depDT.ToString("HH:mm");
                                                                    DateTime arrDT = Convert.ToDateTime(Row_legInfo["arrivalTime"].ToString());
                                                                    string _ArrivalDate = arrDT.ToString("M/d/yyyy", CultureInfo.InvariantCulture);
                                                                    string _ArrivalTime = arrDT.ToString("HH:mm");


                                                                    this._policyDb.AddInParameter(cmd2, "@Departure_Date", DbType.String, _DepartureDate);
                                                                    this._policyDb.AddInParameter(cmd2, "@DepartureTime", DbType.String, _DepartureTime);
                                                                    // The full DateTime values are sent alongside the
                                                                    // split date and time strings.
                                                                    this._policyDb.AddInParameter(cmd2, "@DepFullDT", DbType.DateTime, depDT);
                                                                    this._policyDb.AddInParameter(cmd2, "@ArrFullDT", DbType.DateTime, arrDT);


                                                                    this._policyDb.AddInParameter(cmd2, "@Arrival_Date", DbType.String, _ArrivalDate);
                                                                    this._policyDb.AddInParameter(cmd2, "@ArrivalTime", DbType.String, _ArrivalTime);
                                                                    // The flight number is the identifier column of the
                                                                    // Flightidentifier row, sent as text.
                                                                    this._policyDb.AddInParameter(cmd2, "@FlightIdentification", DbType.String, FNumber);
                                                                    this._policyDb.AddInParameter(cmd2, "@MarketingCarrier", DbType.String, carrierCode);
                                                                    this._policyDb.AddInParameter(cmd2, "@OperatingCarrier", DbType.String, carrierCode);
                                                                    this._policyDb.AddInParameter(cmd2, "@ValiDatingCarrier", DbType.String, carrierCode);
                                                                    // The carrier fields come from the segment. Provider
                                                                    // and ServiceCode come from the credential lookup.
                                                                    this._policyDb.AddInParameter(cmd2, "@AirLineName", DbType.String, "Akasa");
                                                                    // The provider code from the credential lookup fills
                                                                    // both @Provider and @ServiceCode, and it is empty
                                                                    // when that lookup found nothing.
                                                                    this._policyDb.AddInParameter(cmd2, "@Provider", DbType.String, AirlineCode);
                                                                    this._policyDb.AddInParameter(cmd2, "@ServiceCode", DbType.String, AirlineCode);

                                                                    // Seats stored for the leg come from capacity −
                                                                    // sold, e.g. 186 − 150 = 36. This is separate from
                                                                    // the fare-level availableCount.
                                                                    int capacity = Convert.ToInt32(Row_legInfo["capacity"]);
                                                                    // Convert.ToInt32 throws when capacity or sold is
                                                                    // missing or not numeric. A leg with more sold than
                                                                    // capacity gives a negative count.
                                                                    int sold = Convert.ToInt32(Row_legInfo["sold"]);
                                                                    int OrgnlAvailableSeats = capacity - sold;
                                                                    this._policyDb.AddInParameter(cmd2, "@AvailableSeats", DbType.String, Convert.ToString(OrgnlAvailableSeats));

                                                                    // The segment key, the journey key and the leg's
                                                                    // flightReference are stored as returned.
                                                                    this._policyDb.AddInParameter(cmd2, "@ORGNLFlightKey", DbType.String, drSegment["segmentKey"].ToString());


                                                                    // dr is the journey row, so every leg of the journey
                                                                    // is stored with the same journeyKey and stops
                                                                    // value.
                                                                    this._policyDb.AddInParameter(cmd2, "@ORGNJourneyKey", DbType.String, dr["journeyKey"].ToString());


                                                                    // @Leg receives the count of legInfo rows matched
                                                                    // for this leg, not the leg's position.
                                                                    this._policyDb.AddInParameter(cmd2, "@Leg", DbType.String, drlegInfo.Rows.Count.ToString());
                                                                    // The span is arrival minus departure as parsed,
                                                                    // with no time-zone adjustment.
                                                                    var span = arrDT.Subtract(depDT);
                                                                    int days = span.Days;
                                                                    // Hours are the total hours, so a span over a day
                                                                    // shows as 26:10 rather than wrapping. Minutes come
                                                                    // from the remainder. Example: 22:40 to 01:15 the
                                                                    // next day gives "02:35".
                                                                    double totalSecondsWithoutFullDays = span.TotalSeconds % (1 * 24 * 60 * 60);
                                                                    // The cast truncates toward zero, so a span of 2
                                                                    // hours 59 minutes gives 2 hours and the minutes
                                                                    // come from the remainder.
                                                                    int hours = (int)span.TotalHours;
                                                                    int minutes = (int)(totalSecondsWithoutFullDays / 60) % 60;
                                                                    // The "00" format pads to two digits but does not
                                                                    // cap them, so 26 hours prints as "26" and 3 hours
                                                                    // as "03".
                                                                    string durationTime = string.Format("{0:00}:{1:00}", hours, minutes);
                                                                    this._policyDb.AddInParameter(cmd2, "@Tot_Dur", DbType.String, durationTime);
                                                                    this._policyDb.AddInParameter(cmd2, "@TripType", DbType.String, DBNull.Value);
                                                                    this._policyDb.AddInParameter(cmd2, "@EQ", DbType.String, Row_legInfo["equipmentType"].ToString());
                                                                    // stops is the journey-level value with a fixed
                                                                    // suffix, so 0 is stored as "0- Stops".
                                                                    this._policyDb.AddInParameter(cmd2, "@Stops", DbType.String, dr["stops"].ToString() + "- Stops");

                                                                    // Only the exact text "false" marks a domestic
                                                                    // segment. Any other value, including empty, is
                                                                    // stored as "I".
                                                                    if ((drSegment["international"].ToString()) == "false")
                                                                        this._policyDb.AddInParameter(cmd2, "@Trip", DbType.String, "D");
                                                                    else
                                                                        this._policyDb.AddInParameter(cmd2, "@Trip", DbType.String, "I");

                                                                    // Sector joins the leg's own codes with a hyphen, so
                                                                    // a leg from BOM to DEL gives "BOM-DEL" even when
                                                                    // the journey runs further.
                                                                    this._policyDb.AddInParameter(cmd2, "@Sector", DbType.String, OriginLC + "-" + DestinationLC);

                                                                    // The currency code is fixed for every leg from this
                                                                    // reply.
                                                                    this._policyDb.AddInParameter(cmd2, "@Currency", DbType.String, "INR");

                                                                    this._policyDb.AddInParameter(cmd2, "@AirLineCode", DbType.String, carrierCode);
                                                                    // @FareBasis receives the leg's flightReference, not
                                                                    // the fareBasisCode of any fare.
                                                                    this._policyDb.AddInParameter(cmd2, "@FareBasis", DbType.String, Convert.ToString(drlegs["flightReference"].ToString()));


                                                                    // SessionId is passed through unchanged on every leg
                                                                    // row.
                                                                    this._policyDb.AddInParameter(cmd2, "@Session", DbType.String, SessionId);


                                                                    // Each leg is written with its own command, and the
                                                                    // command is disposed right after it runs.
                                                                    this._policyDb.ExecuteNonQuery(cmd2);
                                                                    cmd2.Dispose();
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Runs once per journey, after all its legs are
                                                    // inserted.
                                                    UpdateFlightJourneyFare(EnquiryNo, AirlineCode, JourneyNo);


                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (itm.GetType() == typeof(Newtonsoft.Json.Linq.JProperty))
                                        {
                                            string jsonsss = ConvertJsonObjectToXml(itm.Value.ToString());

                                            DataSet ds = ConvertXmlToDataSet(jsonsss);
                                        }
                                    }
                                }
                            }
                        }




                    }

                    // Runs once, after every property is processed. It is skipped when anything
                    // above throws.
                    UpdateFlightJourneyDetails(EnquiryNo, UID, AirlineCode);

                }
                catch (Exception ex)
                {
                    // Any exception stops the rest of the save. Nothing here removes legs already
                    // inserted.
                    InsertErrorLogs(124, "AkasaDAO.cs", "GetAvailableFlights", ex.Message.ToString(), EnquiryNo, "SaveFlightEnquiry");
                }
            }
            else
            {
                // Uses the same error-log arguments as the catch above. Only the message differs.
                InsertErrorLogs(124, "AkasaDAO.cs", "GetAvailableFlights", "No Flights Found!!", EnquiryNo, "SaveFlightEnquiry");
            }
        }
    }
}
