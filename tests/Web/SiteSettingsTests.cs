/*
 * Checks that titles, paths and messages come from the appSettings that WebSite writes into the
 * site's Web.config, as read both by the page and by a MemberBox. Two actions end the response in
 * other ways: DisplayMessage redirects and Refresh writes a script.
 */
using System;
using Xunit;

namespace Backend.Tests.Web
{
    public class SiteSettingsPage : ProbePage
    {
        protected override void Probe(string action)
        {
            MemberBox box = new MemberBox();
            Controls.Add(box);
            if (action == "message")
                DisplayMessage(Request.QueryString["ok"] == "1", "Saved", "Waybill 7");
            if (action == "refresh")
                Refresh();
            Show("seo", SEOTitle() + "|" + SEODescription() + "|" + SEOKeyword());
            Show("paths", ChangePath() + "|" + ImagesUrl() + "|" + ImgUrl() + "|" + UploadImg() + "|" + GetHtmlPath());
            Show("GetMethod", GetMethod());
            Show("GetTitle", GetTitle());
            Show("box", box.ChangePath() + "|" + box.ImagesUrl() + "|" + box.UploadImg());
        }
    }

    public class SiteSettingsTests
    {
        [Fact]
        public void SettingsComeFromAppSettings()
        {
            Browser browser = new Browser();
            var page = browser.Get("SiteSettingsPage.aspx");
            Assert.Equal("Cube test site|Pages of the back end under test|logistics,test", page["seo"]);
            Assert.Equal("/shop/|http://127.0.0.1/images/|http://127.0.0.1/img/|/upload/|html/", page["paths"]);
            Assert.Equal("post", page["GetMethod"]);
            Assert.Equal("Cube test site", page["GetTitle"]);
            Assert.Equal("/shop/|http://127.0.0.1/images/|/upload/", page["box"]);

            browser.Send("SiteSettingsPage.aspx", "do=message&ok=1");
            Assert.Equal(302, browser.Last.Status);
            // The redirect goes to the MessageFile setting with the flag, title and message as its
            // query. The test unescapes it so the check does not depend on how the text was
            // escaped.
            Assert.Equal("/Message.aspx?success=T&title=Saved&message=Waybill 7", Uri.UnescapeDataString(browser.Last.Header("Location")[0]));
            browser.Send("SiteSettingsPage.aspx", "do=message");
            Assert.StartsWith("/Message.aspx?success=F&", browser.Last.Header("Location")[0]);

            browser.Send("SiteSettingsPage.aspx", "do=refresh");
            // StartsWith is used because the shown lines follow the script in the same body.
            Assert.StartsWith("<script language=javascript>window.location.href=document.URL;</script>", browser.Last.Body);
        }
    }
}
