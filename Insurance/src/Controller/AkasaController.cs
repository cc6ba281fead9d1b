/*
 * Thin Web API facade over the Akasa service client; every action makes a fresh
 * AkasaServicesClient for its single call, and nothing is kept between requests. The POST booking
 * actions first serialize their payload to JSON and store it with
 * Utilities.SaveStringRequestResponse under "Akasa", an operation label and the enquiry number.
 * They then forward the same object with the caller's UID, session id and provider. Except for
 * BookingCommit, they return a new, unfilled ResultClass whatever the client did. Refund and
 * cancel actions act either on the whole PNR or on each listed journey.
 */
using InsuranceDataContract;
using InsuranceCommon;
using System;
using System.Collections.Generic;
using System.Web.Http;
using AirIndiaEx;
namespace Insurance.Controller
{
    public class AkasaController : ApiController
    {
        // Runs synchronously: the callers (TravelAPIController GetAvailableFlights and multicity) say so.
        public void GetEnquiry(LocalAPIRequest enq, UserStatsEnquiry user, string UID)
        {
            Reference.Akasa.AkasaServicesClient c = new Reference.Akasa.AkasaServicesClient();
            // Nothing is returned to the caller; the enquiry, user statistics and UID go to the
            // client unchanged.
            c.CreateSessionGetFlights(enq, user, UID);
        }

        public void GetEnquiryMulticity(string EnquiryNo)
        {
            Reference.Akasa.AkasaServicesClient c = new Reference.Akasa.AkasaServicesClient();
            c.GetMulticityAvailableFlights(EnquiryNo);
        }

        [HttpPost]
        public ResultClass UpdatePassengers(PassengerList enq, string UID, string sessionId, string Provider)
        {
            ResultClass res = new ResultClass();
            Reference.Akasa.AkasaServicesClient c = new Reference.Akasa.AkasaServicesClient();

            String InputRequest = Utilities.ToJSON(enq);
            // Logging comes before the client call, so the stored copy exists even when
            // UpdateContact throws.
            Utilities.SaveStringRequestResponse("Akasa", "UpdatePassengers", InputRequest, enq.EnquiryNo);
            // The client's outcome is not copied into res, so this action always returns an empty
            // ResultClass.
            c.UpdateContact(enq, UID, sessionId, Provider);
            return res;
        }

        [HttpPost]
        public ResultClass UpdatePax(PassengerInformation enq, string UID, string sessionId, string Provider, string EnquiryNo)
        {
            ResultClass res = new ResultClass();
            Reference.Akasa.AkasaServicesClient c = new Reference.Akasa.AkasaServicesClient();

            String InputRequest = Utilities.ToJSON(enq);
            // The enquiry number comes from the separate EnquiryNo argument rather than from the
            // payload, both as the log key and for the client call.
            Utilities.SaveStringRequestResponse("Akasa", "UpdatePax", InputRequest, EnquiryNo);
            c.UpdatePax(enq, UID, sessionId, Provider, EnquiryNo);
            return res;
        }

        [HttpPost]
        public ResultClass PaymentRequest(AddPaymentRequest enq, string UID, string sessionId, string Provider)
        {
            ResultClass res = new ResultClass();
            Reference.Akasa.AkasaServicesClient c = new Reference.Akasa.AkasaServicesClient();

            String InputRequest = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("Akasa", "AddPaymentRequest", InputRequest, enq.EnquiryNo);
            c.PaymentRequest(enq, UID, sessionId, Provider);
            return res;
        }

        [HttpPost]
        public ResultClass BookingCommit(BookingCommit enq, string UID, string sessionId, string Provider)
        {
            ResultClass res = new ResultClass();
            Reference.Akasa.AkasaServicesClient c = new Reference.Akasa.AkasaServicesClient();

            String InputRequest = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("Akasa", "BookingCommit", InputRequest, enq.EnquiryNo);
            // This is the only action here whose ResultClass comes from the client; the empty one
            // created above is replaced.
            res = c.BookingCommit(enq, UID, sessionId, Provider);
            return res;
        }

