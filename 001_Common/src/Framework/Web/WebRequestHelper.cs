/*
 * Turns a request value into HTML-encoded text and then doubles any single quotes that remain;
 * null or empty input gives an empty string.
 */
namespace Framework.Web
{
    using System.Web;

    /// <summary>
    /// Web请求参数帮助类
    /// </summary>
    public static class WebRequestHelper
    {
        /// <summary>
        /// 获取安全的参数：HTML编码，单引号成对，可放入SQL字符串和页面
        /// </summary>
        /// <param name="strParams">原始字符串</param>
        public static string GetSafetyParams(string strParams)
        {
            if (string.IsNullOrEmpty(strParams))
            {
                return string.Empty;
            }
            // For example, "a<b" becomes "a&lt;b".
            return HttpUtility.HtmlEncode(strParams).Replace("'", "''");
        }
    }
}
