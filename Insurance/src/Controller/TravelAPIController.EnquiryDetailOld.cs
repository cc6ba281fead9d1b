/*
 * Reads a stored flight enquiry from quoteDAO as one multi-table DataSet and reshapes it into a
 * list of FlightEnquiryDetail objects, one for each row of the trip table at index 11. For each
 * trip, its segment rows become AvailabilitySegment objects through a JSON round trip. The
 * segments are grouped into the journeys listed in table 14. Each segment then gets hour values,
 * fare prices, fares and alliances, looked up by JourneyNo or by segment Id in other tables. Each
 * trip entry also carries a result-filter list built from the filter tables. Any exception in the
 * main method is logged and makes the whole result null, while the two private helpers log and
 * fall back to an empty list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net;
using System.Text;
using System.Web.Http;
using System.Web.Http.Cors;
using System.Web;
using System.ServiceModel;
using InsuranceCommon;
using InsuranceDataContract;
using InsuranceDAL;
using Newtonsoft.Json;
using System.Data.SqlClient;

using QRCoder;

namespace Insurance.Controller
{
    public partial class TravelAPIController : ApiController
    {
        /// <summary>
        /// HTTP GET endpoint keyed by the enquiry Id. The DataSet is read purely by table position,
        /// so a missing table throws IndexOutOfRangeException and the catch below returns null.
        /// When table 11 has no rows, the loop never runs and an empty list comes back instead.
        /// </summary>
        [HttpGet]
        public List<FlightEnquiryDetail> GetFlightEnquiryDetailOld(string Id)
        {
            // Stays empty unless table 11 has rows, because every entry is added inside the trip
            // loop.
            List<FlightEnquiryDetail> Avaibilities = new List<FlightEnquiryDetail>();
            FlightEnquiryDetail ReAv = new FlightEnquiryDetail();
            try
            {
                DataSet ds = new DataSet();
                ds = quoteDAO.GetFlightEnquiryDetail(Id);
                // Only the first six tables get names. All the lookups below still use indexes, so
                // these names do not affect which data is read.
                ds.Tables[0].TableName = "Availability";
                ds.Tables[1].TableName = "ArrivalTime";
                ds.Tables[2].TableName = "DepartureTime";
                ds.Tables[3].TableName = "Duration";
                ds.Tables[4].TableName = "Stops";
                ds.Tables[5].TableName = "Fare";


                Availability a = new Availability();
                List<Availability> availabilitys = new List<Availability>();
                JourneyDetail jd = new JourneyDetail();
                // Each row of table 11 is one trip, identified by its TripId text, and yields
                // exactly one FlightEnquiryDetail in the result.
                foreach (DataRow dr in ds.Tables[11].Rows)
                {
                    // These are recreated for every trip, so a trip's journeys are never appended
                    // to an entry already added to the result.
                    ReAv = new FlightEnquiryDetail();
                    availabilitys = new List<Availability>();
                    var TripId = dr["TripId"].ToString();
                    // Field<string> needs the TripId column to hold strings or DBNull. Any other
                    // column type throws InvalidCastException.
                    var Flight = ds.Tables[0].AsEnumerable().Where(r => r.Field<string>("TripId") == TripId);
                    // CopyToDataTable throws InvalidOperationException when nothing matches. A
                    // trip with no segment rows in table 0 therefore makes the whole call return
                    // null through the outer catch.
                    DataTable partTable = Flight.CopyToDataTable();
                    var response = this.Request.CreateResponse(HttpStatusCode.OK);
                    // Segment rows become objects by serializing the table to a JSON array of row
                    // objects and deserializing it. Json.NET maps columns to properties by name,
                    // so a column without a matching property is simply dropped.
                    string fdJSON2 = JsonConvert.SerializeObject(partTable, Newtonsoft.Json.Formatting.Indented);
                    response.Content = new StringContent(fdJSON2, Encoding.UTF8, "application/json");
                    List<AvailabilitySegment> flights = JsonConvert.DeserializeObject<List<AvailabilitySegment>>(fdJSON2);

                    a = new Availability();
                    List<AvailabilitySegment> fs = new List<AvailabilitySegment>();

                    // Table 14 is not filtered by trip. Every trip walks all journeys and keeps
                    // only those that have segments in this trip; see the count check after the
                    // segment loop.
                    foreach (DataRow jDR in ds.Tables[14].Rows)
                    {
                        a = new Availability();
                        jd = new JourneyDetail();
                        jd.TotalFlyingHours = Convert.ToString(jDR["TotalFlyingHours"]);
                        jd.TotalFlightHours = Convert.ToString(jDR["TotalFlightHours"]);
                        // The JourneyNo comparison is an exact string match, so "1" and "01" count
                        // as different journeys.
                        var flightsPerJorney = flights.Where(j => j.JourneyNo == Convert.ToString(jDR["JourneyNo"]));

                        fs = new List<AvailabilitySegment>();
                        foreach (InsuranceDataContract.AvailabilitySegment item in flightsPerJorney)
                        {
                            // Hour values come from the first matching row of a table keyed by
                            // JourneyNo, so every segment of a journey gets the same value. Later
                            // duplicate rows are ignored. Table 4 supplies TotalFlyingHours.
                            var stops = ds.Tables[4].AsEnumerable().Where(r => r.Field<string>("JourneyNo") == item.JourneyNo.ToString());
                            if (stops.Count() > 0)
                            {
                                DataTable stopsPartTable = stops.CopyToDataTable();
                                item.TotalFlyingHours = stopsPartTable.Rows[0]["FilterValue"].ToString();
                            }
                            else
                            {
                                // An empty string, not null, marks a journey with no row in table
                                // 4.
                                item.TotalFlyingHours = "";
                            }

                            // Only the table 5 lookup is wrapped in try/catch. A failure here,
                            // such as a non-string JourneyNo column, blanks TotalLayoverHours
                            // instead of failing the whole request.
                            try
                            {
                                var layoverHours = ds.Tables[5].AsEnumerable().Where(r => r.Field<string>("JourneyNo") == item.JourneyNo.ToString());
                                if (layoverHours.Count() > 0)
                                {
                                    DataTable layoverPartTable = layoverHours.CopyToDataTable();
                                    item.TotalLayoverHours = layoverPartTable.Rows[0]["FilterValue"].ToString();
                                }
                                else
                                    item.TotalLayoverHours = "";
                            }
                            catch 
                            {
                                item.TotalLayoverHours = "";
                            }


                            // Table 6 supplies TotalFlightHours using the same first-row rule as
                            // above.
                            var totalFlighthours = ds.Tables[6].AsEnumerable().Where(r => r.Field<string>("JourneyNo") == item.JourneyNo.ToString());
                            if (totalFlighthours.Count() > 0)
                            {
                                DataTable flightHoursPartTable = totalFlighthours.CopyToDataTable();
                                item.TotalFlightHours = flightHoursPartTable.Rows[0]["FilterValue"].ToString();
                            }
                            else
                            {
                                item.TotalFlightHours = "";
                            }

                            // FarePrices is assigned only when table 10 has rows for this journey.
                            // Otherwise it keeps whatever the deserialization produced.
                            var farePrices = ds.Tables[10].AsEnumerable().Where(r => r.Field<string>("JourneyNo") == item.JourneyNo.ToString());
                            if (farePrices.Any())
                            {
                                DataTable farePricesPartTable = farePrices.CopyToDataTable();
                                var view = new DataView(farePricesPartTable);
                                // ToTable(true, ...) keeps one row per distinct FilterValue in
                                // first-seen order. For example, matching values "100", "250",
                                // "100" give FarePrices ["100", "250"].
                                var distinctValues = view.ToTable(true, "FilterValue");

                                var selectedrows = new List<string>();
                                foreach (DataRow row in distinctValues.Rows)
                                {
                                    selectedrows.Add(row["FilterValue"].ToString());
                                }

                                item.FarePrices = selectedrows;
                            }
                            // Convert.ToInt32 throws on a Leg that is not numeric, which ends the
                            // request through the outer catch. Each branch attaches fares the same
                            // way: the rows of table 12 whose FlightEnquiryDetailId equals the
                            // segment Id, converted to FareDetail by the same JSON round trip.
                            if (Convert.ToInt32(item.Leg) > 1)
                            {
                                if (ds.Tables[12].Rows.Count > 0)
                                {
                                    // The segment Id is compared through ToString, so the column
                                    // must hold the Id's exact text form.
                                    var fare = ds.Tables[12].AsEnumerable().Where(r => r.Field<string>("FlightEnquiryDetailId") == item.Id.ToString());

                                    if (fare.Any())
                                    {
                                        if (fare.ToList().Count > 0)
                                        {
                                            DataTable fdp = fare.CopyToDataTable();

                                            var fd = this.Request.CreateResponse(HttpStatusCode.OK);
                                            string fdJSON = JsonConvert.SerializeObject(fdp, Newtonsoft.Json.Formatting.Indented);
                                            fd.Content = new StringContent(fdJSON, Encoding.UTF8, "application/json");
                                            List<FareDetail> fds = JsonConvert.DeserializeObject<List<FareDetail>>(fdJSON);
                                            // fares is replaced only when matching rows exist.
                                            // Otherwise it keeps its deserialized value.
                                            item.fares = fds;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (ds.Tables[12].Rows.Count > 0)
                                {
                                    var fare = ds.Tables[12].AsEnumerable().Where(r => r.Field<string>("FlightEnquiryDetailId") == item.Id.ToString());

                                    if (fare.Any())
                                    {
                                        if (fare.ToList().Count > 0)
                                        {
                                            DataTable fdp = fare.CopyToDataTable();

                                            var fd = this.Request.CreateResponse(HttpStatusCode.OK);
                                            string fdJSON = JsonConvert.SerializeObject(fdp, Newtonsoft.Json.Formatting.Indented);
                                            fd.Content = new StringContent(fdJSON, Encoding.UTF8, "application/json");
                                            List<FareDetail> fds = JsonConvert.DeserializeObject<List<FareDetail>>(fdJSON);
                                            item.fares = fds;
                                        }
                                    }
                                }
                            }

                            // Alliances always ends up non-null. It holds the table 15 rows
                            // matching the segment Id, or an empty list from one of the fallback
                            // branches.
                            if (ds.Tables[15].Rows.Count > 0)
                            {
                                var allianceDetails = ds.Tables[15].AsEnumerable().Where(r => r.Field<string>("FlightEnquiryDetailId") == item.Id.ToString());

                                if (allianceDetails.Any())
                                {
                                    if (allianceDetails.ToList().Count > 0)
                                    {
                                        DataTable ad = allianceDetails.CopyToDataTable();

                                        var alliance = this.Request.CreateResponse(HttpStatusCode.OK);
                                        string aJSON = JsonConvert.SerializeObject(ad, Newtonsoft.Json.Formatting.Indented);
                                        alliance.Content = new StringContent(aJSON, Encoding.UTF8, "application/json");
                                        // Rows become AllianceMaster objects by the same
                                        // serialize-then-deserialize step used for segments and
                                        // fares.
                                        List<AllianceMaster> aDs = JsonConvert.DeserializeObject<List<AllianceMaster>>(aJSON);
                                        item.Alliances = aDs;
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
                            // The segment object is updated in place and kept. The flights list it
                            // came from is rebuilt per journey from the trip's segments.
                            fs.Add(item);
                        }
                        jd.flights = fs;
                        jd.JourneyNo = Convert.ToString(jDR["JourneyNo"]);
                        // A journey with no segments in this trip is skipped. This is what stops
                        // one trip from showing another trip's journeys, since table 14 covers all
                        // of them.
                        if (jd.flights.Count > 0)
                        {
                            a.journey = jd;
                            availabilitys.Add(a);
                        }

                    }
                    ReAv.availabilities = availabilitys;
                    //Result Filters

                    List<FlightFilterValue> rfvList = new List<FlightFilterValue>();
                    // Filters are rebuilt for every trip, but they read whole tables rather than
                    // the current trip's rows. Every entry in the result therefore carries the
                    // same filter values.
                    List<FlightResultFilter> resultFilterList = new List<FlightResultFilter>();
                    FlightResultFilter resultFilter = new FlightResultFilter();
                    resultFilter.FilterType = "Arrival Time";
                    resultFilter.KeyField = "ARRITIM";
                    // Table 1 rows are taken as they are, with no de-duplication. Replace removes
                    // only CR LF pairs, so a lone line feed stays in the value.
                    foreach (DataRow rfvr in ds.Tables[1].Rows)
                    {
                        FlightFilterValue rfv = new FlightFilterValue();
                        rfv.FilterValue = rfvr["FilterValue"].ToString().Replace("\r\n", "");
                        rfvList.Add(rfv);
                    }
                    resultFilter.FilterValues = rfvList;
                    resultFilterList.Add(resultFilter);
                    rfvList = new List<FlightFilterValue>();
                    resultFilter = new FlightResultFilter();
                    resultFilter.FilterType = "Departure Time";
                    // Table 2 feeds the departure-time filter, also without de-duplication.
                    resultFilter.KeyField = "DEEPTIM";
                    foreach (DataRow rfvr in ds.Tables[2].Rows)
                    {
                        FlightFilterValue rfv = new FlightFilterValue();
                        rfv.FilterValue = rfvr["FilterValue"].ToString().Replace("\r\n", "");
                        rfvList.Add(rfv);
                    }
                    resultFilter.FilterValues = rfvList;
                    resultFilterList.Add(resultFilter);

                    rfvList = new List<FlightFilterValue>();
                    resultFilter = new FlightResultFilter();
                    DataView boundToView;
                    DataTable boplBoundList;
                    // The alliance filter is added only when table 15 has rows. The filter list
                    // can therefore lack it, so positions in the list are not fixed and consumers
                    // should match on FilterType or KeyField.
                    if (ds.Tables[15].Rows.Count > 0)
                    {
                        resultFilter.FilterType = "Alliance";
                        resultFilter.KeyField = "Alliances";
                        boundToView = new DataView(ds.Tables[15]);

                        // Keeps one row per distinct alliance name across all segments, in
                        // first-occurrence order.
                        boplBoundList = boundToView.ToTable(
                               true, "AllianceName");
                        foreach (DataRow rfvr in boplBoundList.Rows)
                        {
                            FlightFilterValue rfv = new FlightFilterValue();
                            rfv.FilterValue = rfvr["AllianceName"].ToString().Replace("\r\n", "");
                            rfvList.Add(rfv);
                        }
                        resultFilter.FilterValues = rfvList;
                        resultFilterList.Add(resultFilter);
                    }
                    //TotalFlyingHours
                    rfvList = new List<FlightFilterValue>();
                    resultFilter = new FlightResultFilter();
                    resultFilter.FilterType = "Total Flying Hours";
                    resultFilter.KeyField = "TotalFlyingHours";
                    // This reads the same table that filled each segment's TotalFlyingHours,
                    // reduced to distinct values, so filter values match segment values text for
                    // text.
                    boundToView = new DataView(ds.Tables[4]);

                    boplBoundList = boundToView.ToTable(
                           true, "FilterValue");
                    foreach (DataRow rfvr in boplBoundList.Rows)
                    {
                        FlightFilterValue rfv = new FlightFilterValue();
                        rfv.FilterValue = rfvr["FilterValue"].ToString().Replace("\r\n", "");
                        rfvList.Add(rfv);
                    }
                    resultFilter.FilterValues = rfvList;
                    resultFilterList.Add(resultFilter);


                    //TotalLayoverHours
                    rfvList = new List<FlightFilterValue>();
                    resultFilter = new FlightResultFilter();
                    resultFilter.FilterType = "Total Layover Hours";
                    resultFilter.KeyField = "TotalLayoverHours";
                    // Table 5 is the same source as TotalLayoverHours on the segments,
                    // de-duplicated.
                    boundToView = new DataView(ds.Tables[5]);

                    boplBoundList = boundToView.ToTable(
                           true, "FilterValue");
                    foreach (DataRow rfvr in boplBoundList.Rows)
                    {
                        FlightFilterValue rfv = new FlightFilterValue();
                        rfv.FilterValue = rfvr["FilterValue"].ToString().Replace("\r\n", "");
                        rfvList.Add(rfv);
                    }
                    resultFilter.FilterValues = rfvList;
                    resultFilterList.Add(resultFilter);


                    //TotalFlightHours
                    rfvList = new List<FlightFilterValue>();
                    resultFilter = new FlightResultFilter();
                    resultFilter.FilterType = "Total Flight Hours";
                    resultFilter.KeyField = "TotalFlightHours";
                    // Table 6 is the same source as TotalFlightHours on the segments,
                    // de-duplicated.
                    boundToView = new DataView(ds.Tables[6]);

                    boplBoundList = boundToView.ToTable(
                           true, "FilterValue");
                    foreach (DataRow rfvr in boplBoundList.Rows)
                    {
                        FlightFilterValue rfv = new FlightFilterValue();
                        rfv.FilterValue = rfvr["FilterValue"].ToString().Replace("\r\n", "");
                        rfvList.Add(rfv);
                    }
                    resultFilter.FilterValues = rfvList;
                    resultFilterList.Add(resultFilter);


                    rfvList = new List<FlightFilterValue>();
                    resultFilter = new FlightResultFilter();
                    resultFilter.FilterType = "AirLine";
                    resultFilter.KeyField = "AirLineName";
                    // The airline filter, and the craft type filter after it, copy tables 8 and 9
                    // without de-duplication, so a repeated row appears twice in the filter.
                    foreach (DataRow rfvr in ds.Tables[8].Rows)
                    {
                        FlightFilterValue rfv = new FlightFilterValue();
                        rfv.FilterValue = rfvr["FilterValue"].ToString().Replace("\r\n", "");
                        rfvList.Add(rfv);
                    }
                    resultFilter.FilterValues = rfvList;
                    resultFilterList.Add(resultFilter);
                    rfvList = new List<FlightFilterValue>();
                    resultFilter = new FlightResultFilter();
                    resultFilter.FilterType = "Craft Type";
                    resultFilter.KeyField = "EQ";
                    foreach (DataRow rfvr in ds.Tables[9].Rows)
                    {
                        FlightFilterValue rfv = new FlightFilterValue();
                        rfv.FilterValue = rfvr["FilterValue"].ToString().Replace("\r\n", "");
                        rfvList.Add(rfv);
                    }
                    resultFilter.FilterValues = rfvList;
                    resultFilterList.Add(resultFilter);


                    rfvList = new List<FlightFilterValue>();
                    resultFilter = new FlightResultFilter();
                    resultFilter.FilterType = "Fare Price";
                    resultFilter.KeyField = "FarePrices";
                    // Table 10 is the same source as each segment's FarePrices, but de-duplicated
                    // across all journeys rather than per journey.
                    boundToView = new DataView(ds.Tables[10]);

                    boplBoundList = boundToView.ToTable(
                           true, "FilterValue");
                    foreach (DataRow rfvr in boplBoundList.Rows)
                    {
                        FlightFilterValue rfv = new FlightFilterValue();
                        rfv.FilterValue = rfvr["FilterValue"].ToString().Replace("\r\n", "");
                        rfvList.Add(rfv);
                    }
                    resultFilter.FilterValues = rfvList;
                    resultFilterList.Add(resultFilter);

                    rfvList = new List<FlightFilterValue>();
                    resultFilter = new FlightResultFilter();
                    resultFilter.FilterType = "Refund";
                    resultFilter.KeyField = "ProductClass";
                    // The refund filter uses the distinct FilterValue texts of table 13 under the
                    // key ProductClass.
                    boundToView = new DataView(ds.Tables[13]);

                    boplBoundList = boundToView.ToTable(
                           true, "FilterValue");
                    foreach (DataRow rfvr in boplBoundList.Rows)
                    {
                        FlightFilterValue rfv = new FlightFilterValue();
                        rfv.FilterValue = rfvr["FilterValue"].ToString().Replace("\r\n", "");
                        rfvList.Add(rfv);
                    }
                    resultFilter.FilterValues = rfvList;
                    resultFilterList.Add(resultFilter);

                    rfvList = new List<FlightFilterValue>();
                    resultFilter = new FlightResultFilter();
                    resultFilter.FilterType = "Departure";
                    resultFilter.KeyField = "DepartureLocation";
                    // Distinct departure locations come from table 16, which is read for every
                    // trip.
                    boundToView = new DataView(ds.Tables[16]);

                    boplBoundList = boundToView.ToTable(
                           true, "DepartureLocation");
                    foreach (DataRow rfvr in boplBoundList.Rows)
                    {
                        FlightFilterValue rfv = new FlightFilterValue();
                        rfv.FilterValue = rfvr["DepartureLocation"].ToString().Replace("\r\n", "");
                        rfvList.Add(rfv);
                    }
                    resultFilter.FilterValues = rfvList;
                    resultFilterList.Add(resultFilter);
                    // The arrival filter is added only when table 11 has more than one trip row.
                    // With a single trip, table 17 is never read and the list has no arrival
                    // entry.
                    if (ds.Tables[11].Rows.Count > 1)
                    {
                        rfvList = new List<FlightFilterValue>();
                        resultFilter = new FlightResultFilter();
                        resultFilter.FilterType = "Arrival";
                        resultFilter.KeyField = "ArrivalLocation";
                        boundToView = new DataView(ds.Tables[17]);

                        boplBoundList = boundToView.ToTable(
                               true, "ArrivalLocation");
                        foreach (DataRow rfvr in boplBoundList.Rows)
                        {
                            FlightFilterValue rfv = new FlightFilterValue();
                            rfv.FilterValue = rfvr["ArrivalLocation"].ToString().Replace("\r\n", "");
                            rfvList.Add(rfv);
                        }
                        resultFilter.FilterValues = rfvList;
                        resultFilterList.Add(resultFilter);
                    }
                    rfvList = new List<FlightFilterValue>();
                    resultFilter = new FlightResultFilter();
                    resultFilter.FilterType = "Stops";
                    resultFilter.KeyField = "Stops";
                    // Table 3 feeds the stops filter as is, without de-duplication. It is placed
                    // last in the list.
                    foreach (DataRow rfvr in ds.Tables[3].Rows)
                    {
                        FlightFilterValue rfv = new FlightFilterValue();
                        rfv.FilterValue = rfvr["FilterValue"].ToString().Replace("\r\n", "");
                        rfvList.Add(rfv);
                    }
                    resultFilter.FilterValues = rfvList;
                    resultFilterList.Add(resultFilter);
              


                    ReAv.resultFilters = resultFilterList;
                    // The entry is added only after its journeys and filters are complete. An
                    // exception before this point drops the entry, and the catch discards the list
                    // anyway.
                    Avaibilities.Add(ReAv);
                }
                // Holds one entry per row of table 11, in that table's row order.
                return Avaibilities;
            }
            catch (Exception ex)
            {
                // The exception message is logged with the enquiry Id before returning null.
                // Callers must tell null (failure) apart from an empty list (no trips), and one
                // failing trip discards all trips already built.
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetAvailableFlights", ex.Message.ToString(), Id, "GetFlightEnquiryDetailOld");
                return null;
            }
        }
        //Old End

        private List<FareDescription> GetFareDescription(string Id)
        {
            // Starts as an empty list, so a throwing DAO call leaves it empty. The error is logged
            // and not propagated, which lets callers use the result without their own try/catch.
            List<FareDescription> fareDescriptions = new List<FareDescription>();
            try
            {
                fareDescriptions = quoteDAO.GetFareDescription(Id);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, tagged with the Id and the helper's name,
                // and execution continues to the return below.
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetAvailableFlights", ex.Message.ToString(), Id, "GetFareDescription");
            }
            return fareDescriptions;
        }
        /// <summary>
        /// Same pattern as GetFareDescription: fetches sectors for the Id and, if the DAO call
        /// throws, logs the message and returns the initial empty list.
        /// </summary>
        private List<SectorClass> GetSectors(string Id)
        {
            List<SectorClass> sectors = new List<SectorClass>();
            try
            {
                sectors = quoteDAO.GetSectors(Id);
            }
            catch (Exception ex)
            {
                // The helper's own name is passed as the last argument, so log entries from the
                // two helpers can be told apart even though they share the other tags.
                quoteDAO.InsertErrorLogs(124, "TravelAPIController.cs", "GetAvailableFlights", ex.Message.ToString(), Id, "GetSectors");
            }
            return sectors;
        }
    }
}
