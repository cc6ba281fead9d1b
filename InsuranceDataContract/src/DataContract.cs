/*
 * Plain data classes describe the XML messages of a booking and seat service: a booking with
 * passengers, journeys, segments and fares; price-itinerary response wrappers; a seat-availability
 * request and response; and seat-assignment requests. None of the classes has any behaviour, and
 * every member is a public auto-property with no initializer, so every list and object starts out
 * null until a caller sets it. XmlSerializer attributes control the element names, the namespaces
 * and how nulls are written. Most counts, amounts, flags and some timestamps are stored as
 * strings, and these classes never parse them. Two request envelopes, GetSeatAvailabilityRequest
 * and AssignSeatsRequest, wrap a payload element in a second namespace next to session and enquiry
 * fields.
 */
using InsuranceDataContract.AirService;
using System;
using System.Collections.Generic;
namespace InsuranceDataContract
{
    /// <summary>
    /// Holds per-passenger summary values as text; BalanceDue and TotalCost are not parsed here, so
    /// any arithmetic on them has to convert them first.
    /// </summary>
    public class PassengerInfo
    {
        public string PassengerId { get; set; }

        public string State { get; set; }

        public string BalanceDue { get; set; }

        public string Gender { get; set; }

        /// <summary>
        /// Because IsNullable is true, XmlSerializer writes a null Nationality as an empty element
        /// with xsi:nil="true" instead of leaving it out, and reads such an element back as null;
        /// every property in these classes marked this way behaves the same.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string Nationality { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string ResidentCountry { get; set; }

        public string TotalCost { get; set; }

        public string WeightCategory { get; set; }
    }

    /// <summary>
    /// DOB is a non-nullable DateTime, so it is always written; if it was never set, it goes out as
    /// DateTime.MinValue, 0001-01-01T00:00:00.
    /// </summary>
    public class PassengerTypeInfo
    {
        public string PassengerId { get; set; }

        public string State { get; set; }

        public DateTime DOB { get; set; }

        public string PaxType { get; set; }
    }

    /// <summary>
    /// Holds one passenger record with nested programs, names, infant, fees, addresses, travel
    /// documents and bags; most reference-typed members are nillable, so readers should expect null
    /// for any of them.
    /// </summary>
    public class Passenger
    {
        /// <summary>
        /// LPassengerId and PassengerID are separate properties that map to separate elements, so
        /// setting one leaves the other untouched.
        /// </summary>
        public string LPassengerId { get; set; }

