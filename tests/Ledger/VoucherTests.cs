/*
 * Drives the voucher store through one two-line voucher in period 202603. It covers creation,
 * listing with and without a booking filter, detail and update, and the queries behind the detail
 * ledger, journal and multi-auxiliary search. It then checks numbering, totals, the reversal of
 * audit and booking, and a final delete. The Line helper fixes the period, voucher type 记, account
 * 1002, customer and department, so only number, date, maker, digest, amounts and booking vary.
 * Later checks depend on earlier steps: the totals read 600, not 500, only because of the update.
 */
using System;
using Business_Logic;
using Data_access;
using Model;
using Xunit;

namespace Backend.Tests.Ledger
{
    public class VoucherTests : CubeTest
    {
        /// <summary>
        /// cbook is set to carol only for booked lines (ibook 1); unbooked lines leave it null.
        /// </summary>
        static voucherML Line(int ino, DateTime date, string bill, string digest, decimal md, decimal mc, int ibook)
        {
            return new voucherML { iperiod = 3, csign = "记", isignseq = 1, ino_id = ino, inid = 1, dbill_date = date, cbill = bill,
                cdigest = digest, ccode = "1002", md = md, mc = mc, ibook = ibook, cbook = ibook == 1 ? "carol" : null,
                ccus_id = "C001", cdept_id = "D01", iyear = 2026, iYPeriod = 202603 };
        }

        [Fact]
        public void VouchersAreRecordedAndGiveJournalDetailLedgerAndTotals()
        {
            voucherBL vouchers = new voucherBL();
            voucherML first = Line(1, new DateTime(2026, 3, 5), "alice", "货款收入", 500m, 0m, 0);
            first.ccheck = "dave";
            Assert.True(vouchers.Createvoucher(first));
            Assert.True(vouchers.Createvoucher(Line(2, new DateTime(2026, 3, 20), "bob", "支付运费", 0m, 200m, 1)));

            var list = vouchers.getvoucherList(new voucherML { iYPeriod = 202603, ibook = -1 }, "", FirstPage);
            Assert.Equal(new[] { 1, 2 }, list.ConvertAll(v => v.ino_id));
            Assert.Equal("支付运费", list[1].cdigest);
            Assert.Equal(200m, list[1].mc);
            // The currency name 人民币 comes back even though Line never sets cexch_name.
            Assert.Equal("人民币", list[1].cexch_name);
            Assert.Single(vouchers.getvoucherList(new voucherML { iYPeriod = 202603, ibook = 1 }, "", FirstPage));
            voucherML detail = vouchers.getvoucherDetails(new voucherML { i_id = list[0].i_id });
            Assert.Equal(new DateTime(2026, 3, 5), detail.dbill_date);
            Assert.Equal("alice", detail.cbill);
            Assert.Equal("dave", detail.ccheck);
            Assert.Equal(500m, detail.md);

            // The line object as created is changed and passed to the update; it was never given
            // the i_id read from the list.
            first.md = 600m;
            first.cdigest = "货款收回";
            Assert.True(vouchers.updatevoucher(first));
            Assert.Equal(600m, vouchers.getvoucherDetails(new voucherML { i_id = list[0].i_id }).md);

            Assert.Equal("3", vouchers.getMaxIno_id("202603", "记"));
            // Account 1002 in 202603 nets to 600 debit minus 200 credit, which is 400.
            Assert.Equal(400m, vouchers.getSumByCI("202603", "1002"));
            var ledger = vouchers.getvoucherListForDetail(new DetailListSearchML { ccode = "1002", cBeginDate = "2026-03-01", cEndDate = "2026-03-31", ibook = -1 }, FirstPage);
            Assert.Equal(new[] { 600m, 0m }, ledger.ConvertAll(v => v.md));
            Assert.Equal(new[] { 0m, 200m }, ledger.ConvertAll(v => v.mc));
            Assert.Empty(vouchers.getvoucherListForDetail(new DetailListSearchML { ccode = "1002", cBeginDate = "2026-04-01", cEndDate = "2026-04-30", ibook = -1 }, FirstPage));
            var journal = vouchers.getvoucherListForJournal(new JournalSearchML { dBeginDate = new DateTime(2026, 3, 1), dEndDate = new DateTime(2026, 3, 10), ccode = "1002" }, FirstPage);
            Assert.Single(journal);
            Assert.Equal(600m, journal[0].md);
            Assert.Equal(new DateTime(2026, 3, 5), journal[0].dbill_date);
            Assert.Equal(new[] { 2 }, vouchers.getvoucherListForJournal(new JournalSearchML { dBeginDate = new DateTime(2026, 3, 10), dEndDate = new DateTime(2026, 3, 31), direction = "贷" }, FirstPage).ConvertAll(v => v.ino_id));
            var maas = new voucherDA("CubeConn").getvoucherListForMAAS(new MAASSearchML { cYperodBegin = "202603", cYperodEnd = "202603",
                dDateBegin = new DateTime(2026, 3, 1), dDateEnd = new DateTime(2026, 3, 15), ccodeBegin = "1001", ccodeEnd = "1099", cCusBegin = "C001", cCusEnd = "C001" }, FirstPage);
            Assert.Equal(new[] { 600m }, maas.ConvertAll(v => v.md));

            // Raw SQL marks both 记 lines as checked by dave, and the listing that follows confirms
            // both.
            Assert.True(vouchers.ExeVoucher("update voucher set bcheck=1, ccheck='dave', daudit_date='2026-03-25' where csign='记'"));
            var audited = vouchers.getSQLVoucherList("select * from voucher where bcheck=1 order by ino_id", 1);
            Assert.Equal(new[] { "dave", "dave" }, audited.ConvertAll(v => v.ccheck));
            // These two calls on voucher 2 clear its check and its booking. Afterwards ccheck and
            // cbook read as empty text, daudit_date as DateTime.MinValue and ibook as 0.
            Assert.True(vouchers.updateVoucherCheck(new voucherML { ino_id = 2, iYPeriod = 202603, csign = "记" }));
            Assert.True(vouchers.updateVoucherBook(new voucherML { ino_id = 2, iYPeriod = 202603, csign = "记" }));
            voucherML second = vouchers.getvoucherDetails(new voucherML { i_id = list[1].i_id });
            Assert.Equal("", second.ccheck);
            Assert.Equal(DateTime.MinValue, second.daudit_date);
            Assert.Equal(0, second.ibook);
            Assert.Equal("", second.cbook);
            Assert.Equal(1, vouchers.getSqlCounts("select count(*) from voucher where bcheck=1"));
            Assert.Equal(new[] { "1", "2" }, vouchers.getDistinctVoucherList("202603", "记"));
            Assert.Equal(new[] { "alice", "bob" }, vouchers.getSQLPsnList("select distinct cbill from voucher order by cbill", 1));
            Assert.Equal(new[] { "202603" }, vouchers.getSQLPsnList("select distinct iYPeriod from voucher", 5));
            // getYearAndMonth with 1 lists years. With 2 and a year, it lists that year's periods,
            // here "3" without zero padding.
            Assert.Equal(new[] { "2026" }, vouchers.getYearAndMonth(1, null));
            Assert.Equal(new[] { "3" }, vouchers.getYearAndMonth(2, "2026"));
            // The digest returned is the one set by the update, not the one created.
            Assert.Equal("货款收回", vouchers.getCdigest("1", "1"));

            Assert.True(vouchers.Deletevoucher(new voucherML { ino_id = 2, csign = "记", iYPeriod = 202603 }, ""));
            Assert.Equal(1, vouchers.getCounts(""));
            AssertNoErrorLogged();
        }
    }
}
