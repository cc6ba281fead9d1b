/*
 * Shapes flight search results. FlightList holds one-way results as FlightEnquiryDetail, round
 * trips as onward and return JourneyDetail pairs, and side lists of fare descriptions, per-airline
 * fares, coupons and sectors. A JourneyDetail gathers its AvailabilitySegment flights, each with
 * per-passenger FareDetail entries, plus journey-level fare lists. A second set, FlightData and
 * its children, describes an enquiry with int JourneyNo and SectorIndex and with fares nested both
 * per journey and per segment. Nearly every value is a string, so whoever reads a number or date
 * parses it.
 */
using System.Collections.Generic;

namespace InsuranceDataContract
{
    // Search results the controllers build from the enquiry result sets and return as JSON.
    public class FlightList
    {
        public bool RetryHit { get; set; }
        public string Coupon { get; set; }
        public List<FlightEnquiryDetail> oneway { get; set; }
        public List<RoundTrip> roundTrips { get; set; }
        public List<FareDescription> fareDescriptions { get; set; }
        public List<MinAirlineFares> minAirlines { get; set; }
        public List<AirlineCoupon> coupons { get; set; }
        public List<SectorClass> sectors { get; set; }
        /// <summary>
        /// Error is a string alongside the result lists. Nothing in the class clears the lists when
        /// it is set, so both can be present at once.
        /// </summary>
        public string Error { get; set; }
    }
    /// <summary>
    /// The filter options travel in the same object as the availabilities they apply to. Either
    /// list is null when unset.
    /// </summary>
    public class FlightEnquiryDetail
    {
        public List<Availability> availabilities { get; set; }
        public List<FlightResultFilter> resultFilters { get; set; }
    }
    public class Availability
    {
        public JourneyDetail journey { get; set; }
    }
    /// <summary>
    /// JourneyNo and SectorIndex are strings here but int in FlightDataJourney, so copying between
    /// the two needs a parse. MinSTD and MaxSTA are text here too.
    /// </summary>
    public class JourneyDetail
    {
        public string JourneyNo { get; set; }
        public string Sector { get; set; }
        public string SectorIndex { get; set; }
        public string TotalFlyingHours { get; set; }
        public string TotalFlightHours { get; set; }
        public string TotalLayoverHours { get; set; }
        public string MaxSTA { get; set; }
        public string MinSTD { get; set; }
        public List<AvailabilitySegment> flights { get; set; }
        /// <summary>
        /// fares and totalFares are separate lists, each row carrying its own JourneyNo. Nothing
        /// here keeps them in step with flights.
        /// </summary>
        public List<JourneyFare> fares { get; set; }
        public List<TotalJourneyFare> totalFares { get; set; }
    }
    /// <summary>
    /// Journey-wide values such as JourneyNo, EnquiryNo and the total hours are repeated on each
    /// segment next to the flight's own fields. FarePrices is a list of raw strings kept beside the
    /// structured fares list.
    /// </summary>
    public class AvailabilitySegment
    {
        public string Id { get; set; }
        public string JourneyNo { get; set; }
        public string Leg { get; set; }
        public string AirLineCode { get; set; }
        public string Provider { get; set; }
        public string ValiDatingCarrier { get; set; }
        public string TripId { get; set; }
        public string JNo { get; set; }
        public string AirLineName { get; set; }
        public string Vendor { get; set; }
        public string MarketingCarrier { get; set; }
        public string OperatingCarrier { get; set; }
        public string FlightIdentification { get; set; }
        public string EQ { get; set; }
        public string Distance { get; set; }
        public string Stops { get; set; }
        public string Tot_Dur { get; set; }
        public string Currency { get; set; }
        public string ReviewsCount { get; set; }
        public string OrgDestFrom { get; set; }
        public string OrgDestTo { get; set; }
        public string Sector { get; set; }
        public string Trip { get; set; }
        public string AvailableSeats { get; set; }
        public string DepartureLocation { get; set; }
        public string DepAirportCode { get; set; }
        public string DepAirportName { get; set; }
        public string DepartureCityName { get; set; }
        public string DepartureTerminal { get; set; }
        public string Departure_Date { get; set; }
        public string DepartureTime { get; set; }
        public string ArrivalLocation { get; set; }
        public string ArrAirportCode { get; set; }
        public string ArrAirportName { get; set; }
        public string ArrivalCityName { get; set; }
        public string ArrivalTerminal { get; set; }
        public string Arrival_Date { get; set; }
        public string ArrivalTime { get; set; }
        public string ORGNLFlightKey { get; set; }
        public string ORGNJourneyKey { get; set; }
        public string FareBasis { get; set; }
        public string EnquiryNo { get; set; }
        public string TotalFlyingHours { get; set; }
        public string TotalLayoverHours { get; set; }
        public string TotalFlightHours { get; set; }
        public List<string> FarePrices { get; set; }
        public List<FareDetail> fares { get; set; }
        public List<AllianceMaster> Alliances { get; set; }
        public List<InbuiltBaggage> Baggage { get; set; }
    }
    /// <summary>
    /// Pairs an onward and a return JourneyDetail under one FareBasisCode for the pair. Either side
    /// is null when unset.
    /// </summary>
    public class RoundTrip
    {
        public string FareBasisCode { get; set; }
        public JourneyDetail onwardJourney { get; set; }
        public JourneyDetail returnJourney { get; set; }
    }
    /// <summary>
    /// All amounts are strings, TotalFare included. Nothing here recomputes TotalFare from
    /// FarePrice, Tax, Discount, the commission and the service charges, so the parts and the total
    /// are kept exactly as given. IsRoundTrip is text, not bool.
    /// </summary>
    public class FareDetail
    {
        public string FareID { get; set; }
        public string PaxType { get; set; }
        public string ClassOfService { get; set; }
        public string FareBasisCode { get; set; }
        public string ProductClass { get; set; }
        public string RuleNumber { get; set; }
        public string ORGNLFareKey { get; set; }
        public string AvailableSeats { get; set; }
        public string FarePrice { get; set; }
        public string Tax { get; set; }
        public string PromoCode { get; set; }
        public string PromoDiscount { get; set; }
        public string CommAmountBasic { get; set; }
        public string CommAmountYQ { get; set; }
        public string Discount { get; set; }
        public string CommAmount { get; set; }
        public string ServiceCharge { get; set; }
        public string ServiceChargeGST { get; set; }
        public string GST { get; set; }
        public string TDS { get; set; }
        public string TotalFare { get; set; }
        public string IsRoundTrip { get; set; }
        /// <summary>
        /// Cancellation and date-change rules are kept per fare, each as an Amount with a Minhours
        /// to Maxhours window, all as text.
        /// </summary>
        public List<UICancellation> uICancellations { get; set; }
        public List<UIDateChange> uIDateChange { get; set; }
        public List<UIAmenties> amenties { get; set; }
    }
    /// <summary>
    /// UICancellation and UIDateChange have the same four fields but are distinct types, so a list
    /// of one cannot be assigned where the other is expected.
    /// </summary>
    public class UICancellation
    {
        public string Amount { get; set; }
        public string Maxhours { get; set; }
        public string Minhours { get; set; }
        public string Description { get; set; }
    }
    public class UIDateChange
    {
        public string Amount { get; set; }
        public string Maxhours { get; set; }
        public string Minhours { get; set; }
        public string Description { get; set; }
    }
    public class UIAmenties
    {
        public string BenefitType { get; set; }
        public string BenefitDescrip { get; set; }
    }
    /// <summary>
    /// FareDescId is an int here but a string on FlightDataJourneyFare. Matching the two needs a
    /// conversion, for example 12 against "12".
    /// </summary>
    public class FareDescription
    {
        public int FareDescId { get; set; }
        public string Airlinecode { get; set; }
        public string FareName { get; set; }
        public string FareType { get; set; }
        public string Description { get; set; }
    }
    /// <summary>
    /// Count is an int held apart from FilterValues, and nothing here keeps it equal to
    /// FilterValues.Count.
    /// </summary>
    public class FlightResultFilter
    {
        public string FilterType { get; set; }
        public string KeyField { get; set; }
        public string SearchBoxType { get; set; }
        public string CheckedClassname { get; set; }
        public string UnCheckedClassname { get; set; }
        public int Count { get; set; }
        public List<FlightFilterValue> FilterValues { get; set; }
    }
    public class FlightFilterValue
    {
        public string FilterValue { get; set; }
        public string Code { get; set; }
    }
    /// <summary>
    /// Fare is text while SortOrder is an int, so ordering by SortOrder needs no parsing but
    /// ordering by Fare does. Compared as text, "900" sorts after "1200" because '9' is greater
    /// than '1'.
    /// </summary>
    public class MinAirlineFares
    {
        public string AirlineCode { get; set; }
        public string AirLineName { get; set; }
        public string Sector { get; set; }
        public string Fare { get; set; }
        public int SortOrder { get; set; }
    }
    public class FareGroup
    {
        public List<FlightGroup> flightGroups { get; set; }
        public List<FlightResultFilter> resultFilters { get; set; }
    }
    /// <summary>
    /// JourneyFare and JourneyCount are strings summarizing the journeys list. Nothing here
    /// recomputes them from it.
    /// </summary>
    public class FlightGroup
    {
        public string AirLineCode { get; set; }
        public string AirlineName { get; set; }
        public string Sector { get; set; }
        public string JourneyFare { get; set; }
        public string JourneyCount { get; set; }
        public List<JourneyDetail> journeys { get; set; }
    }

