/*
 * Exposes Web API actions that relay session, flight-search and booking-commit requests to a
 * fixed-departure service client, creating a fresh client for each call.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using RestSharp;
using InsuranceDAL;
using InsuranceDataContract;
using System.ServiceModel;
using Insurance.Reference.FixedDeparture;

namespace Insurance.Controller
{
    public class FixedDepartureController : ApiController
    {
        [HttpGet]
        public String CreateSession(string id, string UID)
        {
            Insurance.Reference.FixedDeparture.FixedDepartureServiceClient FixedDepartureService = new FixedDepartureServiceClient();
            return FixedDepartureService.CreateSession(id, UID);
        }

        /// <summary>
        /// Starts the flight search with no callback or state and returns at once, so the caller
        /// gets no result and the search's outcome is not read here.
        /// </summary>
        public void GetEnquiry(InsuranceDataContract.LocalAPIRequest enq, UserStatsEnquiry user, String UID)
        {

            Insurance.Reference.FixedDeparture.FixedDepartureServiceClient FixedDepartureService = new FixedDepartureServiceClient();
            FixedDepartureService.BeginGetAvailableFlights(enq, user, UID, null, null);
           

        }

        /// <summary>
        /// Blocks until the service answers, then returns its string unchanged.
        /// </summary>
        public String BookingCommit(string EnquiryNo, string sessionId, string UID)
        {
            Insurance.Reference.FixedDeparture.FixedDepartureServiceClient FixedDepartureService = new FixedDepartureServiceClient();
            return FixedDepartureService.BookingCommit(EnquiryNo, sessionId, UID);
        }

    }
}
