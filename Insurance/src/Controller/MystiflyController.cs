/*
 * Relays Web API actions to a Mystifly service client for sessions, flight searches and itinerary
 * pricing. GetEnquiry creates a session, then starts the onward search and, when a return date is
 * given, a return search under the same session id, returning without waiting for either. A
 * counter shared by the completion callbacks closes the client once the last started search ends.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using RestSharp;
using InsuranceDAL;
using InsuranceDataContract;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Insurance.Reference.Mystifly;
using MystiflyDataContract;

namespace Insurance.Controller
{
    public class MystiflyController : ApiController
    {
        [HttpGet]
        public String CreateSession(string id, string UID)
        {
            MystiflyServicesClient mystiflyservice = new MystiflyServicesClient();
            return mystiflyservice.CreateSession(id, UID);
        }

        public void GetEnquiry(InsuranceDataContract.LocalAPIRequest enq, UserStatsEnquiry user, String UID)
        {

            MystiflyServicesClient mystiflyservice = new MystiflyServicesClient();
            // Set before any search starts, to the number of searches that will run: an enquiry
            // with an EndDate gives 2, so the first completion drops it to 1 and the second to 0.
            int pending = string.IsNullOrEmpty(enq.EndDate) ? 1 : 2;
            try
            {
                string sessionid = mystiflyservice.CreateSession(enq.EnquiryNo, UID);

                // Both searches may overlap and the action returns immediately; the client is
                // closed once every started search has completed. Mono marks a call complete only
                // after its callback returns, so each call is ended apart from its callback.
                AsyncCallback Ended(Action<IAsyncResult> end) => ar => Task.Run(() =>
                {
                    try { end(ar); }
                    catch (Exception) { }
                    // Interlocked lets exactly one completion reach 0, so the client is closed
                    // only once.
                    if (Interlocked.Decrement(ref pending) == 0) CloseClient(mystiflyservice);
                });
                mystiflyservice.BeginGetOnwardAvailableFlights(enq, user, UID, sessionid, Ended(ar => mystiflyservice.EndGetOnwardAvailableFlights(ar)), null);

                if (!string.IsNullOrEmpty(enq.EndDate))
                {
                    mystiflyservice.BeginGetReturnAvailableFlights(enq, user, UID, sessionid, Ended(ar => mystiflyservice.EndGetReturnAvailableFlights(ar)), null);
                }
            }
            catch
            {
                // If creating the session or starting a search throws, the client is aborted and
                // the error is passed on to the caller.
                mystiflyservice.Abort();
                throw;
            }

        }
        private static void CloseClient(MystiflyServicesClient client)
        {
            try { client.Close(); }
            catch (Exception) { client.Abort(); }
        }

        public void GetItineraryPrice(MystiflyItineraryPriceRequest enq)
        {
            MystiflyServicesClient mystiflyservice = new MystiflyServicesClient();
            mystiflyservice.GetItineraryPrice(enq);
        }
       
    }
}
