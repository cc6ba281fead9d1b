// Stands in for the fixed-departure (AirIQ) supplier service
// (contract Insurance.Reference.FixedDeparture.IFixedDepartureService, proxy FixedDepartureServiceClient).
// Operations not served yet throw. Begin…/End… (AsyncPattern=true) are the client's
// asynchronous form of the same operation: WCF, Mono's too, dispatches the call to the synchronous member.
using System;

namespace AirlineServices
{
    public partial class FixedDepartureService : Insurance.Reference.FixedDeparture.IFixedDepartureService
    {
        public string CreateSession(string id, string UID) => Program.Session("AirIQ", id, UID);
        public System.IAsyncResult BeginCreateSession(string id, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public string EndCreateSession(System.IAsyncResult result) => throw new NotSupportedException();
        public void GetAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndGetAvailableFlights(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginBookingCommit(string EnquiryNo, string sessionId, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public string EndBookingCommit(System.IAsyncResult result) => throw new NotSupportedException();
    }
}