    #region Enquiry details
    /// <summary>
    /// Fares are nested twice: per journey through FlightDataTotalJourneyFare and its Jfares, and
    /// per segment through Sfares on each FlightDataSegment.
    /// </summary>
    public class FlightData
    {
        public List<FlightDataJourney> Journeys { get; set; }
        public List<FareDescription> FareDescriptions { get; set; }
    }
    public class FlightDataJourney
    {
        public int JourneyNo { get; set; }
        public string Sector { get; set; }
        public int SectorIndex { get; set; }
        public string TotalFlightHours { get; set; }
        public string TotalLayoverHours { get; set; }
        public string TotalFlyingHours { get; set; }
        public string MinSTD { get; set; }
        public string MaxSTA { get; set; }
        public List<FlightDataSegment> flights { get; set; }
        public List<FlightDataTotalJourneyFare> totalFares { get; set; }
    }
    /// <summary>
    /// LinkedJFareIds here, and LinkedSFareIds on each Jfare, are single strings rather than lists.
    /// These types do not fix how any ids inside them are laid out.
    /// </summary>
    public class FlightDataTotalJourneyFare
    {
        public int JourneyNo { get; set; }
        public string JourneyFare { get; set; }
        public string Vendor { get; set; }
        public string LinkedJFareIds { get; set; }
        public List<FlightDataJourneyFare> Jfares { get; set; }
    }
    public class FlightDataJourneyFare
    {
        public string FareId { get; set; }
        public string FareDescId { get; set; }
        public string PaxType { get; set; }
        public string PaxCount { get; set; }
        public string ProductClass { get; set; }
        public string FarePrice { get; set; }
        public string Tax { get; set; }
        public string Discount { get; set; }
        public string PromoCode { get; set; }
        public string PromoDiscount { get; set; }
        public string CommAmount { get; set; }
        public string ServiceCharge { get; set; }
        public string GST { get; set; }
        public string TotalFare { get; set; }
        public string IsRoundTrip { get; set; }
        public string LinkedSFareIds { get; set; }
    }
    /// <summary>
    /// Shares most property names with AvailabilitySegment, so values can be copied across by name.
    /// Its fare list, however, is called Sfares rather than fares.
    /// </summary>
    public class FlightDataSegment
    {
        public string Id { get; set; }
        public string EnquiryNo { get; set; }
        public string JourneyNo { get; set; }
        public string Sector { get; set; }
        public string Provider { get; set; }
        public string Vendor { get; set; }
        public string AirLineCode { get; set; }
        public string AirLineName { get; set; }
        public string MarketingCarrier { get; set; }
        public string OperatingCarrier { get; set; }
        public string ValiDatingCarrier { get; set; }
        public string FlightIdentification { get; set; }
        public string EQ { get; set; }
        public string Distance { get; set; }
        public string Stops { get; set; }
        public string Tot_Dur { get; set; }
        public string Currency { get; set; }
        public string ReviewsCount { get; set; }
        public string OrgDestFrom { get; set; }
        public string OrgDestTo { get; set; }
        public string DepAirportCode { get; set; }
        public string DepAirportName { get; set; }
        public string DepartureCityName { get; set; }
        public string DepartureLocation { get; set; }
        public string DepartureTerminal { get; set; }
        public string Departure_Date { get; set; }
        public string DepartureTime { get; set; }
        public string ArrAirportCode { get; set; }
        public string ArrAirportName { get; set; }
        public string ArrivalCityName { get; set; }
        public string ArrivalLocation { get; set; }
        public string ArrivalTerminal { get; set; }
        public string Arrival_Date { get; set; }
        public string ArrivalTime { get; set; }
        public List<AllianceMaster> Alliances { get; set; }
        public List<InbuiltBaggage> Baggage { get; set; }
        public List<FareDetail> Sfares { get; set; }
    }
    #endregion

