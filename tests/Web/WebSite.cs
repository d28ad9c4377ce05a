using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.SessionState;
using Business.Common.PageUI;
using Examples.Host;
using TranslatorStandIn;

namespace Backend.Tests.Web
{
    /// <summary>
    /// The test site: a folder beside the tests with a Web.config and a bin/ holding these assemblies,
    /// its ASP.NET application hosted in this process by the example's SiteHost (ApplicationHost +
    /// HttpRuntime.ProcessRequest). Each ProbePage class of this assembly is served as NAME.aspx.
    /// The tests themselves do not call System.Web's HttpUtility: under Mono it loads the web
    /// configuration into the calling domain, and the tests' App.config (CubeConn) would be lost.
    /// The translation stand-in runs beside it on 127.0.0.1, and TranslatorUrl points at it.
    /// Its EncryptKey is this process's cookie key, so that a test can write a cookie the site reads.
    /// </summary>
    public static class WebSite
    {
        public static readonly string Dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "web-site");
        static readonly object Gate = new object();
        static SiteHost host;
        static TranslationService translator;

        public static SiteHost Host
        {
            get
            {
                lock (Gate)
                {
                    if (host == null)
                        Start();
                    return host;
                }
            }
        }

        static void Start()
        {
            translator = new TranslationService(0);
            string bin = Path.Combine(Dir, "bin");
            Directory.CreateDirectory(bin);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                if (file.EndsWith(".dll") || file.EndsWith(".exe"))
                    File.Copy(file, Path.Combine(bin, Path.GetFileName(file)), true);
            string handlers = string.Concat(typeof(WebSite).Assembly.GetTypes()
                .Where(t => typeof(ProbePage).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => "<add verb=\"*\" path=\"" + t.Name + ".aspx\" type=\"" + t.FullName + ", Backend.Tests\" />"));
            File.WriteAllText(Path.Combine(Dir, "Web.config"), @"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <appSettings>
    <add key=""Title"" value=""Cube test site"" />
    <add key=""Description"" value=""Pages of the back end under test"" />
    <add key=""Keyword"" value=""logistics,test"" />
    <add key=""VirtureUrl"" value=""/shop/"" />
    <add key=""ImageUrl"" value=""http://127.0.0.1/images/"" />
    <add key=""ImgUrl"" value=""http://127.0.0.1/img/"" />
    <add key=""uploadImg"" value=""/upload/"" />
    <add key=""method"" value=""post"" />
    <add key=""HtmlFile"" value=""html/"" />
    <add key=""MessageFile"" value=""/Message.aspx"" />
    <add key=""TranslatorUrl"" value=""" + translator.Url + @""" />
    <add key=""EncryptKey"" value=""" + Business.Common.Encrypt.EncryptString.GenerateKey() + @""" />
  </appSettings>
  <system.web>
    <globalization requestEncoding=""utf-8"" responseEncoding=""utf-8"" />
    <httpHandlers>" + handlers + @"</httpHandlers>
  </system.web>
</configuration>");
            host = SiteHost.Create(Dir);
        }

        /// <summary>The text of the site's log files (Framework.Log.LogHelper writes them under Log/).</summary>
        public static string Log()
        {
            string dir = Path.Combine(Dir, "Log");
            return Directory.Exists(dir) ? string.Concat(Directory.GetFiles(dir).Select(File.ReadAllText)) : "";
        }
    }

    /// <summary>
    /// A page of the test site: on load it runs Probe with the query's "do" and writes what it shows
    /// as lines "name=value".
    /// </summary>
    public abstract class ProbePage : BasePage, IRequiresSessionState
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Probe(Request.QueryString["do"]);
        }

        protected abstract void Probe(string action);

        protected void Show(string name, object value)
        {
            Response.Write(name + "=" + value + "\n");
        }
    }

    /// <summary>The browser's part: sends requests to the test site and keeps the cookies it is given.</summary>
    public class Browser
    {
        readonly Dictionary<string, string> cookies = new Dictionary<string, string>();

        public SiteResponse Last { get; private set; }

        public void SetCookie(string name, string value)
        {
            cookies[name] = value;
        }

        /// <summary>Requests the probe page and gives the lines it showed.</summary>
        public Dictionary<string, string> Get(string page, string query = "")
        {
            Send(page, query);
            Assert200();
            return Last.Body.Split('\n').Where(l => l.Contains("="))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
        }

        public SiteResponse Send(string page, string query = "", string contentType = null, byte[] body = null)
        {
            List<string> headers = new List<string>();
            if (cookies.Count > 0)
                headers.Add("Cookie: " + string.Join("; ", cookies.Select(c => c.Key + "=" + c.Value)));
            if (contentType != null)
                headers.Add("Content-Type: " + contentType);
            Last = WebSite.Host.Process(page, query, headers.ToArray(), body);
            foreach (string setCookie in Last.Header("Set-Cookie"))
            {
                string[] parts = setCookie.Split(';');
                string name = parts[0].Substring(0, parts[0].IndexOf('='));
                string expires = parts.Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("expires=", StringComparison.OrdinalIgnoreCase));
                if (expires != null && DateTime.Parse(expires.Substring(8).Replace('-', ' ')) < DateTime.Now)
                    cookies.Remove(name);
                else
                    cookies[name] = parts[0].Substring(name.Length + 1);
            }
            return Last;
        }

        void Assert200()
        {
            if (Last.Status != 200)
                throw new Exception("HTTP " + Last.Status + "\n" + Last.Body);
        }
    }
}
