/*
 * Drives the page helpers that write files, log errors and check upload names, through a probe
 * page served by the in-process test site. FilesPage builds a multipart form with a file input in
 * OnInit. Its Probe then writes an HTML file, logs an exception, or, on any POST, shows whether
 * the posted file name passes IsAllowedExtension. The test reads the results back from disk, from
 * the site's log text and from the lines the page shows.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.UI.HtmlControls;
using Xunit;

namespace Backend.Tests.Web
{
    public class FilesPage : ProbePage
    {
        HtmlInputFile upload;

        protected override void OnInit(EventArgs e)
        {
            // The multipart enctype lets the form carry a file; Upload below builds a body in that
            // same encoding by hand.
            HtmlForm form = new HtmlForm { ID = "form1", Enctype = "multipart/form-data" };
            upload = new HtmlInputFile { ID = "upload" };
            Controls.Add(form);
            form.Controls.Add(upload);
            base.OnInit(e);
        }

        protected override void Probe(string action)
        {
            if (action == "html")
                CreateHtml(Request.QueryString["text"], Request.QueryString["id"], Request.PhysicalApplicationPath + Request.QueryString["path"]);
            if (action == "log")
                LogRecord(new InvalidOperationException(Request.QueryString["text"]));
            if (Request.HttpMethod == "POST")
                Show("IsAllowedExtension", IsAllowedExtension(upload));
        }
    }

    public class FilesTests
    {
        [Fact]
        public void FilesAreWrittenUploadsCheckedAndErrorsLogged()
        {
            Browser browser = new Browser();
            // A fresh GUID folder keeps this run's W7.html apart from files left by earlier runs.
            string dir = "html/" + Guid.NewGuid().ToString("N") + "/";
            browser.Get("FilesPage.aspx", "do=html&id=W7&path=" + dir + "&text=%E8%BF%90%E5%8D%95+W7");
            Assert.Equal("运单 W7", File.ReadAllText(Path.Combine(WebSite.Dir, dir, "W7.html")));
            // Web.config is a file, so no folder of that name can be made; the test expects the
            // failed write to be logged with that path.
            browser.Get("FilesPage.aspx", "do=html&id=W8&path=Web.config/&text=x");
            Assert.Contains("Web.config", WebSite.Log());

            string marker = Guid.NewGuid().ToString();
            browser.Get("FilesPage.aspx", "do=log&text=" + marker);
            Assert.Contains("System.InvalidOperationException: " + marker, WebSite.Log());

            string viewState = Regex.Match(browser.Send("FilesPage.aspx").Body, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;
            Assert.Equal("True", Upload(browser, viewState, "photo.jpg"));
            Assert.Equal("True", Upload(browser, viewState, @"C:\My Pictures\scan.BMP"));
            // .jpg and .BMP pass while .Jpg fails, so the extension is compared with its case; a
            // bare jpg with no dot and an empty name also fail.
            Assert.Equal("False", Upload(browser, viewState, "photo.Jpg"));
            Assert.Equal("False", Upload(browser, viewState, "invoice.pdf"));
            Assert.Equal("False", Upload(browser, viewState, "jpg"));
            Assert.Equal("False", Upload(browser, viewState, ""));
        }

        /// <summary>Posts the page's form back with its view state and a file of that name.</summary>
        static string Upload(Browser browser, string viewState, string fileName)
        {
            string body = "--B0UNDARY\r\nContent-Disposition: form-data; name=\"__VIEWSTATE\"\r\n\r\n" + viewState + "\r\n"
                + "--B0UNDARY\r\nContent-Disposition: form-data; name=\"upload\"; filename=\"" + fileName + "\"\r\n"
                + "Content-Type: application/octet-stream\r\n\r\nGIF89a\r\n--B0UNDARY--\r\n";
            browser.Send("FilesPage.aspx", "", "multipart/form-data; boundary=B0UNDARY", Encoding.UTF8.GetBytes(body));
            Assert.True(browser.Last.Status == 200, browser.Last.Body);
            return Regex.Match(browser.Last.Body, "IsAllowedExtension=(\\w+)").Groups[1].Value;
        }
    }
}
