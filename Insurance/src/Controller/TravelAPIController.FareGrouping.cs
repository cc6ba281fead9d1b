/*
 * Builds a fare-grouped flight search result for one enquiry id from a single multi-table DataSet
 * returned by quoteDAO.GetFareGroupFlights, then adds filter definitions whose styling comes from
 * quoteDAO.GetFilterTypes. Each group row links to its journeys by matching fare and airline code
 * as text. Each journey gathers its segments, fares, alliances, baggage and cancellation or
 * date-change charges from other tables, matched by JourneyNo or FlightEnquiryDetailId. Row sets
 * become typed lists by serializing a DataTable to JSON with Newtonsoft and deserializing it into
 * the contract type, so column names must match property names. Every read goes by table index, so
 * the DataSet's table order is a contract, and any exception is logged and turned into a null
 * result.
 */
using InsuranceDataContract;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using System.Web.Http.Cors;

namespace Insurance.Controller
{
    public partial class TravelAPIController : ApiController
    {

        /// <summary>
        /// HTTP GET action that returns a FareGroup holding flightGroups and resultFilters, or null
        /// when anything throws. Id goes unchanged to the data call and to the error log. The
        /// DataSet must hold at least 27 tables, because reads go up to Tables[26] by index; a
        /// shorter set throws and ends in the null return.
        /// </summary>
        [HttpGet]
        public FareGroup GetFlightFareGrouping(string Id)
        {
            // ss is the only object returned on success. fgs collects one FlightGroup per row of
            // table 23 and is attached to ss only after all groups are built.
            FareGroup ss = new FareGroup();
            List<FlightGroup> fgs = new List<FlightGroup>();
            List<JourneyDetail> jds = new List<JourneyDetail>();
            FlightEnquiryDetail fed = new FlightEnquiryDetail();
            // Everything up to the return sits inside this try. A missing table or column, a
            // DBNull read through Field<decimal>, or a null property dereference all end in the
            // catch at the bottom, so the caller never receives a partial result.
            try
            {
                DataSet Home_detailsDs = new DataSet();
                // One round trip supplies every table used below: groups, journey links, segments,
                // fares, rule text and all filter values, each addressed by its position in the
                // set.
                Home_detailsDs = quoteDAO.GetFareGroupFlights(Id);
                // The first six tables get names here, but every later read in this method indexes
                // Tables[n] directly. These names therefore steer no lookup in this method; only
                // the position of each table matters.
                Home_detailsDs.Tables[0].TableName = "Availability";
                Home_detailsDs.Tables[1].TableName = "ArrivalTime";
                Home_detailsDs.Tables[2].TableName = "DepartureTime";
                Home_detailsDs.Tables[3].TableName = "Duration";
                Home_detailsDs.Tables[4].TableName = "Stops";
                Home_detailsDs.Tables[5].TableName = "Fare";

                Availability availabilitys = new Availability();
                List<Availability> availbaitys = new List<Availability>();
                // jd is reassigned for each journey row at the top of the inner loop, so nothing
                // from one journey carries over into the next.
                JourneyDetail jd = new JourneyDetail();
                // Outer loop: one FlightGroup per row of table 23, holding airline code and name,
                // the group fare, a journey count and a sector, all as strings. The fare string is
                // later compared with decimal columns converted by Convert.ToString, so both sides
                // must format the same way.
                foreach (DataRow dr in Home_detailsDs.Tables[23].Rows)
                {
                    FlightGroup fg = new FlightGroup();
                    // Convert.ToString maps DBNull to an empty string. A missing JourneyFare
                    // therefore becomes "" and then matches only table-24 rows whose fare is also
                    // empty.
                    fg.AirLineCode = Convert.ToString(dr["AirLineCode"]);
                    fg.AirlineName = Convert.ToString(dr["AirlineName"]);
                    fg.JourneyFare = Convert.ToString(dr["JourneyFare"]);
                    fg.JourneyCount = Convert.ToString(dr["JourneyCount"]);
                    fg.Sector = Convert.ToString(dr["Sector"]);
                    // Each group gets a fresh journey list. Without this reset, every group would
                    // share one list that keeps growing.
                    jds = new List<JourneyDetail>();
                    // Table 24 links groups to journeys: a row belongs to this group when its
                    // JourneyFare and its AirLineCode, both as text, equal the group's. Example:
                    // group fare "4500.00" with code "XX" picks every table-24 row carrying those
                    // two values, and a row whose fare reads "4500" does not match.
                    foreach (DataRow drf in Home_detailsDs.Tables[24].Rows)
                    {
                        if (Convert.ToString(drf["JourneyFare"]) == fg.JourneyFare && Convert.ToString(drf["AirLineCode"]) == fg.AirLineCode)
                        {
                            string s = Convert.ToString(drf["JourneyNo"]);
                            DataTable dtx = new DataTable();
                            // dtx starts as the whole of table 0. When no row's JNo equals this
                            // JourneyNo it stays that way and all of table 0 is deserialized; the
                            // JourneyNo filter on the segments further down then narrows the list
                            // to this journey.
                            dtx = Home_detailsDs.Tables[0];
                            // Table 0 keys segments by a column named JNo, while the other
                            // per-journey tables use JourneyNo. Field<string> requires JNo to be a
                            // string column, otherwise the cast throws.
                            var value = Home_detailsDs.Tables[0].AsEnumerable().Where<DataRow>(r => r.Field<string>("JNo") == drf["JourneyNo"].ToString());
                            // CopyToDataTable throws on an empty sequence, so it is called only
                            // after Any() confirms at least one match.
                            if (value.Any() == true)
                            {
                                if (value.ToList().Count > 0)
                                {
                                    dtx = value.CopyToDataTable();
                                }

                            }
                            var response = Request.CreateResponse(HttpStatusCode.OK);
                            // Newtonsoft writes a DataTable as a JSON array with one object per
                            // row, keyed by column name. Deserializing that array into
                            // List<AvailabilitySegment> fills the properties whose names match
                            // columns. A renamed column leaves its property at the default value
                            // instead of raising an error.
                            string res = JsonConvert.SerializeObject(dtx, Newtonsoft.Json.Formatting.Indented);
                            response.Content = new StringContent(res, Encoding.UTF8, "application/json");
                            List<AvailabilitySegment> availabilitySegments = JsonConvert.DeserializeObject<List<AvailabilitySegment>>(res);
                            fed = new FlightEnquiryDetail();

                            availbaitys = new List<Availability>();
                            availabilitys = new Availability();
                            List<AvailabilitySegment> availabilitySegments1 = new List<AvailabilitySegment>();
                            DataTable dt = new DataTable();
                            // Table 14 supplies the journey-level rows for this JourneyNo: sector,
                            // index, flying, flight and layover hours, MaxSTA and MinSTD. dt
                            // starts empty, so when nothing matches, the loop below does not run
                            // and this link adds no journey to the group.
                            var value2 = Home_detailsDs.Tables[14].AsEnumerable().Where<DataRow>(r => r.Field<string>("JourneyNo") == drf["JourneyNo"].ToString());
                            if (value2.Any() == true)
                            {
                                if (value2.ToList().Count > 0)
                                {
                                    dt = value2.CopyToDataTable();
                                }

                            }
                                // One JourneyDetail per table-14 row. It is kept only if at least
                                // one segment ends up attached to it.
                                foreach (DataRow jDR in dt.Rows)
                            {
                                availabilitys = new Availability();
                                jd = new JourneyDetail();
                                // Journey fields are copied as text straight from the table-14
                                // row, and Convert.ToString turns DBNull into an empty string.
                                jd.Sector = Convert.ToString(jDR["Sector"]);
                                jd.SectorIndex = Convert.ToString(jDR["SectorIndex"]);
                                jd.TotalFlyingHours = Convert.ToString(jDR["TotalFlyingHours"]);
                                jd.TotalFlightHours = Convert.ToString(jDR["TotalFlightHours"]);
                                jd.TotalLayoverHours = Convert.ToString(jDR["TotalLayoverHours"]);
                                jd.MaxSTA = Convert.ToString(jDR["MaxSTA"]);
                                jd.MinSTD = Convert.ToString(jDR["MinSTD"]);

                                // Journey fares come from table 18: rows for this JourneyNo whose
                                // TotalFare, as text, equals the group fare. When table 18 is
                                // empty or nothing matches, jd.fares is not assigned and keeps
                                // whatever a new JourneyDetail holds.
                                if (Home_detailsDs.Tables[18].Rows.Count > 0)
                                {
                                    // Field<decimal> throws on a DBNull TotalFare, which sends the
                                    // whole request to the catch. The comparison is textual:
                                    // 4500.00m gives "4500.00" and matches a group fare of
                                    // "4500.00", while 4500m gives "4500" and does not.
                                    var value4 = Home_detailsDs.Tables[18].AsEnumerable().Where<DataRow>(r => r.Field<string>("JourneyNo") == jDR["JourneyNo"].ToString() && Convert.ToString(r.Field<decimal>("TotalFare")) == fg.JourneyFare);
                                    if (value4.Any() == true)
                                    {
                                        if (value4.ToList().Count > 0)
                                        {
                                            DataTable dct = value4.CopyToDataTable();
                                            var response2 = Request.CreateResponse(HttpStatusCode.OK);
                                            var res1 = JsonConvert.SerializeObject(dct, Newtonsoft.Json.Formatting.Indented);
                                            response2.Content = new StringContent(res1, Encoding.UTF8, "application/json");
                                            List<JourneyFare> fares = JsonConvert.DeserializeObject<List<JourneyFare>>(res1);
                                            jd.fares = fares;
                                        }

                                    }
                                }
                                
                                
                                // Unlike fares, totalFares is always assigned. It starts as an
                                // empty list and is replaced only when table 22 has rows for this
                                // JourneyNo whose JourneyFare column, not TotalFare, matches the
                                // group fare as text.
                                List<TotalJourneyFare> allItems1 = new List<TotalJourneyFare>();
                                if (Home_detailsDs.Tables[22].Rows.Count > 0)
                                {
                                    var tt = Home_detailsDs.Tables[22].AsEnumerable().Where<DataRow>(r => r.Field<string>("JourneyNo") == jDR["JourneyNo"].ToString() && Convert.ToString(r.Field<decimal>("JourneyFare")) == fg.JourneyFare);
                                    if (tt.Any() == true)
                                    {
                                        if (tt.ToList().Count > 0)
                                        {
                                            DataTable dtt = tt.CopyToDataTable();
                                            var response3 = Request.CreateResponse(HttpStatusCode.OK);
                                            var res2 = JsonConvert.SerializeObject(dtt, Newtonsoft.Json.Formatting.Indented);
                                            response3.Content = new StringContent(res2, Encoding.UTF8, "application/json");
                                            allItems1 = JsonConvert.DeserializeObject<List<TotalJourneyFare>>(res2);
                                        }

                                    }
                                }
                                jd.totalFares = allItems1;


                                // The segments for this journey are picked from the table-0 list
                                // by their JourneyNo property. Each selected object is modified in
                                // place below before it is collected.
                                IEnumerable<AvailabilitySegment> availabilitySegments2 = availabilitySegments.Where(j => j.JourneyNo == Convert.ToString(jDR["JourneyNo"]));

                                // A fresh collection per journey row keeps one JourneyDetail's
                                // segment list separate from another's.
                                availabilitySegments1 = new List<AvailabilitySegment>();
                                foreach (var item in availabilitySegments2)
                                {

                                    // Table 4 holds per-journey hour values. The first matching
                                    // row's FilterValue becomes the segment's TotalFlyingHours, or
                                    // an empty string when there is none. That fallback keeps the
                                    // property non-null for the Split call in the non-TP rule code
                                    // further down.
                                    var tv = Home_detailsDs.Tables[4].AsEnumerable().Where<DataRow>(r => r.Field<string>("JourneyNo") == item.JourneyNo.ToString());
                                    if (tv.Count() > 0)
                                    {
                                        DataTable dtaa = tv.CopyToDataTable();
                                        item.TotalFlyingHours = dtaa.Rows[0]["FilterValue"].ToString();
                                    }
                                    else
                                    {
                                        item.TotalFlyingHours = "";
                                    }
                                    // Layover hours come from table 5 the same way, but inside
                                    // their own try. Any exception here, such as a JourneyNo
                                    // column that is not a string, only blanks TotalLayoverHours
                                    // instead of failing the request.
                                    try
                                    {
                                        var tvw = Home_detailsDs.Tables[5].AsEnumerable().Where<DataRow>(r => r.Field<string>("JourneyNo") == item.JourneyNo.ToString());
                                        if (tvw.Count() > 0)
                                        {
                                            DataTable dtaaw = tvw.CopyToDataTable();
                                            item.TotalLayoverHours = dtaaw.Rows[0]["FilterValue"].ToString();
                                        }
                                        else item.TotalLayoverHours = "";
                                    }
                                    catch { item.TotalLayoverHours = ""; }
                                    // Flight hours come from table 6: the first row wins, and an
                                    // empty string is used when there is none. There is no local
                                    // try here, so a failure reaches the outer catch.
                                    var tw = Home_detailsDs.Tables[6].AsEnumerable().Where<DataRow>(r => r.Field<string>("JourneyNo") == item.JourneyNo.ToString());
                                    if (tw.Count() > 0)
                                    {
                                        DataTable dtaaw = tw.CopyToDataTable();
                                        item.TotalFlightHours = dtaaw.Rows[0]["FilterValue"].ToString();
                                    }
                                    else
                                    {
                                        item.TotalFlightHours = "";
                                    }

                                    // Fare-price values come from table 10. ToTable(true,
                                    // "FilterValue") keeps one row per distinct value, so values
                                    // 3200, 3200 and 4100 become ["3200", "4100"]. With no rows,
                                    // FarePrices keeps the value deserialized from table 0.
                                    var value5 = Home_detailsDs.Tables[10].AsEnumerable().Where<DataRow>(r => r.Field<string>("JourneyNo") == item.JourneyNo.ToString());
                                    if (value5.Any() == true)
                                    {
                                        DataTable distinctValuesOnly = value5.CopyToDataTable();
                                        DataView view = new DataView(distinctValuesOnly);
                                        DataTable dtaata = view.ToTable(true, "FilterValue");
                                        List<string> strings = new List<string>();
                                        foreach (DataRow dr2 in dtaata.Rows)
                                        {
                                            strings.Add(dr2["FilterValue"].ToString());
                                        }
                                        item.FarePrices = strings;
                                    }
                                    // Leg chooses between two fare-building branches.
                                    // Convert.ToInt32 turns a null Leg into 0 and throws on
                                    // non-numeric text, which ends in the outer catch. The
                                    // branches differ only in TP rule amounts: here a zero amount
                                    // is shown as a percentage, while the branch for Leg 1 or less
                                    // keeps the raw amount.
                                    if (Convert.ToInt32(item.Leg) > 1)
                                    {
                                        // Fare details come from table 12, matched by
                                        // FlightEnquiryDetailId against the segment's Id and by
                                        // TotalFare against the group fare as text. item.fares is
                                        // set only when at least one row matches; otherwise it
                                        // keeps its deserialized value.
                                        if (Home_detailsDs.Tables[12].Rows.Count > 0)
                                        {
                                            var value3 = Home_detailsDs.Tables[12].AsEnumerable().Where<DataRow>(r => r.Field<string>("FlightEnquiryDetailId") == item.Id.ToString() && Convert.ToString(r.Field<decimal>("TotalFare")) == fg.JourneyFare);
                                            if (value3.Any() == true)
                                            {
                                                if (value3.ToList().Count > 0)
                                                {
                                                    DataTable dt3 = value3.CopyToDataTable();
                                                    var response1 = Request.CreateResponse(HttpStatusCode.OK);
                                                    var res2 = JsonConvert.SerializeObject(dt3, Formatting.Indented);
                                                    response1.Content = new StringContent(res2, Encoding.UTF8, "application/json");
                                                    List<FareDetail> fareDetail = JsonConvert.DeserializeObject<List<FareDetail>>(res2);
                                                    // Each FareDetail receives cancellation and
                                                    // date-change lists, plus an amenity list for
                                                    // providers other than TP, built from the rule
                                                    // tables below.
                                                    foreach (FareDetail fr in fareDetail)
                                                    {
                                                        // Provider "TP" takes its rules from table 21, keyed
                                                        // by FareKey equal to the fare's ORGNLFareKey and
                                                        // split by the type column into "Cancel" and
                                                        // "Change". If table 21 is empty, the two lists are
                                                        // not created here and stay as the deserialized
                                                        // FareDetail left them.
                                                        if (item.Provider == "TP")
                                                        {
                                                            if (Home_detailsDs.Tables[21].Rows.Count > 0)
                                                            {
                                                                fr.uICancellations = new List<UICancellation>();
                                                                fr.uIDateChange = new List<UIDateChange>();
                                                                // Every row of table 21 is scanned for every fare,
                                                                // so the work grows with fares times rule rows. Rows
                                                                // whose type is neither "Cancel" nor "Change" are
                                                                // passed over.
                                                                foreach (DataRow dr2 in Home_detailsDs.Tables[21].Rows)
                                                                {
                                                                    if (dr2["type"].ToString() == "Cancel")
                                                                    {
                                                                        if (dr2["FareKey"].ToString() == fr.ORGNLFareKey)
                                                                        {
                                                                            UICancellation uICancellation = new UICancellation();
                                                                            // The exact text "0.00" marks a percentage charge:
                                                                            // amount "0.00" with percentage "25" gives "25%".
                                                                            // Any other text, including "0" or "0.0", is shown
                                                                            // unchanged.
                                                                            if (dr2["amount"].ToString() == "0.00")
                                                                                uICancellation.Amount = dr2["percentage"].ToString() + "%";
                                                                            else
                                                                                uICancellation.Amount = dr2["amount"].ToString();
                                                                            // Table 21 rows supply no hour bounds, so Maxhours
                                                                            // and Minhours are blank and the penaltyApplies text
                                                                            // becomes the description.
                                                                            uICancellation.Maxhours = "";
                                                                            uICancellation.Minhours = "";
                                                                            uICancellation.Description = dr2["penaltyApplies"].ToString();
                                                                            fr.uICancellations.Add(uICancellation);
                                                                        }
                                                                    }
                                                                    // Change rows use the same FareKey match and the
                                                                    // same zero-to-percentage rule, filling uIDateChange
                                                                    // instead.
                                                                    if (dr2["type"].ToString() == "Change")
                                                                    {
                                                                        if (dr2["FareKey"].ToString() == fr.ORGNLFareKey)
                                                                        {
                                                                            UIDateChange uIDateChange = new UIDateChange();
                                                                            if (dr2["amount"].ToString() == "0.00")
                                                                                uIDateChange.Amount = dr2["percentage"].ToString() + "%";
                                                                            else
                                                                                uIDateChange.Amount = dr2["amount"].ToString();
                                                                            uIDateChange.Maxhours = "";
                                                                            uIDateChange.Minhours = "";
                                                                            uIDateChange.Description = dr2["penaltyApplies"].ToString();
                                                                            fr.uIDateChange.Add(uIDateChange);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Other providers read charges from table 26 and
                                                            // amenities from table 25, both matched on the
                                                            // fare's ProductClass and the segment's AirLineCode.
                                                            // ToUpper on ValiDatingCarrier, and ToString on
                                                            // ProductClass or AirLineCode, throw when those
                                                            // values are null, which ends the whole request in
                                                            // the catch.
                                                            DataSet dsBenifit = new DataSet();
                                                            string type = "";
                                                            if (item.ValiDatingCarrier.ToUpper() == "6E")
                                                                type = "IN";
                                                            else if (item.ValiDatingCarrier.ToUpper() == "SG")
                                                                type = "SG";
                                                            var totalansForm = item.TotalFlyingHours.Split(':');
                                                            // These three lists are always recreated here, so a
                                                            // fare that matches no rule rows ends with empty
                                                            // lists rather than null.
                                                            fr.uICancellations = new List<UICancellation>();
                                                            fr.uIDateChange = new List<UIDateChange>();
                                                            fr.amenties = new List<UIAmenties>();
                                                            DataTable dtt = Home_detailsDs.Tables[26];
                                                            // value6 and value1 split table 26 by FlightDetail
                                                            // into "Cancellation" and "DateChange" rows for the
                                                            // same product class and airline.
                                                            var value6 = dtt.AsEnumerable().Where<DataRow>(r => r.Field<string>("FlightDetail") == "Cancellation" && r.Field<string>("ProductClass") == fr.ProductClass.ToString() && r.Field<string>("AirlineCode") == item.AirLineCode.ToString());
                                                            var value1 = dtt.AsEnumerable().Where<DataRow>(r => r.Field<string>("FlightDetail") == "DateChange" && r.Field<string>("ProductClass") == fr.ProductClass.ToString() && r.Field<string>("AirlineCode") == item.AirLineCode.ToString());
                                                            if (value6.Any() == true)
                                                            {
                                                                if (value6.ToList().Count > 0)
                                                                {
                                                                    DataTable dst = value6.CopyToDataTable();
                                                                    // Each matching row becomes one entry, in table
                                                                    // order, keeping its Amount, Maxhours and Minhours
                                                                    // as text.
                                                                    for (int dstS = 0; dstS < dst.Rows.Count; dstS++)
                                                                    {
                                                                        string canyellText = "";
                                                                        UICancellation uICancellation = new UICancellation();
                                                                        uICancellation.Amount = dst.Rows[dstS]["Amount"].ToString();
                                                                        uICancellation.Maxhours = dst.Rows[dstS]["Maxhours"].ToString();
                                                                        uICancellation.Minhours = dst.Rows[dstS]["Minhours"].ToString();
                                                                        // Description text: Amount 3000, schg 300 and
                                                                        // Description "per passenger" give "Rs. 3000 +
                                                                        // Service Charge : 300 + per passenger". An empty or
                                                                        // DBNull Description drops the trailing plus sign
                                                                        // and text.
                                                                        if (dst.Rows[dstS]["Description"].ToString().Length > 0)
                                                                            canyellText = "Rs. " + uICancellation.Amount + " + Service Charge : "
                                                                                + dst.Rows[dstS]["schg"].ToString()
                                                                                + " + " + dst.Rows[dstS]["Description"].ToString();
                                                                        else canyellText = "Rs. " + uICancellation.Amount
                                                                                + " + Service Charge : " + dst.Rows[dstS]["schg"].ToString();
                                                                        uICancellation.Description = canyellText;
                                                                        fr.uICancellations.Add(uICancellation);
                                                                    }
                                                                }
                                                            }
                                                            // Date-change rows build their entries and
                                                            // description text exactly like the cancellation
                                                            // rows above.
                                                            if (value1.Any() == true)
                                                            {
                                                                if (value1.ToList().Count > 0)
                                                                {
                                                                    DataTable dst = value1.CopyToDataTable();
                                                                    for (int dstS = 0; dstS < dst.Rows.Count; dstS++)
                                                                    {
                                                                        string canyellText = "";
                                                                        UIDateChange uIDateChange = new UIDateChange();
                                                                        uIDateChange.Amount = dst.Rows[dstS]["Amount"].ToString();
                                                                        uIDateChange.Maxhours = dst.Rows[dstS]["Maxhours"].ToString();
                                                                        uIDateChange.Minhours = dst.Rows[dstS]["Minhours"].ToString();
                                                                        if (dst.Rows[dstS]["Description"].ToString().Length > 0)
                                                                            canyellText = "Rs. " + uIDateChange.Amount + " + Service Charge : "
                                                                                + dst.Rows[dstS]["schg"].ToString()
                                                                                + " + " + dst.Rows[dstS]["Description"].ToString();
                                                                        else canyellText = "Rs. " + uIDateChange.Amount
                                                                                + " + Service Charge : " + dst.Rows[dstS]["schg"].ToString();
                                                                        uIDateChange.Description = canyellText;
                                                                        fr.uIDateChange.Add(uIDateChange);
                                                                    }
                                                                }
                                                            }
                                                            // Amenities from table 25: each row for this product
                                                            // class and airline adds one UIAmenties, copying
                                                            // Description and BenefitType.
                                                            DataTable dtt1 = Home_detailsDs.Tables[25];
                                                            var value7 = dtt1.AsEnumerable().Where<DataRow>(r =>
                                                            r.Field<string>("ProductClass") == fr.ProductClass.ToString() && r.Field<string>("AirlineCode") == item.AirLineCode.ToString());
                                                            if (value7.Any() == true)
                                                            {
                                                                if (value7.ToList().Count > 0)
                                                                {
                                                                    DataTable dst = value7.CopyToDataTable();
                                                                    for (int dstS = 0; dstS < dst.Rows.Count; dstS++)
                                                                    {
                                                                        UIAmenties uIAmenties = new UIAmenties();
                                                                        uIAmenties.BenefitDescrip = dst.Rows[dstS]["Description"].ToString();
                                                                        uIAmenties.BenefitType = dst.Rows[dstS]["BenefitType"].ToString();
                                                                        fr.amenties.Add(uIAmenties);
                                                                    }
                                                                }
                                                            }
                                                        }

                                                    }
                                                    // The fare list, now carrying its rule lists,
                                                    // replaces the segment's fares. This assignment
                                                    // happens only where table 12 had matches.
                                                    item.fares = fareDetail;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Branch for Leg 1 or less, including a null Leg. It
                                        // performs the same table-12 lookup and rule building as
                                        // above, except that TP amounts are copied as they stand,
                                        // so "0.00" stays "0.00" instead of becoming a percentage.
                                        if (Home_detailsDs.Tables[12].Rows.Count > 0)
                                        {
                                            var value3 = Home_detailsDs.Tables[12].AsEnumerable().Where<DataRow>(r => r.Field<string>("FlightEnquiryDetailId") == item.Id.ToString() && Convert.ToString(r.Field<decimal>("TotalFare")) == fg.JourneyFare);
                                            if (value3.Any() == true)
                                            {
                                                if (value3.ToList().Count > 0)
                                                {
                                                    DataTable dt3 = value3.CopyToDataTable();
                                                    var response1 = Request.CreateResponse(HttpStatusCode.OK);
                                                    var res2 = JsonConvert.SerializeObject(dt3, Formatting.Indented);
                                                    response1.Content = new StringContent(res2, Encoding.UTF8, "application/json");
                                                    List<FareDetail> fareDetail = JsonConvert.DeserializeObject<List<FareDetail>>(res2);
                                                    foreach (FareDetail fr in fareDetail)
                                                    {
                                                        if (item.Provider == "TP")
                                                        {
                                                            if (Home_detailsDs.Tables[21].Rows.Count > 0)
                                                            {

                                                                fr.uICancellations = new List<UICancellation>();
                                                                fr.uIDateChange = new List<UIDateChange>();
                                                                foreach (DataRow dr2 in Home_detailsDs.Tables[21].Rows)
                                                                {
                                                                    if (dr2["type"].ToString() == "Cancel")
                                                                    {
                                                                        if (dr2["FareKey"].ToString() == fr.ORGNLFareKey)
                                                                        {
                                                                            UICancellation uICancellation = new UICancellation();
                                                                            // The amount is copied without the percentage
                                                                            // substitution used in the multi-leg branch.
                                                                            uICancellation.Amount = dr2["amount"].ToString();
                                                                            uICancellation.Maxhours = "";
                                                                            uICancellation.Minhours = "";
                                                                            uICancellation.Description = dr2["penaltyApplies"].ToString();
                                                                            fr.uICancellations.Add(uICancellation);
                                                                        }
                                                                    }
                                                                    if (dr2["type"].ToString() == "Change")
                                                                    {
                                                                        if (dr2["FareKey"].ToString() == fr.ORGNLFareKey)
                                                                        {
                                                                            UIDateChange uIDateChange = new UIDateChange();
                                                                            uIDateChange.Amount = dr2["amount"].ToString();
                                                                            uIDateChange.Maxhours = "";
                                                                            uIDateChange.Minhours = "";
                                                                            uIDateChange.Description = dr2["penaltyApplies"].ToString();
                                                                            fr.uIDateChange.Add(uIDateChange);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Non-TP rule building here matches the multi-leg
                                                            // branch: charges from table 26, amenities from
                                                            // table 25, and lists recreated so that unmatched
                                                            // fares get empty lists.
                                                            fr.uICancellations = new List<UICancellation>();
                                                            DataSet dsBenifit = new DataSet();
                                                            string type = "";
                                                            if (item.ValiDatingCarrier.ToUpper() == "6E")
                                                                type = "IN";
                                                            else if (item.ValiDatingCarrier.ToUpper() == "SG")
                                                                type = "SG";
                                                            var totalansForm = item.TotalFlyingHours.Split(':');
                                                            fr.uICancellations = new List<UICancellation>();
                                                            fr.uIDateChange = new List<UIDateChange>();
                                                            fr.amenties = new List<UIAmenties>();
                                                            DataTable dtt = Home_detailsDs.Tables[26];
                                                            var value6 = dtt.AsEnumerable().Where<DataRow>(r => r.Field<string>("FlightDetail") == "Cancellation" && r.Field<string>("ProductClass") == fr.ProductClass.ToString() && r.Field<string>("AirlineCode") == item.AirLineCode.ToString());
                                                            var value1 = dtt.AsEnumerable().Where<DataRow>(r => r.Field<string>("FlightDetail") == "DateChange" && r.Field<string>("ProductClass") == fr.ProductClass.ToString() && r.Field<string>("AirlineCode") == item.AirLineCode.ToString());
                                                            if (value6.Any() == true)
                                                            {
                                                                if (value6.ToList().Count > 0)
                                                                {
                                                                    DataTable dst = value6.CopyToDataTable();
                                                                    for (int dstS = 0; dstS < dst.Rows.Count; dstS++)
                                                                    {
                                                                        string canyellText = "";
                                                                        UICancellation uICancellation = new UICancellation();
                                                                        uICancellation.Amount = dst.Rows[dstS]["Amount"].ToString();
                                                                        uICancellation.Maxhours = dst.Rows[dstS]["Maxhours"].ToString();
                                                                        uICancellation.Minhours = dst.Rows[dstS]["Minhours"].ToString();
                                                                        // Same description format as above. For example,
                                                                        // Amount 1500, schg 0 and an empty Description give
                                                                        // "Rs. 1500 + Service Charge : 0".
                                                                        if (dst.Rows[dstS]["Description"].ToString().Length>0)
                                                                            canyellText = "Rs. " + uICancellation.Amount + " + Service Charge : "
                                                                            + dst.Rows[dstS]["schg"].ToString()
                                                                            + " + " + dst.Rows[dstS]["Description"].ToString();
                                                                        else canyellText = "Rs. " + uICancellation.Amount
                                                                            + " + Service Charge : " + dst.Rows[dstS]["schg"].ToString();
                                                                        uICancellation.Description = canyellText;
                                                                        fr.uICancellations.Add(uICancellation);
                                                                    }
                                                                }
                                                            }
                                                            if (value1.Any() == true)
                                                            {
                                                                if (value1.ToList().Count > 0)
                                                                {
                                                                    DataTable dst = value1.CopyToDataTable();
                                                                    for (int dstS = 0; dstS < dst.Rows.Count; dstS++)
                                                                    {
                                                                        string canyellText = "";
                                                                        UIDateChange uIDateChange = new UIDateChange();
                                                                        uIDateChange.Amount = dst.Rows[dstS]["Amount"].ToString();
                                                                        uIDateChange.Maxhours = dst.Rows[dstS]["Maxhours"].ToString();
                                                                        uIDateChange.Minhours = dst.Rows[dstS]["Minhours"].ToString();
                                                                        if (dst.Rows[dstS]["Description"].ToString().Length > 0)
                                                                            canyellText = "Rs. " + uIDateChange.Amount + " + Service Charge : "
                                                                            + dst.Rows[dstS]["schg"].ToString()
                                                                            + " + " + dst.Rows[dstS]["Description"].ToString();
                                                                        else canyellText = "Rs. " + uIDateChange.Amount
                                                                            + " + Service Charge : " + dst.Rows[dstS]["schg"].ToString();
                                                                        uIDateChange.Description = canyellText;
                                                                        fr.uIDateChange.Add(uIDateChange);
                                                                    }
                                                                }
                                                            }
                                                            DataTable dtt1 = Home_detailsDs.Tables[25];
                                                            var value7 = dtt1.AsEnumerable().Where<DataRow>(r =>
                                                            r.Field<string>("ProductClass") == fr.ProductClass.ToString() && r.Field<string>("AirlineCode") == item.AirLineCode.ToString());
                                                            if (value7.Any() == true)
                                                            {
                                                                if (value7.ToList().Count > 0)
                                                                {
                                                                    DataTable dst = value7.CopyToDataTable();
                                                                    for (int dstS = 0; dstS < dst.Rows.Count; dstS++)
                                                                    {
                                                                        UIAmenties uIAmenties = new UIAmenties();
                                                                        uIAmenties.BenefitDescrip = dst.Rows[dstS]["Description"].ToString();
                                                                        uIAmenties.BenefitType = dst.Rows[dstS]["BenefitType"].ToString();
                                                                        fr.amenties.Add(uIAmenties);
                                                                    }
                                                                }
                                                            }
                                                        }

                                                    }
                                                    item.fares = fareDetail;
                                                }
                                            }
                                        }
                                    }
                                    // Alliances come from table 15 by FlightEnquiryDetailId. Every
                                    // path that finds no rows assigns an empty list, so Alliances
                                    // is never left null after this block.
                                    if (Home_detailsDs.Tables[15].Rows.Count > 0)
                                    {
                                        var value3 = Home_detailsDs.Tables[15].AsEnumerable().Where<DataRow>(r => r.Field<string>("FlightEnquiryDetailId") == item.Id.ToString());
                                        if (value3.Any() == true)
                                        {
                                            if (value3.ToList().Count > 0)
                                            {
                                                DataTable dt3 = value3.CopyToDataTable();
                                                var response1 = Request.CreateResponse(HttpStatusCode.OK);
                                                var res2 = JsonConvert.SerializeObject(dt3, Formatting.Indented);
                                                response1.Content = new StringContent(res2, Encoding.UTF8, "application/json");
                                                List<AllianceMaster> fareDetail = JsonConvert.DeserializeObject<List<AllianceMaster>>(res2);
                                                item.Alliances = fareDetail;
                                            }
                                            else { item.Alliances = new List<AllianceMaster>(); }
                                        }
                                        else { item.Alliances = new List<AllianceMaster>(); }

                                    }
                                    else { item.Alliances = new List<AllianceMaster>(); }
                                    // Baggage comes from table 20 by the same pattern and is
                                    // likewise always assigned, with either the matching rows or
                                    // an empty list.
                                    if (Home_detailsDs.Tables[20].Rows.Count > 0)
                                    {
                                        var value3 = Home_detailsDs.Tables[20].AsEnumerable().Where<DataRow>(r => r.Field<string>("FlightEnquiryDetailId") == item.Id.ToString());
                                        if (value3.Any() == true)
                                        {
                                            if (value3.ToList().Count > 0)
                                            {
                                                DataTable dt3 = value3.CopyToDataTable();
                                                var response1 = Request.CreateResponse(HttpStatusCode.OK);
                                                var res2 = JsonConvert.SerializeObject(dt3, Formatting.Indented);
                                                response1.Content = new StringContent(res2, Encoding.UTF8, "application/json");
                                                List<InbuiltBaggage> fareDetail = JsonConvert.DeserializeObject<List<InbuiltBaggage>>(res2);
                                                item.Baggage = fareDetail;
                                            }
                                            else { item.Baggage = new List<InbuiltBaggage>(); }
                                        }
                                        else { item.Baggage = new List<InbuiltBaggage>(); }
                                    }
                                    else { item.Baggage = new List<InbuiltBaggage>(); }
                                    // The segment joins the journey only through this list,
                                    // carrying every field filled above.
                                    availabilitySegments1.Add(item);
                                }
                                // The journey is kept only when it has at least one segment, so
                                // empty journeys never reach the result.
                                jd.flights = availabilitySegments1;
                                jd.JourneyNo = Convert.ToString(jDR["JourneyNo"]);
                                if (jd.flights.Count > 0)
                                {
                                    jds.Add(jd);
                                }
                            }

                        }
                    }
                    // The group is added even when no journey matched, in which case its journeys
                    // list is empty.
                    fg.journeys = jds;
                    fgs.Add(fg);
                }
                // Second phase: filter definitions for the result list. Style fields come from the
                // FLIGHT filter types, and values come from the fare-group DataSet loaded above.
                ss.flightGroups = fgs;
                DataSet FilterDs = new DataSet();
                // FilterDs.Tables[0] must have filtername, CheckClsname, UnCheckClsname and
                // Searchboxtype columns. When no style row matches a filter's name, that filter's
                // style fields simply stay unset.
                FilterDs = quoteDAO.GetFilterTypes("FLIGHT");
                // ffvs is the working value list for the filter being built. It is replaced with a
                // new list after each filter because each FlightResultFilter holds a reference to
                // the list itself; reusing it would merge values across filters.
                List<FlightResultFilter> ffrs = new List<FlightResultFilter>();
                List<FlightFilterValue> ffvs = new List<FlightFilterValue>();
                List<FlightResultFilter> ffr = new List<FlightResultFilter>();
                FlightResultFilter drr1 = new FlightResultFilter();
                // KeyField strings are passed through as given. Some of them, such as
                // TotalFlyingHours, TotalLayoverHours, TotalFlightHours, FarePrices and Alliances,
                // match property names filled on the segments above.
                drr1.FilterType = "Arrival Time";
                drr1.KeyField = "ARRITIM";
                // Only the first style row is used when several share the filter name.
                DataRow[] resScri = FilterDs.Tables[0].Select("filtername='Arrival Time'");
                if (resScri.Length > 0)
                {
                    DataRow drr = resScri[0];
                    drr1.CheckedClassname = drr["CheckClsname"].ToString();
                    drr1.UnCheckedClassname = drr["UnCheckClsname"].ToString();
                    drr1.SearchBoxType = drr["Searchboxtype"].ToString();
                }
                // Arrival and departure times take every row of tables 1 and 2 without
                // de-duplication, so Count equals the row count and repeated values appear more
                // than once.
                drr1.Count = Home_detailsDs.Tables[1].Rows.Count;
                foreach (DataRow dr in Home_detailsDs.Tables[1].Rows)
                {
                    FlightFilterValue drs = new FlightFilterValue();
                    // Each CRLF pair is removed from the value; a lone carriage return or line
                    // feed is kept.
                    drs.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                    ffvs.Add(drs);
                }
                drr1.FilterValues = ffvs;
                ffr.Add(drr1);
                ffvs = new List<FlightFilterValue>();


                FlightResultFilter drr2 = new FlightResultFilter();
                drr2.FilterType = "Departure Time";
                drr2.KeyField = "DEEPTIM";
                DataRow[] resScrise = FilterDs.Tables[0].Select("filtername='Departure Time'");
                if (resScrise.Length > 0)
                {
                    DataRow drr = resScrise[0];
                    drr2.CheckedClassname = drr["CheckClsname"].ToString();
                    drr2.UnCheckedClassname = drr["UnCheckClsname"].ToString();
                    drr2.SearchBoxType = drr["Searchboxtype"].ToString();
                }
                drr2.Count = Home_detailsDs.Tables[2].Rows.Count;
                foreach (DataRow dr in Home_detailsDs.Tables[2].Rows)
                {
                    FlightFilterValue drs = new FlightFilterValue();
                    drs.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                    ffvs.Add(drs);
                }
                drr2.FilterValues = ffvs;
                ffr.Add(drr2);
                ffvs = new List<FlightFilterValue>();

                FlightResultFilter drr3A = new FlightResultFilter();
                // The Alliance filter is added only when table 15 has rows; otherwise it is left
                // out of the list rather than included with zero values. Its entries are the
                // distinct AllianceName values.
                if (Home_detailsDs.Tables[15].Rows.Count > 0)
                {
                    drr3A.FilterType = "Alliance";
                    drr3A.KeyField = "Alliances";
                    DataView dp = new DataView(Home_detailsDs.Tables[15]);
                    DataTable df = dp.ToTable(true, "AllianceName");
                    DataRow[] resScrise1 = FilterDs.Tables[0].Select("filtername='Alliance'");
                    if (resScrise1.Length > 0)
                    {
                        DataRow drr = resScrise1[0];
                        drr3A.CheckedClassname = drr["CheckClsname"].ToString();
                        drr3A.UnCheckedClassname = drr["UnCheckClsname"].ToString();
                        drr3A.SearchBoxType = drr["Searchboxtype"].ToString();
                    }
                    drr3A.Count = df.Rows.Count;
                    foreach (DataRow dr in df.Rows)
                    {
                        FlightFilterValue drs = new FlightFilterValue();
                        drs.FilterValue = dr["AllianceName"].ToString().Replace("\r\n", "");
                        ffvs.Add(drs);
                    }
                    drr3A.FilterValues = ffvs;
                    ffr.Add(drr3A);
                }
                // This reset runs whether or not the alliance filter was built, so the next filter
                // always starts with an empty list.
                ffvs = new List<FlightFilterValue>();

                FlightResultFilter drr3 = new FlightResultFilter();
                drr3.FilterType = "Total Flying Hours";
                drr3.KeyField = "TotalFlyingHours";
                // Flying, layover and flight hours use distinct FilterValue rows from tables 4, 5
                // and 6, the same tables that set each segment's hour fields, so every value a
                // segment can carry appears here once. Example: 2:10, 2:10 and 3:05 give Count 2.
                DataView dpa = new DataView(Home_detailsDs.Tables[4]);
                DataTable dfa = dpa.ToTable(true, "FilterValue");
                DataRow[] resScrisea = FilterDs.Tables[0].Select("filtername='Total Flying Hours'");
                if (resScrisea.Length > 0)
                {
                    DataRow drr = resScrisea[0];
                    drr3.CheckedClassname = drr["CheckClsname"].ToString();
                    drr3.UnCheckedClassname = drr["UnCheckClsname"].ToString();
                    drr3.SearchBoxType = drr["Searchboxtype"].ToString();
                }
                drr3.Count = dfa.Rows.Count;
                foreach (DataRow dr in dfa.Rows)
                {
                    FlightFilterValue drs = new FlightFilterValue();
                    drs.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                    ffvs.Add(drs);
                }
                drr3.FilterValues = ffvs;
                ffr.Add(drr3);
                ffvs = new List<FlightFilterValue>();


               
                FlightResultFilter drr45 = new FlightResultFilter();
                drr45.FilterType = "Total Layover Hours";
                drr45.KeyField = "TotalLayoverHours";
                // Layover values come from table 5 and are de-duplicated in the same way.
                DataView dpaa = new DataView(Home_detailsDs.Tables[5]);
                DataTable dfaa = dpaa.ToTable(true, "FilterValue");
                DataRow[] resScrisea1 = FilterDs.Tables[0].Select("filtername='Total Layover Hours'");
                if (resScrisea1.Length > 0)
                {
                    DataRow drr = resScrisea1[0];
                    drr45.CheckedClassname = drr["CheckClsname"].ToString();
                    drr45.UnCheckedClassname = drr["UnCheckClsname"].ToString();
                    drr45.SearchBoxType = drr["Searchboxtype"].ToString();
                }
                drr45.Count = dfaa.Rows.Count;
                foreach (DataRow dr in dfaa.Rows)
                {
                    FlightFilterValue drs = new FlightFilterValue();
                    drs.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                    ffvs.Add(drs);
                }
                drr45.FilterValues = ffvs;
                ffr.Add(drr45);
                ffvs = new List<FlightFilterValue>();

                FlightResultFilter drr4 = new FlightResultFilter();
                drr4.FilterType = "Total Flight Hours";
                drr4.KeyField = "TotalFlightHours";
                DataView dpa4 = new DataView(Home_detailsDs.Tables[6]);
                DataTable dfa4 = dpa4.ToTable(true, "FilterValue");
                DataRow[] resScrisea4 = FilterDs.Tables[0].Select("filtername='Total Flight Hours'");
                if (resScrisea4.Length > 0)
                {
                    DataRow drr = resScrisea4[0];
                    drr4.CheckedClassname = drr["CheckClsname"].ToString();
                    drr4.UnCheckedClassname = drr["UnCheckClsname"].ToString();
                    drr4.SearchBoxType = drr["Searchboxtype"].ToString();
                }
                drr4.Count = dfa4.Rows.Count;
                foreach (DataRow dr in dfa4.Rows)
                {
                    FlightFilterValue drs = new FlightFilterValue();
                    drs.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                    ffvs.Add(drs);
                }
                drr4.FilterValues = ffvs;
                ffr.Add(drr4);
                ffvs = new List<FlightFilterValue>();

                FlightResultFilter drr5 = new FlightResultFilter();
                drr5.FilterType = "AirLine";
                drr5.KeyField = "AirLineName";
                DataRow[] resScrisea5 = FilterDs.Tables[0].Select("filtername='AirLine'");
                if (resScrisea5.Length > 0)
                {
                    DataRow drr = resScrisea5[0];
                    drr5.CheckedClassname = drr["CheckClsname"].ToString();
                    drr5.UnCheckedClassname = drr["UnCheckClsname"].ToString();
                    drr5.SearchBoxType = drr["Searchboxtype"].ToString();
                }
                // Airline values take every row of table 8. Each entry's Code is set to an image
                // path built from the row's Code column with ".png" appended, after CRLF pairs are
                // stripped.
                drr5.Count = Home_detailsDs.Tables[8].Rows.Count;
                foreach (DataRow dr in Home_detailsDs.Tables[8].Rows)
                {
                    FlightFilterValue drs = new FlightFilterValue();
                    drs.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                    drs.Code = "https://flight.travelportal.example/Images/" + dr["Code"].ToString().Replace("\r\n", "") + ".png";
                    ffvs.Add(drs);
                }
                drr5.FilterValues = ffvs;
                ffr.Add(drr5);
                ffvs = new List<FlightFilterValue>();

                FlightResultFilter drr6 = new FlightResultFilter();
                drr6.FilterType = "Craft Type";
                drr6.KeyField = "EQ";
                DataRow[] resScrisea6 = FilterDs.Tables[0].Select("filtername='Craft Type'");
                if (resScrisea6.Length > 0)
                {
                    DataRow drr = resScrisea6[0];
                    drr6.CheckedClassname = drr["CheckClsname"].ToString();
                    drr6.UnCheckedClassname = drr["UnCheckClsname"].ToString();
                    drr6.SearchBoxType = drr["Searchboxtype"].ToString();
                }
                // Craft types take all rows of table 9, with no de-duplication.
                drr6.Count = Home_detailsDs.Tables[9].Rows.Count;
                foreach (DataRow dr in Home_detailsDs.Tables[9].Rows)
                {
                    FlightFilterValue drs = new FlightFilterValue();
                    drs.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                    ffvs.Add(drs);
                }
                drr6.FilterValues = ffvs;
                ffr.Add(drr6);
                
                ffvs = new List<FlightFilterValue>();

                FlightResultFilter te = new FlightResultFilter();
                te.FilterType = "Fare Price";
                te.KeyField = "FarePrices";
                // Fare Price uses the distinct values of table 10, the same source as each
                // segment's FarePrices list.
                DataView dpt = new DataView(Home_detailsDs.Tables[10]);
                DataTable dft = dpt.ToTable(true, "FilterValue");
                DataRow[] resScrist = FilterDs.Tables[0].Select("filtername='Fare Price'");
                if (resScrist.Length > 0)
                {
                    DataRow drr = resScrist[0];
                    te.CheckedClassname = drr["CheckClsname"].ToString();
                    te.UnCheckedClassname = drr["UnCheckClsname"].ToString();
                    te.SearchBoxType = drr["Searchboxtype"].ToString();
                }
                te.Count = dft.Rows.Count;
                foreach (DataRow dr in dft.Rows)
                {
                    FlightFilterValue drs = new FlightFilterValue();
                    drs.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                    ffvs.Add(drs);
                }
                te.FilterValues = ffvs;
                ffr.Add(te);
                ffvs = new List<FlightFilterValue>();

                FlightResultFilter tewe = new FlightResultFilter();
                tewe.FilterType = "Refund";
                tewe.KeyField = "ProductClass";
                // Refund values are the distinct FilterValue rows of table 13, while KeyField is
                // ProductClass.
                DataView dpaz = new DataView(Home_detailsDs.Tables[13]);
                DataTable dfaz = dpaz.ToTable(true, "FilterValue");
                DataRow[] resScristz = FilterDs.Tables[0].Select("filtername='Refund'");
                if (resScristz.Length > 0)
                {
                    DataRow drr = resScristz[0];
                    tewe.CheckedClassname = drr["CheckClsname"].ToString();
                    tewe.UnCheckedClassname = drr["UnCheckClsname"].ToString();
                    tewe.SearchBoxType = drr["Searchboxtype"].ToString();
                }
                tewe.Count = dfaz.Rows.Count;
                foreach (DataRow dr in dfaz.Rows)
                {
                    FlightFilterValue drs = new FlightFilterValue();
                    drs.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                    ffvs.Add(drs);
                }
                tewe.FilterValues = ffvs;
                ffr.Add(tewe);
                ffvs = new List<FlightFilterValue>();

                FlightResultFilter drr7 = new FlightResultFilter();
                drr7.FilterType = "Via Departure";
                drr7.KeyField = "DepartureLocation";
                // Via Departure pairs each distinct DepartureLocation with its Depcity from table
                // 16. Distinctness applies to the pair, so one location with two city texts yields
                // two entries. Its style row is looked up under the name 'Departure'.
                DataView dp2 = new DataView(Home_detailsDs.Tables[16]);
                DataTable df2 = dp2.ToTable(true, "DepartureLocation", "Depcity");
                DataRow[] resScrisea7 = FilterDs.Tables[0].Select("filtername='Departure'");
                if (resScrisea7.Length > 0)
                {
                    DataRow drr = resScrisea7[0];
                    drr7.CheckedClassname = drr["CheckClsname"].ToString();
                    drr7.UnCheckedClassname = drr["UnCheckClsname"].ToString();
                    drr7.SearchBoxType = drr["Searchboxtype"].ToString();
                }
                drr7.Count = df2.Rows.Count;
                foreach (DataRow dr in df2.Rows)
                {
                    FlightFilterValue drs = new FlightFilterValue();
                    drs.FilterValue = dr["DepartureLocation"].ToString().Replace("\r\n", "");
                    drs.Code = dr["Depcity"].ToString().Replace("\r\n", "");
                    ffvs.Add(drs);
                }
                drr7.FilterValues = ffvs;
                ffr.Add(drr7);


                // Via Arrival is added only when table 11 has more than one row. With 2 rows it is
                // built from the distinct ArrivalLocation and ArrCity pairs of table 17; with 0 or
                // 1 row it is left out entirely.
                if (Home_detailsDs.Tables[11].Rows.Count > 1)
                {
                    ffvs = new List<FlightFilterValue>();
                    FlightResultFilter drr8 = new FlightResultFilter();
                    drr8.FilterType = "Via Arrival";
                    drr8.KeyField = "ArrivalLocation";
                    DataView dp3 = new DataView(Home_detailsDs.Tables[17]);
                    DataTable df3 = dp3.ToTable(true, "ArrivalLocation", "ArrCity");
                    DataRow[] resScrisea8 = FilterDs.Tables[0].Select("filtername='Arrival'");
                    if (resScrisea8.Length > 0)
                    {
                        DataRow drr = resScrisea8[0];
                        drr8.CheckedClassname = drr["CheckClsname"].ToString();
                        drr8.UnCheckedClassname = drr["UnCheckClsname"].ToString();
                        drr8.SearchBoxType = drr["Searchboxtype"].ToString();
                    }
                    drr8.Count = df3.Rows.Count;
                    foreach (DataRow dr in df3.Rows)
                    {
                        FlightFilterValue drs = new FlightFilterValue();
                        drs.FilterValue = dr["ArrivalLocation"].ToString().Replace("\r\n", "");
                        drs.Code = dr["Arrcity"].ToString().Replace("\r\n", "");
                        ffvs.Add(drs);
                    }
                    drr8.FilterValues = ffvs;
                    ffr.Add(drr8);
                }
                // Reset after the optional block so that Stops never inherits values from either
                // Via filter.
                ffvs = new List<FlightFilterValue>();

                FlightResultFilter drr35 = new FlightResultFilter();
                drr35.FilterType = "Stops";
                drr35.KeyField = "Stops";
                DataRow[] resScrisea9 = FilterDs.Tables[0].Select("filtername='Stops'");
                if (resScrisea9.Length > 0)
                {
                    DataRow drr = resScrisea9[0];
                    drr35.CheckedClassname = drr["CheckClsname"].ToString();
                    drr35.UnCheckedClassname = drr["UnCheckClsname"].ToString();
                    drr35.SearchBoxType = drr["Searchboxtype"].ToString();
                }
                // Stops take every row of table 3 without de-duplication and are added last. The
                // resulting order is Arrival Time, Departure Time, Alliance when present, the
                // three hour filters, AirLine, Craft Type, Fare Price, Refund, Via Departure, Via
                // Arrival when present, Stops.
                drr35.Count = Home_detailsDs.Tables[3].Rows.Count;
                foreach (DataRow dr in Home_detailsDs.Tables[3].Rows)
                {
                    FlightFilterValue drs = new FlightFilterValue();
                    drs.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                    ffvs.Add(drs);
                }
                drr35.FilterValues = ffvs;
                ffr.Add(drr35);


                ffrs = ffr;
                // resultFilters holds 11 to 13 entries, depending on whether the two optional
                // filters were added.
                ss.resultFilters = ffrs;
                return ss;
            }
            catch (Exception ex)
            {
                // Any failure is written through InsertErrorLogs with the exception message and
                // the requested Id. The caller then receives null instead of an error response,
                // and all work done before the failure is discarded.
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetFlightsWithRT", ex.Message.ToString(), Id, "GetFlightFareGrouping");
                return null;
            }
        }
    }
}
