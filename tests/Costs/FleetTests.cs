/*
 * Checks the fleet business classes against the test database. For each kind of record a test
 * creates some, lists and filters them, reads one back in full, updates it, deletes one and counts
 * what is left. Unlike the cost classes, these Create, update and Delete methods return true on
 * success, and their lists come back in saving order. List methods take a filter model, where a
 * set key narrows the result; most of them also take a SQL where fragment. An empty or null model
 * with an empty fragment lists every row. getCounts takes a where fragment, with an empty string
 * counting all rows.
 */
using System;
using System.Data;
using System.Linq;
using Business_Logic;
using Model;
using Xunit;

namespace Backend.Tests.Costs
{
    public class FleetTests : CubeTest
    {
        /// <summary>
        /// Reuses the cost tests' timestamps, so both files store and compare the same values.
        /// </summary>
        static DateTime Day(int day) => CostTests.Day(day);

        [Fact]
        public void CarsAreAddedListedChangedAndDeletedAndOwnCarsAreListed()
        {
            CarBL cars = new CarBL();
            // CAR1 and CAR3 are owned (cown 1); CAR2 is leased, with cown 0 and lease details.
            Assert.True(cars.CreateCar(new CarML { cId = "CAR1", clicense = "ZJA-001", cengine_NO = "E1", cbrand = "Jiefang", iload = 12.5m, describe = "box",
                ctransSectionId = "T1", cdriver = "Li", cown = 1, mm = 300000m, cRemark1 = "r1" }));
            Assert.True(cars.CreateCar(new CarML { cId = "CAR2", clicense = "ZJA-002", cbrand = "Dongfeng", iload = 8m, cown = 0, ccoverLease = "Acme Leasing",
                ccoverLeasePhone = "0571-2", ileaseYears = 3, mm = 5000m }));
            Assert.True(cars.CreateCar(new CarML { cId = "CAR3", clicense = "ZJA-003", cbrand = "Jiefang", iload = 20m, cown = 1 }));

            // An empty filter model and an empty where fragment list all three cars in the order
            // they were created.
            var list = cars.getCarList(new CarML(), "", FirstPage);
            Assert.Equal(new[] { "CAR1", "CAR2", "CAR3" }, list.ConvertAll(c => c.cId));
            // A null model with only a where fragment; CAR2 is the only car with a lease term.
            Assert.Equal(new[] { "CAR2" }, cars.getCarList(null, "where ileaseYears > 0", FirstPage).ConvertAll(c => c.cId));

            // Details are looked up by a model that carries only the car id.
            CarML first = cars.getCarDetails(new CarML { cId = "CAR1" });
            // ccoverLease was never set on CAR1 and is expected back as an empty string.
            Assert.Equal(new object[] { "ZJA-001", "E1", "Jiefang", 12.5m, "box", "T1", "Li", 1, 300000m, "r1", "" },
                new object[] { first.clicense, first.cengine_NO, first.cbrand, first.iload, first.describe, first.ctransSectionId, first.cdriver, first.cown, first.mm, first.cRemark1, first.ccoverLease });
            CarML leased = cars.getCarDetails(new CarML { cId = "CAR2" });
            Assert.Equal(new object[] { "Acme Leasing", "0571-2", 3, 0 }, new object[] { leased.ccoverLease, leased.ccoverLeasePhone, leased.ileaseYears, leased.cown });

            first.cdriver = "Wu";
            first.iload = 15m;
            Assert.True(cars.updateCar(first));
            // Reads back through the list with a key-only model; the license plate must survive
            // the update untouched.
            CarML changed = cars.getCarList(new CarML { cId = "CAR1" }, "", FirstPage).Single();
            Assert.Equal(new object[] { "Wu", 15m, "ZJA-001" }, new object[] { changed.cdriver, changed.iload, changed.clicense });

            // The DataTable holds the owned cars, CAR1 and CAR3. The rows are sorted here, so the
            // check does not depend on table order.
            DataTable own = cars.getOwnCarDT("");
            Assert.Equal(new[] { "CAR1", "CAR3" }, own.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["cId"])).OrderBy(c => c));
            // The same method also accepts a where fragment, and it shows the updated driver.
            Assert.Equal("Wu", Convert.ToString(cars.getOwnCarDT("where clicense = 'ZJA-001'").Rows[0]["cdriver"]));

