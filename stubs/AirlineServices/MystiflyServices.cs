// Stands in for the Mystifly supplier service
// (contract Insurance.Reference.Mystifly.IMystiflyServices, proxy MystiflyServicesClient).
// Operations not served yet throw. Begin…/End… (AsyncPattern=true) are the client's
// asynchronous form of the same operation: WCF, Mono's too, dispatches the call to the synchronous member.
using System;

namespace AirlineServices
{
    public partial class MystiflyServices : Insurance.Reference.Mystifly.IMystiflyServices
    {
        public string CreateSession(string EnquiryNo, string UID) => Program.Session("MYSTIFLY", EnquiryNo, UID);
        public System.IAsyncResult BeginCreateSession(string EnquiryNo, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public string EndCreateSession(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetOnwardAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, string sessionId, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndGetOnwardAvailableFlights(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetReturnAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, string sessionId, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndGetReturnAvailableFlights(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetItineraryPrice(MystiflyDataContract.MystiflyItineraryPriceRequest allinfo, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndGetItineraryPrice(System.IAsyncResult result) => throw new NotSupportedException();
    }
}
