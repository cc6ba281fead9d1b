/*
 * Holds passenger data for a booking: identity, contact, passport, emergency contact, GST fields,
 * infant and SSR entries. PassengerList groups passengers by enquiry number and Sector groups them
 * by sector name. PaxAddress and PaxPhone are the same types PaxDetail uses. SavePaxResponse
 * carries a message and an IsSSRApply flag.
 */
using System;
using System.Collections.Generic;

namespace InsuranceDataContract
{
    public class PassengerFlightInfo
    {
        public string FFPNo { get; set; }
    }

    public class PassengerInformation
    {
        public string PassengerID { get; set; }
        /// <summary>
        /// passengerKey and PassengerKey differ only in case and are separate properties, so a
        /// value set on one is not seen through the other.
        /// </summary>
        public string passengerKey { get; set; }
        public string Type { get; set; }
        public string FFPNo { get; set; }
        public string Gender { get; set; }
        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }
        public string Suffix { get; set; }
        public string DOB { get; set; }
        public string Email { get; set; }
        public string Nationality { get; set; }
        public PaxAddress Address { get; set; }
        public PaxPhone Phone { get; set; }
        public string RedressNo { get; set; }
        public string KnownTravllerNo { get; set; }
        public string EmergencyFN { get; set; }
        public string EmergencyLN { get; set; }
        public string EmergencyEmail { get; set; }
        public PaxPhone EmergencyPhone { get; set; }
        public string GSTRegNo { get; set; }
        public string GSTCompany { get; set; }
        public string GSTCompanyAddress { get; set; }
        public InfantClass Infant { get; set; }
        public string PassengerKey { get; set; }
        /// <summary>
        /// ssr holds SSRCodeClass entries with sector, flight, code and amount, while SSRs holds
        /// SSRClass entries. The two lists are independent of each other.
        /// </summary>
        public List<SSRCodeClass> ssr { get; set; }
        public List<SSRClass> SSRs { get; set; }
        public string Country { get; set; }
        public string PassportNo { get; set; }
        public string IssuingCountry { get; set; }
        public string PassportExpiryDate { get; set; }
        public string PassportIssuedDate { get; set; }
    }
    public class SSRCodeClass
    {
        public string SectorName { get; set; }
        public string FlightNo { get; set; }
        public string SSRCode { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// SSRAmount is a string, so the amount is not parsed or checked here.
        /// </summary>
        public string SSRAmount { get; set; }
        public string SSRKey { get; set; }
    }

    public class PassengerList
    {
        public string EnquiryNo { get; set; }
        public List<PassengerInformation> paxes { get; set; }
    }
    public class Sector
    {
        public string SectorName { get; set; }
        public List<PassengerInformation> paxes { get; set; }
    }
    public class SavePaxResponse
    {
        public string Message { get; set; }
        /// <summary>
        /// The initializer matches the bool default, so a new response is false until set.
        /// </summary>
        public bool IsSSRApply { get; set; } = false;
    }
}
