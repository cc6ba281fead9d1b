using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using Insurance;
using Newtonsoft.Json.Linq;
using Xunit;

// Mono's WCF clients, made on parallel threads, sometimes fail to read their configuration: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Insurance.Tests
{
    /// <summary>
    /// The site's routes in process, configured by the project's own WebApiConfig.Register,
    /// and the site as started by start.sh (the IIS stand-in) where a route needs HttpContext.
    /// </summary>
    public static class Site
    {
        static readonly Lazy<HttpClient> inProcess = new Lazy<HttpClient>(() =>
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            config.IncludeErrorDetailPolicy = IncludeErrorDetailPolicy.Always;
            config.EnsureInitialized();
            return new HttpClient(new HttpServer(config)) { BaseAddress = new Uri("http://localhost/") };
        });

        public static HttpClient InProcess => inProcess.Value;

        public static HttpClient Hosted { get; } = new HttpClient
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("INSURANCE_SITE_URL") ?? "http://127.0.0.1:5080/")
        };

        public static HttpResponseMessage PostJson(this HttpClient client, string path, string json)
        {
            return client.PostAsync(path, new StringContent(json, Encoding.UTF8, "application/json")).Result;
        }

        // An object as a query string, as [FromUri] reads it: each property set, a list's items each under its name.
        public static string Query(object value) => string.Join("&", JObject.FromObject(value).Properties().SelectMany(p =>
            (p.Value as JArray ?? new JArray(p.Value)).Where(v => v.Type != JTokenType.Null).Select(v => p.Name + "=" + Uri.EscapeDataString((string)v))));
    }
}