    #region Result-set rows
    // Filled by Utilities.ConvertDataTable (or from JSON of the table); the properties are the
    // columns the code reads from these rows.
    public class JourneyFare
    {
        /// <summary>
        /// Both fields are text. JourneyNo is the only value linking a row to its JourneyDetail.
        /// </summary>
        public string JourneyNo { get; set; }
        public string TotalFare { get; set; }
    }
    /// <summary>
    /// FareIds is one string, not a list. JourneyFare is text and needs parsing before any sum or
    /// comparison.
    /// </summary>
    public class TotalJourneyFare
    {
        public string JourneyNo { get; set; }
        public string JourneyFare { get; set; }
        public string FareIds { get; set; }
        public string Vendor { get; set; }
    }
    /// <summary>
    /// AllianceMaster and InbuiltBaggage carry FlightEnquiryDetailId as their only link back to the
    /// enquiry row they belong to. InbuiltBaggage reads no other column.
    /// </summary>
    public class AllianceMaster
    {
        public string FlightEnquiryDetailId { get; set; }
        public string AllianceName { get; set; }
    }
    public class InbuiltBaggage
    {
        public string FlightEnquiryDetailId { get; set; }
    }
    /// <summary>
    /// IsActive is a string, so an active check compares text rather than testing a bool.
    /// </summary>
    public class AirlineCoupon
    {
        public string AirlineCode { get; set; }
        public string CouponCode { get; set; }
        public string Description { get; set; }
        public string IsActive { get; set; }
    }
    public class SectorClass
    {
        public string Sector { get; set; }
        public string SectorIndex { get; set; }
    }
    /// <summary>
    /// Amount, Hours and IsDomestic are all text, so any threshold check on Hours or Amount has to
    /// parse them first.
    /// </summary>
    public class Cancellation
    {
        public string Sector { get; set; }
        public string IsDomestic { get; set; }
        public string Amount { get; set; }
        public string Hours { get; set; }
        public string Type { get; set; }
        public string ClassName { get; set; }
        public string Description { get; set; }
    }
    public class Baggage
    {
        public string Sector { get; set; }
        public string IsDomestic { get; set; }
        public string Dimension { get; set; }
        public string EffectiveDate { get; set; }
        public string Type { get; set; }
    }
    #endregion
}
