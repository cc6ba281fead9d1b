/*
 * Builds a FlightData result for one enquiry Id from two calls on quoteDAO. The first call returns
 * two tables of fare descriptions. These are flattened into FareDescriptions, and a multi-point
 * description becomes one entry per point. The second call returns a DataSet of up to ten tables,
 * which is stitched in memory into a hierarchy: journeys, then their total fares and linked
 * journey fares, then their flight segments. Each segment gets its alliances, baggage and segment
 * fares, and each fare gets cancellation, date-change and amenity details. All joins are LINQ
 * filters over the DataSet by key columns, so the shape of the result depends on which keys match
 * exactly.
 */
using InsuranceDAL;
using InsuranceDataContract;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Http;
using System.Web.Http.Cors;
using InsuranceCommon;

namespace Insurance.Controller
{
    public partial class TravelAPIController : ApiController
    {

        /// <summary>
        /// GET action returning FareDescriptions and Journeys as lists. Either list may be empty
        /// when no stored rows match. A data-access or conversion failure surfaces as an exception
        /// rather than as a partial result.
        /// </summary>
        [HttpGet]
        public FlightData GetEnquiryDetails(string Id)
        {
            // The list is created before the lookup, so a null DataSet still yields an empty
            // FareDescriptions rather than null.
            FlightData flightdata = new FlightData();
            flightdata.FareDescriptions = new List<FareDescription>();
            DataSet dataSet1 = new DataSet();


            // The freshly created DataSet is replaced by the DAO result. With a non-null result,
            // both Tables[0] and Tables[1] are indexed, so the DAO must return at least two tables
            // here.
            dataSet1 = quoteDAO.GetAirlineFareDesc_New(Id);
            // A null result skips both description tables and leaves FareDescriptions empty. The
            // journey lookup below still runs.
            if (dataSet1 != null)
            {
                // In table 0, a Description may pack several points separated by '^'. The row's
                // Airlinecode, FaretypeID and FareName are copied onto every point taken from it.
                for (int i = 0; i < dataSet1.Tables[0].Rows.Count; i++)
                {
                    // A DBNull Description turns into an empty string through ToString, so such a
                    // row takes the single-entry branch below.
                    string strDesc = dataSet1.Tables[0].Rows[i]["Description"].ToString();
                    if (strDesc.Contains('^'))
                    {
                        // Example: 'Meal included^15 kg baggage^' splits into three pieces. The
                        // trailing empty piece fails the trimmed-length check and is dropped,
                        // giving two entries. Pieces are stored untrimmed, so surrounding spaces
                        // survive.
                        string[] arrlist = strDesc.Split('^');

                        for (int j = 0; j < arrlist.Length; j++)
                        {
                            if (arrlist[j].ToString().Trim().Length > 0)
                            {
                                FareDescription _FareDescription = new FareDescription();
                                _FareDescription.Airlinecode = dataSet1.Tables[0].Rows[i]["Airlinecode"].ToString();
                                _FareDescription.Description = arrlist[j].ToString();
                                // FaretypeID is converted through its string form. A DBNull or
                                // non-numeric value throws FormatException and ends the request,
                                // because this loop sits outside the try block.
                                _FareDescription.FareDescId = Convert.ToInt32(dataSet1.Tables[0].Rows[i]["FaretypeID"].ToString());
                                _FareDescription.FareName = dataSet1.Tables[0].Rows[i]["FareName"].ToString();
                                // Table 0 rows carry no fare type, so FareType is always the empty
                                // string for them, unlike table 1 rows.
                                _FareDescription.FareType = "";
                                flightdata.FareDescriptions.Add(_FareDescription);
                            }
                        }
                    }
                    else
                    {
                        // A description without '^' becomes a single entry even when it is empty
                        // or only whitespace. The trimmed-length check applies only to split
                        // pieces.
                        FareDescription _FareDescription1 = new FareDescription();
                        _FareDescription1.Airlinecode = dataSet1.Tables[0].Rows[i]["Airlinecode"].ToString();
                        _FareDescription1.Description = dataSet1.Tables[0].Rows[i]["Description"].ToString();
                        _FareDescription1.FareDescId = Convert.ToInt32(dataSet1.Tables[0].Rows[i]["FaretypeID"].ToString());
                        _FareDescription1.FareName = dataSet1.Tables[0].Rows[i]["FareName"].ToString();
                        _FareDescription1.FareType = "";
                        flightdata.FareDescriptions.Add(_FareDescription1);
                    }
                }

                // Table 1 uses '•' as its separator and supplies its own FareType and ID columns.
                // Its entries are appended after all table 0 entries, so FareDescriptions keeps
                // table order, then row order.
                for (int i = 0; i < dataSet1.Tables[1].Rows.Count; i++)
                {
                    string strDesc = dataSet1.Tables[1].Rows[i]["Description"].ToString();
                    if (strDesc.Contains('•'))
                    {
                        // Example: '•Free seat•Priority check-in' yields an empty first piece,
                        // which is skipped, and then two entries.
                        string[] arrlist = strDesc.Split('•');

                        for (int j = 0; j < arrlist.Length; j++)
                        {
                            if (arrlist[j].ToString().Trim().Length > 0)
                            {
                                FareDescription _FareDescription = new FareDescription();
                                _FareDescription.Airlinecode = dataSet1.Tables[1].Rows[i]["AirlineCode"].ToString();
                                _FareDescription.Description = arrlist[j].ToString();
                                _FareDescription.FareDescId = Convert.ToInt32(dataSet1.Tables[1].Rows[i]["ID"].ToString());
                                _FareDescription.FareName = dataSet1.Tables[1].Rows[i]["FareName"].ToString();
                                _FareDescription.FareType = dataSet1.Tables[1].Rows[i]["FareType"].ToString();
                                flightdata.FareDescriptions.Add(_FareDescription);
                            }
                        }
                    }
                    else
                    {
                        FareDescription _FareDescription1 = new FareDescription();
                        _FareDescription1.Airlinecode = dataSet1.Tables[1].Rows[i]["Airlinecode"].ToString();
                        _FareDescription1.Description = dataSet1.Tables[1].Rows[i]["Description"].ToString();
                        // ID plays the role that FaretypeID plays in table 0, and the same
                        // FormatException rule applies to it.
                        _FareDescription1.FareDescId = Convert.ToInt32(dataSet1.Tables[1].Rows[i]["ID"].ToString());
                        _FareDescription1.FareName = dataSet1.Tables[1].Rows[i]["FareName"].ToString();
                        _FareDescription1.FareType = dataSet1.Tables[1].Rows[i]["FareType"].ToString();
                        flightdata.FareDescriptions.Add(_FareDescription1);
                    }
                }
            }

            // Created before the try block, so the list exists even when the second DataSet has no
            // tables and no journey is added.
            flightdata.Journeys = new List<FlightDataJourney>();

            // If anything inside this block throws, the exception leaves the action and no
            // partial result is returned.
            try
            {
                // The same variable is reused for the second DAO call, since the description
                // tables are no longer needed once FareDescriptions is built.
                dataSet1 = new DataSet();
                dataSet1 = quoteDAO.GetEnquiryDetails(Id);
                // A DataSet with no tables leaves Journeys empty. Once any table exists, the code
                // below indexes tables 0 through 9, so GetEnquiryDetails must return all ten or an
                // IndexOutOfRangeException ends the call.
                if (dataSet1.Tables.Count > 0)
                {
                    //FLight Details
                    foreach (DataRow row1 in dataSet1.Tables[0].Rows)
                    {
                        // One FlightDataJourney is built per row of table 0, in row order. Its
                        // JourneyNo is the key that links it to rows in tables 1 and 3.
                        FlightDataJourney journey = new FlightDataJourney();
                        journey.TotalFlightHours = Convert.ToString(row1["TotalFlightHours"]);
                        journey.TotalLayoverHours = Convert.ToString(row1["TotalLayoverHours"]);
                        journey.TotalFlyingHours = Convert.ToString(row1["TotalFlyingHours"]);
                        journey.MinSTD = Convert.ToString(row1["MinSTD"]);
                        journey.MaxSTA = Convert.ToString(row1["MaxSTA"]);
                        journey.Sector = Convert.ToString(row1["Sector"]);
                        // SectorIndex and JourneyNo go through Convert.ToInt32, so a DBNull in
                        // either throws InvalidCastException. The Convert.ToString fields above
                        // turn DBNull into an empty string instead.
                        journey.SectorIndex = Convert.ToInt32(row1["SectorIndex"]);
                        journey.JourneyNo = Convert.ToInt32(row1["JourneyNo"]);
                        journey.totalFares = new List<FlightDataTotalJourneyFare>();
                        journey.flights = new List<FlightDataSegment>();

                        //JourneyFare
                        var convResultsSAR = from r in dataSet1.Tables[1].AsEnumerable()
                                             where r.Field<string>("JourneyNo") == journey.JourneyNo.ToString()
                                             select r;

                        // Table 1 holds journey totals with JourneyNo as a string column, matched
                        // against the int JourneyNo turned into text. Journey 2 matches '2' but
                        // not '02' or ' 2'. Field<string> throws InvalidCastException if that
                        // column is not typed as string.
                        if (convResultsSAR.Any())
                        {
                            if (convResultsSAR.ToList().Count > 0)
                            {
                                // CopyToDataTable copies the matched rows into a new table. It
                                // throws on an empty sequence, which the Any check above rules
                                // out.
                                DataTable dtj = convResultsSAR.CopyToDataTable<DataRow>();
                                foreach (DataRow row in dtj.Rows)
                                {
                                    FlightDataTotalJourneyFare journeyfaretotal = new FlightDataTotalJourneyFare();
                                    // FareIds is a comma list of fare ids that links this total to
                                    // its fare rows in table 2.
                                    journeyfaretotal.LinkedJFareIds = Convert.ToString(row["FareIds"]);
                                    journeyfaretotal.JourneyFare = Convert.ToString(row["JourneyFare"]);
                                    journeyfaretotal.Vendor = Convert.ToString(row["Vendor"]);
                                    journeyfaretotal.JourneyNo = Convert.ToInt32(row["JourneyNo"]);
                                    journeyfaretotal.Jfares = new List<FlightDataJourneyFare>();

                                    // Example: FareIds '101,102' yields lookups for '101' and
                                    // '102'. Pieces are compared untrimmed with FareId as text, so
                                    // '101, 102' matches 101 only. An id with no row in table 2
                                    // adds nothing, and an empty FareIds gives an empty Jfares.
                                    string[] sArray = journeyfaretotal.LinkedJFareIds.Split(',');
                                    foreach (string fId in sArray)
                                    {
                                        // FareId in table 2 is read as an int, and the filter
                                        // evaluates every row. A DBNull FareId anywhere in that
                                        // table therefore throws InvalidCastException.
                                        var convResultsSARJFare = from r in dataSet1.Tables[2].AsEnumerable()
                                                                  where r.Field<int>("FareId").ToString() == fId
                                                                  select r;

                                        if (convResultsSARJFare.Any())
                                        {
                                            if (convResultsSARJFare.ToList().Count > 0)
                                            {
                                                DataTable dtjf = convResultsSARJFare.CopyToDataTable<DataRow>();
                                                // Every row sharing the id is added, so repeated
                                                // FareIds in table 2 give repeated Jfares entries.
                                                // An id listed twice in FareIds is also looked up
                                                // and added twice.
                                                foreach (DataRow jfrow in dtjf.Rows)
                                                {
                                                    FlightDataJourneyFare JourneyFare = new FlightDataJourneyFare();
                                                    JourneyFare.TotalFare = Convert.ToString(jfrow["TotalFare"]);
                                                    JourneyFare.Discount = Convert.ToString(jfrow["Discount"]);
                                                    JourneyFare.PromoDiscount = Convert.ToString(jfrow["PromoDiscount"]);
                                                    JourneyFare.Tax = Convert.ToString(jfrow["Tax"]);
                                                    JourneyFare.IsRoundTrip = Convert.ToString(jfrow["IsRoundTrip"]);
                                                    JourneyFare.CommAmount = Convert.ToString(jfrow["CommAmount"]);
                                                    JourneyFare.FareDescId = Convert.ToString(jfrow["FareDescId"]);
                                                    JourneyFare.FareId = Convert.ToString(jfrow["FareId"]);
                                                    JourneyFare.FarePrice = Convert.ToString(jfrow["FarePrice"]);
                                                    JourneyFare.GST = Convert.ToString(jfrow["GST"]);
                                                    JourneyFare.PaxCount = Convert.ToString(jfrow["PaxCount"]);
                                                    JourneyFare.PaxType = Convert.ToString(jfrow["PaxType"]);
                                                    JourneyFare.ProductClass = Convert.ToString(jfrow["ProductClass"]);
                                                    JourneyFare.PromoCode = Convert.ToString(jfrow["PromoCode"]);
                                                    JourneyFare.ServiceCharge = Convert.ToString(jfrow["ServiceCharge"]);
                                                    // The fare row's own FareIds list is only carried
                                                    // through as LinkedSFareIds and is not resolved
                                                    // here.
                                                    JourneyFare.LinkedSFareIds = Convert.ToString(jfrow["FareIds"]);
                                                    journeyfaretotal.Jfares.Add(JourneyFare);

                                                }
                                            }
                                        }
                                    }

                                    // The total is added even when none of its linked ids matched;
                                    // in that case Jfares is empty.
                                    journey.totalFares.Add(journeyfaretotal);
                                }
                            }
                        }

                        //FlightDataSegment
                        var convResultsFsrSAR = from r in dataSet1.Tables[3].AsEnumerable()
                                                where r.Field<int>("JourneyNo").ToString() == journey.JourneyNo.ToString()
                                                select r;

                        // Segments come from table 3, where JourneyNo is read as an int column.
                        // Both sides are compared as text, and a DBNull JourneyNo there throws
                        // while filtering.
                        if (convResultsFsrSAR.Any())
                        {
                            if (convResultsFsrSAR.ToList().Count > 0)
                            {
                                DataTable dtfs = convResultsFsrSAR.CopyToDataTable<DataRow>();
                                foreach (DataRow rowfs in dtfs.Rows)
                                {
                                    // One FlightDataSegment is built per matched row. Its Id is
                                    // the key used to find segment fares in table 4, alliances in
                                    // table 5 and baggage in table 6.
                                    FlightDataSegment segment = new FlightDataSegment();
                                    segment.EQ = Convert.ToString(rowfs["EQ"]);
                                    segment.Distance = Convert.ToString(rowfs["Distance"]);
                                    segment.JourneyNo = Convert.ToString(rowfs["JourneyNo"]);
                                    segment.Arrival_Date = Convert.ToString(rowfs["Arrival_Date"]);
                                    segment.ArrivalTime = Convert.ToString(rowfs["ArrivalTime"]);
                                    segment.ArrivalCityName = Convert.ToString(rowfs["ArrivalCityName"]);
                                    segment.AirLineName = Convert.ToString(rowfs["AirLineName"]);
                                    segment.AirLineCode = Convert.ToString(rowfs["AirLineCode"]);
                                    segment.ArrAirportCode = Convert.ToString(rowfs["ArrAirportCode"]);
                                    segment.ArrivalTerminal = Convert.ToString(rowfs["ArrivalTerminal"]);
                                    segment.ArrAirportName = Convert.ToString(rowfs["ArrAirportName"]);
                                    segment.ArrivalLocation = Convert.ToString(rowfs["ArrivalLocation"]);
                                    segment.Currency = Convert.ToString(rowfs["Currency"]);
                                    segment.DepAirportCode = Convert.ToString(rowfs["DepAirportCode"]);
                                    segment.OperatingCarrier = Convert.ToString(rowfs["OperatingCarrier"]);
                                    segment.DepAirportName = Convert.ToString(rowfs["DepAirportName"]);
                                    segment.DepartureCityName = Convert.ToString(rowfs["DepartureCityName"]);
                                    segment.DepartureLocation = Convert.ToString(rowfs["DepartureLocation"]);
                                    segment.DepartureTerminal = Convert.ToString(rowfs["DepartureTerminal"]);
                                    segment.DepartureTime = Convert.ToString(rowfs["DepartureTime"]);
                                    segment.Departure_Date = Convert.ToString(rowfs["Departure_Date"]);
                                    segment.FlightIdentification = Convert.ToString(rowfs["FlightIdentification"]);
                                    segment.Tot_Dur = Convert.ToString(rowfs["Tot_Dur"]);
                                    segment.Vendor = Convert.ToString(rowfs["Vendor"]);
                                    segment.MarketingCarrier = Convert.ToString(rowfs["MarketingCarrier"]);
                                    segment.MarketingCarrier = Convert.ToString(rowfs["MarketingCarrier"]);
                                    segment.OperatingCarrier = Convert.ToString(rowfs["OperatingCarrier"]);
                                    segment.OrgDestFrom = Convert.ToString(rowfs["OrgDestFrom"]);
                                    segment.OrgDestTo = Convert.ToString(rowfs["OrgDestTo"]);
                                    segment.Provider = Convert.ToString(rowfs["Provider"]);
                                    segment.ReviewsCount = Convert.ToString(rowfs["ReviewsCount"]);
                                    segment.Sector = Convert.ToString(rowfs["Sector"]);
                                    segment.Stops = Convert.ToString(rowfs["Stops"]);
                                    // Id is read as text. The later joins compare it exactly, and
                                    // case-sensitively, with the string-typed
                                    // FlightEnquiryDetailId columns.
                                    segment.Id = Convert.ToString(rowfs["Id"]);
                                    segment.EnquiryNo = Convert.ToString(rowfs["EnquiryNo"]);
                                    segment.ValiDatingCarrier = Convert.ToString(rowfs["ValiDatingCarrier"]);

                                    

                                    //Flight alliance Details
                                    if (dataSet1.Tables[5].Rows.Count > 0)
                                    {
                                        // Every path through this block assigns Alliances. Matched
                                        // rows are passed to
                                        // InsuranceCommon.Utilities.ConvertDataTable; otherwise an
                                        // empty list is set when table 5 is empty or has no rows
                                        // for this segment.
                                        var convResultsalliance = from r in dataSet1.Tables[5].AsEnumerable()
                                                                  where r.Field<string>("FlightEnquiryDetailId") == segment.Id
                                                                  select r;

                                        if (convResultsalliance.Any())
                                        {
                                            if (convResultsalliance.ToList().Count > 0)
                                            {
                                                DataTable dtalliance = convResultsalliance.CopyToDataTable<DataRow>();
                                                // ConvertDataTable receives a table holding only
                                                // this segment's rows, so the mapped list is scoped
                                                // to the segment.
                                                var items = InsuranceCommon.Utilities.ConvertDataTable<AllianceMaster>(dtalliance);
                                                segment.Alliances = items;

                                            }
                                            else
                                            {
                                                segment.Alliances = new List<AllianceMaster>();
                                            }

                                        }
                                        else
                                        {
                                            segment.Alliances = new List<AllianceMaster>();
                                        }

                                    }
                                    else
                                    {
                                        segment.Alliances = new List<AllianceMaster>();
                                    }


                                    //Flight baggage Details
                                    if (dataSet1.Tables[6].Rows.Count > 0)
                                    {
                                        // Baggage follows the same pattern against table 6.
                                        // Matched rows are mapped to InbuiltBaggage; otherwise an
                                        // empty list is set.
                                        var convResultsBaggage = from r in dataSet1.Tables[6].AsEnumerable()
                                                                 where r.Field<string>("FlightEnquiryDetailId") == segment.Id.ToString()
                                                                 select r;

                                        if (convResultsBaggage.Any())
                                        {
                                            if (convResultsBaggage.ToList().Count > 0)
                                            {
                                                DataTable dtbaggage = convResultsBaggage.CopyToDataTable<DataRow>();
                                                var items = InsuranceCommon.Utilities.ConvertDataTable<InbuiltBaggage>(dtbaggage);
                                                segment.Baggage = items;
                                            }
                                            else
                                            {
                                                segment.Baggage = new List<InbuiltBaggage>();
                                            }

                                        }
                                        else
                                        {
                                            segment.Baggage = new List<InbuiltBaggage>();
                                        }
                                    }
                                    else
                                    {
                                        segment.Baggage = new List<InbuiltBaggage>();
                                    }


                                    //FlightDataSegmentFare
                                    segment.Sfares = new List<FareDetail>();
                                    // Segment fares come from table 4 by segment Id. A segment
                                    // with no fare rows keeps the empty Sfares list set just
                                    // above.
                                    var convResultsSFare = from r in dataSet1.Tables[4].AsEnumerable()
                                                           where r.Field<string>("FlightEnquiryDetailId") == segment.Id.ToString()
                                                           select r;

                                    if (convResultsSFare.Any())
                                    {
                                        if (convResultsSFare.ToList().Count > 0)
                                        {
                                            DataTable dtjfs = convResultsSFare.CopyToDataTable<DataRow>();
                                            foreach (DataRow sfrow in dtjfs.Rows)
                                            {
                                                // Every field is copied as text, with DBNull
                                                // becoming an empty string. Amounts such as
                                                // TotalFare therefore keep the database's text
                                                // formatting.
                                                FareDetail FFareDetail = new FareDetail();
                                                FFareDetail.TotalFare = Convert.ToString(sfrow["TotalFare"]);
                                                FFareDetail.Discount = Convert.ToString(sfrow["Discount"]);
                                                FFareDetail.AvailableSeats = Convert.ToString(sfrow["AvailableSeats"]);
                                                FFareDetail.ClassOfService = Convert.ToString(sfrow["ClassOfService"]);
                                                FFareDetail.CommAmount = Convert.ToString(sfrow["CommAmount"]);
                                                FFareDetail.IsRoundTrip = Convert.ToString(sfrow["IsRoundTrip"]);
                                                FFareDetail.CommAmountBasic = Convert.ToString(sfrow["CommAmountBasic"]);
                                                FFareDetail.CommAmountYQ = Convert.ToString(sfrow["CommAmountYQ"]);
                                                FFareDetail.FareBasisCode = Convert.ToString(sfrow["FareBasisCode"]);
                                                FFareDetail.FareID = Convert.ToString(sfrow["FareID"]);
                                                FFareDetail.FarePrice = Convert.ToString(sfrow["FarePrice"]);
                                                // For provider TP, ORGNLFareKey is what ties this
                                                // fare to its cancellation and change rows in table
                                                // 7.
                                                FFareDetail.ORGNLFareKey = Convert.ToString(sfrow["ORGNLFareKey"]);
                                                FFareDetail.ServiceChargeGST = Convert.ToString(sfrow["ServiceChargeGST"]);
                                                FFareDetail.ServiceCharge = Convert.ToString(sfrow["ServiceCharge"]);
                                                FFareDetail.GST = Convert.ToString(sfrow["GST"]);
                                                FFareDetail.PaxType = Convert.ToString(sfrow["PaxType"]);
                                                FFareDetail.ProductClass = Convert.ToString(sfrow["ProductClass"]);
                                                FFareDetail.PromoCode = Convert.ToString(sfrow["PromoCode"]);
                                                FFareDetail.PromoDiscount = Convert.ToString(sfrow["PromoDiscount"]);
                                                FFareDetail.Tax = Convert.ToString(sfrow["Tax"]);
                                                FFareDetail.TDS = Convert.ToString(sfrow["TDS"]);

                                                // Penalty details come from two sources. Provider
                                                // 'TP' uses per-fare rules in table 7. Any other
                                                // provider, including an empty one, uses airline and
                                                // product-class rules from tables 9 and 8. The
                                                // provider comparison is exact and case-sensitive.
                                                if (segment.Provider == "TP")
                                                {
                                                    // When table 7 has no rows, the two lists are not
                                                    // assigned here and keep whatever value FareDetail
                                                    // starts with. The amenties list is not assigned
                                                    // here for TP fares in either case.
                                                    if (dataSet1.Tables[7].Rows.Count > 0)
                                                    {
                                                        FFareDetail.uICancellations = new List<UICancellation>();
                                                        FFareDetail.uIDateChange = new List<UIDateChange>();

                                                        // Every row of table 7 is scanned for every TP fare.
                                                        // A row counts only when its type is exactly
                                                        // 'Cancel' or 'Change' and its FareKey equals this
                                                        // fare's ORGNLFareKey; rows of other types are
                                                        // ignored.
                                                        foreach (DataRow CFrow in dataSet1.Tables[7].Rows) //Cancel, Change
                                                        {
                                                            if (CFrow["type"].ToString() == "Cancel")
                                                            {
                                                                if (CFrow["FareKey"].ToString() == FFareDetail.ORGNLFareKey)
                                                                {
                                                                    UICancellation cancel = new UICancellation();
                                                                    // An amount of exactly '0.00' means the penalty is a
                                                                    // percentage: percentage 25 shows as '25%'. Any
                                                                    // other text, even '0' or '0.0', is shown as the
                                                                    // amount itself. Min and max hours are left blank
                                                                    // for these rows.
                                                                    if (CFrow["amount"].ToString() == "0.00") cancel.Amount = CFrow["percentage"].ToString() + "%"; else cancel.Amount = CFrow["amount"].ToString();
                                                                    cancel.Maxhours = "";
                                                                    cancel.Minhours = "";
                                                                    cancel.Description = CFrow["penaltyApplies"].ToString();
                                                                    FFareDetail.uICancellations.Add(cancel);
                                                                }
                                                            }
                                                            if (CFrow["type"].ToString() == "Change")
                                                            {
                                                                if (CFrow["FareKey"].ToString() == FFareDetail.ORGNLFareKey)
                                                                {
                                                                    UIDateChange dcc = new UIDateChange();
                                                                    // Same rule as for cancellations: amount '0.00' with
                                                                    // percentage 50 gives '50%'; otherwise the amount
                                                                    // text is used.
                                                                    if (CFrow["amount"].ToString() == "0.00") dcc.Amount = CFrow["percentage"].ToString() + "%"; else dcc.Amount = CFrow["amount"].ToString();
                                                                    dcc.Maxhours = "";
                                                                    dcc.Minhours = "";
                                                                    dcc.Description = CFrow["penaltyApplies"].ToString();
                                                                    FFareDetail.uIDateChange.Add(dcc);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Non-TP fares always get all three lists assigned,
                                                    // so the client sees empty lists rather than missing
                                                    // ones when no rule matches.
                                                    FFareDetail.uICancellations = new List<UICancellation>();
                                                    FFareDetail.uIDateChange = new List<UIDateChange>();
                                                    FFareDetail.amenties = new List<UIAmenties>();

                                                    // Table 9 rows are matched on FlightDetail,
                                                    // ProductClass and AirlineCode. f3 takes the
                                                    // 'Cancellation' rows and f4 the 'DateChange' rows
                                                    // for this fare's product class and the segment's
                                                    // airline.
                                                    DataTable fConditions = dataSet1.Tables[9];
                                                    var f3 = from u in fConditions.AsEnumerable()
                                                             where u.Field<string>("FlightDetail") == "Cancellation" && u.Field<string>("ProductClass") == FFareDetail.ProductClass.ToString() && u.Field<string>("AirlineCode") == segment.AirLineCode.ToString()
                                                             select u;

                                                    // Both queries are lazy and only run when checked
                                                    // below. Each run scans table 9 again, once per
                                                    // non-TP fare.
                                                    var f4 = from u in fConditions.AsEnumerable()
                                                             where u.Field<string>("FlightDetail") == "DateChange" && u.Field<string>("ProductClass") == FFareDetail.ProductClass.ToString() && u.Field<string>("AirlineCode") == segment.AirLineCode.ToString()
                                                             select u;

                                                    if (f3.Any())
                                                    {
                                                        if (f3.ToList().Count > 0)
                                                        {
                                                            // Each matching rule becomes one cancellation entry,
                                                            // in the order of its rows in table 9.
                                                            DataTable FCancellation = f3.CopyToDataTable<DataRow>();
                                                            for (int fc = 0; fc < FCancellation.Rows.Count; fc++)
                                                            {
                                                                string str = "";
                                                                UICancellation cancel = new UICancellation();
                                                                cancel.Amount = FCancellation.Rows[fc]["Amount"].ToString();
                                                                cancel.Maxhours = FCancellation.Rows[fc]["Maxhours"].ToString();
                                                                cancel.Minhours = FCancellation.Rows[fc]["Minhours"].ToString();
                                                                // Example: Amount 3000, schg 300 and Description
                                                                // 'per passenger' give 'Rs. 3000 + Service Charge :
                                                                // 300 + per passenger'. With an empty Description,
                                                                // the text ends after '300'.
                                                                if (FCancellation.Rows[fc]["Description"].ToString().Length > 0) str = "Rs. " + cancel.Amount + " + Service Charge : " + FCancellation.Rows[fc]["schg"].ToString() + " + " + FCancellation.Rows[fc]["Description"].ToString();
                                                                else str = "Rs. " + cancel.Amount + " + Service Charge : " + FCancellation.Rows[fc]["schg"].ToString();
                                                                cancel.Description = str;
                                                                FFareDetail.uICancellations.Add(cancel);
                                                            }
                                                        }
                                                    }

                                                    if (f4.Any())
                                                    {
                                                        if (f4.ToList().Count > 0)
                                                        {
                                                            DataTable FdateChange = f4.CopyToDataTable<DataRow>();
                                                            for (int fd = 0; fd < FdateChange.Rows.Count; fd++)
                                                            {
                                                                string str1 = "";
                                                                UIDateChange dc = new UIDateChange();
                                                                dc.Amount = FdateChange.Rows[fd]["Amount"].ToString();
                                                                dc.Maxhours = FdateChange.Rows[fd]["Maxhours"].ToString();
                                                                dc.Minhours = FdateChange.Rows[fd]["Minhours"].ToString();
                                                                // The date-change text is built the same way. For
                                                                // example, Amount 2500 and schg 250 with an empty
                                                                // Description give 'Rs. 2500 + Service Charge :
                                                                // 250'.
                                                                if (FdateChange.Rows[fd]["Description"].ToString().Length > 0) str1 = "Rs. " + dc.Amount + " + Service Charge : " + FdateChange.Rows[fd]["schg"].ToString() + " + " + FdateChange.Rows[fd]["Description"].ToString();
                                                                else str1 = "Rs. " + dc.Amount + " + Service Charge : " + FdateChange.Rows[fd]["schg"].ToString();
                                                                dc.Description = str1;
                                                                FFareDetail.uIDateChange.Add(dc);
                                                            }
                                                        }
                                                    }


                                                    // Benefits in table 8 match on ProductClass and
                                                    // AirlineCode only, so every fare of the same class
                                                    // on the same airline gets the same amenity list.
                                                    DataTable fBenifits = dataSet1.Tables[8];
                                                    var f5 = from u in fBenifits.AsEnumerable()
                                                             where u.Field<string>("ProductClass") == FFareDetail.ProductClass.ToString() && u.Field<string>("AirlineCode") == segment.AirLineCode.ToString()
                                                             select u;
                                                    if (f5.Any())
                                                    {
                                                        if (f5.ToList().Count > 0)
                                                        {
                                                            DataTable Amenities = f5.CopyToDataTable<DataRow>();
                                                            for (int fa = 0; fa < Amenities.Rows.Count; fa++)
                                                            {
                                                                UIAmenties aa = new UIAmenties();
                                                                // The row's Description becomes BenefitDescrip
                                                                // as-is, with no amount formatting like the penalty
                                                                // texts.
                                                                aa.BenefitDescrip = Amenities.Rows[fa]["Description"].ToString();
                                                                aa.BenefitType = Amenities.Rows[fa]["BenefitType"].ToString();
                                                                FFareDetail.amenties.Add(aa);
                                                            }
                                                        }
                                                    }
                                                }
                                                // The fare is added whether or not any penalty or
                                                // benefit rows matched.
                                                segment.Sfares.Add(FFareDetail);
                                            }
                                        }
                                    }
                                    // The segment is added only after all its fares are built.
                                    // Segments keep the order of their rows in table 3.
                                    journey.flights.Add(segment);
                                }
                            }
                        }
                        // A journey is added even when it has no fares or segments, so every row
                        // of table 0 yields exactly one journey.
                        flightdata.Journeys.Add(journey);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Reached only when neither phase threw. The result then holds both the flattened
            // descriptions and the full journey hierarchy.
            return flightdata;
        }
    }
}