            // Deletes by a model with only the key set. Afterwards two cars remain, only CAR1 is
            // Jiefang, and only CAR1 is owned.
            Assert.True(cars.DeleteCar(new CarML { cId = "CAR3" }));
            Assert.Equal(2, cars.getCounts(""));
            Assert.Equal(1, cars.getCounts("where cbrand = 'Jiefang'"));
            Assert.Single(cars.getOwnCarDT("").Rows.Cast<DataRow>());
            AssertNoErrorLogged();
        }

        [Fact]
        public void RepairsAreAddedListedChangedAndDeleted()
        {
            RepairBL repairs = new RepairBL();
            // R1 fills every field; R2 sets only code, amount, plate, date and period.
            Assert.True(repairs.CreateRepair(new RepairML { cRepCode = "R1", mm = 450m, cLicensePL = "ZJA-001", cNotes = "brakes", cBillNO = "B1", cBillType = "VAT",
                rPayType = "cash", cPsnCode = "P1", cPsnName = "Li", dCreateDate = Day(13), cYPeriod = "2026-05", bVouch = 1, csup_id = "S1", idoc = 2 }));
            Assert.True(repairs.CreateRepair(new RepairML { cRepCode = "R2", mm = 80m, cLicensePL = "ZJA-002", dCreateDate = Day(14), cYPeriod = "2026-05" }));

            // This list method takes no where fragment, only the filter model.
            var list = repairs.getRepairList(new RepairML(), FirstPage);
            Assert.Equal(new[] { "R1", "R2" }, list.ConvertAll(r => r.cRepCode));
            // A model with only the code set narrows the list to R2, whose amount is 80.
            Assert.Equal(new[] { 80m }, repairs.getRepairList(new RepairML { cRepCode = "R2" }, FirstPage).ConvertAll(r => r.mm));

            // All thirteen fields set on R1 are compared after the round trip.
            RepairML first = repairs.getRepairDetails(new RepairML { cRepCode = "R1" });
            Assert.Equal(new object[] { 450m, "ZJA-001", "brakes", "B1", "VAT", "cash", "P1", "Li", Day(13), "2026-05", 1, "S1", 2 },
                new object[] { first.mm, first.cLicensePL, first.cNotes, first.cBillNO, first.cBillType, first.rPayType, first.cPsnCode, first.cPsnName,
                    first.dCreateDate, first.cYPeriod, first.bVouch, first.csup_id, first.idoc });

            first.mm = 500m;
            first.cNotes = "brakes and tyres";
            Assert.True(repairs.updateRepair(first));
            RepairML changed = repairs.getRepairDetails(new RepairML { cRepCode = "R1" });
            // bVouch is checked again to show that a field the update did not touch kept its
            // value.
            Assert.Equal(new object[] { 500m, "brakes and tyres", 1 }, new object[] { changed.mm, changed.cNotes, changed.bVouch });

            Assert.True(repairs.DeleteRepair(new RepairML { cRepCode = "R2" }));
            Assert.Equal(1, repairs.getCounts(""));
            // After R2 is deleted, R1 at 500 is the only row and the only one over 100.
            Assert.Equal(1, repairs.getCounts("where mm > 100"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void RoadTollsAreAddedListedChangedAndDeleted()
        {
            RoadTollBL tolls = new RoadTollBL();
            // RT1 is in the first period with bVouch 1; RT2 is in the next period and leaves
            // bVouch at its default.
            Assert.True(tolls.CreateRoadToll(new RoadTollML { cRoadTCode = "RT1", mm = 65m, rPayType = "card", cLicensePL = "ZJA-001", cBillNO = "B1",
                rTransSecCode = "T1", cTransSecName = "HZ-SH", cPsnCode = "P1", cPsnName = "Li", cDepCode = "D1", cDepName = "Fleet",
                dCreateDate = Day(15), cYPeriod = "2026-05", bVouch = 1, csup_id = "S1", idoc = 1 }));
            Assert.True(tolls.CreateRoadToll(new RoadTollML { cRoadTCode = "RT2", mm = 20m, cLicensePL = "ZJA-002", dCreateDate = Day(16), cYPeriod = "2026-06" }));

            var list = tolls.getRoadTollList(new RoadTollML(), "", FirstPage);
            Assert.Equal(new[] { "RT1", "RT2" }, list.ConvertAll(t => t.cRoadTCode));
            // Setting two fields on the filter model narrows by both, and only RT1 matches both
            // the period and the voucher flag.
            Assert.Equal(new[] { "RT1" }, tolls.getRoadTollList(new RoadTollML { cYPeriod = "2026-05", bVouch = 1 }, "", FirstPage).ConvertAll(t => t.cRoadTCode));
            // The where fragment alone selects RT2 by its period.
            Assert.Equal(new[] { "RT2" }, tolls.getRoadTollList(null, "where cYPeriod = '2026-06'", FirstPage).ConvertAll(t => t.cRoadTCode));

            // Every field set on RT1 is compared, including supplier and document count.
            RoadTollML first = tolls.getRoadTollDetails(new RoadTollML { cRoadTCode = "RT1" });
            Assert.Equal(new object[] { 65m, "card", "ZJA-001", "B1", "T1", "HZ-SH", "P1", "Li", "D1", "Fleet", Day(15), "2026-05", 1, "S1", 1 },
                new object[] { first.mm, first.rPayType, first.cLicensePL, first.cBillNO, first.rTransSecCode, first.cTransSecName, first.cPsnCode, first.cPsnName,
                    first.cDepCode, first.cDepName, first.dCreateDate, first.cYPeriod, first.bVouch, first.csup_id, first.idoc });

            first.mm = 70m;
            first.cRemark1 = "night";
            Assert.True(tolls.updateRoadToll(first));
            RoadTollML changed = tolls.getRoadTollDetails(new RoadTollML { cRoadTCode = "RT1" });
            // cTransSecName was not changed, so it must read back as before, alongside the new
            // amount and remark.
            Assert.Equal(new object[] { 70m, "night", "HZ-SH" }, new object[] { changed.mm, changed.cRemark1, changed.cTransSecName });

            Assert.True(tolls.DeleteRoadToll(new RoadTollML { cRoadTCode = "RT2" }));
            Assert.Equal(1, tolls.getCounts(""));
            // RT2 was the only toll in the later period, so none remain there.
            Assert.Equal(0, tolls.getCounts("where cYPeriod = '2026-06'"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void TireCostsAreAddedListedChangedAndDeleted()
        {
            TireBL tires = new TireBL();
            // TI1 sets every field, including isum 2; TI2 sets only code, amount, plate, count and
            // date.
            Assert.True(tires.CreateTire(new TireML { cTireCode = "TI1", mm = 1200m, cTirePos = "front left", cBillNO = "B1", cBillType = "VAT", rPayType = "cash",
                idoc = 1, cPsnCode = "P1", cPsnName = "Li", dCreateDate = Day(17), cLicensePL = "ZJA-001", isum = 2, cYPeriod = "2026-05", bVouch = 1, csup_id = "S1" }));
            Assert.True(tires.CreateTire(new TireML { cTireCode = "TI2", mm = 600m, cLicensePL = "ZJA-002", isum = 1, dCreateDate = Day(18) }));

            var list = tires.getTireList(new TireML(), "", FirstPage);
            Assert.Equal(new[] { "TI1", "TI2" }, list.ConvertAll(t => t.cTireCode));
            // isum 1 matches only TI2, since TI1 was saved with 2.
            Assert.Equal(new[] { "TI2" }, tires.getTireList(null, "where isum = 1", FirstPage).ConvertAll(t => t.cTireCode));

            TireML first = tires.getTireDetails(new TireML { cTireCode = "TI1" });
            Assert.Equal(new object[] { 1200m, "front left", "B1", "VAT", "cash", 1, "P1", "Li", Day(17), "ZJA-001", 2, "2026-05", 1, "S1" },
                new object[] { first.mm, first.cTirePos, first.cBillNO, first.cBillType, first.rPayType, first.idoc, first.cPsnCode, first.cPsnName,
                    first.dCreateDate, first.cLicensePL, first.isum, first.cYPeriod, first.bVouch, first.csup_id });

            first.isum = 4;
            first.mm = 2400m;
            Assert.True(tires.updateTire(first));
            // Reads back through the list with a key-only model instead of the details method.
            TireML changed = tires.getTireList(new TireML { cTireCode = "TI1" }, "", FirstPage).Single();
            Assert.Equal(new object[] { 4, 2400m, "front left" }, new object[] { changed.isum, changed.mm, changed.cTirePos });

            Assert.True(tires.DeleteTire(new TireML { cTireCode = "TI2" }));
            Assert.Equal(1, tires.getCounts(""));
            // TI1 now has isum 4 and is the only tire left.
            Assert.Equal(1, tires.getCounts("where isum = 4"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void OilCardsAreAddedListedChangedAndDeleted()
        {
            OilCardBL cards = new OilCardBL();
            // OC1 starts with its balance equal to its amount.
            Assert.True(cards.CreateOilCard(new OilCardML { cOilCdCode = "OC1", cCardNO = "9001", mm = 1000m, cBillNO = "B1", rPayType = "bank", dBuyDate = Day(19),
                mBalance = 1000m, cRemark1 = "r1", cYPeriod = "2026-05", bVouch = 1, csup_id = "S1", idoc = 1 }));
            // OC2 leaves dBuyDate and the other optional fields unset.
            Assert.True(cards.CreateOilCard(new OilCardML { cOilCdCode = "OC2", cCardNO = "9002", mm = 500m, mBalance = 120m }));

            // A null filter model with an empty fragment lists both cards.
            var list = cards.getOilCardList(null, "", FirstPage);
            Assert.Equal(new[] { "OC1", "OC2" }, list.ConvertAll(c => c.cOilCdCode));
            Assert.Equal(new[] { "9002" }, cards.getOilCardList(new OilCardML { cOilCdCode = "OC2" }, "", FirstPage).ConvertAll(c => c.cCardNO));

            OilCardML first = cards.getOilCardDetails(new OilCardML { cOilCdCode = "OC1" });
            // All eleven fields given to OC1 must survive the save and read.
            Assert.Equal(new object[] { "9001", 1000m, "B1", "bank", Day(19), 1000m, "r1", "2026-05", 1, "S1", 1 },
                new object[] { first.cCardNO, first.mm, first.cBillNO, first.rPayType, first.dBuyDate, first.mBalance, first.cRemark1, first.cYPeriod,
                    first.bVouch, first.csup_id, first.idoc });
            // An unset purchase date comes back as DateTime.MinValue here, unlike the unset dates
            // expected in the cost tests.
            Assert.Equal(DateTime.MinValue, cards.getOilCardDetails(new OilCardML { cOilCdCode = "OC2" }).dBuyDate);

            first.mBalance = 650.5m;
            Assert.True(cards.updateOilCard(first));
            // Only the balance changed; the read back must show the new value with its fraction.
            Assert.Equal(650.5m, cards.getOilCardDetails(new OilCardML { cOilCdCode = "OC1" }).mBalance);

            Assert.True(cards.DeleteOilCard(new OilCardML { cOilCdCode = "OC2" }));
            Assert.Equal(1, cards.getCounts(""));
            // After OC2 is removed, OC1's balance of 650.5 is the only one above 600.
            Assert.Equal(1, cards.getCounts("where mBalance > 600"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void FuelBillsAreAddedListedChangedAndDeleted()
        {
            FuelBillsBL bills = new FuelBillsBL();
            // Fuel bills use cPayType, not the rPayType field of the other cost records.
            Assert.True(bills.CreateFuelBills(new FuelBillsML { cFuelCode = "F1", mm = 720m, cBillNO = "B1", cPayType = "card", cPsnCode = "P1", cPsnName = "Li",
                cDepCode = "D1", cDepName = "Fleet", cLicensePL = "ZJA-001", dCreateDate = Day(20), cRemark1 = "full", csup_id = "S1" }));
            Assert.True(bills.CreateFuelBills(new FuelBillsML { cFuelCode = "F2", mm = 300m, cLicensePL = "ZJA-002", dCreateDate = Day(21) }));

            var list = bills.getFuelBillsList(new FuelBillsML(), "", FirstPage);
            Assert.Equal(new[] { "F1", "F2" }, list.ConvertAll(b => b.cFuelCode));
            // The plate in the where fragment selects F2 only.
            Assert.Equal(new[] { "F2" }, bills.getFuelBillsList(null, "where cLicensePL = 'ZJA-002'", FirstPage).ConvertAll(b => b.cFuelCode));

            FuelBillsML first = bills.getFuelBillsDetails(new FuelBillsML { cFuelCode = "F1" });
            // All eleven fields set on F1 are compared after the round trip.
            Assert.Equal(new object[] { 720m, "B1", "card", "P1", "Li", "D1", "Fleet", "ZJA-001", Day(20), "full", "S1" },
                new object[] { first.mm, first.cBillNO, first.cPayType, first.cPsnCode, first.cPsnName, first.cDepCode, first.cDepName, first.cLicensePL,
                    first.dCreateDate, first.cRemark1, first.csup_id });

            first.mm = 750m;
            first.cPayType = "cash";
            Assert.True(bills.updateFuelBills(first));
            FuelBillsML changed = bills.getFuelBillsList(new FuelBillsML { cFuelCode = "F1" }, "", FirstPage).Single();
            // The department name was not touched and must survive the update.
            Assert.Equal(new object[] { 750m, "cash", "Fleet" }, new object[] { changed.mm, changed.cPayType, changed.cDepName });

            Assert.True(bills.DeleteFuelBills(new FuelBillsML { cFuelCode = "F2" }));
            Assert.Equal(1, bills.getCounts(""));
            // F1 is now paid in cash and is the only bill left.
            Assert.Equal(1, bills.getCounts("where cPayType = 'cash'"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void ParkingRatesAreAddedListedChangedAndDeleted()
        {
            ParkingRateBL rates = new ParkingRateBL();
            // PR1 fills every field; PR2 sets only code, amount, plate and date.
            Assert.True(rates.CreateParkingRate(new ParkingRateML { cParRaCode = "PR1", mm = 35m, cNotes = "overnight", cBillNO = "B1", cBillType = "receipt",
                rPayType = "cash", idoc = 1, cPsnCode = "P1", cPsnName = "Li", dCreateDate = Day(22), cLicensePL = "ZJA-001", cYPeriod = "2026-05", bVouch = 1, csup_id = "S1" }));
            Assert.True(rates.CreateParkingRate(new ParkingRateML { cParRaCode = "PR2", mm = 10m, cLicensePL = "ZJA-002", dCreateDate = Day(23) }));

            var list = rates.getParkingRateList(new ParkingRateML(), "", FirstPage);
            Assert.Equal(new[] { "PR1", "PR2" }, list.ConvertAll(r => r.cParRaCode));
            // A key-only model narrows the list to PR2, whose amount is 10.
            Assert.Equal(new[] { 10m }, rates.getParkingRateList(new ParkingRateML { cParRaCode = "PR2" }, "", FirstPage).ConvertAll(r => r.mm));

            ParkingRateML first = rates.getParkingRateDetails(new ParkingRateML { cParRaCode = "PR1" });
            Assert.Equal(new object[] { 35m, "overnight", "B1", "receipt", "cash", 1, "P1", "Li", Day(22), "ZJA-001", "2026-05", 1, "S1" },
                new object[] { first.mm, first.cNotes, first.cBillNO, first.cBillType, first.rPayType, first.idoc, first.cPsnCode, first.cPsnName,
                    first.dCreateDate, first.cLicensePL, first.cYPeriod, first.bVouch, first.csup_id });

            first.mm = 40m;
            first.cNotes = "two nights";
            Assert.True(rates.updateParkingRate(first));
            ParkingRateML changed = rates.getParkingRateDetails(new ParkingRateML { cParRaCode = "PR1" });
            // The update changed only the amount and the notes; both must read back with their new
            // values.
            Assert.Equal(new object[] { 40m, "two nights" }, new object[] { changed.mm, changed.cNotes });

            Assert.True(rates.DeleteParkingRate(new ParkingRateML { cParRaCode = "PR2" }));
            Assert.Equal(1, rates.getCounts(""));
            // PR1, now at 40, is the only rate left, so none is below 20.
            Assert.Equal(0, rates.getCounts("where mm < 20"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void OneYearExpiriesAreAddedListedChangedAndDeleted()
        {
            OneYearExpireBL expiries = new OneYearExpireBL();
            // OY1 sets both begin and end dates; OY2 sets neither.
            Assert.True(expiries.CreateOneYearExpire(new OneYearExpireML { cOneYECode = "OY1", rType = 1, mm = 10000m, dBeginDate = Day(1), iMonths = 12, dEnd = new DateTime(2027, 5, 1) }));
            Assert.True(expiries.CreateOneYearExpire(new OneYearExpireML { cOneYECode = "OY2", rType = 2, mm = 2500m, iMonths = 6 }));

            // Like repairs, this list takes a filter model but no where fragment.
            var list = expiries.getOneYearExpireList(new OneYearExpireML(), FirstPage);
            Assert.Equal(new[] { "OY1", "OY2" }, list.ConvertAll(e => e.cOneYECode));
            Assert.Equal(new[] { 2 }, expiries.getOneYearExpireList(new OneYearExpireML { cOneYECode = "OY2" }, FirstPage).ConvertAll(e => e.rType));

            OneYearExpireML first = expiries.getOneYearExpireDetails(new OneYearExpireML { cOneYECode = "OY1" });
            // dEnd is given directly by the test and is checked exactly as given.
            Assert.Equal(new object[] { 1, 10000m, Day(1), 12, new DateTime(2027, 5, 1) }, new object[] { first.rType, first.mm, first.dBeginDate, first.iMonths, first.dEnd });

            first.iMonths = 18;
            first.dEnd = new DateTime(2027, 11, 1);
            Assert.True(expiries.updateOneYearExpire(first));
            OneYearExpireML changed = expiries.getOneYearExpireDetails(new OneYearExpireML { cOneYECode = "OY1" });
            // The amount was not changed and must read back as before.
            Assert.Equal(new object[] { 18, new DateTime(2027, 11, 1), 10000m }, new object[] { changed.iMonths, changed.dEnd, changed.mm });

            Assert.True(expiries.DeleteOneYearExpire(new OneYearExpireML { cOneYECode = "OY2" }));
            Assert.Equal(1, expiries.getCounts(""));
            // Only OY1, now at 18 months, remains, and it exceeds 12.
            Assert.Equal(1, expiries.getCounts("where iMonths > 12"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void TransSectionsAreAddedListedChangedAndDeleted()
        {
            TransSectionBL sections = new TransSectionBL();
            // T1 sets id_equal to T9; T2 leaves it unset.
            Assert.True(sections.CreateTransSection(new TransSectionML { id = "T1", name = "HZ-SH", dots = "HZ,JX,SH", remark1 = "r1", cStartDot = "HZ", cEndDot = "SH", id_equal = "T9" }));
            Assert.True(sections.CreateTransSection(new TransSectionML { id = "T2", name = "HZ-NB", dots = "HZ,NB", cStartDot = "HZ", cEndDot = "NB" }));

            var list = sections.getTransSectionList(new TransSectionML(), "", FirstPage);
            Assert.Equal(new[] { "T1", "T2" }, list.ConvertAll(s => s.id));
            // T2 is the only section ending at NB.
            Assert.Equal(new[] { "T2" }, sections.getTransSectionList(null, "where cEndDot = 'NB'", FirstPage).ConvertAll(s => s.id));

            TransSectionML first = sections.getTransSectionDetails(new TransSectionML { id = "T1" });
            Assert.Equal(new object[] { "HZ-SH", "HZ,JX,SH", "r1", "HZ", "SH", "T9" }, new object[] { first.name, first.dots, first.remark1, first.cStartDot, first.cEndDot, first.id_equal });

            first.name = "HZ-SH express";
            first.dots = "HZ,SH";
            Assert.True(sections.updateTransSection(first));
            TransSectionML changed = sections.getTransSectionList(new TransSectionML { id = "T1" }, "", FirstPage).Single();
            // id_equal was not part of the update and must keep its value.
            Assert.Equal(new object[] { "HZ-SH express", "HZ,SH", "T9" }, new object[] { changed.name, changed.dots, changed.id_equal });

            Assert.True(sections.DeleteTransSection(new TransSectionML { id = "T2" }));
            Assert.Equal(1, sections.getCounts(""));
            // With T2 gone, T1 is the only section left, and it starts at HZ.
            Assert.Equal(1, sections.getCounts("where cStartDot = 'HZ'"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void HoldAuthsAreAddedListedChangedAndDeleted()
        {
            HoldAuthBL auths = new HoldAuthBL();
            // Two rows for different accounts, users and authorities in the same year.
            Assert.True(auths.CreateHoldAuth(new HoldAuthML { cAcc_Id = "001", iYear = "2026", cUser_Id = "U1", cAuth_Id = "GL01" }));
            Assert.True(auths.CreateHoldAuth(new HoldAuthML { cAcc_Id = "002", iYear = "2026", cUser_Id = "U2", cAuth_Id = "FA01" }));

            var list = auths.getHoldAuthList(new HoldAuthML(), FirstPage);
            Assert.Equal(new[] { "U1", "U2" }, list.ConvertAll(a => a.cUser_Id));
            // A model with only cAcc_Id set narrows the list to account 002.
            Assert.Equal(new[] { "FA01" }, auths.getHoldAuthList(new HoldAuthML { cAcc_Id = "002" }, FirstPage).ConvertAll(a => a.cAuth_Id));

            // Details are looked up by the account id alone.
            HoldAuthML first = auths.getHoldAuthDetails(new HoldAuthML { cAcc_Id = "001" });
            Assert.Equal(new[] { "2026", "U1", "GL01" }, new[] { first.iYear, first.cUser_Id, first.cAuth_Id });

            // Updates from a new model with the same account and user ids, so no value read from
            // the database is needed to change the year and the authority.
            Assert.True(auths.updateHoldAuth(new HoldAuthML { cAcc_Id = "001", iYear = "2027", cUser_Id = "U1", cAuth_Id = "GL02" }));
            HoldAuthML changed = auths.getHoldAuthDetails(new HoldAuthML { cAcc_Id = "001" });
            Assert.Equal(new[] { "2027", "U1", "GL02" }, new[] { changed.iYear, changed.cUser_Id, changed.cAuth_Id });

            // Deleting with only cUser_Id set removes U2's row, and U1's row remains.
            Assert.True(auths.DeleteHoldAuth(new HoldAuthML { cUser_Id = "U2" }));
            Assert.Equal(1, auths.getCounts(""));
            Assert.Equal(1, auths.getCounts("where cUser_Id = 'U1'"));
            AssertNoErrorLogged();
        }
    }
}
