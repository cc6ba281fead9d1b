// Stands in for the Akasa supplier service
// (contract Insurance.Reference.Akasa.IAkasaServices, proxy AkasaServicesClient).
// Operations not served yet throw; the Begin…/End… forms are AsyncForms'.
using System;

namespace AirlineServices
{
    public partial class AkasaServices : AsyncForms, Insurance.Reference.Akasa.IAkasaServices
    {
        public string CreateSession(string EnquiryNo, string UID) => Program.Session("QP", EnquiryNo, UID);
        public AkasaDataContract.AkasaEnquiryResponse GetAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID) => throw new NotSupportedException();
        public void GetItineraryPrice(InsuranceDataContract.LocalItineraryPriceRequest allinfo) => Pricing.SaveItinerary(allinfo, "QP");
        public void GetInfantQuote(AirIndiaEx.InfantQuote enq, string UID, string sessionId, string Provider) => throw new NotSupportedException();
    }
}
