/*
 * Holds the DataContract shapes for infant quotes, payments, refunds, booking commits, SSR
 * availability and sale, seat sale, refund display and record division; none of them contains
 * logic. Every property carries [DataMember] with no Name, so the property's exact spelling,
 * including the lowercase names, becomes the serialized key, and renaming a property changes the
 * wire format. Members missing from the input deserialize to null, 0 or false. Several requests
 * share nested shapes: Ssr holds Market and Designator, Market and Trip both carry Identifier, and
 * PaymentFields serves both AddPaymentRequest and RefundRequest.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

// Request and response contracts of the Air India Express and Akasa services (JSON names).
namespace AirIndiaEx
{
    [DataContract]
    public class InfantQuote
    {
        /// <summary>
        /// EnquiryNo sits beside the service fields in most request types here, so one payload
        /// carries both the local enquiry reference and the outgoing request body.
        /// </summary>
        [DataMember]
        public string EnquiryNo { get; set; }
        [DataMember]
        public string currencyCode { get; set; }
        [DataMember]
        public List<Ssr> ssrs { get; set; }
        [DataMember]
        public List<Key> keys { get; set; }
        [DataMember]
        public Passengers passengers { get; set; }
        [DataMember]
        public string promotionCode { get; set; }
    }

    [DataContract]
    public class Key
    {
        [DataMember]
        public string fareAvailabilityKey { get; set; }
        [DataMember]
        public string journeyKey { get; set; }
        [DataMember]
        public string inventoryControl { get; set; }
    }

    [DataContract]
    public class Passengers
    {
        [DataMember]
        public List<PaxType> types { get; set; }
    }

    [DataContract]
    public class PaxType
    {
        [DataMember]
        public string type { get; set; }
        /// <summary>
        /// Unlike Ssr.count and SSRKey.count, this count is a string, so a passenger count of two
        /// travels as "2" and must be parsed before any arithmetic.
        /// </summary>
        [DataMember]
        public string count { get; set; }
        [DataMember]
        public string passengerKey { get; set; }
    }

    [DataContract]
    public class Ssr
    {
        [DataMember]
        public Market market { get; set; }
        [DataMember]
        public List<Item> items { get; set; }
        /// <summary>
        /// An int with no null state, so an input that omits count reads as 0 and can't be told
        /// from an explicit zero.
        /// </summary>
        [DataMember]
        public int count { get; set; }
        /// <summary>
        /// Designator repeats the departure date, origin and destination that Market already
        /// carries, in a different member order; the two are filled separately and nothing here
        /// keeps them equal.
        /// </summary>
        [DataMember]
        public Designator designator { get; set; }
        [DataMember]
        public string ssrCode { get; set; }
    }

    [DataContract]
    public class Designator
    {
        [DataMember]
        public string departureDate { get; set; }
        [DataMember]
        public string destination { get; set; }
        [DataMember]
        public string origin { get; set; }
    }

    [DataContract]
    public class Item
    {
        [DataMember]
        public string passengerType { get; set; }
        [DataMember]
        public List<Ssr> ssrs { get; set; }
    }

    [DataContract]
    public class Market
    {
        [DataMember]
        public string departureDate { get; set; }
        [DataMember]
        public string origin { get; set; }
        [DataMember]
        public string destination { get; set; }
        /// <summary>
        /// Identifier is shared with Trip; it pairs an identifier string with a carrierCode.
        /// </summary>
        [DataMember]
        public Identifier identifier { get; set; }
    }

    [DataContract]
    public class Identifier
    {
        [DataMember]
        public string identifier { get; set; }
        [DataMember]
        public string carrierCode { get; set; }
    }

    [DataContract]
    public class AddPaymentRequest
    {
        [DataMember]
        public string EnquiryNo { get; set; }
        [DataMember]
        public string amount { get; set; }
        [DataMember]
        public string currencyCode { get; set; }
        /// <summary>
        /// installments is an int, so omitting it gives 0 rather than null.
        /// </summary>
        [DataMember]
        public int installments { get; set; }
        [DataMember]
        public string paymentMethodCode { get; set; }
        [DataMember]
        public PaymentFields paymentFields { get; set; }
    }

    [DataContract]
    public class PaymentFields
    {
        /// <summary>
        /// ACCTNO and AMT are the only payment detail keys; AMT is a string just like the outer
        /// amount, and nothing here checks that the two agree.
        /// </summary>
        [DataMember]
        public string ACCTNO { get; set; }
        [DataMember]
        public string AMT { get; set; }
    }

    [DataContract]
    public class RefundRequest
    {
        /// <summary>
        /// RefundRequest has no EnquiryNo, unlike the other requests, so parentPaymentKey and the
        /// amount fields are all that tie a refund to its payment.
        /// </summary>
        [DataMember]
        public string parentPaymentKey { get; set; }
        [DataMember]
        public string amount { get; set; }
        [DataMember]
        public string paymentMethodCode { get; set; }
        [DataMember]
        public string currencyCode { get; set; }
        [DataMember]
        public string accountTransactionCode { get; set; }
        [DataMember]
        public PaymentFields paymentFields { get; set; }
    }

    [DataContract]
    public class BookingCommit
    {
        [DataMember]
        public string EnquiryNo { get; set; }
        [DataMember]
        public bool notifyContacts { get; set; }
        /// <summary>
        /// A missing list deserializes to null, not to an empty list, so code that reads it needs a
        /// null check even when notifyContacts is false.
        /// </summary>
        [DataMember]
        public List<string> contactTypesToNotify { get; set; }
    }

    [DataContract]
    public class SSRAvailability
    {
        [DataMember]
        public string EnquiryNo { get; set; }
        [DataMember]
        public List<Trip> trips { get; set; }
        [DataMember]
        public List<string> passengerKeys { get; set; }
        [DataMember]
        public string UID { get; set; }
        [DataMember]
        public string SessionId { get; set; }
        [DataMember]
        public string Provider { get; set; }
        [DataMember]
        public List<string> ssrCode { get; set; }
        [DataMember]
        public string currencyCode { get; set; }
    }

    [DataContract]
    public class Trip
    {
        [DataMember]
        public string departureDate { get; set; }
        [DataMember]
        public string origin { get; set; }
        [DataMember]
        public string destination { get; set; }
        [DataMember]
        public Identifier identifier { get; set; }
    }

    [DataContract]
    public class SellSSR
    {
        [DataMember]
        public string EnquiryNo { get; set; }
        [DataMember]
        public List<SSRKey> keys { get; set; }
        [DataMember]
        public string currencyCode { get; set; }
        /// <summary>
        /// feePricingMode and forceWaveOnSell are value types, so a request that never sets them
        /// still sends 0 and false.
        /// </summary>
        [DataMember]
        public int feePricingMode { get; set; }
        [DataMember]
        public bool forceWaveOnSell { get; set; }
    }

    [DataContract]
    public class SSRKey
    {
        /// <summary>
        /// Each SSRKey carries its own EnquiryNo as well as the enclosing SellSSR, so the two can
        /// differ unless the caller sets them together.
        /// </summary>
        [DataMember]
        public string EnquiryNo { get; set; }
        [DataMember]
        public string ssrKey { get; set; }
        [DataMember]
        public int count { get; set; }
        [DataMember]
        public string note { get; set; }
    }

    [DataContract]
    public class SellSeat
    {
        [DataMember]
        public string EnquiryNo { get; set; }
        [DataMember]
        public string sessionId { get; set; }
        [DataMember]
        public string collectedCurrencyCode { get; set; }
        [DataMember]
        public string journeyKey { get; set; }
        [DataMember]
        public string passengerKey { get; set; }
        [DataMember]
        public string unitKey { get; set; }
    }

    [DataContract]
    public class UIRefundResponse
    {
        /// <summary>
        /// Every figure in this response is a string, including totalamount, so no arithmetic links
        /// the parts to the total here; a caller that adds or compares them must parse each one and
        /// handle null.
        /// </summary>
        [DataMember]
        public string amount { get; set; }
        [DataMember]
        public string commAmt { get; set; }
        [DataMember]
        public string Discount { get; set; }
        [DataMember]
        public string gstcomm { get; set; }
        [DataMember]
        public string tds { get; set; }
        [DataMember]
        public string servicechg { get; set; }
        [DataMember]
        public string servicechggst { get; set; }
        [DataMember]
        public string totalamount { get; set; }
    }

    [DataContract]
    public class DivideRequest
    {
        [DataMember]
        public List<string> passengerKeys { get; set; }
        /// <summary>
        /// Both lists default to null when absent; record locators are wrapped in CrsRecordLocator
        /// objects rather than sent as bare strings.
        /// </summary>
        [DataMember]
        public List<CrsRecordLocator> crsRecordLocators { get; set; }
    }

    [DataContract]
    public class CrsRecordLocator
    {
        [DataMember]
        public string recordLocatorKey { get; set; }
    }

    // Rows of AkasaAISSRAvailability; no column is read by the code.
    [DataContract]
    public class PaxSSR { }
}
