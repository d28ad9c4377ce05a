/*
 * Follows a login kept in session state from login to logout. SessionLoginPage performs the action
 * named by do, then shows the session readers of the page and of a MemberBox, revealing whether
 * the page and its controls see the same session. The Browser keeps the session cookie, so
 * successive requests share one session.
 */
using Xunit;

namespace Backend.Tests.Web
{
    public class SessionLoginPage : ProbePage
    {
        protected override void Probe(string action)
        {
            MemberBox box = new MemberBox();
            Controls.Add(box);
            switch (action)
            {
                case "login":
                    // With no name in the query, the name passed is null, and the test expects no
                    // login to follow.
                    SetUserNameBySession(Request.QueryString["name"]);
                    // The check code stored here is read back as strValidate in later requests of
                    // the same session.
                    Session["CheckCode"] = "K7Q2";
                    break;
                case "forget":
                    Session["ForgetName"] = "Forgetful";
                    break;
                case "logoutBySession":
                    LogoutBySession();
                    break;
                case "logout":
                    Logout();
                    break;
            }
            Show("CheckLoginBySession", CheckLoginBySession());
            Show("GetUserNameBySession", GetUserNameBySession());
            Show("strValidate", strValidate);
            Show("Forget", ForgetPwdMemberLoginStatus() + "|" + GetForgetPwdUserName());
            Show("box", box.CheckLoginBySession() + "|" + box.GetUserNameBySession());
        }
    }

    public class SessionLoginTests
    {
        [Fact]
        public void SessionLoginHoldsUntilLogout()
        {
            Browser browser = new Browser();
            var page = browser.Get("SessionLoginPage.aspx", "do=login");
            Assert.Equal("False", page["CheckLoginBySession"]);
            Assert.Equal("False|", page["Forget"]);

            page = browser.Get("SessionLoginPage.aspx", "do=login&name=Li%20Lei%26Co");
            Assert.Equal("True", page["CheckLoginBySession"]);
            Assert.Equal("Li Lei&Co", page["GetUserNameBySession"]);

            page = browser.Get("SessionLoginPage.aspx", "do=forget");
            Assert.Equal("True", page["CheckLoginBySession"]);
            Assert.Equal("Li Lei&Co", page["GetUserNameBySession"]);
            Assert.Equal("K7Q2", page["strValidate"]);
            Assert.Equal("True|Forgetful", page["Forget"]);
            Assert.Equal("True|Li Lei&Co", page["box"]);
            // A new browser has no session cookie, so it gets a fresh session with nobody logged
            // in.
            Assert.Equal("False|", new Browser().Get("SessionLoginPage.aspx")["box"]);

            browser.Get("SessionLoginPage.aspx", "do=logoutBySession");
            page = browser.Get("SessionLoginPage.aspx");
            Assert.Equal("False", page["CheckLoginBySession"]);
            Assert.Equal("", page["GetUserNameBySession"]);
            // LogoutBySession clears the check code and the forgotten-password name as well as the
            // login name.
            Assert.Equal("", page["strValidate"]);
            Assert.Equal("False|", page["Forget"]);

            browser.Get("SessionLoginPage.aspx", "do=login&name=Han");
            Assert.Equal("Han", browser.Get("SessionLoginPage.aspx")["GetUserNameBySession"]);
            browser.Get("SessionLoginPage.aspx", "do=logout");
            Assert.Equal("False|", browser.Get("SessionLoginPage.aspx")["box"]);
        }
    }
}
