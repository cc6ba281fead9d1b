/*
 * Gathers the data shapes used for booking, cancellation, pricing and SSR exchanges. Some are flat
 * local inputs with text fields. Others are XML envelopes, such as the cancel and price-itinerary
 * requests, whose roots and payloads are pinned to a service-contract or a data-contract
 * namespace. Many wrapper classes hold one child, or a list named after its item, so nesting
 * mirrors the XML elements. Members marked IsNullable are written as nil elements when null
 * instead of being omitted. Amounts, counts and dates are mostly kept as strings, so readers parse
 * them themselves.
 */
using InsuranceCommon;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace InsuranceDataContract
{
    /// <summary>
    /// Amount is text, so any numeric check or arithmetic falls to the code that reads it;
    /// IsPostman defaults to false.
    /// </summary>
    public class PaymentRequest
    {
        public string EnquiryNo { get; set; }
        public string PNR { get; set; }
        public bool IsPostman { get; set; }
        public string Amount { get; set; }
    }

    /// <summary>
    /// Flat booking-commit input; PaxCount is text here, unlike the int PaxCount in
    /// BookingCommitRequestData.
    /// </summary>
    public class LocalBookingCommitRequest
    {
        public string UID { get; set; }
        public string ServiceCode { get; set; }
        public string EnquiryNo { get; set; }
        public string RecordLocator { get; set; }
        public string SessionId { get; set; }
        public string PaxCount { get; set; }
        /// <summary>
        /// Nothing in this class ties the number of Names entries to PaxCount.
        /// </summary>
        public List<Name> Names { get; set; }
        public string EmailAddress { get; set; }
        public string Mobile { get; set; }
        public string CompanyName { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string CountryCode { get; set; }
        public string PostalCode { get; set; }
    }
    public class Name
    {
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
    }
    /// <summary>
    /// Wraps a single Booking so the response body has one top-level member.
    /// </summary>
    public class GetBookingResponse
    {
        public Booking Booking { get; set; }
    }

    /// <summary>
    /// Under XmlSerializer an unattributed list becomes a wrapper element named after the property,
    /// with one child per item, so PaxFare items sit inside a PaxFare element.
    /// </summary>
    public class PaxFares
    {
        public List<PaxFare> PaxFare { get; set; }
    }
    public class LegClass
    {
        public string State { get; set; }
        public string ClassNest { get; set; }
        public string ClassOfService { get; set; }
        public string Status { get; set; }
        public string ClassType { get; set; }
        public string ClassAllotted { get; set; }
        public string ClassRank { get; set; }
        public string ClassAU { get; set; }
        public string ClassSold { get; set; }
        public string NonStopSold { get; set; }
        public string ThruSold { get; set; }
        public string CnxSold { get; set; }
        public string LatestAdvRes { get; set; }
    }
    /// <summary>
    /// Holds a single LegClass, not a list; the same one-child pattern repeats in LegNests,
    /// LegSSRs, PaxBags, PaxSeats, PaxSegments, PaxTickets, PaxSeatPreferences and PaxScores.
    /// </summary>
    public class LegClasses
    {
        public LegClass LegClass { get; set; }
    }
    /// <summary>
    /// Capacity, lid and nest fields are text, and its classes sit one level down through
    /// LegClasses.
    /// </summary>
    public class LegNest
    {
        public string State { get; set; }
        public string ClassNest { get; set; }
        public string Lid { get; set; }
        public string AdjustedCapacity { get; set; }
        public string TravelClassCode { get; set; }
        public string NestType { get; set; }
        public LegClasses LegClasses { get; set; }
    }
    public class LegNests
    {
        public LegNest LegNest { get; set; }
    }
    public class LegSSR
    {
        public string SSRNestCode { get; set; }
        public string SSRLid { get; set; }
        public string SSRSold { get; set; }
        public string SSRValueSold { get; set; }
    }
    public class LegSSRs
    {
        public LegSSR LegSSR { get; set; }
    }
    public class PaxBag
    {
        public string State { get; set; }
        public string PassengerNumber { get; set; }
        public string ArrivalStation { get; set; }
        public string DepartureStation { get; set; }
        public string BaggageStatus { get; set; }
        public string CompartmentID { get; set; }
        public string OSTag { get; set; }
        public string OSTagDate { get; set; }
    }
    public class PaxBags
    {
        public PaxBag PaxBag { get; set; }
    }
    /// <summary>
    /// Carries PaxSeatId besides the Key and Value pair, so each property can be traced to its
    /// seat.
    /// </summary>
    public class KeyValuePairOfstringstring
    {
        public string PaxSeatId { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }
    public class PaxSeatInfo
    {
        public string SeatSet { get; set; }
        public string Deck { get; set; }
        /// <summary>
        /// Under XmlSerializer each item is written as a KeyValuePairOfstringstring element inside
        /// a Properties element.
        /// </summary>
        public List<KeyValuePairOfstringstring> Properties { get; set; }
    }
    public class PaxSeat
    {
        public string State { get; set; }
        public string PassengerNumber { get; set; }
        public string ArrivalStation { get; set; }
        public string DepartureStation { get; set; }
        public string UnitDesignator { get; set; }
        public string CompartmentDesignator { get; set; }
        public string SeatPreference { get; set; }
        public string Penalty { get; set; }
        public string SeatTogetherPreference { get; set; }
        public PaxSeatInfo PaxSeatInfo { get; set; }
    }
    public class PaxSeats
    {
        public PaxSeat PaxSeat { get; set; }
    }
    public class BoardingPassDetail
    {
        public string GateInformation { get; set; }
        public string PriorityInformation { get; set; }
        public string CabinClass { get; set; }
        public string CompartmentLevel { get; set; }
        public string BoardingZone { get; set; }
        public string SeatAssignment { get; set; }
        public string SequenceNumber { get; set; }
    }
    public class PaxSegments
    {
        public PaxSegment PaxSegment { get; set; }
    }
    public class PaxTicket
    {
        public string State { get; set; }
        public string PassengerNumber { get; set; }
        public string TicketIndicator { get; set; }
        public string TicketNumber { get; set; }
        public string TicketStatus { get; set; }
        public string InfantTicketNumber { get; set; }
    }
    public class PaxTickets
    {
        public PaxTicket PaxTicket { get; set; }
    }
    public class PaxSeatPreference
    {
        public string ActionStatusCode { get; set; }
        public string PassengerNumber { get; set; }
        public string PropertyTypeCode { get; set; }
        public string PropertyCode { get; set; }
        public string Met { get; set; }
    }
    public class PaxSeatPreferences
    {
        public PaxSeatPreference PaxSeatPreference { get; set; }
    }
    public class PaxScore
    {
        public string Score { get; set; }
        public string PassengerNumber { get; set; }
        public string ActionStatusCode { get; set; }
        public string GuestValueCode { get; set; }
    }
    public class PaxScores
    {
        public PaxScore PaxScore { get; set; }
    }
    /// <summary>
    /// A list of Segment items, written under XmlSerializer as Segment elements inside a Segment
    /// wrapper; Journeys below follows the same pattern.
    /// </summary>
    public class Segments
    {
        public List<Segment> Segment { get; set; }
    }
    public class Journeys
    {
        public List<Journey> Journey { get; set; }
    }
    /// <summary>
    /// The waive and reprice switches are strings, so their text is sent as given; none is marked
    /// nullable, so a null switch is simply left out.
    /// </summary>
    public class CancelJourneyRequest
    {
        /// <summary>
        /// Written as a Journeys element with one Journey element per item.
        /// </summary>
        public List<Journey> Journeys { get; set; }
        public string WaivePenaltyFee { get; set; }
        public string WaiveSpoilageFee { get; set; }
        public string PreventReprice { get; set; }
        public string ForceRefareForItineraryIntegrity { get; set; }
    }
    public class CancelJourney
    {
        public CancelJourneyRequest CancelJourneyRequest { get; set; }
    }
    public class FeeRequest
    {
        public string PassengerNumber { get; set; }
        public string FeeNumber { get; set; }
        public string NetAmount { get; set; }
        public string CurrencyCode { get; set; }
    }
    public class CancelFee
    {
        public FeeRequest FeeRequest { get; set; }
    }
    public class CancelSSR
    {
        public SSRRequest SSRRequest { get; set; }
    }
    /// <summary>
    /// CancelFee and CancelSSR are nullable, so when unused they still appear as nil elements,
    /// while a null CancelJourney is omitted altogether.
    /// </summary>
    public class CancelRequestData
    {
        public string CancelBy { get; set; }
        public CancelJourney CancelJourney { get; set; }
        [XmlElement(ElementName = "CancelFee", IsNullable = true)]
        public CancelFee CancelFee { get; set; }
        [XmlElement(ElementName = "CancelSSR", IsNullable = true)]
        public CancelSSR CancelSSR { get; set; }
    }
    /// <summary>
    /// The root is in the service-contract namespace while the payload element uses the
    /// data-contract namespace; nested members that name no namespace are written under the
    /// payload's.
    /// </summary>
    [XmlRoot(ElementName = "CancelRequest", Namespace = "http://schemas.navitaire.com/WebServices/ServiceContracts/BookingService")]
    public class CancelRequest
    {
        /// <summary>
        /// Marked nullable, so a request built without a payload still carries a nil
        /// CancelRequestData element.
        /// </summary>
        [XmlElement(ElementName = "CancelRequestData", IsNullable = true, Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public CancelRequestData CancelRequestData { get; set; }
    }
    /// <summary>
    /// Cancellation input keyed by EnquiryNo; each UICancelSector pairs a sector label with the
    /// passenger ids, as plain strings, that belong to it.
    /// </summary>
    public class UICancelRequest
    {
        [System.Runtime.Serialization.DataMember]
        public string EnquiryNo { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Userid { get; set; }
        [System.Runtime.Serialization.DataMember]
        public bool IsFull { get; set; }
        [System.Runtime.Serialization.DataMember]
        public List<UICancelSector> Sectors { get; set; }
    }
    public class UICancelSector
    {
        [System.Runtime.Serialization.DataMember]
        public string Sector { get; set; }
        [System.Runtime.Serialization.DataMember]
        public List<string> PaxIds { get; set; }
    }
    /// <summary>
    /// PaxCount is an int here while Amount stays text; Journeys carries flights and passenger ids
    /// grouped per journey.
    /// </summary>
    public class LocalCancelRequest
    {
        public string UID { get; set; }
        public string EnquiryNo { get; set; }
        public string ServiceCode { get; set; }
        public string PNR { get; set; }
        public int PaxCount { get; set; }
        public string Amount { get; set; }
        public List<JourneyClass> Journeys { get; set; }
    }

    /// <summary>
    /// Keeps a journey's key, sector label, flights and passenger ids together; each FlightClass
    /// also repeats JourneyKey, so a flight on its own still carries it.
    /// </summary>
    public class JourneyClass
    {
        public string JourneyKey { get; set; }
        public List<FlightClass> Flights { get; set; }
        public string Sector { get; set; }
        public List<string> PaxIds { get; set; }
    }

    public class FlightClass
    {
        public string JourneyKey { get; set; }
        public string FlightKey { get; set; }
        public string ArrivalLocation { get; set; }
        public string DepartureLocation { get; set; }
        /// <summary>
        /// Dates are plain text, so their format is whatever the producer wrote.
        /// </summary>
        public string Arrival_Date { get; set; }
        public string Departure_Date { get; set; }
        public string FlightIdentification { get; set; }
    }

    /// <summary>
    /// Error is a separate text field beside the update data; the two are set or left null
    /// independently of each other.
    /// </summary>
    public class CancelResponse
    {
        public string EnquiryNo { get; set; }
        public BookingUpdateResponseData BookingUpdateResponseData { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// RefundAmount is text, so any arithmetic on it needs parsing first.
    /// </summary>
    public class UICancelResponse
    {
        public string EnquiryNo { get; set; }
        public string RefundAmount { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// NoofPax is the only numeric member; dates, contact details and airports are text, with city
    /// names and city codes kept side by side.
    /// </summary>
    public class GroupBookingRequest
    {
        public string FlightType { get; set; }
        public string TripType { get; set; }
        public string Fname { get; set; }
        public string Lname { get; set; }
        public string DepCity { get; set; }
        public string DepCityCode { get; set; }
        public string Arrcity { get; set; }
        public string ArrcityCode { get; set; }
        public string DepDate { get; set; }
        public string ReturnDate { get; set; }
        public int NoofPax { get; set; }
        public string EmailID { get; set; }
        public string Phone { get; set; }
    }

    public class PriceEnquiryDetail
    {
        public List<PriceFlightDetail> flights { get; set; }
    }
    /// <summary>
    /// One fare row per passenger type; every amount is text, and TotalFare is stored as given
    /// rather than computed from the other parts.
    /// </summary>
    public class PriceFareDetail
    {
        public string PaxType { get; set; }
        public string PaxCount { get; set; }
        public string BaseFare { get; set; }
        public string Tax { get; set; }
        public string Others { get; set; }
        public string GST { get; set; }
        public string PSF { get; set; }
        public string UDF { get; set; }
        public string TRF { get; set; }
        public string Discount { get; set; }
        public string FuelCharges { get; set; }
        public string TotalFare { get; set; }
        public string CommAmount { get; set; }
        public string TDS { get; set; }
        public string GSTOnCom { get; set; }
        public string ServiceCharge { get; set; }
    }
    /// <summary>
    /// Each flight owns its own fares list, which gives a breakdown by journey, then flight, then
    /// passenger type.
    /// </summary>
    public class PriceFlightDetail
    {
        public string JourneyNo { get; set; }
        public string FareBasis { get; set; }
        public string FlightNo { get; set; }
        public string FlightName { get; set; }
        public string Duration { get; set; }
        public string DepartureDate { get; set; }
        public string DepTime { get; set; }
        public string ArrivalDate { get; set; }
        public string ArrTime { get; set; }
        public string Layover { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string OrgDestFrom { get; set; }
        public string OrgDestTo { get; set; }
        public string EQ { get; set; }
        public List<PriceFareDetail> fares { get; set; }
    }
    /// <summary>
    /// Combines a per-type base fare breakdown, a tax list and the priced flights under one enquiry
    /// number; Error is a text slot for a failure message.
    /// </summary>
    public class ItineraryPrice
    {
        public string EnquiryNo { get; set; }
        public string Error { get; set; }
        public List<AirIndiaEx.PaxType> paxes { get; set; }
        public BaseFareBreakup basefarebreakup { get; set; }
        public List<faretaxes> taxes { get; set; }
        public PriceResponse flights { get; set; }
    }

    /// <summary>
    /// response is typed object, so any payload shape can be assigned and a reader must cast it;
    /// FareRules is plain text.
    /// </summary>
    public class PriceResponse
    {
        public string EnquiryNo { get; set; }
        public object response { get; set; }
        public PriceEnquiryDetail flightDetails { get; set; }
        public string FareRules { get; set; }
    }
    /// <summary>
    /// Pairs a basic amount with a count for adults, children and infants, for example AdtBasic
    /// with Adtcnt, all as text.
    /// </summary>
    public class BaseFareBreakup
    {
        public string AdtBasic {get;set;}
        public string Adtcnt {get;set;}
        public string ChdBasic {get;set;}
        public string Chdcnt {get;set;}
        public string InfBasic {get;set;}
        public string Infcnt {get;set;}
    }
    /// <summary>
    /// One tax entry, held as a name and a text value.
    /// </summary>
    public class faretaxes
    {
        public string faretype { get; set; }
        public string farevalue { get; set; }
    }

    public class SSRDetails
    {
        public string Error { get; set; }
        public List<SSRData> data { get; set; }
    }

    /// <summary>
    /// list is typed object, so each SSR entry can carry its own item type, which a reader must
    /// cast.
    /// </summary>
    public class SSRData
    {
        public string SSR { get; set; }
        public List<string> Sectors { get; set; }
        public object list { get; set; }
    }
    

    /// <summary>
    /// Per-sector bundle in which baggage, seat maps and other options are typed lists while meals
    /// is an untyped object.
    /// </summary>
    public class SSRSector
    {
        public string Sector { get; set; }
        public List<ExtraBaggage> Baggage { get; set; }
        public object meals { get; set; }
        public List<SeatMapResponse> seats { get; set; }
        public List<OtherSSR> Others { get; set; }
    }

    /// <summary>
    /// Like SSRSector, but it adds Error, Message and an ssr type list, so one object reports both
    /// the options and any failure for a sector.
    /// </summary>
    public class ItineraryDetails
    {
        public string Sector { get; set; }
        public string Error { get; set; }
        public string Message { get; set; }
        public List<SSRTypes> ssr{ get; set; }
        public List<SeatMapResponse> seats { get; set; }
        public object meals { get; set; }
        public List<ExtraBaggage> Baggage { get; set; }
        public List<OtherSSR> Others { get; set; }
    }

    /// <summary>
    /// Groups detail rows under a single SSR code, with each SSRDetail naming its airline, flight,
    /// sector and amount as text.
    /// </summary>
    public class OtherSSR
    {
        public string SSR { get; set; }
        public List<SSRDetail> Details { get; set; }
    }

    /// <summary>
    /// Two lookup lists: fare types with their benefits, and SSRApply rows that relate fare types
    /// to SSR types.
    /// </summary>
    public class OtherDetails
    {
        public List<FareTypes> FareTypes { get; set; }
        public List<SSRApply> SSRApply { get; set; }
    }

    public class SSRDetail
    {
        public string AirlineCode { get; set; }
        public string FlightNo { get; set; }
        public string Currency { get; set; }
        public string SSRCode { get; set; }
        public string Description { get; set; }
        public string Amount { get; set; }
        public string Sector { get; set; }
        public string AvailableCount { get; set; }
    }

    /// <summary>
    /// Weight and Value are text, and AvailableCount is also a string rather than a number.
    /// </summary>
    public class ExtraBaggage
    {
        public string AirlineCode { get; set; }
        public string FlightNo { get; set; }
        public string Currency { get; set; }
        public string SSRCode { get; set; }
        public string Weight { get; set; }
        public string Value { get; set; }
        public string Sector { get; set; }
        public string AvailableCount { get; set; }
    }

    /// <summary>
    /// FFWD and SPEQ share the same five text fields; Lounge below reuses the first four and swaps
    /// Description for lounge, airport and terminal details.
    /// </summary>
    public class FFWD
    {
        public string ID { get; set; }
        public string Code { get; set; }
        public string AirlineCode { get; set; }
        public string Amount { get; set; }
        public string Description { get; set; }
    }

    public class SPEQ
    {
        public string ID { get; set; }
        public string Code { get; set; }
        public string AirlineCode { get; set; }
        public string Amount { get; set; }
        public string Description { get; set; }
    }

    public class Lounge
    {
        public string ID { get; set; }
        public string Code { get; set; }
        public string AirlineCode { get; set; }
        public string Amount { get; set; }
        public string LoungeName { get; set; }
        public string AirportName { get; set; }
        public string Terminal { get; set; }
        public string TerminalType { get; set; }
    }

    public class FareTypes
    {
        public string AirlineCode { get; set; }
        public string FareTypeID { get; set; }
        public string FareType { get; set; }
        public string BenefitType { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// IsFree is text rather than bool, so its values are whatever the producer sends.
    /// </summary>
    public class SSRApply
    {
        public string AirlineCode { get; set; }
        public string Provider { get; set; }
        public string FareType { get; set; }
        public string faretypeID { get; set; }
        public string IsFree { get; set; }
        public string SsrType { get; set; }
    }

    /// <summary>
    /// Empty class: an instance serializes as an empty element, and because SellKeyList marks it
    /// nullable, a null one becomes a nil element.
    /// </summary>
    public class StandbyPriorityCode
    {
    }
    /// <summary>
    /// Pairs a journey sell key with its fare sell key.
    /// </summary>
    public class SellKeyList
    {
        public string JourneySellKey { get; set; }
        public string FareSellKey { get; set; }
        [XmlElement(ElementName = "StandbyPriorityCode", IsNullable = true)]
        public StandbyPriorityCode StandbyPriorityCode { get; set; }
    }
    /// <summary>
    /// LocationCode is nullable and sent as nil when absent, while the other codes are dropped when
    /// null.
    /// </summary>
    public class SourcePOS
    {
        public string State { get; set; }
        public string AgentCode { get; set; }
        public string OrganizationCode { get; set; }
        public string DomainCode { get; set; }
        [XmlElement(ElementName = "LocationCode", IsNullable = true)]
        public string LocationCode { get; set; }
    }
    /// <summary>
    /// Empty class that SellByKeyRequest does not mark nullable, so a null value omits it and any
    /// instance yields an empty element.
    /// </summary>
    public class ServiceBundleList
    {
    }
    /// <summary>
    /// Mixes nullable text switches, which always appear as a value or nil, with PaxCount, an int
    /// that is always written and is 0 if unset.
    /// </summary>
    public class SellByKeyRequest
    {
        public string ActionStatusCode { get; set; }
        /// <summary>
        /// Under XmlSerializer each SellKeyList becomes one element inside JourneySellKeys.
        /// </summary>
        public List<SellKeyList> JourneySellKeys { get; set; }
        public List<PaxPriceType> PaxPriceType { get; set; }
        public string CurrencyCode { get; set; }
        public SourcePOS SourcePOS { get; set; }
        public int PaxCount { get; set; }
        [XmlElement(ElementName = "TypeOfSale")]
        public TypeOfSale TypeOfSale { get; set; }
        [XmlElement(ElementName = "LoyaltyFilter", IsNullable = true)]
        public string LoyaltyFilter { get; set; }
        [XmlElement(ElementName = "IsAllotmentMarketFare", IsNullable = true)]
        public string IsAllotmentMarketFare { get; set; }
        [XmlElement(ElementName = "SourceBookingPOS")]
        public SourceBookingPOS SourceBookingPOS { get; set; }
        [XmlElement(ElementName = "PreventOverLap", IsNullable = true)]
        public string PreventOverLap { get; set; }
        [XmlElement(ElementName = "ReplaceAllPassengersOnUpdate", IsNullable = true)]
        public string ReplaceAllPassengersOnUpdate { get; set; }
        [XmlElement(ElementName = "ServiceBundleList")]
        public ServiceBundleList ServiceBundleList { get; set; }
        [XmlElement(ElementName = "ApplyServiceBundle", IsNullable = true)]
        public string ApplyServiceBundle { get; set; }
    }
    public class PriceJourneyWithLegsRequest
    {
    }
    /// <summary>
    /// Every member is pinned to the data-contract namespace and none is nullable, so only the
    /// members that are set appear in the output.
    /// </summary>
    public class ItineraryPriceRequest
    {
        [XmlElement(ElementName = "TypeOfSale", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public TypeOfSale TypeOfSale { get; set; }
        [XmlElement(ElementName = "SSRRequest", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public SSRRequest SSRRequest { get; set; }
        [XmlElement(ElementName = "SellRequest", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public SellRequest SellRequest { get; set; }
        [XmlElement(ElementName = "SellByKeyRequest", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public SellByKeyRequest SellByKeyRequest { get; set; }
        [XmlElement(ElementName = "PriceJourneyWithLegsRequest", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public PriceJourneyWithLegsRequest PriceJourneyWithLegsRequest { get; set; }
        [XmlElement(ElementName = "PriceItineraryBy", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public string PriceItineraryBy { get; set; }
        [XmlElement(ElementName = "BookingStatus", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public string BookingStatus { get; set; }
    }
    /// <summary>
    /// Its child element names no namespace, so it takes the root's service-contract namespace,
    /// while the child's own members switch to the data-contract namespace.
    /// </summary>
    [XmlRoot(ElementName = "PriceItineraryRequest", Namespace = "http://schemas.navitaire.com/WebServices/ServiceContracts/BookingService")]
    public class PriceItineraryRequest
    {
        public ItineraryPriceRequest ItineraryPriceRequest { get; set; }
    }
    /// <summary>
    /// Pricing input in which segments and passengers use the air service's types alongside local
    /// PaxPriceType and PaxDetail lists; TotalPaxCount is text.
    /// </summary>
    public class GetPrice
    {
        public string EnquiryNo { get; set; }
        public List<AirService.typeBaseAirSegment> pricingSegments { get; set; }
        public List<PaxPriceType> PaxPriceTypes { get; set; }
        public string TotalPaxCount { get; set; }
        public List<PaxDetail> Names { get; set; }
        public List<AirService.SearchPassenger> Pax { get; set; }
    }

    /// <summary>
    /// [Serializable] marks the type for runtime serialization and does not change XmlSerializer
    /// element names; OpSuffix is written as nil when null.
    /// </summary>
    [Serializable]
    public class FlightDesignator
    {
        public string LegId { get; set; }
        public string CarrierCode { get; set; }
        public string FlightNumber { get; set; }
        [XmlElement(IsNullable = true)]
        public string OpSuffix { get; set; }
    }
    /// <summary>
    /// ETicket, IROP and the other bool flags default to false; LegNests and LegSSRs here are plain
    /// strings, unlike the LegNests and LegSSRs classes above.
    /// </summary>
    [Serializable]
    public class LegInfo
    {
        public string LegId { get; set; }
        public string State { get; set; }
        public string AdjustedCapacity { get; set; }
        public string EquipmentType { get; set; }
        public string EquipmentTypeSuffix { get; set; }
        public string ArrivalTerminal { get; set; }
        public string ArrvLTV { get; set; }
        public string Capacity { get; set; }
        public string CodeShareIndicator { get; set; }
        public string DepartureTerminal { get; set; }
        public string DeptLTV { get; set; }
        public bool ETicket { get; set; }
        public bool FlifoUpdated { get; set; }
        public bool IROP { get; set; }
        public string Status { get; set; }
        public string Lid { get; set; }
        public string OnTime { get; set; }
        public string PaxSTA { get; set; }
        public string PaxSTD { get; set; }
        public string PRBCCode { get; set; }
        public string ScheduleServiceType { get; set; }
        public string Sold { get; set; }
        public string OutMoveDays { get; set; }
        public string BackMoveDays { get; set; }
        public string LegNests { get; set; }
        public string LegSSRs { get; set; }
        public string OperatingFlightNumber { get; set; }
        public string OperatedByText { get; set; }
        public string OperatingCarrier { get; set; }
        public string OperatingOpSuffix { get; set; }
        public bool SubjectToGovtApproval { get; set; }
        public string MarketingCode { get; set; }
        public bool ChangeOfDirection { get; set; }
        public bool MarketingOverride { get; set; }
        public string AircraftOwner { get; set; }
    }
}
