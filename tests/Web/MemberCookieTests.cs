/*
 * Checks that member cookies written in one request are read back in the next, with the test's
 * Browser carrying cookies between requests. MemberCookiePage runs one cookie action chosen by the
 * query's do, either through the page itself or through a MemberBox it adds to its controls. It
 * then shows every cookie reader of both, so each request reports the state its incoming cookies
 * gave it. Writers change only the response, so their effect shows on the following request.
 */
using System;
using Business.Common.Encrypt;
using Business.Common.PageUI;
using Xunit;

namespace Backend.Tests.Web
{
    /// <summary>A user control of the member pages: MasterBasePage's own copies of the cookie calls.</summary>
    public class MemberBox : MasterBasePage
    {
    }

    public class MemberCookiePage : ProbePage
    {
        protected override void Probe(string action)
        {
            // The box is added to the page's controls before any call, so its copies of the cookie
            // calls work within this request.
            MemberBox box = new MemberBox();
            Controls.Add(box);
            string name = Request.QueryString["name"];
            switch (action)
            {
                case "set":
                    // An empty name is refused: the test expects False here, while the named
                    // writes below return True.
                    Show("empty", SetMemberCookie(""));
                    bool remember = Request.QueryString["remember"] == "1";
                    // remember picks the persistent writers. Only then does the test see an
                    // expires attribute on userIdCookie and nickNameCookie; otherwise they are
                    // session cookies.
                    Show("member", remember ? SetCheckedCookie(name) : SetMemberCookie(name));
                    Show("nick", remember ? SetNickCheckedCookie("Nick " + name) : SetNickNameCookie("Nick " + name));
                    Show("user", SetUserCookie("u-" + name));
                    Show("psw", SetPSWCookie("p&w'd"));
                    break;
                case "boxSet":
                    Show("nick", box.SetNickNameCookie("Box " + name));
                    Show("member", box.SetMemberCookie(name));
                    break;
                case "logout":
                    LogOutUserName(GetUserName());
                    break;
                case "logoutCookie":
                    LogoutUserNameCookie(GetUserName());
                    break;
                case "check":
                    CheckMemberLogin("/Login.aspx");
                    Show("passed", true);
                    break;
                case "ebay":
                    IsLoginEBay();
                    Show("passed", true);
                    break;
                case "boxCheck":
                    box.CheckMemberLogin("/Login.aspx");
                    Show("passed", true);
                    break;
            }
            // These readers see the request's cookies, not what the switch just wrote, which is
            // why GetUserName is still empty in the set request itself.
            Show("MemberLoginStatus", MemberLoginStatus());
            Show("GetUserName", GetUserName());
            Show("GetMmerberCookie", GetMmerberCookie());
            Show("GetNickName", GetNickName() + "|" + MemberNickNameStatus());
            Show("GetUser", GetUser() + "|" + MemberUserStatus());
            Show("GetPSW", GetPSW() + "|" + MemberPSWStatus());
            Show("GetshowDivCookie", GetshowDivCookie());
            Show("GetUnionPayCookie", GetUnionPayCookie());
            Show("GetUnionPaySessionIdCookie", GetUnionPaySessionIdCookie());
            Show("box", box.MemberLoginStatus() + "|" + box.GetUserName() + "|" + box.GetMmerberCookie() + "|" + box.GetNickName() + "|" + box.MemberNickNameStatus());
        }
    }

