/*
 * Exercises settlement-style and carrier records end to end through their business-logic classes
 * against the test database. Each test creates rows, reads them back through list, detail and
 * count calls, changes one row and deletes another, then checks that no error row was logged. Both
 * tests share one database through the class fixture but use separate tables, so neither test's
 * counts depend on which one runs first.
 */
using System;
using Business_Logic;
using Model;
using Xunit;

namespace Backend.Tests.Costs
{
    public class SettlementTests : CubeTest
    {
        [Fact]
        public void SettleStylesAreAddedListedChangedAndDeletedAndGradeIsReset()
        {
            SettleStyleBL styles = new SettleStyleBL();
            // The first style sets iSSBillType and the next two leave it unset. Codes 01 and 0101
            // form a parent and child pair at grades 1 and 2, and the filtered lists below depend
            // on that pair.
            Assert.True(styles.CreateSettleStyle(new SettleStyleML { cSSCode = "01", cSSName = "Cash", bSSFlag = 1, iSSGrade = 1, bSSEnd = 0, iSSBillType = "C" }));
            Assert.True(styles.CreateSettleStyle(new SettleStyleML { cSSCode = "0101", cSSName = "Cash on delivery", bSSFlag = 1, iSSGrade = 2, bSSEnd = 1 }));
            Assert.True(styles.CreateSettleStyle(new SettleStyleML { cSSCode = "02", cSSName = "Transfer", bSSFlag = 0, iSSGrade = 1, bSSEnd = 1 }));

            var list = styles.getSettleStyleList(new SettleStyleML(), "", FirstPage);
            Assert.Equal(new[] { "01", "0101", "02" }, list.ConvertAll(s => s.cSSCode));
            // Filtering on cSSCode 01 is expected to return both 01 and its child 0101 but not 02,
            // so the code filter matches more than the exact code.
            Assert.Equal(new[] { "01", "0101" }, styles.getSettleStyleList(new SettleStyleML { cSSCode = "01" }, "", FirstPage).ConvertAll(s => s.cSSCode));
            Assert.Equal(new[] { "0101" }, styles.getSettleStyleList(new SettleStyleML { iSSGrade = 2 }, "", FirstPage).ConvertAll(s => s.cSSCode));

            SettleStyleML cash = styles.getSettleStyleDetails(new SettleStyleML { cSSCode = "01" });
            Assert.Equal(new object[] { "Cash", 1, 1, 0, "C" }, new object[] { cash.cSSName, cash.bSSFlag, cash.iSSGrade, cash.bSSEnd, cash.iSSBillType });

            Assert.True(styles.updateSettleStyle(new SettleStyleML { cSSCode = "02", cSSName = "Bank transfer", bSSFlag = 1, iSSGrade = 1, bSSEnd = 1, iSSBillType = "T" }));
            SettleStyleML transfer = styles.getSettleStyleDetails(new SettleStyleML { cSSCode = "02" });
            Assert.Equal(new object[] { "Bank transfer", 1, "T" }, new object[] { transfer.cSSName, transfer.bSSFlag, transfer.iSSBillType });

            // updateISSGrade is expected to zero the grade of the named code only: 0101 drops from
            // 2 to 0 while its parent 01 keeps grade 1.
            Assert.True(styles.updateISSGrade("0101"));
            Assert.Equal(0, styles.getSettleStyleDetails(new SettleStyleML { cSSCode = "0101" }).iSSGrade);
            Assert.Equal(1, styles.getSettleStyleDetails(new SettleStyleML { cSSCode = "01" }).iSSGrade);

            Assert.True(styles.DeleteSettleStyle(new SettleStyleML { cSSCode = "0101" }));
            // After 0101 is deleted, 01 and 02 remain and both are at grade 1, so the unfiltered
            // count and the grade-filtered count are both 2. The filter is passed as a raw where
            // clause.
            Assert.Equal(2, styles.getCounts(""));
            Assert.Equal(2, styles.getCounts("where iSSGrade = 1"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void CarriersAreAddedListedChangedAndDeleted()
        {
            CarrierBL carriers = new CarrierBL();
            Assert.True(carriers.CreateCarrier(new CarrierML { cPOrderCode = "PO1", cConsigneePhone = "138", cVenCode = "V01", dSupperDate = CostTests.Day(10),
                cCarrierWorker = "Li", bSupplier = 1, cSupplierNumber = "SN1", mSupplier = 200m, cSupplierDot = "HZ", bCollection = 1, mCollection = 50m }));
            // PO2 leaves the payment, collection and worker fields unset, so only PO1 exercises
            // the full column set.
            Assert.True(carriers.CreateCarrier(new CarrierML { cPOrderCode = "PO2", cVenCode = "V02", dSupperDate = CostTests.Day(11), mSupplier = 80m, cSupplierDot = "SH" }));

            var list = carriers.getCarrierList(new CarrierML(), "", FirstPage);
            Assert.Equal(new[] { "PO1", "PO2" }, list.ConvertAll(c => c.cPOrderCode));
            // A null model with a raw where clause is expected to filter on that clause alone,
            // which returns PO2 only.
            Assert.Equal(new[] { "PO2" }, carriers.getCarrierList(null, "where cSupplierDot = 'SH'", FirstPage).ConvertAll(c => c.cPOrderCode));

            CarrierML first = carriers.getCarrierDetails(new CarrierML { cPOrderCode = "PO1" });
            // dSupplierPayDate was never set, so it is expected to read back as DateTime.MinValue.
            Assert.Equal(new object[] { "138", "V01", CostTests.Day(10), "Li", 1, "SN1", 200m, "HZ", 1, 50m, DateTime.MinValue },
                new object[] { first.cConsigneePhone, first.cVenCode, first.dSupperDate, first.cCarrierWorker, first.bSupplier, first.cSupplierNumber,
                    first.mSupplier, first.cSupplierDot, first.bCollection, first.mCollection, first.dSupplierPayDate });

            // The detail object just read is changed and sent back whole, which is why mCollection
            // is expected to keep its value of 50 after the update.
            first.bSupplierPay = 1;
            first.dSupplierPayDate = CostTests.Day(12);
            first.cSupplierPayWorker = "Wu";
            first.mPaidSupplier = 200m;
            Assert.True(carriers.updateCarrier(first));
            CarrierML paid = carriers.getCarrierList(new CarrierML { cPOrderCode = "PO1" }, "", FirstPage)[0];
            Assert.Equal(new object[] { 1, CostTests.Day(12), "Wu", 200m, 50m }, new object[] { paid.bSupplierPay, paid.dSupplierPayDate, paid.cSupplierPayWorker, paid.mPaidSupplier, paid.mCollection });

            Assert.True(carriers.DeleteCarrier(new CarrierML { cPOrderCode = "PO2" }));
            Assert.Equal(1, carriers.getCounts(""));
            // Only PO1 remains and it was marked paid, so both counts are 1.
            Assert.Equal(1, carriers.getCounts("where bSupplierPay = 1"));
            AssertNoErrorLogged();
        }
    }
}
