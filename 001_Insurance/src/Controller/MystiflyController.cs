using System;
using System.Net.Http;
using System.Web.Http;
using RestSharp;
using InsuranceDAL;
using InsuranceDataContract;
using System.ServiceModel;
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
            // One session is opened per enquiry number and shared by the onward and return
            // searches.
            string sessionid = mystiflyservice.CreateSession(enq.EnquiryNo, UID);

            // Both searches start without callbacks, so they may overlap and the action returns
            // immediately.
            mystiflyservice.BeginGetOnwardAvailableFlights(enq, user, UID, sessionid, null, null);

            // Without an EndDate only the onward search runs.
            if (!string.IsNullOrEmpty(enq.EndDate))
            {
                LORLELIA objQuery = new LORLELIA();
                mystiflyservice.BeginGetReturnAvailableFlights(enq, user, UID, sessionid, null, null);
            }

        }
        public void GetItineraryPrice(MystiflyItineraryPriceRequest enq)
        {
            MystiflyServicesClient mystiflyservice = new MystiflyServicesClient();
            mystiflyservice.GetItineraryPrice(enq);
        }
       
    }
}
