/*
 * Declares the XML-serializable shapes used to build an air reservation request and to read a
 * stored record back. AirCreateReservationReq gathers travelers, action statuses, payments, forms
 * of payment and priced solutions, and each of those nests smaller types down to segments, names,
 * phones and addresses. Every type carries an XmlType namespace so that XmlSerializer places it in
 * a schema namespace; the segment type sits in a separate air namespace. Several types hold only a
 * PropertyChanged event with a protected raiser, and many later types are declared with the
 * namespace tag and no members. Nothing here does I/O or validation: callers set the values, or
 * read them after deserialization.
 */
namespace InsuranceDataContract.UniversalService {
    using System.Xml.Serialization;
    
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class ActionStatus {
        /// <summary>
        /// Kept as free text; XmlSerializer writes it as a child element named ProviderCode and
        /// leaves it out entirely while it is null.
        /// </summary>
        public string ProviderCode { get; set; }
        /// <summary>
        /// Under XmlSerializer's default rules, a value-type member like this is written even if
        /// never assigned, so an untouched ActionStatus goes out with the enum's zero-valued
        /// member.
        /// </summary>
        public ActionStatusType Type { get; set; }
        /// <summary>
        /// Held as a string rather than a DateTime, so whatever text the caller supplies is sent
        /// unchanged, with no time-zone or format conversion.
        /// </summary>
        public string TicketDate { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class AirCreateReservationReq {
        /// <summary>
        /// XmlSerializer writes each array here as a wrapper element named after the property, with
        /// one child per item. A null array writes nothing; an empty array writes an empty wrapper.
        /// </summary>
        public BookingTraveler[] BookingTraveler { get; set; }
        /// <summary>
        /// Item order is kept on serialization, so the order in which callers fill the array is the
        /// order in which it appears in the XML.
        /// </summary>
        public ActionStatus[] ActionStatus { get; set; }
        /// <summary>
        /// Each Payment holds a FormOfPaymentRef string, which is the only thing that relates it to
        /// an entry of the FormOfPayment array below; no code here checks that the two match.
        /// </summary>
        public Payment[] Payment { get; set; }
        /// <summary>
        /// Keys are plain strings chosen by the caller; duplicates are neither detected nor
        /// rejected by this type.
        /// </summary>
        public FormOfPayment[] FormOfPayment { get; set; }
        /// <summary>
        /// Holds whole priced solutions, each with its own segments, host tokens and pricing info,
        /// so the request carries the priced itinerary itself rather than references to it.
        /// </summary>
        public AirPricingSolution[] AirPricingSolution { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class AirPricingSolution {
        /// <summary>
        /// String identifier, neither generated nor validated here; two solutions with the same Key
        /// are serialized exactly as given.
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// All price fields are strings, so values pass through without parsing. Any comparison or
        /// arithmetic between them needs parsing by the caller, and nothing here keeps them
        /// consistent with one another.
        /// </summary>
        public string TotalPrice { get; set; }
        /// <summary>
        /// BasePrice, ApproximateBasePrice and EquivalentBasePrice are three separate strings; none
        /// is computed from another.
        /// </summary>
        public string BasePrice { get; set; }
        /// <summary>
        /// Approximate and exact prices are independent properties; setting one does not fill in or
        /// update the other.
        /// </summary>
        public string ApproximateTotalPrice { get; set; }
        public string ApproximateBasePrice { get; set; }
        /// <summary>
        /// Null unless the caller or the deserialized payload supplies it; null string members are
        /// left out of the XML.
        /// </summary>
        public string EquivalentBasePrice { get; set; }
        /// <summary>
        /// A single string total; a per-tax breakdown has no place in this type.
        /// </summary>
        public string Taxes { get; set; }
        /// <summary>
        /// Fees is separate from Taxes; both stay null, and so absent from the XML, unless set.
        /// </summary>
        public string Fees { get; set; }
        /// <summary>
        /// Typed as typeBaseAirSegment, whose XmlType names a different namespace from this
        /// class's. The fields inside each segment therefore fall under that air namespace, while
        /// the surrounding price fields use the common one.
        /// </summary>
        public typeBaseAirSegment[] AirSegment { get; set; }
        /// <summary>
        /// Each token's Key and Value are carried as opaque strings; nothing here interprets them.
        /// </summary>
        public HostToken[] HostToken { get; set; }
        /// <summary>
        /// Like the other arrays here, null means the element is omitted and empty means an empty
        /// wrapper.
        /// </summary>
        public AirPricingInfo[] AirPricingInfo { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class BaseCreateReservationReq : object, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// A field-like event: handlers added with += are combined into one delegate, which
        /// RaisePropertyChanged invokes in subscription order.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected, so only this class and its derived types can raise the event; propertyName is
        /// passed through unchecked, so a null or misspelt name reaches handlers as given.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Reading the event into a local first makes the null check and the call use the same
            // delegate. A handler removed on another thread between them therefore cannot turn the
            // call into a NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers the delegate is null, and the method returns without doing
            // anything.
            if ((propertyChanged != null)) {
                // A new PropertyChangedEventArgs is allocated on every call that has subscribers.
                // Handlers run synchronously on the calling thread before this returns, and an
                // exception from one handler stops the rest from running.
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class BaseReq : object, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// The same kind of event as on BaseCreateReservationReq; both types derive directly from
        /// object, so each keeps its own handler list.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Identical copy-then-check raiser; changing the notification logic means editing each of
        /// these classes separately.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy keeps the null test and the invocation consistent under concurrent
            // unsubscription.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // When nothing is subscribed, nothing is allocated and no handler runs.
            if ((propertyChanged != null)) {
                // The sender is always this instance, so a handler shared across several requests
                // can tell which one raised the event.
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class BookingTraveler {
        /// <summary>
        /// A single name object, not an array; a traveler without one serializes with no
        /// BookingTravelerName element.
        /// </summary>
        public BookingTravelerName BookingTravelerName { get; set; }
        /// <summary>
        /// Plain string key. typePassengerType.BookingTravelerRef is a string of the same kind, and
        /// matching the two is left to callers; nothing here generates the key or checks that it is
        /// unique.
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// Each DeliveryInfo wraps a ShippingAddress whose type derives from typeStructuredAddress,
        /// so shipping and traveler addresses share one field layout.
        /// </summary>
        public DeliveryInfo[] DeliveryInfo { get; set; }
        /// <summary>
        /// Phones, emails and addresses are independent arrays, with no positional link between,
        /// say, the second phone and the second address.
        /// </summary>
        public PhoneNumber[] PhoneNumber { get; set; }
        /// <summary>
        /// Email entries hold only an EmailID string; no address syntax is checked.
        /// </summary>
        public Email[] Email { get; set; }
        /// <summary>
        /// The C# name is Address but the type is typeStructuredAddress[]; with no XmlElement or
        /// XmlArray attribute, the wrapper element takes the property name Address.
        /// </summary>
        public typeStructuredAddress[] Address { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class BookingTravelerName {
        /// <summary>
        /// Optional; when left null it is simply not written.
        /// </summary>
        public string Prefix { get; set; }
        /// <summary>
        /// First and Last are stored as given, with no trimming, casing or length limit applied
        /// here.
        /// </summary>
        public string First { get; set; }
        public string Last { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class CodeshareInfo {
        /// <summary>
        /// Held as a string; when it is null XmlSerializer omits it, so a CodeshareInfo with
        /// nothing set serializes as an empty element.
        /// </summary>
        public string OperatingCarrier { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class DeliveryInfo {
        /// <summary>
        /// Typed as DeliveryInfoShippingAddress, which inherits every field of
        /// typeStructuredAddress, so Street, City, State and the rest are set on it directly.
        /// </summary>
        public DeliveryInfoShippingAddress ShippingAddress { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class Email {
        /// <summary>
        /// The only member of Email; an Email with a null EmailID serializes as an empty element.
        /// </summary>
        public string EmailID { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class FormOfPayment {
        /// <summary>
        /// A free-form string here, unlike Payment.Type, which is an enum; any value the caller
        /// sets is written unchanged.
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// A Payment's FormOfPaymentRef can carry this Key; matching between them is by exact
        /// string only.
        /// </summary>
        public string Key { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class HostToken {
        /// <summary>
        /// A string Key paired with a Value; this type interprets neither.
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// Serialized as a child element named Value rather than as the element's text, because no
        /// XmlText attribute is applied.
        /// </summary>
        public string Value { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class Payment {
        /// <summary>
        /// An enum, so even a Payment whose Type was never assigned still writes PaymentType's
        /// zero-valued member rather than leaving Type out.
        /// </summary>
        public PaymentType Type { get; set; }
        /// <summary>
        /// Relates this payment to a FormOfPayment only through an equal Key string.
        /// </summary>
        public string FormOfPaymentRef { get; set; }
        /// <summary>
        /// Amount is text; no currency, sign or precision rule is enforced here.
        /// </summary>
        public string Amount { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class PhoneNumber {
        /// <summary>
        /// Each part of the number is a separate string, so leading zeros and punctuation survive
        /// unchanged where an integer type would lose them.
        /// </summary>
        public string Location { get; set; }
        /// <summary>
        /// CountryCode and AreaCode are optional; when null they are simply not written.
        /// </summary>
        public string CountryCode { get; set; }
        public string AreaCode { get; set; }
        /// <summary>
        /// The full number is never assembled in this type; readers combine CountryCode, AreaCode
        /// and Number themselves.
        /// </summary>
        public string Number { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class State {
        /// <summary>
        /// Because State is its own class, the state appears as a nested element. With no XmlText
        /// attribute, its text goes into a child element named Value.
        /// </summary>
        public string Value { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class typeBaseAirReservation : object, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// An event of its own, separate from those on the request classes above, since none of
        /// these types derive from one another.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The raiser takes the property name as given and adds nothing to it.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copied to a local before testing, so a concurrent unsubscribe cannot leave the call
            // with a null delegate.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                // Handlers receive this instance as sender and run synchronously before
                // RaisePropertyChanged returns.
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")]
    public partial class typeBaseAirSegment {
        /// <summary>
        /// Segment key string; nothing here enforces uniqueness among the segments of one
        /// AirPricingSolution or AirReservation.
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// An int value type, so under default XmlSerializer rules an unassigned Group goes out as
        /// 0 rather than being left off.
        /// </summary>
        public int Group { get; set; }
        /// <summary>
        /// Carrier is a free string with no length check.
        /// </summary>
        public string Carrier { get; set; }
        /// <summary>
        /// A string flight number keeps any leading zeros through a round trip, which an int would
        /// drop.
        /// </summary>
        public string FlightNumber { get; set; }
        /// <summary>
        /// Origin and Destination are plain strings; no code here checks their length or that they
        /// differ.
        /// </summary>
        public string Origin { get; set; }
        public string Destination { get; set; }
        /// <summary>
        /// A bool with no Specified companion in this class, so XmlSerializer writes it every time,
        /// and a segment on which it was never set sends false.
        /// </summary>
        public bool OptionalServicesIndicator { get; set; }
        /// <summary>
        /// Departure and arrival times stay as text with no parsing, so any ordering or duration
        /// check needs the caller to parse both.
        /// </summary>
        public string DepartureTime { get; set; }
        /// <summary>
        /// ArrivalTime is not checked against DepartureTime, so an arrival earlier than departure
        /// passes through unchanged.
        /// </summary>
        public string ArrivalTime { get; set; }
        /// <summary>
        /// A string property, distinct from the Equipment class declared later in this namespace;
        /// the property's type, not its name, decides what gets serialized.
        /// </summary>
        public string Equipment { get; set; }
        /// <summary>
        /// ClassOfService is a string and is not compared with any fare data in this type.
        /// </summary>
        public string ClassOfService { get; set; }
        /// <summary>
        /// TravelTime is kept as text and is not derived from DepartureTime and ArrivalTime, so the
        /// two can disagree without any error here.
        /// </summary>
        public string TravelTime { get; set; }
        /// <summary>
        /// ActionStatus and this segment each have a ProviderCode, as independent strings; nothing
        /// ties the two together.
        /// </summary>
        public string ProviderCode { get; set; }
        /// <summary>
        /// AvailabilityDisplayType is passed through as text and has no effect on the other
        /// members.
        /// </summary>
        public string AvailabilityDisplayType { get; set; }
        /// <summary>
        /// Null for segments without codeshare data, in which case the element is omitted; when
        /// set, its OperatingCarrier string is independent of Carrier.
        /// </summary>
        public CodeshareInfo CodeshareInfo { get; set; }
    }
    
    /// <summary>
    /// With no XmlEnum attribute, the XML text for each value is the member name itself, and the
    /// underlying ints follow declaration order starting at 0.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public enum typeElementStatus {
        /// <summary>
        /// As the first member, A is value 0 and so is what any uninitialised field of this enum
        /// holds.
        /// </summary>
        A,
        M,
        /// <summary>
        /// Text other than these three names makes XmlSerializer throw while reading, rather than
        /// mapping it to a default.
        /// </summary>
        C
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class typeErrorInfo : object, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Lives in the UniversalService namespace; SystemService declares a type with the same
        /// name, and the two are unrelated C# types despite it.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same raiser as the other notifying types; the property name reaches handlers unchanged.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // The local copy guards the invocation against a concurrent unsubscribe.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // A null delegate, meaning no handlers, ends the call here.
            if ((propertyChanged != null)) {
                // Invocation is synchronous, and an exception thrown by a handler propagates out
                // of RaisePropertyChanged.
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class typePassengerType {
        /// <summary>
        /// Passenger type code string; PassengerType derives from this class and so carries both
        /// members.
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// A string that can hold a BookingTraveler.Key; the relation exists only when the two
        /// strings are equal, and nothing here checks it.
        /// </summary>
        public string BookingTravelerRef { get; set; }
    }
    
    /// <summary>
    /// Members are written as their names in XML. Renaming one therefore changes the wire text,
    /// while reordering changes only the integer values that code casting to int would see.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public enum typePolicy {
        /// <summary>
        /// Air is 0 and so is the default for an unset field of this enum.
        /// </summary>
        Air,
        Vehicle,
        Hotel,
        Rail,
        /// <summary>
        /// Ticketing is 4; adding members after it leaves the existing integer values intact.
        /// </summary>
        Ticketing
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class typeStructuredAddress {
        /// <summary>
        /// Key string. Any address used as a DeliveryInfo ShippingAddress carries this and every
        /// field below through inheritance.
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// An array, so an address can have any number of street lines; they are written under a
        /// Street wrapper, and a null array leaves the street out.
        /// </summary>
        public string[] Street { get; set; }
        public string City { get; set; }
        /// <summary>
        /// State is an object holding its text in Value, not a string, so setting it means
        /// assigning a State instance with Value filled in.
        /// </summary>
        public State State { get; set; }
        /// <summary>
        /// PostalCode is a string, so leading zeros and letters are kept.
        /// </summary>
        public string PostalCode { get; set; }
        /// <summary>
        /// Country is free text; no list of allowed codes is applied here.
        /// </summary>
        public string Country { get; set; }
        /// <summary>
        /// AddressName is optional and is simply omitted when null.
        /// </summary>
        public string AddressName { get; set; }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")]
    public partial class typeVehicleVendorLocation : object, System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// This vehicle location type keeps its own PropertyChanged event, unrelated to those on
        /// the air and request types.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same protected copy-and-check raiser as the other notifying classes in this file.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate first keeps the null test and the call on the same instance.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            // With no subscribers, the method does nothing.
            if ((propertyChanged != null)) {
                // Each notification allocates fresh event args that name the changed property.
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AcceptedPayment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AccountCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AccountingRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ActionDetails { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AdditionalInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Adjustment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AgencyContactInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AgentAction { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AirAvailInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AirAvailInfoFareTokenInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AirExchangeBundleTotal { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AirPricingModifiers { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirPricingPayment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AirPricingTicketingModifiers { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AirReservation { public string LocatorCode { get; set; } public typeBaseAirSegment[] AirSegment { get; set; } }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AirSeatAssignment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AirSegmentPricingModifiers { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AirSegmentRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AlternateLocationDistanceRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Amenity { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AppliedProfile { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ARCPayment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ArvlUnknSegment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ArvlUnknSegmentBookingTravelerRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AssociatedRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/hotel_v52_0")] public partial class AssociatedRemark1 { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AssociatedRemark2 { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AssociatedRemark3 { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class AutoSeatAssignment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class AvailableDiscount { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BackOfficeHandOff { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BagDetails { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BaggageAllowance { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BaggageAllowanceInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BaggageAllowances { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BaggageRestriction { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Balance { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BaseBaggageAllowanceInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BaseCoreReq { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BaseReservation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BaseRsp { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BookingCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BookingCodeInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BookingInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BookingSource { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BookingTravelerInformation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BookingTravelerRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Brand { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BrandingInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BrandModifiers { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BSPPayment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class BundledService { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CabinClass { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CabinInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CancelInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CarryOnAllowanceInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CarryOnAllowanceInfoCarryOnDetails { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Characteristic { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Charge { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Charges { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CollectionAddress { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Commission { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Commission1 { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Commission2 { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CommissionRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ConjunctedTicketInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Connection { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ConsolidatorRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ContinuityOverrideRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ContractCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CoordinateLocation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CorporateDiscountID { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CreditCardAuth { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CruiseBookingTravelerRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CruiseFees { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CruiseItinerary { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CruisePricingInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CruiseReservation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CruiseSegment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CruiseStay { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CruiseStayDiningInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CruiseStayPackage { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CustomerID { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class CustomizedNameData { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class DeliveryAddress { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class DeliveryInfoShippingAddress : typeStructuredAddress { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Deposit { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class DestinationPurposeCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Dimension { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Discount { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class DiscountCard { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class DiscountCardRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Distance { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class DocumentInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class DocumentOptions { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class DocumentSelect { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class DriversLicense { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class DriversLicenseRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class EMD { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class EMDCoupon { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class EMDSummary { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class EMDSummaryInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class EMDTravelerInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class EMDTravelerInfoNameInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Endorsement { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Equipment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ErrorInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ExchangedTicketInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ExemptTaxes { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Fare { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FareGuaranteeInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FareInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FareInfoRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FareNote { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FareRemarkRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FareRuleCategory { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FareRuleKey { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FareRulesFilter { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FareRulesFilterRefundability { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FareStatus { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FareStatusFailureInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FareSurcharge { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FareTicketDesignator { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FeeApplication { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FlightArrivalInformation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FlightDetails { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FlightDetailsRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FlightOption { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class FormattedTextTextType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class GeneralRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Group { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class GroupBookingTravelerRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class GroupedOption { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class GroupedOptionInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class GroupName { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class GroupSSRRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Guarantee { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class GuaranteeInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class GuaranteePaymentType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/hotel_v52_0")] public partial class GuestInformation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class GuestInformationExtraChild { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/hotel_v52_0")] public partial class HotelBedding { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class HotelDetailItem { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class HotelProperty { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class HotelRateByDate { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class HotelRateDetail { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class HotelRateDetailExtraCharges { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class HotelRateDetailInclusions { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class HotelRateDetailInclusionsBedTypes { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class HotelRateDetailInclusionsMealPlans { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class HotelRateDetailInclusionsMealPlansMealPlan { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class HotelRateDetailRoomCapacity { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/hotel_v52_0")] public partial class HotelRateInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class HotelRating { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class HotelReservation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class HotelReservationTotalReservationPrice { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/hotel_v52_0")] public partial class HotelStay { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ImageLocation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class IncludedInBase { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class IncludedItem { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class InvoiceData { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class InvoiceRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Itinerary { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class JourneyRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class LandCharges { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class LanguageOption { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class LinkedUniversalRecord { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Location { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class LoyaltyCard { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class LoyaltyCardRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class LoyaltyProgram { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ManualFareAdjustment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class MCOInformation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class MediaItem { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class MultiGDSSearchIndicator { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Name { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class NameRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class NextResultReference { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class NumberOfAdults { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class NumberOfChildren { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class OperatedBy { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Option { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class OptionalService { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class OptionalService1 { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class OptionalServiceApplicationLimitType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class OptionalServices { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class OptionalServicesInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class OptionalServicesOptionalServicesTotal { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class OptionJourneyDetails { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class OSI { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class OTHType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PassengerInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PassengerReceiptOverride { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PassengerType : typePassengerType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PassiveInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PassiveRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PassiveReservation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PassiveSegment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PassiveSegmentAmount { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PaymentInformation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PaymentRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PaymentRef1 { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PenaltyFareInformation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PenFeeType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PersonalGeography { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/air_v52_0")] public partial class PocketItineraryRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PointOfSale { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Postscript { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PreferredCabins { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PriceChangeType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PricedEquip { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PriceRange { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PrintBlankFormItinerary { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PromoCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PromotionCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ProviderARNKSegment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ProviderARNKSegmentNextSegment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ProviderARNKSegmentPreviousSegment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ProviderReservationInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ProviderReservationInfoRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class PseudoCityCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class RailBookingInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class RailCoachDetails { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class RailFareNote { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class RailJourney { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class RailJourneyRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class RailPricingInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class RailReservation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class RailSeatAssignment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class RailTicketInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class RateMatchIndicator { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Remark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ReservationName { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ResponseMessage { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Restriction { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ReviewBooking { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class RoomView { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Rules { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SeatAssignment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SeatAttribute { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Segment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SegmentContinuityInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SegmentModifiers { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SegmentRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SegmentSelect { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ServiceAssociationsApplicableSegment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ServiceData { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ServiceFeeInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ServiceFeeTaxInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ServiceGroup { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ServiceInfo { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest1 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest10 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest11 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest12 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest13 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest16 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest17 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest18 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest19 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest2 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest20 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest21 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest22 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceRequest23 { }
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
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse11 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse12 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse13 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse16 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse17 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse18 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse19 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse2 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse20 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse21 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse22 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse23 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse3 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse4 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse5 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse6 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse7 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse8 { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)] public partial class serviceResponse9 { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ServiceRuleType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ServiceRuleTypeApplicationLevel { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ServiceRuleTypeApplicationRules { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ServiceRuleTypeModifyRules { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ServiceRuleTypeModifyRulesModifyRule { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ServiceRuleTypeSecondaryTypeRule { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ServiceSubGroup { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SessionContextSessTok { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SpecialEquipment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SponsoredFltInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SSR { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SupplierLocator { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SupplierRate { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class SvcSegment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Tax { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Tax1 { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TaxDetail { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TCRInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TextInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class ThirdPartyInformation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TicketAdvisory { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TicketEndorsement { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TicketInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TicketingCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TicketingModifiers { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TicketingModifiersBulkTicket { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TicketingModifiersRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TicketValidity { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TourCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TravelComplianceData { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TravelComplianceDataContractCompliance { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TravelComplianceDataPolicyCompliance { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TravelComplianceDataPreferredSupplier { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class TravelInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeAdaptedRoomGuestAllocation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeAdjustmentTarget { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeAdjustmentType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeApplicableSegment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeAssessIndicator { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeAssociatedRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeAssociatedRemarkWithSegmentRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeBackOffice { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeBulkTicketModifierType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeCommissionLevel { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeCommissionModifier { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeCommissionType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeConnectionIndicator { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeDefaultBrandDetail { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeDestinationCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeDirection { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeDistance { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeDoorCount { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeElement { }
    /// <summary>
    /// A one-member enum: Yes is value 0, so any field of this type holds Yes even when never set,
    /// and the XML text read back must be exactly Yes or deserialization throws.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public enum typeEticketability { Yes }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeFareBreak { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeFareGuarantee { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeFarePenalty { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeFarePenaltyPenaltyApplies { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeFarePull { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeFaresIndicator { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeFareStatusCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeFeeInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeFeeInfoTaxInfoRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeFormOfPaymentPNRReference { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeFormOfRefund { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeFuel { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeFulfillmentIDType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeGeneralReference { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeGuestChildInformation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeHotelAvailability { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeHotelRateDescription { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeIgnoreStopOver { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeInventoryRequest { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeItinerary { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeItineraryCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeItineraryOption { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeJourneyDirection { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeKeyBasedReference { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeMealService { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeNetTransCommission { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeNonAirReservationRef1 { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typePaymentCard { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typePaymentInformation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typePolicyCodesList { }
    /// <summary>
    /// Also a single-member enum: Guaranteed is both its only value and its default, so this type
    /// alone cannot express any other pricing method.
    /// </summary>
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public enum typePricingMethod { Guaranteed }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typePricingType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typePrivateFare { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeProduct { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeProfileType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeProviderReservationSpecificInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typePurchaseWindow { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typePurposeCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeRailPricingSolution { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeRateAvailability { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeRateCategory { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeRateGuarantee { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeRateHostIndicator { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeRateInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeRateTimePeriod { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeRateVariance { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeRemarkWithTravelerRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeReserveRequirement { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeResidency { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeRestrictionData { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeSegmentRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeSegmentRef1 { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeTax { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeTaxInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeTaxInfoWithPaymentRef { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeTextElement { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeTicketModifierAccountingType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeTicketModifierAmountType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeTicketModifierValueType { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeUnitOfMeasure { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeVehicleCharge { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeVehicleRateDescription { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeVehicleRates { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeVendorLocation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeVoucherInformation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class typeWeight { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class UnassociatedRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class UniversalRecord { public string LocatorCode { get; set; } public BookingTraveler[] BookingTraveler { get; set; } public AirReservation[] AirReservation { get; set; } }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class UniversalRecordRetrieveRsp { public UniversalRecord UniversalRecord { get; set; } }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class UpsellBrand { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class URLInfo { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class VehicleRate { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class VehicleRateRequiredPayment { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class VehicleReservation { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class VehicleSpecialRequest { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class WaiverCode { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class XMLRemark { }
    [XmlTypeAttribute(Namespace="http://www.travelport.com/schema/common_v52_0")] public partial class Yield { }
}
