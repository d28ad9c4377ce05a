/*
 * Reads and writes waybill rows in the PrintOrder table. Inserts and full updates go through the
 * AddPrintOrder and UpdatePrintOrder stored procedures, whose parameters are built one by one from
 * a PrintOrderML. Deletes, single-column edits, state changes and counts use inline SQL against
 * the same table. The list and detail readers copy columns back into PrintOrderML through
 * DbFieldHelper, and several methods splice a caller-built WHERE clause into the statement as
 * plain text. Every method except getCounts catches any exception, logs it through
 * PublicExe.createErrorLog and returns a default (false, 0, "", an empty list or a blank model),
 * so callers cannot tell a failure from an empty result.
 */
using DataAccess.Common;
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data;

namespace Data_access
{
    /// <summary>
    /// Data access for PrintOrder waybills. Every method builds its command through DbObject and
    /// runs it through DbObject, ExecuteReturnValue or ExecuteSql. The class keeps no state of its
    /// own between calls, so each call is independent.
    /// </summary>
    public class PrintOrderDA : BaseDataAccess
    {
        #region 构造函数

        /// <summary>
        /// Passes the given connection string straight to BaseDataAccess. How that string is used
        /// to reach the database is decided there.
        /// </summary>
        public PrintOrderDA(string dbConnString) : base(dbConnString)
        {
        }

        /// <summary>
        /// Passes an empty connection string to BaseDataAccess. Whatever the base class does with
        /// an empty value decides which database this instance uses.
        /// </summary>
        public PrintOrderDA()
            : base(string.Empty)
        {
        }

        #endregion