        public string State { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public PassengerPrograms PassengerPrograms { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string CustomerNumber { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string PassengerNumber { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string FamilyNumber { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string PaxDiscountCode { get; set; }

        /// <summary>
        /// With no XmlElement attribute, this list is written as a Names wrapper element holding
        /// one child element per item, and a null list is left out.
        /// </summary>
        public List<BookingName> Names { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public Infant Infant { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public PassengerInfo PassengerInfo { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public PassengerProgram PassengerProgram { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public PassengerFees PassengerFees { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public PassengerAddresses PassengerAddresses { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public PassengerTravelDocuments PassengerTravelDocuments { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public PassengerBags PassengerBags { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string PassengerID { get; set; }

        /// <summary>
        /// The PassengerTypeInfos list and the single PassengerTypeInfo below are independent
        /// elements, so code that reads one does not see data placed in the other.
        /// </summary>
        public List<PassengerTypeInfo> PassengerTypeInfos { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public PassengerInfos PassengerInfos { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public PassengerInfants PassengerInfants { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string PseudoPassenger { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public PassengerTypeInfo PassengerTypeInfo { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public PassengerEMDCouponList PassengerEMDCouponList { get; set; }
    }

    /// <summary>
    /// Wraps a single list, so the XML nests the items two levels deep: a PassengerEMDCouponList
    /// element holds a PassengerEMDCoupon list element, which holds the items; ServiceCharges below
    /// follows the same pattern.
    /// </summary>
    public class PassengerEMDCouponList
    {
        public List<PassengerEMDCoupon> PassengerEMDCoupon { get; set; }
    }

    public class ServiceCharges
    {
        public List<BookingServiceCharge> BookingServiceCharge { get; set; }
    }

    /// <summary>
    /// Carries both a PassengerNumber and a SegmentId as text; its four DateTime members,
    /// CreatedDate, PriorityDate, ModifiedDate and ActivityDate, are always serialized and default
    /// to DateTime.MinValue when unset.
    /// </summary>
    public class PaxSegment
    {
        public string PaxSegmentId { get; set; }

        public string SegmentId { get; set; }

        public string State { get; set; }

        public string BoardingSequence { get; set; }

        public DateTime CreatedDate { get; set; }

        public string LiftStatus { get; set; }

        public string OverBookIndicator { get; set; }

        public string PassengerNumber { get; set; }

        public DateTime PriorityDate { get; set; }

        public string TripType { get; set; }

        public string TimeChanged { get; set; }

        public POS POS { get; set; }

        /// <summary>
        /// SourcePOS uses ResponseSourcePOS while POS above uses a different type, so the two
        /// point-of-sale elements can have different shapes.
        /// </summary>
        public ResponseSourcePOS SourcePOS { get; set; }

        public string VerifiedTravelDocs { get; set; }

        public DateTime ModifiedDate { get; set; }

        public DateTime ActivityDate { get; set; }

        public string BaggageAllowanceWeight { get; set; }

        public string BaggageAllowanceWeightType { get; set; }

        public string BaggageAllowanceUsed { get; set; }

        public string ReferenceNumber { get; set; }

        public string BoardingPassDetail { get; set; }

        public string ServiceBundleCode { get; set; }

        public string BaggageGroupNumber { get; set; }
    }

    /// <summary>
    /// Includes a PaxSegmentId, yet Booking.SourcePOS uses this same type, so that field may stay
    /// null when the instance hangs off a booking.
    /// </summary>
    public class ResponseSourcePOS
    {
        public string PaxSegmentId { get; set; }

        public string State { get; set; }

        public string AgentCode { get; set; }

        public string OrganizationCode { get; set; }

        public string DomainCode { get; set; }

        public string LocationCode { get; set; }
    }

    /// <summary>
    /// [Serializable] marks the type for runtime serializers; XmlSerializer does not require it,
    /// and it does not change the XML shape.
    /// </summary>
    [Serializable()]
    public class Segment
    {
        public string JourneyId { get; set; }

        public string SegmentId { get; set; }

        public string State { get; set; }

        public string ActionStatusCode { get; set; }

        public string ArrivalStation { get; set; }

        /// <summary>
        /// ElementName here equals the property name and so only restates the default; the working
        /// part of each of these attributes is IsNullable.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CabinOfService", IsNullable = true)]
        public string CabinOfService { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "ChangeReasonCode", IsNullable = true)]
        public string ChangeReasonCode { get; set; }

        public string DepartureStation { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "PriorityCode", IsNullable = true)]
        public string PriorityCode { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "SegmentType", IsNullable = true)]
        public string SegmentType { get; set; }

        /// <summary>
        /// STA and STD are written by XmlSerializer in ISO 8601 form, and the DateTime Kind decides
        /// the zone marker: Utc adds Z, Local adds an offset, and Unspecified adds nothing.
        /// </summary>
        public DateTime STA { get; set; }

        public DateTime STD { get; set; }

        public string International { get; set; }

        public ItineraryFlightDesignator FlightDesignator { get; set; }

        public string XrefFlightDesignator { get; set; }

        /// <summary>
        /// Fares, Legs and PaxSegments are wrapped lists; PaxBags, PaxSeats, PaxSSRs and PaxTickets
        /// are single objects with no IsNullable, so a null one is simply left out.
        /// </summary>
        public List<Fare> Fares { get; set; }

        public List<Leg> Legs { get; set; }

        public PaxBags PaxBags { get; set; }

        public PaxSeats PaxSeats { get; set; }

        public PaxSSRs PaxSSRs { get; set; }

        public List<PaxSegment> PaxSegments { get; set; }

        public PaxTickets PaxTickets { get; set; }

        public string PaxSeatPreferences { get; set; }

        public DateTime SalesDate { get; set; }

        public string SegmentSellKey { get; set; }

        public string PaxScores { get; set; }

        public string ChannelType { get; set; }

        public string AvailabilitySourceCode { get; set; }

        public string InventorySourceCode { get; set; }
    }

    /// <summary>
    /// CarrierCode and FlightNumber have no IsNullable, so a null value is omitted from the XML,
    /// whereas a null OpSuffix is written as a nil element.
    /// </summary>
    public class ItineraryFlightDesignator
    {
        public string SegmentId { get; set; }

        public string LegId { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "CarrierCode")]
        public string CarrierCode { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "FlightNumber")]
        public string FlightNumber { get; set; }

        [System.Xml.Serialization.XmlElement(ElementName = "OpSuffix", IsNullable = true)]
        public string OpSuffix { get; set; }
    }

    /// <summary>
    /// XmlRoot renames the element to Fare only when an ItineraryFare is itself the document root;
    /// when it is nested as a property, the element name comes from that property.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "Fare")]
    public class ItineraryFare
    {
        public string SegmentId { get; set; }

        public string FareId { get; set; }

        public string State { get; set; }

        public string ClassOfService { get; set; }

        public string ClassType { get; set; }

        public string RuleTariff { get; set; }

        public string CarrierCode { get; set; }

        public string RuleNumber { get; set; }

        public string FareBasisCode { get; set; }

        public string FareSequence { get; set; }

        public string FareClassOfService { get; set; }

        public string FareStatus { get; set; }

        public string FareApplicationType { get; set; }

        public string OriginalClassOfService { get; set; }

        public string XrefClassOfService { get; set; }

        public List<PaxFare> PaxFares { get; set; }

        public string ProductClass { get; set; }

        /// <summary>
        /// IsAllotmentMarketFare is a bool, unlike the string flags elsewhere, so it is always
        /// written and reads false unless set.
        /// </summary>
        public bool IsAllotmentMarketFare { get; set; }

        public string TravelClassCode { get; set; }

        public string FareSellKey { get; set; }

        public string InboundOutbound { get; set; }

        public string FareLink { get; set; }

        public FareDesignator FareDesignator { get; set; }
    }

    /// <summary>
    /// A journey holds its Segments list, while each Segment also carries its own JourneyId;
    /// nothing in these classes keeps the two values in agreement.
    /// </summary>
    public class Journey
    {
        public string JourneyId { get; set; }

        public string State { get; set; }

        public string NotForGeneralUse { get; set; }

        public List<Segment> Segments { get; set; }

        public string JourneySellKey { get; set; }
    }

    /// <summary>
    /// Resembles ResponseSourcePOS but adds ISOCountryCode and SourceSystemCode and makes the codes
    /// nillable; State is the one member that is dropped rather than written as nil when null.
    /// </summary>
    public class SourceBookingPOS
    {
        public string State { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string AgentCode { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string OrganizationCode { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string DomainCode { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string LocationCode { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string ISOCountryCode { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string SourceSystemCode { get; set; }
    }

    /// <summary>
    /// Root of a booking: header fields such as RecordLocator, CurrencyCode and PaxCount,
    /// point-of-sale data, hold, sums, passengers, journeys and contacts. PaxCount is text, so a
    /// value of "2" is never checked against Passengers.Count here.
    /// </summary>
    public class Booking
    {

        public List<OtherServiceInformation> OtherServiceInfoList { get; set; }

        public string State { get; set; }

        public string RecordLocator { get; set; }

        public string CurrencyCode { get; set; }

        public string PaxCount { get; set; }

        public string SystemCode { get; set; }

        public string BookingID { get; set; }

        public string BookingParentID { get; set; }

        public string ParentRecordLocator { get; set; }

        public string BookingChangeCode { get; set; }

        public string GroupName { get; set; }

        public BookingInfo BookingInfo { get; set; }

        public POS POS { get; set; }

        public ResponseSourcePOS SourcePOS { get; set; }

        public TypeOfSale TypeOfSale { get; set; }

        public BookingHold BookingHold { get; set; }

        public BookingSum BookingSum { get; set; }

        public ReceivedByClass ReceivedBy { get; set; }

        public RecordLocators RecordLocators { get; set; }

        public List<Passenger> Passengers { get; set; }

        public List<Journey> Journeys { get; set; }

        public BookingComments BookingComments { get; set; }

        /// <summary>
        /// BookingQueueInfos, Payments and BookingComponents are plain strings, so they map only
        /// the text content of their elements into objects, not any structure.
        /// </summary>
        public string BookingQueueInfos { get; set; }

        public List<BookingContact> BookingContacts { get; set; }

        public string Payments { get; set; }

        public string BookingComponents { get; set; }

        public string NumericRecordLocator { get; set; }

        public SourceBookingPOS SourceBookingPOS { get; set; }

        /// <summary>
        /// ReissueCount is held as text, like the other counts in Booking.
        /// </summary>
        public string ReissueCount { get; set; }
        public string PricingReissueMode { get; set; }

        public string BaggagePricingSystemCode { get; set; }
    }

    /// <summary>
    /// HoldDateTime is a string rather than a DateTime, so its format is whatever the producer
    /// writes, and these classes do not validate it.
    /// </summary>
    public class BookingHold
    {
        public string State { get; set; }

        public string HoldDateTime { get; set; }
    }

    #region Service Response

    /// <summary>
    /// Holds the result of a pricing call: the Booking, FareRules text and an Error string, tagged
    /// with EnquiryNo. Error and Booking are independent properties, and nothing here stops both
    /// from being set.
    /// </summary>
    public class PriceItineraryResponse
    {
        public string EnquiryNo { get; set; }


        public Booking Booking { get; set; }

        public string FareRules { get; set; }

        public string Error { get; set; }
    }

    /// <summary>
    /// Adds one more level of nesting, so the XML is a GetPriceItineraryResponse element that
    /// encloses a PriceItineraryResponse element.
    /// </summary>
    public class GetPriceItineraryResponse
    {
        public PriceItineraryResponse PriceItineraryResponse { get; set; }
    }
    #endregion

    #region Service Request

    /// <summary>
    /// Has the same single member as GetPriceItineraryResponse but a different class name, which
    /// changes the default root element name XmlSerializer uses.
    /// </summary>
    public class GetItineraryDetails
    {
        public PriceItineraryResponse PriceItineraryResponse { get; set; }
    }

    /// <summary>
    /// Every field, including DepartureDate and the passenger counts, is free text; AdultCount "2"
    /// stays the string "2" until a caller converts it.
    /// </summary>
    public class FlightDetails
    {
        public string FromCity { get; set; }
        public string FromAirportCode { get; set; }
        public string FromAirportName { get; set; }

        public string ToCity { get; set; }
        public string ToAirportCode { get; set; }
        public string ToAirportName { get; set; }

        public string DepartureDate { get; set; }

        public string AdultCount { get; set; }
        public string ChildCount { get; set; }
        public string InfantCount { get; set; }
    }
    #endregion

    /// <summary>
    /// The lowercase property name priceRsp becomes a lowercase priceRsp element, because no
    /// XmlElement attribute renames it; Error sits beside it as plain text.
    /// </summary>
    public class AirPriceResponse
    {
        public AirPriceRsp priceRsp { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// Holds the identifiers for a seat query, all as strings: enquiry, flight number, session,
    /// service code and sector.
    /// </summary>
    public class SeatAvailability
    {
        public string EnquiryNo { get; set; }
        public string FlightNo { get; set; }
        public string SessionId { get; set; }
        public string ServiceCode { get; set; }
        public string Sector { get; set; }
    }

    /// <summary>
    /// Holds a single string property whose name, Long, becomes its element name.
    /// </summary>
    public class PassengerIDs
    {
        public string Long { get; set; }
    }

    /// <summary>
    /// All three members are nillable, so a deviation with nothing set serializes as three nil
    /// elements rather than an empty element.
    /// </summary>
    public class EquipmentDeviation
    {
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string EquipmentType { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string EquipmentTypeSuffix { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string MarketingCode { get; set; }
    }

    /// <summary>
    /// Both flags are strings, so their text is sent exactly as it was set, with no check that it
    /// reads as true or false.
    /// </summary>
    public class SeatAvailabilityFilter
    {
        public string ExcludeFacilities { get; set; }

        public string IncludeOpenSeatsOnly { get; set; }
    }

    /// <summary>
    /// Identifies a flight by STD, stations, flight number and carrier, with optional Override
    /// fields. OverrideSTD is a string even though STD is a DateTime, so its format is not
    /// enforced.
    /// </summary>
    public class SeatAvailabilityRequest
    {
        public DateTime STD { get; set; }

        public string DepartureStation { get; set; }

        public string ArrivalStation { get; set; }

        public string IncludeSeatFees { get; set; }

        public string SeatAssignmentMode { get; set; }

        public string FlightNumber { get; set; }

        public string CarrierCode { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string OpSuffix { get; set; }

        public string CompressProperties { get; set; }

        public string EnforceSeatGroupRestrictions { get; set; }

        /// <summary>
        /// With no XmlElement attribute, this list is wrapped and each item is named after its
        /// type; for example, IDs 1 and 2 give
        /// &lt;PassengerIDs&gt;&lt;long&gt;1&lt;/long&gt;&lt;long&gt;2&lt;/long&gt;&lt;/PassengerIDs&gt;.
        /// </summary>
        public List<long> PassengerIDs { get; set; }

        /// <summary>
        /// Because XmlElement is on a list, its items are written flat as repeated
        /// PassengerSeatPreferences elements with no wrapper; SeatGroupSettings and
        /// EquipmentDeviations are flattened the same way, unlike PassengerIDs.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public List<PaxSeatPreference> PassengerSeatPreferences { get; set; }

        public string SeatGroup { get; set; }

        /// <summary>
        /// A null entry in this flattened list becomes a nil element; for example, {3, null} gives
        /// &lt;SeatGroupSettings&gt;3&lt;/SeatGroupSettings&gt; followed by &lt;SeatGroupSettings
        /// xsi:nil="true" /&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public List<short?> SeatGroupSettings { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public List<EquipmentDeviation> EquipmentDeviations { get; set; }

        public string IncludePropertyLookup { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string OverrideCarrierCode { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string OverrideFlightNumber { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string OverrideOpSuffix { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string OverrideSTD { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string OverrideDepartureStation { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string OverrideArrivalStation { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string CollectedCurrencyCode { get; set; }

        public string ExcludeEquipmentConfiguration { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public SeatAvailabilityFilter SeatAvailabilityFilter { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string OptimizationInputParameterList { get; set; }
    }

    /// <summary>
    /// Request envelope: the root element lives in the service-contract namespace, while the nested
    /// payload element is placed in a separate data-contract namespace. EnquiryNo, SessionId, UID
    /// and Provider set no namespace of their own.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "GetSeatAvailabilityRequest", Namespace = "http://schemas.navitaire.com/WebServices/ServiceContracts/BookingService")]
    public class GetSeatAvailabilityRequest
    {
        /// <summary>
        /// This element's namespace differs from the root's, so a reader has to match both URIs
        /// exactly to find the payload.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "SeatAvailabilityRequest", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public SeatAvailabilityRequest SeatAvailabilityRequest { get; set; }

        public string EnquiryNo { get; set; }

        public string SessionId { get; set; }

        public string UID { get; set; }

        public string Provider { get; set; }
    }

    /// <summary>
    /// A TypeCode and Value pair tied to equipment, compartment and seat through three identifier
    /// strings.
    /// </summary>
    public class EquipmentProperty
    {
        public string EquipmentInfoId { get; set; }

        public string SeatInfoId { get; set; }

        public string CompartmentInfoId { get; set; }

        public string TypeCode { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// These four classes have no members, so a non-null instance is written as an empty element,
    /// and any child content in incoming XML has nothing to bind to and is lost.
    /// </summary>
    public class SSRPermissions { }
    public class SSRPermissionBits { }
    public class PropertyBits { }
    public class Propertystrings { }

    /// <summary>
    /// Describes one seat; its position, size, angle and priority values (X, Y, Height, Width,
    /// SeatAngle, Priority) are strings, so any layout arithmetic needs a conversion first.
    /// </summary>
    public class SeatInfo
    {
        public string CompartmentInfoId { get; set; }

        public string SeatInfoId { get; set; }

        public string Assignable { get; set; }

        public string CabotageLevel { get; set; }

        public string CarAvailableUnits { get; set; }

        public string CompartmentDesignator { get; set; }

        public string SeatSet { get; set; }

        public string CriterionWeight { get; set; }

        public string SeatSetAvailableUnits { get; set; }

        public string SSRSeatMapCode { get; set; }

        public string SeatAngle { get; set; }

        public string SeatAvailability { get; set; }

        public string SeatDesignator { get; set; }

        public string SeatType { get; set; }

        public string X { get; set; }

        public string Y { get; set; }

        public List<EquipmentProperty> PropertyList { get; set; }

        public SSRPermissions SSRPermissions { get; set; }

        public SSRPermissionBits SSRPermissionBits { get; set; }

        public PropertyBits PropertyBits { get; set; }

        public Propertystrings Propertystrings { get; set; }

        public string TravelClassCode { get; set; }

        public string PropertyTimestamp { get; set; }

        public string SeatGroup { get; set; }

        public string Zone { get; set; }

        public string Height { get; set; }

        public string Width { get; set; }

        public string Priority { get; set; }

        public string ODPenalty { get; set; }

        public string TerminalDisplayCharacter { get; set; }

        public string PremiumSeatIndicator { get; set; }
    }

    /// <summary>
    /// Holds a Seats list; its PropertyTimestamp is a string, while EquipmentInfo stores a DateTime
    /// under the same name.
    /// </summary>
    public class CompartmentInfo
    {
        public string EquipmentInfoId { get; set; }

        public string CompartmentInfoId { get; set; }

        public string CompartmentDesignator { get; set; }

        public string Deck { get; set; }

        public string Length { get; set; }

        public string Width { get; set; }

        public string AvailableUnits { get; set; }

        public string Orientation { get; set; }

        public string Sequence { get; set; }

        public List<SeatInfo> Seats { get; set; }

        public List<EquipmentProperty> PropertyList { get; set; }

        public PropertyBits PropertyBits { get; set; }

        public Propertystrings Propertystrings { get; set; }

        public string PropertyTimestamp { get; set; }
    }

    /// <summary>
    /// Holds a single CompartmentInfo, not a list, so one Compartments element carries exactly one
    /// compartment object.
    /// </summary>
    public class Compartments
    {
        public CompartmentInfo CompartmentInfo { get; set; }
    }

    public class PropertyBitsInUse { }

    public class PropertystringsInUse { }

    public class SSRBitsInUse { }

    /// <summary>
    /// Describes one piece of equipment with its compartments and properties; PropertyTimestamp
    /// here is a DateTime, so it is always serialized and defaults to DateTime.MinValue.
    /// </summary>
    public class EquipmentInfo
    {
        public string EquipmentInfoId { get; set; }

        public string ArrivalStation { get; set; }

        public string DepartureStation { get; set; }

        public string EquipmentType { get; set; }

        public string EquipmentTypeSuffix { get; set; }

        public string AvailableUnits { get; set; }

        public Compartments Compartments { get; set; }

        public string EquipmentCategory { get; set; }

        public List<EquipmentProperty> PropertyList { get; set; }

        public PropertyBits PropertyBits { get; set; }

        public Propertystrings Propertystrings { get; set; }

        public PropertyBitsInUse PropertyBitsInUse { get; set; }

        public PropertystringsInUse PropertystringsInUse { get; set; }

        public SSRBitsInUse SSRBitsInUse { get; set; }

        public string MarketingCode { get; set; }

        public string Name { get; set; }

        public DateTime PropertyTimestamp { get; set; }
    }

    /// <summary>
    /// Pairs a seat group and a passenger number, both as text, with a PassengerFee object.
    /// </summary>
    public class SeatGroupPassengerFee
    {
        public string SeatGroup { get; set; }

        public PassengerFee PassengerFee { get; set; }

        public string PassengerNumber { get; set; }
    }

    /// <summary>
    /// Holds the same leg data as SeatAvailabilityResponseLeg below, but keeps the flight
    /// designator as a nested object rather than as flat CarrierCode, FlightNumber and OpSuffix
    /// fields.
    /// </summary>
    public class SeatAvailabilityLeg
    {
        public string ArrivalStation { get; set; }

        public string DepartureStation { get; set; }

        public DateTime STA { get; set; }

        public DateTime STD { get; set; }

        public FlightDesignator FlightDesignator { get; set; }

        public string AircraftType { get; set; }

        public string AircraftTypeSuffix { get; set; }

        public string EquipmentIndex { get; set; }
    }

    /// <summary>
    /// BooleanPropertyTypes holds EquipmentProperty objects, while NumericPropertyTypeCodes and
    /// SSRCodes are wrapped string lists written as &lt;string&gt; children.
    /// </summary>
    public class PropertyTypeCodesLookup
    {
        public List<EquipmentProperty> BooleanPropertyTypes { get; set; }

        public List<string> NumericPropertyTypeCodes { get; set; }

        public List<string> SSRCodes { get; set; }

        public DateTime Timestamp { get; set; }
    }

    /// <summary>
    /// OtherServiceInfoList is a plain string here, whereas Booking has a list of the same name, so
    /// the two elements are read differently.
    /// </summary>
    public class SeatAvailabilityResponse
    {
        public string OtherServiceInfoList { get; set; }

        public List<EquipmentInfo> EquipmentInfos { get; set; }

        public List<SeatGroupPassengerFee> SeatGroupPassengerFees { get; set; }

        public List<SeatAvailabilityLeg> Legs { get; set; }

        public PropertyTypeCodesLookup PropertyTypeCodesLookup { get; set; }
    }

    /// <summary>
    /// Places Error next to the result; neither excludes the other, so callers have to inspect
    /// both.
    /// </summary>
    public class GetSeatAvailabilityResponse
    {
        public string EnquiryNo { get; set; }

        public SeatAvailabilityResponse SeatAvailabilityResponse { get; set; }

        public string Error { get; set; }
    }

    public class SeatAvailabilityResponseLeg
    {
        public string ArrivalStation { get; set; }

        public string DepartureStation { get; set; }

        public DateTime STA { get; set; }

        public DateTime STD { get; set; }

        public string CarrierCode { get; set; }

        public string FlightNumber { get; set; }

        public string OpSuffix { get; set; }

        public string AircraftType { get; set; }

        public string AircraftTypeSuffix { get; set; }

        public string EquipmentIndex { get; set; }
    }

    /// <summary>
    /// Stores every fee attribute as text, CreatedDate included; ServiceCharges is a direct list of
    /// BookingServiceCharge rather than the ServiceCharges wrapper class.
    /// </summary>
    public class SGPassengerFee
    {
        public string SGPFeeId { get; set; }

        public string SeatGroup { get; set; }

        public string PassengerNumber { get; set; }

        public string State { get; set; }

        public string ActionStatusCode { get; set; }

        public string FeeCode { get; set; }

        public string FeeDetail { get; set; }

        public string FeeNumber { get; set; }

        public string FeeType { get; set; }

        public string FeeOverride { get; set; }

        public string FlightReference { get; set; }

        public string Note { get; set; }

        public string SSRCode { get; set; }

        public string SSRNumber { get; set; }

        public string PaymentNumber { get; set; }

        public List<BookingServiceCharge> ServiceCharges { get; set; }

        public string CreatedDate { get; set; }

        public string IsProtected { get; set; }

        public string FeeApplicationType { get; set; }
    }

    /// <summary>
    /// PassengerNumbers and PassengerIDs are wrapped lists, while PassengerSeatPreferences and
    /// RequestedSSRs are flattened into repeated elements.
    /// </summary>
    public class SegmentSeatRequest
    {
        public FlightDesignator FlightDesignator { get; set; }

        public DateTime STD { get; set; }

        public string DepartureStation { get; set; }

        public string ArrivalStation { get; set; }

        public List<short?> PassengerNumbers { get; set; }

        public string UnitDesignator { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public List<PaxSeatPreference> PassengerSeatPreferences { get; set; }

        public List<long> PassengerIDs { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public List<string> RequestedSSRs { get; set; }
    }

    /// <summary>
    /// Its bool members are always written and default to false, so a new SellSeatRequest sends
    /// WaiveFee and IncludeSeatData as false unless they are set.
    /// </summary>
    public class SellSeatRequest
    {
        public string BlockType { get; set; }

        public bool SameSeatRequiredOnThruLegs { get; set; }

        public bool AssignNoSeatIfAlreadyTaken { get; set; }

        public bool AllowSeatSwappingInPNR { get; set; }

        public bool WaiveFee { get; set; }

        public bool ReplaceSpecificSeatRequest { get; set; }

        public string SeatAssignmentMode { get; set; }

        public bool IgnoreSeatSSRs { get; set; }

        public List<SegmentSeatRequest> SegmentSeatRequests { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public List<EquipmentDeviation> EquipmentDeviations { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string CollectedCurrencyCode { get; set; }

        public bool IncludeSeatData { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public string OptimizationInputParameterList { get; set; }
    }

    /// <summary>
    /// Follows the same envelope pattern as GetSeatAvailabilityRequest: the root is in the
    /// service-contract namespace, and the payload element is in the data-contract namespace.
    /// </summary>
    [System.Xml.Serialization.XmlRoot(ElementName = "AssignSeatsRequest", Namespace = "http://schemas.navitaire.com/WebServices/ServiceContracts/BookingService")]
    public class AssignSeatsRequest
    {
        [System.Xml.Serialization.XmlElement(ElementName = "SellSeatRequest", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public SellSeatRequest SellSeatRequest { get; set; }

        public string SessionId { get; set; }

        public string EnquiryNo { get; set; }
    }

    /// <summary>
    /// Holds two independent AssignSeatsRequest properties; either one may be null, in which case
    /// it is left out of the XML.
    /// </summary>
    public class SellSeat
    {
        public AssignSeatsRequest IndigoSeats { get; set; }

        public AssignSeatsRequest SpiceSeats { get; set; }
    }

    /// <summary>
    /// Because the seats property is lowercase, it serializes as a lowercase seats wrapper element,
    /// with one child element per item named after the item type.
    /// </summary>
    public class AssignSeatsClass
    {
        public string ServiceCode { get; set; }
        public string EnquiryNo { get; set; }
        public string SessionId { get; set; }
        public List<Seat> seats { get; set; }
    }
}
