/*
 * Checks the cost business classes against the test database. Each test saves records, lists them,
 * reads one back field by field, updates it and deletes one. The Save and Update methods are
 * expected to return 0, and list methods take a SQL where fragment, with an empty string returning
 * every row. Lists are expected in the reverse of saving order, so list[0] is the last record
 * saved. Each test ends with the base class's AssertNoErrorLogged check.
 */
using System;
using System.Linq;
using Business_Logic;
using Model;
using Xunit;

namespace Backend.Tests.Costs
{
    public class CostTests : CubeTest
    {
        /// <summary>
        /// Builds a timestamp on the given day of one fixed month at a fixed time of day. It is
        /// internal so FleetTests uses the same values, and it carries no sub-second part, so dates
        /// read back compare equal.
        /// </summary>
        internal static DateTime Day(int day) => new DateTime(2026, 5, day, 8, 30, 0);

        [Fact]
        public void CostEntriesAreAddedListedChangedAndDeleted()
        {
            CostBBL costs = new CostBBL();
            Assert.Equal(0, costs.SaveCostB(new CostB_Model { CostType = 1, CostTypeName = "Fuel", CostDirection = 1, DealMan = 7,
                DealDate = Day(1), cPOrderCode = "PO1", DealDot = 3, Mvalue = 12.5m, Remark1 = "first" }));
            Assert.Equal(0, costs.SaveCostB(new CostB_Model { CostType = 2, CostTypeName = "Toll", CostDirection = 2, DealMan = 8,
                DealDate = Day(2), cPOrderCode = "PO2", DealDot = 4, Mvalue = 30m }));

            var list = costs.GetCostBList("");
            // The second entry saved comes first, so list[0] is PO2, the entry deleted below.
            Assert.Equal(new[] { "PO2", "PO1" }, list.ConvertAll(c => c.cPOrderCode));
            CostB_Model first = costs.GetCostBList("where cPOrderCode = 'PO1'").Single();
            // Remark2 was never set and is expected back as an empty string, not null.
            Assert.Equal(new object[] { 1, "Fuel", 1, 7, Day(1), 3, 12.5m, "first", "" },
                new object[] { first.CostType, first.CostTypeName, first.CostDirection, first.DealMan, first.DealDate, first.DealDot, first.Mvalue, first.Remark1, first.Remark2 });

            first.Mvalue = 15.25m;
            first.Remark2 = "changed";
            Assert.Equal(0, costs.UpdateCostB(first));
            // Re-reads by the generated ID, so the check sees what Update stored and not the
            // changed object in memory.
            CostB_Model changed = costs.GetCostBList("where ID = " + first.ID).Single();
            Assert.Equal(15.25m, changed.Mvalue);
            Assert.Equal("changed", changed.Remark2);

            costs.DeleteCostB(list[0].ID);
            Assert.Equal(new[] { "PO1" }, costs.GetCostBList("").ConvertAll(c => c.cPOrderCode));
            AssertNoErrorLogged();
        }

        [Fact]
        public void CostChangeRecordsAreAddedListedChangedAndDeleted()
        {
            CostChangeRecordBL records = new CostChangeRecordBL();
            // The first record fills every field; the second leaves DealNote, ApplyExplain and
            // ChangeNote unset.
            Assert.Equal(0, records.SaveCostChangeRecord(new CostChangeRecordML { Waybill = "W1", State = 0, DealDate = Day(3), DealNote = "raise",
                ApplyCode = "A1", DealDot = "HZ", DealMan = "Li", ApplyExplain = "heavier", ChangeBefore = 100m, ChangeAfter = 120m, ChangeNote = "+20" }));
            Assert.Equal(0, records.SaveCostChangeRecord(new CostChangeRecordML { Waybill = "W2", State = 0, DealDate = Day(4), ApplyCode = "A2",
                DealDot = "SH", DealMan = "Wu", ChangeBefore = 50m, ChangeAfter = 40m }));

            var list = records.GetCostChangeRecordList("");
            Assert.Equal(new[] { "W2", "W1" }, list.ConvertAll(r => r.Waybill));
            CostChangeRecordML first = records.GetCostChangeRecordList("where ApplyCode = 'A1'").Single();
            // CheckDate was never set; it is expected back as the DateTime built in the expected
            // values, not DateTime.MinValue.
            Assert.Equal(new object[] { "raise", "HZ", "Li", "heavier", 100m, 120m, "+20", Day(3), new DateTime(1753, 1, 1) },
                new object[] { first.DealNote, first.DealDot, first.DealMan, first.ApplyExplain, first.ChangeBefore, first.ChangeAfter, first.ChangeNote, first.DealDate, first.CheckDate });

            first.State = 1;
            first.CheckDate = Day(5);
            first.CheckMan = "Zhao";
            first.CheckExplain = "ok";
            // Marks the record checked; the re-read also confirms that ChangeAfter survived the
            // update unchanged.
            Assert.Equal(0, records.UpdateCostChangeRecord(first));
            CostChangeRecordML checkedRecord = records.GetCostChangeRecordList("where ID = " + first.ID).Single();
            Assert.Equal(new object[] { 1, Day(5), "Zhao", "ok", 120m },
                new object[] { checkedRecord.State, checkedRecord.CheckDate, checkedRecord.CheckMan, checkedRecord.CheckExplain, checkedRecord.ChangeAfter });

            // list[0] is W2, so only W1 is left, and W1 is the record now in State 1, which both
            // Single checks rely on.
            records.DeleteCostChangeRecord(list[0].ID);
            Assert.Single(records.GetCostChangeRecordList(""));
            Assert.Single(records.GetCostChangeRecordList("where State = 1"));
            AssertNoErrorLogged();
        }

