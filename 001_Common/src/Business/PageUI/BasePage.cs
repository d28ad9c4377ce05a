/*
 * Provides a Page base class with helpers for pages: configuration lookups, login state, text
 * cleanup, JSON parsing, translation, price arithmetic and file output. Login state is kept in two
 * places. The first is encrypted cookies (userIdCookie, nickNameCookie, user, userPSW), which the
 * Set…Cookie methods write by URL-encoding and then encrypting with the per-instance key field,
 * and which the readers undo by decrypting and then URL-decoding. The second is session entries
 * such as userName and ForgetName. The readers for those four cookies first call the matching
 * Status method and turn any decode exception into an empty string, so callers test for empty
 * instead of catching. Render rewrites the finished page markup, and the pricing helpers combine
 * in GetTransPrice.
 */
namespace Business.Common.PageUI
{
    using Model.Common;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.IO;
    using System.Configuration;
    using System.Runtime.Serialization.Json;
    using System.Text;
    using Business.Common.Encrypt;
    using System.Web.ModelBinding;
    using System.Data.SqlClient;
    using HtmlAgilityPack;
    using Business.Common.HTTP;
    using Business.Common.Translator;
    using Framework.Log;
    
    
    /// <summary>
    /// Page 的摘要说明
    /// </summary>
    public class BasePage : Page
    {
        /// <summary>
        /// Matches the hidden __VIEWSTATE input within a single line; because . stops at a newline
        /// and .* is greedy, the match runs to the last "/&gt;" on that line.
        /// </summary>
        private static readonly Regex ViewStateRegex = new Regex("<input type=\"hidden\" name=\"__VIEWSTATE\".*/>", RegexOptions.IgnoreCase);
        /// <summary>
        /// Render runs this from the position where the view-state input stood, so it finds the
        /// form end that followed that input.
        /// </summary>
        private static readonly Regex EndFormRegex = new Regex("</form>", RegexOptions.Multiline | RegexOptions.Compiled);

        /// <summary>
        /// 密钥
        /// </summary>
        string key = Business.Common.Encrypt.EncryptString.GenerateKey();

        #region JSON

