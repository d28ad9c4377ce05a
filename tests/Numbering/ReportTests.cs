/*
 * Seeds a small ledger once, in the constructor, and checks each financial report against amounts
 * worked out by hand. The reports are the balance table, multi-auxiliary detail and summary,
 * profit statement, cash flow statement and balance sheet. The Sum, Line and Cash helpers write
 * openings, voucher lines and cash flow lines, each splitting a yyyymm period into year and month.
 * Voucher 3 of 202601 is the only unbooked voucher, so reports that take only booked lines leave
 * out its 50. Rows flattens a report into strings of the columns it names.
 */
using System;
using System.Data;
using System.Linq;
using Business_Logic;
using Model;
using Xunit;

namespace Backend.Tests.Numbering
{
    /// <summary>
    /// The financial reports on a small ledger of two periods, 202601 and 202602, made once for the class.
    /// </summary>
    public class ReportTests : CubeTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this static flag limits the seeding to the
        /// first construction.
        /// </summary>
        static bool made;

        public ReportTests()
        {
            if (made) return;
            made = true;
            codeBL codes = new codeBL();
            foreach (string[] c in new[] {
                new[] { "1001", "Cash", "1", "资产", "借", "1" }, new[] { "1002", "Bank", "1", "资产", "借", "0" },
                new[] { "100201", "Bank ICBC", "2", "资产", "借", "1" }, new[] { "1122", "Receivables", "1", "资产", "借", "1" },
                new[] { "2202", "Payables", "1", "负债", "贷", "1" }, new[] { "4001", "Capital", "1", "权益", "贷", "1" },
                new[] { "6001", "Revenue", "1", "损益", "贷", "1" }, new[] { "6602", "Admin expenses", "1", "损益", "借", "1" } })
            {
                // The chart of 2026 (6602 kept for every year, iyear 0) beside the chart of 2025.
                Assert.True(codes.Createcode(new codeML { ccode = c[0], ccode_name = c[1], igrade = int.Parse(c[2]), cclass = c[3], idirection = c[4], bend = int.Parse(c[5]), iyear = c[0] == "6602" ? 0 : 2026 }));
                // The 2025 copies carry a name suffix, so a report that read that year's chart
                // would show it in the names.
                Assert.True(codes.Createcode(new codeML { ccode = c[0], ccode_name = c[1] + " 2025", igrade = int.Parse(c[2]), cclass = c[3], idirection = c[4], bend = int.Parse(c[5]), iyear = 2025 }));
            }

            // Openings as the ledger keeps them: amount and direction.
            Sum(202601, "1001", "借", 500); Sum(202601, "1002", "借", 1000); Sum(202601, "100201", "借", 1000);
            Sum(202601, "2202", "贷", 300); Sum(202601, "4001", "贷", 1200);
            // The 202602 openings follow from the 202601 openings and booked lines: 1001 is 500
            // less 200, and 1002 and 100201 are 1000 plus 800. 6001 and 6602 carry the 800 and 200
            // of 202601.
            Sum(202602, "1001", "借", 300); Sum(202602, "1002", "借", 1800); Sum(202602, "100201", "借", 1800);
            Sum(202602, "2202", "贷", 300); Sum(202602, "4001", "贷", 1200); Sum(202602, "6001", "贷", 800); Sum(202602, "6602", "借", 200);

            // Voucher 3 of 202601 is the only line with ibook 0. Its 50 debit on 1122 and 50
            // credit on 6001 separate booked-only reports from the rest.
            Line(202601, 1, 1, "100201", 800, 0, 1, "D01", "P01"); Line(202601, 1, 2, "6001", 0, 800, 1, "D01", "P01");
            Line(202601, 2, 1, "6602", 200, 0, 1, "D02", null); Line(202601, 2, 2, "1001", 0, 200, 1, "D02", null);
            Line(202601, 3, 1, "1122", 50, 0, 0, "D01", null); Line(202601, 3, 2, "6001", 0, 50, 0, "D01", null);
            Line(202602, 1, 1, "2202", 300, 0, 1, null, null); Line(202602, 1, 2, "100201", 0, 300, 1, null, null);
            Line(202602, 2, 1, "1001", 100, 0, 1, "D01", null); Line(202602, 2, 2, "6001", 0, 100, 1, "D01", null);

            cfitemBL items = new cfitemBL();
            Assert.True(items.Createcfitem(new cfitemML { citemcode = "01", citemname = "Sales receipts", citemccode = "1", cDirection = "流入" }));
            Assert.True(items.Createcfitem(new cfitemML { citemcode = "02", citemname = "Expenses paid", citemccode = "1", cDirection = "流出" }));
            Assert.True(items.Createcfitem(new cfitemML { citemcode = "03", citemname = "Suppliers paid", citemccode = "1", cDirection = "流出" }));
            Cash(202601, "01", "100201", 800, 0); Cash(202601, "02", "1001", 0, 200);
            Cash(202602, "03", "100201", 0, 300); Cash(202602, "01", "1001", 100, 0);
        }

