/*
 * Pins the edge cases of the page's text helpers: HTML filtering, numeric and Chinese checks,
 * title cutting, input scrubbing and JSON reading. TextPage feeds each helper fixed inputs and
 * shows the results joined by commas or bars. The MemberBox supplies MasterBasePage's copy of
 * SubTitleCode.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Xunit;

namespace Backend.Tests.Web
{
    /// <summary>
    /// The JSON readers fill this contract and skip members it does not declare, such as extra.
    /// </summary>
    [DataContract]
    public class WaybillJson
    {
        [DataMember] public string code;
        [DataMember] public decimal weight;
        [DataMember] public List<string> goods;
    }

    public class TextPage : ProbePage
    {
        protected override void Probe(string action)
        {
            MemberBox box = new MemberBox();
            Controls.Add(box);
            Show("Change", Change("<b>bold</b> <i>it</i> <p>para</p> <script>alert(1)</script> & \"q\""));
            Show("RemoveHTML", RemoveHTML("<div class=\"x\"><script type=\"text/javascript\">var a = 1;</script>Fish &amp; chips &lt;3 &nbsp;&copy;&#8364;<!-- note --></div>"));
            Show("IsNumeric", string.Join(",", IsNumeric("0123"), IsNumeric("12a"), IsNumeric("-1"), IsNumeric("1.5"), IsNumeric(""), IsNumeric(null)));
            Show("IsHanZi", string.Join(",", IsHanZi("运"), IsHanZi("运单"), IsHanZi("a"), IsHanZi("Ab"), IsHanZi("，")));
            Show("SubTitleCode", string.Join(",", SubTitleCode("Waybill 20260301", 7), SubTitleCode("Waybill", 7), SubTitleCode("Waybills", 7), SubTitleCode("", 3), SubTitleCode(null, 3)));
            Show("SubTitleCodeNo", string.Join(",", SubTitleCodeNo("Waybill 20260301", 7), SubTitleCodeNo("Waybill", 3), SubTitleCodeNo(null, 3), box.SubTitleCode("Waybill 20260301", 7)));
            Show("CountTitleCode", string.Join(",", CountTitleCode("Waybill"), CountTitleCode(""), CountTitleCode(null)));
            Show("GetSafetyParams", GetSafetyParams("O'Brien <b>\"x\"</b> & 1=1--") + "|" + GetSafetyParams(null) + "|" + GetSafetyParams(""));
            Show("FilterSpecialChar", FilterSpecialChar("a'b;select x;insert update <script>\\【q】\"z\" chr(10)NT AUTHORITY"));
            WaybillJson waybill = DeserializeFromJson<WaybillJson>("{\"code\":\"W001\",\"weight\":12.5,\"goods\":[\"茶叶\",\"瓷器\"],\"extra\":1}");
            Show("DeserializeFromJson", waybill.code + "|" + waybill.weight + "|" + string.Join("/", waybill.goods));
            Show("FromJsonTo", string.Join("/", FromJsonTo<int[]>("[3, 1, 2]")) + "|" + FromJsonTo<WaybillJson>("{}").code + "|" + FromJsonTo<string>("\"\\u4e2d\""));
        }
    }

    public class TextTests
    {
        [Fact]
        public void TextHelpersHandleTheirEdgeCases()
        {
            var page = new Browser().Get("TextPage.aspx");
            // Change keeps b and i tags but encodes every other tag, the ampersand and the quotes.
            Assert.Equal("<b>bold</b> <i>it</i> &lt;p&gt;para&lt;/p&gt; &lt;script&gt;alert(1)&lt;/script&gt; &amp; &quot;q&quot;", page["Change"]);
            // Tags, the script body and the comment are removed. Named entities are decoded, with
            // nbsp as a space, and the numeric entity is dropped.
            Assert.Equal("Fish & chips <3  \u00a9", page["RemoveHTML"]);
            // Only unsigned digit strings count; a sign, a decimal point, empty and null all fail.
            Assert.Equal("True,False,False,False,False,False", page["IsNumeric"]);
            Assert.Equal("True,True,False,False,False", page["IsHanZi"]);
            // A 16-character title is cut to 7 characters plus dots, yet the 8-character Waybills
            // stays whole; empty and null give empty.
            Assert.Equal("Waybill ...,Waybill,Waybills,,", page["SubTitleCode"]);
            // The box's SubTitleCode cuts without dots, like SubTitleCodeNo and unlike the page's
            // own SubTitleCode.
            Assert.Equal("Waybill ,Wayb,,Waybill ", page["SubTitleCodeNo"]);
            Assert.Equal("7,0,0", page["CountTitleCode"]);
            Assert.Equal("O&#39;Brien &lt;b&gt;&quot;x&quot;&lt;/b&gt; &amp; 1=1--||", page["GetSafetyParams"]);
            // The apostrophe becomes ’ and semicolons ；. SQL words are removed or split apart, and
            // a tag keeps only its encoded brackets. Backslash, 【】, quotes, chr(10) and NT
            // AUTHORITY vanish.
            Assert.Equal("a’b； x；in ser t up dat e &lt;&gt;qz ", page["FilterSpecialChar"]);
            Assert.Equal("W001|12.5|茶叶/瓷器", page["DeserializeFromJson"]);
            Assert.Equal("3/1/2||中", page["FromJsonTo"]);
        }
    }
}
