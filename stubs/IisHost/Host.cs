// Stands in for IIS: the app-domain side, which runs each request through HttpRuntime.ProcessRequest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace IisHost
{
    [Serializable]
    public class RequestData
    {
        public string Method, RawUrl, Path, Query, Protocol, RemoteAddress, LocalAddress;
        public string[][] Headers;
        public byte[] Body;
        public int RemotePort, LocalPort;
    }

    [Serializable]
    public class ResponseData
    {
        public int Status = 200;
        public string StatusDescription;
        public string[][] Headers;
        public byte[] Body;
    }

    public class Host : MarshalByRefObject
    {
        public override object InitializeLifetimeService() { return null; }

        public ResponseData Process(RequestData req)
        {
            var wr = new WorkerRequest(req);
            HttpRuntime.ProcessRequest(wr);
            wr.Done.WaitOne();
            return new ResponseData { Status = wr.Status, StatusDescription = wr.StatusDescription, Headers = wr.Headers.ToArray(), Body = wr.Output.ToArray() };
        }
    }

    public class WorkerRequest : HttpWorkerRequest
    {
        readonly RequestData r;
        public readonly ManualResetEvent Done = new ManualResetEvent(false);
        public readonly List<string[]> Headers = new List<string[]>();
        public readonly MemoryStream Output = new MemoryStream();
        public int Status = 200;
        public string StatusDescription;

        public WorkerRequest(RequestData r) { this.r = r; }

        string Header(string name) { return r.Headers.Where(h => string.Equals(h[0], name, StringComparison.OrdinalIgnoreCase)).Select(h => h[1]).FirstOrDefault(); }

        public override string GetUriPath() { return r.Path; }
        public override string GetQueryString() { return r.Query; }
        public override byte[] GetQueryStringRawBytes() { return System.Text.Encoding.UTF8.GetBytes(r.Query); }
        public override string GetRawUrl() { return r.RawUrl; }
        public override string GetHttpVerbName() { return r.Method; }
        public override string GetHttpVersion() { return r.Protocol; }
        /// <summary>
        /// Always plain http: with HTTPS reported as "off" as well, a request is never seen as
        /// secure here, unlike IIS over TLS.
        /// </summary>
        public override string GetProtocol() { return "http"; }
        public override string GetRemoteAddress() { return r.RemoteAddress; }
        public override string GetRemoteName() { return r.RemoteAddress; }
        public override int GetRemotePort() { return r.RemotePort; }
        public override string GetLocalAddress() { return r.LocalAddress; }
        public override int GetLocalPort() { return r.LocalPort; }
        public override string GetServerName() { return r.LocalAddress; }
        public override string GetAppPath() { return HttpRuntime.AppDomainAppVirtualPath; }
        public override string GetAppPathTranslated() { return HttpRuntime.AppDomainAppPath; }
        public override string GetFilePath() { return r.Path; }
        public override string GetFilePathTranslated() { return MapPath(r.Path); }
        /// <summary>
        /// Path info is always empty, so a path such as /page.aspx/extra is never split here, as
        /// IIS splits it for ASP.NET.
        /// </summary>
        public override string GetPathInfo() { return ""; }
        public override string MapPath(string virtualPath)
        {
            string app = HttpRuntime.AppDomainAppVirtualPath.TrimEnd('/'), p = virtualPath ?? "/";
            if (p.StartsWith(app, StringComparison.OrdinalIgnoreCase)) p = p.Substring(app.Length);
            return Path.Combine(HttpRuntime.AppDomainAppPath, p.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
        }

        public override string GetKnownRequestHeader(int index) { return Header(GetKnownRequestHeaderName(index)); }
        public override string GetUnknownRequestHeader(string name) { return Header(name); }
        public override string[][] GetUnknownRequestHeaders()
        {
            return r.Headers.Where(h => GetKnownRequestHeaderIndex(h[0]) < 0).ToArray();
        }
        public override string GetServerVariable(string name)
        {
            switch (name)
            {
                case "REMOTE_ADDR": case "REMOTE_HOST": return r.RemoteAddress;
                case "SERVER_PROTOCOL": return r.Protocol;
                case "HTTPS": return "off";
            }
            // Beyond these three names and HTTP_ headers, every server variable is null here,
            // where IIS supplies many more.
            return name.StartsWith("HTTP_") ? Header(name.Substring(5).Replace('_', '-')) : null;
        }

        public override byte[] GetPreloadedEntityBody() { return r.Body; }
        public override int GetPreloadedEntityBodyLength() { return r.Body.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        public override int GetTotalEntityBodyLength() { return r.Body.Length; }
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }
        public override int ReadEntityBody(byte[] buffer, int offset, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; StatusDescription = statusDescription; }
        public override void SendKnownResponseHeader(int index, string value) { Headers.Add(new[] { GetKnownResponseHeaderName(index), value }); }
        public override void SendUnknownResponseHeader(string name, string value) { Headers.Add(new[] { name, value }); }
        public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }
        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            var data = File.ReadAllBytes(filename);
            Output.Write(data, (int)offset, length < 0 ? data.Length - (int)offset : (int)length);
        }
        /// <summary>
        /// Sending a response from a file handle throws here, where IIS writes the file.
        /// </summary>
        public override void SendResponseFromFile(IntPtr handle, long offset, long length) { throw new NotSupportedException(); }
        public override void FlushResponse(bool finalFlush) { }
        public override void EndOfRequest() { Done.Set(); }
    }
}