        [Fact]
        public void CostRulesAreAddedListedChangedAndDeleted()
        {
            CostRuleBL rules = new CostRuleBL();
            Assert.Equal(0, rules.SaveCostRule(new CostRule_Model { Name = "By weight", CountType = 1, ellipsisType = 2, ObjectType = 1, Dots = "HZ,SH", Customers = "C001" }));
            Assert.Equal(0, rules.SaveCostRule(new CostRule_Model { Name = "By volume", CountType = 2, ellipsisType = 0, ObjectType = 2, Dots = "BJ", Remark1 = "r" }));

            var list = rules.GetCostRuleList("");
            // Reverse saving order puts "By volume" first; it is the rule deleted below.
            Assert.Equal(new[] { "By volume", "By weight" }, list.ConvertAll(r => r.Name));
            CostRule_Model weight = rules.GetCostRuleList("where Name = 'By weight'").Single();
            // Remark1 was not set on the weight rule and reads back as an empty string.
            Assert.Equal(new object[] { 1, 2, 1, "HZ,SH", "C001", "" },
                new object[] { weight.CountType, weight.ellipsisType, weight.ObjectType, weight.Dots, weight.Customers, weight.Remark1 });

            weight.Dots = "HZ";
            weight.CountType = 3;
            // The update changes Dots and CountType, and the re-read by ID checks both.
            Assert.Equal(0, rules.UpdateCostRule(weight));
            CostRule_Model changed = rules.GetCostRuleList("where ID = " + weight.ID).Single();
            Assert.Equal("HZ", changed.Dots);
            Assert.Equal(3, changed.CountType);

            rules.DeleteCostRule(list[0].ID);
            Assert.Equal(new[] { "By weight" }, rules.GetCostRuleList("").ConvertAll(r => r.Name));
            AssertNoErrorLogged();
        }

        [Fact]
        public void CostRuleStepsAreAddedListedChangedAndDeleted()
        {
            CostRuleSubBL steps = new CostRuleSubBL();
            // Two steps of the same rule, FID 5, covering 0 to 10 and 10 to 50.
            Assert.Equal(0, steps.SaveCostRuleSub(new CostRuleSub_Model { FID = 5, CostStart = 0m, CostEnd = 10m, CostValue = 8.5m, Remark1 = "light" }));
            Assert.Equal(0, steps.SaveCostRuleSub(new CostRuleSub_Model { FID = 5, CostStart = 10m, CostEnd = 50m, CostValue = 6m }));

            var list = steps.GetCostRuleSubList("where FID = 5");
            // Both steps come back in reverse order, so list[1] is the first, light step with
            // CostStart 0.
            Assert.Equal(new[] { 10m, 0m }, list.ConvertAll(s => s.CostStart));
            CostRuleSub_Model light = list[1];
            Assert.Equal(new object[] { 5, 10m, 8.5m, "light" }, new object[] { light.FID, light.CostEnd, light.CostValue, light.Remark1 });

            light.CostValue = 9m;
            Assert.Equal(0, steps.UpdateCostRuleSub(light));
            // Only CostValue changed, and the re-read by ID must show the new value.
            Assert.Equal(9m, steps.GetCostRuleSubList("where ID = " + light.ID).Single().CostValue);

            steps.DeleteCostRuleSub(list[0].ID);
            // Deleting list[0], the step starting at 10, leaves only the step starting at 0 in the
            // whole table.
            Assert.Equal(new[] { 0m }, steps.GetCostRuleSubList("").ConvertAll(s => s.CostStart));
            AssertNoErrorLogged();
        }

