/*
 * Collects query-string parameters in a case-insensitive map, optionally seeded from an existing
 * collection, lets callers add or remove them, and renders them as an encoded name=value string
 * joined by ampersands.
 */
namespace Business.Common.PageUI
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Text;
    using System.Web;

    public class QueryStringBuilder
    {
        private Dictionary<string, string> currentQueryStrings;

        public QueryStringBuilder()
        {
            // Keys compare case-insensitively under the current culture, so "Id" and "ID" are one
            // parameter.
            this.currentQueryStrings = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
        }

        public QueryStringBuilder(NameValueCollection queryString)
            : this()
        {
            if (queryString != null)
            {
                foreach (string str in queryString.AllKeys)
                {
                    // The collection's indexer joins several values for one key with commas.
                    this.currentQueryStrings.Add(str, queryString[str]);
                }
            }
        }

        public void AddQueryString(string paramName, string paramValue)
        {
            // An existing parameter is never replaced, so the first value wins; remove it first to
            // change it.
            if (!string.IsNullOrEmpty(paramName) && !this.currentQueryStrings.ContainsKey(paramName))
            {
                this.currentQueryStrings[paramName] = paramValue;
            }
        }

        public void RemoveQueryString(string paramName)
        {
            if (!string.IsNullOrEmpty(paramName))
            {
                this.currentQueryStrings.Remove(paramName);
            }
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in this.currentQueryStrings)
            {
                // Null or empty values stay stored but are left out of the output.
                if (!string.IsNullOrEmpty(pair.Value))
                {
                    builder.Append(HttpUtility.UrlEncodeUnicode(pair.Key));
                    builder.Append("=");
                    builder.Append(HttpUtility.UrlEncodeUnicode(pair.Value));
                    builder.Append("&");
                }
            }
            // Every pair ends with '&', so the last is trimmed: {a:"1", b:"", c:"2"} gives
            // "a=1&c=2".
            return builder.ToString().TrimEnd(new char[] { '&' });
        }

        public string this[string key]
        {
            get
            {
                if (this.currentQueryStrings.ContainsKey(key))
                {
                    return this.currentQueryStrings[key];
                }
                // A missing key yields an empty string rather than throwing.
                return string.Empty;
            }
        }

        public int ParameterCount
        {
            get
            {
                // Counts every stored entry, including empty-valued ones that ToString omits.
                return this.currentQueryStrings.Count;
            }
        }
    }
}
