// Stands in for the Air India Express supplier service
// (contract Insurance.Reference.AirIndiaExpress.IAirindiaExpressService, proxy AirindiaExpressServiceClient).
// Operations not served yet throw; the Begin…/End… forms are AsyncForms'.
using System;

namespace AirlineServices
{
    public partial class AirindiaExpressService : AsyncForms, Insurance.Reference.AirIndiaExpress.IAirindiaExpressService
    {
        public string CreateSession(string EnquiryNo, string UID) => Program.Session("IX", EnquiryNo, UID);
        public AkasaDataContract.AkasaEnquiryResponse GetAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID) => throw new NotSupportedException();
    }
}
