/*
 * Applies the same create, list, read, update and delete cycle to the report and
 * accounting-setting business-logic classes, with one CubeTest per class. Each test inserts two
 * rows, checks the first page for order and round-tripped values, reads one row back by putting
 * its key into an otherwise empty model, updates that row and reads it again. It then deletes a
 * row, confirms the table count through getCounts and ends with AssertNoErrorLogged. Some list and
 * details methods also take a raw where fragment next to the model, and several tables return
 * lists in an order other than insertion, which the assertions fix in place.
 */
using System;
using Business_Logic;
using Model;
using Xunit;

namespace Backend.Tests.Payroll
{
    public class CarryoverCatalogTests : CubeTest
    {
        [Fact]
        public void CarryoverCatalogsAreAddedListedChangedAndDeleted()
        {
            CarryoverCatalogBL bl = new CarryoverCatalogBL();
            // T01 carries exeIYPeriod and T02 leaves it out, so the rows differ in an optional
            // field; both start with csign JZ until the update gives T01 ZZ.
            Assert.True(bl.CreateCarryoverCatalog(new CarryoverCatalogML { ctran_id = "T01", ctext = "Profit and loss", csign = "JZ", exeIYPeriod = "2026-03" }));
            Assert.True(bl.CreateCarryoverCatalog(new CarryoverCatalogML { ctran_id = "T02", ctext = "Exchange", csign = "JZ" }));

            // An empty model together with an empty where fragment returns every row, here in
            // insertion order.
            var list = bl.getCarryoverCatalogList(new CarryoverCatalogML(), "", FirstPage);
            Assert.Equal(new[] { "T01", "T02" }, list.ConvertAll(c => c.ctran_id));
            Assert.Equal("Exchange", list[1].ctext);
            // Setting ctran_id on the model narrows the list to that single entry.
            Assert.Single(bl.getCarryoverCatalogList(new CarryoverCatalogML { ctran_id = "T02" }, "", FirstPage));
            Assert.Equal("Profit and loss", bl.getCarryoverCatalogDetails(new CarryoverCatalogML { ctran_id = "T01" }).ctext);

            // The update is keyed by ctran_id and replaces both the text and the sign, which the
            // next details call reads back.
            Assert.True(bl.updateCarryoverCatalog(new CarryoverCatalogML { ctran_id = "T01", ctext = "Period result", csign = "ZZ" }));
            CarryoverCatalogML changed = bl.getCarryoverCatalogDetails(new CarryoverCatalogML { ctran_id = "T01" });
            Assert.Equal("Period result", changed.ctext);
            Assert.Equal("ZZ", changed.csign);

            Assert.True(bl.DeleteCarryoverCatalog(new CarryoverCatalogML { ctran_id = "T02" }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class TaxStartPoTests : CubeTest
    {
        [Fact]
        public void TaxStartPointsAreAddedListedChangedAndDeleted()
        {
            TaxStartPoBL bl = new TaxStartPoBL();
            // The rows differ only in amount and date, with the 3500 row holding the earlier dDate
            // and the 5000 row the later one.
            Assert.True(bl.CreateTaxStartPo(new TaxStartPoML { mm = 3500m, dDate = new DateTime(2026, 1, 1) }));
            Assert.True(bl.CreateTaxStartPo(new TaxStartPoML { mm = 5000m, dDate = new DateTime(2026, 2, 1) }));

            var list = bl.getTaxStartPoList(new TaxStartPoML(), FirstPage);
            Assert.Equal(new[] { 3500m, 5000m }, list.ConvertAll(t => t.mm));
            Assert.Equal(new DateTime(2026, 1, 1), list[0].dDate);
            // Details with an empty model is expected to return the 5000 row here, and the 3500
            // row once its date moves past the other's; both expectations fit picking the row with
            // the latest dDate rather than the last inserted.
            Assert.Equal(5000m, bl.getTaxStartPoDetails(new TaxStartPoML()).mm);

            // The update is keyed by mm, so only the 3500 row receives the new date.
            Assert.True(bl.updateTaxStartPo(new TaxStartPoML { mm = 3500m, dDate = new DateTime(2026, 3, 1) }));
            TaxStartPoML latest = bl.getTaxStartPoDetails(new TaxStartPoML());
            Assert.Equal(3500m, latest.mm);
            Assert.Equal(new DateTime(2026, 3, 1), latest.dDate);

            // Deleting by mm removes the 5000 row and leaves the 3500 row as the only one counted.
            Assert.True(bl.DeleteTaxStartPo(new TaxStartPoML { mm = 5000m }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class TaxationSettingTests : CubeTest
    {
        [Fact]
        public void TaxationSettingsAreAddedListedChangedAndDeleted()
        {
            TaxationSettingBL bl = new TaxationSettingBL();
            Assert.True(bl.CreateTaxationSetting(new TaxationSettingML { cTaxCode = "VAT", cTaxName = "Value added tax", iPercent = 13 }));
            Assert.True(bl.CreateTaxationSetting(new TaxationSettingML { cTaxCode = "CIT", cTaxName = "City tax", iPercent = 7 }));

            var list = bl.getTaxationSettingList(new TaxationSettingML(), FirstPage);
            // The list is expected in cTaxCode order, CIT before VAT, although VAT was inserted
            // first, so list[0] is the 7 percent row.
            Assert.Equal(new[] { "CIT", "VAT" }, list.ConvertAll(t => t.cTaxCode));
            Assert.Equal(7, list[0].iPercent);
            // A model with cTaxCode set narrows the list to that single code.
            Assert.Single(bl.getTaxationSettingList(new TaxationSettingML { cTaxCode = "VAT" }, FirstPage));
            Assert.Equal("Value added tax", bl.getTaxationSettingDetails(new TaxationSettingML { cTaxCode = "VAT" }).cTaxName);

            // The update is keyed by cTaxCode and must lower VAT's percent from 13 to 9.
            Assert.True(bl.updateTaxationSetting(new TaxationSettingML { cTaxCode = "VAT", cTaxName = "Value added tax", iPercent = 9 }));
            Assert.Equal(9, bl.getTaxationSettingDetails(new TaxationSettingML { cTaxCode = "VAT" }).iPercent);

            Assert.True(bl.DeleteTaxationSetting(new TaxationSettingML { cTaxCode = "CIT" }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class BillDownCodeTests : CubeTest
    {
        [Fact]
        public void BillDownCodesAreAddedListedChangedAndDeleted()
        {
            BillDownCodeBL bl = new BillDownCodeBL();
            // The two codes differ in rType, ccode and igrade, so each list assertion can tell
            // which row it reads.
            Assert.True(bl.CreateBillDownCode(new BillDownCodeML { cBillDownCode = "D01", rType = 1, cCodeName = "Cash", ccode = "1001", igrade = 1 }));
            Assert.True(bl.CreateBillDownCode(new BillDownCodeML { cBillDownCode = "D02", rType = 2, cCodeName = "Bank", ccode = "100201", igrade = 2 }));

            var list = bl.getBillDownCodeList(new BillDownCodeML(), FirstPage);
            Assert.Equal(new[] { "D01", "D02" }, list.ConvertAll(d => d.cBillDownCode));
            Assert.Equal("100201", list[1].ccode);
            Assert.Equal(2, list[1].igrade);
            Assert.Equal("Cash", bl.getBillDownCodeDetails(new BillDownCodeML { cBillDownCode = "D01" }).cCodeName);

            // D01's rType changes from 1 to 3 and its name is replaced, while ccode and igrade are
            // resent unchanged.
            Assert.True(bl.updateBillDownCode(new BillDownCodeML { cBillDownCode = "D01", rType = 3, cCodeName = "Petty cash", ccode = "1001", igrade = 1 }));
            BillDownCodeML changed = bl.getBillDownCodeDetails(new BillDownCodeML { cBillDownCode = "D01" });
            Assert.Equal("Petty cash", changed.cCodeName);
            Assert.Equal(3, changed.rType);

            Assert.True(bl.DeleteBillDownCode(new BillDownCodeML { cBillDownCode = "D02" }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class BillProfitFillTests : CubeTest
    {
        [Fact]
        public void BillProfitFillsAreAddedListedChangedAndDeleted()
        {
            BillProfitFillBL bl = new BillProfitFillBL();
            // Each row sets only one of md and mc to a nonzero amount, and the two rows carry
            // different rType values that details reads back.
            Assert.True(bl.CreateBillProfitFill(new BillProfitFillML { iYPeriod = "2026-01", rType = 1, md = 1200.50m, mc = 0m }));
            Assert.True(bl.CreateBillProfitFill(new BillProfitFillML { iYPeriod = "2026-02", rType = 2, md = 0m, mc = 800m }));

            var list = bl.getBillProfitFillList(new BillProfitFillML(), FirstPage);
            Assert.Equal(new[] { "2026-01", "2026-02" }, list.ConvertAll(b => b.iYPeriod));
            // 1200.50 checks that the fractional part of the amount survives storage.
            Assert.Equal(1200.50m, list[0].md);
            Assert.Equal(800m, list[1].mc);
            Assert.Equal(2, bl.getBillProfitFillDetails(new BillProfitFillML { iYPeriod = "2026-02" }).rType);

            // Keyed by iYPeriod, the update replaces both amounts on the first period, and the
            // next details call reads back 1500 and 20.
            Assert.True(bl.updateBillProfitFill(new BillProfitFillML { iYPeriod = "2026-01", rType = 1, md = 1500m, mc = 20m }));
            BillProfitFillML changed = bl.getBillProfitFillDetails(new BillProfitFillML { iYPeriod = "2026-01" });
            Assert.Equal(1500m, changed.md);
            Assert.Equal(20m, changed.mc);

            Assert.True(bl.DeleteBillProfitFill(new BillProfitFillML { iYPeriod = "2026-02" }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class BillBalanceSheetTests : CubeTest
    {
        [Fact]
        public void BalanceSheetLinesAreAddedListedChangedAndDeleted()
        {
            Bill_BalanceSheetBL bl = new Bill_BalanceSheetBL();
            // Each row pairs an asset line with a liability line, and the asset name is the key
            // used by details, update and delete.
            Assert.True(bl.CreateBill_BalanceSheet(new Bill_BalanceSheetML { assets = "Cash", mAssYearBegin = 100m, mAssFinal = 150m,
                liabilities = "Short-term loans", mLiaYearBegin = 60m, mLiaFinal = 40m }));
            Assert.True(bl.CreateBill_BalanceSheet(new Bill_BalanceSheetML { assets = "Receivables", mAssYearBegin = 30m, mAssFinal = 45m,
                liabilities = "Payables", mLiaYearBegin = 20m, mLiaFinal = 25m }));

            var list = bl.getBill_BalanceSheetList(new Bill_BalanceSheetML(), FirstPage);
            Assert.Equal(new[] { "Cash", "Receivables" }, list.ConvertAll(b => b.assets));
            Assert.Equal("Payables", list[1].liabilities);
            Assert.Equal(45m, list[1].mAssFinal);
            Assert.Equal(40m, bl.getBill_BalanceSheetDetails(new Bill_BalanceSheetML { assets = "Cash" }).mLiaFinal);

            // Only the closing figures move, asset final 150 to 175 and liability final 40 to 35,
            // with the opening figures resent unchanged.
            Assert.True(bl.updateBill_BalanceSheet(new Bill_BalanceSheetML { assets = "Cash", mAssYearBegin = 100m, mAssFinal = 175m,
                liabilities = "Short-term loans", mLiaYearBegin = 60m, mLiaFinal = 35m }));
            Bill_BalanceSheetML changed = bl.getBill_BalanceSheetDetails(new Bill_BalanceSheetML { assets = "Cash" });
            Assert.Equal(175m, changed.mAssFinal);
            Assert.Equal(35m, changed.mLiaFinal);

            Assert.True(bl.DeleteBill_BalanceSheet(new Bill_BalanceSheetML { assets = "Receivables" }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class ProfitLossProfitTests : CubeTest
    {
        [Fact]
        public void ProfitSubjectsAreAddedListedChangedAndDeleted()
        {
            ProfitLossProfitBL bl = new ProfitLossProfitBL();
            // dsign is the key, updateDate is held as a string, and only the JZ row sets
            // exeIYPeriod.
            Assert.True(bl.CreateProfitLossProfit(new ProfitLossProfitML { dsign = "JZ", ccode = "4103", updateDate = "2026-03-01", exeIYPeriod = "2026-03" }));
            Assert.True(bl.CreateProfitLossProfit(new ProfitLossProfitML { dsign = "ZZ", ccode = "4104", updateDate = "2026-03-02" }));

            var list = bl.getProfitLossProfitList(new ProfitLossProfitML(), FirstPage);
            Assert.Equal(new[] { "JZ", "ZZ" }, list.ConvertAll(p => p.dsign));
            Assert.Equal("4104", list[1].ccode);
            // Details takes a model and a where fragment: with an empty fragment the dsign on the
            // model selects the row, and with a null model the raw clause on ccode selects it
            // instead.
            Assert.Equal("2026-03-01", bl.getProfitLossProfitDetails(new ProfitLossProfitML { dsign = "JZ" }, "").updateDate);
            Assert.Equal("ZZ", bl.getProfitLossProfitDetails(null, "where ccode = '4104'").dsign);

            // Keyed by dsign, the update changes JZ's ccode from 4103 to 410301.
            Assert.True(bl.updateProfitLossProfit(new ProfitLossProfitML { dsign = "JZ", ccode = "410301", updateDate = "2026-04-01" }));
            Assert.Equal("410301", bl.getProfitLossProfitDetails(new ProfitLossProfitML { dsign = "JZ" }, "").ccode);

            Assert.True(bl.DeleteProfitLossProfit(new ProfitLossProfitML { dsign = "ZZ" }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class MoneyFormulaTests : CubeTest
    {
        [Fact]
        public void MoneyFormulasAreAddedListedChangedAndDeleted()
        {
            MoneyFormulaBL bl = new MoneyFormulaBL();
            // QM is inserted first with two parameters and FS second with one, so the rows carry
            // different parameter subsets.
            Assert.True(bl.CreateMoneyFormula(new MoneyFormulaML { formula = "QM", formulaName = "Closing balance", parameter1 = "1001", parameter2 = "2026" }));
            Assert.True(bl.CreateMoneyFormula(new MoneyFormulaML { formula = "FS", formulaName = "Amount incurred", parameter1 = "6001" }));

            var list = bl.getMoneyFormulaList(new MoneyFormulaML(), FirstPage);
            // The list is expected sorted by formula, FS before QM, not by insertion, so list[1]
            // is QM with its parameter2 set.
            Assert.Equal(new[] { "FS", "QM" }, list.ConvertAll(m => m.formula));
            Assert.Equal("2026", list[1].parameter2);
            Assert.Equal("Amount incurred", bl.getMoneyFormulaDetails(new MoneyFormulaML { formula = "FS" }).formulaName);

            // The update sends parameter1 and parameter3 but no parameter2, and the test checks
            // only the two fields it set.
            Assert.True(bl.updateMoneyFormula(new MoneyFormulaML { formula = "QM", formulaName = "Closing balance", parameter1 = "1002", parameter3 = "12" }));
            MoneyFormulaML changed = bl.getMoneyFormulaDetails(new MoneyFormulaML { formula = "QM" });
            Assert.Equal("1002", changed.parameter1);
            Assert.Equal("12", changed.parameter3);

            Assert.True(bl.DeleteMoneyFormula(new MoneyFormulaML { formula = "FS" }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class SystemStartTests : CubeTest
    {
        [Fact]
        public void SystemStartDatesAreAddedListedChangedAndDeleted()
        {
            SystemStartBL bl = new SystemStartBL();
            // The later date is inserted first, so the ascending list below shows the order comes
            // from dStartDate rather than insertion.
            Assert.True(bl.CreateSystemStart(new SystemStartML { dStartDate = new DateTime(2026, 2, 1) }));
            Assert.True(bl.CreateSystemStart(new SystemStartML { dStartDate = new DateTime(2026, 1, 1) }));

            var list = bl.getSystemStartList(new SystemStartML(), FirstPage);
            Assert.Equal(new[] { new DateTime(2026, 1, 1), new DateTime(2026, 2, 1) }, list.ConvertAll(s => s.dStartDate));
            // Deleting by dStartDate before updating leaves a single row, which the keyless
            // details and update calls that follow then address.
            Assert.True(bl.DeleteSystemStart(new SystemStartML { dStartDate = new DateTime(2026, 2, 1) }));
            Assert.Equal(new DateTime(2026, 1, 1), bl.getSystemStartDetails(new SystemStartML()).dStartDate);

            // The model carries only the new date, and the lone remaining row is expected to take
            // it.
            Assert.True(bl.updateSystemStart(new SystemStartML { dStartDate = new DateTime(2026, 4, 1) }));
            Assert.Equal(new DateTime(2026, 4, 1), bl.getSystemStartDetails(new SystemStartML()).dStartDate);
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class MultiColumnListTests : CubeTest
    {
        [Fact]
        public void MultiColumnListsAreAddedListedChangedAndDeleted()
        {
            MultiColumnListBL bl = new MultiColumnListBL();
            // M01 carries a remark and M02 does not; the update later rewrites both M01's name and
            // remark, keyed by cMultiCoCode.
            Assert.True(bl.CreateMultiColumnList(new MultiColumnListML { cMultiCoCode = "M01", cMultiName = "Expenses", ccode = "6602", cRemark = "monthly" }));
            Assert.True(bl.CreateMultiColumnList(new MultiColumnListML { cMultiCoCode = "M02", cMultiName = "Revenue", ccode = "6001" }));

            var list = bl.getMultiColumnListList(new MultiColumnListML(), FirstPage);
            Assert.Equal(new[] { "M01", "M02" }, list.ConvertAll(m => m.cMultiCoCode));
            Assert.Equal("Revenue", list[1].cMultiName);
            Assert.Equal("monthly", bl.getMultiColumnListDetails(new MultiColumnListML { cMultiCoCode = "M01" }).cRemark);

            Assert.True(bl.updateMultiColumnList(new MultiColumnListML { cMultiCoCode = "M01", cMultiName = "Admin expenses", ccode = "6602", cRemark = "yearly" }));
            MultiColumnListML changed = bl.getMultiColumnListDetails(new MultiColumnListML { cMultiCoCode = "M01" });
            Assert.Equal("Admin expenses", changed.cMultiName);
            Assert.Equal("yearly", changed.cRemark);

            Assert.True(bl.DeleteMultiColumnList(new MultiColumnListML { cMultiCoCode = "M02" }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class MultiColumnDetailTests : CubeTest
    {
        [Fact]
        public void MultiColumnDetailsAreAddedListedChangedAndDeleted()
        {
            MultiColumnDetailBL bl = new MultiColumnDetailBL();
            // Both detail rows belong to list M01 and start with opposite cDirection values, and
            // coutput is stored as a string.
            Assert.True(bl.CreateMultiColumnDetail(new MultiColumnDetailML { cMuDeCode = "C01", cMultiCoCode = "M01", cDirection = "借", ccode = "660201", coutput = "1" }));
            Assert.True(bl.CreateMultiColumnDetail(new MultiColumnDetailML { cMuDeCode = "C02", cMultiCoCode = "M01", cDirection = "贷", ccode = "660202", coutput = "0" }));

            var list = bl.getMultiColumnDetailList(new MultiColumnDetailML(), FirstPage);
            Assert.Equal(new[] { "C01", "C02" }, list.ConvertAll(m => m.cMuDeCode));
            Assert.Equal("贷", list[1].cDirection);
            Assert.Equal("660201", bl.getMultiColumnDetailDetails(new MultiColumnDetailML { cMuDeCode = "C01" }).ccode);

            // The update gives C01 the same direction as C02 and a new ccode, both read back
            // through cMuDeCode.
            Assert.True(bl.updateMultiColumnDetail(new MultiColumnDetailML { cMuDeCode = "C01", cMultiCoCode = "M01", cDirection = "贷", ccode = "660203", coutput = "1" }));
            MultiColumnDetailML changed = bl.getMultiColumnDetailDetails(new MultiColumnDetailML { cMuDeCode = "C01" });
            Assert.Equal("660203", changed.ccode);
            Assert.Equal("贷", changed.cDirection);

            Assert.True(bl.DeleteMultiColumnDetail(new MultiColumnDetailML { cMuDeCode = "C02" }));
            // The where fragment counts rows under M01, and 1 remains once C02 is deleted.
            Assert.Equal(1, bl.getCounts("where cMultiCoCode = 'M01'"));
            AssertNoErrorLogged();
        }
    }
}
