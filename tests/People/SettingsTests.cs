/*
 * Tests CRUD for system settings, text-message providers, message texts, column sets,
 * recommendations, print sets, print sizes, print templates and operation logs. Each test creates
 * two rows, reads them through list and detail calls, updates one row, deletes the other and
 * checks what remains. Two kinds of business class appear. One kind returns bool from Create,
 * update and Delete and takes a model plus a page argument. The other kind returns an int from
 * Save and Update, expecting 0, takes a where string for lists and deletes by database ID. The
 * expected list orders pin how each list call sorts rows.
 */
using System;
using Business_Logic;
using Model;
using Xunit;

namespace Backend.Tests.People
{
    public class SystemSetTests : CubeTest
    {
        [Fact]
        public void SystemSetsAreAddedListedChangedAndDeleted()
        {
            SystemSetBL sets = new SystemSetBL();
            // SaveSystemSet returns an int, and the test expects 0; only the first row sets
            // number1.
            Assert.Equal(0, sets.SaveSystemSet(new SystemSet_Model { localVersion = "1.0", lastUdpate = new DateTime(2026, 1, 1), secretKey = "k1", number1 = "10" }));
            Assert.Equal(0, sets.SaveSystemSet(new SystemSet_Model { localVersion = "1.1", lastUdpate = new DateTime(2026, 2, 1), secretKey = "k2" }));

            var list = sets.GetSystemSetList("");
            // The row saved second comes first in the list, so the row with version 1.0 is read
            // from index 1.
            Assert.Equal(new[] { "1.1", "1.0" }, list.ConvertAll(s => s.localVersion));
            Assert.Equal(new DateTime(2026, 1, 1), list[1].lastUdpate);

            // The update is keyed on the ID read back from the list and rewrites the version, date
            // and key of that row.
            Assert.Equal(0, sets.UpdateSystemSet(new SystemSet_Model { ID = list[1].ID, localVersion = "1.0.1", lastUdpate = new DateTime(2026, 3, 1), secretKey = "k3" }));
            // Filtering on the new version string must match one row, and that row must carry the
            // new key.
            Assert.Equal("k3", Assert.Single(sets.GetSystemSetList("where localVersion = '1.0.1'")).secretKey);

            // Deleting the other row by its ID removes the only row with key k2, so the total
            // count is 1 and the k2 count is 0.
            sets.DeleteSystemSet(list[0].ID);
            // This class spells the count method GetCounts, unlike the getCounts of the
            // bool-returning classes.
            Assert.Equal(1, sets.GetCounts(""));
            Assert.Equal(0, sets.GetCounts("where secretKey = 'k2'"));
            AssertNoErrorLogged();
        }
    }

    public class SMSTests : CubeTest
    {
        [Fact]
        public void SmsProvidersAreAddedListedChangedAndDeleted()
        {
            SMSBL providers = new SMSBL();
            // The provider code is a string key; only the first provider gets a user and an API
            // name.
            Assert.True(providers.CreateSMS(new SMSML { cServiceProCode = "1", cServiceProName = "Cloud SMS", cUser = "cube", cAPIName = "send", state = 1 }));
            Assert.True(providers.CreateSMS(new SMSML { cServiceProCode = "2", cServiceProName = "Fast SMS", state = 0 }));

            // The expected order follows the provider codes, 1 then 2.
            Assert.Equal(new[] { "Cloud SMS", "Fast SMS" }, providers.getSMSList(new SMSML(), FirstPage).ConvertAll(s => s.cServiceProName));
            Assert.Equal("send", providers.getSMSDetails(new SMSML { cServiceProCode = "1" }).cAPIName);

            // The update is keyed on cServiceProCode and changes provider 2's state from 0 to 1
            // while setting a password; both are checked below.
            Assert.True(providers.updateSMS(new SMSML { cServiceProCode = "2", cServiceProName = "Fast SMS", cAPIPassword = "s3", state = 1 }));
            SMSML changed = providers.getSMSDetails(new SMSML { cServiceProCode = "2" });
            Assert.Equal("s3", changed.cAPIPassword);
            Assert.Equal(1, changed.state);

            Assert.True(providers.DeleteSMS(new SMSML { cServiceProCode = "1" }));
            Assert.Equal(1, providers.getCounts(""));
            // After provider 1 is deleted, the single row left in the list must be provider 2.
            Assert.Equal("2", Assert.Single(providers.getSMSList(new SMSML(), FirstPage)).cServiceProCode);
            AssertNoErrorLogged();
        }
    }

