// Stands in for IIS: loads a System.Web application (Global.asax, Web.config, bin/) and serves it over HttpListener.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web.Hosting;

namespace IisHost
{
    public static class Program
    {
        static string dir;
        static Host host;

        // A change to Web.config or bin/ unloads the app domain, as under IIS: the next request starts it anew.
        static Host Load(Host dead)
        {
            lock (typeof(Program))
            {
                if (host == dead) host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", dir);
                return host;
            }
        }

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: mono IisHost.exe <physicalDir> <port> [address]");
                return 2;
            }
            dir = Path.GetFullPath(args[0]).TrimEnd('/') + "/";
            string prefix = "http://" + (args.Length > 2 ? args[2] : "127.0.0.1") + ":" + int.Parse(args[1]) + "/";

            // ApplicationHost creates the app domain on <dir> with bin/ as its private path: the host type must load from there.
            string self = typeof(Program).Assembly.Location, bin = Path.Combine(dir, "bin"), copy = Path.Combine(bin, Path.GetFileName(self));
            Directory.CreateDirectory(bin);
            if (!File.Exists(copy) || !File.ReadAllBytes(copy).SequenceEqual(File.ReadAllBytes(self)))
                File.Copy(self, copy, true);

            Load(null);
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Listening on " + prefix);
            while (true)
            {
                var ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            try
            {
                var q = ctx.Request;
                var body = new MemoryStream();
                q.InputStream.CopyTo(body);
                string raw = q.RawUrl;
                int i = raw.IndexOf('?');
                var req = new RequestData
                {
                    Method = q.HttpMethod,
                    RawUrl = raw,
                    Path = Uri.UnescapeDataString(i < 0 ? raw : raw.Substring(0, i)),
                    Query = i < 0 ? "" : raw.Substring(i + 1),
                    Protocol = "HTTP/" + q.ProtocolVersion,
                    // the body is read whole here, so the app sees its length, never a chunked transfer
                    Headers = q.Headers.AllKeys.Where(k => !k.Equals("Content-Length", StringComparison.OrdinalIgnoreCase) && !k.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
                        .Select(k => new[] { k, q.Headers[k] }).Concat(body.Length > 0 ? new[] { new[] { "Content-Length", body.Length.ToString() } } : new string[0][]).ToArray(),
                    Body = body.ToArray(),
                    RemoteAddress = q.RemoteEndPoint.Address.ToString(),
                    RemotePort = q.RemoteEndPoint.Port,
                    LocalAddress = q.LocalEndPoint.Address.ToString(),
                    LocalPort = q.LocalEndPoint.Port,
                };
                var app = host;
                ResponseData res;
                try { res = app.Process(req); }
                catch (AppDomainUnloadedException) { res = Load(app).Process(req); }
                var r = ctx.Response;
                r.StatusCode = res.Status;
                r.StatusDescription = res.StatusDescription ?? "";
                foreach (var h in res.Headers)
                {
                    if (string.Equals(h[0], "Content-Length", StringComparison.OrdinalIgnoreCase) || string.Equals(h[0], "Transfer-Encoding", StringComparison.OrdinalIgnoreCase)) continue;
                    if (string.Equals(h[0], "Content-Type", StringComparison.OrdinalIgnoreCase)) r.ContentType = h[1];
                    else if (string.Equals(h[0], "Connection", StringComparison.OrdinalIgnoreCase)) r.KeepAlive = !string.Equals(h[1], "close", StringComparison.OrdinalIgnoreCase);
                    else r.AppendHeader(h[0], h[1]);
                }
                // The whole response goes out at once with its length, and the app's own
                // Content-Length and Transfer-Encoding are dropped, so nothing is streamed or
                // chunked as it can be under IIS.
                r.ContentLength64 = res.Body.Length;
                r.OutputStream.Write(res.Body, 0, res.Body.Length);
                r.Close();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch { }
            }
        }
    }
}
