/*
 * Checks the counters that hand out numbers: getId per type, getVouchId per period and voucher
 * type, and getUniqueCode per type. Each test first steps a counter by hand, checking that a count
 * argument above 1 moves it by that many. Then eight callers draw from the counter at once, and
 * their 320 numbers must follow on with no gap or repeat.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Business_Logic;
using Xunit;

namespace Backend.Tests.Numbering
{
    public class NumberingTests : CubeTest
    {
        /// <summary>Eight callers at once, forty calls each: every number is handed out once, following on from <paramref name="last"/>.</summary>
        static void AssertCallersAtOnceGetEachNumberOnce(int last, Func<int> call)
        {
            // ToArray makes all eight tasks start before any Result blocks; without it, SelectMany
            // would start each task and wait on it in turn. Once sorted, the numbers must run
            // exactly from last+1 to last+320.
            int[] numbers = Enumerable.Range(0, 8).Select(_ => Task.Run(() => Enumerable.Range(0, 40).Select(__ => call()).ToArray()))
                .ToArray().SelectMany(task => task.Result).OrderBy(n => n).ToArray();
            Assert.Equal(Enumerable.Range(last + 1, 320), numbers);
        }

        [Fact]
        public void GetIdHandsOutConsecutiveNumbersPerType()
        {
            PublicBL publicBL = new PublicBL();
            Assert.Equal(1, publicBL.getId("PO", 1));
            // PrintOrderBL continues the same PO counter, giving 2.
            Assert.Equal(2, new PrintOrderBL().getId("PO", 1));
            // A count of 3 moves the counter from 2 to 5 and returns 5.
            Assert.Equal(5, publicBL.getId("PO", 3));
            // Type ST keeps its own counter, starting at 1.
            Assert.Equal(1, publicBL.getId("ST", 1));
            Assert.Equal(6, publicBL.getId("PO", 1));
            AssertCallersAtOnceGetEachNumberOnce(6, () => publicBL.getId("PO", 1));
            AssertNoErrorLogged();

            // A null type gives 0 and logs an error containing this message. The rows for user
            // DEMO are then deleted.
            Assert.Equal(0, publicBL.getId(null, 1));
            Assert.Contains("获取相对应最大编码", ErrorLog());
            Assert.True(new error_logBL().Deleteerror_log(new Model.error_logML { userName = "DEMO" }));
        }

        [Fact]
        public void GetVouchIdCountsPerPeriodAndVoucherType()
        {
            PublicBL publicBL = new PublicBL();
            Assert.Equal(1, publicBL.getVouchId("202601", "记", 1));
            Assert.Equal(2, publicBL.getVouchId("202601", "记", 1));
            Assert.Equal(5, publicBL.getVouchId("202601", "记", 3));
            // Another period, or another voucher type in the same period, starts its own count at
            // 1.
            Assert.Equal(1, publicBL.getVouchId("202602", "记", 1));
            Assert.Equal(1, publicBL.getVouchId("202601", "收", 1));
            Assert.Equal(6, publicBL.getVouchId("202601", "记", 1));
            AssertCallersAtOnceGetEachNumberOnce(6, () => publicBL.getVouchId("202601", "记", 1));
            AssertNoErrorLogged();
        }

        [Fact]
        public void GetUniqueCodeGivesANewNumberPerCallAndType()
        {
            businessUniqueBL unique = new businessUniqueBL();
            Assert.Equal(1, unique.getUniqueCode(1));
            Assert.Equal(2, unique.getUniqueCode(1));
            // Type 2 counts apart from type 1, which goes on to 3.
            Assert.Equal(1, unique.getUniqueCode(2));
            Assert.Equal(3, unique.getUniqueCode(1));
            AssertCallersAtOnceGetEachNumberOnce(3, () => unique.getUniqueCode(1));
            AssertNoErrorLogged();
        }
    }
}
