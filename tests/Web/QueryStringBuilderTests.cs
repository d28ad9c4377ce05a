/*
 * Shows how QueryStringBuilder reads, edits and writes a query, taking the request's own query
 * string as its input.
 */
using Business.Common.PageUI;
using Xunit;

namespace Backend.Tests.Web
{
    public class QueryStringPage : ProbePage
    {
        protected override void Probe(string action)
        {
            QueryStringBuilder query = new QueryStringBuilder(Request.QueryString);
            Show("read", query["PAGE"] + "|" + query["missing"] + "|" + query.ParameterCount);
            query.AddQueryString("page", "9");
            query.AddQueryString("", "ignored");
            query.AddQueryString("city", "杭州 西湖");
            query.RemoveQueryString("do");
            query.RemoveQueryString(null);
            Show("built", query + "|" + query.ParameterCount);
            Show("empty", new QueryStringBuilder().ToString() + "|" + new QueryStringBuilder(null).ParameterCount);
        }
    }

    public class QueryStringBuilderTests
    {
        [Fact]
        public void QueryStringBuilderReadsChangesAndWritesTheQuery()
        {
            var page = new Browser().Get("QueryStringPage.aspx", "do=x&page=2&sort=&key=a%26b%3Dc");
            Assert.Equal("2||4", page["read"]);
            // page keeps its first value 2 despite the added 9. The empty-valued sort is left out
            // of the text but still counted. Values come back escaped in lower case, with %u
            // escapes for the Chinese.
            Assert.Equal("page=2&key=a%26b%3dc&city=%u676d%u5dde+%u897f%u6e56|4", page["built"]);
            Assert.Equal("|0", page["empty"]);
        }
    }
}
