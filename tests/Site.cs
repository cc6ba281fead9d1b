using System;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using Insurance;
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
    }
}
