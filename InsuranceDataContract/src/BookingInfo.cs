/*
 * XML contracts for selling on a booking. SellRequest is the serialized root, and its
 * SellRequestData can carry a journey sale by key, an SSR sale, and fee or journey parts. An SSR
 * sale nests an SSRRequest, then segment requests identified by flight designator, departure time
 * and stations, then per-passenger PaxSSR entries. LocalSellSSRRequest, Flight and SSRClass form a
 * flatter shape of string fields keyed by FlightId and carry no XML attributes.
 */
using InsuranceDataContract.AirService;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace InsuranceDataContract
{
    public class SellJourneyByKeyRequestData
    {
        public string ActionStatusCode { get; set; }

        public List<SellKeyList> JourneySellKeys { get; set; }

        public List<PaxPriceType> PaxPriceType { get; set; }

        public string CurrencyCode { get; set; }

        public SourcePOS SourcePOS { get; set; }

        public int PaxCount { get; set; }

        [XmlElement(ElementName = "TypeOfSale")]
        public TypeOfSale TypeOfSale { get; set; }

        /// <summary>
        /// Several properties are marked IsNullable = true, so XmlSerializer writes a null as an
        /// empty element flagged xsi:nil="true" instead of leaving the element out.
        /// </summary>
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

    public class SellJourneyByKeyRequest
    {
        /// <summary>
        /// SellJourneyByKeyRequestData is qualified with the booking data-contract namespace; a
        /// reader looking for it in another namespace will not bind it.
        /// </summary>
        [XmlElement(ElementName = "SellJourneyByKeyRequestData", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public SellJourneyByKeyRequestData SellJourneyByKeyRequestData { get; set; }
    }

    public class SellRequestData
    {
        [XmlElement(ElementName = "SellBy", IsNullable = true, Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public string SellBy { get; set; }

        [XmlElement(ElementName = "SellJourneyByKeyRequest", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public SellJourneyByKeyRequest SellJourneyByKeyRequest { get; set; }

        /// <summary>
        /// The SellJourneyRequest and SellFee elements carry no namespace of their own, unlike
        /// SellBy, SellJourneyByKeyRequest and SellSSR, so they take the namespace of the enclosing
        /// element.
        /// </summary>
        [XmlElement(ElementName = "SellJourneyRequest", IsNullable = true)]
        public SellJourneyRequest SellJourneyRequest { get; set; }

        [XmlElement(ElementName = "SellSSR", IsNullable = true, Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public SellSSR SellSSR { get; set; }

        [XmlElement(ElementName = "SellFee", IsNullable = true)]
        public SellFee SellFee { get; set; }
    }

    [XmlRoot(ElementName = "SellRequest", Namespace = "http://schemas.navitaire.com/WebServices/ServiceContracts/BookingService")]
    public class SellRequest
    {
        /// <summary>
        /// There is no XmlElement here, so the element is named SellRequestData and uses the root
        /// namespace given on SellRequest.
        /// </summary>
        public SellRequestData SellRequestData { get; set; }
    }

    public class SellFee
    {
        [XmlElement(ElementName = "SellFeeRequestData", IsNullable = true)]
        public SellFeeRequestData SellFeeRequestData { get; set; }
    }

    /// <summary>
    /// This class is empty: it serializes as an empty element, and any child content in the input
    /// is skipped on read.
    /// </summary>
    public class SellFeeRequestData
    {
        
    }
    public class SellJourneyRequest
    {
        /// <summary>
        /// The property is named SellFeeRequestData, but the element name comes from the attribute,
        /// so the XML element is SellJourneyRequestData.
        /// </summary>
        [XmlElement(ElementName = "SellJourneyRequestData", IsNullable = true)]
        public SellJourneyRequestData SellFeeRequestData { get; set; }
    }

    public class SellJourneyRequestData
    {

    }

    public class SSR
    {
        public string Code { get; set; }

        public string Description { get; set; }
    }

    /// <summary>
    /// FeeCode and Note are empty classes; the FeeCode and Note properties on PaxSSR are strings
    /// and do not use them.
    /// </summary>
    public class FeeCode
    {
        
    }


    public class Note
    {
        
    }

    public class PaxSSR
    {
        public string State { get; set; }

        public string ActionStatusCode { get; set; }

        public string ArrivalStation { get; set; }

        public string DepartureStation { get; set; }

        public int PassengerNumber { get; set; }

        public string SSRCode { get; set; }

        public int SSRNumber { get; set; }

        [XmlElement(IsNullable = true)]
        public string SSRDetail { get; set; }

        [XmlElement(IsNullable = true)]
        public string FeeCode { get; set; }

        [XmlElement(IsNullable = true)]
        public string Note { get; set; }

        public int SSRValue { get; set; }

        public bool IsInServiceBundle { get; set; }
    }

    public class PaxSSRs
    {
        public List<PaxSSR> PaxSSR { get; set; }
    }

    public class SegmentSSRRequest
    {
        [XmlElement(ElementName = "FlightDesignator", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Common")]
        public FlightDesignator FlightDesignator { get; set; }

        public DateTime STD { get; set; }

        public string DepartureStation { get; set; }

        public string ArrivalStation { get; set; }

        /// <summary>
        /// Serialized as a PaxSSRs wrapper element with one PaxSSR child per item.
        /// </summary>
        public List<PaxSSR> PaxSSRs { get; set; }
    }

    public class SegmentSSRRequests
    {
        public List<SegmentSSRRequest> SegmentSSRRequest { get; set; }
    }

    public class SSRRequest
    {
        /// <summary>
        /// Without an XmlElement attribute, XmlSerializer wraps these items in a SegmentSSRRequests
        /// element with one SegmentSSRRequest child per entry.
        /// </summary>
        public List<SegmentSSRRequest> SegmentSSRRequests { get; set; }

        public string CurrencyCode { get; set; }

        public bool CancelFirstSSR { get; set; }

        public bool SSRFeeForceWaiveOnSell { get; set; }

        public string SellSSRMode { get; set; }

    }

    public class OptimizationInputParameter
    {
        [XmlElement(IsNullable = true)]
        public string Code { get; set; }

        [XmlElement(IsNullable = true)]
        public string Value { get; set; }
    }

    public class SellSSR
    {
        public SSRRequest SSRRequest { get; set; }

        /// <summary>
        /// Because XmlElement is on a list, the items are written as repeated
        /// OptimizationInputParameterList elements with no wrapper element around them.
        /// </summary>
        [XmlElement(ElementName = "OptimizationInputParameterList", IsNullable = true)]
        public List<OptimizationInputParameter> OptimizationInputParameterList { get; set; }
    }

    public class LocalSellSSRRequest
    {
        public string EnquiryNo { get; set; }
        public string SessionId { get; set; }
        public List<Flight> Flights { get; set; }
    }

    public class Flight
    {
        public string FlightId { get; set; }
        public string FlightNumber { get; set; }
        public string CarrierCode { get; set; }
        /// <summary>
        /// STD is a string here, unlike the DateTime STD on SegmentSSRRequest, so converting
        /// between them needs an explicit parse.
        /// </summary>
        public string STD { get; set; }
        public string OrgDestTo { get; set; }
        public string OrgDestFrom { get; set; }
        public List<SSRClass> PaxSSRs { get; set; }
    }
    public class SSRClass
    {
        /// <summary>
        /// FlightId ties each SSRClass to the Flight with the same FlightId; the match is by string
        /// value only.
        /// </summary>
        public string FlightId { get; set; }
        public string SSRCode { get; set; }
        public string PassengerNumber { get; set; }
    }

}
