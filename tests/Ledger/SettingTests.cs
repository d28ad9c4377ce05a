/*
 * Exercises the create, list, detail, update, delete and count calls of the ledger's setting
 * stores, with one test class per store: period closing marks, appointed cash items, cash flow
 * lines, cash flow items and classes, voucher types, abstract and digest settings, banks and
 * subject settings. Each test creates two rows and reads them back through the list and by key. It
 * then changes one row through the update call, deletes the other, and checks what remains by
 * count. List calls take a filter object (or null) and the shared FirstPage value; getCounts takes
 * raw where-clause text, or an empty string for every row. Each test ends with
 * AssertNoErrorLogged.
 */
using System;
using Business_Logic;
using Model;
using Xunit;

namespace Backend.Tests.Ledger
{
    /// <summary>
    /// Period closing rows are found by iperiod alone: the detail and delete calls pass only that
    /// field.
    /// </summary>
    public class PeriodClosingTests : CubeTest
    {
        [Fact]
        public void ClosingStatesAreRecorded()
        {
            VouchMendBL mends = new VouchMendBL();
            // Period 1 gets bflag 1 and a check date; period 2 gets bflag 0 and no date. bflag is
            // the field the final count filters on.
            Assert.True(mends.CreateVouchMend(new VouchMendML { iperiod = 1, bflag = 1, bcheck = 1, dpri_check = new DateTime(2026, 1, 31), iyear = "2026", iYPeriod = "202601" }));
            Assert.True(mends.CreateVouchMend(new VouchMendML { iperiod = 2, bflag = 0, bcheck = 0, iyear = "2026", iYPeriod = "202602" }));

            var list = mends.getVouchMendList(null, FirstPage);
            // The list returns period 1 first. The bflag check after the update relies on this
            // order when it reads index 1 as period 2.
            Assert.Equal(new[] { "202601", "202602" }, list.ConvertAll(m => m.iYPeriod));
            Assert.Equal(new[] { 1, 0 }, list.ConvertAll(m => m.bflag));
            // A filter holding only iperiod fetches the whole row, including the check date and
            // the year text.
            VouchMendML detail = mends.getVouchMendDetails(new VouchMendML { iperiod = 1 });
            Assert.Equal(new DateTime(2026, 1, 31), detail.dpri_check);
            Assert.Equal("2026", detail.iyear);
            Assert.Equal("202602", mends.getVouchMendDetails(new VouchMendML { iperiod = 2 }).iYPeriod);

            // Update finds the row by iperiod 2 and rewrites its other fields, turning its bflag
            // from 0 to 1.
            Assert.True(mends.updateVouchMend(new VouchMendML { iperiod = 2, bflag = 1, bcheck = 1, dpri_check = new DateTime(2026, 2, 28), iyear = "2026", iYPeriod = "202602" }));
            Assert.Equal(1, mends.getVouchMendList(null, FirstPage)[1].bflag);

            Assert.True(mends.DeleteVouchMend(new VouchMendML { iperiod = 1 }));
            // After period 1 is deleted, only period 2 is left, and its bflag is now 1, so the
            // count under where bflag=1 is 1. Without the update it would be 0.
            Assert.Equal(1, mends.getCounts("where bflag=1"));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Each appointed cash item ties an account code and a direction (借 for debit, 贷 for credit) to
    /// a cash flow item code.
    /// </summary>
    public class AppointedCashItemTests : CubeTest
    {
        [Fact]
        public void AppointedCashItemsAreRecorded()
        {
            voucherAppointCIBL appoints = new voucherAppointCIBL();
            Assert.True(appoints.CreatevoucherAppointCI(new voucherAppointCIML { ccode = "1001", cdirection = "借", ccashItem = "01" }));
            Assert.True(appoints.CreatevoucherAppointCI(new voucherAppointCIML { ccode = "1002", cdirection = "贷", ccashItem = "02" }));

            Assert.Equal(new[] { "01", "02" }, appoints.getvoucherAppointCIList(null, FirstPage).ConvertAll(a => a.ccashItem));
            // This detail lookup gives both the account code and the direction.
            Assert.Equal("02", appoints.getvoucherAppointCIDetails(new voucherAppointCIML { ccode = "1002", cdirection = "贷" }).ccashItem);

            Assert.True(appoints.updatevoucherAppointCI(new voucherAppointCIML { ccode = "1002", cdirection = "贷", ccashItem = "03" }));
            // A lookup by ccode alone, without the direction, still finds account 1002 and shows
            // its item changed from 02 to 03.
            Assert.Equal("03", appoints.getvoucherAppointCIDetails(new voucherAppointCIML { ccode = "1002" }).ccashItem);

            // Deleting by ccode 1001 leaves the 1002 row, so the unfiltered count is 1.
            Assert.True(appoints.DeletevoucherAppointCI(new voucherAppointCIML { ccode = "1001" }));
            Assert.Equal(1, appoints.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Cash flow lines get their i_id from the store, so detail lookups here use the i_id read back
    /// from the list.
    /// </summary>
    public class CashFlowLineTests : CubeTest
    {
        [Fact]
        public void CashFlowLinesAreRecordedAndSummed()
        {
            cashTableBL lines = new cashTableBL();
            Assert.True(lines.CreatecashTable(new cashTableML { iPeriod = 3, iSignSeq = 1, iNo_id = 1, inid = 1, cCashItem = "01", md = 500m, mc = 0m, ccode = "1002", dbill_date = new DateTime(2026, 3, 5), csign = "记", iyear = 2026, iYPeriod = 202603 }));
            Assert.True(lines.CreatecashTable(new cashTableML { iPeriod = 3, iSignSeq = 1, iNo_id = 2, inid = 1, cCashItem = "02", md = 0m, mc = 200m, ccode = "1002", dbill_date = new DateTime(2026, 3, 20), csign = "记", iyear = 2026, iYPeriod = 202603 }));

            // The second argument of getcashTableList is raw where text. Empty text returns all
            // lines, and they come back in iNo_id order.
            var list = lines.getcashTableList(null, "", FirstPage);
            Assert.Equal(new[] { 1, 2 }, list.ConvertAll(l => l.iNo_id));
            Assert.Equal(new DateTime(2026, 3, 20), list[1].dbill_date);
            cashTableML detail = lines.getcashTableDetails(new cashTableML { i_id = list[0].i_id });
            Assert.Equal("01", detail.cCashItem);
            Assert.Equal(500m, detail.md);
            Assert.Equal(200m, lines.getcashTableDetails(new cashTableML { i_id = list[1].i_id }).mc);

            // The row read from the list is changed and passed back whole, so it still carries its
            // i_id into the update.
            cashTableML second = list[1];
            second.cCashItem = "03";
            Assert.True(lines.updatecashTable(second));
            Assert.Equal("03", lines.getcashTableList(null, "where iNo_id=2", FirstPage)[0].cCashItem);

            // getMm gives 500 for the debit-only line and 200, not -200, for the credit-only line,
            // so both sides count as positive amounts. A filter matching no line gives 0.
            Assert.Equal(500m, lines.getMm("where cCashItem='01'"));
            Assert.Equal(200m, lines.getMm("where cCashItem='03'"));
            Assert.Equal(0m, lines.getMm("where cCashItem='99'"));

            Assert.True(lines.DeletecashTable(null, "where iNo_id=2"));
            Assert.Equal(1, lines.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Cash flow items are keyed by citemcode, and each points to a class through citemccode.
    /// </summary>
    public class CashFlowItemTests : CubeTest
    {
        [Fact]
        public void CashFlowItemsAreRecordedAndListedWithTheirClass()
        {
            // Only class A is created. Item 02 starts under class B, which has no class row.
            Assert.True(new cfitemClassBL().CreatecfitemClass(new cfitemClassML { cItemCcode = "A", cItemCname = "经营活动", iItemCgrade = 1, bItemCend = 1 }));
            cfitemBL items = new cfitemBL();
            Assert.True(items.Createcfitem(new cfitemML { citemcode = "01", citemname = "销售商品收到的现金", citemccode = "A", cDirection = "流入" }));
            Assert.True(items.Createcfitem(new cfitemML { citemcode = "02", citemname = "购建固定资产支付的现金", citemccode = "B", cDirection = "流出" }));

            var list = items.getcfitemList(null, "", FirstPage);
            Assert.Equal(new[] { "01", "02" }, list.ConvertAll(i => i.citemcode));
            Assert.Equal("流出", list[1].cDirection);
            cfitemML detail = items.getcfitemDetails(new cfitemML { citemcode = "02" });
            // i_id is 2 for the second item created in this test.
            Assert.Equal(2, detail.i_id);
            Assert.Equal("B", detail.citemccode);

            // The update is keyed by citemcode and moves item 02 into class A.
            Assert.True(items.updatecfitem(new cfitemML { citemcode = "02", citemname = "购建固定资产支付的现金", citemccode = "A", cDirection = "流出" }));
            Assert.Equal("A", items.getcfitemDetails(new cfitemML { citemcode = "02" }).citemccode);

            // The plus list joins each item to its class. After the update both items are in class
            // A, so both rows show its name, 经营活动.
            var plus = items.getcfitemPlusList(null, FirstPage);
            Assert.Equal(new[] { "经营活动", "经营活动" }, plus.ConvertAll(i => i.cItemCname));
            // A filter with citemcode 01 narrows the plus list to that one item.
            Assert.Equal("销售商品收到的现金", items.getcfitemPlusList(new cfitemML { citemcode = "01" }, FirstPage)[0].citemname);

            Assert.True(items.Deletecfitem(new cfitemML { citemcode = "01" }));
            Assert.Equal(1, items.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Cash flow classes are keyed by cItemCcode. Here class 0101 (grade 2, end class) sits under
    /// class 01 (grade 1).
    /// </summary>
    public class CashFlowClassTests : CubeTest
    {
        [Fact]
        public void CashFlowClassesAreRecorded()
        {
            cfitemClassBL classes = new cfitemClassBL();
            Assert.True(classes.CreatecfitemClass(new cfitemClassML { cItemCcode = "01", cItemCname = "经营活动", iItemCgrade = 1, bItemCend = 0 }));
            Assert.True(classes.CreatecfitemClass(new cfitemClassML { cItemCcode = "0101", cItemCname = "经营活动流入", iItemCgrade = 2, bItemCend = 1 }));

            // Filtering on cItemCcode 01 returns both 01 and 0101, so this filter matches on the
            // start of the code.
            Assert.Equal(new[] { "01", "0101" }, classes.getcfitemClassList(new cfitemClassML { cItemCcode = "01" }, FirstPage).ConvertAll(c => c.cItemCcode));
            // Filtering on grade 2 returns only the child class.
            Assert.Equal(new[] { "经营活动流入" }, classes.getcfitemClassList(new cfitemClassML { iItemCgrade = 2 }, FirstPage).ConvertAll(c => c.cItemCname));
            Assert.Equal(1, classes.getcfitemClassDetails(new cfitemClassML { cItemCcode = "0101" }).bItemCend);

            Assert.True(classes.updatecfitemClass(new cfitemClassML { cItemCcode = "0101", cItemCname = "经营活动现金流入", iItemCgrade = 2, bItemCend = 1 }));
            Assert.Equal("经营活动现金流入", classes.getcfitemClassDetails(new cfitemClassML { cItemCcode = "0101" }).cItemCname);

            // Deleting class 01 leaves 0101 in place, so the delete is by exact code and the count
            // is 1.
            Assert.True(classes.DeletecfitemClass(new cfitemClassML { cItemCcode = "01" }));
            Assert.Equal(1, classes.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Voucher types are keyed by csign; each carries a sequence number and a text.
    /// </summary>
    public class VoucherTypeTests : CubeTest
    {
        [Fact]
        public void VoucherTypesAreRecordedAndLookedUp()
        {
            dsignBL signs = new dsignBL();
            // Voucher type 记 gets sequence 1 and voucher type 收 gets sequence 2.
            Assert.True(signs.Createdsign(new dsignML { csign = "记", isignseq = 1, ctext = "记账凭证", used = 1 }));
            Assert.True(signs.Createdsign(new dsignML { csign = "收", isignseq = 2, ctext = "收款凭证", used = 0 }));

            Assert.Equal(new[] { "记", "收" }, signs.getdsignList(null, FirstPage).ConvertAll(s => s.csign));
            dsignML detail = signs.getdsignDetails(new dsignML { csign = "收" });
            Assert.Equal("收款凭证", detail.ctext);
            // The second type created has i_id 2.
            Assert.Equal(2, detail.i_id);

            Assert.True(signs.updatedsign(new dsignML { csign = "收", isignseq = 2, ctext = "收款", used = 1 }));
            Assert.Equal("收款", signs.getdsignDetails(new dsignML { csign = "收" }).ctext);

            Assert.Equal(2, signs.getCsignList().Count);
            // getIsignseqBySign returns the sequence number as text, "2" for 收.
            Assert.Equal("2", signs.getIsignseqBySign("收"));

            Assert.True(signs.Deletedsign(new dsignML { csign = "记" }));
            Assert.Equal(1, signs.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Abstract settings are keyed by voucher type and business type.
    /// </summary>
    public class AbstractSettingTests : CubeTest
    {
        [Fact]
        public void AbstractSettingsAreRecorded()
        {
            AbstractBL abstracts = new AbstractBL();
            Assert.True(abstracts.CreateAbstract(new AbstractML { cVouchType = "SK", cBusinessType = "现金", cField = "cCusName", iSort = 1 }));
            Assert.True(abstracts.CreateAbstract(new AbstractML { cVouchType = "FK", cBusinessType = "银行", cField = "cVenName", iSort = 2 }));

            var list = abstracts.getAbstractList(null, FirstPage);
            Assert.Equal(new[] { "cCusName", "cVenName" }, list.ConvertAll(a => a.cField));
            Assert.Equal(2, list[1].iSort);
            // A lookup with only cVouchType finds the SK row; the FK lookup gives both key fields.
            Assert.Equal("SK", abstracts.getAbstractDetails(new AbstractML { cVouchType = "SK" }).cVouchType);
            Assert.Equal("cVenName", abstracts.getAbstractDetails(new AbstractML { cVouchType = "FK", cBusinessType = "银行" }).cField);

            // The update, keyed by SK and 现金, changes cField and iSort.
            Assert.True(abstracts.updateAbstract(new AbstractML { cVouchType = "SK", cBusinessType = "现金", cField = "cDigest", iSort = 3 }));
            Assert.Equal("cDigest", abstracts.getAbstractDetails(new AbstractML { cVouchType = "SK" }).cField);

            // A delete with no key fields returns false. The final count of 1 shows that it
            // removed neither row.
            Assert.False(abstracts.DeleteAbstract(new AbstractML()));
            Assert.True(abstracts.DeleteAbstract(new AbstractML { cVouchType = "FK", cBusinessType = "银行" }));
            Assert.Equal(1, abstracts.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Digest settings are keyed by cbusType; rState is used as a list filter.
    /// </summary>
    public class DigestSettingTests : CubeTest
    {
        [Fact]
        public void DigestSettingsAreRecorded()
        {
            DigestSetBL digests = new DigestSetBL();
            Assert.True(digests.CreateDigestSet(new DigestSetML { cbusType = "运费", cField = "cPOrderCode", cFieldName = "运单号", inid = 1, rState = 1 }));
            Assert.True(digests.CreateDigestSet(new DigestSetML { cbusType = "油费", cField = "cCarNo", cFieldName = "车牌号", inid = 2, rState = 2 }));

            var list = digests.getDigestSetList(null, FirstPage);
            Assert.Equal(2, list.Count);
            // Filtering on rState 1 keeps only the 运费 row, because the 油费 row has rState 2 until
            // the update.
            Assert.Equal(new[] { "运单号" }, digests.getDigestSetList(new DigestSetML { rState = 1 }, FirstPage).ConvertAll(d => d.cFieldName));
            DigestSetML detail = digests.getDigestSetDetails(new DigestSetML { cbusType = "油费" });
            Assert.Equal("cCarNo", detail.cField);
            Assert.Equal(2, detail.inid);

            // The update is keyed by cbusType 油费 and changes its field name and rState.
            Assert.True(digests.updateDigestSet(new DigestSetML { cbusType = "油费", cField = "cCarNo", cFieldName = "车牌", inid = 2, rState = 1 }));
            Assert.Equal("车牌", digests.getDigestSetDetails(new DigestSetML { cbusType = "油费" }).cFieldName);

            Assert.True(digests.DeleteDigestSet(new DigestSetML { cbusType = "运费" }));
            Assert.Equal(1, digests.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Banks are keyed by cBCode.
    /// </summary>
    public class BankTests : CubeTest
    {
        [Fact]
        public void BanksAreRecorded()
        {
            bankBL banks = new bankBL();
            Assert.True(banks.Createbank(new bankML { cBCode = "01", cBAccount = "6222001", cAccName = "基本户", cBankCode = "ICBC", comAndper = "公司", bankAccount = 1 }));
            Assert.True(banks.Createbank(new bankML { cBCode = "02", cBAccount = "6228002", cAccName = "一般户", cBankCode = "ABC", comAndper = "个人", bankAccount = 0 }));

            Assert.Equal(new[] { "6222001", "6228002" }, banks.getbankList(null, FirstPage).ConvertAll(b => b.cBAccount));
            bankML detail = banks.getbankDetails(new bankML { cBCode = "02" });
            Assert.Equal("ABC", detail.cBankCode);
            Assert.Equal("个人", detail.comAndper);

            // The update, keyed by cBCode 02, changes the account number and sets bankAccount from
            // 0 to 1.
            Assert.True(banks.updatebank(new bankML { cBCode = "02", cBAccount = "6228003", cAccName = "一般户", cBankCode = "ABC", comAndper = "个人", bankAccount = 1 }));
            Assert.Equal("6228003", banks.getbankDetails(new bankML { cBCode = "02" }).cBAccount);

            Assert.True(banks.Deletebank(new bankML { cBCode = "01" }));
            // Bank 01, the other row with bankAccount 1, is deleted. The count of 1 therefore
            // comes from bank 02 and holds only if the update took.
            Assert.Equal(1, banks.getCounts("where bankAccount=1"));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Subject settings are keyed by business type and hold a voucher type, debit account and
    /// credit account for each of two stages, plus a cash item.
    /// </summary>
    public class SubjectSettingTests : CubeTest
    {
        [Fact]
        public void SubjectSettingsAreRecorded()
        {
            SubjectSettingBL settings = new SubjectSettingBL();
            Assert.True(settings.CreateSubjectSetting(new SubjectSettingML { cBusType = "运费", cReadySign = "转", cReadyDebit = "1122", cReadyCredit = "6001", cPaySign = "收", cPayDebit = "1001", cPayCredit = "1122", cCashItem = "01" }));
            Assert.True(settings.CreateSubjectSetting(new SubjectSettingML { cBusType = "油费", cReadySign = "转", cReadyDebit = "6401", cReadyCredit = "2202", cPaySign = "付", cPayDebit = "2202", cPayCredit = "1002", cCashItem = "02" }));

            // The list returns the 油费 setting, created second, ahead of 运费, so list order here is
            // not creation order.
            Assert.Equal(new[] { "6401", "1122" }, settings.getSubjectSettingList(null, FirstPage).ConvertAll(s => s.cReadyDebit));
            SubjectSettingML detail = settings.getSubjectSettingDetails(new SubjectSettingML { cBusType = "运费" });
            Assert.Equal("6001", detail.cReadyCredit);
            Assert.Equal("收", detail.cPaySign);

            // The update, keyed by cBusType 运费, changes the ready-stage credit account from 6001
            // to 6051.
            Assert.True(settings.updateSubjectSetting(new SubjectSettingML { cBusType = "运费", cReadySign = "转", cReadyDebit = "1122", cReadyCredit = "6051", cPaySign = "收", cPayDebit = "1001", cPayCredit = "1122", cCashItem = "01" }));
            Assert.Equal("6051", settings.getSubjectSettingDetails(new SubjectSettingML { cBusType = "运费" }).cReadyCredit);

            Assert.True(settings.DeleteSubjectSetting(new SubjectSettingML { cBusType = "油费" }));
            Assert.Equal(1, settings.getCounts(""));
            AssertNoErrorLogged();
        }
    }
}
