/*
 * Models a booking, a payment result and a trip-availability reply as plain classes without
 * serialization attributes, so a data-contract serializer takes every public read-write property
 * under its own name. The availability reply nests from GetTripAvailabilityVer2Response through
 * Schedules, date markets and journeys down to AvailableSegment. Each AvailableSegment's
 * AvailableFares share the AvailableFareId property with the reply's flat Fares list. The payment
 * result nests from AddPaymentToBookingResponse down to Payment. Reference members start null and
 * value members at their defaults, so every level may be missing.
 */
using System;
using System.Collections.Generic;

namespace InsuranceDataContract
{
    // Booking, availability and payment pieces that DataContract.cs and the DAL refer to.
    // Fare is ItineraryFare (written as "Fare") plus the id the availability save stamps on it.
    public class Fare : ItineraryFare
    {
        /// <summary>
        /// This is null until something assigns it. AvailableFare2 has a property with the same
        /// name and type, which is the key the two can be matched on.
        /// </summary>
        public string AvailableFareId { get; set; }
    }
    /// <summary>
    /// Holds only a FareId, the same key that PaxFare.FareId carries.
    /// </summary>
    public class FareDesignator
    {
        public string FareId { get; set; }
    }
    /// <summary>
    /// A PaxFare refers to its fare through FareId and is itself keyed by PaxFareId. Every
    /// BookingServiceCharge also carries PaxFareId, so charges taken out of ServiceCharges can
    /// still be grouped back under their PaxFare.
    /// </summary>
    public class PaxFare
    {
        public string FareId { get; set; }
        public string PaxFareId { get; set; }
        public string PaxType { get; set; }
        public List<BookingServiceCharge> ServiceCharges { get; set; }
    }
    /// <summary>
    /// Amount and ForeignAmount are double, so a charge with no amount reads as 0. The string keys
    /// PaxFareId, FareSellKey and SegmentKey tie a charge to its pax fare and segment without
    /// nesting it inside them.
    /// </summary>
    public class BookingServiceCharge
    {
        public string ChargeType { get; set; }
        public string CollectType { get; set; }
        public string ChargeCode { get; set; }
        public string TicketCode { get; set; }
        public string CurrencyCode { get; set; }
        public double Amount { get; set; }
        public string ChargeDetail { get; set; }
        public string ForeignCurrencyCode { get; set; }
        public double ForeignAmount { get; set; }
        public string PaxFareId { get; set; }
        public string FareSellKey { get; set; }
        public string SegmentKey { get; set; }
        public string PaxType { get; set; }
        public string FareBasisCode { get; set; }
        public string ClassOfService { get; set; }
        public string SGPFeeId { get; set; }
    }
    /// <summary>
    /// SegmentId is the only link from a leg to its segment. STA and STD are non-nullable DateTime,
    /// so an unset time reads as DateTime.MinValue rather than null.
    /// </summary>
    public class Leg
    {
        public string LegId { get; set; }
        public string SegmentId { get; set; }
        public string ArrivalStation { get; set; }
        public string DepartureStation { get; set; }
        public DateTime STA { get; set; }
        public DateTime STD { get; set; }
        public FlightDesignator FlightDesignator { get; set; }
        public LegInfo LegInfo { get; set; }
    }
    /// <summary>
    /// The fee as received; SGPassengerFee is the row it is copied into.
    /// </summary>
    public class PassengerFee : SGPassengerFee
    {
    }
    public class PassengerFees
    {
    }
    /// <summary>
    /// The list sits in a property named in the singular, PassengerInfo. The serialized shape is
    /// therefore an object holding one PassengerInfo array, not a bare array.
    /// </summary>
    public class PassengerInfos
    {
        public List<PassengerInfo> PassengerInfo { get; set; }
    }
    public class PassengerPrograms
    {
    }
    public class PassengerAddresses
    {
    }
    public class PassengerTravelDocuments
    {
    }
    public class PassengerBags
    {
    }
    public class PassengerInfants
    {
    }
    public class PassengerEMDCoupon
    {
    }
    public class Passengers
    {
    }
    // These three carry exactly the members of the existing classes they derive from.
    public class POS : ResponseSourcePOS
    {
    }
    public class PointOfSale : SourcePOS
    {
    }
    public class SourcePointOfSale : SourcePOS
    {
    }
    /// <summary>
    /// Status and flag fields are free strings kept as sent. The four date fields are non-nullable
    /// DateTime, so a missing date reads as DateTime.MinValue.
    /// </summary>
    public class BookingInfo
    {
        public string State { get; set; }
        public string BookingStatus { get; set; }
        public string BookingType { get; set; }
        public string ChannelType { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime ExpiredDate { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string PriceStatus { get; set; }
        public string ProfileStatus { get; set; }
        public string ChangeAllowed { get; set; }
        public string CreatedAgentID { get; set; }
        public string ModifiedAgentID { get; set; }
        public DateTime BookingDate { get; set; }
        public string OwningCarrierCode { get; set; }
        public string PaidStatus { get; set; }
        public DateTime ActivityDate { get; set; }
        // Read from Travelport pricing infos (AirService.AirPricingInfo.BookingInfo).
        public string SegmentRef { get; set; }
        public string FareInfoRef { get; set; }
        public string BookingCount { get; set; }
    }
    /// <summary>
    /// Every amount and count here is a string, including BalanceDue, TotalCost and SegmentCount.
    /// Readers must parse them, and nothing in the class checks that the text is numeric.
    /// </summary>
    public class BookingSum
    {
        public string BalanceDue { get; set; }
        public string AuthorizedBalanceDue { get; set; }
        public string SegmentCount { get; set; }
        public string PassiveSegmentCount { get; set; }
        public string TotalCost { get; set; }
        public string PostringsBalanceDue { get; set; }
        public string TotalPostringCost { get; set; }
        public string AlternateCurrencyCode { get; set; }
        public string AlternateCurrencyBalanceDue { get; set; }
    }
    /// <summary>
    /// State appears as a free string on TypeOfSale, ReceivedByClass and BookingInfo. None of these
    /// classes limits its values.
    /// </summary>
    public class TypeOfSale
    {
        public string State { get; set; }
        public string PaxResidentCountry { get; set; }
        public string PromotionCode { get; set; }
        public string PromotionSold { get; set; }
    }
    public class ReceivedByClass
    {
        public string State { get; set; }
        public string ReceivedBy { get; set; }
        public string ReceivedReference { get; set; }
        public string ReferralCode { get; set; }
        public string LatestReceivedBy { get; set; }
        public string LatestReceivedReference { get; set; }
    }

    #region Payment
    /// <summary>
    /// Error is a plain string next to the result. Nothing in the type stops both Error and
    /// BookingPaymentResponse from being set, or both from being null.
    /// </summary>
    public class AddPaymentToBookingResponse
    {
        public string EnquiryNo { get; set; }
        /// <summary>
        /// The payment is reached through BookingPaymentResponse.ValidationPayment.Payment. Any of
        /// these levels may be null, so each step needs its own null check.
        /// </summary>
        public BookingPaymentResponse BookingPaymentResponse { get; set; }
        public string Error { get; set; }
    }
    public class BookingPaymentResponse
    {
        public ValidationPayment ValidationPayment { get; set; }
    }
    public class ValidationPayment
    {
        public Payment Payment { get; set; }
    }
    public class PaymentValidationError
    {
    }
    /// <summary>
    /// All values are strings, including PaymentAmount, CollectedAmount, QuotedAmount and the date
    /// fields. Each amount is paired with a currency-code string next to it, and all of them need
    /// parsing before any arithmetic.
    /// </summary>
    public class Payment
    {
        public string ReferenceType { get; set; }
        public string ReferenceID { get; set; }
        public string State { get; set; }
        public string PaymentID { get; set; }
        public string PaymentMethodType { get; set; }
        public string PaymentMethodCode { get; set; }
        public string CurrencyCode { get; set; }
        public string PaymentAmount { get; set; }
        public string CollectedCurrencyCode { get; set; }
        public string CollectedAmount { get; set; }
        public string QuotedCurrencyCode { get; set; }
        public string QuotedAmount { get; set; }
        public string Status { get; set; }
        public string AccountNumber { get; set; }
        public string AccountNumberID { get; set; }
        public string AccountName { get; set; }
        public string AccountID { get; set; }
        public string AccountTransactionCode { get; set; }
        public string Expiration { get; set; }
        public string AuthorizationCode { get; set; }
        public string AuthorizationStatus { get; set; }
        public string ParentPaymentID { get; set; }
        public string Transferred { get; set; }
        public string ReconcilliationID { get; set; }
        public string FundedDate { get; set; }
        public string Installments { get; set; }
        public string PaymentText { get; set; }
        public string ChannelType { get; set; }
        public string PaymentNumber { get; set; }
        public string Deposit { get; set; }
        public string Password { get; set; }
        public string VoucherID { get; set; }
        public string VoucherTransactionID { get; set; }
        public string OverrideVoucherRestrictions { get; set; }
        public string OverrideAmount { get; set; }
        public string RecordLocator { get; set; }
        public string PaymentAddedToState { get; set; }
        public string BookingID { get; set; }
        public string BinRange { get; set; }
        public string ApprovalDate { get; set; }
        public string CreatedDate { get; set; }
        public string CreatedAgentID { get; set; }
        public string ModifiedDate { get; set; }
        public string ModifiedAgentID { get; set; }
        /// <summary>
        /// Both properties are typed as subclasses of SourcePOS. A plain SourcePOS instance cannot
        /// be assigned here, so the value has to be created as SourcePointOfSale or PointOfSale.
        /// </summary>
        public SourcePointOfSale SourcePointOfSale { get; set; }
        public PointOfSale PointOfSale { get; set; }
        public DCC DCC { get; set; }
        public ThreeDSecure ThreeDSecure { get; set; }
    }
    /// <summary>
    /// Flags such as ValidationDCCApplicable and ValidationDCCPutInState are strings, not bool, and
    /// ThreeDSecure follows the same pattern. Readers compare text rather than test booleans.
    /// </summary>
    public class DCC
    {
        public string DCCRateID { get; set; }
        public string DCCStatus { get; set; }
        public string ValidationDCCApplicable { get; set; }
        public string ValidationDCCRateValue { get; set; }
        public string ValidationDCCCurrency { get; set; }
        public string ValidationDCCAmount { get; set; }
        public string ValidationDCCPutInState { get; set; }
    }
    public class ThreeDSecure
    {
        public string BrowserAccept { get; set; }
        public string BrowserUserAgent { get; set; }
        public string RemoteIpAddress { get; set; }
        public string TermUrl { get; set; }
        public string ProxyVia { get; set; }
        public string ValidationTDSApplicable { get; set; }
        public string ValidationTDSPaReq { get; set; }
        public string ValidationTDSAcsUrl { get; set; }
        public string ValidationTDSPaRes { get; set; }
        public string ValidationTDSSuccessful { get; set; }
        public string ValidationTDSAuthResult { get; set; }
        public string ValidationTDSCavv { get; set; }
        public string ValidationTDSCavvAlgorithm { get; set; }
        public string ValidationTDSEci { get; set; }
        public string ValidationTDSXid { get; set; }
    }
    #endregion

    #region Availability response
    /// <summary>
    /// Fares is one flat list at the root, not nested under each segment. Segments refer to those
    /// fares only through their AvailableFare2 entries.
    /// </summary>
    public class GetTripAvailabilityVer2Response
    {
        public string EnquiryNo { get; set; }
        public string OldEnquiryNo { get; set; }
        public Schedules Schedules { get; set; }
        public List<Fare> Fares { get; set; }
    }
    public class Schedules
    {
        public List<JourneyDateMarketVer2> ArrayOfJourneyDateMarketVer2 { get; set; }
    }
    /// <summary>
    /// A market is identified by DepartureDate, DepartureStation and ArrivalStation, all strings.
    /// The segments below it hold their times as DateTime instead.
    /// </summary>
    public class JourneyDateMarketVer2
    {
        public string DepartureDate { get; set; }
        public string DepartureStation { get; set; }
        public string ArrivalStation { get; set; }
        /// <summary>
        /// This is a string, not bool, so it carries whatever text the source sent.
        /// </summary>
        public string IncludesTaxesAndFees { get; set; }
        public List<AvailableJourney> AvailableJourneys { get; set; }
    }
    public class AvailableJourney
    {
        public string JourneySellKey { get; set; }
        public string NotForGeneralUse { get; set; }
        /// <summary>
        /// This is a list despite its singular name, so a journey can hold any number of segments.
        /// </summary>
        public List<AvailableSegment> AvailableSegment { get; set; }
    }
    public class AvailableSegment
    {
        public string ArrivalStation { get; set; }
        public string DepartureStation { get; set; }
        public string AvailabilitySourceCode { get; set; }
        public string CabinOfService { get; set; }
        /// <summary>
        /// This is a non-nullable bool, so a missing flag reads as false.
        /// </summary>
        public bool International { get; set; }
        public string SegmentSellKey { get; set; }
        public string SegmentType { get; set; }
        public DateTime STA { get; set; }
        public DateTime STD { get; set; }
        public string XrefFlightDesignator { get; set; }
        public FlightDesignator FlightDesignator { get; set; }
        public List<Leg> Legs { get; set; }
        public List<AvailableFare2> AvailableFares { get; set; }
    }
    /// <summary>
    /// FareIndex is an int, while AvailableCount stays text and needs parsing before it can be
    /// compared as a count.
    /// </summary>
    public class AvailableFare2
    {
        public string AvailableFareId { get; set; }
        public int FareIndex { get; set; }
        public string AvailableCount { get; set; }
    }
    #endregion
}
