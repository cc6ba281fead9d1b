/*
 * Request and response contracts for asking which special service requests can be sold on a
 * booking. GetSSRAvailabilityForBookingRequest is the XML root that wraps the request body. The
 * body names segments by LegKey and passengers by number, and its flags filter
 * inventory-controlled and seat-dependent services. The response nests a list of available
 * services per segment, each with per-leg counts and per-passenger fee quotes built from PaxFee
 * and its service charges.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace InsuranceDataContract
{
    public class LegKey
    {
        public string CarrierCode { get; set; }

        public string FlightNumber { get; set; }

        /// <summary>
        /// DepartureDate is a string, so its text format is whatever the caller writes; no DateTime
        /// parsing happens here.
        /// </summary>
        public string DepartureDate { get; set; }

        public string DepartureStation { get; set; }

        public string ArrivalStation { get; set; }
    }

    public class SSRAvailabilityForBookingRequest
    {
        public List<LegKey> SegmentKeyList { get; set; }

        /// <summary>
        /// Passenger numbers use short here and in the response lists, unlike the int used in
        /// PaxSSR.
        /// </summary>
        public List<short> PassengerNumberList { get; set; }

        public bool InventoryControlled { get; set; }

        public bool NonInventoryControlled { get; set; }

        public bool SeatDependent { get; set; }

        public bool NonSeatDependent { get; set; }

        public string CurrencyCode { get; set; }

        public List<OptimizationInputParameter> OptimizationInputParameterList { get; set; }

        public string SSRAvailabilityMode { get; set; }
    }

    /// <summary>
    /// XmlSerializer uses this name and namespace for the root element, and members without their
    /// own namespace are written in this root namespace.
    /// </summary>
    [XmlRoot(ElementName = "GetSSRAvailabilityForBookingRequest", Namespace = "http://schemas.navitaire.com/WebServices/ServiceContracts/BookingService")]
    public class GetSSRAvailabilityForBookingRequest
    {

        public string EnquiryNo { get; set; }

        public String SessionId { get; set; }
        public String UID { get; set; }
        public string Provider { get; set; }

        /// <summary>
        /// The body element is placed in a separate data-contract namespace, so a reader must match
        /// both its name and its namespace for it to deserialize.
        /// </summary>
        [XmlElement(ElementName = "SSRAvailabilityForBookingRequest", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public SSRAvailabilityForBookingRequest SSRAvailabilityForBookingRequest { get; set; }

    }

    public class GetSSRAvailabilityForBookingResponse
    {
        public string EnquiryNo { get; set; }

        public SSRAvailabilityForBookingResponse SSRAvailabilityForBookingResponse { get; set; }

        /// <summary>
        /// Error is a plain string on this response, separate from the Error class used by
        /// BookingUpdateResponseData.
        /// </summary>
        public string Error { get; set; }
    }

    public class AvailablePaxSSR
    {
        public List<SSRLeg> SSRLegList { get; set; }

        public string SSRCode { get; set; }

        public bool InventoryControlled { get; set; }

        public bool NonInventoryControlled { get; set; }

        public bool SeatDependent { get; set; }

        public bool NonSeatDependent { get; set; }

        /// <summary>
        /// Available is an int count with no range check; a missing element deserializes as 0.
        /// </summary>
        public int Available { get; set; }

        public List<short> PassengerNumberList { get; set; }

        public List<PaxSSRPrice> PaxSSRPriceList { get; set; }
    }

    public class PaxFee
    {
        public string State { get; set; }

        public string ActionStatusCode { get; set; }

        public string FeeCode { get; set; }

        public string FeeDetail { get; set; }

        public int FeeNumber { get; set; }

        public string FeeType { get; set; }

        public bool FeeOverride { get; set; }

        public string FlightReference { get; set; }

        public string Note { get; set; }

        public string SSRCode { get; set; }

        public int SSRNumber { get; set; }

        public int PaymentNumber { get; set; }

        public List<BookingServiceCharge> ServiceCharges { get; set; }

        public DateTime CreatedDate { get; set; }

        public bool IsProtected { get; set; }

        public string FeeApplicationType { get; set; }

    }

    public class PaxSSRPrice
    {
        public PaxFee PaxFee { get; set; }

        public List<short> PassengerNumberList { get; set; }

    }

    public class SSRLeg
    {
        public LegKey LegKey { get; set; }

        public int Available { get; set; }
    }

    public class SSRSegment
    {
        public LegKey LegKey { get; set; }

        public List<AvailablePaxSSR> AvailablePaxSSRList { get; set; }
    }

    public class SSRAvailabilityForBookingResponse
    {
        public List<OtherServiceInformation> OtherServiceInfoList { get; set; }
        public List<SSRSegment> SSRSegmentList { get; set; }
    }
}
