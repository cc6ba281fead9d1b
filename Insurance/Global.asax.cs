/*
 * Hands WebApiConfig.Register to Web API once, at application start, so routes exist before any
 * request is served.
 */
using System.Web;
using System.Web.Http;

namespace Insurance
{
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
            GlobalConfiguration.Configure(WebApiConfig.Register);
        }
    }
}
