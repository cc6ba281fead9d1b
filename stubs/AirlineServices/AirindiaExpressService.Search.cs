// The Air India Express searches (GetEnquiry, GetEnquiryMulticity): answered as Akasa answers them
// (AkasaServices.Search.cs), for carrier IX.
using InsuranceDataContract;

namespace AirlineServices
{
    public partial class AirindiaExpressService
    {
        public AkasaDataContract.AkasaEnquiryResponse CreateSessionGetFlights(LocalAPIRequest allinfo, UserStatsEnquiry user, string UID)
        {
            AkasaServices.Search(allinfo, Flights.Legs(allinfo), "IX", Program.Session("IX", allinfo.EnquiryNo, UID), UID);
            return new AkasaDataContract.AkasaEnquiryResponse();
        }

        public void GetMulticityAvailableFlights(string EnquiryNo) => AkasaServices.Multicity(EnquiryNo, "IX");
    }
}