    public class SendMsgContentTests : CubeTest
    {
        [Fact]
        public void MessageTextsAreAddedListedChangedAndDeleted()
        {
            SendMsgContentBL texts = new SendMsgContentBL();
            // Only M1 gets a description, which the detail read checks.
            Assert.True(texts.CreateSendMsgContent(new SendMsgContentML { cSendMsgCtCode = "M1", cSendMsgCtName = "Shipped", cSendMsgCtDesp = "Your goods left" }));
            Assert.True(texts.CreateSendMsgContent(new SendMsgContentML { cSendMsgCtCode = "M2", cSendMsgCtName = "Arrived" }));

            // The expected order is by creation and code (Shipped before Arrived), not by name.
            Assert.Equal(new[] { "Shipped", "Arrived" }, texts.getSendMsgContentList(new SendMsgContentML(), FirstPage).ConvertAll(t => t.cSendMsgCtName));
            Assert.Equal("Your goods left", texts.getSendMsgContentDetails(new SendMsgContentML { cSendMsgCtCode = "M1" }).cSendMsgCtDesp);

            // The update is keyed on cSendMsgCtCode and gives M2 the description it lacked when it
            // was created.
            Assert.True(texts.updateSendMsgContent(new SendMsgContentML { cSendMsgCtCode = "M2", cSendMsgCtName = "Arrived", cSendMsgCtDesp = "Please sign" }));
            Assert.Equal("Please sign", texts.getSendMsgContentDetails(new SendMsgContentML { cSendMsgCtCode = "M2" }).cSendMsgCtDesp);

            Assert.True(texts.DeleteSendMsgContent(new SendMsgContentML { cSendMsgCtCode = "M1" }));
            Assert.Equal(1, texts.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class ColumnsetTests : CubeTest
    {
        [Fact]
        public void ColumnSetsAreAddedListedChangedAndDeleted()
        {
            ColumnsetBL columns = new ColumnsetBL();
            // cFld and cCaption hold comma-separated lists stored as single strings; the test only
            // round-trips them and does not split them.
            Assert.True(columns.CreateColumnset(new ColumnsetML { cKey = "waybill", cFld = "cCode,cName", cCaption = "Code,Name" }));
            Assert.True(columns.CreateColumnset(new ColumnsetML { cKey = "voucher", cFld = "ino_id", cCaption = "No." }));

            // The expected order is voucher before waybill, the reverse of creation, so the list
            // is ordered by key text.
            Assert.Equal(new[] { "voucher", "waybill" }, columns.getColumnsetList(new ColumnsetML(), FirstPage).ConvertAll(c => c.cKey));
            Assert.Equal("Code,Name", columns.getColumnsetDetails(new ColumnsetML { cKey = "waybill" }).cCaption);

            // The update is keyed on cKey and appends a second field and caption to the voucher
            // set.
            Assert.True(columns.updateColumnset(new ColumnsetML { cKey = "voucher", cFld = "ino_id,dbill_date", cCaption = "No.,Date" }));
            Assert.Equal("ino_id,dbill_date", columns.getColumnsetDetails(new ColumnsetML { cKey = "voucher" }).cFld);

            Assert.True(columns.DeleteColumnset(new ColumnsetML { cKey = "waybill" }));
            Assert.Equal(1, columns.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class AutoRecommendTests : CubeTest
    {
        [Fact]
        public void RecommendationsAreAddedListedChangedAndDeleted()
        {
            AutoRecommendBL recommendations = new AutoRecommendBL();
            // R1 is created with 3 clicks and R2 with 7; only R1 gets a class.
            Assert.True(recommendations.CreateAutoRecommend(new AutoRecommendML { cAutoReCode = "R1", cTypeName = "goods", iClick = 3, cUser = "amy", cTypeText = "Tyres", cClass = "A" }));
            Assert.True(recommendations.CreateAutoRecommend(new AutoRecommendML { cAutoReCode = "R2", cTypeName = "goods", iClick = 7, cUser = "amy", cTypeText = "Oil" }));

            // Oil (7 clicks) is listed before Tyres (3 clicks), consistent with ordering by click
            // count from highest to lowest.
            Assert.Equal(new[] { "Oil", "Tyres" }, recommendations.getAutoRecommendList(new AutoRecommendML(), "", FirstPage).ConvertAll(r => r.cTypeText));
            Assert.Equal("A", recommendations.getAutoRecommendDetails(new AutoRecommendML { cAutoReCode = "R1" }).cClass);

            // The update raises R1's clicks from 3 to 9, above R2's 7, so Tyres moves to the head
            // of the list on the next read.
            Assert.True(recommendations.updateAutoRecommend(new AutoRecommendML { cAutoReCode = "R1", cTypeName = "goods", iClick = 9, cUser = "amy", cTypeText = "Tyres" }));
            Assert.Equal("Tyres", recommendations.getAutoRecommendList(new AutoRecommendML(), "", FirstPage)[0].cTypeText);

            Assert.True(recommendations.DeleteAutoRecommend(new AutoRecommendML { cAutoReCode = "R2" }));
            Assert.Equal(1, recommendations.getCounts(""));
            // After R2 is deleted, R1's details still show the 9 clicks written by the update.
            Assert.Equal(9, recommendations.getAutoRecommendDetails(new AutoRecommendML { cAutoReCode = "R1" }).iClick);
            AssertNoErrorLogged();
        }
    }

    public class PrintSetTests : CubeTest
    {
        [Fact]
        public void PrintSetsAreAddedListedChangedAndDeleted()
        {
            PrintSetBL sets = new PrintSetBL();
            // Print sets carry different optional fields: template ID and mode on the first,
            // direction on the second.
            Assert.Equal(0, sets.SavePrintSet(new PrintSet_Model { Name = "Waybill", printer = "EPSON", PrintMode = 1, PrintTemplateID = 3, Pages = 2 }));
            Assert.Equal(0, sets.SavePrintSet(new PrintSet_Model { Name = "Label", printer = "ZEBRA", PrintDirection = 1, Pages = 1 }));

            var list = sets.GetPrintSetList("");
            // The expected order puts the set saved second first, so the first set's template ID
            // is read from index 1.
            Assert.Equal(new[] { "Label", "Waybill" }, list.ConvertAll(s => s.Name));
            Assert.Equal(3, list[1].PrintTemplateID);

            // The update is keyed on the ID of the set at index 0 and raises its page count from 1
            // to 4, which the next filter uses.
            Assert.Equal(0, sets.UpdatePrintSet(new PrintSet_Model { ID = list[0].ID, Name = "Label", printer = "TSC", PrintDirection = 2, Pages = 4 }));
            Assert.Equal("TSC", Assert.Single(sets.GetPrintSetList("where Pages = 4")).printer);

            // Deleting the row at index 1 removes the first set, leaving only the one that was
            // updated.
            sets.DeletePrintSet(list[1].ID);
            Assert.Equal("Label", Assert.Single(sets.GetPrintSetList("")).Name);
            AssertNoErrorLogged();
        }
    }

    public class PrintSizeTests : CubeTest
    {
        [Fact]
        public void PrintSizesAreAddedListedChangedAndDeleted()
        {
            PrintSizeBL sizes = new PrintSizeBL();
            // Lengths and widths are plain ints; only A4 gets the pixel sizes.
            Assert.True(sizes.CreatePrintSize(new PrintSizeML { cPriSizeCode = "A4", iLength = 297, iWidth = 210, iPixLength = 1123, iPixWidth = 794 }));
            Assert.True(sizes.CreatePrintSize(new PrintSizeML { cPriSizeCode = "A5", iLength = 210, iWidth = 148 }));

            // The expected order is A4's length 297 then A5's length 210, which is creation and
            // code order.
            Assert.Equal(new[] { 297, 210 }, sizes.getPrintSizeList(new PrintSizeML(), FirstPage).ConvertAll(s => s.iLength));
            Assert.Equal(794, sizes.getPrintSizeDetails(new PrintSizeML { cPriSizeCode = "A4" }).iPixWidth);

            // The update is keyed on cPriSizeCode and gives A5 a pixel length it did not have
            // before.
            Assert.True(sizes.updatePrintSize(new PrintSizeML { cPriSizeCode = "A5", iLength = 210, iWidth = 148, iPixLength = 794 }));
            Assert.Equal(794, sizes.getPrintSizeDetails(new PrintSizeML { cPriSizeCode = "A5" }).iPixLength);

            Assert.True(sizes.DeletePrintSize(new PrintSizeML { cPriSizeCode = "A4" }));
            Assert.Equal(1, sizes.getCounts(""));
            AssertNoErrorLogged();
        }
    }

    public class PrintTemplateTests : CubeTest
    {
        [Fact]
        public void PrintTemplatesAreAddedListedChangedAndDeletedAndGrouped()
        {
            PrintTemplateBL templates = new PrintTemplateBL();
            // Both rows share the code T1 and the template name; each row holds one printed column
            // with its text, bound value, font size and position.
            Assert.Equal(0, templates.SavePrintTemplate(new PrintTemplate_Model { ptCode = "T1", TemplateName = "Waybill", Remark = "std",
                ColumnText = "Sender", ColumnValue = "cSender", FontSize = 10.5f, X = 20, Y = 30 }));
            Assert.Equal(0, templates.SavePrintTemplate(new PrintTemplate_Model { ptCode = "T1", TemplateName = "Waybill", Remark = "std",
                ColumnText = "Receiver", ColumnValue = "cReceiver", FontSize = 9f, X = 20, Y = 60 }));

            // Filtering on ptCode returns both rows, the one saved second first, so the first
            // row's font size is read from index 1.
            var list = templates.GetPrintTemplateList("where ptCode = 'T1'");
            Assert.Equal(new[] { "Receiver", "Sender" }, list.ConvertAll(t => t.ColumnText));
            Assert.Equal(10.5f, list[1].FontSize);
            // GetPrintTemplateListClass collapses rows that share a code and name into one entry,
            // so two rows give a single group.
            PrintTemplate_Model group = Assert.Single(templates.GetPrintTemplateListClass());
            Assert.Equal("T1", group.ptCode);
            Assert.Equal("Waybill", group.TemplateName);

            // The update is keyed on the row ID and carries no ptCode; it changes the font size
            // from 9 to 12 and X from 20 to 40.
            Assert.Equal(0, templates.UpdatePrintTemplate(new PrintTemplate_Model { ID = list[0].ID, TemplateName = "Waybill", Remark = "std",
                ColumnText = "Receiver", ColumnValue = "cReceiver", FontSize = 12f, X = 40, Y = 60 }));
            // The float column is matched with the literal 12 in the where clause, and only the
            // updated row may match.
            Assert.Equal(40, Assert.Single(templates.GetPrintTemplateList("where FontSize = 12")).X);

            // Deleting the row at index 1 leaves only the updated row.
            templates.DeletePrintTemplate(list[1].ID);
            Assert.Equal("Receiver", Assert.Single(templates.GetPrintTemplateList("")).ColumnText);
            AssertNoErrorLogged();
        }
    }

    public class OperationLogTests : CubeTest
    {
        [Fact]
        public void OperationLogsAreAddedListedChangedAndDeleted()
        {
            operation_LogBL logs = new operation_LogBL();
            // Log IDs are set explicitly, so details, the update and the delete can target them
            // directly.
            Assert.True(logs.Createoperation_Log(new operation_LogML { id = 1, userName = "amy", opr_time = new DateTime(2026, 5, 1, 10, 0, 0),
                fun_module = "Waybill", opr_button = "Save", result = "ok", dot = 3, waybill = "W001" }));
            Assert.True(logs.Createoperation_Log(new operation_LogML { id = 2, userName = "bob", opr_time = new DateTime(2026, 5, 2), fun_module = "Voucher", dot = 4 }));

            // A null model is accepted and returns every log, in ID order.
            Assert.Equal(new[] { "amy", "bob" }, logs.getoperation_LogList(null, FirstPage).ConvertAll(l => l.userName));
            operation_LogML detail = logs.getoperation_LogDetails(new operation_LogML { id = 1 });
            Assert.Equal("W001", detail.waybill);
            Assert.Equal(new DateTime(2026, 5, 1, 10, 0, 0), detail.opr_time);

            // The update is keyed on id and adds an action value to log 2.
            Assert.True(logs.updateoperation_Log(new operation_LogML { id = 2, userName = "bob", opr_time = new DateTime(2026, 5, 2), fun_module = "Voucher", action = "audit", dot = 4 }));
            // A model holding only an id filters the list down to that log.
            Assert.Equal("audit", Assert.Single(logs.getoperation_LogList(new operation_LogML { id = 2 }, FirstPage)).action);

            Assert.True(logs.Deleteoperation_Log(new operation_LogML { id = 1 }));
            Assert.Equal(1, logs.getCounts(""));
            // Log 1 was the only row with dot 3, so after its delete the filtered count is 0.
            Assert.Equal(0, logs.getCounts("where dot = 3"));
            AssertNoErrorLogged();
        }
    }
}