        static void Sum(int period, string ccode, string direction, decimal mb)
        {
            // Period 202601 splits into iyear 2026 and iperiod 1.
            Assert.True(new VouchSumBL().CreateVouchSum(new VouchSumML { ccode = ccode, iyear = period / 100, iperiod = period % 100, iYPeriod = period, cbegind_c = direction, mb = mb }));
        }

        static void Line(int period, int no, int nid, string ccode, decimal md, decimal mc, int ibook, string dept, string person)
        {
            // Every line is dated the 10th of its period's month and has digest V plus its voucher
            // number.
            Assert.True(new voucherBL().Createvoucher(new voucherML { iyear = period / 100, iperiod = period % 100, iYPeriod = period, csign = "记", ino_id = no, inid = nid,
                dbill_date = new DateTime(period / 100, period % 100, 10), cdigest = "V" + no, ccode = ccode, md = md, mc = mc, ibook = ibook, cdept_id = dept, cperson_id = person }));
        }

        static void Cash(int period, string item, string ccode, decimal md, decimal mc)
        {
            Assert.True(new cashTableBL().CreatecashTable(new cashTableML { iyear = period / 100, iPeriod = period % 100, iYPeriod = period, csign = "记", cCashItem = item,
                ccode = ccode, md = md, mc = mc, dbill_date = new DateTime(period / 100, period % 100, 10) }));
        }

        /// <summary>The rows of a report as text, the columns given, amounts as plain numbers.</summary>
        static string[] Rows(DataTable table, params string[] columns)
        {
            Assert.True(table != null, ErrorLog());
            // Numeric cells print with the 0.## format, so 500.00 reads as 500. Other cells go
            // through Convert.ToString, which gives empty text for a database null.
            return table.Rows.Cast<DataRow>().Select(row => string.Join(" ", columns.Select(c =>
                row[c] is double || row[c] is decimal || row[c] is long ? Convert.ToDecimal(row[c]).ToString("0.##") : Convert.ToString(row[c])))).ToArray();
        }

        [Fact]
        public void BalanceTableGivesOpeningMovementsAndClosingPerAccount()
        {
            PublicBL publicBL = new PublicBL();
            string[] columns = { "ccode", "cbegind_c", "mb", "md", "mc", "cendd_c", "me" };
            // With ibk 1 over both periods, 1001 opens at 500 from 202601, takes debit 100 and
            // credit 200, and closes at 400. 1002 shows the movements of its child 100201. 1122
            // and the 50 on 6001 come only from the unbooked voucher, so they are left out. 6001
            // has no 202601 opening, so it opens at 平 0.
            Assert.Equal(new[] { "1001 借 500 100 200 借 400", "1002 借 1000 800 300 借 1500", "100201 借 1000 800 300 借 1500",
                "1122 平 0 0 0 平 0", "2202 贷 300 300 0 平 0", "4001 贷 1200 0 0 贷 1200", "6001 平 0 0 900 贷 900", "6602 平 0 200 0 借 200" },
                Rows(publicBL.getDT(new BillBalanceML { iYPeriod1 = "202601", iYPeriod2 = "202602", ibk = 1 }), columns));
            // Without ibk, the unbooked 50 on 1122 counts. Grades 1 to 1 leave out 100201.
            Assert.Equal(new[] { "1001 借 500 100 200 借 400", "1002 借 1000 800 300 借 1500", "1122 平 0 50 0 借 50" },
                Rows(publicBL.getDT(new BillBalanceML { iYPeriod1 = "202601", iYPeriod2 = "202602", c_code1 = "1001", c_code2 = "1122", n_jc1 = 1, n_jc2 = 1 }), columns));
            // With isend 1, class 资产 and 202602 alone, the table lists end accounts only: 100201
            // replaces 1002, and openings come from 202602.
            Assert.Equal(new[] { "1001 借 300 100 0 借 400", "100201 借 1800 0 300 借 1500", "1122 平 0 0 0 平 0" },
                Rows(publicBL.getDT(new BillBalanceML { iYPeriod1 = "202602", iYPeriod2 = "202602", ibk = 1, isend = 1, kmlx = "资产" }), columns));
            AssertNoErrorLogged();
        }

