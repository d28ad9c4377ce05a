/*
 * Returns the absolute URL of the request being served; HttpContext.Current is null outside a
 * request.
 */
namespace Business.Common.PageUI
{
    using System.Web;

    /// <summary>
    /// 页面帮助类
    /// </summary>
    public static class UIHelper
    {
        /// <summary>
        /// 获取当前请求的完整URL
        /// </summary>
        public static string GetCurrentUrl()
        {
            return HttpContext.Current.Request.Url.AbsoluteUri;
        }
    }
}
