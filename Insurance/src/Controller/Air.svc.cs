/*
 * Exposes Web API actions that pass air-travel requests to a travel service proxy and return its
 * replies. Every action builds a fresh TravelportServiceClient, so no proxy or channel state is
 * shared between calls. Pricing and booking first turn the incoming request into a GetPrice
 * payload through the DAO field, then send that payload. Low-fare searches use the asynchronous
 * Begin/End pattern: some start the call and return at once with nothing, while private helpers
 * pass the proxy as async state so a static callback can finish the call on the same instance.
 */
using InsuranceDataContract;
using InsuranceDataContract.AirService;
using System;
using System.Collections.Generic;
using System.Net;
using System.ServiceModel.Activation;
using System.Web;
using System.Web.Http;

namespace Insurance.Controller
{
    public class AirController : ApiController    
    {
        /// <summary>
        /// One DAO per controller instance. Web API normally creates a controller per request, so
        /// this is not shared across requests. Only AirPrice and AirBook use it.
        /// </summary>
        InsuranceDAL.TravelPortDAO dao= new InsuranceDAL.TravelPortDAO();

        /// <summary>
        /// With no City in the query string, Web API selects this overload. A request that carries
        /// City binds to the overload below.
        /// </summary>
        [HttpGet]
        public IDictionary<string, string> GetAirports()
        {
            Reference.Travel.TravelportServiceClient c = new Reference.Travel.TravelportServiceClient();
            var res = c.GetAirports();
            return res;
        }

        [HttpGet]
        public IDictionary<string, string> GetAirports(string City)
        {
            Reference.Travel.TravelportServiceClient c = new Reference.Travel.TravelportServiceClient();
            var res = c.GetAirportsByCity(City);
            return res;
        }

        /// <summary>
        /// [FromUri] fills the complex LocalAPIRequest from query-string values, because a GET
        /// request has no body to bind.
        /// </summary>
        [HttpGet]
        public AvailabilitySearchRsp Availability([FromUri] LocalAPIRequest enq)
        {
            Reference.Travel.TravelportServiceClient c = new Reference.Travel.TravelportServiceClient();
            AvailabilitySearchRsp res = c.Availability(enq);
            return res;
        }

        [HttpGet]
        public void LowFarePricePoint([FromUri] LocalAPIRequest enq,string UID)
        {
            // Sets the process-wide allowed TLS versions before the call. The setting stays in
            // effect for every later outbound connection in the application, not only this one.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            Reference.Travel.TravelportServiceClient c = new Reference.Travel.TravelportServiceClient();
            c.LowFareShop(enq,UID,false);
        }

        public void LowFarePriceSolution(LocalAPIRequest enq, string UID)
        {
            Reference.Travel.TravelportServiceClient c = new Reference.Travel.TravelportServiceClient();
            // Starts the search asynchronously with no callback or state and returns at once, so
            // neither the result nor any fault reaches this caller.
            c.BeginLowFareShop(enq, UID, true, null, null);
        }

        private void LowFareShopResponse(LocalAPIRequest allinfo,string UID)
        {
            Reference.Travel.TravelportServiceClient c = new Reference.Travel.TravelportServiceClient();
            // The proxy is passed as async state because EndLowFareShop must be called on the same
            // instance that began the call. The static callback has no other way to reach it.
            c.BeginLowFareShop(allinfo, UID, true, LowFareShopCallback, c);
        }

        private static void LowFareShopCallback(IAsyncResult ar)
        {
            Reference.Travel.TravelportServiceClient c = (Reference.Travel.TravelportServiceClient)ar.AsyncState;
            // Completes the call, and a service fault is rethrown here on the callback thread. The
            // returned value is dropped.
            c.EndLowFareShop(ar);
        }

        public void LowFarePriceSolution(string EnquiryNo)
        {
            Reference.Travel.TravelportServiceClient c = new Reference.Travel.TravelportServiceClient();
            LowFareShopResponse(EnquiryNo);
        }

        private void LowFareShopResponse(string EnquiryNo)
        {
            Reference.Travel.TravelportServiceClient c = new Reference.Travel.TravelportServiceClient();
            // The multicity variant is keyed only by enquiry number and uses the same
            // proxy-as-state pattern as the single-request path.
            c.BeginLowFareShopMulticity(EnquiryNo, true, LowFareShopMulticityCallback, c);
        }

        private static void LowFareShopMulticityCallback(IAsyncResult ar)
        {
            Reference.Travel.TravelportServiceClient c = (Reference.Travel.TravelportServiceClient)ar.AsyncState;
            c.EndLowFareShopMulticity(ar);
        }

        
        public void AirPrice(LocalItineraryPriceRequest enq)
        {
            Reference.Travel.TravelportServiceClient c = new Reference.Travel.TravelportServiceClient();
            InsuranceDataContract.GetPrice gp = new InsuranceDataContract.GetPrice();
            // GetPriceSegments builds the GetPrice payload from the itinerary request. AirBook
            // below sends the same kind of payload to the booking call.
            gp = dao.GetPriceSegments(enq);
            InsuranceDataContract.PriceResponse res = c.AirPrice(gp);
        }
        
        public string AirBook(AirBookRequest enq)
        {
            Reference.Travel.TravelportServiceClient c = new Reference.Travel.TravelportServiceClient();
            InsuranceDataContract.GetPrice gp = new InsuranceDataContract.GetPrice();
            gp = dao.GetPriceSegments(enq);
          string resp= c.AirBook(gp);
            return resp;
        }

        public InsuranceDataContract.UniversalService.UniversalRecordRetrieveRsp GetBooking(GetBooking.GetBookingRequest obj)
        {
            Reference.Travel.TravelportServiceClient c = new Reference.Travel.TravelportServiceClient();
            InsuranceDataContract.UniversalService.UniversalRecordRetrieveRsp res = c.GetBooking(obj);
            return res;
        }

        public InsuranceDataContract.AirService.SeatMapRsp SeatMap(GalileoSeat enq,string EnquiryNo)
        {
            Reference.Travel.TravelportServiceClient c = new Reference.Travel.TravelportServiceClient();
            InsuranceDataContract.AirService.SeatMapRsp res = c.SeatMap(enq, EnquiryNo);
            return res;
        }

        public InsuranceDataContract.AirService.AirMerchandisingOfferAvailabilityRsp SSRAvailability(GalileoSSR enq, string EnquiryNo)
        {
            Reference.Travel.TravelportServiceClient c = new Reference.Travel.TravelportServiceClient();
            InsuranceDataContract.AirService.AirMerchandisingOfferAvailabilityRsp res = c.SSRAvailability(enq, EnquiryNo);
            return res;
        }
    }
}