        [HttpPost]
        public ResultClass GetAvailableSRS(SSRAvailability enq, string UID, string sessionId, string Provider)
        {
            ResultClass res = new ResultClass();
            Reference.Akasa.AkasaServicesClient c = new Reference.Akasa.AkasaServicesClient();

            String InputRequest = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("Akasa", "SSRAvailability", InputRequest, enq.EnquiryNo);
            c.GetAvailableSRS(enq, UID, sessionId, Provider);
            return res;
        }

        [HttpPost]
        public ResultClass GetSellSSRDetails(AirIndiaEx.SellSSR enq, string UID, string sessionId, string Provider)
        {
            ResultClass res = new ResultClass();
            Reference.Akasa.AkasaServicesClient c = new Reference.Akasa.AkasaServicesClient();

            String InputRequest = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("Akasa", "SellSSR", InputRequest, enq.EnquiryNo);
            c.GetSellSSRDetails(enq, UID, sessionId, Provider);
            return res;
        }

        [HttpPost]
        public SeatMapResponse GetSeatMaps(String EnquiryNo, string UID, string sessionId, string Provider)
        {
            SeatMapResponse res = new SeatMapResponse();
            Reference.Akasa.AkasaServicesClient c = new Reference.Akasa.AkasaServicesClient();

            // BeginGetSeatMaps starts an asynchronous call with no callback and no state, so the
            // method returns the empty SeatMapResponse at once without reading any seat map; no
            // request is logged here.
            c.BeginGetSeatMaps(EnquiryNo, UID, sessionId, Provider, null, null);
            return res;
        }

        [HttpPost]
        public ResultClass GetSellSeatsDetails(AirIndiaEx.SellSeat enq, string UID, string sessionId, string Provider)
        {
            ResultClass res = new ResultClass();
            Reference.Akasa.AkasaServicesClient c = new Reference.Akasa.AkasaServicesClient();

            String InputRequest = Utilities.ToJSON(enq);
            Utilities.SaveStringRequestResponse("Akasa", "SellSeat", InputRequest, enq.EnquiryNo);
            c.GetSellSeatsDetails(enq, UID, sessionId, Provider);
            return res;
        }

        public AirIndiaEx.UIRefundResponse RefundAll(LocalCancelRequest enq)
        {
            Reference.Akasa.AkasaServicesClient c = new Reference.Akasa.AkasaServicesClient();
            // One Refund call covers the whole PNR, and the client's UIRefundResponse is returned
            // unchanged.
            var UIRefundResponse = c.Refund(enq.PNR, enq.EnquiryNo, enq.UID, enq.ServiceCode);
            return UIRefundResponse;
        }

        public List<AirIndiaEx.UIRefundResponse> RefundJourney(LocalCancelRequest enq)
        {
            List<AirIndiaEx.UIRefundResponse> UIRefundResponse = new List<AirIndiaEx.UIRefundResponse>();
            Reference.Akasa.AkasaServicesClient c = new Reference.Akasa.AkasaServicesClient();
            // One RefundJourney call per journey, each limited to that journey's key and passenger
            // ids; responses are kept in journey order, so an empty Journeys list yields an empty
            // list.
            foreach (var Journey in enq.Journeys)
            {
                var UIRefundResponse1 = c.RefundJourney(enq.PNR, enq.EnquiryNo, enq.UID, enq.ServiceCode, Journey.JourneyKey, Journey.PaxIds.ToArray());
                UIRefundResponse.Add(UIRefundResponse1);
            }
            return UIRefundResponse;
        }

        public void CancelAll(LocalCancelRequest enq)
        {
            Reference.Akasa.AkasaServicesClient c = new Reference.Akasa.AkasaServicesClient();
            // The cancel response goes into a local and is not returned.
            var UIRefundResponse = c.Cancel(enq.PNR, enq.EnquiryNo, enq.UID, enq.ServiceCode);
        }

        public void CancelJourney(LocalCancelRequest enq)
        {
            Reference.Akasa.AkasaServicesClient c = new Reference.Akasa.AkasaServicesClient();
            // Each journey is cancelled by its own call; if one call throws, the loop stops, and
            // the calls already made for earlier journeys stand.
            foreach (var Journey in enq.Journeys)
            {
                var UIRefundResponse1 = c.CancelJourney(enq.PNR, enq.EnquiryNo, enq.UID, enq.ServiceCode, Journey.JourneyKey, Journey.PaxIds.ToArray());
            }
        }
    }
}