    public class MemberCookieTests
    {
        [Fact]
        public void MemberCookiesWrittenByOneRequestAreReadByTheNext()
        {
            Browser browser = new Browser();
            var page = browser.Get("MemberCookiePage.aspx");
            Assert.Equal("False", page["MemberLoginStatus"]);
            Assert.Equal("", page["GetUserName"]);
            Assert.Equal("|False", page["GetNickName"]);
            // These are the box's five fields: login status, user name, member cookie, nick name
            // and nick status. With no cookies they are all empty or False.
            Assert.Equal("False||||False", page["box"]);

            page = browser.Get("MemberCookiePage.aspx", "do=set&name=" + Uri.EscapeDataString("张三 Li"));
            Assert.Equal(new[] { "False", "True", "True", "True", "True" }, new[] { page["empty"], page["member"], page["nick"], page["user"], page["psw"] });
            Assert.Equal("", page["GetUserName"]);
            string setCookies = string.Join("\n", browser.Last.Header("Set-Cookie"));
            // The name never appears as plain text: each written value is hex, as the patterns
            // below demand.
            Assert.DoesNotContain("Li", setCookies);
            Assert.Matches("userIdCookie=[0-9a-f]+; path=/\n", setCookies);
            Assert.Matches("nickNameCookie=[0-9a-f]+; path=/\n", setCookies);
            Assert.Matches("user=[0-9a-f]+; path=/; expires=", setCookies);

            browser.SetCookie("divShow", "1");
            // The union pay value is encrypted with the key from GenerateKey; the page reads it
            // back raw and also as S 42, decrypted and unescaped.
            string unionPay = EncryptString.Encrypt(Uri.EscapeDataString("S 42"), EncryptString.GenerateKey());
            browser.SetCookie("uc_s_key", unionPay);
            page = browser.Get("MemberCookiePage.aspx");
            Assert.Equal("True", page["MemberLoginStatus"]);
            Assert.Equal("张三 Li", page["GetUserName"]);
            Assert.Equal("张三 Li", page["GetMmerberCookie"]);
            Assert.Equal("Nick 张三 Li|True", page["GetNickName"]);
            Assert.Equal("u-张三 Li|True", page["GetUser"]);
            Assert.Equal("p&w'd|True", page["GetPSW"]);
            Assert.Equal("1", page["GetshowDivCookie"]);
            Assert.Equal(unionPay, page["GetUnionPayCookie"]);
            Assert.Equal("S 42", page["GetUnionPaySessionIdCookie"]);
            Assert.Equal("True|张三 Li|张三 Li|Nick 张三 Li|True", page["box"]);
            Assert.Equal("True", browser.Get("MemberCookiePage.aspx", "do=check")["passed"]);

            page = browser.Get("MemberCookiePage.aspx", "do=boxSet&name=Wang");
            // The box writes the same cookies as the page, so the next request reads Box Wang and
            // Wang through the page's own readers.
            Assert.Equal("True|True", page["nick"] + "|" + page["member"]);
            page = browser.Get("MemberCookiePage.aspx");
            Assert.Equal("Box Wang|True", page["GetNickName"]);
            Assert.Equal("Wang", page["GetUserName"]);

            browser.Get("MemberCookiePage.aspx", "do=logout");
            page = browser.Get("MemberCookiePage.aspx");
            Assert.Equal("False", page["MemberLoginStatus"]);
            Assert.Equal("", page["GetshowDivCookie"]);
            // Logout clears the login, the member name and divShow, yet the nick name cookie
            // survives, as the box fields show.
            Assert.Equal("False|||Box Wang|True", page["box"]);

            browser.Send("MemberCookiePage.aspx", "do=check");
            Assert.Equal(302, browser.Last.Status);
            Assert.Equal("/Login.aspx", browser.Last.Header("Location")[0]);
            browser.Send("MemberCookiePage.aspx", "do=boxCheck");
            Assert.Equal("/Login.aspx", browser.Last.Header("Location")[0]);
            // A hex value that is not an encrypted name still counts as logged out, so both checks
            // redirect.
            browser.SetCookie("userIdCookie", "0123456789abcdef0123456789abcdef");
            browser.Send("MemberCookiePage.aspx", "do=check");
            Assert.Equal(302, browser.Last.Status);
            browser.Send("MemberCookiePage.aspx", "do=boxCheck");
            Assert.Equal(302, browser.Last.Status);
            browser.Send("MemberCookiePage.aspx", "do=ebay&x=1");
            // The return address holds the full requested URL with its query, escaped, after the
            // /shop/ prefix taken from the VirtureUrl setting.
            Assert.Equal("/shop/EBayLogin.aspx?returnUrl=http%3a%2f%2f127.0.0.1%2fMemberCookiePage.aspx%3fdo%3debay%26x%3d1", browser.Last.Header("Location")[0]);

            browser.Get("MemberCookiePage.aspx", "do=set&remember=1&name=Zhao");
            setCookies = string.Join("\n", browser.Last.Header("Set-Cookie"));
            Assert.Matches("userIdCookie=[0-9a-f]+; path=/; expires=", setCookies);
            Assert.Matches("nickNameCookie=[0-9a-f]+; path=/; expires=", setCookies);
            page = browser.Get("MemberCookiePage.aspx");
            Assert.Equal("Zhao", page["GetUserName"]);
            Assert.Equal("Nick Zhao|True", page["GetNickName"]);
            // LogoutUserNameCookie ends a remembered login as well.
            browser.Get("MemberCookiePage.aspx", "do=logoutCookie");
            Assert.Equal("False", browser.Get("MemberCookiePage.aspx")["MemberLoginStatus"]);
        }
    }
}
