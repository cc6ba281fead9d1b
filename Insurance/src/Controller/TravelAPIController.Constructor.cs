using System.Web.Hosting;
using System.Web.Http;
using System.Web.Http.Cors;
using InsuranceDAL;
using InsuranceDataContract;
using Newtonsoft.Json;
using QRCoder;
using RestSharp;
using RestSharp.Authenticators;

namespace Insurance.Controller
{
    public partial class TravelAPIController : ApiController
    {

        /// <summary>
        /// Web API creates a new controller per request, so each request gets a fresh QuoteDAO.
        /// </summary>
        QuoteDAO quoteDAO = new QuoteDAO();

        public TravelAPIController()
        {

        }
        

    }
}
