/*
 * These are xUnit tests of the ledger's business-logic classes, and each test class derives from
 * CubeTest and uses its FirstPage and AssertNoErrorLogged. Each test follows the same order. It
 * creates two records, reads them back as a list and as a detail, and updates one. It then checks
 * the class's lookup and sum helpers against numbers worked out from the inserted rows, deletes,
 * and checks the remaining count. Later assertions depend on the rows left by earlier steps in the
 * same test, so steps cannot be reordered freely.
 */
using System;
using Business_Logic;
using Model;
using Xunit;

namespace Backend.Tests.Ledger
{
    public class ChartOfAccountsTests : CubeTest
    {
        [Fact]
        public void AccountsAreRecordedAndLookedUp()
        {
            codeBL codes = new codeBL();
            Assert.True(codes.Createcode(new codeML { cclass = "资产", cclass_engl = "Assets", ccode = "1002", ccode_name = "银行存款", igrade = 1, idirection = "借", iyear = 2026 }));
            Assert.True(codes.Createcode(new codeML { cclass = "资产", cclass_engl = "Assets", ccode = "100201", ccode_name = "工行", igrade = 2, idirection = "借", bcus = 1, bend = 1, iyear = 2026 }));

            var list = codes.getcodeList(new codeML { iyear = 2026 }, FirstPage);
            Assert.Equal(new[] { "1002", "100201" }, list.ConvertAll(c => c.ccode));
            // The first account never sets bcus, so it reads back as 0, while the second was
            // created with 1.
            Assert.Equal(new[] { 0, 1 }, list.ConvertAll(c => c.bcus));
            codeML detail = codes.getcodeDetail(new codeML { ccode = "100201", iyear = 2026 });
            Assert.Equal("工行", detail.ccode_name);
            Assert.Equal(2, detail.igrade);
            Assert.Equal(1, detail.bend);

            Assert.True(codes.updatecode(new codeML { cclass = "资产", cclass_engl = "Assets", ccode = "100201", ccode_name = "工商银行", idirection = "借", bcus = 1, bend = 1, iyear = 2026 }));
            Assert.Equal("工商银行", codes.getCcodeName("100201"));
            // The update model leaves igrade unset, yet the grade stays 2, so updatecode must not
            // overwrite igrade.
            Assert.Equal(2, codes.getcodeDetail(new codeML { ccode = "100201", iyear = 2026 }).igrade);

            // Given a code, getCclass returns the English class "Assets", not the cclass value
            // "资产".
            Assert.Equal("Assets", codes.getCclass("1002"));
            // Both accounts share the class "资产", and the list has a single entry, so classes come
            // back without duplicates.
            Assert.Equal(new[] { "资产" }, codes.getCclass().ConvertAll(c => c.cclass));
            Assert.Equal("借", codes.getDirection("1002"));
            Assert.True(codes.updateAppointSubject("1002", "bcash", 1));
            // Only 1002 has bcash set, by updateAppointSubject just above, so filtering on bcash =
            // 1 returns it alone.
            Assert.Equal(new[] { "1002" }, codes.getcodeList(new codeML { bcash = 1 }, FirstPage).ConvertAll(c => c.ccode));
            Assert.Equal(new[] { "100201" }, codes.getLowCodeList(new codeML { ccode = "1002" }, FirstPage).ConvertAll(c => c.ccode));
            // The prefix "10" with igrade 1 matches 1002 but not its grade-2 child 100201.
            Assert.Equal(new[] { "1002" }, codes.getCodeListForRef(new codeML { ccode = "10", igrade = 1, iyear = 2026 }, FirstPage).ConvertAll(c => c.ccode));
            // 100201 is the only account created with bend = 1, and it is the one expected under
            // 1002.
            Assert.Equal(new[] { "100201" }, codes.getFinalCodeList("1002").ConvertAll(c => c.ccode));
            // Only 100201 has bcus = 1, and its name comes back as updated.
            Assert.Equal(new[] { "工商银行" }, codes.getAUXCcode("2026").ConvertAll(c => c.ccode_name));
            Assert.Equal(new[] { "1002" }, codes.getCodeListByClass("Assets", "2026").ConvertAll(c => c.ccode));

            Assert.True(codes.Deletecode(new codeML { ccode = "100201", iyear = 2026 }));
            // Deleting 100201 leaves 1002, and an empty condition counts every row.
            Assert.Equal(1, codes.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class AccountSettingTests : CubeTest
    {
        [Fact]
        public void AccountSettingsAreRecordedAndLookedUp()
        {
            CodeSetBL sets = new CodeSetBL();
            Assert.True(sets.CreateCodeSet(new CodeSetML { cVouchType = "SK", cVouchTypeName = "收款单", cBusinessType = "现金", cDirection = "借", ccode = "1001", ccodeName = "库存现金", cSign = "收", iseq = 1 }));
            Assert.True(sets.CreateCodeSet(new CodeSetML { cVouchType = "FK", cVouchTypeName = "付款单", cBusinessType = "银行", cDirection = "贷", ccode = "1002", ccodeName = "银行存款", cSign = "付", iseq = 2 }));

            // A null filter lists every row, expected in insertion order: SK, then FK.
            var list = sets.getCodeSetList(null, FirstPage);
            Assert.Equal(new[] { "SK", "FK" }, list.ConvertAll(s => s.cVouchType));
            Assert.Equal("付款单", list[1].cVouchTypeName);
            CodeSetML detail = sets.getCodeSetDetails(new CodeSetML { cVouchType = "FK" });
            Assert.Equal("1002", detail.ccode);
            Assert.Equal("付", detail.cSign);

            Assert.True(sets.updateCodeSet(new CodeSetML { cVouchType = "FK", cVouchTypeName = "付款单", cBusinessType = "银行", cDirection = "贷", ccode = "100201", ccodeName = "工行", cSign = "付", iseq = 2 }));
            Assert.Equal("工行", sets.getCodeSetDetails(new CodeSetML { cVouchType = "FK" }).ccodeName);

            Assert.Equal(new[] { "现金" }, sets.getBusinessTypeList("SK"));
            Assert.True(sets.CreateCodeSet(new CodeSetML { cVouchType = "SK", cVouchTypeName = "收款单", cBusinessType = "现金", cDirection = "贷", ccode = "1122", ccodeName = "应收账款", cSign = "收", iseq = 3 }));
            // A second SK row with the same business type still yields one "现金", so business types
            // come back without duplicates.
            Assert.Equal(new[] { "现金" }, sets.getBusinessTypeList("SK"));
            // The lookup uses the voucher type, business type and account name; after the update,
            // FK / 银行 / 工行 maps to 100201.
            Assert.Equal("100201", sets.getCcode("FK", "银行", "工行"));
            // The argument is raw where-clause text. Only the first SK row has cDirection '借',
            // because FK and the second SK row are '贷'.
            Assert.Equal(new[] { "1001" }, sets.getCcodeList("where cDirection='借'"));

            // Deleting by cVouchType removes both SK rows, leaving only FK.
            Assert.True(sets.DeleteCodeSet(new CodeSetML { cVouchType = "SK" }));
            Assert.Equal(1, sets.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class AutomaticTransferTests : CubeTest
    {
        [Fact]
        public void TransfersAreRecordedAndListed()
        {
            BautotranBL transfers = new BautotranBL();
            Assert.True(transfers.CreateBautotran(new BautotranML { i_id = 1, itype = 10, ctran_id = "T01", csign = "转", ctext = "结转损益", ccode = "6001", bd_c = "借", cformula = "QM(6001)", rate = 1m }));
            Assert.True(transfers.CreateBautotran(new BautotranML { i_id = 2, itype = 20, ctran_id = "T02", csign = "记", ctext = "计提折旧", ccode = "1602", bd_c = "贷", cformula = "QM(1601)", rate = 0.5m }));

            var list = transfers.getBautotranList(null, FirstPage);
            Assert.Equal(new[] { "T01", "T02" }, list.ConvertAll(t => t.ctran_id));
            // The decimal rate 0.5 must survive the round trip exactly.
            Assert.Equal(0.5m, list[1].rate);
            BautotranML detail = transfers.getBautotranDetails(new BautotranML { i_id = 1 });
            Assert.Equal("结转损益", detail.ctext);
            Assert.Equal("QM(6001)", detail.cformula);
            Assert.Equal("计提折旧", transfers.getBautotranDetails(new BautotranML { i_id = 2 }).ctext);

            Assert.True(transfers.updateBautotran(new BautotranML { i_id = 2, itype = 20, ctran_id = "T02", csign = "记", ctext = "计提累计折旧", ccode = "1602", bd_c = "贷", cformula = "QM(1601)", rate = 0.5m }));
            Assert.Equal("计提累计折旧", transfers.getBautotranList(null, FirstPage)[1].ctext);

            // Only T01 is expected, although T02 still exists at this point.
            Assert.Equal(new[] { "T01" }, transfers.getCtranList().ConvertAll(t => t.ctran_id));
            Assert.Equal("转", transfers.getCsign("T01"));

            // Deleting by i_id 1 removes T01 and leaves T02.
            Assert.True(transfers.DeleteBautotran(new BautotranML { i_id = 1 }));
            Assert.Equal(1, transfers.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class AccountTotalTests : CubeTest
    {
        [Fact]
        public void AccountTotalsAreRecordedAndSummed()
        {
            codeBL codes = new codeBL();
            codes.Createcode(new codeML { ccode = "1001", ccode_name = "库存现金", igrade = 1, iyear = 2026 });
            codes.Createcode(new codeML { ccode = "2202", ccode_name = "应付账款", igrade = 1, iyear = 2026 });
            VouchSumBL sums = new VouchSumBL();
            // The closing balance is worked from the opening balance and the movements. For debit
            // account 1001 it is 1000 + 300 − 100 = 1200; for credit account 2202 it is 500 + 200
            // − 0 = 700.
            Assert.True(sums.CreateVouchSum(new VouchSumML { ccode = "1001", iperiod = 3, cbegind_c = "借", mb = 1000m, md = 300m, mc = 100m, cendd_c = "借", me = 1200m, iyear = 2026, iYPeriod = 202603 }));
            Assert.True(sums.CreateVouchSum(new VouchSumML { ccode = "2202", iperiod = 3, cbegind_c = "贷", mb = 500m, md = 0m, mc = 200m, cendd_c = "贷", me = 700m, iyear = 2026, iYPeriod = 202603 }));

            var list = sums.getVouchSumList(null, FirstPage);
            Assert.Equal(new[] { "1001", "2202" }, list.ConvertAll(s => s.ccode));
            Assert.Equal(700m, list[1].me);
            VouchSumML detail = sums.getVouchSumDetails(new VouchSumML { ccode = "1001", iYPeriod = 202603 });
            Assert.Equal(1000m, detail.mb);
            Assert.Equal("借", detail.cbegind_c);

            // The update raises md to 400, so me becomes 1000 + 400 − 100 = 1300.
            Assert.True(sums.updateVouchSum(new VouchSumML { ccode = "1001", cbegind_c = "借", mb = 1000m, md = 400m, mc = 100m, cendd_c = "借", me = 1300m, iYPeriod = 202603 }));
            Assert.Equal(1300m, sums.getVouchSumDetails(new VouchSumML { ccode = "1001", iYPeriod = 202603 }).me);

            // The opening balances are summed by side for the period: the debit row gives 1000 and
            // the credit row gives 500.
            Assert.Equal(1000m, sums.getQichuSum("202603", "借"));
            Assert.Equal(500m, sums.getQichuSum("202603", "贷"));
            // After the update, 300 equals both md − mc (400 − 100) and me − mb (1300 − 1000), no
            // longer the stored md.
            Assert.Equal(300m, sums.getMBCSum("202603", "1001"));
            Assert.True(new VouchCassBL().CreateVouchCass(new VouchCassML { ccode = "2202", csup_id = "S01", mb = 500m, md = 0m, mc = 200m, me = 700m, iYPeriod = 202603 }));
            // Both 2202 rows, the total and the auxiliary row just created, have mc 200.
            Assert.Equal(200m, sums.getMoney("DF", "where ccode='2202'"));
            // Only the auxiliary row created just above carries csup_id S01, and its me is 700.
            Assert.Equal(700m, sums.getMoney("QM", "where csup_id='S01'"));

            Assert.True(sums.DeleteVouchSum(new VouchSumML { ccode = "2202" }));
            Assert.Equal(1, sums.getCounts(""));
            AssertNoErrorLogged();
            // An unknown kind such as "QX" is expected to throw after the error-log check.
            Assert.ThrowsAny<Exception>(() => sums.getMoney("QX", ""));
        }
    }

    public class AuxiliaryTotalTests : CubeTest
    {
        [Fact]
        public void AuxiliaryTotalsAreRecordedAndSummed()
        {
            VouchCassBL cass = new VouchCassBL();
            Assert.True(cass.CreateVouchCass(new VouchCassML { ccode = "1122", ccus_id = "C001", iperiod = 3, cbegind_c = "借", mb = 100m, md = 50m, mc = 20m, me = 130m, iyear = 2026, iYPeriod = 202603 }));
            Assert.True(cass.CreateVouchCass(new VouchCassML { ccode = "2202", csup_id = "S001", iperiod = 3, cbegind_c = "贷", mb = 200m, md = 30m, mc = 80m, me = 250m, iyear = 2026, iYPeriod = 202603 }));

            var list = cass.getVouchCassList(null, FirstPage);
            // The supplier row never sets ccus_id and reads it back as an empty string, not null.
            Assert.Equal(new[] { "C001", "" }, list.ConvertAll(c => c.ccus_id));
            Assert.Equal("S001", list[1].csup_id);
            VouchCassML detail = cass.getVouchCassDetails(new VouchCassML { ccode = "2202", csup_id = "S001" });
            Assert.Equal(250m, detail.me);

            Assert.True(cass.updateVouchCass(new VouchCassML { ccode = "1122", ccus_id = "C001", iperiod = 3, cbegind_c = "借", mb = 100m, md = 60m, mc = 20m, me = 140m, iyear = 2026, iYPeriod = 202603 }));
            Assert.Equal(60m, cass.getVouchCassDetails(new VouchCassML { ccode = "1122", ccus_id = "C001" }).md);

            // QC is the opening balance mb of the C001 row, 100.
            Assert.Equal(100m, cass.getMoney("QC", "where ccus_id='C001'"));
            // JF sums md for the period, 60 after the update plus 30, giving 90.
            Assert.Equal(90m, cass.getMoney("JF", "where iYPeriod=202603"));
            // DF sums mc for the period, 20 + 80 = 100.
            Assert.Equal(100m, cass.getMoney("DF", "where iYPeriod=202603"));
            Assert.Equal(250m, cass.getMoney("QM", "where csup_id='S001'"));
            // JE is JF minus DF, 90 − 100 = −10.
            Assert.Equal(-10m, cass.getMoney("JE", "where iYPeriod=202603"));
            // A period with no rows gives 0 rather than null or an exception.
            Assert.Equal(0m, cass.getMoney("JF", "where iYPeriod=202604"));
            // For 1122 in 202603, 40 equals both md − mc (60 − 20) and me − mb (140 − 100).
            Assert.Equal(40m, cass.getSumByCI("202603", "1122"));

            Assert.True(cass.DeleteVouchCass(new VouchCassML { ccode = "2202" }));
            Assert.Equal(1, cass.getCounts(""));
            // Negative balances on the credit side are stored and read back unchanged.
            Assert.True(cass.CreateVouchCass(new VouchCassML { ccode = "1122", ccus_id = "C002", iperiod = 3, cbegind_c = "贷", mb = -40m, me = -40m, iyear = 2026, iYPeriod = 202603 }));
            Assert.Equal(-40m, cass.getVouchCassDetails(new VouchCassML { ccode = "1122", ccus_id = "C002" }).mb);
            AssertNoErrorLogged();
            Assert.ThrowsAny<Exception>(() => cass.getMoney("QX", ""));
        }
    }
}