        [Fact]
        public void MultiAuxiliaryDetailListsLinesWithTheAuxiliaryColumns()
        {
            // Every 6001 line appears, booked or not. A null person prints as empty, hence the
            // double space.
            Assert.Equal(new[] { "202601 1 6001 D01 P01 0 800", "202601 3 6001 D01  0 50", "202602 2 6001 D01  0 100" },
                Rows(new PublicBL().getMSADT(" and ccode = '6001'", "cdept_id, cperson_id"), "iYPeriod", "ino_id", "ccode", "cdept_id", "cperson_id", "md", "mc"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void MultiAuxiliarySummaryTotalsPerAuxiliaryItem()
        {
            PublicBL publicBL = new PublicBL();
            // Booked lines over both periods give D01 the 6001 credits 800 and 100, and D02 the
            // 6602 debit 200. With 0 in 202601, the unbooked 50 joins the 800, giving 850.
            Assert.Equal(new[] { "D01 0 900", "D02 200 0" },
                Rows(publicBL.getMAASDT("202601", "202602", 1, "cdept_id", " and ccode like '6%'"), "cdept_id", "md", "mc"));
            Assert.Equal(new[] { "D01 0 850" },
                Rows(publicBL.getMAASDT("202601", "202601", 0, "cdept_id", " and ccode = '6001'"), "cdept_id", "md", "mc"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void ProfitStatementGivesPeriodAndYearAmounts()
        {
            PublicBL publicBL = new PublicBL();
            // The year column adds up periods from the start of the year: 6001 is 800 in 202601
            // and 800 plus 100 by 202602. The unbooked 50 is left out.
            Assert.Equal(new[] { "6001 Revenue 800 800", "6602 Admin expenses 200 200" }, Rows(publicBL.getProfit("202601"), "ccode", "ccode_name", "mPeriod", "mYear"));
            Assert.Equal(new[] { "6001 Revenue 100 900", "6602 Admin expenses 0 200" }, Rows(publicBL.getProfit("202602"), "ccode", "ccode_name", "mPeriod", "mYear"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void CashFlowStatementGivesNetCashPerItem()
        {
            PublicBL publicBL = new PublicBL();
            // Each item nets debit less credit, so item 02 paying 200 out gives -200. Item 03 has
            // no line in 202601 and still appears, as 0.
            Assert.Equal(new[] { "01 Sales receipts 800 800", "02 Expenses paid -200 -200", "03 Suppliers paid 0 0" },
                Rows(publicBL.getCashFlow("202601"), "citemcode", "citemname", "mPeriod", "mYear"));
            Assert.Equal(new[] { "01 Sales receipts 100 900", "02 Expenses paid 0 -200", "03 Suppliers paid -300 -300" },
                Rows(publicBL.getCashFlow("202602"), "citemcode", "citemname", "mPeriod", "mYear"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void BalanceSheetSetsAssetsBesideLiabilities()
        {
            Bill_FinanceBL finance = new Bill_FinanceBL();
            finance.getBill_BalanceSheetList("202601");
            // Year-begin amounts are the 202601 openings, and finals follow the 202602 booked
            // lines. Cash is 300 plus 100, 400; bank is 1800 less 300, 1500; payables are 300 less
            // 300, 0. Receivables stay 0 because their 50 is unbooked.
            string[] expected = { "Cash 500 400 Payables 300 0", "Bank 1000 1500 Capital 1200 1200", "Receivables 0 0  0 0" };
            // Building 202602 twice gives the same rows. The count of 6 below shows that each
            // period's three rows are stored once, even though 202601 is also built twice.
            for (int run = 0; run < 2; run++)
                Assert.Equal(expected, finance.getBill_BalanceSheetList("202602").ConvertAll(r => string.Join(" ", r.assets, r.mAssYearBegin.ToString("0.##"),
                    r.mAssFinal.ToString("0.##"), r.liabilities, r.mLiaYearBegin.ToString("0.##"), r.mLiaFinal.ToString("0.##"))));
            // The 202601 cash final is 500 less 200.
            Assert.Equal(300m, finance.getBill_BalanceSheetList("202601")[0].mAssFinal);
            // An empty period gives an empty list.
            Assert.Empty(finance.getBill_BalanceSheetList(""));
            Assert.Equal(6, new Bill_BalanceSheetBL().getCounts(""));
            // Deleting by asset name and period removes one stored row.
            Assert.True(new Bill_BalanceSheetBL().DeleteBill_BalanceSheet(new Bill_BalanceSheetML { assets = "Cash", iyperiod = "202602" }));
            Assert.Equal(5, new Bill_BalanceSheetBL().getCounts(""));
            AssertNoErrorLogged();
        }
    }
}
