/*
 * Defines the fixed-departure supplier's search reply, booking-commit request and reply, and
 * ticket reply as data contracts. Each [DataMember] without a Name is written and read under its
 * exact property name, so renaming a property changes its wire key. A search yields FDJourney
 * items carrying a ticket_id, and the same field appears on BookingCommitRequest next to the
 * passenger lists and counts. The ticket reply nests the booked flight details and the passengers
 * grouped by type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

// Contracts of the fixed-departure supplier (its JSON names).
namespace FixedDepartureDataContract
{
    [DataContract]
    public class FixedDepartureEnquiryResponse
    {
        /// <summary>
        /// This is null when the reply has no data entry, and empty when the search found nothing.
        /// </summary>
        [DataMember]
        public List<FDJourney> data { get; set; }
        [DataMember]
        public string EnquiryNo { get; set; }
        [DataMember]
        public string OldEnquiryNo { get; set; }
    }

    [DataContract]
    public class FDJourney
    {
        [DataMember]
        public string origin { get; set; }
        [DataMember]
        public string destination { get; set; }
        /// <summary>
        /// Dates are DateTime but times are separate strings, so a full departure or arrival moment
        /// needs both fields. The arival spellings are the wire keys and must stay as written.
        /// </summary>
        [DataMember]
        public DateTime departure_date { get; set; }
        [DataMember]
        public string departure_time { get; set; }
        [DataMember]
        public DateTime arival_date { get; set; }
        [DataMember]
        public string arival_time { get; set; }
        [DataMember]
        public string flight_number { get; set; }
        [DataMember]
        public string airline { get; set; }
        [DataMember]
        public string ticket_id { get; set; }
        /// <summary>
        /// pax, price and infant_price are text, so callers parse them before comparing or adding
        /// them.
        /// </summary>
        [DataMember]
        public string pax { get; set; }
        [DataMember]
        public string price { get; set; }
        [DataMember]
        public string infant_price { get; set; }
    }

    [DataContract]
    public class BookingCommitRequest
    {
        [DataMember]
        public List<PaxInfo> adult_info { get; set; }
        [DataMember]
        public List<PaxInfo> child_info { get; set; }
        [DataMember]
        public List<PaxInfo> infant_info { get; set; }
        /// <summary>
        /// The counts are independent of the lists. Nothing here keeps adult equal to
        /// adult_info.Count or total_pax equal to adult + child + infant. For example, with 2
        /// adults, 1 child and 1 infant, the caller has to set total_pax to 4 itself.
        /// </summary>
        [DataMember]
        public int adult { get; set; }
        [DataMember]
        public int child { get; set; }
        [DataMember]
        public int infant { get; set; }
        [DataMember]
        public int total_pax { get; set; }
        [DataMember]
        public string ticket_id { get; set; }
    }

    [DataContract]
    public class PaxInfo
    {
        [DataMember]
        public string title { get; set; }
        [DataMember]
        public string first_name { get; set; }
        [DataMember]
        public string last_name { get; set; }
        [DataMember]
        public string dob { get; set; }
        /// <summary>
        /// travel_with and Name are separate strings. Name is not built from first_name and
        /// last_name here.
        /// </summary>
        [DataMember]
        public string travel_with { get; set; }
        [DataMember]
        public string Name { get; set; }
    }

    [DataContract]
    public class BookingCommitResponse
    {
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public string booking_id { get; set; }
    }

    [DataContract]
    public class TicketResponse
    {
        [DataMember]
        public TicketData data { get; set; }
    }

    /// <summary>
    /// Unlike FDJourney, every date, time and amount here is a string, total_amount included.
    /// </summary>
    [DataContract]
    public class TicketData
    {
        [DataMember]
        public string sector { get; set; }
        [DataMember]
        public string pnr { get; set; }
        [DataMember]
        public string agency_name { get; set; }
        [DataMember]
        public string booking_id { get; set; }
        [DataMember]
        public string total_amount { get; set; }
        [DataMember]
        public string departure_date { get; set; }
        [DataMember]
        public string arrival_date { get; set; }
        [DataMember]
        public string departure_time { get; set; }
        [DataMember]
        public string arrival_time { get; set; }
        [DataMember]
        public string flight_no { get; set; }
        [DataMember]
        public string booking_date { get; set; }
        /// <summary>
        /// Passengers are grouped under Adult, Child and Infant, reusing PaxInfo. These capitalized
        /// keys differ from the lowercase adult_info-style keys of the commit request.
        /// </summary>
        [DataMember]
        public PassengerDetails passenger_details { get; set; }
    }

    [DataContract]
    public class PassengerDetails
    {
        [DataMember]
        public List<PaxInfo> Adult { get; set; }
        [DataMember]
        public List<PaxInfo> Child { get; set; }
        [DataMember]
        public List<PaxInfo> Infant { get; set; }
    }
}
