// The Air India Express booking operations: as Akasa's (AkasaServices.Booking.cs).
using InsuranceDataContract;

namespace AirlineServices
{
    public partial class AirindiaExpressService
    {
        public void UpdateContact(PassengerList enq, string UID, string sessionId, string Provider) { }
        public void UpdatePax(PassengerInformation enq, string UID, string sessionId, string Provider, string EnquiryNo) { }
        public void GetSellSSRDetails(AirIndiaEx.SellSSR enq, string UID, string sessionId, string Provider) { }
        public void PaymentRequest(AirIndiaEx.AddPaymentRequest enq, string UID, string sessionId, string Provider) => InsurerServices.Pay(sessionId, enq.amount);
        public ResultClass BookingCommit(AirIndiaEx.BookingCommit enq, string UID, string sessionId, string Provider) => AkasaServices.Commit(enq.EnquiryNo, UID, sessionId, Provider);
        /// <summary>
        /// EnquiryNo and sessionId are ignored in this stub; the enquiry is found from the PNR.
        /// </summary>
        public string GetBookingPNR(string PNR, string EnquiryNo, string UID, string sessionId, string Provider) => AkasaServices.Retrieve(PNR, UID, Provider);
    }
}
