/*
 * Gives user controls (the class derives from UserControl) a subset of BasePage's login helpers.
 * It uses the same cookie names, userIdCookie and nickNameCookie, written by URL-encoding and then
 * encrypting with this instance's key field, and read back by decrypting and then URL-decoding. It
 * also reads the userName session entry. The cookie readers check presence first and return empty
 * when the cookie is absent or decoding throws. The configuration getters read the same
 * VirtureUrl, ImageUrl and uploadImg settings as BasePage.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Business.Common.Encrypt;
using System.Configuration;

namespace Business.Common.PageUI
{
    /// <summary>
    /// MasterBasePage 的摘要说明
    /// </summary>
    public class MasterBasePage : UserControl
    {

        /// <summary>
        /// 密钥
        /// </summary>
        string key = Business.Common.Encrypt.EncryptString.GenerateKey();

        #region
        /// <summary>
        /// 获取IIS虚拟目录
        /// </summary>
        public string ChangePath()
        {
            // Prefix for site-relative links; null when the setting is missing.
            return ConfigurationManager.AppSettings["VirtureUrl"];
        }
        #endregion

        /// <summary>
        /// 保存Cookies
        /// </summary>
        public bool SetMemberCookie(string userId)
        {
            if (!string.IsNullOrEmpty(userId))
            {
                try
                {
                    // No expiry is set, so this is a browser-session cookie; a failed encryption
                    // gives false.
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
        /// 保存nickName Cookies
        /// </summary>
        public bool SetNickNameCookie(string nickName)
        {
            if (!string.IsNullOrEmpty(nickName))
            {
                try
                {
                    // Session-only nickname cookie, read back by GetNickName.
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
            if (this.MemberLoginStatus())
            {
                try
                {
                    // Reverses SetMemberCookie; any exception while decrypting or decoding gives
                    // empty.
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

        /// <summary>
        /// 登录用户验证(有则继续，无则跳转到登录页)
        /// </summary>
        public void CheckMemberLogin(string redirectUrl)
        {
            if (string.IsNullOrEmpty(this.GetMmerberCookie()))
            {
                // One-argument Redirect ends the response when no member cookie is found.
                Response.Redirect(redirectUrl);
            }
        }

        /// <summary>
        /// 判断登录cookie状态（存在返回true，不存在返回false）
        /// </summary>
        public bool MemberLoginStatus()
        {
            // Present means the cookie exists with a non-empty value; it is not decrypted here.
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
            // Presence test for nickNameCookie, which gates GetNickName.
            if (Request.Cookies["nickNameCookie"] == null || Request.Cookies["nickNameCookie"].Value == "")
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
                // The entry is expected URL-encoded, as BasePage.SetUserNameBySession stores it.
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
                    // Same cookie and the same steps as GetMmerberCookie.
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

        public string GetNickName()
        {
            if (this.MemberNickNameStatus())
            {
                try
                {
                    // Decrypt then URL-decode; any exception gives empty.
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
        /// <summary>
        ///  返回图片地址
        /// </summary>
        public string ImagesUrl() {

            // Null when the ImageUrl setting is missing.
            return ConfigurationManager.AppSettings["ImageUrl"];
        }

        /// <summary>
        ///  图片上传地址
        /// </summary>
        public string UploadImg()
        {

            // Null when the uploadImg setting is missing.
            return ConfigurationManager.AppSettings["uploadImg"];
        }

        /// <summary>
        /// 截取字符串
        /// </summary>
        public string SubTitleCode(string name, int len)
        {
            if (!string.IsNullOrEmpty(name))
            {
                string str = name;
                // Cuts at the first prefix whose Encoding.Default byte count exceeds len, with no
                // "..." suffix, matching BasePage.SubTitleCodeNo: "abcdefg" with len 4 gives
                // "abcde".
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


    }
}
