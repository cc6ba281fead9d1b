/*
 * Defines booking contact, record locator and comment shapes for XML serialization. Each of the
 * three plural classes wraps exactly one item rather than a list. BookingContacts therefore
 * serializes as a BookingContacts element holding a single BookingContact.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Xml;
using InsuranceDataContract;
using InsuranceCommon;
using System.Xml.Schema;


namespace InsuranceDataContract
{
    /// <summary>
    /// Members marked IsNullable are always written, as an xsi:nil element when null. The unmarked
    /// State, TypeCode, AddressLine1, City, DistributionOption and NotificationPreference are
    /// omitted when null. Names becomes a Names wrapper with one BookingName child per entry.
    /// </summary>
    public class BookingContact
    {
        public string State { get; set; }
        public string TypeCode { get; set; }
        public List<BookingName> Names { get; set; }
        [XmlElement(IsNullable = true)]
        public string EmailAddress { get; set; }
        [XmlElement(IsNullable = true)]
        public string HomePhone { get; set; }
        [XmlElement(IsNullable = true)]
        public string WorkPhone { get; set; }
        [XmlElement(IsNullable = true)]
        public string OtherPhone { get; set; }
        [XmlElement(IsNullable = true)]
        public string Fax { get; set; }
        [XmlElement(IsNullable = true)]
        public string CompanyName { get; set; }
        public string AddressLine1 { get; set; }
        [XmlElement(IsNullable = true)]
        public string AddressLine2 { get; set; }
        [XmlElement(IsNullable = true)]
        public string AddressLine3 { get; set; }
        public string City { get; set; }
        [XmlElement(IsNullable = true)]
        public string ProvinceState { get; set; }
        [XmlElement(IsNullable = true)]
        public string PostalCode { get; set; }
        [XmlElement(IsNullable = true)]
        public string CountryCode { get; set; }
        [XmlElement(IsNullable = true)]
        public string CultureCode { get; set; }
        public string DistributionOption { get; set; }
        [XmlElement(IsNullable = true)]
        public string CustomerNumber { get; set; }
        public string NotificationPreference { get; set; }
        [XmlElement(IsNullable = true)]
        public string SourceOrganization { get; set; }
    }

    public class BookingContacts
    {
        public BookingContact BookingContact { get; set; }
    }

    /// <summary>
    /// Every part of the locator is a string written as an element named after its property, and is
    /// omitted when null.
    /// </summary>
    public class RecordLocator
    {
        public string State { get; set; }
        public string SystemDomainCode { get; set; }
        public string SystemCode { get; set; }
        public string RecordCode { get; set; }
        public string InteractionPurpose { get; set; }
        public string HostedCarrierCode { get; set; }
    }
    public class RecordLocators
    {
        public RecordLocator RecordLocator { get; set; }
    }

    /// <summary>
    /// CreatedDate is a string, so no date format is enforced. PointOfSale nests as its own
    /// element.
    /// </summary>
    public class BookingComment
    {
        public string State { get; set; }
        public string CommentType { get; set; }
        public string CommentText { get; set; }
        public PointOfSale PointOfSale { get; set; }
        public string CreatedDate { get; set; }
        public string SendToBookingSource { get; set; }
    }

    public class BookingComments
    {
        public BookingComment BookingComment { get; set; }
    }
}
