/*
 * Defines the serializable contracts for a flight search and a fare check. A price request carries
 * session, enquiry and fare-source identifiers. An enquiry response's Data holds flat lists of
 * segments, priced itineraries, seat counts and fares. An itinerary response nests its segments
 * and per-passenger-type fare breakdowns. Only members marked DataMember are serialized, under
 * their property names. The enquiry lists are related only through matching reference fields such
 * as SegmentRef, ItineraryRef and FareRef, which callers join themselves.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

// Search and itinerary price contracts of the Mystifly service (its JSON names).
namespace MystiflyDataContract
{
    [DataContract]
    public class MystiflyItineraryPriceRequest
    {
        [DataMember]
        public string UID { get; set; }
        [DataMember]
        public string SessionId { get; set; }
        [DataMember]
        public string EnquiryNo { get; set; }
        [DataMember]
        public string FareSourceCode { get; set; }
        [DataMember]
        public string ConversationId { get; set; }
    }

    [DataContract]
    public class MystiflyEnquiryResponse
    {
        /// <summary>
        /// Null when the payload has no Data member, because DataContract deserialization leaves
        /// absent members at their defaults rather than failing.
        /// </summary>
        [DataMember]
        public MystiflyEnquiryData Data { get; set; }
        [DataMember]
        public string EnquiryNo { get; set; }
        [DataMember]
        public string OldEnquiryNo { get; set; }
        [DataMember]
        public string OrgDestFrom { get; set; }
        [DataMember]
        public string OrgDestTo { get; set; }
    }

    [DataContract]
    public class MystiflyEnquiryData
    {
        [DataMember]
        public string ConversationId { get; set; }
        /// <summary>
        /// Segments are listed once here and are referenced elsewhere by SegmentRef rather than
        /// copied into each itinerary.
        /// </summary>
        [DataMember]
        public List<FlightSegment> FlightSegmentList { get; set; }
        /// <summary>
        /// Each itinerary points into FlightSegmentList and ItineraryReferenceList through its
        /// OriginDestinations, and into FlightFaresList through FareRef.
        /// </summary>
        [DataMember]
        public List<PricedItinerary> PricedItineraries { get; set; }
        [DataMember]
        public List<ItineraryReference> ItineraryReferenceList { get; set; }
        [DataMember]
        public List<FlightFares> FlightFaresList { get; set; }
    }

    [DataContract]
    public class FlightSegment
    {
        /// <summary>
        /// Integer key with the same name as OriginDestination.SegmentRef; an absent value
        /// deserializes as 0.
        /// </summary>
        [DataMember]
        public int SegmentRef { get; set; }
        [DataMember]
        public string DepartureAirportLocationCode { get; set; }
        [DataMember]
        public string ArrivalAirportLocationCode { get; set; }
        /// <summary>
        /// Non-nullable, so an absent time comes back as DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime DepartureDateTime { get; set; }
        [DataMember]
        public DateTime ArrivalDateTime { get; set; }
        [DataMember]
        public string MarketingFlightNumber { get; set; }
        [DataMember]
        public string MarketingCarriercode { get; set; }
        [DataMember]
        public string OperatingCarrierCode { get; set; }
        [DataMember]
        public string Equipment { get; set; }
    }

    [DataContract]
    public class PricedItinerary
    {
        [DataMember]
        public string ValidatingCarrier { get; set; }
        [DataMember]
        public string FareSourceCode { get; set; }
        [DataMember]
        public string FareRef { get; set; }
        [DataMember]
        public List<OriginDestination> OriginDestinations { get; set; }
    }

    [DataContract]
    public class OriginDestination
    {
        [DataMember]
        public int SegmentRef { get; set; }
        [DataMember]
        public int LegIndicator { get; set; }
        [DataMember]
        public int ItineraryRef { get; set; }
    }

    [DataContract]
    public class ItineraryReference
    {
        [DataMember]
        public int ItineraryRef { get; set; }
        [DataMember]
        public int SeatsRemaining { get; set; }
    }

    [DataContract]
    public class FlightFares
    {
        [DataMember]
        public string FareRef { get; set; }
        [DataMember]
        public List<PassengerFare> PassengerFare { get; set; }
    }

    [DataContract]
    public class PassengerFare
    {
        [DataMember]
        public string PaxType { get; set; }
        /// <summary>
        /// Fare amounts are kept as strings, so any arithmetic on them needs explicit parsing by
        /// the caller.
        /// </summary>
        [DataMember]
        public string BaseFare { get; set; }
        [DataMember]
        public List<FareAmount> TaxBreakUp { get; set; }
        [DataMember]
        public FareAmount EquivFare { get; set; }
    }

    [DataContract]
    public class FareAmount
    {
        [DataMember]
        public string Amount { get; set; }
    }

    [DataContract]
    public class MystiflyItineraryResponse
    {
        [DataMember]
        public MystiflyItineraryData Data { get; set; }
    }

    [DataContract]
    public class MystiflyItineraryData
    {
        [DataMember]
        public List<ItineraryRspPricedItinerary> PricedItineraries { get; set; }
    }

    [DataContract]
    public class ItineraryRspPricedItinerary
    {
        [DataMember]
        public List<OriginDestinationOption> OriginDestinationOptions { get; set; }
        [DataMember]
        public AirItineraryPricingInfo AirItineraryPricingInfo { get; set; }
    }

    [DataContract]
    public class OriginDestinationOption
    {
        [DataMember]
        public List<FlightSegment> FlightSegments { get; set; }
    }

    [DataContract]
    public class AirItineraryPricingInfo
    {
        [DataMember]
        public List<PTCFareBreakdown> PTC_FareBreakdowns { get; set; }
    }

    [DataContract]
    public class PTCFareBreakdown
    {
        [DataMember]
        public PassengerTypeQuantity PassengerTypeQuantity { get; set; }
        /// <summary>
        /// Reuses the enquiry response's PassengerFare type, so both responses expose fares in the
        /// same shape.
        /// </summary>
        [DataMember]
        public PassengerFare PassengerFare { get; set; }
    }

    [DataContract]
    public class PassengerTypeQuantity
    {
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public int Quantity { get; set; }
    }
}
