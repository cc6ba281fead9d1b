/*
 * Models the XML root of a booking-commit call: the root element sits in a service-contract
 * namespace and wraps one payload element placed in a data-contract namespace.
 */
using System.Xml.Serialization;

namespace InsuranceDataContract
{
    [XmlRoot(ElementName = "BookingCommitRequest", Namespace = "http://schemas.navitaire.com/WebServices/ServiceContracts/BookingService")]
    public class BookingCommitRequest
    {
        [XmlElement(ElementName = "BookingCommitRequestData", Namespace = "http://schemas.navitaire.com/WebServices/DataContracts/Booking")]
        public BookingCommitRequestData BookingCommitRequestData { get; set; }
    }
}
