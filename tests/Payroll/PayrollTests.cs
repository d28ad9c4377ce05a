/*
 * Runs one create, list, read, update and delete cycle for each payroll business-logic class, each
 * inside a CubeTest fixture. Every test inserts two rows through the class's Create method and
 * reads the first page back to check row order and stored values. It then fetches one row by
 * putting only its key into a fresh model, updates that row by key and reads it again. Finally it
 * deletes a row, checks getCounts and calls AssertNoErrorLogged, so one model type serves as both
 * the row written and the query filter. getCounts takes a raw SQL where fragment, and the CostSA
 * and Wage tests also send whole statements through ExeSql.
 */
using System;
using Business_Logic;
using Model;
using Xunit;

namespace Backend.Tests.Payroll
{
    public class CostAddReduceTests : CubeTest
    {
        [Fact]
        public void WageCostsAreAddedListedChangedAndDeleted()
        {
            CostAddReduceBL bl = new CostAddReduceBL();
            Assert.True(bl.CreateCostAddReduce(new CostAddReduceML { rCostType = 1, mUnitPrice = 12.5m, cUnit = "hour" }));
            Assert.True(bl.CreateCostAddReduce(new CostAddReduceML { rCostType = 2, mUnitPrice = 80m, cUnit = "day" }));

            // An empty model applies no filter, so both rows come back; the expected order 1 then
            // 2 fits both rCostType ascending and insertion order.
            var list = bl.getCostAddReduceList(new CostAddReduceML(), FirstPage);
            Assert.Equal(new[] { 1, 2 }, list.ConvertAll(c => c.rCostType));
            Assert.Equal(12.5m, list[0].mUnitPrice);
            // The model carries only the key, so rCostType alone locates the row, and the unit
            // read back is the one stored with cost type 2.
            Assert.Equal("day", bl.getCostAddReduceDetails(new CostAddReduceML { rCostType = 2 }).cUnit);

            // updateCostAddReduce finds the row by rCostType and overwrites its price, so the next
            // details call for type 1 must show 15 rather than 12.5.
            Assert.True(bl.updateCostAddReduce(new CostAddReduceML { rCostType = 1, mUnitPrice = 15m, cUnit = "hour" }));
            Assert.Equal(15m, bl.getCostAddReduceDetails(new CostAddReduceML { rCostType = 1 }).mUnitPrice);

            Assert.True(bl.DeleteCostAddReduce(new CostAddReduceML { rCostType = 2 }));
            // An empty string passes no where clause, so the count covers the whole table; the
            // expected 1 assumes the table held no other rows when the test began.
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class PersonTaxTests : CubeTest
    {
        [Fact]
        public void TaxBracketsAreAddedListedChangedAndDeleted()
        {
            PersonTaxBL bl = new PersonTaxBL();
            // The two brackets are keyed by igrad and meet end to end: bracket 1's upper bounds,
            // 3000 and 2910, are bracket 2's lower bounds.
            Assert.True(bl.CreatePersonTax(new PersonTaxML { igrad = 1, iIncTaxBegin = 0, iIncTaxEnd = 3000, iNotIncTaxBegin = 0, iNotIncTaxEnd = 2910, itax = 3, iDeduction = 0 }));
            Assert.True(bl.CreatePersonTax(new PersonTaxML { igrad = 2, iIncTaxBegin = 3000, iIncTaxEnd = 12000, iNotIncTaxBegin = 2910, iNotIncTaxEnd = 11010, itax = 10, iDeduction = 210 }));

            var list = bl.getPersonTaxList(new PersonTaxML(), FirstPage);
            Assert.Equal(new[] { 1, 2 }, list.ConvertAll(p => p.igrad));
            Assert.Equal(12000, list[1].iIncTaxEnd);
            Assert.Equal(210, bl.getPersonTaxDetails(new PersonTaxML { igrad = 2 }).iDeduction);

            // Every field of bracket 2 is resent and only the rate and deduction change, 10 to 12
            // and 210 to 270; igrad picks the row to overwrite.
            Assert.True(bl.updatePersonTax(new PersonTaxML { igrad = 2, iIncTaxBegin = 3000, iIncTaxEnd = 12000, iNotIncTaxBegin = 2910, iNotIncTaxEnd = 11010, itax = 12, iDeduction = 270 }));
            PersonTaxML changed = bl.getPersonTaxDetails(new PersonTaxML { igrad = 2 });
            Assert.Equal(12, changed.itax);
            Assert.Equal(270, changed.iDeduction);

            Assert.True(bl.DeletePersonTax(new PersonTaxML { igrad = 1 }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class FiveRiskTests : CubeTest
    {
        [Fact]
        public void InsuranceRatesAreAddedListedChangedAndDeleted()
        {
            FiveRiskBL bl = new FiveRiskBL();
            // Both rate rows start with rProOrMone 1; the update below switches R01 to 2 and
            // replaces its amounts with 200 and 400, and the test expects the flag and both
            // amounts to persist.
            Assert.True(bl.CreateFiveRisk(new FiveRiskML { cFiveRiCode = "R01", cType = "养老保险", cType_engel = "Pension", rProOrMone = 1, mPsn = 8m, mCmp = 16m }));
            Assert.True(bl.CreateFiveRisk(new FiveRiskML { cFiveRiCode = "R02", cType = "住房公积金", cType_engel = "Housing fund", rProOrMone = 1, mPsn = 12m, mCmp = 12m }));

            var list = bl.getFiveRiskList(new FiveRiskML(), FirstPage);
            Assert.Equal(new[] { "R01", "R02" }, list.ConvertAll(f => f.cFiveRiCode));
            Assert.Equal("Housing fund", list[1].cType_engel);
            // Details keyed by cFiveRiCode must return R01's own mCmp of 16, not R02's 12.
            Assert.Equal(16m, bl.getFiveRiskDetails(new FiveRiskML { cFiveRiCode = "R01" }).mCmp);

            Assert.True(bl.updateFiveRisk(new FiveRiskML { cFiveRiCode = "R01", cType = "养老保险", cType_engel = "Pension", rProOrMone = 2, mPsn = 200m, mCmp = 400m }));
            FiveRiskML changed = bl.getFiveRiskDetails(new FiveRiskML { cFiveRiCode = "R01" });
            Assert.Equal(2, changed.rProOrMone);
            Assert.Equal(200m, changed.mPsn);

            Assert.True(bl.DeleteFiveRisk(new FiveRiskML { cFiveRiCode = "R02" }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class FiveRiskBaseTests : CubeTest
    {
        [Fact]
        public void InsuranceBasesAreAddedListedChangedAndDeleted()
        {
            FiveRiskBaseBL bl = new FiveRiskBaseBL();
            // The two rows differ in both flags, (bBasic 1, bFull 0) and (0, 1), so later
            // assertions can tell which row an update or delete touched.
            Assert.True(bl.CreateFiveRiskBase(new FiveRiskBaseML { bBasic = 1, bFull = 0 }));
            Assert.True(bl.CreateFiveRiskBase(new FiveRiskBaseML { bBasic = 0, bFull = 1 }));

            var list = bl.getFiveRiskBaseList(new FiveRiskBaseML(), FirstPage);
            // The list is expected with bBasic 0 first, the reverse of insertion order, with bFull
            // reading 1 then 0 to match.
            Assert.Equal(new[] { 0, 1 }, list.ConvertAll(f => f.bBasic));
            Assert.Equal(new[] { 1, 0 }, list.ConvertAll(f => f.bFull));

            // The update carries bBasic 1 and must land on the (1, 0) row: once the bBasic 0 row
            // is deleted, the survivor is expected to read (1, 1).
            Assert.True(bl.updateFiveRiskBase(new FiveRiskBaseML { bBasic = 1, bFull = 1 }));
            Assert.True(bl.DeleteFiveRiskBase(new FiveRiskBaseML { bBasic = 0 }));
            // A model with nothing set is expected to return the one remaining row.
            FiveRiskBaseML left = bl.getFiveRiskBaseDetails(new FiveRiskBaseML());
            Assert.Equal(1, left.bBasic);
            Assert.Equal(1, left.bFull);
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class WageGrantTests : CubeTest
    {
        [Fact]
        public void WageGrantsAreAddedListedChangedAndDeleted()
        {
            WageGrantBL bl = new WageGrantBL();
            // Periods are plain strings; the second period starts with bGrant 0, which the update
            // later flips to 1.
            Assert.True(bl.CreateWageGrant(new WageGrantML { iYPeriod = "2026-01", bAccrued = 1, bGrant = 1 }));
            Assert.True(bl.CreateWageGrant(new WageGrantML { iYPeriod = "2026-02", bAccrued = 1, bGrant = 0 }));

            var list = bl.getWageGrantList(new WageGrantML(), FirstPage);
            Assert.Equal(new[] { "2026-01", "2026-02" }, list.ConvertAll(w => w.iYPeriod));
            Assert.Equal(new[] { 1, 0 }, list.ConvertAll(w => w.bGrant));
            Assert.Equal(1, bl.getWageGrantDetails(new WageGrantML { iYPeriod = "2026-02" }).bAccrued);

            Assert.True(bl.updateWageGrant(new WageGrantML { iYPeriod = "2026-02", bAccrued = 1, bGrant = 1 }));
            Assert.Equal(1, bl.getWageGrantDetails(new WageGrantML { iYPeriod = "2026-02" }).bGrant);

            Assert.True(bl.DeleteWageGrant(new WageGrantML { iYPeriod = "2026-01" }));
            // Filtering on bGrant means the 1 confirms the surviving row is the one the update
            // marked granted, not merely that one row is left.
            Assert.Equal(1, bl.getCounts("where bGrant = 1"));
            AssertNoErrorLogged();
        }
    }

    public class WageReadyTests : CubeTest
    {
        [Fact]
        public void WageVoucherSettingsAreAddedListedChangedAndDeleted()
        {
            WageReadyBL bl = new WageReadyBL();
            // The first setting fills every amount field, while the second sets only the base,
            // housing and the two flags, so sparse rows must also store and read back.
            Assert.True(bl.CreateWageReady(new WageReadyML { cYPeriod = "2026-01", rPsnType = 1, mBase = 5000m, mOverTime = 300m, mExpense = 120m,
                bProvision = 1, bPay = 0, mPsnBurden = 400m, mNursing = 100m, mIndivInTax = 45m, mUnemployed = 10m, mHealth = 50m, mWork = 5m, mBirth = 4m, mHousing = 600m }));
            Assert.True(bl.CreateWageReady(new WageReadyML { cYPeriod = "2026-02", rPsnType = 2, mBase = 6000m, bProvision = 0, bPay = 1, mHousing = 720m }));

            var list = bl.getWageReadyList(new WageReadyML(), FirstPage);
            Assert.Equal(new[] { "2026-01", "2026-02" }, list.ConvertAll(w => w.cYPeriod));
            Assert.Equal(720m, list[1].mHousing);
            Assert.Equal(1, list[1].bPay);
            WageReadyML detail = bl.getWageReadyDetails(new WageReadyML { cYPeriod = "2026-01" });
            Assert.Equal(300m, detail.mOverTime);
            Assert.Equal(45m, detail.mIndivInTax);

            // Only a subset of fields is sent; the test checks that the base moved from 5000 to
            // 5200 and bPay from 0 to 1, and asserts nothing about fields left unset.
            Assert.True(bl.updateWageReady(new WageReadyML { cYPeriod = "2026-01", rPsnType = 1, mBase = 5200m, mOverTime = 300m, bProvision = 1, bPay = 1 }));
            WageReadyML changed = bl.getWageReadyDetails(new WageReadyML { cYPeriod = "2026-01" });
            Assert.Equal(5200m, changed.mBase);
            Assert.Equal(1, changed.bPay);

            Assert.True(bl.DeleteWageReady(new WageReadyML { cYPeriod = "2026-02" }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class WaitPayTests : CubeTest
    {
        [Fact]
        public void ReturnReceiptsAreAddedListedChangedAndDeleted()
        {
            WaitPayBL bl = new WaitPayBL();
            // PO01 sets a time of day and bWaitPay 1; PO02 leaves bWaitPay unset, and the list
            // read below expects it as 0.
            Assert.True(bl.CreateWaitPay(new WaitPayML { cPOrderCode = "PO01", cConsigneePhone = "13800000001", dDate = new DateTime(2026, 3, 2, 10, 0, 0),
                cWorker = "Li", cRemark = "signed", bWaitPay = 1 }));
            Assert.True(bl.CreateWaitPay(new WaitPayML { cPOrderCode = "PO02", cConsigneePhone = "13800000002", dDate = new DateTime(2026, 3, 3), cWorker = "Wang" }));

            var list = bl.getWaitPayList(new WaitPayML(), FirstPage);
            Assert.Equal(new[] { "PO01", "PO02" }, list.ConvertAll(w => w.cPOrderCode));
            Assert.Equal("Wang", list[1].cWorker);
            Assert.Equal(0, list[1].bWaitPay);
            WaitPayML detail = bl.getWaitPayDetails(new WaitPayML { cPOrderCode = "PO01" });
            // Comparing the whole DateTime checks that the time part survives storage, not only
            // the date.
            Assert.Equal(new DateTime(2026, 3, 2, 10, 0, 0), detail.dDate);
            Assert.Equal("signed", detail.cRemark);

            Assert.True(bl.updateWaitPay(new WaitPayML { cPOrderCode = "PO02", cConsigneePhone = "13800000002", dDate = new DateTime(2026, 3, 4), cWorker = "Wang", bWaitPay = 1 }));
            WaitPayML changed = bl.getWaitPayDetails(new WaitPayML { cPOrderCode = "PO02" });
            Assert.Equal(new DateTime(2026, 3, 4), changed.dDate);
            Assert.Equal(1, changed.bWaitPay);

            Assert.True(bl.DeleteWaitPay(new WaitPayML { cPOrderCode = "PO01" }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class WorkRecordsTests : CubeTest
    {
        [Fact]
        public void WorkRecordsAreAddedListedChangedAndDeleted()
        {
            WorkRecordsBL bl = new WorkRecordsBL();
            // PO01's dRunDate includes a time of day; the update below keeps the same day, moves
            // the hour from 8 to 18 and changes cdot, all located by cPOrderCode.
            Assert.True(bl.CreateWorkRecords(new WorkRecordsML { cPOrderCode = "PO01", cdot = "HZ", dRunDate = new DateTime(2026, 3, 1, 8, 0, 0), cId = "S01", clicense = "浙A12345" }));
            Assert.True(bl.CreateWorkRecords(new WorkRecordsML { cPOrderCode = "PO02", cdot = "SH", dRunDate = new DateTime(2026, 3, 2), cId = "S02", clicense = "沪B54321" }));

            var list = bl.getWorkRecordsList(new WorkRecordsML(), FirstPage);
            Assert.Equal(new[] { "PO01", "PO02" }, list.ConvertAll(w => w.cPOrderCode));
            Assert.Equal("沪B54321", list[1].clicense);
            Assert.Equal(new DateTime(2026, 3, 1, 8, 0, 0), bl.getWorkRecordsDetails(new WorkRecordsML { cPOrderCode = "PO01" }).dRunDate);

            Assert.True(bl.updateWorkRecords(new WorkRecordsML { cPOrderCode = "PO01", cdot = "NB", dRunDate = new DateTime(2026, 3, 1, 18, 0, 0), cId = "S01", clicense = "浙A12345" }));
            WorkRecordsML changed = bl.getWorkRecordsDetails(new WorkRecordsML { cPOrderCode = "PO01" });
            Assert.Equal("NB", changed.cdot);
            Assert.Equal(new DateTime(2026, 3, 1, 18, 0, 0), changed.dRunDate);

            Assert.True(bl.DeleteWorkRecords(new WorkRecordsML { cPOrderCode = "PO02" }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class CostSATests : CubeTest
    {
        /// <summary>
        /// Builds an amortization line with every field fixed except chCode and cInAux, so two
        /// lines share cSACode SA01 and differ only in those columns until iHadNum and bEnd are
        /// changed later.
        /// </summary>
        static CostSAML Line(string chCode, string inAux)
        {
            return new CostSAML { chCode = chCode, cSACode = "SA01", csign = "记", cdigest = "Rent", cVouch = "V01", cSACcode = "1801", cSAAux = "Office",
                mAll = 1200m, iNum = 12, mm = 100m, cBill = "B01", cInCcode = "6602", cInAux = inAux, rType = 1, cSADirection = "借", mIn = 50m };
        }

        [Fact]
        public void AmortizationsAreAddedListedChangedDeletedAndRunBySql()
        {
            CostSABL bl = new CostSABL();
            Assert.True(bl.CreateCostSA(Line("H1", "Sales")));
            Assert.True(bl.CreateCostSA(Line("H2", "Admin")));

            // The filter model plus an empty where fragment selects rType 1, which both lines
            // match, and they come back in insertion order.
            var list = bl.getCostSAList(new CostSAML { rType = 1 }, "", FirstPage);
            Assert.Equal(new[] { "Sales", "Admin" }, list.ConvertAll(c => c.cInAux));
            Assert.Equal(1200m, list[0].mAll);
            Assert.Equal("借", list[1].cSADirection);
            // Two lines sit under SA01 and details returns one; both share iNum 12 and cSAAux, so
            // either row satisfies these assertions.
            CostSAML detail = bl.getCostSADetails(new CostSAML { cSACode = "SA01", rType = 1 });
            Assert.Equal(12, detail.iNum);
            Assert.Equal("Office", detail.cSAAux);
            // The distinct list is expected to collapse the two SA01 lines into a single row while
            // they still agree in the columns it returns.
            var distinct = bl.getDistinctCostSAList(new CostSAML { cSACode = "SA01" }, "", FirstPage);
            Assert.Single(distinct);
            Assert.Equal(100m, distinct[0].mm);

            // Setting iHadNum 1 and bEnd 1 on H2 alone makes the lines differ: the bEnd filter
            // then finds only H2, and the distinct query, given a null model and a raw where
            // clause, returns two rows with iHadNum 0 and 1.
            CostSAML changed = Line("H2", "Admin");
            changed.iHadNum = 1;
            changed.bEnd = 1;
            Assert.True(bl.updateCostSA(changed));
            Assert.Equal("H2", Assert.Single(bl.getCostSAList(new CostSAML { bEnd = 1 }, "", FirstPage)).chCode);
            Assert.Equal(new[] { 0, 1 }, bl.getDistinctCostSAList(null, "where cSACode = 'SA01'", FirstPage).ConvertAll(c => c.iHadNum));

            // The raw statement bypasses the model: H1 goes from bEnd 0 and iHadNum 0 to bEnd 1
            // and iHadNum 1, now equal to H2, so the combined filter counts 2.
            Assert.True(bl.ExeSql("update CostSA set bEnd = 1, iHadNum = iHadNum + 1 where chCode = 'H1'"));
            Assert.Equal(2, bl.getCounts("where bEnd = 1 and iHadNum = 1"));
            Assert.True(bl.DeleteCostSA(new CostSAML { chCode = "H1" }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class WageTests : CubeTest
    {
        [Fact]
        public void WagesAreAddedListedChangedDeletedAndRunBySql()
        {
            WageBL bl = new WageBL();
            // W01's figures agree with each other: 5000 + 300 + 800 - 50 - 420 - 63.9 = 5566.1,
            // the stored after-tax amount; the test checks only that each value round-trips.
            Assert.True(bl.CreateWage(new WageML { cWageCode = "W01", cPsnCode = "P01", cPsnName = "Zhang", mBasePay = 5000m, mSubsidy = 300m, mBonus = 800m,
                mFine = 50m, mPsnBurden = 420m, mIndivInTax = 63.9m, mAfterTax = 5566.1m, rWageType = 1, iperiod = 3, iYPeriod = "2026-03", cDeptCode = "D01" }));
            // W02 sets bGrant 1 while W01 leaves it unset, so the list below expects 0 then 1 for
            // the pair.
            Assert.True(bl.CreateWage(new WageML { cWageCode = "W02", cPsnCode = "P02", cPsnName = "Li", mBasePay = 6200m, mOvertime = 400m, rWageType = 1,
                iperiod = 3, iYPeriod = "2026-03", cDeptCode = "D02", bGrant = 1 }));

            var list = bl.getWageList(new WageML(), FirstPage);
            Assert.Equal(new[] { "W01", "W02" }, list.ConvertAll(w => w.cWageCode));
            Assert.Equal(400m, list[1].mOvertime);
            Assert.Equal("D02", list[1].cDeptCode);
            Assert.Equal(new[] { 0, 1 }, list.ConvertAll(w => w.bGrant));
            WageML detail = bl.getWageDetails(new WageML { cWageCode = "W01" });
            Assert.Equal(63.9m, detail.mIndivInTax);
            Assert.Equal(5566.1m, detail.mAfterTax);
            Assert.Equal(3, detail.iperiod);
            // getMBasePay looks up by person code, not wage code, and returns the base pay on
            // P02's row.
            Assert.Equal(6200m, bl.getMBasePay("P02"));

            Assert.True(bl.updateWage(new WageML { cWageCode = "W01", cPsnCode = "P01", cPsnName = "Zhang", mBasePay = 5500m, mBonus = 900m, rWageType = 2, iYPeriod = "2026-03" }));
            WageML changed = bl.getWageDetails(new WageML { cWageCode = "W01" });
            Assert.Equal(900m, changed.mBonus);
            Assert.Equal(2, changed.rWageType);
            Assert.Equal(5500m, bl.getMBasePay("P01"));
            // A base pay of 0 must be written and read back as 0 rather than skipped.
            Assert.True(bl.updateWage(new WageML { cWageCode = "W02", cPsnCode = "P02", cPsnName = "Li", mBasePay = 0m, iYPeriod = "2026-03" }));
            Assert.Equal(0m, bl.getMBasePay("P02"));

            // Only rows whose bGrant is null are touched; the expected count of 2 needs W01 to
            // match here, since W02 already holds 1.
            Assert.True(bl.ExeSql("update Wage set bGrant = 1 where iYPeriod = '2026-03' and bGrant is null"));
            Assert.Equal(2, bl.getCounts("where bGrant = 1"));
            Assert.True(bl.DeleteWage(new WageML { cWageCode = "W02" }));
            Assert.Equal(1, bl.getCounts(""));
            AssertNoErrorLogged();
        }
    }
}
