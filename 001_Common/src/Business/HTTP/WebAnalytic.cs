/*
 * Downloads one page with a WebClient, decodes it by the charset named in the Content-Type header
 * or else as UTF-8, and can then rewrite the relative href and src links in that text into
 * absolute links against the page's own address. GetWebContent must run before ParseAbsoluteLink,
 * which works on Webstring, and Webstring is null until a download has been tried. A failed
 * download does not throw: it is logged, Webstring becomes empty and IsOK becomes false. The
 * WebClient lives as long as the object and is released by Dispose.
 */
namespace Business.Common.HTTP
{
    using System;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using Framework.Log;

    /// <summary>
    /// 网页抓取与分析
    /// </summary>
    public class WebAnalytic : IDisposable
    {
        /// <summary>
        /// Captures the attribute with its equals sign, the opening quote, and the link up to the
        /// same quote, so that a replacement can rebuild the attribute around the new link;
        /// unquoted values are not matched. For example, src='img/a.png' gives attr "src=", quote
        /// "'" and link "img/a.png".
        /// </summary>
        private static readonly Regex LinkRegex = new Regex("(?<attr>\\b(?:href|src)\\s*=\\s*)(?<quote>[\"'])(?<link>.*?)\\k<quote>", RegexOptions.IgnoreCase);
        /// <summary>
        /// A scheme such as "http:" or "mailto:" at the start marks a link that needs no resolving.
        /// </summary>
        private static readonly Regex SchemeRegex = new Regex("^[a-z][a-z0-9+.-]*:", RegexOptions.IgnoreCase);

        private readonly Uri url;
        private WebClient client;

        /// <summary>
        /// 抓取的网址
        /// </summary>
        public WebAnalytic(string url)
        {
            // new Uri throws for a relative or malformed address, so a bad address fails here,
            // before any download.
            this.url = new Uri(url);
            this.client = new WebClient();
        }

        /// <summary>
        /// 抓取到的网页内容
        /// </summary>
        public string Webstring { get; private set; }

        /// <summary>
        /// 是否抓取成功
        /// </summary>
        public bool IsOK { get; private set; }

        /// <summary>
        /// 抓取网页内容到 Webstring；按响应头的字符集解码，没有则按UTF-8
        /// </summary>
        public void GetWebContent()
        {
            try
            {
                byte[] data = this.client.DownloadData(this.url);
                Encoding encoding = Encoding.UTF8;
                string contentType = this.client.ResponseHeaders[HttpResponseHeader.ContentType];
                // For "text/html; charset=\"gb2312\"" the group holds gb2312. A missing header
                // gives null, which is matched as an empty string. An unknown name makes
                // GetEncoding throw, and the catch then turns that into a failed fetch.
                Match charset = Regex.Match(contentType ?? "", "charset=\\s*\"?([^\";\\s]+)", RegexOptions.IgnoreCase);
                if (charset.Success)
                {
                    encoding = Encoding.GetEncoding(charset.Groups[1].Value);
                }
                this.Webstring = encoding.GetString(data);
                this.IsOK = true;
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
                this.Webstring = string.Empty;
                this.IsOK = false;
            }
        }

        /// <summary>
        /// 把 Webstring 中的相对链接（href、src）转为相对于抓取网址的绝对链接
        /// </summary>
        public void ParseAbsoluteLink()
        {
            this.Webstring = LinkRegex.Replace(this.Webstring, delegate(Match match)
            {
                string link = match.Groups["link"].Value;
                // Empty links, links that are only a fragment, and links that already have a
                // scheme are kept exactly as matched.
                if (link.Length == 0 || link.StartsWith("#") || SchemeRegex.IsMatch(link))
                {
                    return match.Value;
                }
                string quote = match.Groups["quote"].Value;
                return match.Groups["attr"].Value + quote + new Uri(this.url, link).AbsoluteUri + quote;
            });
        }

        public void Dispose()
        {
            // The null check lets Dispose run more than once. A later GetWebContent meets a null
            // client, and that exception is caught and logged as a failed fetch.
            if (this.client != null)
            {
                this.client.Dispose();
                this.client = null;
            }
        }
    }
}
