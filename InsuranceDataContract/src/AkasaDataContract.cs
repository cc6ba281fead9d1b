/*
 * Describes the Akasa search reply for data-contract serialization. A Fare holds journey-level
 * totals and a list of PassengerFare entries with per-passenger amounts. Only members marked
 * [DataMember] are read or written, each under its property name, so renaming a property changes
 * its key.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

// Search contracts of the Akasa service; fares and passenger fares are built from its JSON reply.
namespace AkasaDataContract
{
    /// <summary>
    /// The totals are double, not nullable. A total missing from the reply therefore reads as 0,
    /// and a reader cannot tell an absent total from a real zero.
    /// </summary>
    [DataContract]
    public class Fare
    {
        [DataMember]
        public string fareAvailabilityKey { get; set; }
        [DataMember]
        public double fareTotal { get; set; }
        [DataMember]
        public double revenueTotal { get; set; }
        [DataMember]
        public double publishedTotal { get; set; }
        [DataMember]
        public double discountedTotal { get; set; }
        [DataMember]
        public string fareBasisCode { get; set; }
        [DataMember]
        public string classOfService { get; set; }
        [DataMember]
        public string productClass { get; set; }
        [DataMember]
        public string ruleNumber { get; set; }
        [DataMember]
        public string reference { get; set; }
        /// <summary>
        /// This is null when the reply has no passengerFares entry. The per-passenger amounts here
        /// sit beside the fare totals above, and nothing in the class checks that they add up.
        /// </summary>
        [DataMember]
        public List<PassengerFare> passengerFares { get; set; }
    }

    /// <summary>
    /// Each entry is tagged by its passengerType string. Like the totals on Fare, its double
    /// amounts, Tax included, default to 0 when absent.
    /// </summary>
    [DataContract]
    public class PassengerFare
    {
        [DataMember]
        public string fareDiscountCode { get; set; }
        [DataMember]
        public double fareAmount { get; set; }
        [DataMember]
        public double revenueFare { get; set; }
        [DataMember]
        public double publishedFare { get; set; }
        [DataMember]
        public double discountedFare { get; set; }
        [DataMember]
        public string passengerType { get; set; }
        [DataMember]
        public double Tax { get; set; }
    }

    [DataContract]
    public class AkasaEnquiryResponse { }
    [DataContract]
    public class AkasaFlight { }
    [DataContract]
    public class Designator { }
    [DataContract]
    public class Identifier { }
    [DataContract]
    public class JourneysAvailableByMarket { }
    [DataContract]
    public class Leg { }
    [DataContract]
    public class LegInfo { }
    [DataContract]
    public class Result { }
    [DataContract]
    public class Segment { }
    [DataContract]
    public class Trip { }
    [DataContract]
    public class Detail { }
    [DataContract]
    public class Error { }
}