        /// <summary>
        /// Reads jsonString as UTF-8 through DataContractJsonSerializer into T; malformed JSON
        /// makes ReadObject throw, and a null string throws while being encoded.
        /// </summary>
        public static T DeserializeFromJson<T>(string jsonString) where T : class
        {
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(jsonString)))
            {
                T result = (T)(ser.ReadObject(stream));
                return result;
            }
        }

        #endregion

        #region SEO关键字
        /// <summary>
        /// Reads the same Title key as GetTitle; like the other setting getters here, a missing key
        /// gives null rather than an exception.
        /// </summary>
        public string SEOTitle()
        {
            return ConfigurationManager.AppSettings["Title"];
        }

        public string SEODescription()
        {
            return ConfigurationManager.AppSettings["Description"];
        }

        public string SEOKeyword()
        {
            return ConfigurationManager.AppSettings["Keyword"];
        }
        #endregion

        #region
        /// <summary>
        /// 获取IIS虚拟目录
        /// </summary>
        public string ChangePath()
        {
            // Used as the prefix for site-relative links, as IsLoginEBay does when it builds the
            // login address.
            return ConfigurationManager.AppSettings["VirtureUrl"];
        }
        #endregion

        #region
        /// <summary>
        ///  返回图片地址
        /// </summary>
        public string ImagesUrl()
        {

            return ConfigurationManager.AppSettings["ImageUrl"];
        }
        #endregion

        #region
        public string ImgUrl()
        {

            return ConfigurationManager.AppSettings["ImgUrl"];
        }
        #endregion

        #region
        /// <summary>
        ///  图片上传地址
        /// </summary>
        public string UploadImg()
        {

            return ConfigurationManager.AppSettings["uploadImg"];
        }
        #endregion


        #region
        /// <summary>
        ///  Get method
        /// </summary>
        public string GetMethod()
        {
            return ConfigurationManager.AppSettings["method"];
        }
        #endregion

        #region
        /// <summary>
        ///  获取Title
        /// </summary>

        public string GetTitle()
        {
            return ConfigurationManager.AppSettings["Title"];
        }
        #endregion

        #region 清除Cookie
        /// <summary>
        /// Resends userIdCookie with yesterday's expiry so the browser discards it; with a null or
        /// empty name nothing is sent and the cookie stays.
        /// </summary>
        public void LogOutUserName(string UserName)
        {
            if (!string.IsNullOrEmpty(UserName))
            {
                Response.Cookies["userIdCookie"].Value = Server.UrlEncode(UserName); ;
                Response.Cookies["userIdCookie"].Expires = DateTime.Now.AddDays(-1);
            }
        }
        #endregion

        #region 清除session
        public void Logout()
        {
            // RemoveAll and Clear empty the session items at once, and Abandon ends the session so
            // a later request starts with a new one; LogoutBySession does the same three steps.
            Session.RemoveAll();
            Session.Clear();
            Session.Abandon();
        }
        #endregion

        /// <summary>
        /// 防XSS攻击
        /// </summary>
        protected string Change(string en)
        {
            StringBuilder change;
            // Encodes everything first, then turns only the bold and italic tags back into markup,
            // e.g. "<b>x</b><script>" becomes "<b>x</b>&lt;script&gt;".
            change = new StringBuilder(HttpUtility.HtmlEncode(en));
            change.Replace("&lt;b&gt;", "<b>");
            change.Replace("&lt;/b&gt;", "</b>");
            change.Replace("&lt;i&gt;", "<i>");
            change.Replace("&lt;/i&gt;", "</i>");
            change.Replace("<p>", "");
            change.Replace("</p>", "");
            return Convert.ToString(change);
        }

        /// <summary>
        /// 过滤HTML标签
        /// </summary>
        public static string RemoveHTML(string html)
        {
            // Removes a script element and its code first when it sits on one line (. does not
            // cross newlines); the generic tag pattern on the next line would otherwise remove
            // only the tags and leave the code text.
            html = Regex.Replace(html, "<script[^>]*?>.*?</script>", "", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "<(.[^>]*)>", "", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, @"([\r\n])[\s]+", "", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "-->", "", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "<!--.*", "", RegexOptions.IgnoreCase);

            // Entity decoding runs after tag removal, so an encoded "&lt;b&gt;" in the input ends
            // up as a literal "<b>" in the result instead of being stripped.
            html = Regex.Replace(html, "&(quot|#34);", "\"", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "&(amp|#38);", "&", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "&(lt|#60);", "<", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "&(gt|#62);", ">", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "&(nbsp|#160);", " ", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "&(iexcl|#161);", "\xa1", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "&(cent|#162);", "\xa2", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "&(pound|#163);", "\xa3", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "&(copy|#169);", "\xa9", RegexOptions.IgnoreCase);
            // Any numeric entity not decoded above is deleted outright, e.g. "&#8364;" becomes
            // empty.
            html = Regex.Replace(html, "&#(\\d+);", "", RegexOptions.IgnoreCase);

            html = Regex.Replace(html, "<img[^>]*>;", "", RegexOptions.IgnoreCase);
            html.Replace("<", "");
            html.Replace(">", "");
            html.Replace("\r\n", "");


            return html;
        }

        /// <summary>
        /// 判断是否为数字
        /// </summary>
        protected bool IsNumeric(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str) || str.Length == 0)    //验证这个参数是不是为空
                    return false;				//如果为空，那么返回false
                ASCIIEncoding ascii = new ASCIIEncoding();//new ASCIIEncoding 的实例
                // ASCII encoding turns every non-ASCII character into '?' (63), so only bytes 48
                // to 57, the digits 0 to 9, pass: "123" gives true, while "-5", "1.5" and
                // full-width digits give false.
                byte[] bytestr = ascii.GetBytes(str);         //把string类型的参数保存到数组里

                foreach (byte c in bytestr)                   //遍历这个数组里的内容
                {
                    if (c < 48 || c > 57)                          //判断是否为数字
                    {
                        return false;                              //不是，就返回False
                    }
                }
                return true;								 //是，就返回True

            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as not numeric.
                LogHelper.LogException(ex);

                return false;
            }
        }


        /// <summary>
        /// 判断是否是汉字
        /// </summary>
        public static bool IsHanZi(string word)
        {
            // Looks only at the first character. A Chinese character there encodes in GB2312 as a
            // lead byte 176–247 and a trail byte 160–254, the hanzi rows of that standard. "a"
            // yields one byte and gives false, and so does "a中", whose first byte is ASCII. A null
            // word makes GetBytes throw.
            byte[] bytes = Encoding.GetEncoding("GB2312").GetBytes(word);

            #region ASCII码表
            /* ASCII码表：
                 * 33 !        65 A        97 a
                 * 34 "        66 B        98 b
                 * 35 #        67 C        99 c        
                 * 36 $        68 D        100 d
                 * 37 %        69 E        101 e
                 * 38 &        70 F        102 f
                 * 39 '        71 G        103 g
                 * 40 (        72 H        104 h
                 * 41 )        73 I        105 i
                 * 42 *        74 J        106 j
                 * 43 +        75 K        107 k
                 * 44 ,        76 L        108 l
                 * 45 -        77 M        109 m
                 * 46 .        78 N        110 n
                 * 47 /        79 O        111 o
                 * 48 0        80 P        112 p
                 * 49 1        81 Q        113 q
                 * 50 2        82 R        114 r
                 * 51 3        83 S        115 s
                 * 52 4        84 T        116 t
                 * 53 5        85 U        117 u
                 * 54 6        86 V        118 v
                 * 55 7        87 W        119 w
                 * 56 8        88 X        120 x
                 * 57 9        89 Y        121 y
                 * 58 :        90 Z        122 z
                 * 59 ;        91 [        123 {
                 * 60 &lt;     92 \        124 |
                 * 61 =        93 ]        125 }
                 * 62 &gt;     94 ^        126 ~
                 * 63 ?        95 _
                 * 64 @        96 `
                 * 160 空格
                 * */


            #endregion

            if (bytes.Length > 1) //判断是否是汉字
            {
                byte byte1 = bytes[0];
                byte byte2 = bytes[1];
                if (byte1 >= 176 && byte1 <= 247 && byte2 >= 160 && byte2 <= 254)
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;

        }


        /// <summary> 
        /// 更新当前页面 
        /// </summary> 

        public void Refresh()
        {
            // Emits a script into the response that makes the browser navigate to its own current
            // URL.
            Response.Write("<script language=javascript>window.location.href=document.URL;</script>");

        }

        /// <summary>
        ///  获取网站生成HTML物理路径前缀
        /// </summary>
        #region
        public string GetHtmlPath()
        {
           
            
            // Value of the HtmlFile setting, or null when the key is absent.
            return ConfigurationManager.AppSettings["HtmlFile"];  
                  
        } 
         #endregion
        

        /// <summary>
        /// 截取字符串
        /// </summary>
        public string SubTitleCode(string name, int len)
        {
            // Measures growing prefixes in Encoding.Default bytes (the system ANSI code page,
            // where a Chinese character may take two bytes) and cuts at the first prefix whose
            // byte count exceeds len. The character that crossed the limit is kept and "..." is
            // appended, so with one-byte characters "abcdefg" and len 4 give "abcde...". Only
            // prefixes shorter than the whole name are measured.
            if (!string.IsNullOrEmpty(name))
            {
                string str = name;
                for (int i = 1; i < name.Length; i++)
                {
                    byte[] @sbyte = System.Text.Encoding.Default.GetBytes(name.Substring(0, i));

                    if (@sbyte.Length > len)
                    {
                        str = name.Substring(0, i) + "...";
                        break;
                    }
                }
                return str;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Same cut as SubTitleCode but without the suffix: "abcdefg" with len 4 gives "abcde".
        /// </summary>
        public string SubTitleCodeNo(string name, int len)
        {
            if (!string.IsNullOrEmpty(name))
            {
                string str = name;
                for (int i = 1; i < name.Length; i++)
                {
                    byte[] @sbyte = System.Text.Encoding.Default.GetBytes(name.Substring(0, i));

                    if (@sbyte.Length > len)
                    {
                        str = name.Substring(0, i);
                        break;
                    }
                }
                return str;
            }
            else
            {
                return "";
            }
        }



        /// <summary>
        /// 计算字符串字节数
        /// </summary>
        public int CountTitleCode(string name)
        {
            // Byte length under Encoding.Default, the same measure the SubTitleCode methods
            // compare with len; null or empty gives 0.
            if (!string.IsNullOrEmpty(name))
            {
                int count = 0;
                byte[] @sbyte = System.Text.Encoding.Default.GetBytes(name);

                count = @sbyte.Length;

                return count;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 获取安全的参数
        /// </summary>
        /// <param name="strParams">原始字符串</param>
        public string GetSafetyParams(string strParams)
        {
            return Framework.Web.WebRequestHelper.GetSafetyParams(strParams);
        }
        /// <summary>
        /// 保存Cookies
        /// </summary>
        public bool SetMemberCookie(string userId)
        {
            // No Expires is set, so the browser keeps this cookie only for its own session; an
            // exception from encoding or encryption gives false instead of propagating.
            if (!string.IsNullOrEmpty(userId))
            {
                try
                {
                    Response.Cookies["userIdCookie"].Value = EncryptString.Encrypt(Server.UrlEncode(userId), key);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
                return false;

        }

        /// <summary>
        /// 保存Cookie，七天自动登录
        /// </summary>
        public bool SetCheckedCookie(string userId)
        {
            if (!string.IsNullOrEmpty(userId))
            {
                try
                {
                    // Same value as SetMemberCookie, plus an expiry seven days ahead, which lets
                    // the login survive a browser restart.
                    Response.Cookies["userIdCookie"].Value = EncryptString.Encrypt(Server.UrlEncode(userId), key);
                    Response.Cookies["userIdCookie"].Expires = DateTime.Now.AddDays(7);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
                return false;
        }


        public bool SetNickCheckedCookie(string userId)
        {
            if (!string.IsNullOrEmpty(userId))
            {
                try
                {
                    // Stores the argument in nickNameCookie, the cookie GetNickName decrypts, with
                    // a seven-day expiry.
                    Response.Cookies["nickNameCookie"].Value = EncryptString.Encrypt(Server.UrlEncode(userId), key);
                    Response.Cookies["nickNameCookie"].Expires = DateTime.Now.AddDays(7);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
                return false;
        }


        public bool SetUserCookie(string user)
        {
            if (!string.IsNullOrEmpty(user))
            {
                try
                {
                    // Written to the "user" cookie, which GetUser reads back through the same
                    // decrypt and decode steps.
                    Response.Cookies["user"].Value = EncryptString.Encrypt(Server.UrlEncode(user), key);
                    Response.Cookies["user"].Expires = DateTime.Now.AddDays(7);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
                return false;
        }

        public bool SetPSWCookie(string psw)
        {
            if (!string.IsNullOrEmpty(psw))
            {
                try
                {
                    // Written to userPSW, which GetPSW reads back through the same decrypt and
                    // decode steps.
                    Response.Cookies["userPSW"].Value = EncryptString.Encrypt(Server.UrlEncode(psw), key);
                    Response.Cookies["userPSW"].Expires = DateTime.Now.AddDays(7);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
                return false;
        }


        /// <summary>
        /// 保存nickName Cookies
        /// </summary>
        public bool SetNickNameCookie(string nickName)
        {
            if (!string.IsNullOrEmpty(nickName))
            {
                try
                {
                    // Session-only nickname cookie; SetNickCheckedCookie writes the same cookie
                    // with a seven-day expiry.
                    Response.Cookies["nickNameCookie"].Value = EncryptString.Encrypt(Server.UrlEncode(nickName), key);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
                return false;

        }
        /// <summary>
        /// 读取Cookies
        /// </summary>
        public string GetMmerberCookie()
        {
            // Returns empty when userIdCookie is absent or blank. Otherwise it decrypts with key
            // and URL-decodes, reversing SetMemberCookie, and any exception in those steps also
            // yields empty.
            if (this.MemberLoginStatus())
            {
                try
                {
                    return HttpContext.Current.Server.UrlDecode(EncryptString.Decrypt(Request.Cookies["userIdCookie"].Value, key));
                }
                catch
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }

        }


        public string GetUnionPaySessionIdCookie()
        {

            try
            {
                // Decrypts uc_s_key with key; an absent cookie causes a null dereference that the
                // catch turns into an empty string.
                return HttpContext.Current.Server.UrlDecode(EncryptString.Decrypt(Request.Cookies["uc_s_key"].Value, key));
            }
            catch
            {
                return string.Empty;
            }

            

        }


        public string GetUnionPayCookie()
        {

            try
            {
                // Returns the raw cookie value without decryption; an absent cookie gives empty
                // through the catch.
                return Request.Cookies["uc_s_key"].Value;
            }
            catch
            {
                return string.Empty;
            }



        }



        public string GetshowDivCookie()
        {
            if (this.MemberLoginStatus())
            {
                try
                {
                    // Read only while userIdCookie is present; the divShow value is returned raw,
                    // not decrypted.
                    return Request.Cookies["divShow"].Value;
                }
                catch
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// 登录用户验证(有则继续，无则跳转到登录页)
        /// </summary>
        public void CheckMemberLogin(string redirectUrl)
        {
            // Response.Redirect with one argument ends the response, so when the cookie is missing
            // the rest of the page does not run for this request.
            if (string.IsNullOrEmpty(this.GetMmerberCookie()))
            {
                Response.Redirect(redirectUrl);
            }
        }

        /// <summary>
        /// 判断登录cookie状态（存在返回true，不存在返回false）
        /// </summary>
        public bool MemberLoginStatus()
        {
            // A cookie counts as present if it exists and has a non-empty value; its content is
            // not decrypted or validated here.
            if (Request.Cookies["userIdCookie"] == null || Request.Cookies["userIdCookie"].Value == "")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool MemberNickNameStatus()
        {
            // Same presence test for nickNameCookie, which gates GetNickName.
            if (Request.Cookies["nickNameCookie"] == null || Request.Cookies["nickNameCookie"].Value == "")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool MemberUserStatus()
        {
            // Presence test for the "user" cookie, which gates GetUser; MemberPSWStatus below does
            // the same for userPSW and GetPSW.
            if (Request.Cookies["user"] == null || Request.Cookies["user"].Value == "")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool MemberPSWStatus()
        {
            if (Request.Cookies["userPSW"] == null || Request.Cookies["userPSW"].Value == "")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public bool CheckLoginBySession()
        {
            // True only when the userName session entry exists and its text is non-empty.
            if (Session["userName"] == null || Session["userName"].ToString() == "")
            {

                return false;
            }
            else
            {
                return true;
            }
        }

        public string GetUserNameBySession()
        {
            if (this.CheckLoginBySession())
            {
                // SetUserNameBySession stores the name URL-encoded, so it is decoded here on the
                // way out.
                return HttpContext.Current.Server.UrlDecode(Session["userName"].ToString());
            }
            else
            {

                return "";
            }

        }
        /// <summary>
        /// 读取nickName Cookies
        /// </summary>
        public string GetUserName()
        {
            if (this.MemberLoginStatus())
            {
                try
                {
                    // Same cookie and the same steps as GetMmerberCookie, so the two return the
                    // same value.
                    return HttpContext.Current.Server.UrlDecode(EncryptString.Decrypt(Request.Cookies["userIdCookie"].Value, key));
                }
                catch
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }

        }

        public string GetUser()
        {
            if (this.MemberUserStatus())
            {
                try
                {
                    return HttpContext.Current.Server.UrlDecode(EncryptString.Decrypt(Request.Cookies["user"].Value, key));
                }
                catch
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }

        }

        public string GetPSW()
        {
            if (this.MemberPSWStatus())
            {
                try
                {
                    // Reverses SetPSWCookie: decrypt with key, then URL-decode; any exception
                    // gives empty.
                    return HttpContext.Current.Server.UrlDecode(EncryptString.Decrypt(Request.Cookies["userPSW"].Value, key));
                }
                catch
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }

        }


        public string GetNickName()
        {
            if (this.MemberNickNameStatus())
            {
                try
                {
                    return HttpContext.Current.Server.UrlDecode(EncryptString.Decrypt(Request.Cookies["nickNameCookie"].Value, key));
                }
                catch
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }

        }
        public void SetUserNameBySession(string userName)
        {
            if (!string.IsNullOrEmpty(userName))
            {
                // Stored URL-encoded to match GetUserNameBySession; a null or empty name leaves
                // any existing entry untouched.
                Session["userName"] = Server.UrlEncode(userName);
            }

        }
        /// <summary>
        /// 判断忘记密码session状态
        /// </summary>
        public bool ForgetPwdMemberLoginStatus()
        {
            // Presence test for the ForgetName session entry, which gates GetForgetPwdUserName.
            if (Session["ForgetName"] == null || Session["ForgetName"].ToString() == "")
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 读取忘记密码session
        /// </summary>
        public string GetForgetPwdUserName()
        {
            if (this.ForgetPwdMemberLoginStatus())
            {
                try
                {
                    return Session["ForgetName"].ToString();
                }
                catch
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }

        }


        /// <summary>
        /// 清除登录session
        /// </summary>
        public void LogoutBySession()
        {
            this.Session.RemoveAll();
            this.Session.Clear();
            this.Session.Abandon();
        }

        /// <summary>
        /// 跳转消息显示页
        /// </summary>
        public void DisplayMessage(bool success, string title, string message)
        {
            // A missing MessageFile setting makes ToString throw. Title and message are appended
            // as given, so callers must pass text that already suits a query string. For example,
            // success false with title "Err" gives "<MessageFile>?success=F&title=Err&message=…".
            string url = ConfigurationManager.AppSettings["MessageFile"].ToString();
            string issuccess;
            if (success)
                issuccess = "T";
            else
                issuccess = "F";
            url = url + "?success=" + issuccess + "&title=" + title + "&message=" + message;

            Response.Redirect(url);
        }

        public void LogoutUserNameCookie(string userName)
        {
            if (!string.IsNullOrEmpty(userName) && Response.Cookies["userIdCookie"] != null)
            {

                // Blanks the value and backdates the expiry so the browser deletes the login
                // cookie.
                Response.Cookies["userIdCookie"].Value = "";
                Response.Cookies["userIdCookie"].Expires = DateTime.Now.AddDays(-1);
            }

        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Renders the whole page into a string first, so the markup can be edited before any
            // of it reaches the client.
            StringWriter sw = new StringWriter();
            HtmlTextWriter tw = new HtmlTextWriter(sw);

            base.Render(tw);
            string pageHtml = sw.ToString();

            Match match = ViewStateRegex.Match(pageHtml);
            // When the view-state input is found, it is cut out and reinserted at the first
            // </form> after its old position, so it is emitted just before the form closes. Pages
            // without it are written unchanged.
            if (match.Captures.Count > 0)
            {
                string strViewState = match.Captures[0].Value;
                pageHtml = pageHtml.Remove(match.Index, match.Length);
                Match endFormMatch = EndFormRegex.Match(pageHtml, match.Index);
                pageHtml = pageHtml.Insert(endFormMatch.Index, strViewState);
            }
            writer.Write(pageHtml);
        }

        protected void LogRecord(System.Exception e)
        {
            // Shared logging path used by the translation helpers below.
            Framework.Log.LogHelper.LogException(e);
        }

        #region
        /// <summary>
        /// 翻译单词
        /// </summary>
        protected string TransWord(string keyWord, string apiUrl, string xpathRule)
        {
            var apiTransUrl = apiUrl;
            try
            {
                string hexdymConvertString = string.Empty;
                // Each UTF-8 byte becomes % plus its hex value, so "中" (bytes E4 B8 AD) is
                // appended as "%E4%B8%AD". apiUrl must therefore end right where the query value
                // begins.
                foreach (byte b in System.Text.Encoding.UTF8.GetBytes(keyWord))
                {
                    hexdymConvertString += "%" + b.ToString("X");
                }
                // The fetched text is parsed with HtmlAgilityPack only when IsOK is true, and the
                // first node matching xpathRule supplies the result; WebAnalytic is disposed when
                // the block ends.
                using (WebAnalytic analyze = new WebAnalytic(apiTransUrl + hexdymConvertString))
                {
                    analyze.GetWebContent();
                    if (analyze.IsOK)
                    {
                        analyze.ParseAbsoluteLink();
                        HtmlDocument doc = new HtmlDocument();
                        doc.LoadHtml(analyze.Webstring);
                        HtmlNode node = doc.DocumentNode.SelectSingleNode(xpathRule);
                        if (node != null)
                        {
                            return node.InnerText;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception, an unsuccessful fetch or a missing node all fall through to an
                // empty string.
                LogHelper.LogException(ex);
            }
            return "";
        }
        #endregion


        #region
        protected string TransName(string keyWord)
        {
            // Queries a fixed endpoint that returns XML, takes the first paragraph element, then
            // strips the CDATA markers that remain in its InnerText.
            var transOnlineResult = TransWord(keyWord, "http://fanyi.youdao.com/openapi.do?keyfrom=YOUR_KEYFROM&key=YOUR_API_KEY&type=data&doctype=xml&version=1.1&q=", "//paragraph");
            return transOnlineResult.Replace("<![CDATA[", "").Replace("]]>", "");
        }
        #endregion


        #region 创建静态html


        /// <summary>
        /// 创建静态html
        /// </summary>
        protected void CreateHtml(string descn, string itemId, string path)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // Path and file name are joined by plain concatenation, so path must end with a
                // separator: "html/" and "12" give "html/12.html". File.CreateText replaces any
                // existing file, and failures are logged, not thrown.
                string filePath = path + itemId + ".html";
                StreamWriter sw = File.CreateText(filePath);
                sw.Write(descn);
                sw.Close();
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
            }
        }
        #endregion

        #region 翻译英语-》中文
        /// <summary>
        /// 英译中
        /// </summary>
        protected string TransTextEnToZhCn(string text)
        {
            try
            {
                // Each translation helper wraps one TranslatorUtil direction and turns any
                // exception into a logged empty string.
                return TranslatorUtil.TranslatorText(text, Model.Common.Enums.TransOption.EnToCn);
            }
            catch (Exception ex)
            {
                this.LogRecord(ex);
                return "";
            }
        }
        #endregion

        #region 翻译中文-》英语


        /// <summary>
        /// 中翻英
        /// </summary>
        protected string TransTextCnToZhEn(string text)
        {
            try
            {
                // Chinese-to-English direction of the same wrapper.
                return TranslatorUtil.TranslatorText(text, Model.Common.Enums.TransOption.CnToEn);
            }
            catch (Exception ex)
            {
                this.LogRecord(ex);
                return "";
            }
        }
        #endregion

        #region 翻译 日文 -》中文

        protected string TransTextJaToZhCn(string text)
        {
            try
            {
                // Japanese-to-Chinese direction of the same wrapper.
                return TranslatorUtil.TranslatorText(text, Model.Common.Enums.TransOption.JaToZhCn);
            }
            catch (Exception ex)
            {
                this.LogRecord(ex);
                return "";
            }

        }

        #endregion

        #region 获取销售单价
        // 获取销售商品价格
        protected decimal GetOneCurrentSellerPrice(decimal singPrice, decimal areaPrice, decimal abroadDeliveryFee)
        {
            // Result is not rounded. Price 100, areaPrice 0 and abroad fee 3.3 give excise 5,
            // remit fee (100+5)×0.04 = 4.2 and area fee 20, for a total of 132.5.
            areaPrice = GetAreaFee(areaPrice);
            decimal excise = singPrice * 0.05m;
            decimal remitFee = GetRemitFee(singPrice, excise);
            return singPrice + excise + remitFee + areaPrice + abroadDeliveryFee;
        }

        // 获取区域服务费
        protected decimal GetAreaFee(decimal areaFee)
        {
            if (areaFee == 0)
            {
                // A zero area fee is replaced by a flat 20; any other value, negative included, is
                // used unchanged.
                areaFee = 20m;
            }
            return areaFee;
        }
        #endregion

        public decimal getPrciceRmbCount(int proid, int count)
        {
      
            // Returns 12 whatever the product and count.
            return 12;
        }

        // 获取个人汇款费
        protected decimal GetRemitFee(decimal singPrice, decimal exciseFee)
        {
            decimal remitFee = 0;
            // Charges 4% of price plus excise above 20 and a flat 20 otherwise. Price 10 gives 10
            // + 0.5 = 10.5, so the fee is 20; price 100 gives 105 × 0.04 = 4.2.
            if ((singPrice + exciseFee) > 20m)
            {
                remitFee = (singPrice + exciseFee) * 0.04m;
            }
            else
            {
                remitFee = 20m;
            }
            return remitFee;
        }

        protected decimal GetRemitFee(decimal totalPrice)
        {
            // Charges 4% with no minimum, rounded to cents; Math.Round's default rounds midpoints
            // to even, so 3.125 gives 0.125, which rounds to 0.12.
            return Math.Round(totalPrice * 0.04m, 2);
        }

        // 获取当前汇率
        protected decimal GetCurDayRate()
        {
            // Fixed rate value, not looked up.
            return 12.90m;
        }

        // 获取境外运费
        protected decimal GetItemAboradDeleriyFee(long category)
        {

            // Returns 3.3 for any category; GetTransPrice uses it as the abroad delivery fee.
            return 3.3m;
        }
        // 获取商品重量
        protected decimal GetItemWeight(long category)
        {
            // Returns 2.2 for any category.
            return 2.2m;
        }


        protected decimal GetTransPrice(decimal price, decimal areaFee, long categoryId)
        {
            // Rounds the seller price to cents: price 100, areaFee 0 and any category give 132.50.
            return Math.Round((GetOneCurrentSellerPrice(price, areaFee, GetItemAboradDeleriyFee(categoryId))), 2);
        }

        // 获取境内服务费
        public decimal GetField_delivery_fee()
        {
            // Fixed domestic service fee of 12.
            return 12m;
        }

        //获取境外运费
        public decimal GetAbroad_delivery_fee()
        {
            // Always zero.
            return Math.Round(0m, 2);
        }

        //计算关税
        public decimal GetExcise(decimal Price)
        {
            // Charges 5% excise rounded to cents: 19.99 gives 0.9995, which rounds to 1.00.
            return Math.Round(Price * 0.05m, 2);
        }
        //计算个人汇款费
        public decimal GetRemit_fee(decimal AllPrice)
        {
            // Charges 4% with a floor of 0.5: 10 gives 0.40, which is raised to 0.5; 100 gives
            // 4.00.
            decimal Remit_fee = AllPrice * 0.04m;

            if (Remit_fee < 0.5m)
            {
                return 0.5m;
            }
            else
            {
                return Math.Round(Remit_fee, 2);
            }
        }

        #region 过滤sql
        public static string FilterSpecialChar(string str)
        {
            // Order matters. For example, "O'Neil; select 1" becomes "O’Neil；  1": the quote and
            // semicolon are replaced by full-width forms and "select" is removed, leaving two
            // spaces. A null str throws.
            str = str.Replace("'", "’");
            str = str.Replace(";", "；");
            str = Regex.Replace(str, "select", "", RegexOptions.IgnoreCase);
            str = Regex.Replace(str, "insert", "in ser t", RegexOptions.IgnoreCase);
            str = Regex.Replace(str, "update", "up dat e", RegexOptions.IgnoreCase);
            // Angle brackets are encoded before "script" is removed, so "<script>" ends up as
            // "&lt;&gt;".
            str = str.Replace("<", "&lt;");
            str = str.Replace(">", "&gt;");
            str = Regex.Replace(str, @"chr\(10\)", "", RegexOptions.IgnoreCase);
            str = Regex.Replace(str, @"chr\(13\)", "", RegexOptions.IgnoreCase);
            str = Regex.Replace(str, @"chr\(124\)", "", RegexOptions.IgnoreCase);
            str = Regex.Replace(str, "NETWORK SERVICE", "", RegexOptions.IgnoreCase);
            str = Regex.Replace(str, "NT AUTHORITY", "", RegexOptions.IgnoreCase);
            str = str.Replace("\\", "");
            str = Regex.Replace(str, "script", "", RegexOptions.IgnoreCase);
            str = Regex.Replace(str, @"chr\(34\)", "", RegexOptions.IgnoreCase);
            str = str.Replace("【", "");
            str = str.Replace("】", "");
            str = str.Replace("\"", "");
            return str;
        }
        #endregion

        #region 判断是否登录
        protected void IsLoginEBay()
        {
            // Redirects to the login page in the VirtureUrl directory when no member cookie is
            // found, passing the URL-encoded current address as returnUrl.
            this.CheckMemberLogin(ChangePath() + "EBayLogin.aspx?returnUrl=" + HttpUtility.UrlEncode(UIHelper.GetCurrentUrl()));
        }

        #endregion

        #region 过滤上传图片格式
        /// <summary>
        /// 过滤上传图片格式
        /// </summary>
        public bool IsAllowedExtension(HtmlInputFile hifile)
        {
            string fileExt = "";//文件扩展名
            string path = "";//文件路径
            // The comparison is case-sensitive, so only these exact spellings pass: ".JPG" is
            // accepted but ".Jpg", ".jpeg" and ".png" are not. The extension is taken after the
            // last dot, so "a.photo.JPG" yields ".JPG".
            string[] allowedExtensions ={".gif", ".jpg",".JPG",".GIF", ".bmp", ".BMP"};
            if (hifile.PostedFile.FileName != String.Empty)
            {
                path = hifile.PostedFile.FileName;
                int dotIndex = path.LastIndexOf(".");
                if (dotIndex < 0)
                { return false; }
                fileExt = path.Substring(dotIndex);
                for (int i = 0; i < allowedExtensions.Length; i++)
                {
                    if (fileExt.Equals(allowedExtensions[i]))
                    { return true; }
                }
            }
            return false;
        }
        #endregion

        #region 传入JSON字符返回对象
        public static T FromJsonTo<T>(string jsonString)
        {
            // Same parsing as DeserializeFromJson, but without the class constraint, so T may also
            // be a value type.
            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(jsonString)))
            {
                T result = (T)(ser.ReadObject(stream));
                return result;
            }
        }
        #endregion

        #region 验证码

        public string strValidate
        {
            get
            {
                // Session value stored under CheckCode, or empty when none is set.
                if (Session["CheckCode"] != null)
                    return Session["CheckCode"].ToString();
                else
                    return "";
            }
        }

        #endregion

        #region 写Txt文件
        /// <summary>
        /// 写Txt文件
        /// </summary>
        public void CreateTXT(string strtxt)
        {

            FileStream fs = null;
            //System.Text.Encoding.Unicode同样可以  
            System.Text.Encoding encoder = System.Text.Encoding.UTF8;
            // Appends a CRLF line terminator; Encoding.GetBytes adds no byte-order mark.
            byte[] bytes = encoder.GetBytes(strtxt + "\r\n");
            try
            {
                fs = new FileStream("D:/Web/UnionPay2/name.txt", FileMode.OpenOrCreate);
                // OpenOrCreate creates the file if needed, and moving to the end makes each call
                // append instead of overwrite.
                fs.Position = fs.Length;
                fs.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex)
            {

                LogHelper.LogException(ex);
            }
            finally
            {
                if (fs != null)
                {
                    // Runs even after a failure, so the file handle is released.
                    fs.Close();
                }
            }
        }
        #endregion

    }
}
