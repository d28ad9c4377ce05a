/*
 * Pins the arithmetic of the price helpers. PricesPage calls each one with fixed amounts and shows
 * the results joined by bars, and the test compares the exact decimal text, scale included.
 */
using Xunit;

namespace Backend.Tests.Web
{
    public class PricesPage : ProbePage
    {
        protected override void Probe(string action)
        {
            Show("GetOneCurrentSellerPrice", GetOneCurrentSellerPrice(100m, 0m, 3.3m) + "|" + GetOneCurrentSellerPrice(10m, 8m, 0m));
            Show("GetAreaFee", GetAreaFee(0m) + "|" + GetAreaFee(8.5m));
            Show("GetRemitFee", GetRemitFee(100m, 5m) + "|" + GetRemitFee(19m, 1m) + "|" + GetRemitFee(123.456m));
            Show("GetTransPrice", GetTransPrice(99.99m, 15m, 7));
            Show("GetExcise", GetExcise(99.99m) + "|" + GetExcise(0.1m));
            Show("GetRemit_fee", GetRemit_fee(100m) + "|" + GetRemit_fee(10m) + "|" + GetRemit_fee(12.5m));
            Show("fixed", GetCurDayRate() + "|" + GetItemAboradDeleriyFee(7) + "|" + GetItemWeight(7) + "|" + GetField_delivery_fee()
                + "|" + GetAbroad_delivery_fee() + "|" + getPrciceRmbCount(1, 3));
        }
    }

    public class PricesTests
    {
        [Fact]
        public void PricesAddExciseRemitAreaAndDeliveryFees()
        {
            var page = new Browser().Get("PricesPage.aspx");
            // 100 + excise 5 + remit 4% of 105 + area fee 20 (0: the default) + delivery 3.3; 10 + 0.5 + remit 20 (at most 20) + 8
            Assert.Equal("132.5000|38.50", page["GetOneCurrentSellerPrice"]);
            Assert.Equal("20|8.5", page["GetAreaFee"]);
            // 4% of 105 gives 4.20, and 4% of 123.456 gives 4.93824, shown as 4.94. A base of 19
            // plus 1 gives the flat 20.
            Assert.Equal("4.20|20|4.94", page["GetRemitFee"]);
            Assert.Equal("127.49", page["GetTransPrice"]); // 99.99 + 4.9995 + 4.19958 + 15 + 3.3
            // Excise is 5% shown to cents: 4.9995 becomes 5.00 and 0.005 becomes 0.00.
            Assert.Equal("5.00|0.00", page["GetExcise"]);
            // 4% of 100 is 4.00; 10 yields 0.5 with one decimal rather than 4% of it, and 12.5
            // yields 0.50.
            Assert.Equal("4.00|0.5|0.50", page["GetRemit_fee"]);
            Assert.Equal("12.90|3.3|2.2|12|0|12", page["fixed"]);
        }
    }
}
