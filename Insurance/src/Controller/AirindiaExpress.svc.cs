/*
 * Exposes Web API actions that forward airline flight, passenger, seat, payment and cancellation
 * requests to a WCF service proxy, with one new proxy per call. Most POST actions first serialize
 * the request to JSON and store it through Utilities.SaveStringRequestResponse under the
 * "AirIndiaEx" group, with an operation label and the enquiry number. They then make a synchronous
 * service call. UID, sessionId and Provider are passed through unchanged, and CreateSession and
 * GetBookingPNR are the actions that hand a session string back. Searches and seat maps are
 * started asynchronously and return before the service finishes.
 */
using InsuranceDataContract;
using InsuranceCommon;
using System;
using System.Collections.Generic;
using System.ServiceModel.Activation;
using System.Web;
using System.Web.Http;
using AirIndiaEx;
namespace Insurance.Controller
{
    public class AirindiaExpressController : ApiController
    {
        /// <summary>
        /// Returns the session string that the service creates for id and UID, unchanged.
        /// </summary>
        public string CreateSession(string id, string UID)
        {
            {
                Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();
                var sessions = c.CreateSession(id, UID);

                return sessions;
            }
        }

        public void GetEnquiry(LocalAPIRequest enq, UserStatsEnquiry user, string UID)
        {
            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();
            // Begins the combined session-and-flight search with no callback, so this returns
            // before the search completes and no result or fault comes back to the caller.
            c.BeginCreateSessionGetFlights(enq, user, UID, null, null);
        }

        public void GetEnquiryMulticity(string EnquiryNo )
        {
            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();
            // Uses the same fire-and-forget start for the multicity search, keyed only by enquiry
            // number.
            c.BeginGetMulticityAvailableFlights(EnquiryNo, null, null);
        }

        [HttpPost]
        public ResultClass GetInfantQuote(AirIndiaEx.InfantQuote enq, string UID, string sessionId, string Provider)
        {

            ResultClass res = new ResultClass();
            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();

            // The request is stored before the service call, so a record exists even when the call
            // throws.
            String InputRequest = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("AirIndiaEx", "InfantQuote", InputRequest, enq.EnquiryNo);
            c.GetInfantQuote(enq, UID, sessionId, Provider);
            return res;
        }

        [HttpPost]
        public ResultClass UpdatePassengers(PassengerList enq, string UID, string sessionId, string Provider)
        {
            ResultClass res = new ResultClass();
            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();

            String InputRequest = Utilities.ToJSON(enq);
            // Logged under the label "UpdatePassengers" but forwarded to the service's
            // UpdateContact operation, so any lookup of the stored requests must use this label.
            Utilities.SaveStringRequestResponse("AirIndiaEx", "UpdatePassengers", InputRequest, enq.EnquiryNo);
            c.UpdateContact(enq, UID, sessionId, Provider);
            return res;
        }

        [HttpPost]
        public ResultClass UpdatePax(PassengerInformation enq, string UID, string sessionId, string Provider, string EnquiryNo)
        {
            ResultClass res = new ResultClass();
            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();

            String InputRequest = Utilities.ToJSON(enq);
            // Unlike the other actions, the log key comes from the separate EnquiryNo parameter,
            // which is also forwarded to the service.
            Utilities.SaveStringRequestResponse("AirIndiaEx", "UpdatePax", InputRequest, EnquiryNo);
            c.UpdatePax(enq, UID, sessionId, Provider, EnquiryNo);
            return res;
        }

        [HttpPost]
        public ResultClass PaymentRequest(AddPaymentRequest enq, string UID, string sessionId, string Provider)
        {
            ResultClass res = new ResultClass();
            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();

            String InputRequest = Utilities.ToJSON(enq);
            // Stored under "AddPaymentRequest", not under the action name.
            Utilities.SaveStringRequestResponse("AirIndiaEx", "AddPaymentRequest", InputRequest, enq.EnquiryNo);
            c.PaymentRequest(enq, UID, sessionId, Provider);
            return res;
        }

        [HttpPost]
        public ResultClass BookingCommit(BookingCommit enq, string UID, string sessionId, string Provider)
        {
            ResultClass res = new ResultClass();
            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();

            String InputRequest = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("AirIndiaEx", "BookingCommit", InputRequest, enq.EnquiryNo);
            // The only logged action here that returns the service's ResultClass instead of the
            // locally created one.
            res = c.BookingCommit(enq, UID, sessionId, Provider);
            return res;
        }

