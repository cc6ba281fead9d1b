/*
 * Turns one stored flight search, fetched as a many-table DataSet by quoteDAO.GetFlights, into
 * result objects and filter lists for a booking screen. GetFlightEnquiryDetail walks the trip rows
 * and takes each trip's segments. It groups them under the journey rows they match by JourneyNo,
 * and fills each segment with hours, prices, fare rules, alliances and baggage. It then builds the
 * filter list from the remaining tables. Every step reads tables by fixed position, so the data
 * source and this code must agree on table order. PenaltyCharge formats the Travelport penalty
 * rows used for "TP" fares. Any failure ends the whole call in one catch that logs and returns
 * null.
 */
using InsuranceCommon;
using InsuranceDataContract;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;

namespace Insurance.Controller
{
    public partial class TravelAPIController : ApiController
    {
        #region Flight Api

        /// <summary>
        /// Returns one FlightEnquiryDetail per row of table 11. Each holds its journeys (flights,
        /// fares, charges, alliances, baggage) and the full filter list for the booking screen. If
        /// any step throws, the error is logged and null is returned instead of a partial list.
        /// </summary>
        [HttpGet]
        public List<FlightEnquiryDetail> GetFlightEnquiryDetail(string Id)
        {
            // With no rows in table 11 the trip loop never runs, and an empty list, not null, is
            // returned. Null means an exception was caught.
            List<FlightEnquiryDetail> lstFEDs = new List<FlightEnquiryDetail>();
            // objFED is replaced at the start of every trip, so this first instance is never added
            // to the list.
            FlightEnquiryDetail objFED = new FlightEnquiryDetail();
            try
            {
                DataSet dsQuote = new DataSet();
                // Tables are read by index up to 24. A shorter DataSet makes the indexer throw
                // IndexOutOfRangeException as soon as a missing index is reached, and the call
                // returns null through the catch.
                dsQuote = quoteDAO.GetFlights(Id);
                // These names are labels only; every lookup below reads tables by position, and
                // positions 4, 5 and 6 hold flying, layover and total hours whatever name is set
                // here. Reordering the result sets breaks every index below without any compile
                // error.
                dsQuote.Tables[0].TableName = "Availability";
                dsQuote.Tables[1].TableName = "ArrivalTime";
                dsQuote.Tables[2].TableName = "DepartureTime";
                dsQuote.Tables[3].TableName = "Duration";
                dsQuote.Tables[4].TableName = "Stops";
                dsQuote.Tables[5].TableName = "Fare";

                // Positions used: 0 segments, 11 trips, 14 journeys, 18 and 22 journey fares and
                // totals, 4, 5 and 6 hours, 10 prices, 12 segment fares, 15 alliances, 20 baggage,
                // 21 and 24 penalty and rule rows, 23 amenities. Tables 1, 2, 3, 8, 9, 13, 16 and
                // 17 hold filter values.
                Availability objAvailability = new Availability();
                List<Availability> lstObjAvailability = new List<Availability>();
                JourneyDetail objJD = new JourneyDetail();
                // Each row here is one trip. TripId ties it to its segments in table 0.
                foreach (DataRow drAvail in dsQuote.Tables[11].Rows)
                {
                    // A new result object and availability list per trip keep trips from sharing
                    // or accumulating each other's journeys.
                    objFED = new FlightEnquiryDetail();
                    lstObjAvailability = new List<Availability>();

                    // TripId goes through ToString, so a DBNull trip id becomes "". Field<string>
                    // returns null for a DBNull segment TripId, so "" matches no segment, and the
                    // CopyToDataTable that follows throws.
                    var TripId = drAvail["TripId"].ToString();

                    // The query is deferred and runs when CopyToDataTable enumerates it. A TripId
                    // column that is not of string type throws InvalidCastException at that point.
                    var filterDataRow = dsQuote.Tables[0].AsEnumerable().Where(r => r.Field<string>("TripId") == TripId);

                    // CopyToDataTable throws on an empty sequence. A trip row in table 11 with no
                    // segment in table 0 therefore aborts the whole call and sends the caller to
                    // the catch, which returns null.
                    var result = filterDataRow.CopyToDataTable();

                    // These segment objects are filled in place by the journey loop below and then
                    // attached to it. Each segment is matched by JourneyNo to one journey.
                    List<AvailabilitySegment> lstAVS = Utilities.ConvertDataTable<AvailabilitySegment>(result);
                    objAvailability = new Availability();
                    List<AvailabilitySegment> lstObjAvSeg = new List<AvailabilitySegment>();
                    // Every journey in table 14 is visited for every trip. A journey is kept only
                    // if this trip's segments include flights with its JourneyNo (see the check
                    // before it is added). So one journey row can appear under several trips or
                    // under none.
                    foreach (DataRow jDR in dsQuote.Tables[14].Rows)
                    {
                        // A new Availability and JourneyDetail per journey row keep the kept
                        // journeys apart. Reusing one object would make every entry in
                        // availabilities point at the last journey built.
                        objAvailability = new Availability();
                        objJD = new JourneyDetail();
                        // Journey-level hours, MaxSTA and MinSTD are copied from table 14 as text,
                        // and Convert.ToString turns a DBNull field into "". The per-segment hours
                        // come from tables 4, 5 and 6 instead.
                        objJD.Sector = Convert.ToString(jDR["Sector"]);
                        objJD.SectorIndex = Convert.ToString(jDR["SectorIndex"]);
                        objJD.TotalFlyingHours = Convert.ToString(jDR["TotalFlyingHours"]);
                        objJD.TotalFlightHours = Convert.ToString(jDR["TotalFlightHours"]);
                        objJD.TotalLayoverHours = Convert.ToString(jDR["TotalLayoverHours"]);
                        objJD.MaxSTA = Convert.ToString(jDR["MaxSTA"]);
                        objJD.MinSTD = Convert.ToString(jDR["MinSTD"]);

                        // The row-count test only skips querying an empty table. Without it the
                        // outcome is the same, since Any would be false.
                        if (dsQuote.Tables[18].Rows.Count > 0)
                        {
                            // Field<string> throws InvalidCastException if JourneyNo is not a
                            // string column, and that ends in the catch like any other failure.
                            // The same applies to every Field<string> lookup below.
                            var Jlistitem = dsQuote.Tables[18].AsEnumerable().Where(r => r.Field<string>("JourneyNo") == jDR["JourneyNo"].ToString());

                            // Any already proves that at least one row matches, so the
                            // CopyToDataTable inside cannot meet an empty sequence. The inner
                            // count test enumerates the query a second time and is always true
                            // here.
                            if (Jlistitem.Any())
                            {
                                if (Jlistitem.ToList().Count > 0)
                                {
                                    var itemFiltered = Jlistitem.CopyToDataTable();

                                    // One JourneyFare per matching row of table 18, in table
                                    // order.
                                    List<JourneyFare> jfs = Utilities.ConvertDataTable<JourneyFare>(itemFiltered);

                                    // fares is set only when matching rows exist. Otherwise it
                                    // stays as the new JourneyDetail left it. totalFares below, by
                                    // contrast, is always set, to an empty list when nothing
                                    // matches.
                                    objJD.fares = jfs;
                                }
                            }
                        }

                        var lstTJF = new List<TotalJourneyFare>();

                        // An empty table 22, or no row for this JourneyNo, leaves lstTJF as the
                        // empty list just made.
                        if (dsQuote.Tables[22].Rows.Count > 0)
                        {
                            // Totals are matched per journey by JourneyNo, the same key used for
                            // the journey fares above.
                            var Jtotlistitem = dsQuote.Tables[22].AsEnumerable().Where(r => r.Field<string>("JourneyNo") == jDR["JourneyNo"].ToString());

                            if (Jtotlistitem.Any())
                            {
                                if (Jtotlistitem.ToList().Count > 0)
                                {
                                    var itemFiltered = Jtotlistitem.CopyToDataTable();

                                    // One TotalJourneyFare per matching row of table 22, in table
                                    // order.
                                    lstTJF = Utilities.ConvertDataTable<TotalJourneyFare>(itemFiltered);
                                }
                            }
                        }

                        objJD.totalFares = lstTJF;


                        // Convert.ToString turns DBNull into "". A journey with a null JourneyNo
                        // therefore matches only segments whose JourneyNo is also "".
                        var flts = lstAVS.Where(j => j.JourneyNo == Convert.ToString(jDR["JourneyNo"]));
                        lstObjAvSeg = new List<AvailabilitySegment>();
                        // flts is re-evaluated for each journey and yields the same segment
                        // objects each time. If two journey rows in table 14 share a JourneyNo,
                        // the same segments are enriched twice and end up under both journeys as
                        // shared references.
                        foreach (var item in flts)
                        {
                            #region Flying
                            // item.JourneyNo is never null here, because flts kept only segments
                            // equal to a Convert.ToString result, which is never null. Tables 4, 5
                            // and 6 are keyed by JourneyNo, so every segment of one journey gets
                            // the same three hour values. Example: two segments of journey "2"
                            // both get the first table 4 FilterValue for "2".
                            var durationDataRows = dsQuote.Tables[4].AsEnumerable().Where(r => r.Field<string>("JourneyNo") == item.JourneyNo.ToString());
                            if (durationDataRows.Count() > 0)
                            {
                                // CopyToDataTable runs the query again, so table 4 is scanned
                                // twice per segment: once for Count and once here.
                                var itemFiltered = durationDataRows.CopyToDataTable();

                                // When several duration rows share a JourneyNo, only the first is
                                // taken, so row order from the data source decides the value. ""
                                // means no row was found.
                                item.TotalFlyingHours = itemFiltered.Rows[0]["FilterValue"].ToString();
                            }
                            else
                            {
                                item.TotalFlyingHours = "";
                            }
                            #endregion

                            #region Waiting
                            // Unlike the flying and total hours, any failure in the layover lookup
                            // is swallowed here and yields "". A missing or mistyped layover
                            // column does not abort the enquiry.
                            try
                            {
                                var waitDataRows = dsQuote.Tables[5].AsEnumerable().Where(r => r.Field<string>("JourneyNo") == item.JourneyNo.ToString());
                                if (waitDataRows.Count() > 0)
                                {
                                    // Rows[0] of the copy is the first matching row in table 5
                                    // order.
                                    var itemFiltered = waitDataRows.CopyToDataTable();

                                    item.TotalLayoverHours = itemFiltered.Rows[0]["FilterValue"].ToString();
                                }
                                else
                                    item.TotalLayoverHours = "";
                            }
                            catch
                            {
                                item.TotalLayoverHours = "";
                            }
                            #endregion

                            #region Total
                            // Total flight hours come from table 6. Like the flying hours, only
                            // the first matching row is used and "" means none.
                            var waitDataRows1 = dsQuote.Tables[6].AsEnumerable().Where(r => r.Field<string>("JourneyNo") == item.JourneyNo.ToString());
                            if (waitDataRows1.Count() > 0)
                            {
                                var itemFiltered = waitDataRows1.CopyToDataTable();

                                item.TotalFlightHours = itemFiltered.Rows[0]["FilterValue"].ToString();
                            }
                            else
                            {
                                item.TotalFlightHours = "";
                            }
                            #endregion


                            #region Price
                            // Prices are keyed by JourneyNo, not by segment, so all segments of
                            // one journey get the same FarePrices list.
                            var farePrice = dsQuote.Tables[10].AsEnumerable().Where(r => r.Field<string>("JourneyNo") == item.JourneyNo.ToString());
                            // FarePrices is assigned only when price rows exist. Otherwise it
                            // keeps whatever the segment conversion produced. The values are
                            // distinct prices for the journey, in the order the view returns them.
                            if (farePrice.Any())
                            {
                                var itemFiltered = farePrice.CopyToDataTable();

                                DataView view = new DataView(itemFiltered);
                                DataTable distinctValues = new DataTable();
                                // ToTable(true, "FilterValue") keeps one row per distinct text
                                // value. Example: rows "4500", "4500" and "5200" give ["4500",
                                // "5200"].
                                distinctValues = view.ToTable(true, "FilterValue");

                                List<string> Prices = new List<string>();
                                foreach (DataRow row in distinctValues.Rows)
                                {
                                    Prices.Add(row["FilterValue"].ToString());
                                }

                                item.FarePrices = Prices;
                            }
                            #endregion

                            #region Fares
                            // The two branches below are near copies.
                            if (Convert.ToInt32(item.Leg) > 1)
                            {
                                if (dsQuote.Tables[12].Rows.Count > 0)
                                {
                                    // Fares are joined to the segment by FlightEnquiryDetailId
                                    // equal to the segment Id as text. Both sides are compared as
                                    // strings, so the formatting must match exactly.
                                    var listitem = dsQuote.Tables[12].AsEnumerable().Where(r => r.Field<string>("FlightEnquiryDetailId") == item.Id.ToString());

                                    if (listitem.Any())
                                    {
                                        if (listitem.ToList().Count > 0)
                                        {
                                            var itemFiltered = listitem.CopyToDataTable();

                                            // Each row of table 12 for this segment becomes one
                                            // FareDetail. The loop then fills that fare's charge
                                            // and amenity lists in place.
                                            List<FareDetail> fareDetails = Utilities.ConvertDataTable<FareDetail>(itemFiltered);

                                            // fd refers into fareDetails, so the lists set on it
                                            // are the ones item.fares carries once it is assigned.
                                            foreach (FareDetail fd in fareDetails)
                                            {
                                                // "TP" fares take cancellation and change charges
                                                // from table 21, keyed by ORGNLFareKey. All other
                                                // fares build them from the rule table 24 and
                                                // amenities from table 23, keyed by ProductClass and
                                                // AirlineCode.
                                                if (item.Provider == "TP")
                                                {

                                                    // The cancellation and date-change lists are reset
                                                    // only when table 21 has rows. If it is empty, the
                                                    // fare keeps whatever the row conversion left in
                                                    // those properties, which may be null.
                                                    if (dsQuote.Tables[21].Rows.Count > 0)
                                                    {
                                                        // Both lists start empty for every "TP" fare once
                                                        // table 21 has any rows, even rows that belong only
                                                        // to other fare keys. Each fare scans all of table
                                                        // 21, so the work grows with fares times penalty
                                                        // rows.
                                                        fd.uICancellations = new List<UICancellation>();
                                                        fd.uIDateChange = new List<UIDateChange>();

                                                        foreach (DataRow drPCBenefit in dsQuote.Tables[21].Rows)
                                                        {
                                                            // The type tests are exact and case-sensitive. Only
                                                            // "Cancel" and "Change" are used, and a row of any
                                                            // other type adds nothing to either list.
                                                            if (drPCBenefit["type"].ToString() == "Cancel")
                                                            {
                                                                // Each Cancel row whose FareKey equals this fare's
                                                                // ORGNLFareKey adds one entry. Duplicate rows
                                                                // therefore produce duplicate entries. No hour range
                                                                // is known for these, so Maxhours and Minhours stay
                                                                // empty.
                                                                if (drPCBenefit["FareKey"].ToString() == fd.ORGNLFareKey)
                                                                {
                                                                    UICancellation objCan = new UICancellation();

                                                                    // Example: amount "1200.00" is shown as "1200.00",
                                                                    // while amount "0.00" with percentage "100" is shown
                                                                    // as "100%".
                                                                    objCan.Amount = PenaltyCharge(drPCBenefit);

                                                                    objCan.Maxhours = "";
                                                                    objCan.Minhours = "";
                                                                    // The description is the raw penaltyApplies text,
                                                                    // not the "Rs." wording built for the rule-table
                                                                    // charges.
                                                                    objCan.Description = drPCBenefit["penaltyApplies"].ToString();
                                                                    fd.uICancellations.Add(objCan);
                                                                }
                                                            }
                                                            if (drPCBenefit["type"].ToString() == "Change")
                                                            {
                                                                if (drPCBenefit["FareKey"].ToString() == fd.ORGNLFareKey)
                                                                {
                                                                    UIDateChange objDate = new UIDateChange();

                                                                    objDate.Amount = PenaltyCharge(drPCBenefit);

                                                                    objDate.Maxhours = "";
                                                                    objDate.Minhours = "";
                                                                    objDate.Description = drPCBenefit["penaltyApplies"].ToString();
                                                                    fd.uIDateChange.Add(objDate);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    #region MakeRules                                                    
                                                    DataSet dsRules = new DataSet();

                                                    string prefix = "";
                                                    // ValiDatingCarrier must not be null here: ToUpper
                                                    // on null throws NullReferenceException, and the
                                                    // whole call returns null through the catch.
                                                    if (item.ValiDatingCarrier.ToUpper() == "6E")
                                                        prefix = "IN";
                                                    else if (item.ValiDatingCarrier.ToUpper() == "SG")
                                                        prefix = "SG";

                                                    // TotalFlyingHours is never null at this point,
                                                    // because the flying block set it to a row value or
                                                    // "", so Split cannot throw.
                                                    var arDuration = item.TotalFlyingHours.Split(':');

                                                    // Unlike the "TP" path, these lists are reset for
                                                    // every fare even when no rule rows exist. A fare
                                                    // with no match therefore gets empty lists, never
                                                    // null.
                                                    fd.uICancellations = new List<UICancellation>();
                                                    fd.uIDateChange = new List<UIDateChange>();
                                                    // The three lists are recreated for every non-"TP"
                                                    // fare, so rules and amenities never carry over from
                                                    // one fare to the next.
                                                    fd.amenties = new List<UIAmenties>();

                                                    DataTable dtCancellation = dsQuote.Tables[24];
                                                    // Each matching rule row becomes one charge band,
                                                    // with its Minhours and Maxhours kept as text. Rows
                                                    // come in table order and are neither sorted nor
                                                    // merged.
                                                    var DC = dtCancellation.AsEnumerable().Where(r => r.Field<string>("FlightDetail") == "Cancellation"
                                                        && r.Field<string>("ProductClass") == fd.ProductClass.ToString()
                                                        && r.Field<string>("AirlineCode") == item.AirLineCode.ToString());

                                                    // Date-change bands use the same rule table and keys
                                                    // as cancellation, told apart by FlightDetail
                                                    // "DateChange".
                                                    var DC1 = dtCancellation.AsEnumerable().Where(r => r.Field<string>("FlightDetail") == "DateChange"
                                                        && r.Field<string>("ProductClass") == fd.ProductClass.ToString()
                                                        && r.Field<string>("AirlineCode") == item.AirLineCode.ToString());

                                                    if (DC.Any())
                                                    {
                                                        if (DC.ToList().Count > 0)
                                                        {
                                                            // The copy fixes the row order that the band loop
                                                            // walks, which is the order of table 24.
                                                            var drDC = DC.CopyToDataTable();

                                                            for (int k = 0; k < drDC.Rows.Count; k++)
                                                            {
                                                                string dc = "";
                                                                UICancellation objCan = new UICancellation();
                                                                // Amount, Maxhours and Minhours are copied as raw
                                                                // text. Only Description is rebuilt with the "Rs."
                                                                // and service-charge wording.
                                                                objCan.Amount = drDC.Rows[k]["Amount"].ToString();
                                                                objCan.Maxhours = drDC.Rows[k]["Maxhours"].ToString();
                                                                objCan.Minhours = drDC.Rows[k]["Minhours"].ToString();
                                                                // Example: Amount "1500", schg "300" and Description
                                                                // "per pax" give "Rs. 1500 + Service Charge : 300 +
                                                                // per pax". With an empty Description the trailing "
                                                                // + ..." part is left off.
                                                                if (drDC.Rows[k]["Description"].ToString().Length > 0)
                                                                    dc = "Rs. " + objCan.Amount + " + Service Charge : " + drDC.Rows[k]["schg"].ToString() + " + " + drDC.Rows[k]["Description"].ToString();
                                                                else
                                                                    dc = "Rs. " + objCan.Amount + " + Service Charge : " + drDC.Rows[k]["schg"].ToString();

                                                                objCan.Description = dc;
                                                                fd.uICancellations.Add(objCan);
                                                            }
                                                        }
                                                    }

                                                    // Date-change bands are built the same way as the
                                                    // cancellation bands, into uIDateChange.
                                                    if (DC1.Any())
                                                    {
                                                        if (DC1.ToList().Count > 0)
                                                        {
                                                            var drDC1 = DC1.CopyToDataTable();

                                                            for (int k = 0; k < drDC1.Rows.Count; k++)
                                                            {
                                                                string dc = "";
                                                                UIDateChange objDate = new UIDateChange();
                                                                objDate.Amount = drDC1.Rows[k]["Amount"].ToString();
                                                                objDate.Maxhours = drDC1.Rows[k]["Maxhours"].ToString();
                                                                objDate.Minhours = drDC1.Rows[k]["Minhours"].ToString();
                                                                if (drDC1.Rows[k]["Description"].ToString().Length > 0)
                                                                    dc = "Rs. " + objDate.Amount + " + Service Charge : " + drDC1.Rows[k]["schg"].ToString() + " + " + drDC1.Rows[k]["Description"].ToString();
                                                                else
                                                                    dc = "Rs. " + objDate.Amount + " + Service Charge : " + drDC1.Rows[k]["schg"].ToString();

                                                                objDate.Description = dc;
                                                                fd.uIDateChange.Add(objDate);
                                                            }
                                                        }
                                                    }

                                                    // Amenities come from table 23, matched on the same
                                                    // ProductClass and AirlineCode keys as the rule
                                                    // rows.
                                                    DataTable dtComm = dsQuote.Tables[23];
                                                    // Amenities are shared by every fare with the same
                                                    // ProductClass and AirlineCode. They are not tied to
                                                    // a particular fare key.
                                                    var Comm = dtComm.AsEnumerable().Where(r => r.Field<string>("ProductClass") == fd.ProductClass.ToString() && r.Field<string>("AirlineCode") == item.AirLineCode.ToString());
                                                    // Each matching row adds one amenity, so duplicate
                                                    // rows in table 23 show twice. With no match,
                                                    // amenties stays the empty list made for this fare.
                                                    if (Comm.Any())
                                                    {
                                                        if (Comm.ToList().Count > 0)
                                                        {
                                                            var Comms = Comm.CopyToDataTable();
                                                            for (int k = 0; k < Comms.Rows.Count; k++)
                                                            {
                                                                UIAmenties ua = new UIAmenties();
                                                                ua.BenefitDescrip = Comms.Rows[k]["Description"].ToString();
                                                                ua.BenefitType = Comms.Rows[k]["BenefitType"].ToString();
                                                                fd.amenties.Add(ua);
                                                            }
                                                        }
                                                    }

                                                    #endregion
                                                }

                                            }

                                            // This replaces the fares on the segment only when
                                            // matching fare rows exist. Otherwise the segment's
                                            // fares stay as converted.
                                            item.fares = fareDetails;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Segments with Leg 1 or less repeat the multi-leg steps, so any
                                // change to fare, penalty or amenity handling must be made in both
                                // branches to keep the results alike.
                                if (dsQuote.Tables[12].Rows.Count > 0)
                                {
                                    var listitem = dsQuote.Tables[12].AsEnumerable().Where(r => r.Field<string>("FlightEnquiryDetailId") == item.Id.ToString());

                                    if (listitem.Any())
                                    {
                                        if (listitem.ToList().Count > 0)
                                        {
                                            var itemFiltered = listitem.CopyToDataTable();

                                            List<FareDetail> fareDetails = Utilities.ConvertDataTable<FareDetail>(itemFiltered);

                                            foreach (FareDetail fd in fareDetails)
                                            {
                                                if (item.Provider == "TP")
                                                {

                                                    if (dsQuote.Tables[21].Rows.Count > 0)
                                                    {
                                                        fd.uICancellations = new List<UICancellation>();
                                                        fd.uIDateChange = new List<UIDateChange>();

                                                        foreach (DataRow drPCBenefit in dsQuote.Tables[21].Rows)
                                                        {
                                                            if (drPCBenefit["type"].ToString() == "Cancel")
                                                            {
                                                                if (drPCBenefit["FareKey"].ToString() == fd.ORGNLFareKey)
                                                                {
                                                                    UICancellation objCan = new UICancellation();
                                                                    objCan.Amount = PenaltyCharge(drPCBenefit);
                                                                    objCan.Maxhours = "";
                                                                    objCan.Minhours = "";
                                                                    objCan.Description = drPCBenefit["penaltyApplies"].ToString();
                                                                    fd.uICancellations.Add(objCan);
                                                                }
                                                            }
                                                            if (drPCBenefit["type"].ToString() == "Change")
                                                            {
                                                                if (drPCBenefit["FareKey"].ToString() == fd.ORGNLFareKey)
                                                                {
                                                                    UIDateChange objDate = new UIDateChange();
                                                                    objDate.Amount = PenaltyCharge(drPCBenefit);
                                                                    objDate.Maxhours = "";
                                                                    objDate.Minhours = "";
                                                                    objDate.Description = drPCBenefit["penaltyApplies"].ToString();
                                                                    fd.uIDateChange.Add(objDate);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    #region MakeRules
                                                    fd.uICancellations = new List<UICancellation>();

                                                    DataSet dsRules = new DataSet();
                                                    string prefix = "";
                                                    if (item.ValiDatingCarrier.ToUpper() == "6E")
                                                        prefix = "IN";
                                                    else if (item.ValiDatingCarrier.ToUpper() == "SG")
                                                        prefix = "SG";


                                                    var arDuration = item.TotalFlyingHours.Split(':');

                                                    fd.uICancellations = new List<UICancellation>();
                                                    fd.uIDateChange = new List<UIDateChange>();
                                                    fd.amenties = new List<UIAmenties>();

                                                    DataTable dtCancellation = dsQuote.Tables[24];
                                                    var DC = dtCancellation.AsEnumerable().Where(r => r.Field<string>("FlightDetail") == "Cancellation"
                                                        && r.Field<string>("ProductClass") == fd.ProductClass.ToString()
                                                        && r.Field<string>("AirlineCode") == item.AirLineCode.ToString());

                                                    var DC1 = dtCancellation.AsEnumerable().Where(r => r.Field<string>("FlightDetail") == "DateChange"
                                                        && r.Field<string>("ProductClass") == fd.ProductClass.ToString()
                                                        && r.Field<string>("AirlineCode") == item.AirLineCode.ToString());

                                                    if (DC.Any())
                                                    {
                                                        if (DC.ToList().Count > 0)
                                                        {
                                                            var drDC = DC.CopyToDataTable();

                                                            for (int k = 0; k < drDC.Rows.Count; k++)
                                                            {
                                                                string dc = "";
                                                                UICancellation objCan = new UICancellation();
                                                                objCan.Amount = drDC.Rows[k]["Amount"].ToString();
                                                                objCan.Maxhours = drDC.Rows[k]["Maxhours"].ToString();
                                                                objCan.Minhours = drDC.Rows[k]["Minhours"].ToString();
                                                                if (drDC.Rows[k]["Description"].ToString().Length > 0)
                                                                    dc = "Rs. " + objCan.Amount + " + Service Charge : " + drDC.Rows[k]["schg"].ToString() + " + " + drDC.Rows[k]["Description"].ToString();
                                                                else
                                                                    dc = "Rs. " + objCan.Amount + " + Service Charge : " + drDC.Rows[k]["schg"].ToString();

                                                                objCan.Description = dc;
                                                                fd.uICancellations.Add(objCan);
                                                            }
                                                        }
                                                    }

                                                    if (DC1.Any())
                                                    {
                                                        if (DC1.ToList().Count > 0)
                                                        {
                                                            var drDC1 = DC1.CopyToDataTable();

                                                            for (int k = 0; k < drDC1.Rows.Count; k++)
                                                            {
                                                                string dc = "";
                                                                UIDateChange objDate = new UIDateChange();
                                                                objDate.Amount = drDC1.Rows[k]["Amount"].ToString();
                                                                objDate.Maxhours = drDC1.Rows[k]["Maxhours"].ToString();
                                                                objDate.Minhours = drDC1.Rows[k]["Minhours"].ToString();
                                                                if (drDC1.Rows[k]["Description"].ToString().Length > 0)
                                                                    dc = "Rs. " + objDate.Amount + " + Service Charge : " + drDC1.Rows[k]["schg"].ToString() + " + " + drDC1.Rows[k]["Description"].ToString();
                                                                else
                                                                    dc = "Rs. " + objDate.Amount + " + Service Charge : " + drDC1.Rows[k]["schg"].ToString();

                                                                objDate.Description = dc;
                                                                fd.uIDateChange.Add(objDate);
                                                            }
                                                        }
                                                    }

                                                    DataTable dtComm = dsQuote.Tables[23];
                                                    var Comm = dtComm.AsEnumerable().Where(r => r.Field<string>("ProductClass") == fd.ProductClass.ToString() && r.Field<string>("AirlineCode") == item.AirLineCode.ToString());
                                                    if (Comm.Any())
                                                    {
                                                        if (Comm.ToList().Count > 0)
                                                        {
                                                            var Comms = Comm.CopyToDataTable();
                                                            for (int k = 0; k < Comms.Rows.Count; k++)
                                                            {
                                                                UIAmenties ua = new UIAmenties();
                                                                ua.BenefitDescrip = Comms.Rows[k]["Description"].ToString();
                                                                ua.BenefitType = Comms.Rows[k]["BenefitType"].ToString();
                                                                fd.amenties.Add(ua);
                                                            }
                                                        }
                                                    }

                                                    #endregion
                                                }
                                            }

                                            // As in the multi-leg branch, item.fares is replaced
                                            // only when table 12 has rows for this segment Id.
                                            item.fares = fareDetails;
                                        }
                                    }
                                }
                            }
                            #endregion

                            #region Alliance
                            // Alliances ends up as a non-null list on every path, empty when
                            // nothing matches, so callers need no null check.
                            if (dsQuote.Tables[15].Rows.Count > 0)
                            {
                                // Alliances and baggage are joined by segment Id through
                                // FlightEnquiryDetailId, like the fares, not by JourneyNo.
                                var listitem = dsQuote.Tables[15].AsEnumerable().Where(r => r.Field<string>("FlightEnquiryDetailId") == item.Id.ToString());

                                if (listitem.Any())
                                {
                                    if (listitem.ToList().Count > 0)
                                    {
                                        var itemFiltered = listitem.CopyToDataTable();

                                        // One AllianceMaster per matching row of table 15, in
                                        // table order.
                                        List<AllianceMaster> fareDetails = Utilities.ConvertDataTable<AllianceMaster>(itemFiltered);

                                        item.Alliances = fareDetails;
                                    }
                                    else
                                    {
                                        item.Alliances = new List<AllianceMaster>();
                                    }
                                }
                                else
                                {
                                    item.Alliances = new List<AllianceMaster>();
                                }
                            }
                            else
                            {
                                item.Alliances = new List<AllianceMaster>();
                            }
                            #endregion

                            #region inbuilt baggage
                            // Baggage, like Alliances, is always a non-null list after this block.
                            if (dsQuote.Tables[20].Rows.Count > 0)
                            {
                                // Baggage rows come from table 20, with one InbuiltBaggage per
                                // matching row.
                                var listitem = dsQuote.Tables[20].AsEnumerable().Where(r => r.Field<string>("FlightEnquiryDetailId") == item.Id.ToString());

                                if (listitem.Any())
                                {
                                    if (listitem.ToList().Count > 0)
                                    {
                                        var itemFiltered = listitem.CopyToDataTable();

                                        List<InbuiltBaggage> fareDetails = Utilities.ConvertDataTable<InbuiltBaggage>(itemFiltered);

                                        item.Baggage = fareDetails;
                                    }
                                    else
                                    {
                                        item.Baggage = new List<InbuiltBaggage>();
                                    }
                                }
                                else
                                {
                                    item.Baggage = new List<InbuiltBaggage>();
                                }
                            }
                            else
                            {
                                item.Baggage = new List<InbuiltBaggage>();
                            }
                            #endregion

                            // Every segment in flts is added after enrichment, so the flight count
                            // equals the number of this trip's segments with this JourneyNo.
                            lstObjAvSeg.Add(item);
                        }
                        // flights is set even when empty. The journey is then discarded by the
                        // check below.
                        objJD.flights = lstObjAvSeg;
                        // JourneyNo is stored as the same Convert.ToString text that was used to
                        // match the segments.
                        objJD.JourneyNo = Convert.ToString(jDR["JourneyNo"]);

                        // Journeys with no flights for this trip are dropped, so availabilities
                        // holds only journeys that have at least one segment.
                        if (objJD.flights.Count > 0)
                        {
                            objAvailability.journey = objJD;
                            lstObjAvailability.Add(objAvailability);
                        }
                    }

                    // availabilities is never null but may be empty when no journey matched this
                    // trip's segments. The trip is still added to the result.
                    objFED.availabilities = lstObjAvailability;

                    DataSet dsFilter = new DataSet();
                    // The filter style rows do not depend on the trip, so every trip gets the same
                    // styling. This lookup runs once per trip.
                    dsFilter = quoteDAO.GetFilterTypes("FLIGHT");

                    // The filter list is rebuilt for each trip in a fixed order: Arrival Time,
                    // Departure Time, Alliance when present, the three hours filters, AirLine,
                    // Craft Type, Fare Price, Refund, Via Departure, Via Arrival when present, and
                    // Stops. That gives ten to twelve entries.
                    List<FlightFilterValue> flightFilterVals = new List<FlightFilterValue>();
                    List<FlightResultFilter> flightFilters = new List<FlightResultFilter>();
                    FlightResultFilter frf = new FlightResultFilter();

                    frf = new FlightResultFilter();
                    frf.FilterType = "Arrival Time";
                    frf.KeyField = "ARRITIM";
                    // Style comes from the first dsFilter row with a matching filtername. With
                    // none, the class names and search box type stay unset, and the filter is
                    // still added.
                    var chkcls = dsFilter.Tables[0].Select("filtername='Arrival Time'");
                    if (chkcls.Length > 0)
                    {
                        DataRow dRow = chkcls[0];
                        frf.CheckedClassname = dRow["CheckClsname"].ToString();
                        frf.UnCheckedClassname = dRow["UnCheckClsname"].ToString();
                        frf.SearchBoxType = dRow["Searchboxtype"].ToString();
                    }
                    // Count is the raw row count of table 1. Unlike the hours, price and location
                    // filters, these values are not made distinct, so duplicate rows show twice.
                    frf.Count = dsQuote.Tables[1].Rows.Count;
                    foreach (DataRow dr in dsQuote.Tables[1].Rows)
                    {
                        FlightFilterValue ffv = new FlightFilterValue();
                        // Only the two-character "\r\n" pair is removed. A lone "\n" or "\r" stays
                        // in the value.
                        ffv.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                        flightFilterVals.Add(ffv);
                    }
                    // FilterValues and Count come from the same rows, so Count always equals the
                    // number of listed values.
                    frf.FilterValues = flightFilterVals;
                    flightFilters.Add(frf);

                    // A fresh value list and filter object before each block keep filters from
                    // sharing one list. Reusing the old list would pile every block's values into
                    // it.
                    flightFilterVals = new List<FlightFilterValue>();
                    frf = new FlightResultFilter();
                    frf.FilterType = "Departure Time";
                    frf.KeyField = "DEEPTIM";
                    var chkcls1 = dsFilter.Tables[0].Select("filtername='Departure Time'");
                    if (chkcls1.Length > 0)
                    {
                        DataRow dRow = chkcls1[0];
                        frf.CheckedClassname = dRow["CheckClsname"].ToString();
                        frf.UnCheckedClassname = dRow["UnCheckClsname"].ToString();
                        frf.SearchBoxType = dRow["Searchboxtype"].ToString();
                    }
                    // Departure times, like arrival times, are taken row by row from table 2 with
                    // no de-duplication.
                    frf.Count = dsQuote.Tables[2].Rows.Count;
                    foreach (DataRow dr in dsQuote.Tables[2].Rows)
                    {
                        FlightFilterValue ffv = new FlightFilterValue();
                        ffv.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                        flightFilterVals.Add(ffv);
                    }
                    frf.FilterValues = flightFilterVals;
                    flightFilters.Add(frf);

                    flightFilterVals = new List<FlightFilterValue>();
                    frf = new FlightResultFilter();
                    // The Alliance filter is added only when table 15 has rows, so the filter list
                    // can have one entry fewer. Clients must find filters by KeyField, not by
                    // position.
                    if (dsQuote.Tables[15].Rows.Count > 0)
                    {
                        frf.FilterType = "Alliance";
                        frf.KeyField = "Alliances";
                        // Table 15 also feeds the per-segment alliances. Here its AllianceName
                        // values are pooled across all segments and trips.
                        DataView view = new DataView(dsQuote.Tables[15]);
                        DataTable distinctValues = new DataTable();
                        // ToTable(true, ...) keeps one row per distinct AllianceName. Count
                        // therefore equals the number of values listed.
                        distinctValues = view.ToTable(true, "AllianceName");
                        var chkcls2 = dsFilter.Tables[0].Select("filtername='Alliance'");
                        if (chkcls2.Length > 0)
                        {
                            DataRow dRow = chkcls2[0];
                            frf.CheckedClassname = dRow["CheckClsname"].ToString();
                            frf.UnCheckedClassname = dRow["UnCheckClsname"].ToString();
                            frf.SearchBoxType = dRow["Searchboxtype"].ToString();
                        }
                        frf.Count = distinctValues.Rows.Count;
                        foreach (DataRow dr in distinctValues.Rows)
                        {
                            FlightFilterValue ffv = new FlightFilterValue();
                            ffv.FilterValue = dr["AllianceName"].ToString().Replace("\r\n", "");
                            flightFilterVals.Add(ffv);
                        }
                        frf.FilterValues = flightFilterVals;
                        flightFilters.Add(frf);
                    }

                    flightFilterVals = new List<FlightFilterValue>();
                    frf = new FlightResultFilter();
                    frf.FilterType = "Total Flying Hours";
                    frf.KeyField = "TotalFlyingHours";
                    DataView viewTFL = new DataView(dsQuote.Tables[4]);
                    DataTable distinctValuesTFL = new DataTable();
                    // One entry per distinct duration value across all journeys. These are not
                    // tied to this trip.
                    distinctValuesTFL = viewTFL.ToTable(true, "FilterValue");
                    var chkclsTFL = dsFilter.Tables[0].Select("filtername='Total Flying Hours'");
                    if (chkclsTFL.Length > 0)
                    {
                        DataRow dRow = chkclsTFL[0];
                        frf.CheckedClassname = dRow["CheckClsname"].ToString();
                        frf.UnCheckedClassname = dRow["UnCheckClsname"].ToString();
                        frf.SearchBoxType = dRow["Searchboxtype"].ToString();
                    }
                    frf.Count = distinctValuesTFL.Rows.Count;
                    foreach (DataRow dr in distinctValuesTFL.Rows)
                    {
                        FlightFilterValue ffv = new FlightFilterValue();
                        ffv.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                        flightFilterVals.Add(ffv);
                    }
                    frf.FilterValues = flightFilterVals;
                    flightFilters.Add(frf);

                    flightFilterVals = new List<FlightFilterValue>();
                    frf = new FlightResultFilter();
                    frf.FilterType = "Total Layover Hours";
                    frf.KeyField = "TotalLayoverHours";
                    // This distinct pass is outside the try that guards the per-segment layover
                    // lookup. A table 5 without a FilterValue column still throws here, and the
                    // call returns null.
                    DataView viewTJH = new DataView(dsQuote.Tables[5]);
                    DataTable distinctValuesTJH = new DataTable();
                    distinctValuesTJH = viewTJH.ToTable(true, "FilterValue");
                    var chkclsTJH = dsFilter.Tables[0].Select("filtername='Total Layover Hours'");
                    if (chkclsTJH.Length > 0)
                    {
                        DataRow dRow = chkclsTJH[0];
                        frf.CheckedClassname = dRow["CheckClsname"].ToString();
                        frf.UnCheckedClassname = dRow["UnCheckClsname"].ToString();
                        frf.SearchBoxType = dRow["Searchboxtype"].ToString();
                    }
                    // Count is the number of distinct layover values across all journeys, not just
                    // this trip's segments.
                    frf.Count = distinctValuesTJH.Rows.Count;
                    foreach (DataRow dr in distinctValuesTJH.Rows)
                    {
                        FlightFilterValue ffv = new FlightFilterValue();
                        ffv.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                        flightFilterVals.Add(ffv);
                    }
                    frf.FilterValues = flightFilterVals;
                    flightFilters.Add(frf);

                    flightFilterVals = new List<FlightFilterValue>();
                    frf = new FlightResultFilter();
                    frf.FilterType = "Total Flight Hours";
                    frf.KeyField = "TotalFlightHours";
                    // Distinct total flight hours from table 6 across all journeys, built the same
                    // way as the two hours filters before it.
                    DataView viewTruT = new DataView(dsQuote.Tables[6]);
                    DataTable distinctValuesruT = new DataTable();
                    distinctValuesruT = viewTruT.ToTable(true, "FilterValue");
                    var chkclsruT = dsFilter.Tables[0].Select("filtername='Total Flight Hours'");
                    if (chkclsruT.Length > 0)
                    {
                        DataRow dRow = chkclsruT[0];
                        frf.CheckedClassname = dRow["CheckClsname"].ToString();
                        frf.UnCheckedClassname = dRow["UnCheckClsname"].ToString();
                        frf.SearchBoxType = dRow["Searchboxtype"].ToString();
                    }
                    frf.Count = distinctValuesruT.Rows.Count;
                    foreach (DataRow dr in distinctValuesruT.Rows)
                    {
                        FlightFilterValue ffv = new FlightFilterValue();
                        ffv.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                        flightFilterVals.Add(ffv);
                    }
                    frf.FilterValues = flightFilterVals;
                    flightFilters.Add(frf);

                    flightFilterVals = new List<FlightFilterValue>();
                    frf = new FlightResultFilter();
                    frf.FilterType = "AirLine";
                    frf.KeyField = "AirLineName";
                    var chkclsAl = dsFilter.Tables[0].Select("filtername='AirLine'");
                    if (chkclsAl.Length > 0)
                    {
                        DataRow dRow = chkclsAl[0];
                        frf.CheckedClassname = dRow["CheckClsname"].ToString();
                        frf.UnCheckedClassname = dRow["UnCheckClsname"].ToString();
                        frf.SearchBoxType = dRow["Searchboxtype"].ToString();
                    }
                    // Airline values come straight from table 8, one per row, with Count equal to
                    // the row count.
                    frf.Count = dsQuote.Tables[8].Rows.Count;
                    foreach (DataRow dr in dsQuote.Tables[8].Rows)
                    {
                        FlightFilterValue ffv = new FlightFilterValue();
                        // FilterValue and Code come from the same table 8 row, so each airline
                        // name is paired with its own image path.
                        ffv.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                        // Code carries an image path ending in the airline code plus ".png".
                        // Example: code "AB" yields ".../AB.png".
                        ffv.Code = "https://flight.example/Images/" + dr["Code"].ToString().Replace("\r\n", "") + ".png";
                        flightFilterVals.Add(ffv);
                    }
                    frf.FilterValues = flightFilterVals;
                    flightFilters.Add(frf);

                    flightFilterVals = new List<FlightFilterValue>();
                    frf = new FlightResultFilter();
                    frf.FilterType = "Craft Type";
                    frf.KeyField = "EQ";
                    var chkclsCT = dsFilter.Tables[0].Select("filtername='Craft Type'");
                    if (chkclsCT.Length > 0)
                    {
                        DataRow dRow = chkclsCT[0];
                        frf.CheckedClassname = dRow["CheckClsname"].ToString();
                        frf.UnCheckedClassname = dRow["UnCheckClsname"].ToString();
                        frf.SearchBoxType = dRow["Searchboxtype"].ToString();
                    }
                    // Craft types are raw rows of table 9, so Count equals its row count, repeats
                    // included.
                    frf.Count = dsQuote.Tables[9].Rows.Count;
                    foreach (DataRow dr in dsQuote.Tables[9].Rows)
                    {
                        FlightFilterValue ffv = new FlightFilterValue();
                        ffv.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                        flightFilterVals.Add(ffv);
                    }
                    frf.FilterValues = flightFilterVals;
                    flightFilters.Add(frf);

                    flightFilterVals = new List<FlightFilterValue>();
                    frf = new FlightResultFilter();
                    frf.FilterType = "Fare Price";
                    frf.KeyField = "FarePrices";
                    DataView viewFP = new DataView(dsQuote.Tables[10]);
                    DataTable distinctValuesFP = new DataTable();
                    // Fare Price values are distinct across all journeys in table 10. The
                    // per-segment FarePrices above are the same values narrowed to one journey.
                    distinctValuesFP = viewFP.ToTable(true, "FilterValue");
                    var chkclsFP = dsFilter.Tables[0].Select("filtername='Fare Price'");
                    if (chkclsFP.Length > 0)
                    {
                        DataRow dRow = chkclsFP[0];
                        frf.CheckedClassname = dRow["CheckClsname"].ToString();
                        frf.UnCheckedClassname = dRow["UnCheckClsname"].ToString();
                        frf.SearchBoxType = dRow["Searchboxtype"].ToString();
                    }
                    frf.Count = distinctValuesFP.Rows.Count;
                    foreach (DataRow dr in distinctValuesFP.Rows)
                    {
                        FlightFilterValue ffv = new FlightFilterValue();
                        ffv.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                        flightFilterVals.Add(ffv);
                    }
                    frf.FilterValues = flightFilterVals;
                    flightFilters.Add(frf);

                    flightFilterVals = new List<FlightFilterValue>();
                    frf = new FlightResultFilter();
                    frf.FilterType = "Refund";
                    frf.KeyField = "ProductClass";
                    // The Refund filter lists distinct values from table 13 under KeyField
                    // "ProductClass". Clients filter fares on that property with these values.
                    DataView viewRF = new DataView(dsQuote.Tables[13]);
                    DataTable distinctValuesRF = new DataTable();
                    // Example: rows "R", "N", "R" in table 13 give Count 2 and the values "R" then
                    // "N".
                    distinctValuesRF = viewRF.ToTable(true, "FilterValue");
                    var chkclsRF = dsFilter.Tables[0].Select("filtername='Refund'");
                    if (chkclsRF.Length > 0)
                    {
                        DataRow dRow = chkclsRF[0];
                        frf.CheckedClassname = dRow["CheckClsname"].ToString();
                        frf.UnCheckedClassname = dRow["UnCheckClsname"].ToString();
                        frf.SearchBoxType = dRow["Searchboxtype"].ToString();
                    }
                    frf.Count = distinctValuesRF.Rows.Count;
                    foreach (DataRow dr in distinctValuesRF.Rows)
                    {
                        FlightFilterValue ffv = new FlightFilterValue();
                        ffv.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                        flightFilterVals.Add(ffv);
                    }
                    frf.FilterValues = flightFilterVals;
                    flightFilters.Add(frf);

                    flightFilterVals = new List<FlightFilterValue>();
                    frf = new FlightResultFilter();
                    frf.FilterType = "Via Departure";
                    frf.KeyField = "DepartureLocation";
                    // Table 16 is not narrowed to this trip, so every trip lists the same
                    // departure points.
                    DataView viewVD = new DataView(dsQuote.Tables[16]);
                    DataTable distinctValuesVD = new DataTable();
                    // Distinct on the pair (DepartureLocation, Depcity), so the same location with
                    // two city spellings appears twice.
                    distinctValuesVD = viewVD.ToTable(true, "DepartureLocation", "Depcity");
                    // The style row is looked up as 'Departure' although the filter is shown as
                    // "Via Departure". When no style row matches, the class names and box type
                    // stay unset.
                    var chkclsVD = dsFilter.Tables[0].Select("filtername='Departure'");
                    if (chkclsVD.Length > 0)
                    {
                        DataRow dRow = chkclsVD[0];
                        frf.CheckedClassname = dRow["CheckClsname"].ToString();
                        frf.UnCheckedClassname = dRow["UnCheckClsname"].ToString();
                        frf.SearchBoxType = dRow["Searchboxtype"].ToString();
                    }
                    frf.Count = distinctValuesVD.Rows.Count;
                    foreach (DataRow dr in distinctValuesVD.Rows)
                    {
                        FlightFilterValue ffv = new FlightFilterValue();
                        // For each distinct pair, FilterValue holds the location and Code holds
                        // the city.
                        ffv.FilterValue = dr["DepartureLocation"].ToString().Replace("\r\n", "");
                        ffv.Code = dr["Depcity"].ToString().Replace("\r\n", "");
                        flightFilterVals.Add(ffv);
                    }
                    frf.FilterValues = flightFilterVals;
                    flightFilters.Add(frf);

                    // The Via Arrival filter is offered only when table 11 holds more than one
                    // row. With a single trip it is absent from the list.
                    if (dsQuote.Tables[11].Rows.Count > 1)
                    {
                        flightFilterVals = new List<FlightFilterValue>();
                        frf = new FlightResultFilter();
                        frf.FilterType = "Via Arrival";
                        frf.KeyField = "ArrivalLocation";
                        // Table 17 holds the arrival pairs and, like table 16, is not narrowed to
                        // this trip.
                        DataView viewVA = new DataView(dsQuote.Tables[17]);
                        DataTable distinctValuesVA = new DataTable();
                        // Distinct on the pair (ArrivalLocation, ArrCity), as for departures.
                        distinctValuesVA = viewVA.ToTable(true, "ArrivalLocation", "ArrCity");
                        // The style row is looked up under the name 'Arrival', so a style row
                        // named 'Via Arrival' is not found.
                        var chkclsVA = dsFilter.Tables[0].Select("filtername='Arrival'");
                        if (chkclsVA.Length > 0)
                        {
                            DataRow dRow = chkclsVA[0];
                            frf.CheckedClassname = dRow["CheckClsname"].ToString();
                            frf.UnCheckedClassname = dRow["UnCheckClsname"].ToString();
                            frf.SearchBoxType = dRow["Searchboxtype"].ToString();
                        }
                        frf.Count = distinctValuesVA.Rows.Count;
                        foreach (DataRow dr in distinctValuesVA.Rows)
                        {
                            FlightFilterValue ffv = new FlightFilterValue();
                            ffv.FilterValue = dr["ArrivalLocation"].ToString().Replace("\r\n", "");
                            // The city is read as "Arrcity" while the distinct table kept the
                            // column "ArrCity". DataRow lookups by name fall back to a
                            // case-insensitive match, so the value is found.
                            ffv.Code = dr["Arrcity"].ToString().Replace("\r\n", "");
                            flightFilterVals.Add(ffv);
                        }
                        frf.FilterValues = flightFilterVals;
                        flightFilters.Add(frf);
                    }

                    flightFilterVals = new List<FlightFilterValue>();
                    frf = new FlightResultFilter();
                    frf.FilterType = "Stops";
                    frf.KeyField = "Stops";
                    var chkclsTS = dsFilter.Tables[0].Select("filtername='Stops'");
                    if (chkclsTS.Length > 0)
                    {
                        DataRow dRow = chkclsTS[0];
                        frf.CheckedClassname = dRow["CheckClsname"].ToString();
                        frf.UnCheckedClassname = dRow["UnCheckClsname"].ToString();
                        frf.SearchBoxType = dRow["Searchboxtype"].ToString();
                    }
                    // Stop values come straight from table 3 without de-duplication, so Count is
                    // the row count.
                    frf.Count = dsQuote.Tables[3].Rows.Count;
                    foreach (DataRow dr in dsQuote.Tables[3].Rows)
                    {
                        FlightFilterValue ffv = new FlightFilterValue();
                        ffv.FilterValue = dr["FilterValue"].ToString().Replace("\r\n", "");
                        flightFilterVals.Add(ffv);
                    }
                    frf.FilterValues = flightFilterVals;
                    flightFilters.Add(frf);

                    // Example: a single trip and an empty table 15 leave out both Alliance and Via
                    // Arrival, so resultFilters holds ten filters.
                    objFED.resultFilters = flightFilters;

                    // Every trip row is added, even one with no availabilities, so on success the
                    // list length equals the row count of table 11.
                    lstFEDs.Add(objFED);
                }
                return lstFEDs;
            }
            catch (Exception ex)
            {
                // The enquiry Id is written to the error log with the message, so a failed call
                // can be traced to its enquiry. The caller only sees null.
                quoteDAO.InsertErrorLogs(124, "QuoteDAO.cs", "GetFlightsWithRT", ex.Message.ToString(), Id, "GetFlightEnquiryDetail");
                return null;
            }
        }

        // A Travelport penalty's charge: its amount, or its percentage where the amount is exactly "0.00" (an exact string
        // match, so "0", "0.0" or another scale is shown as the amount). Example: amount "0.00" with percentage "25" gives
        // "25%".
        static string PenaltyCharge(DataRow penalty) =>
            penalty["amount"].ToString() == "0.00" ? penalty["percentage"].ToString() + "%" : penalty["amount"].ToString();
        #endregion
    }
}
