// The Begin…/End… (AsyncPattern=true) forms that the Air India Express and Akasa contracts both declare: the client's
// asynchronous form of an operation, which WCF, Mono's too, dispatches to the synchronous member, so none is called.
using System;

namespace AirlineServices
{
    public abstract class AsyncForms
    {
        /// <summary>
        /// Every Begin and End form here only throws NotSupportedException, unlike a WCF client's
        /// asynchronous form, where Begin sends the call and End returns its reply or raises its
        /// fault.
        /// </summary>
        public System.IAsyncResult BeginCreateSession(string EnquiryNo, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public string EndCreateSession(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetAvailableFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string sessionId, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public AkasaDataContract.AkasaEnquiryResponse EndGetAvailableFlights(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginCreateSessionGetFlights(InsuranceDataContract.LocalAPIRequest allinfo, InsuranceDataContract.UserStatsEnquiry user, string UID, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public AkasaDataContract.AkasaEnquiryResponse EndCreateSessionGetFlights(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetItineraryPrice(InsuranceDataContract.LocalItineraryPriceRequest allinfo, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndGetItineraryPrice(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetInfantQuote(AirIndiaEx.InfantQuote enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndGetInfantQuote(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetMulticityAvailableFlights(string EnquiryNo, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndGetMulticityAvailableFlights(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginUpdateContact(InsuranceDataContract.PassengerList enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndUpdateContact(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginUpdatePax(InsuranceDataContract.PassengerInformation enq, string UID, string sessionId, string Provider, string EnquiryNo, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndUpdatePax(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginPaymentRequest(AirIndiaEx.AddPaymentRequest enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndPaymentRequest(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginBookingCommit(AirIndiaEx.BookingCommit enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.ResultClass EndBookingCommit(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetAvailableSRS(AirIndiaEx.SSRAvailability enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndGetAvailableSRS(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetSellSSRDetails(AirIndiaEx.SellSSR enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndGetSellSSRDetails(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetSeatMaps(string EnquiryNo, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public InsuranceDataContract.SeatMapResponse EndGetSeatMaps(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetSellSeatsDetails(AirIndiaEx.SellSeat enq, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public void EndGetSellSeatsDetails(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginGetBookingPNR(string PNR, string EnquiryNo, string UID, string sessionId, string Provider, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public string EndGetBookingPNR(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginCancel(string PNR, string EnquiryNo, string UID, string Provider, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public string EndCancel(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginCancelJourney(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public string EndCancelJourney(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginRefund(string PNR, string EnquiryNo, string UID, string Provider, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public AirIndiaEx.UIRefundResponse EndRefund(System.IAsyncResult result) => throw new NotSupportedException();
        public System.IAsyncResult BeginRefundJourney(string PNR, string EnquiryNo, string UID, string Provider, string JKey, string[] PaxIds, System.AsyncCallback callback, object asyncState) => throw new NotSupportedException();
        public AirIndiaEx.UIRefundResponse EndRefundJourney(System.IAsyncResult result) => throw new NotSupportedException();
    }
}
