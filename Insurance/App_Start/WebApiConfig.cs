/*
 * Sets up Web API routing at startup: attribute routes are mapped first, then a conventional route
 * that takes the action from the URL and lets the id segment be left out.
 */
using System.Web.Http;

namespace Insurance
{
    public static class WebApiConfig
    {
        /// <summary>
        /// Routes every controller by action name: api/{controller}/{action}/{id}.
        /// </summary>
        public static void Register(HttpConfiguration config)
        {
            config.MapHttpAttributeRoutes();
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{action}/{id}",
                defaults: new { id = RouteParameter.Optional }
            );
        }
    }
}
