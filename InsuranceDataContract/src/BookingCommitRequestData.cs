/*
 * Holds the body of a booking-commit call as XmlSerializer writes it. Reference-type members
 * marked IsNullable are written as elements flagged xsi:nil when null, while unmarked ones are
 * left out. The int and bool members are always written, falling back to 0 and false when never
 * set.
 */
using System.Xml.Serialization;

namespace InsuranceDataContract
{
    public class BookingCommitRequestData
    {
        public string State { get; set; }
        /// <summary>
        /// A null locator still produces a RecordLocator element, flagged nil, so the element
        /// appears even before a locator exists.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string RecordLocator { get; set; }
        public string CurrencyCode { get; set; }
        public int PaxCount { get; set; }
        [XmlElement(IsNullable = true)]
        public string SystemCode { get; set; }
        public int BookingID { get; set; }
        public int BookingParentID { get; set; }
        [XmlElement(IsNullable = true)]
        public string ParentRecordLocator { get; set; }
        [XmlElement(IsNullable = true)]
        public string BookingChangeCode { get; set; }
        [XmlElement(IsNullable = true)]
        public string GroupName { get; set; }
        /// <summary>
        /// SourcePOS carries no nullable flag, so leaving it null drops the element from the output
        /// entirely.
        /// </summary>
        public SourcePOS SourcePOS { get; set; }
        [XmlElement(IsNullable = true)]
        public string BookingHold { get; set; }
        public ReceivedByClass ReceivedBy { get; set; }
        public RecordLocators RecordLocators { get; set; }
        public Passengers Passengers { get; set; }
        public BookingComments BookingComments { get; set; }
        public BookingContacts BookingContacts { get; set; }
        [XmlElement(IsNullable = true)]
        public string NumericRecordLocator { get; set; }
        /// <summary>
        /// Each of these flags is sent as false unless set, because bool members cannot be omitted.
        /// </summary>
        public bool RestrictionOverride { get; set; }
        public bool ChangeHoldDateTime { get; set; }
        public bool WaiveNameChangeFee { get; set; }
        public bool WaivePenaltyFee { get; set; }
        public bool WaiveSpoilageFee { get; set; }
        public bool DistributeToContacts { get; set; }
        public SourceBookingPOS SourceBookingPOS { get; set; }
    }
}
