/*
 * Checks that the page's rendering moves the view state field to the end of the form. RenderPage
 * wraps a form holding a text box and a label between literal html text. The test then looks at
 * where the hidden __VIEWSTATE input ends up relative to them.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Xunit;

namespace Backend.Tests.Web
{
    public class RenderPage : ProbePage
    {
        protected override void OnInit(EventArgs e)
        {
            HtmlForm form = new HtmlForm { ID = "form1" };
            Controls.Add(new LiteralControl("<html><body>\n"));
            Controls.Add(form);
            Controls.Add(new LiteralControl("\n</body></html>"));
            form.Controls.Add(new TextBox { ID = "consignee" });
            form.Controls.Add(new Label { ID = "state" });
            base.OnInit(e);
        }

        protected override void Probe(string action)
        {
            ((Label)FindControl("state")).Text = "Signed";
        }
    }

    public class RenderTests
    {
        [Fact]
        public void RenderMovesViewStateToTheEndOfTheForm()
        {
            string html = new Browser().Send("RenderPage.aspx").Body;
            int viewState = html.IndexOf("<input type=\"hidden\" name=\"__VIEWSTATE\"");
            Assert.True(viewState > html.IndexOf("name=\"consignee\""), html);
            Assert.True(viewState > html.IndexOf("Signed</span>"), html);
            Assert.Matches("<input type=\"hidden\" name=\"__VIEWSTATE\" id=\"__VIEWSTATE\" value=\"[^\"]+\" /></form>\n</body></html>$", html);
            // The first match equals the last, so the field is written only once.
            Assert.Equal(viewState, html.LastIndexOf("name=\"__VIEWSTATE\"") - "<input type=\"hidden\" ".Length);
        }
    }
}
