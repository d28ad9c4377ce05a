/*
 * Translates text with one GET request to the service set as TranslatorUrl, mapping TransOption to
 * the service's language codes and reading the reply as a DataContract-serialized string. Errors
 * from the request or from reading the reply are not caught here and reach the caller.
 */
namespace Business.Common.Translator
{
    using System.Configuration;
    using System.IO;
    using System.Net;
    using System.Runtime.Serialization;
    using System.Web;
    using Model.Common.Enums;

    /// <summary>
    /// 在线翻译：请求 appSettings 中 TranslatorUrl 所指的翻译服务
    /// （GET TranslatorUrl?text=...&amp;from=...&amp;to=...，译文以序列化的字符串 &lt;string&gt; 返回）
    /// </summary>
    public static class TranslatorUtil
    {
        /// <summary>
        /// 翻译文本
        /// </summary>
        /// <param name="text">原文</param>
        /// <param name="option">语言方向</param>
        /// <returns>译文</returns>
        public static string TranslatorText(string text, TransOption option)
        {
            string from, to;
            switch (option)
            {
                case TransOption.EnToCn:
                    from = "en"; to = "zh-CHS";
                    break;
                case TransOption.CnToEn:
                    from = "zh-CHS"; to = "en";
                    break;
                // Any option other than the two above, including values outside the enum,
                // translates from Japanese to Chinese.
                default:
                    from = "ja"; to = "zh-CHS";
                    break;
            }
            // Only the text is URL-encoded; the language codes are fixed strings. If TranslatorUrl
            // is missing, the address starts at "?text=", and WebRequest.Create rejects that
            // relative address.
            string url = ConfigurationManager.AppSettings["TranslatorUrl"]
                + "?text=" + HttpUtility.UrlEncode(text) + "&from=" + from + "&to=" + to;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                // The body must be a serialized string element; any other XML makes ReadObject
                // throw.
                DataContractSerializer serializer = new DataContractSerializer(typeof(string));
                return (string)serializer.ReadObject(stream);
            }
        }
    }
}