        [Fact]
        public void CostWriteOffsAreAddedListedChangedAndDeleted()
        {
            CostWriteOffBL writeOffs = new CostWriteOffBL();
            Assert.Equal(0, writeOffs.SaveCostWriteOff(new CostWriteOff_Model { POrderCode = "PO1", BePayment = true, BeHasYJ = true, BeYJ = true,
                BeTF = true, BeYWF = true, Beywyjk = true, cStartBatch = "B1", hkffType = 2, hkffjybm = "J1", hkffsm = "paid", hkshType = 1, hkshsm = "got" }));
            // PO2 sets only BeHasPayment, so the two write-offs differ in every flag.
            Assert.Equal(0, writeOffs.SaveCostWriteOff(new CostWriteOff_Model { POrderCode = "PO2", BeHasPayment = true, cStartBatch = "B1" }));

            var list = writeOffs.GetCostWriteOffList("where cStartBatch = 'B1'");
            // Both write-offs share batch B1; list[1] is PO1, the first one saved.
            Assert.Equal(new[] { "PO2", "PO1" }, list.ConvertAll(w => w.POrderCode));
            CostWriteOff_Model first = list[1];
            // BeHasPayment and BeHKFF were not set on PO1, so both read back false.
            Assert.Equal(new object[] { true, false, true, true, true, true, true, false, 2, "J1", "paid", 1, "got" },
                new object[] { first.BePayment, first.BeHasPayment, first.BeHasYJ, first.BeYJ, first.BeTF, first.BeYWF, first.Beywyjk, first.BeHKFF,
                    first.hkffType, first.hkffjybm, first.hkffsm, first.hkshType, first.hkshsm });

            first.BeHKFF = true;
            first.BeHasHKFF = true;
            first.BePayment = false;
            Assert.Equal(0, writeOffs.UpdateCostWriteOff(first));
            CostWriteOff_Model changed = writeOffs.GetCostWriteOffList("where POrderCode = 'PO1'").Single();
            // Checks that the update sets flags to true and also clears BePayment back to false.
            Assert.Equal(new[] { true, true, false }, new[] { changed.BeHKFF, changed.BeHasHKFF, changed.BePayment });

            writeOffs.DeleteCostWriteOff(list[0].ID);
            Assert.Single(writeOffs.GetCostWriteOffList(""));
            AssertNoErrorLogged();
        }

        [Fact]
        public void WriteOffRecordsAreAddedListedChangedAndDeletedByCondition()
        {
            WriteOffRecordBL records = new WriteOffRecordBL();
            Assert.Equal(0, records.SaveWriteOffRecord(new WriteOffRecordML { Waybills = "W1,W2", Voucher = "V1", Subject = "1122", DealMan = "Li",
                DealDate = Day(6), Title = "Freight", WType = 1, IDirection = 1, Entrys = 2, WriteDot = "HZ", MSum = 88.5m, cStartBatch = "B1" }));
            Assert.Equal(0, records.SaveWriteOffRecord(new WriteOffRecordML { Waybills = "W3", Voucher = "V2", DealMan = "Wu", DealDate = Day(7),
                WType = 2, IDirection = -1, Entrys = 1, WriteDot = "SH", MSum = 10m }));
            // V3 sets only the voucher, date, WType and sum, and it must still save with 0.
            Assert.Equal(0, records.SaveWriteOffRecord(new WriteOffRecordML { Waybills = "W4", Voucher = "V3", DealDate = Day(8), WType = 2, MSum = 5m }));

            var list = records.GetWriteOffRecordList("");
            // Three records in reverse saving order; V2 and V3 both have WType 2.
            Assert.Equal(new[] { "V3", "V2", "V1" }, list.ConvertAll(r => r.Voucher));
            WriteOffRecordML first = records.GetWriteOffRecordList("where Voucher = 'V1'").Single();
            // Bcheck defaults to false, and the unset CheckDate reads back as the DateTime built
            // in the expected values.
            Assert.Equal(new object[] { "W1,W2", "1122", "Li", Day(6), "Freight", 1, 1, 2, "HZ", 88.5m, "B1", false, new DateTime(1753, 1, 1) },
                new object[] { first.Waybills, first.Subject, first.DealMan, first.DealDate, first.Title, first.WType, first.IDirection, first.Entrys,
                    first.WriteDot, first.MSum, first.cStartBatch, first.Bcheck, first.CheckDate });

            first.Bcheck = true;
            first.CheckMan = "Zhao";
            first.CheckDate = Day(9);
            first.CheckDot = "HZ";
            Assert.Equal(0, records.UpdateWriteOffRecord(first));
            WriteOffRecordML changed = records.GetWriteOffRecordList("where ID = " + first.ID).Single();
            Assert.Equal(new object[] { true, "Zhao", Day(9), "HZ" }, new object[] { changed.Bcheck, changed.CheckMan, changed.CheckDate, changed.CheckDot });

            records.DeleteWriteOffRecord(list[0].ID);
            Assert.Equal(new[] { "V2", "V1" }, records.GetWriteOffRecordList("").ConvertAll(r => r.Voucher));
            // Deletes by a where fragment instead of an ID. V3 is already gone, so only V2 matches
            // WType 2 and V1 is left.
            records.DeleteWriteOffRecord_dd("where WType = 2");
            Assert.Equal(new[] { "V1" }, records.GetWriteOffRecordList("").ConvertAll(r => r.Voucher));
            AssertNoErrorLogged();
        }
    }
}
