/*
 * Defines the object shapes that XmlSerializer turns into an availability search request for a
 * booking web service, along with simpler request types keyed by enquiry number.
 * GetAvailabilityRequest is the root. It wraps one TripAvailabilityRequest, which holds trip-level
 * source and loyalty settings and a list of AvailabilityRequest entries. Each entry nests its
 * passenger price types, time windows and code lists. Envelope and Header hold the envelope
 * pieces, with a signature and contract version. LocalAPIRequest, ArrayOfLocalAPIRequest and the
 * itinerary pricing types are plain shapes. They carry enquiry numbers, counts and sell keys
 * rather than XML layout.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Xml;
using InsuranceDataContract;
using InsuranceCommon;
using System.Xml.Schema;


namespace InsuranceDataContract
{
    /// <summary>
    /// Declared internal with no members, so it is visible only inside this assembly and would
    /// serialize as an empty element.
    /// </summary>
    internal class AvailabilityAPIRequest
    {

    }



    // XML request

    public class Header
    {
        /// <summary>
        /// Both Header members are written in the web-services namespace given here rather than
        /// taking one from the enclosing element.
        /// </summary>
        [XmlElement(ElementName = "Signature", Namespace = "http://schemas.navitaire.com/WebServices")]
        public string Signature { get; set; }

        /// <summary>
        /// This is a public field rather than a property, which XmlSerializer still writes. Every
        /// new Header starts at contract version 420 until a caller overwrites it.
        /// </summary>
        [XmlElement(ElementName = "ContractVersion", Namespace = "http://schemas.navitaire.com/WebServices")]
        public string ContractVersion = "420";
    }

    /// <summary>
    /// Wraps a single TotalMinutes value so the start of the time window serializes as a nested
    /// element. Because of IsNullable, a null value is still written as an empty element marked
    /// xsi:nil instead of being dropped.
    /// </summary>
    public class BeginTime
    {
        [XmlElement("TotalMinutes", IsNullable = true)]
        public string TotalMinutes { get; set; }
    }


    /// <summary>
    /// Same shape as BeginTime, used for the end of the time window.
    /// </summary>
    public class EndTime
    {
        [XmlElement("TotalMinutes", IsNullable = true)]
        public string TotalMinutes { get; set; }
    }

    /// <summary>
    /// One passenger type with its discount code and count for pricing.
    /// AvailabilityRequest.PaxPriceTypes lists these, and LocalItineraryPriceRequest reuses the
    /// same type.
    /// </summary>
    public class PaxPriceType
    {
        /// <summary>
        /// Has no XmlElement attribute, so it serializes under its own name. Unlike the nillable
        /// members below, it is left out entirely when null.
        /// </summary>
        public string AvailabilityRequestId { get; set; }
        [XmlElement("PaxType", IsNullable = true)]
        public string PaxType { get; set; }
        [XmlElement("PaxDiscountCode", IsNullable = true)]
        public string PaxDiscountCode { get; set; }
        [XmlElement("PaxCount", IsNullable = true)]
        public string PaxCount { get; set; }
    }

    /// <summary>
    /// Per-passenger pricing detail. Date of birth and program level are plain strings, so no
    /// format or range is checked here.
    /// </summary>
    public class PaxPriceDetail
    {
        public string AvailabilityRequestId { get; set; }
        [XmlElement("PaxType", IsNullable = true)]
        public string PaxType { get; set; }
        [XmlElement("PaxDiscountCode", IsNullable = true)]
        public string PaxDiscountCode { get; set; }
        [XmlElement("DateOfBirth", IsNullable = true)]
        public string DateOfBirth { get; set; }
        [XmlElement("Nationality", IsNullable = true)]
        public string Nationality { get; set; }
        [XmlElement("ResidentCountry", IsNullable = true)]
        public string ResidentCountry { get; set; }
        [XmlElement("ProgramCode", IsNullable = true)]
        public string ProgramCode { get; set; }
        [XmlElement("ProgramLevel", IsNullable = true)]
        public string ProgramLevel { get; set; }
    }

    /// <summary>
    /// One entry of the availability search. Every value is a string, counts, prices and flags
    /// included, so whatever text is stored is written verbatim and no range or format is enforced.
    /// </summary>
    public class AvailabilityRequest
    {
        /// <summary>
        /// These unattributed properties serialize as elements named after the property and are
        /// omitted when null. The IsNullable members below are written as xsi:nil elements instead.
        /// </summary>
        public string AvailabilityRequestId { get; set; }
        public string DepartureStation { get; set; }
        public string ArrivalStation { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }

        /// <summary>
        /// With no attribute, this list becomes a CarrierCodes wrapper holding one child per code.
        /// It is separate from the single CarrierCode element below, and both are written when set.
        /// </summary>
        public List<string> CarrierCodes { get; set; }


        [XmlElement("CarrierCode", IsNullable = true)]
        public string CarrierCode { get; set; }


        [XmlElement("FlightNumber", IsNullable = true)]
        public string FlightNumber { get; set; }
        [XmlElement("FlightType", IsNullable = true)]
        public string FlightType { get; set; }
        [XmlElement("PaxCount", IsNullable = true)]
        public string PaxCount { get; set; }
        [XmlElement("Dow", IsNullable = true)]
        public string Dow { get; set; }
        [XmlElement("CurrencyCode", IsNullable = true)]
        public string CurrencyCode { get; set; }

        [XmlElement("DisplayCurrencyCode", IsNullable = true)]
        public string DisplayCurrencyCode { get; set; }

        [XmlElement("DiscountCode", IsNullable = true)]
        public string DiscountCode { get; set; }
        [XmlElement("PromotionCode", IsNullable = true)]
        public string PromotionCode { get; set; }
        [XmlElement("AvailabilityType", IsNullable = true)]
        public string AvailabilityType { get; set; }

        [XmlElement("SourceOrganization", IsNullable = true)]
        public string SourceOrganization { get; set; }
        [XmlElement("MaximumConnectingFlights", IsNullable = true)]
        public string MaximumConnectingFlights { get; set; }
        [XmlElement("AvailabilityFilter", IsNullable = true)]
        public string AvailabilityFilter { get; set; }

        [XmlElement("FareClassControl", IsNullable = true)]
        public string FareClassControl { get; set; }
        [XmlElement("MinimumFarePrice", IsNullable = true)]
        public string MinimumFarePrice { get; set; }
        [XmlElement("MaximumFarePrice", IsNullable = true)]
        public string MaximumFarePrice { get; set; }

        [XmlElement("ProductClassCode", IsNullable = true)]
        public string ProductClassCode { get; set; }

        [XmlElement("SSRCollectionsMode", IsNullable = true)]
        public string SSRCollectionsMode { get; set; }


        [XmlElement("InboundOutbound", IsNullable = true)]
        public string InboundOutbound { get; set; }
        [XmlElement("NightsStay", IsNullable = true)]
        public string NightsStay { get; set; }
        [XmlElement("IncludeAllotments", IsNullable = true)]
        public string IncludeAllotments { get; set; }

        /// <summary>
        /// BeginTime and EndTime nest TotalMinutes inside their own elements. The two TotalMinutes
        /// strings below are flat sibling elements. Each is written only when non-null.
        /// </summary>
        public BeginTime BeginTime { get; set; }
        public EndTime EndTime { get; set; }

        public string BeginTimeTotalMinutes { get; set; }
        public string EndTimeTotalMinutes { get; set; }

        /// <summary>
        /// XmlArray gives a wrapper element in the arrays namespace, and XmlArrayItem names each
        /// entry string. A list holding two stations yields a DepartureStations element with two
        /// string children. An empty list writes an empty wrapper, and a null list writes nothing.
        /// </summary>
        [XmlArray("DepartureStations",Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays", Form = XmlSchemaForm.Qualified)]
        [XmlArrayItem("string")]
        public List<string> DepartureStations { get; set; }

        [XmlArray("ArrivalStations", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [XmlArrayItem("string")]
        public List<string> ArrivalStations { get; set; }

        [XmlArray("FareTypes", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [XmlArrayItem("string")]
        public List<string> FareTypes { get; set; }


        [XmlArray("ProductClasses", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [XmlArrayItem("string")]
        public List<string> ProductClasses { get; set; }

        [XmlArray("FareClasses", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [XmlArrayItem("string")]
        public List<string> FareClasses { get; set; }

        /// <summary>
        /// Wrapper named PaxPriceTypes with one PaxPriceType child per entry and no namespace
        /// override, unlike the string lists around it.
        /// </summary>
        [XmlArray("PaxPriceTypes")]
        [XmlArrayItem("PaxPriceType")]
        public List<PaxPriceType> PaxPriceTypes { get; set; }
        /// <summary>
        /// XmlElement on a list drops the wrapper. Each key is written as its own repeated
        /// JourneySortKeys element in the enumerations namespace, so two keys give two sibling
        /// elements.
        /// </summary>
        [XmlElement(ElementName = "JourneySortKeys", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Common/Enumerations")]
        public List<string> JourneySortKeys { get; set; }

        [XmlArray("TravelClassCodes", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [XmlArrayItem("string")]
        public List<string> TravelClassCodes { get; set; }

        [XmlElement("IncludeTaxesAndFees", IsNullable = true)]
        public string IncludeTaxesAndFees { get; set; }
        [XmlElement("FareRuleFilter", IsNullable = true)]
        public string FareRuleFilter { get; set; }
        [XmlElement("LoyaltyFilter", IsNullable = true)]
        public string LoyaltyFilter { get; set; }
        [XmlElement("PaxResidentCountry", IsNullable = true)]
        public string PaxResidentCountry { get; set; }

        [XmlArray("TravelClassCodeList", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        [XmlArrayItem("string")]
        public List<string> TravelClassCodeList { get; set; }

        [XmlElement("SystemCode", IsNullable = true)]
        public string SystemCode { get; set; }
        [XmlElement("CurrentSourceOrganization", IsNullable = true)]
        public string CurrentSourceOrganization { get; set; }

        /// <summary>
        /// The property is PaxPriceDetails but the element is PaxPriceDetailList, so anything
        /// reading the XML must look for the attribute's name.
        /// </summary>
        [XmlArray("PaxPriceDetailList")]
        [XmlArrayItem("PaxPriceDetail")]
        public List<PaxPriceDetail> PaxPriceDetails { get; set; }
        [XmlElement("ServiceBundleControl", IsNullable = true)]
        public string ServiceBundleControl { get; set; }
        [XmlElement("BookingStatus", IsNullable = true)]
        public string BookingStatus { get; set; }

        /// <summary>
        /// XmlNamespaceDeclarations makes the serializer declare these prefixes on this element.
        /// Arrays-namespace lists then come out as a: and enumeration keys as e: rather than with
        /// generated prefixes.
        /// </summary>
        [XmlNamespaceDeclarations]
        public XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();

        /// <summary>
        /// The field initializer runs before this body, so the collection exists when the two
        /// prefixes are added, and each instance gets its own set.
        /// </summary>
        public AvailabilityRequest()
        {
            // Add namespaces
            xmlns.Add("a", "http://schemas.microsoft.com/2003/10/Serialization/Arrays");
            xmlns.Add("e", "http://schemas.navitaire.com/WebServices/DataContracts/Common/Enumerations");
        }
    }



    /// <summary>
    /// Holds a Header object next to plain strings. With no serialization attributes, each member
    /// becomes an element named after its property.
    /// </summary>
    public class Envelope
    {
        public Header Header { get; set; }
        public string Soapenv { get; set; }
        public string Web { get; set; }
        public string Book { get; set; }
        public string Book1 { get; set; }
        public string Arr { get; set; }
        public string Enum { get; set; }
        public string Text { get; set; }
    }


    /// <summary>
    /// Mirrors the members of TripAvailabilityRequest without XML attributes, so null members are
    /// omitted rather than written as nil.
    /// </summary>
    public class EnquiryRequest
    {
        public List<AvailabilityRequest> AvailabilityRequests { get; set; }          
        
        public string LoyaltyFilter { get; set; } 
        public string SourceOrganization { get; set; } 
        public string SourceAgentCode { get; set; } 
        public string SourceDomainCode { get; set; } 
        public string SourceLocationCode { get; set; } 
        public string SourceIOSCountryCode { get; set; } 
        public string SourceSystemCode { get; set; } 
        public string LowFareMode { get; set; } 
    }



    /// <summary>
    /// XmlRoot fixes the root element name and the booking-service namespace when this type is
    /// serialized directly. Its single child is written in the booking data-contracts namespace.
    /// </summary>
    [XmlRoot(ElementName = "GetAvailabilityRequest", Namespace = "http://schemas.navitaire.com/WebServices/ServiceContracts/BookingService")]
    public class GetAvailabilityRequest
    {
        [XmlElement(ElementName = "TripAvailabilityRequest", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public TripAvailabilityRequest TripAvailabilityRequest { get; set; }
    }



    /// <summary>
    /// Trip-level settings shared by every AvailabilityRequest it holds. The list has no attribute,
    /// so it becomes an AvailabilityRequests wrapper with one AvailabilityRequest child per entry.
    /// </summary>
    public class TripAvailabilityRequest
    {
        public List<AvailabilityRequest> AvailabilityRequests { get; set; }


        [XmlElement("LoyaltyFilter", IsNullable = true)]
        public string LoyaltyFilter { get; set; }
        [XmlElement("SourceOrganization", IsNullable = true)]
        public string SourceOrganization { get; set; }
        [XmlElement("SourceAgentCode", IsNullable = true)]
        public string SourceAgentCode { get; set; }
        [XmlElement("SourceDomainCode", IsNullable = true)]
        public string SourceDomainCode { get; set; }
        [XmlElement("SourceLocationCode", IsNullable = true)]
        public string SourceLocationCode { get; set; }
        [XmlElement("SourceIOSCountryCode", IsNullable = true)]
        public string SourceIOSCountryCode { get; set; }
        [XmlElement("SourceSystemCode", IsNullable = true)]
        public string SourceSystemCode { get; set; }
        [XmlElement("LowFareMode", IsNullable = true)]
        public string LowFareMode { get; set; }
    }
    // Local 
    [DataContract]
    public class LocalAPIRequest
    {
        /// <summary>
        /// UserId starts as an empty string for instances built in code. DataContractSerializer
        /// skips initializers when reading, so a payload without UserId leaves it null.
        /// </summary>
        [DataMember]
        public string UserId { get; set; } = "";
        [DataMember]
        public string EmulateId { get; set; }

        [DataMember]
        public string ServiceCode { get; set; }

        /// <summary>
        /// Only DataMember members take part in data-contract serialization, and every member of
        /// this class is marked.
        /// </summary>
        [DataMember]
        public string AvailabilityRequestId { get; set; }
        [DataMember]
        public string EnquiryNo { get; set; }
        [DataMember]
        public string DepartureStation { get; set; }
        [DataMember]
        public string ArrivalStation { get; set; }
        [DataMember]
        public string BeginDate { get; set; }
        [DataMember]
        public string EndDate { get; set; }
        /// <summary>
        /// Adult, child and infant counts are separate strings here. AvailabilityRequest instead
        /// expresses passengers through PaxCount and PaxPriceTypes.
        /// </summary>
        [DataMember]
        public string PaxAdultCount { get; set; }
        [DataMember]
        public string PaxChildCount { get; set; }
        [DataMember]
        public string PaxInfantCount { get; set; }
        [DataMember]
        public List<string> CarrierCodes { get; set; }
        [DataMember]
        public List<string> FareTypes { get; set; }
        [DataMember]
        public List<string> ProductClasses { get; set; }
        [DataMember]
        public List<string> FareClasses { get; set; }
        [DataMember]
        public string OldEnquiryNo { get; set; }
        [DataMember]
        public List<string> SGFareTypes { get; set; }
        [DataMember]
        public List<string> INFareTypes { get; set; }
    }
    /// <summary>
    /// Batches several LocalAPIRequest entries under one enquiry number and one set of passenger
    /// counts. Each entry also carries its own EnquiryNo and counts, and nothing here keeps the two
    /// levels in step.
    /// </summary>
    [DataContract]
    public class ArrayOfLocalAPIRequest
    {
        [DataMember]
        public string EnquiryNo { get; set; }
        [DataMember]
        public string PaxAdultCount { get; set; }
        [DataMember]
        public string PaxChildCount { get; set; }
        [DataMember]
        public string PaxInfantCount { get; set; }
        /// <summary>
        /// The member name is lower-case requests, and data-contract serialization uses that name
        /// as written.
        /// </summary>
        [DataMember]
        public List<LocalAPIRequest> requests { get; set; }
    }
    /// <summary>
    /// Input for pricing selected flights. SellKeys identify flight and fare pairs, and
    /// PaxPriceTypes reuse the availability passenger shape. TotalPaxCount is a string that nothing
    /// here checks against those types.
    /// </summary>
    public class LocalItineraryPriceRequest
    {
        public string EnquiryNo { get; set; }
        public string IsExpired { get; set; }
        public string SessionId { get; set; }
        public List<ItineraryPriceSellKey> SellKeys { get; set; }
        public List<PaxPriceType> PaxPriceTypes { get; set; }
        public string TotalPaxCount { get; set; }
        public string Type { get; set; }
        public FareRuleReqData fareRule { get; set; }
        public string UID { get; set; }
        public string JourneyType { get; set; }
    }
    /// <summary>
    /// One flight key and fare key pair plus the session, provider and UID it belongs to.
    /// AirBookRequest.SellKeys uses the same type.
    /// </summary>
    public class ItineraryPriceSellKey
    {
        public string IsExpired { get; set; }

        public string ORGNLFlightKey { get; set; }
        public string ORGNLFareKey { get; set; }
        /// <summary>
        /// The name is lower-case sessionId here, while the request classes use SessionId.
        /// Serializers that match names exactly treat them as different members.
        /// </summary>
        public string sessionId { get; set; }
        public string Provider { get; set; }
        public string UID { get; set; }
    }


    /// <summary>
    /// One segment of an itinerary. It carries the same ORGNL key pair, session and UID fields as
    /// ItineraryPriceSellKey, alongside flight, airline and class details.
    /// </summary>
    public class LocalItineraryDetail
    {
        public string SectorName { get; set; }
        public string ORGNLFlightKey { get; set; }
        public string ORGNLFareKey { get; set; }
        public string FlightIdentification { get; set; }
        public string AirLineCode { get; set; }
        public string EquipmentNo { get; set; }
        public string Provider { get; set; }
        public string ClassOfService { get; set; }
        public string Type { get; set; }
        public string Sector { get; set; }
        public string ProductClass { get; set; }
        public string SessionId { get; set; }
        public string UID { get; set; }
        public string JourneySector { get; set; }
    }
}