        /// <summary>
        /// 新增开票打单
        /// </summary> 
        public bool CreatePrintOrder(PrintOrderML entity)
        {
            // Stays false unless the procedure runs and ExecuteReturnValue reports 0. A thrown
            // exception also leaves it false.
            var bExcute = false;

            // Everything from building the command to running it sits inside one try, so a bad
            // value or a database error ends in the log rather than in the caller.
            try
            {
                // The parameters below are matched to AddPrintOrder by name. Any parameter left
                // off must have a default in the procedure, or SQL Server rejects the call and the
                // error is logged.
                DbCommand command = DbObject.GetStoredProcCommand("AddPrintOrder");

                // hkState is always sent, even when it is 0, so the procedure never falls back to
                // its own default for it.
                DbObject.AddInParameter(command, "@hkState", DbType.Int32, entity.hkState);
                // String fields that are null are left off the command. An empty string is not
                // null, so it is still sent and stored as an empty value.
                if(entity.cPOrderCode != null)
                    DbObject.AddInParameter(command, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                if(entity.motherOrderCode != null)
                    DbObject.AddInParameter(command, "@motherOrderCode", DbType.String, entity.motherOrderCode);
                if(entity.cCusCode != null)
                    DbObject.AddInParameter(command, "@cCusCode", DbType.String, entity.cCusCode);
                if(entity.cConsignee != null)
                    DbObject.AddInParameter(command, "@cConsignee", DbType.String, entity.cConsignee);
                if(entity.cConsigneePhone != null)
                    DbObject.AddInParameter(command, "@cConsigneePhone", DbType.String, entity.cConsigneePhone);
                if(entity.cConsigneeHand != null)
                    DbObject.AddInParameter(command, "@cConsigneeHand", DbType.String, entity.cConsigneeHand);
                if(entity.cConAddress != null)
                    DbObject.AddInParameter(command, "@cConAddress", DbType.String, entity.cConAddress);
                if(entity.cDeliverAddr != null)
                    DbObject.AddInParameter(command, "@cDeliverAddr", DbType.String, entity.cDeliverAddr);
                // These three amounts and the two type codes are always sent, including zero. A
                // freight of 0 is written as 0 rather than left to the procedure.
                DbObject.AddInParameter(command, "@mFreight", DbType.Decimal, entity.mFreight);
                DbObject.AddInParameter(command, "@mPaidFreight", DbType.Decimal, entity.mPaidFreight);
                DbObject.AddInParameter(command, "@mInsurance", DbType.Decimal, entity.mInsurance);
                DbObject.AddInParameter(command, "@rPayType", DbType.Int32, entity.rPayType);
                DbObject.AddInParameter(command, "@rDelType", DbType.Int32, entity.rDelType);
                // new DateTime() is DateTime.MinValue (0001-01-01). A date that was never set is
                // left off instead of being sent as that value, which SQL Server's datetime type
                // cannot hold.
                if (entity.dCongiDate != new DateTime())
                    DbObject.AddInParameter(command, "@dCongiDate", DbType.DateTime, entity.dCongiDate);
                if(entity.cDeliverMen != null)
                    DbObject.AddInParameter(command, "@cDeliverMen", DbType.String, entity.cDeliverMen);
                if(entity.cDeliverPhone != null)
                    DbObject.AddInParameter(command, "@cDeliverPhone", DbType.String, entity.cDeliverPhone);
                if(entity.cRemark1 != null)
                    DbObject.AddInParameter(command, "@cRemark1", DbType.String, entity.cRemark1);
                // A value of 0 is treated as unset and left off. This means a deliberate 0 and a
                // missing value reach the procedure the same way.
                if (entity.bHomeDeli != new int())
                    DbObject.AddInParameter(command, "@bHomeDeli", DbType.Int32, entity.bHomeDeli);
                if(entity.cCurrentDot != null)
                    DbObject.AddInParameter(command, "@cCurrentDot", DbType.String, entity.cCurrentDot);
                if(entity.cHomeDelCode != null)
                    DbObject.AddInParameter(command, "@cHomeDelCode", DbType.String, entity.cHomeDelCode);
                if (entity.bEntrust != new int())
                    DbObject.AddInParameter(command, "@bEntrust", DbType.Int32, entity.bEntrust);
                if(entity.cEntrustName != null)
                    DbObject.AddInParameter(command, "@cEntrustName", DbType.String, entity.cEntrustName);
                if(entity.cEntrust_NO != null)
                    DbObject.AddInParameter(command, "@cEntrust_NO", DbType.String, entity.cEntrust_NO);
                if (entity.dEntrustDate != new DateTime())
                    DbObject.AddInParameter(command, "@dEntrustDate", DbType.DateTime, entity.dEntrustDate);
                if(entity.csettle != null)
                    DbObject.AddInParameter(command, "@csettle", DbType.String, entity.csettle);
                if(entity.cn_id != null)
                    DbObject.AddInParameter(command, "@cn_id", DbType.String, entity.cn_id);
                if (entity.dt_date != new DateTime())
                    DbObject.AddInParameter(command, "@dt_date", DbType.DateTime, entity.dt_date);
                if(entity.cEndDot != null)
                    DbObject.AddInParameter(command, "@cEndDot", DbType.String, entity.cEndDot);
                if(entity.cStartDot != null)
                    DbObject.AddInParameter(command, "@cStartDot", DbType.String, entity.cStartDot);
                // A fee of exactly 0 counts as not given and is left off. For example, an mshf of
                // 0.00 is never passed, while 0.01 is.
                if (entity.mshf != new Decimal())
                    DbObject.AddInParameter(command, "@mshf", DbType.Decimal, entity.mshf);
                if (entity.mdf != new Decimal())
                    DbObject.AddInParameter(command, "@mdf", DbType.Decimal, entity.mdf);
                // The two boolean flags are always sent, false included, because a bool has no
                // unset state to test.
                DbObject.AddInParameter(command, "@mdfxf", DbType.Boolean, entity.mdfxf);
                if (entity.mywf != new Decimal())
                    DbObject.AddInParameter(command, "@mywf", DbType.Decimal, entity.mywf);
                if (entity.mjhf != new Decimal())
                    DbObject.AddInParameter(command, "@mjhf", DbType.Decimal, entity.mjhf);
                if (entity.mbf != new Decimal())
                    DbObject.AddInParameter(command, "@mbf", DbType.Decimal, entity.mbf);
                if (entity.mgbf != new Decimal())
                    DbObject.AddInParameter(command, "@mgbf", DbType.Decimal, entity.mgbf);
                if (entity.mhksxf != new Decimal())
                    DbObject.AddInParameter(command, "@mhksxf", DbType.Decimal, entity.mhksxf);
                DbObject.AddInParameter(command, "@mhksxfdf", DbType.Boolean, entity.mhksxfdf);
                if (entity.mqtfy != new Decimal())
                    DbObject.AddInParameter(command, "@mqtfy", DbType.Decimal, entity.mqtfy);
                if (entity.mqtdk != new Decimal())
                    DbObject.AddInParameter(command, "@mqtdk", DbType.Decimal, entity.mqtdk);
                if (entity.mSum != new Decimal())
                    DbObject.AddInParameter(command, "@mSum", DbType.Decimal, entity.mSum);
                // From here some strings use IsNullOrEmpty, so an empty string is also dropped.
                // The earlier fields only checked for null.
                if (!string.IsNullOrEmpty(entity.cDeliverID))
                    DbObject.AddInParameter(command, "@cDeliverID", DbType.String, entity.cDeliverID);
                // contractualCustomer is compared as a number but declared as DbType.String. The
                // provider therefore sends its text form, for example 3 becomes "3".
                if (entity.contractualCustomer != 0)
                    DbObject.AddInParameter(command, "@contractualCustomer", DbType.String, entity.contractualCustomer);
                if (!string.IsNullOrEmpty(entity.cConsigneeID))
                    DbObject.AddInParameter(command, "@cConsigneeID", DbType.String, entity.cConsigneeID);
                if (!string.IsNullOrEmpty(entity.cdestination))
                    DbObject.AddInParameter(command, "@cdestination", DbType.String, entity.cdestination);
                if (!string.IsNullOrEmpty(entity.cConsigneeDot))
                    DbObject.AddInParameter(command, "@cConsigneeDot", DbType.String, entity.cConsigneeDot);
                if (entity.cPaymentGoods != new Decimal())
                    DbObject.AddInParameter(command, "@cPaymentGoods", DbType.Decimal, entity.cPaymentGoods);
                if (!string.IsNullOrEmpty(entity.cPaymentGoodsType))
                    DbObject.AddInParameter(command, "@cPaymentGoodsType", DbType.String, entity.cPaymentGoodsType);
                if (!string.IsNullOrEmpty(entity.cCardholder))
                    DbObject.AddInParameter(command, "@cCardholder", DbType.String, entity.cCardholder);
                if (!string.IsNullOrEmpty(entity.cBank))
                    DbObject.AddInParameter(command, "@cBank", DbType.String, entity.cBank);
                if (!string.IsNullOrEmpty(entity.cCardNumber))
                    DbObject.AddInParameter(command, "@cCardNumber", DbType.String, entity.cCardNumber);
                if (!string.IsNullOrEmpty(entity.cReceivingDriver))
                    DbObject.AddInParameter(command, "@cReceivingDriver", DbType.String, entity.cReceivingDriver);
                if (!string.IsNullOrEmpty(entity.cRecording))
                    DbObject.AddInParameter(command, "@cRecording", DbType.String, entity.cRecording);
                // The entity's own cMakeDate only decides whether the parameter is sent. When it
                // is sent, the value is the current server clock time, DateTime.Now, not the
                // entity value.
                if (entity.cMakeDate != new DateTime())
                    DbObject.AddInParameter(command, "@cMakeDate", DbType.DateTime, DateTime.Now);
                if(entity.cPacking != null)
                    DbObject.AddInParameter(command, "@cPacking", DbType.String, entity.cPacking);
                if (entity.cInsured != new Decimal())
                    DbObject.AddInParameter(command, "@cInsured", DbType.Decimal, entity.cInsured);
                if (entity.iNumber != new Int32())
                    DbObject.AddInParameter(command, "@iStock", DbType.Int32, entity.iNumber);
                if(entity.cProName != null)
                    DbObject.AddInParameter(command, "@cProName", DbType.String, entity.cProName);
                if (entity.iNumber != new Int32())
                    DbObject.AddInParameter(command, "@iNumber", DbType.Int32, entity.iNumber);
                if (entity.dWeight != new Decimal())
                    DbObject.AddInParameter(command, "@dWeight", DbType.Decimal, entity.dWeight);
                if (entity.dCube != new Decimal())
                    DbObject.AddInParameter(command, "@dCube", DbType.Decimal, entity.dCube);
                if (entity.iReturnNumber != new Int32())
                    DbObject.AddInParameter(command, "@iReturnNumber", DbType.Int32, entity.iReturnNumber);
                if (entity.mhdf != new Decimal())
                    DbObject.AddInParameter(command, "@mhdf", DbType.Decimal, entity.mhdf);
                if(entity.csalesman != null)
                    DbObject.AddInParameter(command, "@csalesman", DbType.String, entity.csalesman);
                if(entity.cReturnAsk != null)
                    DbObject.AddInParameter(command, "@cReturnAsk", DbType.String, entity.cReturnAsk);
                if(entity.cVenCode != null)
                    DbObject.AddInParameter(command, "@cVenCode", DbType.String, entity.cVenCode);
                if(entity.cVenAbbName != null)
                    DbObject.AddInParameter(command, "@cVenAbbName", DbType.String, entity.cVenAbbName);
                if(entity.cPiaohao != null)
                    DbObject.AddInParameter(command, "@cPiaohao", DbType.String, entity.cPiaohao);
                // Both state codes are always sent on insert, so a new row starts with whatever
                // the entity carries, 0 included.
                DbObject.AddInParameter(command, "@waybillState", DbType.Int32, entity.waybillState);
                DbObject.AddInParameter(command, "@transportState", DbType.Int32, entity.transportState);

                // A procedure return value of 0 counts as success. Any other return value gives
                // false without logging anything.
                bExcute = ((ExecuteReturnValue(command) == 0) ? true : false);
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, and the exception goes no further, so the caller sees
                // only false.
                PublicExe.createErrorLog("开票打单", "新增开票打单 ", ex.Message);
            }
            return bExcute;
        }

        /// <summary>
        /// 修改开票打单
        /// </summary>
        public bool updatePrintOrder(PrintOrderML entity)
        {
            // Stays false unless UpdatePrintOrder returns 0 or an exception is caught.
            var bExcute = false;

            try
            {
                // Parameters are matched to UpdatePrintOrder by name. The same rules apply as on
                // insert: any parameter left off needs a default in the procedure.
                DbCommand command = DbObject.GetStoredProcCommand("UpdatePrintOrder");

                // Uses the same null and zero omission rules as CreatePrintOrder. hkState,
                // motherOrderCode, cVenCode, cVenAbbName, cPiaohao, waybillState and
                // transportState are never passed here; updateState and updatePro can change the
                // state columns.
                if (entity.cPOrderCode != null)
                    DbObject.AddInParameter(command, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                if(entity.cConsignee != null)
                    DbObject.AddInParameter(command, "@cConsignee", DbType.String, entity.cConsignee);
                if (entity.cCusCode != null)
                    DbObject.AddInParameter(command, "@cCusCode", DbType.String, entity.cCusCode);
                if(entity.cConsigneePhone != null)
                    DbObject.AddInParameter(command, "@cConsigneePhone", DbType.String, entity.cConsigneePhone);
                if(entity.cConsigneeHand != null)
                    DbObject.AddInParameter(command, "@cConsigneeHand", DbType.String, entity.cConsigneeHand);
                if(entity.cConAddress != null)
                    DbObject.AddInParameter(command, "@cConAddress", DbType.String, entity.cConAddress);
                if(entity.cDeliverAddr != null)
                    DbObject.AddInParameter(command, "@cDeliverAddr", DbType.String, entity.cDeliverAddr);
                // These amounts and type codes are always sent, so an update with 0 writes 0.
                DbObject.AddInParameter(command, "@mFreight", DbType.Decimal, entity.mFreight);
                DbObject.AddInParameter(command, "@mPaidFreight", DbType.Decimal, entity.mPaidFreight);
                DbObject.AddInParameter(command, "@mInsurance", DbType.Decimal, entity.mInsurance);
                DbObject.AddInParameter(command, "@rPayType", DbType.Int32, entity.rPayType);
                DbObject.AddInParameter(command, "@rDelType", DbType.Int32, entity.rDelType);
                // An unset date (DateTime.MinValue) is left off rather than sent.
                if (entity.dCongiDate != new DateTime())
                    DbObject.AddInParameter(command, "@dCongiDate", DbType.DateTime, entity.dCongiDate);
                if(entity.cDeliverMen != null)
                    DbObject.AddInParameter(command, "@cDeliverMen", DbType.String, entity.cDeliverMen);
                if(entity.cDeliverPhone != null)
                    DbObject.AddInParameter(command, "@cDeliverPhone", DbType.String, entity.cDeliverPhone);
                if(entity.cRemark1 != null)
                    DbObject.AddInParameter(command, "@cRemark1", DbType.String, entity.cRemark1);
                if (entity.bHomeDeli != new int())
                    DbObject.AddInParameter(command, "@bHomeDeli", DbType.Int32, entity.bHomeDeli);
                if(entity.cCurrentDot != null)
                    DbObject.AddInParameter(command, "@cCurrentDot", DbType.String, entity.cCurrentDot);
                if(entity.cHomeDelCode != null)
                    DbObject.AddInParameter(command, "@cHomeDelCode", DbType.String, entity.cHomeDelCode);
                if (entity.bEntrust != new int())
                    DbObject.AddInParameter(command, "@bEntrust", DbType.Int32, entity.bEntrust);
                if(entity.cEntrustName != null)
                    DbObject.AddInParameter(command, "@cEntrustName", DbType.String, entity.cEntrustName);
                if(entity.cEntrust_NO != null)
                    DbObject.AddInParameter(command, "@cEntrust_NO", DbType.String, entity.cEntrust_NO);
                if (entity.dEntrustDate != new DateTime())
                    DbObject.AddInParameter(command, "@dEntrustDate", DbType.DateTime, entity.dEntrustDate);
                if(entity.csettle != null)
                    DbObject.AddInParameter(command, "@csettle", DbType.String, entity.csettle);
                if(entity.cn_id != null)
                    DbObject.AddInParameter(command, "@cn_id", DbType.String, entity.cn_id);
                if (entity.dt_date != new DateTime())
                    DbObject.AddInParameter(command, "@dt_date", DbType.DateTime, entity.dt_date);
                if(entity.cEndDot != null)
                    DbObject.AddInParameter(command, "@cEndDot", DbType.String, entity.cEndDot);
                if(entity.cStartDot != null)
                    DbObject.AddInParameter(command, "@cStartDot", DbType.String, entity.cStartDot);
                if (entity.mshf != new Decimal())
                    DbObject.AddInParameter(command, "@mshf", DbType.Decimal, entity.mshf);
                if (entity.mdf != new Decimal())
                    DbObject.AddInParameter(command, "@mdf", DbType.Decimal, entity.mdf);
                // Booleans are always sent, so an update always writes them from the entity.
                DbObject.AddInParameter(command, "@mdfxf", DbType.Boolean, entity.mdfxf);
                if (entity.mywf != new Decimal())
                    DbObject.AddInParameter(command, "@mywf", DbType.Decimal, entity.mywf);
                if (entity.mjhf != new Decimal())
                    DbObject.AddInParameter(command, "@mjhf", DbType.Decimal, entity.mjhf);
                if (entity.mbf != new Decimal())
                    DbObject.AddInParameter(command, "@mbf", DbType.Decimal, entity.mbf);
                if (entity.mgbf != new Decimal())
                    DbObject.AddInParameter(command, "@mgbf", DbType.Decimal, entity.mgbf);
                if (entity.mhksxf != new Decimal())
                    DbObject.AddInParameter(command, "@mhksxf", DbType.Decimal, entity.mhksxf);
                DbObject.AddInParameter(command, "@mhksxfdf", DbType.Boolean, entity.mhksxfdf);
                if (entity.mqtfy != new Decimal())
                    DbObject.AddInParameter(command, "@mqtfy", DbType.Decimal, entity.mqtfy);
                if (entity.mqtdk != new Decimal())
                    DbObject.AddInParameter(command, "@mqtdk", DbType.Decimal, entity.mqtdk);
                if (entity.mSum != new Decimal())
                    DbObject.AddInParameter(command, "@mSum", DbType.Decimal, entity.mSum);
                if (!string.IsNullOrEmpty(entity.cDeliverID))
                    DbObject.AddInParameter(command, "@cDeliverID", DbType.String, entity.cDeliverID);
                if (entity.contractualCustomer != 0)
                    DbObject.AddInParameter(command, "@contractualCustomer", DbType.String, entity.contractualCustomer);
                if (!string.IsNullOrEmpty(entity.cConsigneeID))
                    DbObject.AddInParameter(command, "@cConsigneeID", DbType.String, entity.cConsigneeID);
                if (!string.IsNullOrEmpty(entity.cdestination))
                    DbObject.AddInParameter(command, "@cdestination", DbType.String, entity.cdestination);
                if (!string.IsNullOrEmpty(entity.cConsigneeDot))
                    DbObject.AddInParameter(command, "@cConsigneeDot", DbType.String, entity.cConsigneeDot);
                if (entity.cPaymentGoods != new Decimal())
                    DbObject.AddInParameter(command, "@cPaymentGoods", DbType.Decimal, entity.cPaymentGoods);
                if (!string.IsNullOrEmpty(entity.cPaymentGoodsType))
                    DbObject.AddInParameter(command, "@cPaymentGoodsType", DbType.String, entity.cPaymentGoodsType);
                if (!string.IsNullOrEmpty(entity.cCardholder))
                    DbObject.AddInParameter(command, "@cCardholder", DbType.String, entity.cCardholder);
                if (!string.IsNullOrEmpty(entity.cBank))
                    DbObject.AddInParameter(command, "@cBank", DbType.String, entity.cBank);
                if (!string.IsNullOrEmpty(entity.cCardNumber))
                    DbObject.AddInParameter(command, "@cCardNumber", DbType.String, entity.cCardNumber);
                if (!string.IsNullOrEmpty(entity.cReceivingDriver))
                    DbObject.AddInParameter(command, "@cReceivingDriver", DbType.String, entity.cReceivingDriver);
                if (!string.IsNullOrEmpty(entity.cRecording))
                    DbObject.AddInParameter(command, "@cRecording", DbType.String, entity.cRecording);
                // As on insert, a set cMakeDate is replaced with the current time. An unset one is
                // left off.
                if (entity.cMakeDate != new DateTime())
                    DbObject.AddInParameter(command, "@cMakeDate", DbType.DateTime, DateTime.Now);
                if(entity.cPacking != null)
                    DbObject.AddInParameter(command, "@cPacking", DbType.String, entity.cPacking);
                if (entity.cInsured != new Decimal())
                    DbObject.AddInParameter(command, "@cInsured", DbType.Decimal, entity.cInsured);
                if (entity.iNumber != new Int32())
                    DbObject.AddInParameter(command, "@iStock", DbType.Int32, entity.iNumber);
                if(entity.cProName != null)
                    DbObject.AddInParameter(command, "@cProName", DbType.String, entity.cProName);
                if (entity.iNumber != new Int32())
                    DbObject.AddInParameter(command, "@iNumber", DbType.Int32, entity.iNumber);
                if (entity.dWeight != new Decimal())
                    DbObject.AddInParameter(command, "@dWeight", DbType.Decimal, entity.dWeight);
                if (entity.dCube != new Decimal())
                    DbObject.AddInParameter(command, "@dCube", DbType.Decimal, entity.dCube);
                if (entity.iReturnNumber != new Int32())
                    DbObject.AddInParameter(command, "@iReturnNumber", DbType.Int32, entity.iReturnNumber);
                if (entity.mhdf != new Decimal())
                    DbObject.AddInParameter(command, "@mhdf", DbType.Decimal, entity.mhdf);
                if(entity.csalesman != null)
                    DbObject.AddInParameter(command, "@csalesman", DbType.String, entity.csalesman);
                if(entity.cReturnAsk != null)
                    DbObject.AddInParameter(command, "@cReturnAsk", DbType.String, entity.cReturnAsk);

                // Success is judged only by the procedure's return value of 0.
                bExcute = ((ExecuteReturnValue(command) == 0) ? true : false);
            }
            catch (Exception ex)
            {
                // The failure is logged with only the exception message, and false is returned.
                PublicExe.createErrorLog("开票打单", "修改开票打单 ", ex.Message);
            }
            return bExcute;
        }

        /// <summary>
        /// 删除开票打单
        /// </summary>
        public bool DeletePrintOrder(PrintOrderML entity)
        {
            // Returns true only when ExecuteReturnValue gives 0.
            var bExcute = false;

            try
            {
                // The order code is passed as a parameter, not pasted into the text. Every row
                // carrying that code is removed.
                var sqlStr = "delete from PrintOrder where cPOrderCode=@cPOrderCode";

                DbCommand command = DbObject.GetSqlStringCommand(sqlStr);

                DbObject.AddInParameter(command, "@cPOrderCode", DbType.String, entity.cPOrderCode);

                // The check is on ExecuteReturnValue, not on a count of deleted rows.
                bExcute = ((ExecuteReturnValue(command) == 0) ? true : false);
            }
            catch (Exception ex)
            {
                // Any database error is logged and reported to the caller as false.
                PublicExe.createErrorLog("开票打单", "删除开票打单 ", ex.Message);
            }
            return bExcute;
        }

        /// <summary>
        /// 获取开票打单列表
        /// </summary>
        public List<PrintOrderML> getPrintOrderList(PrintOrderML entity, string swhere, PageInfo pageinfo)
        {
            // Built before the query runs. If reading fails partway, the rows already added are
            // still returned after the error is logged.
            var list = new List<PrintOrderML>();
            try
            {
                // Every column of PrintOrder is selected, so any column read below must exist in
                // the table.
                string strColumn = "*";
                string strFrom = "PrintOrder";
                string strWhere = "";
                // Despite its name, this variable holds the sort column, dCongiDate, not an order
                // code.
                string cPOrderCode = "dCongiDate";
                bool byCode = false;
                // With no caller clause, the filter is built here. When swhere is given it
                // replaces the whole filter, the entity is ignored, and swhere must begin with its
                // own WHERE keyword.
                if(string.IsNullOrEmpty(swhere)){
                    // "WHERE 1=1" lets the optional conditions below always start with "and".
                    strWhere = " WHERE 1=1 ";
                
                    // entity may be null here. In that case no code filter is added and every row
                    // is paged.
                    if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
                    {
                        strWhere += " and  cPOrderCode = @cPOrderCode ";
                        // Records that the @cPOrderCode parameter must be added once the command
                        // exists, further down.
                        byCode = true;
                    }
                }else{
                    // The caller's text goes into the statement unchanged, with no parameters
                    // attached.
                    strWhere = swhere;
                }

                
                //分页SQL    
                string strSQL = string.Format(
                        "SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2} DESC) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber"
                        , pageinfo.PageSize, strColumn, cPOrderCode, strFrom, strWhere, pageinfo.PageIndex);

                // Rows are numbered newest dCongiDate first, and those after
                // PageSize*(PageIndex-1) are kept; TOP PageSize then cuts out one page. With
                // PageSize 20 and PageIndex 3, rows with RowNumber over 40 are kept and rows 41 to
                // 60 come back. A PageIndex of 0 gives RowNumber > -20, which is the first page
                // again. A null pageinfo throws, and the error is logged.
                DbCommand command = DbObject.GetSqlStringCommand(strSQL);
                // The parameter is added only when the SQL above contains @cPOrderCode. Without
                // it, the query would fail with an undeclared variable.
                if (byCode)
                    DbObject.AddInParameter(command, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                // The using block closes the reader even when a column read throws.
                using (IDataReader sdr = DbObject.ExecuteReader(command))
                {
                    while (sdr.Read())
                    {
                        // A fresh model for each row, so no values carry over between rows.
                        PrintOrderML m = new PrintOrderML();
                        m.cPOrderCode = DbFieldHelper.GetString(sdr, "cPOrderCode");
                        m.cConsignee = DbFieldHelper.GetString(sdr, "cConsignee");
                        m.cConsigneePhone = DbFieldHelper.GetString(sdr, "cConsigneePhone");
                        m.cConsigneeHand = DbFieldHelper.GetString(sdr, "cConsigneeHand");
                        m.cConAddress = DbFieldHelper.GetString(sdr, "cConAddress");
                        m.mFreight = DbFieldHelper.GetDecimal(sdr, "mFreight");
                        m.mPaidFreight = DbFieldHelper.GetDecimal(sdr, "mPaidFreight");
                        m.mInsurance = DbFieldHelper.GetDecimal(sdr, "mInsurance");
                        m.rPayType = DbFieldHelper.GetInt(sdr, "rPayType");
                        m.rDelType = DbFieldHelper.GetInt(sdr, "rDelType");
                        m.dCongiDate = DbFieldHelper.GetDateTime(sdr, "dCongiDate");
                        m.cDeliverMen = DbFieldHelper.GetString(sdr, "cDeliverMen");
                        m.cDeliverPhone = DbFieldHelper.GetString(sdr, "cDeliverPhone");
                        m.cRemark1 = DbFieldHelper.GetString(sdr, "cRemark1");
                        m.bHomeDeli = DbFieldHelper.GetInt32(sdr, "bHomeDeli");
                        m.cHomeDelCode = DbFieldHelper.GetString(sdr, "cHomeDelCode");
                        m.bEntrust = DbFieldHelper.GetInt32(sdr, "bEntrust");
                        m.cEntrustName = DbFieldHelper.GetString(sdr, "cEntrustName");
                        m.cEntrust_NO = DbFieldHelper.GetString(sdr, "cEntrust_NO");
                        m.dEntrustDate = DbFieldHelper.GetDateTime(sdr, "dEntrustDate");
                        m.csettle = DbFieldHelper.GetString(sdr, "csettle");
                        m.cn_id = DbFieldHelper.GetString(sdr, "cn_id");
                        m.dt_date = DbFieldHelper.GetDateTime(sdr, "dt_date");
                        m.cStartDot = DbFieldHelper.GetString(sdr, "cStartDot");
                        m.cEndDot = DbFieldHelper.GetString(sdr, "cEndDot");
                        m.cCurrentDot = DbFieldHelper.GetString(sdr, "cCurrentDot");
                        m.mshf = DbFieldHelper.GetDecimal(sdr, "mshf");
                        m.mdf = DbFieldHelper.GetDecimal(sdr, "mdf");
                        m.mdfxf = DbFieldHelper.GetBoolean(sdr, "mdfxf");
                        m.mywf = DbFieldHelper.GetDecimal(sdr, "mywf");
                        m.mjhf = DbFieldHelper.GetDecimal(sdr, "mjhf");
                        m.mhdf = DbFieldHelper.GetDecimal(sdr, "mhdf");
                        m.mbf = DbFieldHelper.GetDecimal(sdr, "mbf");
                        m.mgbf = DbFieldHelper.GetDecimal(sdr, "mgbf");
                        m.mhksxf = DbFieldHelper.GetDecimal(sdr, "mhksxf");
                        m.mhksxfdf = DbFieldHelper.GetBoolean(sdr, "mhksxfdf");
                        m.mqtfy = DbFieldHelper.GetDecimal(sdr, "mqtfy");
                        m.mqtdk = DbFieldHelper.GetDecimal(sdr, "mqtdk");
                        m.mSum = DbFieldHelper.GetDecimal(sdr, "mSum");
                        m.cDeliverID = DbFieldHelper.GetString(sdr, "cDeliverID");
                        m.contractualCustomer = DbFieldHelper.GetInt(sdr, "contractualCustomer");
                        m.cConsigneeID = DbFieldHelper.GetString(sdr, "cConsigneeID");
                        m.cdestination = DbFieldHelper.GetString(sdr, "cdestination");
                        m.cConsigneeDot = DbFieldHelper.GetString(sdr, "cConsigneeDot");
                        m.cPaymentGoods = DbFieldHelper.GetDecimal(sdr, "cPaymentGoods");
                        m.cPaymentGoodsType = DbFieldHelper.GetString(sdr, "cPaymentGoodsType");
                        m.cCardholder = DbFieldHelper.GetString(sdr, "cCardholder");
                        m.cBank = DbFieldHelper.GetString(sdr, "cBank");
                        m.cCardNumber = DbFieldHelper.GetString(sdr, "cCardNumber");
                        m.cReceivingDriver = DbFieldHelper.GetString(sdr, "cReceivingDriver");
                        m.cRecording = DbFieldHelper.GetString(sdr, "cRecording");
                        m.cMakeDate = DbFieldHelper.GetDateTime(sdr, "cMakeDate");
                        m.cPacking = DbFieldHelper.GetString(sdr, "cPacking");
                        m.cInsured = DbFieldHelper.GetDecimal(sdr, "cInsured");
                        // iStock is read from its own column here. The detail reader does not fill
                        // it.
                        m.iStock = DbFieldHelper.GetInt(sdr, "iStock");
                        m.cProName = DbFieldHelper.GetString(sdr, "cProName");
                        m.iNumber = DbFieldHelper.GetInt(sdr, "iNumber");
                        m.dWeight = DbFieldHelper.GetDecimal(sdr, "dWeight");
                        m.dCube = DbFieldHelper.GetDecimal(sdr, "dCube");
                        m.iReturnNumber = DbFieldHelper.GetInt(sdr, "iReturnNumber");
                        m.csalesman = DbFieldHelper.GetString(sdr, "csalesman");
                        m.cReturnAsk = DbFieldHelper.GetString(sdr, "cReturnAsk");
                        m.cDeliverAddr = DbFieldHelper.GetString(sdr, "cDeliverAddr");
                        // hkState, cCusCode, iReturnNumber, csalesman, cReturnAsk, mhdf and iStock
                        // are filled only in this list reader. getPrintOrderDetail leaves them at
                        // their defaults.
                        m.hkState = DbFieldHelper.GetInt(sdr, "hkState");
                        m.transportState = DbFieldHelper.GetInt(sdr, "transportState");
                        m.waybillState = DbFieldHelper.GetInt(sdr, "waybillState");
                        m.cVenAbbName = DbFieldHelper.GetString(sdr, "cVenAbbName");
                        m.cVenCode = DbFieldHelper.GetString(sdr, "cVenCode");
                        m.cPiaohao = DbFieldHelper.GetString(sdr, "cPiaohao");
                        m.cCusCode = DbFieldHelper.GetString(sdr, "cCusCode");
                        list.Add(m);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any error the list is returned as it stands, often empty.
                PublicExe.createErrorLog("开票打单", "获取开票打单分类列表 ", ex.Message);
            }
            return list;
        }
        /// <summary>
        /// 获取开票打单详细
        /// </summary>
        public PrintOrderML getPrintOrderDetail(PrintOrderML entity,string swhere)
        {
            // This model is returned even when no row matches, with its fields left at their
            // defaults. Callers need to check a field such as cPOrderCode to tell whether a row
            // was found.
            var m = new PrintOrderML();
            try
            {
                // Every column of PrintOrder is selected.
                string strColumn = " *";
                string strFrom = "PrintOrder";
                string strWhere = " WHERE 1=1";
                // Stays null when a caller clause is used. That null later tells the code not to
                // add the parameter.
                string code = null;
                // On this branch entity must not be null. A null entity throws here, the error is
                // logged, and the blank model is returned.
                if (string.IsNullOrEmpty(swhere))
                {
                    // A null order code becomes an empty string, so the parameter still gets a
                    // value and the query simply matches no row.
                    code = entity.cPOrderCode ?? string.Empty;
                    strWhere += " and  cPOrderCode = @cPOrderCode ";
                }
                else
                {
                    // This replaces " WHERE 1=1" entirely, so swhere must carry its own WHERE
                    // keyword.
                    strWhere = swhere;
                }
                // TOP 1 has no ORDER BY, so when several rows match, SQL Server does not define
                // which one comes back. WITH (NOLOCK) reads without shared locks, so uncommitted
                // changes can be seen.
                string strSQL = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", strColumn, strFrom, strWhere);

                DbCommand command = DbObject.GetSqlStringCommand(strSQL);
                // Added only when the generated clause refers to @cPOrderCode.
                if (code != null)
                    DbObject.AddInParameter(command, "@cPOrderCode", DbType.String, code);
                using (IDataReader sdr = DbObject.ExecuteReader(command))
                {
                    // TOP 1 limits this loop to at most one pass.
                    while (sdr.Read())
                    {
                        // Only fields read here are set. hkState, cCusCode, iStock, mhdf,
                        // iReturnNumber, csalesman and cReturnAsk keep their defaults in the
                        // returned model.
                        m.cPOrderCode = DbFieldHelper.GetString(sdr, "cPOrderCode");
                        m.cConsignee = DbFieldHelper.GetString(sdr, "cConsignee");
                        m.cConsigneePhone = DbFieldHelper.GetString(sdr, "cConsigneePhone");
                        m.cConsigneeHand = DbFieldHelper.GetString(sdr, "cConsigneeHand");
                        m.cConAddress = DbFieldHelper.GetString(sdr, "cConAddress");
                        m.mFreight = DbFieldHelper.GetDecimal(sdr, "mFreight");
                        m.mPaidFreight = DbFieldHelper.GetDecimal(sdr, "mPaidFreight");
                        m.mInsurance = DbFieldHelper.GetDecimal(sdr, "mInsurance");
                        m.rPayType = DbFieldHelper.GetInt(sdr, "rPayType");
                        m.rDelType = DbFieldHelper.GetInt(sdr, "rDelType");
                        m.dCongiDate = DbFieldHelper.GetDateTime(sdr, "dCongiDate");
                        m.cDeliverMen = DbFieldHelper.GetString(sdr, "cDeliverMen");
                        m.cDeliverPhone = DbFieldHelper.GetString(sdr, "cDeliverPhone");
                        m.cRemark1 = DbFieldHelper.GetString(sdr, "cRemark1");
                        m.bHomeDeli = DbFieldHelper.GetInt32(sdr, "bHomeDeli");
                        m.cHomeDelCode = DbFieldHelper.GetString(sdr, "cHomeDelCode");
                        m.bEntrust = DbFieldHelper.GetInt32(sdr, "bEntrust");
                        m.cEntrustName = DbFieldHelper.GetString(sdr, "cEntrustName");
                        m.cEntrust_NO = DbFieldHelper.GetString(sdr, "cEntrust_NO");
                        m.dEntrustDate = DbFieldHelper.GetDateTime(sdr, "dEntrustDate");
                        m.csettle = DbFieldHelper.GetString(sdr, "csettle");
                        m.cn_id = DbFieldHelper.GetString(sdr, "cn_id");
                        m.dt_date = DbFieldHelper.GetDateTime(sdr, "dt_date");
                        m.cStartDot = DbFieldHelper.GetString(sdr, "cStartDot");
                        m.cEndDot = DbFieldHelper.GetString(sdr, "cEndDot");
                        m.cCurrentDot = DbFieldHelper.GetString(sdr, "cCurrentDot");
                        m.mshf = DbFieldHelper.GetDecimal(sdr, "mshf");
                        m.mdf = DbFieldHelper.GetDecimal(sdr, "mdf");
                        m.mdfxf = DbFieldHelper.GetBoolean(sdr, "mdfxf");
                        m.mywf = DbFieldHelper.GetDecimal(sdr, "mywf");
                        m.mjhf = DbFieldHelper.GetDecimal(sdr, "mjhf");
                        m.mbf = DbFieldHelper.GetDecimal(sdr, "mbf");
                        m.mgbf = DbFieldHelper.GetDecimal(sdr, "mgbf");
                        m.mhksxf = DbFieldHelper.GetDecimal(sdr, "mhksxf");
                        m.mhksxfdf = DbFieldHelper.GetBoolean(sdr, "mhksxfdf");
                        m.mqtfy = DbFieldHelper.GetDecimal(sdr, "mqtfy");
                        m.mqtdk = DbFieldHelper.GetDecimal(sdr, "mqtdk");
                        m.mSum = DbFieldHelper.GetDecimal(sdr, "mSum");
                        m.cDeliverID = DbFieldHelper.GetString(sdr, "cDeliverID");
                        m.contractualCustomer = DbFieldHelper.GetInt(sdr, "contractualCustomer");
                        m.cConsigneeID = DbFieldHelper.GetString(sdr, "cConsigneeID");
                        m.cdestination = DbFieldHelper.GetString(sdr, "cdestination");
                        m.cConsigneeDot = DbFieldHelper.GetString(sdr, "cConsigneeDot");
                        m.cPaymentGoods = DbFieldHelper.GetDecimal(sdr, "cPaymentGoods");
                        m.cPaymentGoodsType = DbFieldHelper.GetString(sdr, "cPaymentGoodsType");
                        m.cCardholder = DbFieldHelper.GetString(sdr, "cCardholder");
                        m.cBank = DbFieldHelper.GetString(sdr, "cBank");
                        m.cCardNumber = DbFieldHelper.GetString(sdr, "cCardNumber");
                        m.cReceivingDriver = DbFieldHelper.GetString(sdr, "cReceivingDriver");
                        m.cRecording = DbFieldHelper.GetString(sdr, "cRecording");
                        m.cMakeDate = DbFieldHelper.GetDateTime(sdr, "cMakeDate");
                        m.cPacking = DbFieldHelper.GetString(sdr, "cPacking");
                        m.cInsured = DbFieldHelper.GetDecimal(sdr, "cInsured");
                        m.cProName = DbFieldHelper.GetString(sdr, "cProName");
                        m.iNumber = DbFieldHelper.GetInt(sdr, "iNumber");
                        m.dWeight = DbFieldHelper.GetDecimal(sdr, "dWeight");
                        m.dCube = DbFieldHelper.GetDecimal(sdr, "dCube");
                        m.cDeliverAddr = DbFieldHelper.GetString(sdr, "cDeliverAddr");
                        m.transportState = DbFieldHelper.GetInt(sdr, "transportState");
                        m.waybillState = DbFieldHelper.GetInt(sdr, "waybillState");
                        m.cVenAbbName = DbFieldHelper.GetString(sdr, "cVenAbbName");
                        m.cVenCode = DbFieldHelper.GetString(sdr, "cVenCode");
                        m.cPiaohao = DbFieldHelper.GetString(sdr, "cPiaohao");
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the model is returned with whatever fields were already set, usually
                // none.
                PublicExe.createErrorLog("开票打单", "获取开票打单 ", ex.Message);
            }
            return m;
        }

        /// <summary>
        /// 统计
        /// </summary>
        public int getCounts(String where)
        {
            int num = 0;
            // The caller's text follows the table name as is. It must start with WHERE, or be
            // empty to count every row.
            string sql = string.Format("select COUNT(0) as counts from PrintOrder  {0}",where);
            
            // This method has no try block, so SQL errors and bad clauses reach the caller instead
            // of being logged.
            DbCommand command = DbObject.GetSqlStringCommand(sql);
            // COUNT always yields one row, so the scalar is never null and converts directly to an
            // int.
            num = Convert.ToInt32(DbObject.ExecuteScalar(command));

            return num;
        }

        /// <summary>
        /// Runs any SQL text the caller passes. It returns true when ExecuteReturnValue gives 0,
        /// and false after logging any exception.
        /// </summary>
        public Boolean exeSql(String sql)
        {

            var bExcute = false;
            try
            {
                
                // No parameters are attached, so all values must already be inside the text.
                DbCommand command = DbObject.GetSqlStringCommand(sql);
                bExcute = ((ExecuteReturnValue(command) == 0) ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("执行自定义SQL", "修改订单属性 ", ex.Message);
            }
            return bExcute;
        }

        /// <summary>
        /// Sets one named column of one order to a value passed as text. It returns true when
        /// ExecuteReturnValue gives 0.
        /// </summary>
        public Boolean updatePro(String pro, String vvalue, String cPOrderCode)
        {

            var bExcute = false;
            try
            {
                // The column name is placed inside square brackets, with every "]" doubled so the
                // name cannot close the bracket early. For example, a]b becomes [a]]b]. A null
                // name gives [], which SQL Server rejects, so the error is logged and false is
                // returned.
                var sqlStr = string.Format("update PrintOrder set [{0}]=@vvalue where cPOrderCode=@cPOrderCode", (pro ?? string.Empty).Replace("]", "]]"));

                DbCommand command = DbObject.GetSqlStringCommand( sqlStr);
                // The value is always sent as a string and converted by SQL Server to the column's
                // type. A null becomes an empty string, so this method cannot set a column to
                // NULL.
                DbObject.AddInParameter(command, "@vvalue", DbType.String, vvalue ?? string.Empty);
                // A null order code becomes an empty string and matches no row.
                DbObject.AddInParameter(command, "@cPOrderCode", DbType.String, cPOrderCode ?? string.Empty);
                bExcute = ((ExecuteReturnValue(command) == 0) ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("开票打单", "修改订单属性 ", ex.Message);
            }
            return bExcute;
        }

        /// <summary>
        /// 修改开票打单状态
        /// </summary>
        public bool updateState(string cPOrderCode, int type, int typeValue)
        {
            // Becomes true only when ExecuteSql returns a count above 0.
            var bExcute = false;
            try
            {
                var sqlStr = "";
                // type 1 selects the waybillState column and type 2 selects transportState. In
                // both cases the new value and the order code are passed as parameters.
                if (type == 1)
                {
                    sqlStr = "update PrintOrder set waybillState=@typeValue where cPOrderCode=@cPOrderCode";
                }
                else if (type == 2)
                {
                    sqlStr = "update PrintOrder set transportState=@typeValue where cPOrderCode=@cPOrderCode";
                }
                DbCommand command = DbObject.GetSqlStringCommand(sqlStr);
                DbObject.AddInParameter(command, "@typeValue", DbType.Int32, typeValue);
                DbObject.AddInParameter(command, "@cPOrderCode", DbType.String, cPOrderCode ?? string.Empty);
                // Unlike the other writers, success here depends on ExecuteSql returning a
                // positive number, not on a return value of 0.
                bExcute = ExecuteSql(command) > 0 ? true : false;
            }
            catch (Exception ex)
            {
                // Errors are logged, and the method returns false.
                PublicExe.createErrorLog("开票打单", "修改订单属性 ", ex.Message);
            }
            return bExcute;
        }

        /// <summary>
        /// 获取编码
        /// </summary>
        public int getId(String cVouchType,int iAmount)
        {
            // Stays 0 unless the procedure reports success and its output parameter can be read.
            int id = 0;
            try
            {
                var b = false;
                // sp_GetID receives a voucher type and an amount, and hands back a number through
                // the @imaxId output parameter.
                DbCommand command = DbObject.GetStoredProcCommand("sp_GetID");

                DbObject.AddInParameter(command, "@cVouchType", DbType.String, cVouchType);
                DbObject.AddInParameter(command, "@iAmount", DbType.Int32, iAmount);
                // The size argument of 0 is enough for a fixed-size Int32 output parameter.
                DbObject.AddOutParameter(command, "@imaxId", DbType.Int32, 0);

                // The output is trusted only when the procedure's return value is 0.
                b = ((ExecuteReturnValue(command) == 0) ? true : false);

                if (b)
                {
                    // Read after execution, once SQL Server has filled in the output value. The 0
                    // passed here is the fallback GetOutPutParam is given.
                    id = DbFieldHelper.GetOutPutParam(command.Parameters["@imaxId"], 0);
                }

            }
            catch (Exception ex)
            {
                // On failure the error is logged, and 0 is returned as the id.
                PublicExe.createErrorLog("开票打单", "获取相对应最大编码 ", ex.Message);
            }
            return id;
        }

        /// <summary>
        /// 坏账处理获取运单
        /// </summary>
        public List<PrintOrderML> getPOListForBadDebt(string where, PageInfo pageinfo)
        {
            // Rows already read are kept if an error stops the loop partway.
            var list = new List<PrintOrderML>();
            try
            {
                string strColumn = "*";
                string strFrom = "PrintOrder";
                // Sorts by order code, ascending, unlike the dCongiDate DESC order in
                // getPrintOrderList.
                string cPOrderCode = "cPOrderCode";

                //分页SQL    
                string strSQL = string.Format(
                        "SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber"
                        , pageinfo.PageSize, strColumn, cPOrderCode, strFrom, where, pageinfo.PageIndex);

                // The caller's where text is spliced into the inner query as is, so it must start
                // with WHERE or be empty. Paging works as in getPrintOrderList: PageSize 10 and
                // PageIndex 2 return rows 11 to 20 in code order.
                DbCommand command = DbObject.GetSqlStringCommand(strSQL);
                using (IDataReader sdr = DbObject.ExecuteReader(command))
                {
                    while (sdr.Read())
                    {
                        PrintOrderML m = new PrintOrderML();
                        // Only the code and three amounts are filled. Every other field keeps its
                        // default.
                        m.cPOrderCode = DbFieldHelper.GetString(sdr, "cPOrderCode");
                        m.mFreight = DbFieldHelper.GetDecimal(sdr, "mFreight");
                        m.mPaidFreight = DbFieldHelper.GetDecimal(sdr, "mPaidFreight");
                        m.mInsurance = DbFieldHelper.GetDecimal(sdr, "mInsurance");
                        // The cPayTypeName column is carried in the cConsignee field, so callers
                        // of this method read it from there.
                        m.cConsignee = DbFieldHelper.GetString(sdr, "cPayTypeName");
                        list.Add(m);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and the list gathered so far is returned.
                PublicExe.createErrorLog("开票打单", "获取坏账处理列表 ", ex.Message);
            }
            return list;
        }


        /// <summary>
        /// 返回本网点等待配载数据数量
        /// </summary> 
        public int getReadyStoCounts(String dot)
        {
            // Stays 0 if the query fails.
            int count = 0;

            try
            {
                // Counts orders sitting at @dot whose end dot is elsewhere, with bend and
                // bSupplier both 2, and a Stowage row where bArrival is 1 and bSto is 2. ISNULL
                // turns NULL dots into "", since a plain NULL comparison would drop the row.
                // Because Stowage columns are tested in WHERE, orders with no Stowage row are not
                // counted.
                var sql = @"select COUNT(0) as counts from PrintOrder left join Stowage on Stowage.cPOrderCode=PrintOrder.cPOrderCode  where ISNULL(PrintOrder.cEndDot,'')<>@dot AND ISNULL(PrintOrder.cCurrentDot,'')=@dot AND PrintOrder.bend=2  AND PrintOrder.bSupplier=2 and Stowage.bArrival=1 and Stowage.bSto=2";

                DbCommand command = DbObject.GetSqlStringCommand(sql);
                // A null dot becomes "". The count then covers orders whose cCurrentDot is null or
                // empty and whose cEndDot is not.
                DbObject.AddInParameter(command, "@dot", DbType.String, dot ?? string.Empty);
                // COUNT returns one value, so the scalar converts directly.
                count =  Convert.ToInt32(DbObject.ExecuteScalar(command));
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("开票打单", "返回本网点等待配载数据数量 ", ex.Message);
            }
            return count;
        }

        /// <summary>
        /// 撤销中转
        /// </summary> 
        public bool RevokeTransport(PrintOrderML entity)
        {
            // Stays false when the entity, its code or its current dot is missing. In that case no
            // command is sent.
            var bExcute = false;
            try
            {
                if (entity != null)
                {
                    // Both the order code and the current dot are required, because the update
                    // matches on both.
                    if (!string.IsNullOrEmpty(entity.cPOrderCode) && !string.IsNullOrEmpty(entity.cCurrentDot))
                    {
                        #region 修改
                        // Clears the transfer-send flag, date and worker. The cCurrentDot
                        // condition means an order now held at a different dot is left unchanged.
                        DbCommand updateCommand = DbObject.GetSqlStringCommand("update PrintOrder set bTransferSend=0,dTransferSendDate=null,cTransferSendWorker=null  where cPOrderCode=@cPOrderCode and cCurrentDot=@cCurrentDot");
                        DbObject.AddInParameter(updateCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                        DbObject.AddInParameter(updateCommand, "@cCurrentDot", DbType.String, entity.cCurrentDot);

                        // Success is judged by ExecuteReturnValue returning 0.
                        bExcute = ((ExecuteReturnValue(updateCommand) == 0) ? true : false);

                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("开票打单", "撤销中转 ", ex.Message);
            }
            return bExcute;
        }


        /// <summary>
        /// 返回运单终点网点
        /// </summary> 
        public String getcEndDot(String cPOrderCode)
        {
            // Returned as "" when no order matches or the query fails.
            String cEndDot = "";
            try
            {
                // The order code is a parameter. A null code becomes "" and matches no row.
                var sql = @"select cEndDot from PrintOrder  where cPOrderCode=  @cPOrderCode";

                DbCommand command = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(command, "@cPOrderCode", DbType.String, cPOrderCode ?? string.Empty);
                // ExecuteScalar returns null when no row matches, so the empty default is kept. A
                // NULL cEndDot comes back as DBNull, whose ToString is "".
                if (DbObject.ExecuteScalar(command) != null)
                {
                    // The query runs a second time here to fetch the value that is returned.
                    cEndDot = DbObject.ExecuteScalar(command).ToString();
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("开票打单", "返回运单终点网点 ", ex.Message);
            }
            return cEndDot;
        }



        /// <summary>
        /// 根据运行记录信息和开票信息获取
        /// </summary>
        public List<PrintOrderML> getPrintOrderListForBill(string swhere)
        {
            // Returned empty when no clause is given or the query fails.
            List<PrintOrderML> list = new List<PrintOrderML>();
            try
            {
                // Without a caller clause the method returns at once, so it never reads the whole
                // Stowage table.
                if (string.IsNullOrEmpty(swhere))
                {
                    return list;
                }
                // Stowage is the left side of the join, so Stowage rows with no matching order
                // still come back, with their PrintOrder columns null. swhere must carry its own
                // WHERE keyword.
                var sql = string.Format(@"  select * from  Stowage left join PrintOrder on PrintOrder.cPOrderCode=Stowage.cPOrderCode  {0} ", swhere);


                // No parameters are attached. All filter values must already be inside swhere.
                DbCommand command = DbObject.GetSqlStringCommand(sql);
                using (IDataReader sdr = DbObject.ExecuteReader(command))
                {
                    while (sdr.Read())
                    {
                        PrintOrderML m = new PrintOrderML();
                        // Only the basic waybill and routing fields are copied from each joined
                        // row. Fees, states and goods details keep their defaults.
                        m.cPOrderCode = DbFieldHelper.GetString(sdr, "cPOrderCode");
                        m.cConsignee = DbFieldHelper.GetString(sdr, "cConsignee");
                        m.cConsigneePhone = DbFieldHelper.GetString(sdr, "cConsigneePhone");
                        m.cConsigneeHand = DbFieldHelper.GetString(sdr, "cConsigneeHand");
                        m.cConAddress = DbFieldHelper.GetString(sdr, "cConAddress");
                        m.mFreight = DbFieldHelper.GetDecimal(sdr, "mFreight");
                        m.mPaidFreight = DbFieldHelper.GetDecimal(sdr, "mPaidFreight");
                        m.mInsurance = DbFieldHelper.GetDecimal(sdr, "mInsurance");
                        m.rPayType = DbFieldHelper.GetInt(sdr, "rPayType");
                        m.rDelType = DbFieldHelper.GetInt(sdr, "rDelType");
                        m.dCongiDate = DbFieldHelper.GetDateTime(sdr, "dCongiDate");
                        m.cDeliverMen = DbFieldHelper.GetString(sdr, "cDeliverMen");
                        m.cDeliverPhone = DbFieldHelper.GetString(sdr, "cDeliverPhone");
                        m.cRemark1 = DbFieldHelper.GetString(sdr, "cRemark1");
                        m.bHomeDeli = DbFieldHelper.GetInt32(sdr, "bHomeDeli");
                        m.cHomeDelCode = DbFieldHelper.GetString(sdr, "cHomeDelCode");
                        m.bEntrust = DbFieldHelper.GetInt32(sdr, "bEntrust");
                        m.cEntrustName = DbFieldHelper.GetString(sdr, "cEntrustName");
                        m.cEntrust_NO = DbFieldHelper.GetString(sdr, "cEntrust_NO");
                        m.dEntrustDate = DbFieldHelper.GetDateTime(sdr, "dEntrustDate");
                        m.csettle = DbFieldHelper.GetString(sdr, "csettle");
                        m.cn_id = DbFieldHelper.GetString(sdr, "cn_id");
                        m.dt_date = DbFieldHelper.GetDateTime(sdr, "dt_date");
                        m.cStartDot = DbFieldHelper.GetString(sdr, "cStartDot");
                        m.cEndDot = DbFieldHelper.GetString(sdr, "cEndDot");
                        m.cCurrentDot = DbFieldHelper.GetString(sdr, "cCurrentDot");
                        list.Add(m);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and the rows read before the failure are returned.
                PublicExe.createErrorLog("开票打单", "根据运行记录信息和开票信息获取开票打单分类列表 ", ex.Message);
            }
            return list;
        }
    }
}
