/*
 * Result shapes for booking updates. BookingUpdateResponseData holds a success part with the
 * record locator and amounts, plus a warning, an error marker and other-service messages.
 * SellResponse, UpdatePassengerResponse and BookingCommitResponse each pair it with an enquiry
 * number and a string error.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace InsuranceDataContract
{
    public class PNRAmount
    {
        public double BalanceDue { get; set; }

        public double AuthorizedBalanceDue { get; set; }

        public int SegmentCount { get; set; }

        public int PassiveSegmentCount { get; set; }

        public double TotalCost { get; set; }

        public int PointsBalanceDue { get; set; }

        public int TotalPointCost { get; set; }

        public string AlternateCurrencyCode { get; set; }

        /// <summary>
        /// AlternateCurrencyBalanceDue is an int, while BalanceDue and AuthorizedBalanceDue are
        /// doubles.
        /// </summary>
        public int AlternateCurrencyBalanceDue { get; set; }
    }

    public class Success
    {
        public string RecordLocator { get; set; }

        public PNRAmount PNRAmount { get; set; }
    }

    public class Warning
    {
        public string WarningText { get; set; }
    }

    /// <summary>
    /// Error has no members, so on read it only records that an Error element was present; its
    /// content is skipped.
    /// </summary>
    public class Error
    {

    }

    public class OtherServiceInformation
    {
        public string Text { get; set; }
        public string OsiSeverity { get; set; }
        public string OSITypeCode { get; set; }
        public object SubType { get; set; }
    }

    public class OtherServiceInformations
    {
        /// <summary>
        /// The list property has the same name as its item type, so items serialize as
        /// OtherServiceInformation children inside an OtherServiceInformation wrapper.
        /// </summary>
        public List<OtherServiceInformation> OtherServiceInformation { get; set; }

    }

    public class BookingUpdateResponseData
    {
        public Success Success { get; set; }

        public Warning Warning { get; set; }

        public Error Error { get; set; }

        public List<OtherServiceInformation> OtherServiceInformation { get; set; }
    }
    public class SellResponse
    {
        public string EnquiryNo { get; set; }

        public BookingUpdateResponseData BookingUpdateResponseData { get; set; }

        public string Error { get; set; }
    }
    public class UpdatePassengerResponse
    {
        public string EnquiryNo { get; set; }

        public BookingUpdateResponseData BookingUpdateResponseData { get; set; }

        public string Error { get; set; }
    }
    public class BookingCommitResponse
    {
        public string EnquiryNo { get; set; }

        public BookingUpdateResponseData BookingUpdateResponseData { get; set; }

        public string Error { get; set; }
    }
    /// <summary>
    /// SGErrorClass is empty, and nothing here refers to it.
    /// </summary>
    public class SGErrorClass
    {

    }
}
