/*
 * Contact update contracts. UpdateContactsRequest is the XML root for request data holding a list
 * of BookingContact entries. AddContcats carries the same kind of contacts with a service code and
 * enquiry number, and UpdateContactsResponse returns the booking update result.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace InsuranceDataContract
{
    public class UpdateContactsRequestData
    {
        public List<BookingContact> BookingContactList { get; set; }
    }

    [XmlRoot(ElementName = "UpdateContactsRequest", Namespace = "http://schemas.navitaire.com/WebServices/ServiceContracts/BookingService")]
    public class UpdateContactsRequest
    {
        public UpdateContactsRequestData updateContactsRequestData { get; set; }
    }
    public class AddContcats
    {
        public string ServiceCode { get; set; }
        public string EnquiryNo { get; set; }


        public List<BookingContact> contacts { get; set; }
    }

    public class UpdateContactsResponse
    {
        public string EnquiryNo { get; set; }

        public BookingUpdateResponseData BookingUpdateResponseData { get; set; }
    }
}