        [HttpPost]
        public ResultClass GetAvailableSRS(SSRAvailability enq, string UID, string sessionId, string Provider)
        {
            ResultClass res = new ResultClass();
            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();

            String InputRequest = Utilities.ToJSON(enq);
            // Stored under "SSRAvailability", while the service operation is GetAvailableSRS.
            Utilities.SaveStringRequestResponse("AirIndiaEx", "SSRAvailability", InputRequest, enq.EnquiryNo);
            c.GetAvailableSRS(enq, UID, sessionId, Provider);
            return res;
        }

        [HttpPost]
        public ResultClass GetSellSSRDetails(AirIndiaEx.SellSSR enq, string UID, string sessionId, string Provider)
        {
            ResultClass res = new ResultClass();
            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();

            String InputRequest = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("AirIndiaEx", "SellSSR", InputRequest, enq.EnquiryNo);
            c.GetSellSSRDetails(enq, UID, sessionId, Provider);
            return res;
        }

        [HttpPost]
        public SeatMapResponse GetSeatMaps(String EnquiryNo, string UID, string sessionId, string Provider)
        {
            SeatMapResponse res = new SeatMapResponse();
            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();

            // Seat maps are requested asynchronously with no callback, and this request is not
            // logged. The newly constructed SeatMapResponse goes back at once, before the call
            // completes.
            c.BeginGetSeatMaps(EnquiryNo, UID, sessionId, Provider, null, null);
            return res;
        }

        [HttpPost]
        public ResultClass GetSellSeatsDetails(AirIndiaEx.SellSeat enq, string UID, string sessionId, string Provider)
        {
            ResultClass res = new ResultClass();

            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();

            String InputRequest = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("AirIndiaEx", "SellSeat", InputRequest, enq.EnquiryNo);
            c.GetSellSeatsDetails(enq, UID, sessionId, Provider);
            return res;
        }

        [HttpPost]
        public string GetBookingPNR(string PNR,string EnquiryNo, string UID, string sessionId, string Provider)
        {
            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();

            // sessionId is overwritten with the service's reply, so the caller receives the
            // session string that the service hands back rather than the one that was sent.
            sessionId=c.GetBookingPNR(PNR,EnquiryNo, UID, sessionId, Provider);
            return sessionId;
        }
        public AirIndiaEx.UIRefundResponse RefundAll(LocalCancelRequest enq)
        {
            Insurance.Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();
            // Refunds the whole PNR in one call using the fields of the cancel request. Journeys
            // is not read.
            var UIRefundResponse = c.Refund(enq.PNR, enq.EnquiryNo, enq.UID, enq.ServiceCode);
            return UIRefundResponse;
        }

        public List<AirIndiaEx.UIRefundResponse> RefundJourney(LocalCancelRequest enq)
        {
            List<AirIndiaEx.UIRefundResponse> UIRefundResponse = new List<AirIndiaEx.UIRefundResponse>();
            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();
            // Makes one RefundJourney call per journey, in list order, and collects the replies in
            // that order. An empty Journeys gives an empty list, while a null Journeys or PaxIds
            // throws. If a call throws midway, earlier journeys have already been sent and their
            // replies are lost with the exception.
            foreach (var Journey in enq.Journeys)
            {
              var  UIRefundResponse1 = c.RefundJourney(enq.PNR, enq.EnquiryNo, enq.UID, enq.ServiceCode, Journey.JourneyKey, Journey.PaxIds.ToArray());
                UIRefundResponse.Add(UIRefundResponse1);
            }
            return UIRefundResponse;
        }
        public void CancelAll(LocalCancelRequest enq)
        {
            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();
            // Cancels the whole PNR and discards the service reply, so the caller learns of a
            // failure only through an exception.
            var UIRefundResponse = c.Cancel(enq.PNR, enq.EnquiryNo, enq.UID, enq.ServiceCode);
        }
        public void CancelJourney(LocalCancelRequest  enq)
        {
            Reference.AirIndiaExpress.AirindiaExpressServiceClient c = new Reference.AirIndiaExpress.AirindiaExpressServiceClient();
            // Cancels journey by journey like RefundJourney, with the same null and
            // partial-failure behaviour, but ignores each reply.
            foreach (var Journey in enq.Journeys)
            {
                var UIRefundResponse1 = c.CancelJourney(enq.PNR, enq.EnquiryNo, enq.UID, enq.ServiceCode, Journey.JourneyKey, Journey.PaxIds.ToArray());
            }
        }
    }
}
