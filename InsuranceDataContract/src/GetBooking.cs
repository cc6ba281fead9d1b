/*
 * Holds a booking read back from the supplier as data contracts, from Booking through Passengers
 * and Journeys down to Segments with their legs, fares, seats and SSRs. It also defines the
 * request that asks for the booking and a flattened BookingDetail summary. Only [DataMember]
 * properties are serialized, each under its property name. Inside this namespace, names such as
 * Segment and Booking resolve to the local types, so the InsuranceDataContract types are written
 * fully qualified.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

// The booking as the supplier's GetBooking returns it: lists where InsuranceDataContract.Booking has
// single-item wrappers. Its other parts (Leg, Fare, PaxSSR, BookingInfo, ...) are the InsuranceDataContract classes.
namespace GetBooking
{
    [DataContract]
    public class Booking
    {
        [DataMember]
        public string RecordLocator { get; set; }
        [DataMember]
        public string ParentRecordLocator { get; set; }
        [DataMember]
        public string BookingID { get; set; }
        [DataMember]
        public string CurrencyCode { get; set; }
        [DataMember]
        public string SystemCode { get; set; }
        [DataMember]
        public string GroupName { get; set; }
        /// <summary>
        /// This is the POS subclass of ResponseSourcePOS, so a plain ResponseSourcePOS instance
        /// cannot be assigned here.
        /// </summary>
        [DataMember]
        public InsuranceDataContract.BookingInfo BookingInfo { get; set; }
        [DataMember]
        public InsuranceDataContract.BookingSum BookingSum { get; set; }
        [DataMember]
        public InsuranceDataContract.POS POS { get; set; }
        /// <summary>
        /// This is null when the booking has no passengers entry. Each passenger is identified by
        /// both a PassengerNumber and a PassengerID string.
        /// </summary>
        [DataMember]
        public List<Passenger> Passengers { get; set; }
        [DataMember]
        public List<Journey> Journeys { get; set; }
        [DataMember]
        public List<InsuranceDataContract.BookingComment> BookingComments { get; set; }
        [DataMember]
        public List<InsuranceDataContract.BookingContact> BookingContacts { get; set; }
        [DataMember]
        public List<InsuranceDataContract.Payment> Payments { get; set; }
    }

    [DataContract]
    public class Passenger
    {
        /// <summary>
        /// PassengerNumber is a string here but an int on PaxSeat, so pairing a seat with its
        /// passenger needs a conversion, for example 0 against "0".
        /// </summary>
        [DataMember]
        public string PassengerNumber { get; set; }
        [DataMember]
        public string PassengerID { get; set; }
        [DataMember]
        public List<InsuranceDataContract.BookingName> Names { get; set; }
        [DataMember]
        public List<InsuranceDataContract.PassengerTypeInfo> PassengerTypeInfos { get; set; }
        /// <summary>
        /// This is a single object, not a list, and it is null when the booking gives none. Its DOB
        /// is kept as text.
        /// </summary>
        [DataMember]
        public Infant Infant { get; set; }
        [DataMember]
        public List<InsuranceDataContract.PassengerFee> PassengerFees { get; set; }
    }

    [DataContract]
    public class Infant
    {
        [DataMember]
        public string DOB { get; set; }
        [DataMember]
        public List<InsuranceDataContract.BookingName> Names { get; set; }
    }

    /// <summary>
    /// JourneySellKey is the journey's only key. Its Segments list is null when absent.
    /// </summary>
    [DataContract]
    public class Journey
    {
        [DataMember]
        public string JourneySellKey { get; set; }
        [DataMember]
        public List<Segment> Segments { get; set; }
    }

    [DataContract]
    public class Segment
    {
        [DataMember]
        public string DepartureStation { get; set; }
        [DataMember]
        public string ArrivalStation { get; set; }
        [DataMember]
        public string ChannelType { get; set; }
        [DataMember]
        public string SegmentType { get; set; }
        [DataMember]
        public bool International { get; set; }
        [DataMember]
        public InsuranceDataContract.FlightDesignator FlightDesignator { get; set; }
        [DataMember]
        public List<InsuranceDataContract.Leg> Legs { get; set; }
        /// <summary>
        /// These are InsuranceDataContract.Fare, not the AkasaDataContract.Fare of the same name,
        /// so each item also carries AvailableFareId, which stays null unless set.
        /// </summary>
        [DataMember]
        public List<InsuranceDataContract.Fare> Fares { get; set; }
        [DataMember]
        public List<PaxSeat> PaxSeats { get; set; }
        [DataMember]
        public List<InsuranceDataContract.PaxSSR> PaxSSRs { get; set; }
        [DataMember]
        public List<InsuranceDataContract.PaxSegment> PaxSegments { get; set; }
    }

    /// <summary>
    /// Each seat names its passenger by int number and its flight by DepartureStation and
    /// ArrivalStation strings. UnitDesignator is kept as text.
    /// </summary>
    [DataContract]
    public class PaxSeat
    {
        [DataMember]
        public int PassengerNumber { get; set; }
        [DataMember]
        public string DepartureStation { get; set; }
        [DataMember]
        public string ArrivalStation { get; set; }
        [DataMember]
        public string UnitDesignator { get; set; }
    }

    /// <summary>
    /// sessionId starts in lowercase while the other members are PascalCase, and each is written
    /// under exactly that name.
    /// </summary>
    [DataContract]
    public class GetBookingRequest
    {
        [DataMember]
        public string sessionId { get; set; }
        [DataMember]
        public string EnquiryNo { get; set; }
        [DataMember]
        public string PNR { get; set; }
        [DataMember]
        public string ServiceCode { get; set; }
        [DataMember]
        public string UID { get; set; }
    }

    /// <summary>
    /// Flattens a booking to strings. BookingComments is one string here rather than the list on
    /// Booking, and BalanceDue and TotalCost are text.
    /// </summary>
    [DataContract]
    public class BookingDetail
    {
        [DataMember]
        public string BookingID { get; set; }
        [DataMember]
        public string BookingStatus { get; set; }
        [DataMember]
        public string PaidStatus { get; set; }
        [DataMember]
        public string BalanceDue { get; set; }
        [DataMember]
        public string PNR { get; set; }
        [DataMember]
        public string TotalCost { get; set; }
        [DataMember]
        public string BookingComments { get; set; }
        [DataMember]
        public List<InsuranceDataContract.PaxDetail> pax { get; set; }
    }

    /// <summary>
    /// BaggageAllowanceWeight and BaggageAllowanceUnit are separate strings, so a weight has to be
    /// read together with its unit.
    /// </summary>
    [DataContract]
    public class Seats
    {
        [DataMember]
        public string ArrivalStation { get; set; }
        [DataMember]
        public string DepartureStation { get; set; }
        [DataMember]
        public string FlightNumber { get; set; }
        [DataMember]
        public string CarrierCode { get; set; }
        [DataMember]
        public string SeatNo { get; set; }
        [DataMember]
        public string BaggageAllowanceUnit { get; set; }
        [DataMember]
        public string BaggageAllowanceWeight { get; set; }
    }

    [DataContract]
    public class OperationsInfo { }
    [DataContract]
    public class PassengerAddress { }
    [DataContract]
    public class PassengerBag { }
    [DataContract]
    public class PassengerInfant { }
    [DataContract]
    public class PassengerTravelDocument { }
    [DataContract]
    public class FareType { }
}
