/*
 * Describes a booking request: the enquiry and session, the sell keys of the flights to book, and
 * one PaxDetail per passenger with address, phone and seat lists. All scalar values are strings,
 * including date of birth and passenger number, so no format is enforced here.
 */
using System.Collections.Generic;

namespace InsuranceDataContract
{
    public class AirBookRequest
    {
        public string EnquiryNo { get; set; }
        public string SessionId { get; set; }
        public List<ItineraryPriceSellKey> SellKeys { get; set; }
        public List<PaxDetail> Names { get; set; }
    }
    public class PaxDetail
    {
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        // Male / Female
        public string Gender { get; set; }
        public string PaxType { get; set; }
        public string Email { get; set; }
        public string DOB { get; set; }
        public string PassengerNumber { get; set; }
        /// <summary>
        /// Seat entries use the nested Seats type of GetBooking.
        /// </summary>
        public List<GetBooking.Seats> seats { get; set; }

        public PaxAddress Address { get; set; }
        /// <summary>
        /// The phone property is named Phome, and serializers write and read it under that name.
        /// </summary>
        public PaxPhone Phome { get; set; }
    }
    public class PaxAddress
    {
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
    }
    public class PaxPhone
    {
        public string AreaCode { get; set; }
        public string CountryCode { get; set; }
        public string Number { get; set; }
        public string Location { get; set; }
    }
}
