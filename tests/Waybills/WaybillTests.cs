/*
 * Exercises the waybill business classes against the database that the CubeTest base prepares.
 * Each test builds a few rows through one BL class, then reads them back through list, detail or
 * count calls, changes one row, deletes another and ends with AssertNoErrorLogged. Later steps in
 * a test rely on the rows made by earlier steps in the same method, so the statement order
 * matters. Filters go in as raw SQL where-clauses, and an empty string means no filter. Create,
 * update and delete calls that take an ML model are expected to return true, while Save and Update
 * calls that take a _Model class are expected to return 0.
 */
using System;
using System.Linq;
using Business_Logic;
using Data_access;
using Model;
using Xunit;

namespace Backend.Tests.Waybills
{
    /// <summary>
    /// Holds one fixed timestamp shared by every test, so dates written and read back can be
    /// compared exactly and offsets such as AddDays(2) give predictable values.
    /// </summary>
    static class Day
    {
        /// <summary>
        /// The value includes a time of day, so the equality checks on read-back dates also prove
        /// that the time part survives storage.
        /// </summary>
        public static readonly DateTime One = new DateTime(2026, 3, 1, 9, 30, 0);
    }

    /// <summary>
    /// Covers the basic lifecycle of waybills through PrintOrderBL: create two orders, list and
    /// filter them, read one in detail, update it, delete the other and count what is left.
    /// </summary>
    public class PrintOrderTests : CubeTest
    {
        [Fact]
        public void WaybillsAreAddedListedChangedAndDeleted()
        {
            // A fresh BL object is enough; no setup call is made before CreatePrintOrder.
            PrintOrderBL orders = new PrintOrderBL();
            // The first order fills most columns so the later list and detail assertions can check
            // that each one round-trips. The money fields use decimals with a fractional part,
            // such as 120.5m, to show that scale is kept.
            Assert.True(orders.CreatePrintOrder(new PrintOrderML { cPOrderCode = "P001", cConsignee = "Wang", cConsigneePhone = "138", mFreight = 120.5m,
                mPaidFreight = 20m, rPayType = 1, dCongiDate = Day.One, cStartDot = "HZ", cEndDot = "SH", cCurrentDot = "HZ", iNumber = 3,
                dWeight = 12.5m, mdfxf = true, contractualCustomer = 2, cMakeDate = Day.One, waybillState = 1, cVenCode = "V1", cCusCode = "C001", mgbf = 5m }));
            // The second order sets only a few fields and is dated a day later, which is what the
            // ordering assertion below relies on.
            Assert.True(orders.CreatePrintOrder(new PrintOrderML { cPOrderCode = "P002", cConsignee = "Li", mFreight = 80m, dCongiDate = Day.One.AddDays(1),
                cStartDot = "HZ", cEndDot = "BJ", cCurrentDot = "HZ" }));

            // An empty model, an empty where-clause and the first page return every order.
            var list = orders.getPrintOrderList(new PrintOrderML(), "", FirstPage);
            // The orders are expected newest first: P002, with the later dCongiDate, comes before
            // P001. Because of this, list[1] below is P001.
            Assert.Equal(new[] { "P002", "P001" }, list.ConvertAll(p => p.cPOrderCode));
            Assert.Equal(120.5m, list[1].mFreight);
            // The order was created with iNumber 3, and the list reports that figure in iStock.
            Assert.Equal(3, list[1].iStock);
            Assert.True(list[1].mdfxf);
            Assert.Equal(2, list[1].contractualCustomer);
            Assert.Equal("V1", list[1].cVenCode);
            // A model with only cPOrderCode set acts as a filter, and it narrows the list to that
            // one order.
            Assert.Single(orders.getPrintOrderList(new PrintOrderML { cPOrderCode = "P002" }, "", FirstPage));

            // Details are looked up by the cPOrderCode carried in the model passed in.
            PrintOrderML detail = orders.getPrintOrderDetails(new PrintOrderML { cPOrderCode = "P001" });
            Assert.Equal("Wang", detail.cConsignee);
            Assert.Equal(Day.One, detail.dCongiDate);
            Assert.Equal(12.5m, detail.dWeight);
            Assert.Equal(5m, detail.mgbf);
            Assert.Equal(1, detail.waybillState);
            // cMakeDate was set on create, so it must come back as a real date and not the
            // DateTime default.
            Assert.NotEqual(DateTime.MinValue, detail.cMakeDate);

            // The fetched detail object is edited in place and passed back whole, so every field
            // not touched here is written back with the value it was read with.
            detail.cConsignee = "Wang Wei";
            detail.mFreight = 150m;
            Assert.True(orders.updatePrintOrder(detail));
            detail = orders.getPrintOrderDetails(new PrintOrderML { cPOrderCode = "P001" });
            Assert.Equal("Wang Wei", detail.cConsignee);
            Assert.Equal(150m, detail.mFreight);
            // cEndDot was not edited, and it must survive the update unchanged.
            Assert.Equal("SH", detail.cEndDot);

            // Deletion is keyed by cPOrderCode alone.
            Assert.True(orders.DeletePrintOrder(new PrintOrderML { cPOrderCode = "P002" }));
            // getCounts takes a raw where-clause: an empty one counts every order, and only P001
            // remains after the delete.
            Assert.Equal(1, orders.getCounts(""));
            // P001 ends at SH, so filtering on that column still finds it.
            Assert.Equal(1, orders.getCounts("where cEndDot = 'SH'"));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers the PrintOrderBL calls beyond plain create, read, update and delete: single-column
    /// updates, state changes, readiness counts, revoking a transfer, bill listing and raw SQL.
    /// </summary>
    public class PrintOrderCallsTests : CubeTest
    {
        [Fact]
        public void WaybillStatesTransfersAndQueriesWork()
        {
            PrintOrderBL orders = new PrintOrderBL();
            // P001 uses rPayType 3, the value the bad-debt filter below selects on; P002 uses 1
            // and so stays out of that list.
            orders.CreatePrintOrder(new PrintOrderML { cPOrderCode = "P001", cConsignee = "Wang", mFreight = 120m, rPayType = 3, dCongiDate = Day.One,
                cStartDot = "HZ", cEndDot = "SH", cCurrentDot = "HZ" });
            orders.CreatePrintOrder(new PrintOrderML { cPOrderCode = "P002", cConsignee = "Li", mFreight = 80m, rPayType = 1, dCongiDate = Day.One,
                cStartDot = "HZ", cEndDot = "BJ", cCurrentDot = "HZ" });
            // A stowage row for P001 at dot HZ is needed by getReadyStoCounts and by the
            // Stowage-qualified bill query further down.
            new StowageBL().CreateStowage(new StowageML { cDotOperCode = "D1", cPOrderCode = "P001", cOperDot = "HZ", bArrival = 1, bSto = 2 });

            // updatePro writes one named column for the order given by the third argument, and the
            // value is passed as text.
            Assert.True(orders.updatePro("cPayTypeName", "月结", "P001"));
            // The bad-debt list takes its filter as a raw where-clause plus a page.
            var badDebt = orders.getPOListForBadDebt("where rPayType = 3", FirstPage);
            Assert.Equal("P001", Assert.Single(badDebt).cPOrderCode);
            // On bad-debt rows the assertion expects the text just written to cPayTypeName to come
            // back in cConsignee.
            Assert.Equal("月结", badDebt[0].cConsignee);
            Assert.Equal(120m, badDebt[0].mFreight);

            // The second argument selects which state to set: 1 writes waybillState and 2 writes
            // transportState, as the detail checks below confirm.
            Assert.True(orders.updateState("P001", 1, 4));
            Assert.True(orders.updateState("P001", 2, 5));
            // An unknown order code makes updateState return false instead of throwing.
            Assert.False(orders.updateState("P404", 1, 4));
            PrintOrderML detail = orders.getPrintOrderDetails(new PrintOrderML { cPOrderCode = "P001" });
            Assert.Equal(4, detail.waybillState);
            Assert.Equal(5, detail.transportState);

            // Before the flags are set, no order counts as ready at HZ, even though the stowage
            // row exists.
            Assert.Equal(0, orders.getReadyStoCounts("HZ"));
            // Only after both bend and bSupplier are set to "2" does P001 become ready. The count
            // is per dot, so HZ gives 1 and SH gives 0.
            orders.updatePro("bend", "2", "P001");
            orders.updatePro("bSupplier", "2", "P001");
            Assert.Equal(1, orders.getReadyStoCounts("HZ"));
            Assert.Equal(0, orders.getReadyStoCounts("SH"));

            // The transfer flag and worker are set first so that RevokeTransport has something to
            // reset.
            orders.updatePro("bTransferSend", "1", "P001");
            orders.updatePro("cTransferSendWorker", "Zhao", "P001");
            // The revoke identifies the order by cPOrderCode together with cCurrentDot.
            Assert.True(orders.RevokeTransport(new PrintOrderML { cPOrderCode = "P001", cCurrentDot = "HZ" }));
            // After the revoke, the test expects exactly one order to match bTransferSend 0 with a
            // null cTransferSendWorker.
            Assert.Equal(1, orders.getCounts("where bTransferSend = 0 and cTransferSendWorker is null"));

            // getcEndDot returns the destination dot of a single order as a plain string.
            Assert.Equal("SH", orders.getcEndDot("P001"));

            // The filter names the Stowage table, so the bill query must join stowage rows. Only
            // P001 has one, which is why a single row comes back.
            var bill = orders.getPrintOrderListForBill("where Stowage.cOperDot = 'HZ'");
            Assert.Equal("P001", Assert.Single(bill).cPOrderCode);
            Assert.Equal("Wang", bill[0].cConsignee);
            Assert.Equal("SH", bill[0].cEndDot);

            // exeSql runs the given statement as is and returns true on success. Here it changes
            // P002 only, because only P002 ends at BJ.
            Assert.True(orders.exeSql("update PrintOrder set cRemark1 = 'urgent' where cEndDot = 'BJ'"));
            Assert.Equal("urgent", orders.getPrintOrderDetails(new PrintOrderML { cPOrderCode = "P002" }).cRemark1);
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers the goods lines of a waybill, where each line has its own cPrintsOrder key under a
    /// parent cPOrderCode.
    /// </summary>
    public class PrintOrdersTests : CubeTest
    {
        [Fact]
        public void GoodsLinesAreAddedListedChangedAndDeleted()
        {
            PrintOrdersBL lines = new PrintOrdersBL();
            // The first line fills the weight, insured value and return count so they can be
            // checked after the read-back.
            Assert.True(lines.CreatePrintOrders(new PrintOrdersML { cPrintsOrder = "S1", cPOrderCode = "P001", inid = 1, cProName = "Tea", iNumber = 4,
                dWeight = 8.5m, cPacking = "Box", cInsured = 300m, iReturnNumber = 1 }));
            Assert.True(lines.CreatePrintOrders(new PrintOrdersML { cPrintsOrder = "S2", cPOrderCode = "P001", inid = 2, cProName = "Silk", iNumber = 2 }));

            // A null model is accepted when the filter is given only as a where-clause. The lines
            // come back in S1, S2 order, so list[0] is S1.
            var list = lines.getPrintOrdersList(null, "where cPOrderCode = 'P001'", FirstPage);
            Assert.Equal(new[] { "S1", "S2" }, list.ConvertAll(l => l.cPrintsOrder));
            Assert.Equal(8.5m, list[0].dWeight);
            Assert.Equal(1, list[0].iReturnNumber);
            // A model with only cPrintsOrder set filters down to that single line.
            Assert.Single(lines.getPrintOrdersList(new PrintOrdersML { cPrintsOrder = "S2" }, "", FirstPage));

            // Details take both a model key and an extra where-clause, which is empty here.
            PrintOrdersML detail = lines.getPrintOrdersDetails(new PrintOrdersML { cPrintsOrder = "S1" }, "");
            Assert.Equal("Tea", detail.cProName);
            Assert.Equal(300m, detail.cInsured);
            // Only iNumber changes; the rest of the detail object is written back as it was read.
            detail.iNumber = 5;
            Assert.True(lines.updatePrintOrders(detail));
            Assert.Equal(5, lines.getPrintOrdersDetails(new PrintOrdersML { cPrintsOrder = "S1" }, "").iNumber);

            // DeletePrintOrders takes a raw where-clause rather than a model, so its reach depends
            // entirely on that clause.
            Assert.True(lines.DeletePrintOrders("where cPrintsOrder = 'S2'"));
            Assert.Equal(1, lines.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers stowage rows, which the calls below identify by the pair of cPOrderCode and cOperDot.
    /// </summary>
    public class StowageTests : CubeTest
    {
        [Fact]
        public void StowageIsAddedListedChangedAndDeleted()
        {
            StowageBL stowage = new StowageBL();
            // The first row fills the driver, dates, arrival and weight fields for the read-back
            // checks.
            Assert.True(stowage.CreateStowage(new StowageML { cDotOperCode = "D1", cPOrderCode = "P001", cOperDot = "HZ", bOwn = 1, cDriver = "Zhao",
                clicense = "ZJ-A1", dStoDate = Day.One, bArrival = 1, dArrivalDate = Day.One, iArrivalNum = 3, dWeight = 9.5m, cNextDot = "SH" }));
            Assert.True(stowage.CreateStowage(new StowageML { cDotOperCode = "D1", cPOrderCode = "P002", cOperDot = "HZ", clicense = "ZJ-A2" }));

            // Filtering on cDotOperCode D1 matches both rows.
            var list = stowage.getStowageList(new StowageML { cDotOperCode = "D1" }, "", FirstPage);
            Assert.Equal(2, list.Count);
            Assert.Single(stowage.getStowageList(new StowageML { clicense = "ZJ-A2" }, "", FirstPage));
            // A detail lookup needs both the order code and the operating dot to pick out one row.
            StowageML detail = stowage.getStowageDetails(new StowageML { cPOrderCode = "P001", cOperDot = "HZ" }, "");
            Assert.Equal("Zhao", detail.cDriver);
            Assert.Equal(Day.One, detail.dStoDate);
            Assert.Equal(3, detail.iArrivalNum);
            Assert.Equal(1, detail.bArrival);
            Assert.Equal(9.5m, detail.dWeight);

            // Two text fields are changed on the fetched object before it is saved back whole.
            detail.cDriver = "Qian";
            detail.cStoWorker = "Sun";
            Assert.True(stowage.updateStowage(detail));
            detail = stowage.getStowageDetails(new StowageML { cPOrderCode = "P001", cOperDot = "HZ" }, "");
            Assert.Equal("Qian", detail.cDriver);
            Assert.Equal("Sun", detail.cStoWorker);
            // The second row's licence is unchanged, which shows the update touched only the
            // P001/HZ row.
            Assert.Equal("ZJ-A2", stowage.getStowageDetails(new StowageML { cPOrderCode = "P002", cOperDot = "HZ" }, "").clicense);

            // Deletion also uses the order code and dot pair, plus an optional where-clause that
            // is empty here.
            Assert.True(stowage.DeleteStowage(new StowageML { cPOrderCode = "P002", cOperDot = "HZ" }, ""));
            Assert.Equal(1, stowage.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers revoking a vehicle assignment, revoking a departure, and finding the latest date for
    /// an operating group.
    /// </summary>
    public class StowageCallsTests : CubeTest
    {
        [Fact]
        public void StowageIsRevokedAndItsLatestArrivalFound()
        {
            StowageBL stowage = new StowageBL();
            // P001 starts out assigned and departed, so both revokes below have fields to clear.
            stowage.CreateStowage(new StowageML { cDotOperCode = "D1", cPOrderCode = "P001", cOperDot = "HZ", bOwn = 1, cDriver = "Zhao", clicense = "ZJ-A1",
                dStoDate = Day.One, bSto = 1, bStart = 1, cStartBatch = "B1", dStartDate = Day.One, dArrivalDate = Day.One });
            // P002 has a later dArrivalDate, two days after Day.One, and this makes it the maximum
            // returned at the end.
            stowage.CreateStowage(new StowageML { cDotOperCode = "D1", cPOrderCode = "P002", cOperDot = "HZ", bStart = 1, dArrivalDate = Day.One.AddDays(2) });

            // RevokeAppoint is expected to reset bOwn to 0, set cDriver to an empty string and set
            // dStoDate to DateTime.MinValue.
            Assert.True(stowage.RevokeAppoint(new StowageML { cPOrderCode = "P001", cOperDot = "HZ" }));
            StowageML detail = stowage.getStowageDetails(new StowageML { cPOrderCode = "P001", cOperDot = "HZ" }, "");
            Assert.Equal(0, detail.bOwn);
            Assert.Equal("", detail.cDriver);
            Assert.Equal(DateTime.MinValue, detail.dStoDate);
            // After the revoke, exactly one row is expected to have bSto 0.
            Assert.Equal(1, stowage.getCounts("where bSto = 0"));

            // RevokeStart clears cStartBatch and dStartDate, and after it exactly one row is
            // expected to have bStart 2.
            Assert.True(stowage.RevokeStart(new StowageML { cPOrderCode = "P001", cOperDot = "HZ" }));
            detail = stowage.getStowageDetails(new StowageML { cPOrderCode = "P001", cOperDot = "HZ" }, "");
            Assert.Equal("", detail.cStartBatch);
            Assert.Equal(DateTime.MinValue, detail.dStartDate);
            Assert.Equal(1, stowage.getCounts("where bStart = 2"));

            // The result is converted with Convert.ToDateTime, so it comes back untyped. For D1 it
            // equals P002's dArrivalDate: of Day.One and Day.One plus two days, the later one
            // wins.
            Assert.Equal(Day.One.AddDays(2), Convert.ToDateTime(stowage.getStowageMaxStartDate("D1")));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers loading lines within a departure batch, identified by cStartBatch and the order code.
    /// </summary>
    public class ShippingTests : CubeTest
    {
        [Fact]
        public void ShippingLinesAreSavedListedChangedAndDeleted()
        {
            ShippingBL shipping = new ShippingBL();
            // Save returns 0 on success, and the same holds for UpdateShipping below.
            Assert.Equal(0, shipping.SaveShipping(new Shipping_Model { cStartBatch = "B1", cPOrderCode = "P001", LoadingNumber = 5, ScanningNumber = 4,
                AddTime = Day.One, DealMan = "Zhao" }));
            Assert.Equal(0, shipping.SaveShipping(new Shipping_Model { cStartBatch = "B1", cPOrderCode = "P002", LoadingNumber = 2, AddTime = Day.One }));

            var list = shipping.GetShippingList("where cStartBatch = 'B1'");
            // The rows are expected newest first, so P001 is at list[1].
            Assert.Equal(new[] { "P002", "P001" }, list.ConvertAll(s => s.cPOrderCode));
            Assert.Equal(4, list[1].ScanningNumber);
            Assert.Equal(Day.One, list[1].AddTime);

            // The listed object is changed and passed back whole. It carries its ID, which the
            // update relies on.
            Shipping_Model line = list[1];
            line.ActualNumber = 5;
            line.Remark = "checked";
            Assert.Equal(0, shipping.UpdateShipping(line));
            Shipping_Model changed = shipping.GetShippingList("where cPOrderCode = 'P001'").Single();
            Assert.Equal(5, changed.ActualNumber);
            Assert.Equal("checked", changed.Remark);

            // Deletion is by the numeric ID of the row read from the list; list[0] is P002.
            shipping.DeleteShipping(list[0].ID);
            Assert.Single(shipping.GetShippingList(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers departure batches and the per-vehicle sum query built on them.
    /// </summary>
    public class ShippingMainTests : CubeTest
    {
        [Fact]
        public void ShippingBatchesAreSavedListedChangedDeletedAndSummed()
        {
            ShippingMainBL batches = new ShippingMainBL();
            Assert.Equal(0, batches.SaveShippingMain(new ShippingMain_Model { cStartBatch = "B1", CarNumber = "ZJ-A1", Driver = "Zhao", Dots = "HZ,SH",
                OperDot = "HZ", DFMoney = 100m, XFMoney = 30m, YJMoney = 5m, IState = 1 }));
            Assert.Equal(0, batches.SaveShippingMain(new ShippingMain_Model { cStartBatch = "B2", CarNumber = "ZJ-A1", Driver = "Zhao", OperDot = "HZ",
                DFMoney = 50m, HDFMoney = 12m }));
            // B3 uses a different car, so the sum filtered on ZJ-A1 leaves it out; its result code
            // is not checked.
            batches.SaveShippingMain(new ShippingMain_Model { cStartBatch = "B3", CarNumber = "ZJ-B9", Driver = "Qian", OperDot = "HZ", DFMoney = 7m });

            var list = batches.GetShippingMainList("where OperDot = 'HZ'");
            // The batches are expected newest first, so B1 is at list[2] and B3 at list[0].
            Assert.Equal(new[] { "B3", "B2", "B1" }, list.ConvertAll(b => b.cStartBatch));
            Assert.Equal("HZ,SH", list[2].Dots);
            Assert.Equal(100m, list[2].DFMoney);

            ShippingMain_Model batch = list[2];
            batch.StartDate = Day.One;
            batch.IState = 2;
            Assert.Equal(0, batches.UpdateShippingMain(batch));
            ShippingMain_Model changed = batches.GetShippingMainList("where cStartBatch = 'B1'").Single();
            Assert.Equal(Day.One, changed.StartDate);
            Assert.Equal(2, changed.IState);

            // The sum query is called on the data-access class directly, with the connection name
            // CubeConn. The expected single row holds B1 plus B2: DFMoney 100 + 50 = 150, HDFMoney
            // 0 + 12 = 12, XFMoney 30 + 0 = 30.
            var sums = new ShippingMain_DA("CubeConn").GetSumShippingMainList("where CarNumber = 'ZJ-A1'");
            Assert.Equal("Zhao", Assert.Single(sums).Driver);
            Assert.Equal(150m, sums[0].DFMoney);
            Assert.Equal(12m, sums[0].HDFMoney);
            Assert.Equal(30m, sums[0].XFMoney);

            // Deleting list[0], which is B3, leaves B1 and B2.
            batches.DeleteShippingMain(list[0].ID);
            Assert.Equal(2, batches.GetShippingMainList("").Count);
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers sign-off records, one per waybill code.
    /// </summary>
    public class SignTests : CubeTest
    {
        [Fact]
        public void SigningsAreSavedListedChangedAndDeleted()
        {
            SignBL signs = new SignBL();
            Assert.Equal(0, signs.SaveSign(new Sign_Model { cPOrderCode = "P001", cSigner = "Wang", dSignDate = Day.One, bSign = true, cqsPhone = "138" }));
            Assert.Equal(0, signs.SaveSign(new Sign_Model { cPOrderCode = "P002", cSigner = "Li", dSignDate = Day.One }));

            var list = signs.GetSignList("");
            // The rows are expected newest first, so list[1] is the P001 signing with the phone
            // and the bSign flag.
            Assert.Equal(new[] { "P002", "P001" }, list.ConvertAll(s => s.cPOrderCode));
            Assert.True(list[1].bSign);
            Assert.Equal("138", list[1].cqsPhone);
            Assert.Equal(Day.One, list[1].dSignDate);

            Sign_Model sign = list[1];
            sign.cSignRemark = "at door";
            // Only the remark changes; the update matches the row through the fetched object it is
            // given.
            Assert.Equal(0, signs.UpdateSign(sign));
            Assert.Equal("at door", signs.GetSignList("where cPOrderCode = 'P001'").Single().cSignRemark);

            signs.DeleteSign(list[0].ID);
            Assert.Single(signs.GetSignList(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers return receipts, which can be deleted either by ID or by waybill code.
    /// </summary>
    public class ReceiptTests : CubeTest
    {
        [Fact]
        public void ReceiptsAreSavedListedChangedAndDeleted()
        {
            ReceiptBL receipts = new ReceiptBL();
            Assert.Equal(0, receipts.SaveReceipt(new Receipt_Model { POrderCode = "P001", DealDot = "HZ", BillSignMan = "Wang", SignDate = Day.One,
                BeSign = true, iReturnNumber = 2, mhdf = 6.5m }));
            Assert.Equal(0, receipts.SaveReceipt(new Receipt_Model { POrderCode = "P002", DealDot = "SH" }));
            // P003 exists only so that DeleteReceiptByCode has a row to remove.
            receipts.SaveReceipt(new Receipt_Model { POrderCode = "P003", DealDot = "SH" });

            // Only P001 has DealDot HZ, so Assert.Single both checks the filter and returns the
            // row.
            var list = receipts.GetReceiptList("where DealDot = 'HZ'");
            Receipt_Model receipt = Assert.Single(list);
            Assert.Equal(Day.One, receipt.SignDate);
            Assert.True(receipt.BeSign);
            Assert.Equal(6.5m, receipt.mhdf);

            receipt.receiptState = 2;
            receipt.BackMan = "Zhao";
            Assert.Equal(0, receipts.UpdateReceipt(receipt));
            Receipt_Model changed = receipts.GetReceiptList("where POrderCode = 'P001'").Single();
            Assert.Equal(2, changed.receiptState);
            Assert.Equal("Zhao", changed.BackMan);

            // The ID of P002 is looked up first because DeleteReceipt needs the numeric key.
            receipts.DeleteReceipt(receipts.GetReceiptList("where POrderCode = 'P002'").Single().ID);
            receipts.DeleteReceiptByCode("P003");
            // After both deletes, P001 is the only receipt left.
            Assert.Equal(new[] { "P001" }, receipts.GetReceiptList("").ConvertAll(r => r.POrderCode));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers transfer records and the single-column update on them.
    /// </summary>
    public class TransferTests : CubeTest
    {
        [Fact]
        public void TransfersAreSavedListedChangedAndDeleted()
        {
            TransferBL transfers = new TransferBL();
            Assert.Equal(0, transfers.SaveTransfer(new Transfer_Model { cPOrderCode = "P001", dTransferDate = Day.One, cTransferCode = "T1", mTransfer = 40m,
                cTransferDot = "SH", ctsType = 1, ctsCheckOut = true }));
            Assert.Equal(0, transfers.SaveTransfer(new Transfer_Model { cPOrderCode = "P002", dTransferDate = Day.One, cTransferCode = "T2" }));

            var list = transfers.GetTransferList("");
            // The rows are expected newest first, so P001 is at list[1].
            Assert.Equal(new[] { "P002", "P001" }, list.ConvertAll(t => t.cPOrderCode));
            Assert.Equal(40m, list[1].mTransfer);
            Assert.True(list[1].ctsCheckOut);
            Assert.Equal(Day.One, list[1].dTransferDate);

            Transfer_Model transfer = list[1];
            transfer.cTransferNumber = "N-9";
            Assert.Equal(0, transfers.UpdateTransfer(transfer));
            // For transfers, the key passed to updatePro is the row ID as text, not the waybill
            // code.
            Assert.True(transfers.updatePro("istate", "3", transfer.ID.ToString()));
            Transfer_Model changed = transfers.GetTransferList("where cPOrderCode = 'P001'").Single();
            Assert.Equal("N-9", changed.cTransferNumber);
            Assert.Equal(3, changed.istate);

            transfers.DeleteTransfer(list[0].ID);
            Assert.Single(transfers.GetTransferList(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers carrier transport records, looked up by waybill code.
    /// </summary>
    public class TransportTests : CubeTest
    {
        [Fact]
        public void TransportsAreAddedListedChangedAndDeleted()
        {
            TransportBL transports = new TransportBL();
            Assert.True(transports.CreateTransport(new TransportML { cPOrderCode = "P001", cVenCode = "V1", dTransportDate = Day.One, bTransport = 1,
                mTransport = 25m, cTransportDot = "SH" }));
            Assert.True(transports.CreateTransport(new TransportML { cPOrderCode = "P002", cVenCode = "V2", mCollection = 300m, bCollection = 1 }));

            var list = transports.getTransportList(new TransportML(), "", FirstPage);
            // Unlike most lists here, transports are expected in creation order, P001 first.
            Assert.Equal(new[] { "P001", "P002" }, list.ConvertAll(t => t.cPOrderCode));
            Assert.Equal(300m, list[1].mCollection);
            Assert.Single(transports.getTransportList(new TransportML { cPOrderCode = "P002" }, "", FirstPage));

            TransportML detail = transports.getTransportDetails(new TransportML { cPOrderCode = "P001" });
            Assert.Equal(25m, detail.mTransport);
            Assert.Equal(Day.One, detail.dTransportDate);
            detail.bTransportPay = 1;
            detail.mPaidTransport = 25m;
            Assert.True(transports.updateTransport(detail));
            // The change is checked through both the list call and the detail call, so both read
            // paths return the paid fields.
            TransportML changed = transports.getTransportList(new TransportML { cPOrderCode = "P001" }, "", FirstPage).Single();
            Assert.Equal(1, changed.bTransportPay);
            Assert.Equal(25m, changed.mPaidTransport);
            Assert.Equal(25m, transports.getTransportDetails(new TransportML { cPOrderCode = "P001" }).mPaidTransport);

            Assert.True(transports.DeleteTransport(new TransportML { cPOrderCode = "P002" }));
            Assert.Equal(1, transports.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers the tracking history of a waybill.
    /// </summary>
    public class TrackingRecordTests : CubeTest
    {
        [Fact]
        public void TrackingRecordsAreSavedListedChangedAndDeleted()
        {
            TrackingRecordBL records = new TrackingRecordBL();
            Assert.Equal(0, records.SaveTrackingRecord(new TrackingRecord_Model { WaybillNO = "P001", Type = 1, DealTime = Day.One, DealAction = "Picked up", Iindex = 1 }));
            Assert.Equal(0, records.SaveTrackingRecord(new TrackingRecord_Model { WaybillNO = "P001", Type = 2, DealTime = Day.One.AddHours(5), DealAction = "Departed", Iindex = 2 }));

            var list = records.GetTrackingRecordList("where WaybillNO = 'P001'");
            // The later record, Departed at Day.One plus five hours, is expected first, so list[1]
            // is the Picked up record.
            Assert.Equal(new[] { "Departed", "Picked up" }, list.ConvertAll(r => r.DealAction));
            Assert.Equal(Day.One.AddHours(5), list[0].DealTime);
            Assert.Equal(2, list[0].Iindex);

            TrackingRecord_Model record = list[1];
            record.DealNote = "2 parcels";
            Assert.Equal(0, records.UpdateTrackingRecord(record));
            // Filtering on Type 1 finds the Picked up record with its new note.
            Assert.Equal("2 parcels", records.GetTrackingRecordList("where Type = 1").Single().DealNote);

            records.DeleteTrackingRecord(list[0].ID);
            // The counts method here is named GetCounts and takes a where-clause like the others.
            Assert.Equal(1, records.GetCounts(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers change logs recorded against waybills at a dot.
    /// </summary>
    public class WayBillLogTests : CubeTest
    {
        [Fact]
        public void WaybillLogsAreSavedListedChangedAndDeleted()
        {
            WayBillLogBL logs = new WayBillLogBL();
            Assert.Equal(0, logs.SaveWayBillLog(new WayBillLog_Model { cPOrderCode = "P001", DealDot = "HZ", LogType = 1, ChangeBefore = "80", ChangeAfter = "120",
                DealMan = "Zhao", DealDate = Day.One, action = "edit" }));
            Assert.Equal(0, logs.SaveWayBillLog(new WayBillLog_Model { cPOrderCode = "P002", DealDot = "HZ", LogType = 2, DealDate = Day.One, action = "delete" }));

            var list = logs.GetWayBillLogList("where DealDot = 'HZ'");
            // The logs are expected newest first, so the edit log is at list[1].
            Assert.Equal(new[] { "delete", "edit" }, list.ConvertAll(l => l.action));
            Assert.Equal("120", list[1].ChangeAfter);
            Assert.Equal(Day.One, list[1].DealDate);

            WayBillLog_Model log = list[1];
            log.CheckState = true;
            Assert.Equal(0, logs.UpdateWayBillLog(log));
            Assert.True(logs.GetWayBillLogList("where cPOrderCode = 'P001'").Single().CheckState);

            logs.DeleteWayBillLog(list[0].ID);
            Assert.Single(logs.GetWayBillLogList(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers home-delivery dispatch batches, keyed by CstartBacth and licence.
    /// </summary>
    public class HomeDelTests : CubeTest
    {
        [Fact]
        public void HomeDeliveriesAreSavedListedChangedAndDeleted()
        {
            HomeDelBL deliveries = new HomeDelBL();
            Assert.Equal(0, deliveries.SaveHomeDeli(new HomeDeli_Model { CstartBacth = "B1", License = "ZJ-A1", DeliveryDot = 3, yds = 4, hwjs = 10,
                shfhj = 60m, DealMan = "Zhao", DealDate = Day.One, Driver = "Qian" }));
            Assert.Equal(0, deliveries.SaveHomeDeli(new HomeDeli_Model { CstartBacth = "B2", License = "ZJ-A2", DealDate = Day.One }));

            var list = deliveries.GetHomeDeliList("");
            // The batches are expected newest first, so B1 is at list[1].
            Assert.Equal(new[] { "B2", "B1" }, list.ConvertAll(d => d.CstartBacth));
            Assert.Equal(60m, list[1].shfhj);
            Assert.Equal("Qian", list[1].Driver);

            HomeDeli_Model delivery = list[1];
            delivery.shlwf = 15m;
            delivery.Driver = "Sun";
            Assert.Equal(0, deliveries.UpdateHomeDeli(delivery));
            HomeDeli_Model changed = deliveries.GetHomeDeliList("where License = 'ZJ-A1'").Single();
            Assert.Equal(15m, changed.shlwf);
            Assert.Equal("Sun", changed.Driver);

            deliveries.DeleteHomeDeli(list[0].ID);
            Assert.Single(deliveries.GetHomeDeliList(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers pickup requests, keyed by cHomeDelCode.
    /// </summary>
    public class HomeDeliveryTests : CubeTest
    {
        [Fact]
        public void PickupsAreAddedListedChangedAndDeleted()
        {
            HomeDeliveryBL pickups = new HomeDeliveryBL();
            Assert.True(pickups.CreateHomeDelivery(new HomeDeliveryML { cHomeDelCode = "H1", cDeliverMen = "Wang", cDeliverAddress = "1 West Lake Rd",
                dEstiWeight = 20.5m, dContactDate = Day.One }));
            Assert.True(pickups.CreateHomeDelivery(new HomeDeliveryML { cHomeDelCode = "H2", cDeliverMen = "Li" }));

            var list = pickups.getHomeDeliveryList(new HomeDeliveryML(), "", FirstPage);
            // Pickups are expected in creation order, so H1 is at list[0].
            Assert.Equal(new[] { "H1", "H2" }, list.ConvertAll(h => h.cHomeDelCode));
            Assert.Equal(20.5m, list[0].dEstiWeight);
            Assert.Single(pickups.getHomeDeliveryList(new HomeDeliveryML { cHomeDelCode = "H2" }, "", FirstPage));

            HomeDeliveryML detail = pickups.getHomeDeliveryDetails(new HomeDeliveryML { cHomeDelCode = "H1" });
            Assert.Equal("1 West Lake Rd", detail.cDeliverAddress);
            Assert.Equal(Day.One, detail.dContactDate);
            detail.cRemark1 = "call first";
            Assert.True(pickups.updateHomeDelivery(detail));
            Assert.Equal("call first", pickups.getHomeDeliveryDetails(new HomeDeliveryML { cHomeDelCode = "H1" }).cRemark1);

            Assert.True(pickups.DeleteHomeDelivery(new HomeDeliveryML { cHomeDelCode = "H2" }));
            Assert.Equal(1, pickups.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers goods payment collection records per waybill.
    /// </summary>
    public class GoodsPayTests : CubeTest
    {
        [Fact]
        public void GoodsPaymentsAreSavedListedChangedAndDeleted()
        {
            GoodsPayBL payments = new GoodsPayBL();
            Assert.Equal(0, payments.SaveGoodsPay(new GoodsPay_Model { cPOrderCode = "P001", RecoverMan = "Zhao", RecoverDate = Day.One, PayTypeR = 2,
                PayNOR = "R-1", GiveDate = Day.One }));
            Assert.Equal(0, payments.SaveGoodsPay(new GoodsPay_Model { cPOrderCode = "P002", RecoverDate = Day.One, GiveDate = Day.One }));

            var list = payments.GetGoodsPayList("");
            // The rows are expected newest first, so P001 is at list[1].
            Assert.Equal(new[] { "P002", "P001" }, list.ConvertAll(p => p.cPOrderCode));
            Assert.Equal(2, list[1].PayTypeR);
            Assert.Equal(Day.One, list[1].RecoverDate);

            GoodsPay_Model payment = list[1];
            payment.GiveMan = "Sun";
            payment.PayBankG = 4;
            Assert.Equal(0, payments.UpdateGoodsPay(payment));
            GoodsPay_Model changed = payments.GetGoodsPayList("where cPOrderCode = 'P001'").Single();
            Assert.Equal("Sun", changed.GiveMan);
            Assert.Equal(4, changed.PayBankG);

            payments.DeleteGoodsPay(list[0].ID);
            Assert.Single(payments.GetGoodsPayList(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers peer carriers and their rate settings.
    /// </summary>
    public class PeersTests : CubeTest
    {
        [Fact]
        public void PeerCarriersAreSavedListedChangedAndDeleted()
        {
            PeersBL peers = new PeersBL();
            Assert.Equal(0, peers.SavePeers(new Peers_Model { Name = "East Line", WeightUnit = 1.5m, BelongDot = "HZ", LocalMan = "Wang", FreightRatio = 0.8m }));
            Assert.Equal(0, peers.SavePeers(new Peers_Model { Name = "North Line", BelongDot = "SH" }));

            var list = peers.GetPeersList("");
            // The peers are expected newest first, so East Line is at list[1].
            Assert.Equal(new[] { "North Line", "East Line" }, list.ConvertAll(p => p.Name));
            Assert.Equal(1.5m, list[1].WeightUnit);
            Assert.Equal(0.8m, list[1].FreightRatio);

            Peers_Model peer = list[1];
            peer.ArrivePhone = "021-9";
            Assert.Equal(0, peers.UpdatePeers(peer));
            Assert.Equal("021-9", peers.GetPeersList("where BelongDot = 'HZ'").Single().ArrivePhone);

            peers.DeletePeers(list[0].ID);
            Assert.Single(peers.GetPeersList(""));
            AssertNoErrorLogged();
        }
    }

    /// <summary>
    /// Covers route dots grouped by transSection.
    /// </summary>
    public class DotsTests : CubeTest
    {
        [Fact]
        public void RouteDotsAreAddedListedChangedAndDeleted()
        {
            DotsBL dots = new DotsBL();
            // A dot is identified by transSection plus id; two dots share R1.
            Assert.True(dots.CreateDots(new DotsML { transSection = "R1", id = "HZ", name = "Hangzhou" }));
            Assert.True(dots.CreateDots(new DotsML { transSection = "R1", id = "SH", name = "Shanghai" }));
            dots.CreateDots(new DotsML { transSection = "R2", id = "BJ", name = "Beijing" });

            // The list order within a section is not pinned, so the ids are sorted before they are
            // compared.
            var list = dots.getDotsList(new DotsML { transSection = "R1" }, FirstPage);
            Assert.Equal(new[] { "HZ", "SH" }, list.ConvertAll(d => d.id).OrderBy(d => d));
            // A lookup by transSection alone is enough here, because R2 holds only one dot.
            Assert.Equal("Beijing", dots.getDotsDetails(new DotsML { transSection = "R2" }).name);

            // The update finds the dot by transSection and id, then changes its name.
            Assert.True(dots.updateDots(new DotsML { transSection = "R1", id = "SH", name = "Shanghai Pudong" }));
            Assert.Equal(1, dots.getCounts("where name = 'Shanghai Pudong'"));

            // An empty model gives no key, so DeleteDots returns false and deletes nothing.
            Assert.False(dots.DeleteDots(new DotsML()));
            Assert.True(dots.DeleteDots(new DotsML { transSection = "R1", id = "HZ" }));
            // SH and BJ remain after HZ is deleted.
            Assert.Equal(2, dots.getCounts(""));
            AssertNoErrorLogged();
        }
    }
}
