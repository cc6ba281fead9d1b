/*
 * Plain property bags with no logic of their own. Amounts, dates and counts are carried as
 * strings, except ResultClass's two doubles, so any parsing or formatting is left to the code that
 * fills or reads them.
 */
using System.Collections.Generic;

namespace InsuranceDataContract
{
    // Booking-step requests and results passed between the controllers, the DAL and the services.
    public class LocalUpdatePassengerClass
    {
        public string EnquiryNo { get; set; }
        public string SessionId { get; set; }
        public string ServiceCode { get; set; }
        public string FlightNo { get; set; }
        /// <summary>
        /// Null unless a caller assigns it, because the class creates no list.
        /// </summary>
        public List<PassengerInformation> Passengers { get; set; }
    }
    public class InfantClass
    {
        public string PassengerID { get; set; }
        public string Type { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// DOB is a plain string, so its date format is not checked here.
        /// </summary>
        public string DOB { get; set; }
    }
    public class LocalPaymentRequest
    {
        public string EnquiryNo { get; set; }
        public string ServiceCode { get; set; }
        public string UID { get; set; }
        public string SessionId { get; set; }
        public string PaymentMethodType { get; set; }
        public string PaymentMethodCode { get; set; }
        public string QuotedCurrencyCode { get; set; }
        /// <summary>
        /// QuotedAmount is text rather than a number, unlike ResultClass's totals.
        /// </summary>
        public string QuotedAmount { get; set; }
        public string AccountNumberID { get; set; }
        public string AccountNumber { get; set; }
        public string Expiration { get; set; }
        public string ParentPaymentID { get; set; }
        public string Installments { get; set; }
        public string PaymentText { get; set; }
    }
    public class ResultClass
    {
        /// <summary>
        /// Status is free text; this class enforces no set of allowed values.
        /// </summary>
        public string Status { get; set; }
        public string PNR { get; set; }
        /// <summary>
        /// BalanceDue and TotalCost are doubles, so currency sums may carry binary rounding.
        /// </summary>
        public double BalanceDue { get; set; }
        public double TotalCost { get; set; }
    }
    public class FareRuleReqData
    {
        public string EnquiryNo { get; set; }
    }
    /// <summary>
    /// One value of a typed list (fare type, product class, fare class, carrier code) of an
    /// availability request.
    /// </summary>
    public class ListClass
    {
        public string AvailabilityRequestId { get; set; }
        public string Type { get; set; }
        public string Value { get; set; }
    }
    public class Content
    {
        /// <summary>
        /// The lower-case property name differs from its class's name only by case; a serializer
        /// that uses property names writes it as "content".
        /// </summary>
        public string content { get; set; }
    }
    /// <summary>
    /// A change or cancel penalty of a Travelport fare, saved with the fare's rule key.
    /// </summary>
    public class AirFlightPenalty
    {
        public string FareKey { get; set; }
        public string type { get; set; }
        public string amount { get; set; }
        public string percentage { get; set; }
        /// <summary>
        /// Typed with the AirService reference's penalty type, so this contract depends on that
        /// reference.
        /// </summary>
        public AirService.typeFarePenaltyPenaltyApplies penaltyApplies { get; set; }
    }
    /// <summary>
    /// Declares no members, so its instances carry no data.
    /// </summary>
    public class TravelPortAirSegment
    {
    }
}
