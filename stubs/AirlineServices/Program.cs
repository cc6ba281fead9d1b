// Stands in for the airline suppliers' services: hosts one service class per WCF contract that the site's proxies
// (Insurance/src/Reference) call, with basicHttpBinding at <BaseAddress><ClassName>.svc, and answers the Akasa
// token POST (…/v2/token) at TokenAddress. Answers are derived from the request; what the supplier records goes
// through the project's DAO writers.
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Xml;
using InsuranceDAL;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace AirlineServices
{
    public static class Program
    {
        // Service class and the contract (the proxy's own interface) it serves.
        static readonly Type[][] Services =
        {
            new[] { typeof(InsurerServices), typeof(Insurance.Reference.Spicejet.IInsurerServices) },
            new[] { typeof(AirindiaExpressService), typeof(Insurance.Reference.AirIndiaExpress.IAirindiaExpressService) },
            new[] { typeof(AkasaServices), typeof(Insurance.Reference.Akasa.IAkasaServices) },
            new[] { typeof(FixedDepartureService), typeof(Insurance.Reference.FixedDeparture.IFixedDepartureService) },
            new[] { typeof(MystiflyServices), typeof(Insurance.Reference.Mystifly.IMystiflyServices) },
            new[] { typeof(TravelportService), typeof(Insurance.Reference.Travel.ITravelportService) },
        };

        public static void Main()
        {
            string baseAddress = ConfigurationManager.AppSettings["BaseAddress"] ?? "http://127.0.0.1:5091/";
            string tokenAddress = ConfigurationManager.AppSettings["TokenAddress"] ?? "http://127.0.0.1:5092/";
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max };
            // One base address per host: Mono's hosts on one port clash on a shared base address.
            foreach (Type[] s in Services)
            {
                var host = new ServiceHost(s[0], new Uri(new Uri(baseAddress), s[0].Name + ".svc"));
                host.AddServiceEndpoint(s[1], binding, "");
                host.Open();
            }
            var listener = new HttpListener();
            listener.Prefixes.Add(tokenAddress);
            listener.Start();
            Console.WriteLine("Listening on " + baseAddress + " and " + tokenAddress);
            while (true)
                ThreadPool.QueueUserWorkItem(Token, listener.GetContext());
        }

        // Akasa's token: POST …/v2/token with the credentials as JSON; the token is derived from them.
        static void Token(object state)
        {
            var ctx = (HttpListenerContext)state;
            string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
            bool ok = ctx.Request.HttpMethod == "POST" && ctx.Request.Url.AbsolutePath.EndsWith("/v2/token");
            byte[] reply = Encoding.UTF8.GetBytes(ok ? "{\"data\":{\"token\":\"" + Hash(body) + "\",\"idleTimeoutInMinutes\":20}}" : "");
            ctx.Response.StatusCode = ok ? 200 : 404;
            ctx.Response.ContentType = "application/json";
            ctx.Response.OutputStream.Write(reply, 0, reply.Length);
            ctx.Response.Close();
        }

        // The rows of a query on the site's database, values as @p0, @p1, ….
        public static DataTable Query(string sql, params object[] values)
        {
            Database db = DatabaseFactory.CreateDatabase("DbConn");
            var command = db.GetSqlStringCommand(sql);
            for (int i = 0; i < values.Length; i++)
                db.AddInParameter(command, "@p" + i, DbType.String, values[i]);
            return db.ExecuteDataSet(command).Tables[0];
        }

        public static string Hash(string text)
        {
            using (var sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").Substring(0, 32);
        }

        // A supplier session: its id derived from supplier, enquiry and UID, recorded as the service records it.
        public static string Session(string type, string EnquiryNo, string UID)
        {
            string signature = type + "-" + Hash(type + "|" + EnquiryNo + "|" + UID);
            new QuoteDAO().SaveSession(signature, EnquiryNo, type, UID, 20);
            return signature;
        }
    }
}
