using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Examples.Host
{
    /// <summary>
    /// The web server's part: runs a site's ASP.NET application in an application domain of this
    /// process (ApplicationHost) and hands it requests (HttpRuntime.ProcessRequest), passing the
    /// request's headers and body in and the response's status, headers and body out.
    /// </summary>
    public class SiteHost : MarshalByRefObject
    {
        /// <summary>Starts the application of the site in the folder siteDir, at the virtual path "/".</summary>
        public static SiteHost Create(string siteDir)
        {
            return (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", Path.GetFullPath(siteDir));
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>Serves one request for page (relative to the site) with the query; headers are "Name: value".</summary>
        public SiteResponse Process(string page, string query, string[] headers, byte[] body)
        {
            SiteRequest request = new SiteRequest(page, query, headers, body);
            HttpRuntime.ProcessRequest(request);
            if (!request.Ended.WaitOne(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("The request for " + page + " did not end.");
            return request.Response;
        }

        /// <summary>On first run makes the site's CubeConn database from the schema script; true when made.</summary>
        public bool MakeDatabase(string script)
        {
            DbConnectionStringBuilder connection = new DbConnectionStringBuilder { ConnectionString = ConfigurationManager.ConnectionStrings["CubeConn"].ConnectionString };
            if (File.Exists((string)connection["Data Source"]))
                return false;
            Database database = DatabaseFactory.CreateDatabase("CubeConn");
            database.ExecuteNonQuery(database.GetSqlStringCommand(File.ReadAllText(script)));
            return true;
        }
    }

    [Serializable]
    public class SiteResponse
    {
        public int Status;
        public List<string> Headers = new List<string>();
        public string Body;

        /// <summary>The values of the response headers of that name.</summary>
        public List<string> Header(string name)
        {
            return Headers.FindAll(h => h.StartsWith(name + ": ", StringComparison.OrdinalIgnoreCase))
                .ConvertAll(h => h.Substring(name.Length + 2));
        }
    }

    /// <summary>A request as a web server hands it to ASP.NET: GET, or POST when it has a body.</summary>
    class SiteRequest : SimpleWorkerRequest
    {
        readonly string[] headers;
        readonly byte[] body;
        readonly MemoryStream output = new MemoryStream();
        public readonly SiteResponse Response = new SiteResponse();
        public readonly ManualResetEvent Ended = new ManualResetEvent(false);

        public SiteRequest(string page, string query, string[] headers, byte[] body)
            : base(page, query, TextWriter.Null)
        {
            this.headers = headers ?? new string[0];
            this.body = body;
        }

        public override string GetHttpVerbName()
        {
            return body == null ? "GET" : "POST";
        }

        public override string GetKnownRequestHeader(int index)
        {
            if (index == HeaderContentLength && body != null)
                return body.Length.ToString();
            return GetUnknownRequestHeader(GetKnownRequestHeaderName(index));
        }

        public override string GetUnknownRequestHeader(string name)
        {
            foreach (string header in headers)
                if (header.StartsWith(name + ": ", StringComparison.OrdinalIgnoreCase))
                    return header.Substring(name.Length + 2);
            return null;
        }

        public override byte[] GetPreloadedEntityBody()
        {
            return body;
        }

        public override bool IsEntireEntityBodyIsPreloaded()
        {
            return true;
        }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            Response.Status = statusCode;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            Response.Headers.Add(name + ": " + value);
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            output.Write(data, 0, length);
        }

        public override void EndOfRequest()
        {
            Response.Body = Encoding.UTF8.GetString(output.ToArray());
            Ended.Set();
        }
    }
}
