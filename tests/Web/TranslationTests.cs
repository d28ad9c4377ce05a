using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Backend.Tests.Web
{
    public class TranslationPage : ProbePage
    {
        protected override void Probe(string action)
        {
            if (action == "word")
                Show("TransWord", TransWord(Request.QueryString["q"], Request.QueryString["api"], Request.QueryString["xpath"]));
            if (action == "text")
            {
                Show("TransTextEnToZhCn", TransTextEnToZhCn("Waybill signed"));
                Show("TransTextCnToZhEn", TransTextCnToZhEn("运单已签收"));
                Show("TransTextJaToZhCn", TransTextJaToZhCn("配達済み"));
            }
        }
    }

    public class TranslationTests
    {
        /// <summary>A dictionary page on 127.0.0.1: GET /dict/?q=word answers with the word and a relative link.</summary>
        static HttpListener ServeDictionary(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The background thread answers each request until the listener is stopped; GetContext
            // then throws, and the empty catch ends the loop.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        // The word is XML-escaped, so any query text stays inside the div.
                        byte[] page = Encoding.UTF8.GetBytes("<html><body><div id=\"word\">" + System.Security.SecurityElement.Escape(context.Request.QueryString["q"])
                            + "</div><a href=\"more.html\">more</a></body></html>");
                        context.Response.ContentType = "text/html; charset=utf-8";
                        context.Response.OutputStream.Write(page, 0, page.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static int FreePort()
        {
            // Binding port 0 lets the system choose an unused port, which is freed again for the
            // listener.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void WordsAndTextsAreTranslatedOnline()
        {
            Browser browser = new Browser();
            int port = FreePort();
            string api = Uri.EscapeDataString("http://127.0.0.1:" + port + "/dict/?q=");
            using (HttpListener dictionary = ServeDictionary(port))
            {
                Assert.Equal("货物 cargo", browser.Get("TranslationPage.aspx", "do=word&q=" + Uri.EscapeDataString("货物 cargo") + "&api=" + api + "&xpath=//div[@id='word']")["TransWord"]);
                // The relative more.html matches only as an absolute address under /dict/, so
                // TransWord resolves links against the page it fetched.
                Assert.Equal("more", browser.Get("TranslationPage.aspx", "do=word&q=x&api=" + api
                    + "&xpath=" + Uri.EscapeDataString("//a[@href='http://127.0.0.1:" + port + "/dict/more.html']"))["TransWord"]);
                // When no node matches, the result is empty.
                Assert.Equal("", browser.Get("TranslationPage.aspx", "do=word&q=x&api=" + api + "&xpath=//span")["TransWord"]);
            }
            // The log length is noted first, so only text written by the next request is searched.
            int logged = WebSite.Log().Length;
            // Once the listener is disposed, the fetch fails; TransWord returns empty and logs the
            // WebException.
            Assert.Equal("", browser.Get("TranslationPage.aspx", "do=word&q=x&api=" + api + "&xpath=//div")["TransWord"]);
            Assert.Contains("System.Net.WebException", WebSite.Log().Substring(logged));

            var page = browser.Get("TranslationPage.aspx", "do=text");
            Assert.Equal("[zh-CHS] Waybill signed", page["TransTextEnToZhCn"]);
            Assert.Equal("[en] 运单已签收", page["TransTextCnToZhEn"]);
            Assert.Equal("[zh-CHS] 配達済み", page["TransTextJaToZhCn"]);
        }
    }
}
