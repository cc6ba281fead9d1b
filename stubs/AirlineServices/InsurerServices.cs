// Stands in for the SpiceJet and IndiGo supplier service
// (contract Insurance.Reference.Spicejet.IInsurerServices, proxy InsurerServicesClient).
// Operations not served yet throw. Begin…/End… (AsyncPattern=true) are the client's
// asynchronous form of the same operation: WCF, Mono's too, dispatches the call to the synchronous member.
using System;

namespace AirlineServices
{
    public partial class InsurerServices : Insurance.Reference.Spicejet.IInsurerServices
    {
        public System.IAsyncResult BeginGetSpiceJetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndGetSpiceJetFlights(System.IAsyncResult result) => throw new NotSupportedException();
        public void GetIndigoFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetIndigoFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndGetIndigoFlights(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginCreateSessionGetIndigoFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndCreateSessionGetIndigoFlights(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginCreateSessionGetSpicejetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndCreateSessionGetSpicejetFlights(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetMulticityAvailableFlights(string EnquiryNo, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndGetMulticityAvailableFlights(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginCreateSession(string EnquiryNo, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public string EndCreateSession(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetItineraryPrice(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, string dummy, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.PriceResponse EndGetItineraryPrice(System.IAsyncResult result) => throw new NotSupportedException();
        public InsuranceDataContract.PriceResponse GetItineraryPriceGST(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetItineraryPriceGST(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.PriceResponse EndGetItineraryPriceGST(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetSellRequest(InsuranceDataContract.LocalItineraryPriceRequest allinfo, string type, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.SellResponse EndGetSellRequest(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginUpdatePassengers(InsuranceDataContract.LocalUpdatePassengerClass allinfo, string type, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.UpdatePassengerResponse EndUpdatePassengers(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginAddPaymentToBookingRequest(InsuranceDataContract.LocalPaymentRequest allinfo, string type, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.AddPaymentToBookingResponse EndAddPaymentToBookingRequest(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginBookingCommitRequest(InsuranceDataContract.LocalBookingCommitRequest allinfo, string type, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.BookingCommitResponse EndBookingCommitRequest(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginSellRequestSSR(InsuranceDataContract.LocalSellSSRRequest allinfo, string type, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.SellResponse EndSellRequestSSR(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetBooking(string EnquiryNo, string BookingId, string SessionId, string type, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public GetBooking.Booking EndGetBooking(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginCancelBooking(InsuranceDataContract.LocalCancelRequest enq, string SessionId, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public AirIndiaEx.UIRefundResponse EndCancelBooking(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginCancelAll(string EnquiryNo, string SessionId, string ServiceCode, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public AirIndiaEx.UIRefundResponse EndCancelAll(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginSeatAvailability(InsuranceDataContract.GetSeatAvailabilityRequest enq, string type, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.SeatAvailabilityResponse EndSeatAvailability(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetSeats(InsuranceDataContract.GetSeatAvailabilityRequest[] enq, string type, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.SeatAvailabilityResponse EndGetSeats(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginAssignSeats(InsuranceDataContract.AssignSeatsRequest enq, string type, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.AssignSeatsResponse EndAssignSeats(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginSSRAvailability(InsuranceDataContract.GetSSRAvailabilityForBookingRequest enq, string type, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.SSRAvailabilityForBookingResponse EndSSRAvailability(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginHoldBooking(InsuranceDataContract.LocalCancelRequest enq, string SessionId, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.CancelResponse EndHoldBooking(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginUpdateContacts(InsuranceDataContract.AddContcats enq, string SessionId, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.UpdateContactsResponse EndUpdateContacts(System.IAsyncResult result) => throw new NotSupportedException();
        public string CreateIndigoSession(string EnquiryNo, string UID) => Program.Session("IN", EnquiryNo, UID);
        public System.IAsyncResult BeginCreateIndigoSession(string EnquiryNo, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public string EndCreateIndigoSession(System.IAsyncResult result) => throw new NotSupportedException();
        public void Testing(string xml) => throw new NotSupportedException();
        public System.IAsyncResult BeginTesting(string xml, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndTesting(System.IAsyncResult result) => throw new NotSupportedException();
    }
}
