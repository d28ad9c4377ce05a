using Business_Logic;
using Xunit;

namespace Backend.Tests.Numbering
{
    public class NumberingTests : CubeTest
    {
        [Fact]
        public void GetIdHandsOutConsecutiveNumbersPerType()
        {
            PublicBL publicBL = new PublicBL();
            Assert.Equal(1, publicBL.getId("PO", 1));
            Assert.Equal(2, new PrintOrderBL().getId("PO", 1));
            Assert.Equal(5, publicBL.getId("PO", 3));
            Assert.Equal(1, publicBL.getId("ST", 1));
            Assert.Equal(6, publicBL.getId("PO", 1));
            AssertNoErrorLogged();
        }

        [Fact]
        public void GetVouchIdCountsPerPeriodAndVoucherType()
        {
            PublicBL publicBL = new PublicBL();
            Assert.Equal(1, publicBL.getVouchId("202601", "记", 1));
            Assert.Equal(2, publicBL.getVouchId("202601", "记", 1));
            Assert.Equal(5, publicBL.getVouchId("202601", "记", 3));
            Assert.Equal(1, publicBL.getVouchId("202602", "记", 1));
            Assert.Equal(1, publicBL.getVouchId("202601", "收", 1));
            Assert.Equal(6, publicBL.getVouchId("202601", "记", 1));
            AssertNoErrorLogged();
        }

        [Fact]
        public void GetUniqueCodeGivesANewNumberPerCallAndType()
        {
            businessUniqueBL unique = new businessUniqueBL();
            Assert.Equal(1, unique.getUniqueCode(1));
            Assert.Equal(2, unique.getUniqueCode(1));
            Assert.Equal(1, unique.getUniqueCode(2));
            Assert.Equal(3, unique.getUniqueCode(1));
            AssertNoErrorLogged();
        }
    }
}
