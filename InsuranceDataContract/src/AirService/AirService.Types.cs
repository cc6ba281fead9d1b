/*
 * Declares the XmlSerializer shapes for an air booking SOAP schema: pricing, low-fare search,
 * availability, seat map, optional service and baggage responses, plus enums and empty placeholder
 * types. Each type's XmlTypeAttribute fixes its XML namespace; a few types such as HostToken and
 * AccountCode use the common namespace and the rest use the air namespace. Data is linked by key
 * strings rather than object references: pricing solutions reach segments through AirSegmentRef,
 * segments reach flight details through FlightDetailsRef, and seats reach optional services
 * through OptionalServiceRef, so readers join lists by matching Key values. Most amounts, dates
 * and counts stay strings and need parsing before arithmetic.
 */
namespace InsuranceDataContract.AirService {
    using System.Xml.Serialization;
    
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class AirItinerary {
        /// <summary>
        /// A null array means the response held no segments, so a loop over it needs a null check
        /// first. Each segment's Key is the value that AirSegmentRef entries elsewhere match
        /// against.
        /// </summary>
        public typeBaseAirSegment[] AirSegment { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class AirPriceResult {
        /// <summary>
        /// Pricing nests several levels: BaseAirPriceRsp.AirPriceResult[] holds
        /// AirPricingSolution[], each solution holds AirPricingInfo[], and each info inherits
        /// FareInfo[] from BaseAirPricingInfo. Reaching one fare therefore means walking every
        /// level, and any of these arrays can be null.
        /// </summary>
        public AirPricingSolution[] AirPricingSolution { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class AirPricingInfo : BaseAirPricingInfo {
        /// <summary>
        /// These entries carry only a Key string; finding the fare detail means matching that Key
        /// against FareInfo.Key in a FareInfo array such as the inherited FareInfo or
        /// BaseAvailabilitySearchRsp.FareInfoList.
        /// </summary>
        public FareInfoRef[] FareInfoRef { get; set; }
        public BookingInfo[] BookingInfo { get; set; }
        /// <summary>
        /// Tax amounts are strings; a pricing info with taxes "120" and "35.50" sums to 155.50 only
        /// after each Amount is parsed, and a null Amount has to be skipped.
        /// </summary>
        public typeTaxInfo[] TaxInfo { get; set; }
        public string FareCalc { get; set; }
        public typePassengerType[] PassengerType { get; set; }
        /// <summary>
        /// Here both change and cancel penalties are arrays, while FareInfo holds a single
        /// ChangePenalty and CancelPenalty, so the same kind of data appears with two cardinalities
        /// depending on the level it is read from.
        /// </summary>
        public typeFarePenalty[] ChangePenalty { get; set; }
        public typeFarePenalty[] CancelPenalty { get; set; }
        /// <summary>
        /// A single object that splits allowances into checked and carry-on arrays; it is null when
        /// the pricing info has no baggage element.
        /// </summary>
        public BaggageAllowances BaggageAllowances { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class AirPricingSolution : BaseAirPricingSolution {
        /// <summary>
        /// Each Journey lists its own AirSegmentRef keys and a TravelTime string, while the
        /// solution also carries a flat AirSegmentRef array; the two lists are independent and
        /// nothing here keeps them in step.
        /// </summary>
        public Journey[] Journey { get; set; }
        public AirPricingInfo[] AirPricingInfo { get; set; }
        /// <summary>
        /// Kept as strings, not bools, so any check on them has to compare text.
        /// </summary>
        public string CompleteItinerary { get; set; }
        public string Services { get; set; }
        public LegRef[] LegRef { get; set; }
        public AirSegmentRef[] AirSegmentRef { get; set; }
        public FareNote[] FareNote { get; set; }
        /// <summary>
        /// HostToken belongs to the common namespace while its container is in the air namespace; a
        /// segment's HostTokenRef string matches one of these Key values.
        /// </summary>
        public HostToken[] HostToken { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class AirSearchRsp : BaseAvailabilitySearchRsp {
        /// <summary>
        /// Items are typed only as object, so code that reads them has to test each element's
        /// runtime type before use; an unexpected element type won't surface until that test.
        /// </summary>
        public object[] Items { get; set; }
        /// <summary>
        /// Each Route holds Legs with an int Group, the same type as typeBaseAirSegment.Group, so
        /// legs and segments can be matched by equal Group values. An absent Group reads as 0,
        /// which looks the same as a real group 0.
        /// </summary>
        public Route[] RouteList { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class AirSegmentRef {
        public string Key { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class BagDetails {
        /// <summary>
        /// Restrictions nest as BagDetails → BaggageRestriction[] → Dimension[], typeWeight[] and
        /// TextInfo[]; any of these arrays may be null.
        /// </summary>
        public BaggageRestriction[] BaggageRestriction { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class BaggageAllowance {
        /// <summary>
        /// MaxWeight splits a weight into Value and Unit strings, and NumberOfPieces is text too,
        /// so a count such as "2" must be parsed before use. A null means the element was absent,
        /// not that the allowance is zero.
        /// </summary>
        public typeWeight MaxWeight { get; set; }
        public string NumberOfPieces { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class BaggageAllowanceInfo : BaseBaggageAllowanceInfo {
        /// <summary>
        /// This FareInfoRef is a plain string, while AirPricingInfo.FareInfoRef is an array of
        /// FareInfoRef objects; FareRuleKey also has a string FareInfoRef. The shared name hides
        /// three different shapes.
        /// </summary>
        public string FareInfoRef { get; set; }
        public BagDetails[] BagDetails { get; set; }
        /// <summary>
        /// TravelerType is free text here; matching it against typePassengerType.Code or
        /// SearchPassenger.Code is a plain string comparison with no normalization.
        /// </summary>
        public string TravelerType { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class BaggageAllowances {
        /// <summary>
        /// Checked and carry-on entries both derive from BaseBaggageAllowanceInfo, so their
        /// Carrier, Origin, Destination, URLInfo and TextInfo can be read through the base type;
        /// only the detail arrays differ.
        /// </summary>
        public BaggageAllowanceInfo[] BaggageAllowanceInfo { get; set; }
        public CarryOnAllowanceInfo[] CarryOnAllowanceInfo { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class BaggageRestriction {
        /// <summary>
        /// MaxWeight is an array here but a single typeWeight in BaggageAllowance, so code reading
        /// weights has to handle both shapes.
        /// </summary>
        public Dimension[] Dimension { get; set; }
        public typeWeight[] MaxWeight { get; set; }
        public TextInfo[] TextInfo { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class BaseAirPriceRsp {
        /// <summary>
        /// AirPriceRsp derives from this class and adds nothing, so these two members are all the
        /// price response carries in this declaration.
        /// </summary>
        public AirPriceResult[] AirPriceResult { get; set; }
        public AirItinerary AirItinerary { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class BaseAirPricingInfo {
        /// <summary>
        /// AirPricingInfo inherits this array and adds FareInfoRef keys beside it, so fare data can
        /// arrive inline here or by reference.
        /// </summary>
        public FareInfo[] FareInfo { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class BaseAirPricingSolution {
        /// <summary>
        /// Key identifies the solution; the price fields after it are strings holding amounts as
        /// received, so they are not parsed or checked for consistency here, and any arithmetic
        /// must parse each one and cope with null.
        /// </summary>
        public string Key { get; set; }
        public string TotalPrice { get; set; }
        public string BasePrice { get; set; }
        public string ApproximateTotalPrice { get; set; }
        public string ApproximateBasePrice { get; set; }
        public string EquivalentBasePrice { get; set; }
        public string Taxes { get; set; }
        public string Fees { get; set; }
        public string ApproximateTaxes { get; set; }
        public string ApproximateFees { get; set; }
        /// <summary>
        /// A DateTime with no null state: when the input has no QuoteDate it deserializes to
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime QuoteDate { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class BaseAvailabilitySearchRsp {
        /// <summary>
        /// LowFareSearchRsp extends AirSearchRsp, which extends this class, so a low-fare response
        /// carries these shared lists plus Items, RouteList and BrandList; AvailabilitySearchRsp
        /// derives from this class directly.
        /// </summary>
        public typeBaseAirSegment[] AirSegmentList { get; set; }
        public DistanceUnits DistanceUnits { get; set; }
        /// <summary>
        /// A segment can hold FlightDetails inline or point to entries here through
        /// FlightDetailsRef keys, so readers must look in both places to find a segment's details.
        /// </summary>
        public FlightDetails[] FlightDetailsList { get; set; }
        /// <summary>
        /// FareInfoRef keys in pricing data resolve against this list by matching FareInfo.Key.
        /// </summary>
        public FareInfo[] FareInfoList { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class BaseBaggageAllowanceInfo {
        /// <summary>
        /// Shared by checked and carry-on allowances; Carrier, Origin and Destination are strings
        /// that scope an allowance to one carrier and city pair.
        /// </summary>
        public URLInfo[] URLInfo { get; set; }
        public TextInfo[] TextInfo { get; set; }
        public string Carrier { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class BaseReq : object, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Only the protected RaisePropertyChanged below fires this event; the auto-properties in
        /// this file never call it.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the handler into a local before the null check means a subscriber that detaches
        /// between the check and the call can't turn the delegate null and cause a
        /// NullReferenceException.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // The event's sender is this instance, and the argument carries the property name
                // exactly as the caller passed it; nothing checks that the name exists.
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class BaseRsp : object, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// A separate event from BaseReq's; the two base classes share no code, so subscribing to
        /// one never sees changes raised by the other.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The same local-copy pattern as in BaseReq keeps the null check and the invocation on one
        /// delegate instance.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class Brand {
        /// <summary>
        /// Brands are listed once in LowFareSearchRsp.BrandList and attached to fares through
        /// FareInfo.Brand; Key, BrandID and BrandTier are all strings, and nothing here states
        /// which one links a fare to a list entry.
        /// </summary>
        public string Carrier { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Text and Title both hold typeTextElement items whose Type string tells entries apart;
        /// either array may be null.
        /// </summary>
        public typeTextElement[] Text { get; set; }
        public string BrandID { get; set; }
        public string Key { get; set; }
        public string BrandTier { get; set; }
        public typeTextElement[] Title { get; set; }
        public ImageLocation[] ImageLocation { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class CarryOnAllowanceInfo : BaseBaggageAllowanceInfo {
        /// <summary>
        /// Carry-on entries hold their restrictions one level deeper than checked bags, in
        /// CarryOnDetails → BaggageRestriction[], instead of BagDetails.
        /// </summary>
        public CarryOnAllowanceInfoCarryOnDetails[] CarryOnDetails { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class CarryOnAllowanceInfoCarryOnDetails {
        public BaggageRestriction[] BaggageRestriction { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class Characteristic1 {
        /// <summary>
        /// Facility.Characteristic holds an array of these per seat; both members are plain strings
        /// compared as text.
        /// </summary>
        public string Value { get; set; }
        public string PADISCode { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class CodeshareInfo {
        /// <summary>
        /// OperatingCarrier and OperatingFlightNumber sit beside a Value string; the segment's
        /// CodeshareInfo is null when the element is absent.
        /// </summary>
        public string OperatingCarrier { get; set; }
        public string OperatingFlightNumber { get; set; }
        public string Value { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class Dimension {
        public string Value { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class Endorsement {
        public string Value { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class Facility {
        /// <summary>
        /// Type and Availability are enums whose first members are Seat and Available, so a
        /// facility with these elements missing reads as an available seat. Any text other than a
        /// declared member name makes XmlSerializer fail the whole deserialization.
        /// </summary>
        public typeFacility Type { get; set; }
        public typeSeatAvailability Availability { get; set; }
        public Characteristic1[] Characteristic { get; set; }
        public string SeatCode { get; set; }
        /// <summary>
        /// A string matched against OptionalService.Key in the same SeatMapRsp's OptionalServices
        /// to find a seat's price.
        /// </summary>
        public string OptionalServiceRef { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class FareInfo : BaseFareInfo {
        /// <summary>
        /// Key is what FareInfoRef entries elsewhere match; FareRuleKey bundles its own
        /// FareInfoRef, ProviderCode and Value strings.
        /// </summary>
        public string Key { get; set; }
        public FareRuleKey FareRuleKey { get; set; }
        /// <summary>
        /// Amount and TaxAmount are strings, so a fare of "4500" with tax "810" totals 5310 only
        /// after both are parsed; a null in either means the element was absent.
        /// </summary>
        public string Amount { get; set; }
        public string PassengerTypeCode { get; set; }
        public string FareBasis { get; set; }
        /// <summary>
        /// Each surcharge has only an Amount string; summing "100" and "50" gives 150 after parsing
        /// each, with a null array meaning no surcharges.
        /// </summary>
        public FareSurcharge[] FareSurcharge { get; set; }
        public BaggageAllowance BaggageAllowance { get; set; }
        public Brand Brand { get; set; }
        public FareTicketDesignator[] FareTicketDesignator { get; set; }
        public Endorsement[] Endorsement { get; set; }
        public string BulkTicket { get; set; }
        /// <summary>
        /// Single penalties here, unlike the arrays on AirPricingInfo; either may be null when the
        /// fare has no penalty element.
        /// </summary>
        public typeFarePenalty CancelPenalty { get; set; }
        public string CarCode { get; set; }
        public typeFarePenalty ChangePenalty { get; set; }
        public Commission Commission { get; set; }
        /// <summary>
        /// DepartureDate, EffectiveDate, NotValidAfter, NotValidBefore and TravelDate are all
        /// strings, unlike QuoteDate, so comparing them with dates requires parsing their text
        /// first.
        /// </summary>
        public string DepartureDate { get; set; }
        public string Destination { get; set; }
        public string EffectiveDate { get; set; }
        public string ElStat { get; set; }
        public string FareAttributes { get; set; }
        public string FareFamily { get; set; }
        public FareRulesFilter FareRulesFilter { get; set; }
        public string NegotiatedFare { get; set; }
        public string NotValidAfter { get; set; }
        public string NotValidBefore { get; set; }
        public string Origin { get; set; }
        public string PrivateFare { get; set; }
        /// <summary>
        /// NegotiatedFare, PrivateFare and PromotionalFare are strings rather than bools, so tests
        /// on them compare text.
        /// </summary>
        public string PromotionalFare { get; set; }
        public string PseudoCityCode { get; set; }
        public string SupplierCode { get; set; }
        public string TaxAmount { get; set; }
        public string TourCode { get; set; }
        public string TravelDate { get; set; }
        public string Value { get; set; }
        public string WaiverCode { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class FareInfoRef {
        public string Key { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class FareRuleKey {
        public string FareInfoRef { get; set; }
        public string ProviderCode { get; set; }
        public string Value { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class FareSurcharge {
        /// <summary>
        /// Amount is text; see FareInfo.FareSurcharge for how several are combined.
        /// </summary>
        public string Amount { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class FareTicketDesignator {
        public string Value { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class FeeApplication {
        /// <summary>
        /// Code and Value are both free strings; OptionalService holds at most one FeeApplication.
        /// </summary>
        public string Code { get; set; }
        public string Value { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class FlightDetails {
        /// <summary>
        /// Matched by FlightDetailsRef.Key from segments; the terminal and time fields stay as
        /// received strings with no time-zone handling here.
        /// </summary>
        public string Key { get; set; }
        public string OriginTerminal { get; set; }
        public string DestinationTerminal { get; set; }
        public string DepartureTime { get; set; }
        public string ArrivalTime { get; set; }
        public string Equipment { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class FlightDetailsRef {
        public string Key { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class HostToken {
        /// <summary>
        /// Key is what typeBaseAirSegment.HostTokenRef matches; Value is carried through unchanged.
        /// </summary>
        public string Key { get; set; }
        public string Value { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class Journey {
        /// <summary>
        /// A journey groups segments only by reference keys; TravelTime is a string, not a
        /// TimeSpan.
        /// </summary>
        public AirSegmentRef[] AirSegmentRef { get; set; }
        public string TravelTime { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class Leg {
        /// <summary>
        /// Group is an int, so a missing Group reads as 0; see RouteList for matching legs to
        /// segments.
        /// </summary>
        public int Group { get; set; }
        public string Destination { get; set; }
        public string Origin { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class LowFareSearchRsp : AirSearchRsp {
        /// <summary>
        /// BrandList is the response-level pool that FareInfo.Brand entries belong to; CurrencyType
        /// is one string for the whole response, separate from the price strings of each solution.
        /// </summary>
        public Brand[] BrandList { get; set; }
        public string CommandHistory { get; set; }
        public string CurrencyType { get; set; }
        /// <summary>
        /// TraceId and TransactionId are response strings with no parsing.
        /// </summary>
        public string TraceId { get; set; }
        public string TransactionId { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class Name {
        /// <summary>
        /// First, Last and Prefix are separate strings; nothing here joins them or handles a null
        /// part.
        /// </summary>
        public string First { get; set; }
        public string Last { get; set; }
        public string Prefix { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class OptionalService {
        /// <summary>
        /// Key is the target of Facility.OptionalServiceRef; SSRCode and ServiceSubCode are strings
        /// compared as text.
        /// </summary>
        public string Key { get; set; }
        public string SSRCode { get; set; }
        public string ServiceSubCode { get; set; }
        public FeeApplication FeeApplication { get; set; }
        public string CreateDate { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// BasePrice and Taxes are strings, so a service priced at "500" with taxes "90" costs 590
        /// only after both are parsed.
        /// </summary>
        public string BasePrice { get; set; }
        public string Taxes { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class OptionalServices {
        /// <summary>
        /// The same wrapper is used by SeatMapRsp and AirMerchandisingOfferAvailabilityRsp; a null
        /// array means no services were offered.
        /// </summary>
        public OptionalService[] OptionalService { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class Route {
        /// <summary>
        /// Key is a string identifier for the route; its legs carry Group numbers shared with
        /// segments.
        /// </summary>
        public Leg[] Leg { get; set; }
        public string Key { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class Row {
        /// <summary>
        /// Number is text, so seat rows sort as strings unless parsed: "10" comes before "9" in an
        /// ordinal sort.
        /// </summary>
        public Facility[] Facility { get; set; }
        public string Number { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class Rows {
        /// <summary>
        /// SegmentRef matches typeBaseAirSegment.Key in SeatMapRsp.AirSegment, so each Rows entry
        /// belongs to one segment. A seat map is read as Rows → Row → Facility, and a seat's price
        /// is found through its OptionalServiceRef.
        /// </summary>
        public string SegmentRef { get; set; }
        public Row[] Row { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class SearchPassenger {
        /// <summary>
        /// Age is a string, so an age limit check needs parsing, and a null Age means the element
        /// was absent; Key and BookingTravelerRef are separate identifiers.
        /// </summary>
        public string Code { get; set; }
        public string Age { get; set; }
        public string BookingTravelerRef { get; set; }
        public string Key { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class SearchTraveler {
        /// <summary>
        /// BookingTravelerRef is the link to the matching SearchPassenger.BookingTravelerRef; Name
        /// is null when the traveler has no name element.
        /// </summary>
        public string BookingTravelerRef { get; set; }
        public string Code { get; set; }
        public string Gender { get; set; }
        public Name Name { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class SeatMapRsp {
        /// <summary>
        /// AirSegment, OptionalServices and Rows are read together: rows point to segments by key
        /// and seats point to services by key.
        /// </summary>
        public typeBaseAirSegment[] AirSegment { get; set; }
        public OptionalServices OptionalServices { get; set; }
        public Rows[] Rows { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class TextInfo {
        /// <summary>
        /// Text is a plain string array, one entry per text element.
        /// </summary>
        public string[] Text { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class typeBaseAirSegment {
        /// <summary>
        /// Key is matched by AirSegmentRef.Key and by Rows.SegmentRef; Group is an int shared with
        /// Leg.Group.
        /// </summary>
        public string Key { get; set; }
        public int Group { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        /// <summary>
        /// Distance is a string, so it needs parsing, and it carries no unit of its own.
        /// </summary>
        public string Distance { get; set; }
        public FlightDetailsRef[] FlightDetailsRef { get; set; }
        public string Carrier { get; set; }
        public string FlightNumber { get; set; }
        /// <summary>
        /// AirAvailInfo has no members in this declaration, so only the count of entries is
        /// available from it.
        /// </summary>
        public AirAvailInfo[] AirAvailInfo { get; set; }
        /// <summary>
        /// DepartureTime, ArrivalTime, FlightTime and TravelTime are strings with no parsing, so
        /// durations and time zones must be worked out by the reader.
        /// </summary>
        public string DepartureTime { get; set; }
        public string ArrivalTime { get; set; }
        public string FlightTime { get; set; }
        public string Equipment { get; set; }
        /// <summary>
        /// ChangeOfPlane, LinkAvailability and OptionalServicesIndicator are bools, so a missing
        /// element reads as false with no way to tell it from an explicit false.
        /// </summary>
        public bool ChangeOfPlane { get; set; }
        public string ParticipantLevel { get; set; }
        public bool LinkAvailability { get; set; }
        public string AvailabilitySource { get; set; }
        public string AvailabilityDisplayType { get; set; }
        /// <summary>
        /// Inline FlightDetails and FlightDetailsRef keys can both appear on a segment; see
        /// FlightDetailsList.
        /// </summary>
        public FlightDetails[] FlightDetails { get; set; }
        public string PolledAvailabilityOption { get; set; }
        public bool OptionalServicesIndicator { get; set; }
        public string ClassOfService { get; set; }
        public string TravelTime { get; set; }
        public string ProviderCode { get; set; }
        /// <summary>
        /// A string matched against HostToken.Key in the pricing solution's HostToken array.
        /// </summary>
        public string HostTokenRef { get; set; }
        public CodeshareInfo CodeshareInfo { get; set; }
        public string SupplierCode { get; set; }
    }
    
    /// <summary>
    /// XmlSerializer writes and reads these by member name, so renaming a member changes the XML it
    /// accepts and reordering it changes only the underlying ints.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public enum typeCommissionLevel {
        Recalled,
        Fare,
        Penalty
    }
    
    /// <summary>
    /// Any text that matches no member name here makes deserialization of the enclosing object fail
    /// instead of falling back to a default.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public enum typeCommissionModifier {
        FarePercent,
        FareAmount,
        CommissionAmount,
        LessStandardCommission,
        StandardPlusSupplementaryPercent,
        SupplementaryPercent,
        SupplementaryAmount
    }
    
    /// <summary>
    /// Flat is member 0, so a field of this type that is never set reads as Flat.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public enum typeCommissionType {
        Flat,
        PercentBase,
        PercentTotal
    }
    
    /// <summary>
    /// Single-letter member names are matched against the XML text exactly and case-sensitively.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public enum typeElementStatus {
        A,
        M,
        C
    }
    
    /// <summary>
    /// Seat is the only member, so any other facility type in the XML fails deserialization, and an
    /// absent type reads as Seat.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public enum typeFacility {
        Seat
    }
    
    /// <summary>
    /// Declared in this order, so the underlying ints run from TRACE as 0 to FATAL as 5, and a
    /// numeric comparison follows that order.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public enum typeLoggingLevel {
        TRACE,
        DEBUG,
        INFO,
        WARN,
        ERROR,
        FATAL
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class typePassengerType {
        /// <summary>
        /// Code is the passenger type string; AirPricingInfo holds an array of these per pricing
        /// info.
        /// </summary>
        public string Code { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class typePaymentCard : object, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Declares its own PropertyChanged event, separate from those of BaseReq and BaseRsp.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The local copy keeps the null check and the invocation on the same delegate, so a
        /// concurrent unsubscribe can't cause a NullReferenceException between them.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Available is the only member, so any other availability text fails deserialization and an
    /// absent value reads as Available.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public enum typeSeatAvailability {
        Available
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class typeTaxInfo {
        /// <summary>
        /// Amount is a string; see AirPricingInfo.TaxInfo for summing several.
        /// </summary>
        public string Amount { get; set; }
    }
    
    /// <summary>
    /// Unknown is member 0, so an unset value of this type reads as Unknown.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public enum typeTCRStatus {
        Unknown,
        Confirmed,
        Refunded,
        Exchanged,
        Cancelled,
        Pending
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class typeTextElement {
        /// <summary>
        /// Value holds the text and Type distinguishes entries in Brand.Text and Brand.Title.
        /// </summary>
        public string Value { get; set; }
        public string Type { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class typeWeight {
        /// <summary>
        /// Value and Unit are separate strings; a weight is usable only after Value is parsed and
        /// Unit is checked.
        /// </summary>
        public string Value { get; set; }
        public string Unit { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class URLInfo {
        /// <summary>
        /// URL and Text are independent arrays; nothing here ties an entry in one to the entry at
        /// the same index in the other.
        /// </summary>
        public string[] URL { get; set; }
        public string[] Text { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AccountCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AdditionalInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AddlBookingCodeInformation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AgentAction { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirAvailInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirAvailInfoFareTokenInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirBaseReq { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirExchangeEligibilityReq { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirExchangeEligibilityRsp { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirItinerarySolution { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirMerchandisingOfferAvailabilityRsp { public OptionalServices OptionalServices { get; set; } }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirPriceRsp : BaseAirPriceRsp { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirRefundBundle { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirRefundInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirRefundModifiers { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirRefundQuoteReq { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirRefundQuoteRsp { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirReservationLocatorCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirSearchModifiers { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirSearchReq { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirSeatAssignment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirSolution { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class Alliance { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AlternateLocationDistanceRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class APISRequirements { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AvailabilitySearchRsp : BaseAvailabilitySearchRsp { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class BaseAirExchangeMultiQuoteReq { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class BaseAirExchangeQuoteReq { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class BaseAirPriceReq { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class BaseCreateReservationReq { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class BaseCreateWithFormOfPaymentReq { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class BaseFareInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class BaseLowFareSearchReq { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class BaseSearchReq { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class BaseSearchRsp { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class BookingCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class BookingCodeInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BookingTraveler { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class BrandingInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class BundledService { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CabinClass { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class CardRestriction { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Carrier { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class Connection { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ContractCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class DiscountCard { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class Document { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class Embargo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class EMD { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ErrorInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ETR { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class FareDisplayRule { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class FareNote { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class FarePricing { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class FareRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class FareRemarkRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class FareRestriction { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class FareRuleCategory { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class FareType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class FlightType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class FormattedTextTextType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FormOfPayment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class GroupedOption { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class GroupedOptionInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ImageLocation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class IncludedInBase { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class LegRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class Location { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class LoyaltyCard { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class MediaItem { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class NextResultReference { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class OperatedBy { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class OptionalServiceApplicationLimitType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class OptionalServicesOptionalServicesTotal { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class OTHType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class PassengerSeatPrice { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Payment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class PaymentRestriction { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class PenaltyFareInformation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class PersonalGeography { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PointOfSale { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class PreferredCabins { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class PriceChangeType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class PriceRange { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class PromoCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class Provider { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ProviderReservationInfoRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class RailCoachDetails { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class RefundRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class Remark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class RequiredField { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ResponseMessage { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class Rules { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class SearchSpecificAirSegment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class SeatAssignment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class SeatAttribute { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class SeatInformation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class SeatInformationRating { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class Segment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class SegmentRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ServiceAssociationsApplicableSegment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ServiceData { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ServiceGroup { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ServiceInfo { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest1 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest10 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest13 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest14 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest15 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest16 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest17 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest18 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest19 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest2 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest20 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest21 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest22 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest23 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest24 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest25 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest3 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest4 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest5 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest6 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest7 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest8 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest9 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse1 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse10 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse13 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse14 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse15 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse16 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse17 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse18 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse19 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse2 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse20 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse21 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse22 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse23 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse24 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse25 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse3 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse4 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse5 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse6 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse7 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse8 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse9 { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ServiceRuleType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ServiceRuleTypeApplicationLevel { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ServiceRuleTypeApplicationRules { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ServiceRuleTypeModifyRules { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ServiceRuleTypeModifyRulesModifyRule { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ServiceRuleTypeSecondaryTypeRule { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class ServiceSubGroup { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class SplitTicketingSearch { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class SponsoredFltInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SupplierLocator { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class TaxDetail { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class TicketingCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class TourCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeAnchorFlightData { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeApplicableSegment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeAssessIndicator { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeATPCOGlobalIndicator { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeCarrierCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeDefaultBrandDetail { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeDistance { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeErrorInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeEticketability { }
    /// <summary>
    /// Anytime is the only member, so any other penalty-applies text fails deserialization, and an
    /// unset value reads as Anytime.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public enum typeFarePenaltyPenaltyApplies { Anytime }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeFareSearchOption { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeFaresIndicator { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeFareTripType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeFeeInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeFeeInfoTaxInfoRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeFlexibleTimeSpec { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeIgnoreStopOver { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeKeyBasedReference { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeLocation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeMealService { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeMileOrRouteBasedFare { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typePosition { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typePrivateFare { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeProduct { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeProviderReservationSpecificInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typePurchaseWindow { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeRailPricingSolution { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeRemarkWithTravelerRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeResidency { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeRowLocation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeSearchLocation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeSegmentRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeTicketFailureInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeTimeSpec { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class typeUnitWeight { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class UpsellBrand { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class URL { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class WaiverCode { }
}
