/*
 * Stores and reads FuelBills rows keyed by cFuelCode, each holding the decimal mm, a creation date
 * and string columns such as cBillNO, cPayType, cPsnCode, cDepCode, cLicensePL, three remarks and
 * csup_id. Inserts and updates pass these through the AddFuelBills and UpdateFuelBills stored
 * procedures, leaving off fields that are unset. Delete, the paged list, the single-row detail and
 * the count run SQL text through DbObject from BaseDataAccess. The list takes either a code filter
 * or a caller-built WHERE clause, and the count takes the same kind of clause, so a caller can
 * pair them to page and total the same rows. All methods but getCounts catch exceptions, log
 * ex.Message via PublicExe.createErrorLog and return false, an empty list or a blank entity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using Model.Common;
using Model;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DataAccess.Common;

namespace Data_access
{
    public class FuelBillsDA : BaseDataAccess
    {
        public FuelBillsDA(string dbConnString)
            : base(dbConnString)
        { }
        public FuelBillsDA()
            : base(string.Empty)
        { }

        /// <summary>
        /// 新增油费
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CreateFuelBills(FuelBillsML entity)
        {
            // Starts false and is set only after the procedure runs, so a null entity or a
            // database error ends as false.
            bool isSuccess = false;
            try
            {
                DbCommand storedProcCommand = DbObject.GetStoredProcCommand("AddFuelBills");

                // Each string field is added only when non-null, so an empty string is still sent,
                // while a null leaves the parameter off the command.
                if (entity.cFuelCode != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cFuelCode", DbType.String, entity.cFuelCode);
                }
                // mm is a decimal and is always sent; an unset value goes as 0.
                decimal mm = entity.mm;
                DbObject.AddInParameter(storedProcCommand, "@mm", DbType.Decimal, entity.mm);
                if (entity.cBillNO != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cBillNO", DbType.String, entity.cBillNO);
                }
                if (entity.cPayType != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cPayType", DbType.String, entity.cPayType);
                }
                if (entity.cPsnCode != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cPsnCode", DbType.String, entity.cPsnCode);
                }
                if (entity.cPsnName != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cPsnName", DbType.String, entity.cPsnName);
                }
                if (entity.cDepCode != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cDepCode", DbType.String, entity.cDepCode);
                }
                if (entity.cDepName != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cDepName", DbType.String, entity.cDepName);
                }
                if (entity.cLicensePL != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cLicensePL", DbType.String, entity.cLicensePL);
                }
                // default(DateTime) equals DateTime.MinValue, so a date that was never set is left
                // off the command instead of being sent as DateTime.MinValue.
                if (entity.dCreateDate != DateTime.MinValue)
                {
                    DbObject.AddInParameter(storedProcCommand, "@dCreateDate", DbType.DateTime, entity.dCreateDate);
                }
                if (entity.cRemark1 != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cRemark1", DbType.String, entity.cRemark1);
                }
                if (entity.cRemark2 != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cRemark2", DbType.String, entity.cRemark2);
                }
                if (entity.cRemark3 != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cRemark3", DbType.String, entity.cRemark3);
                }
                // Unlike the other strings, csup_id is also skipped when empty, so only a
                // non-empty value reaches the procedure.
                if (entity.csup_id != null && !string.IsNullOrEmpty(entity.csup_id))
                {
                    DbObject.AddInParameter(storedProcCommand, "@csup_id", DbType.String, entity.csup_id);
                }
                

                // ExecuteReturnValue must return exactly 0 for success; every other result yields
                // false.
                isSuccess = (ExecuteReturnValue(storedProcCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller only sees false.
                PublicExe.createErrorLog("油费", "新增油费 ", ex.Message);
            }

            return isSuccess;
        }
        /// <summary>
        /// 修改油费表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updateFuelBills(FuelBillsML entity)
        {
            bool isSuccess = false;
            try
            {
                // Uses the same parameter rules as CreateFuelBills: null strings, an empty csup_id
                // and an unset dCreateDate are left off, while mm is always sent as it stands.
                DbCommand storedProcCommand = DbObject.GetStoredProcCommand("UpdateFuelBills");

                if (entity.cFuelCode != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cFuelCode", DbType.String, entity.cFuelCode);
                }
                decimal mm = entity.mm;
                DbObject.AddInParameter(storedProcCommand, "@mm", DbType.Decimal, entity.mm);
                if (entity.cBillNO != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cBillNO", DbType.String, entity.cBillNO);
                }
                if (entity.cPayType != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cPayType", DbType.String, entity.cPayType);
                }
                if (entity.cPsnCode != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cPsnCode", DbType.String, entity.cPsnCode);
                }
                if (entity.cPsnName != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cPsnName", DbType.String, entity.cPsnName);
                }
                if (entity.cDepCode != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cDepCode", DbType.String, entity.cDepCode);
                }
                if (entity.cDepName != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cDepName", DbType.String, entity.cDepName);
                }
                if (entity.cLicensePL != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cLicensePL", DbType.String, entity.cLicensePL);
                }
                if (entity.dCreateDate != DateTime.MinValue)
                {
                    DbObject.AddInParameter(storedProcCommand, "@dCreateDate", DbType.DateTime, entity.dCreateDate);
                }
                if (entity.cRemark1 != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cRemark1", DbType.String, entity.cRemark1);
                }
                if (entity.cRemark2 != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cRemark2", DbType.String, entity.cRemark2);
                }
                if (entity.cRemark3 != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cRemark3", DbType.String, entity.cRemark3);
                }
                if (entity.csup_id != null && !string.IsNullOrEmpty(entity.csup_id))
                {
                    DbObject.AddInParameter(storedProcCommand, "@csup_id", DbType.String, entity.csup_id);
                }
                

                isSuccess = (ExecuteReturnValue(storedProcCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                // Logged with the update label, so errors from create and update can be told apart
                // in the log.
                PublicExe.createErrorLog("油费", "修改油费 ", ex.Message);
            }

            return isSuccess;
        }

        /// <summary>
        /// 删除油费表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool DeleteFuelBills(FuelBillsML entity)
        {
            bool isSuccess = false;
            try
            {
                // Deletes by cFuelCode alone, and other fields on the entity are ignored; a null
                // entity throws inside the try and the method returns false.
                DbCommand cmd = DbObject.GetSqlStringCommand("delete from FuelBills where cFuelCode=@cFuelCode");
                DbObject.AddInParameter(cmd, "@cFuelCode", DbType.String, entity.cFuelCode);
                // True only when the helper returns 0.
                isSuccess = (ExecuteReturnValue(cmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("油费", "删除油费 ", ex.Message);
            }

            return isSuccess;
        }



        /// <summary>
        /// 获得油费表数据列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="swhere"></param>
        /// <param name="pageinfo"></param>
        /// <returns></returns>
        public List<FuelBillsML> getFuelBillsList(FuelBillsML entity,string swhere, PageInfo pageinfo)
        {

            List<FuelBillsML> returnValue = new List<FuelBillsML>();

            try
            {
                // orderbys carries the WHERE clause, not an ordering; rows are ordered by
                // identitycolumn inside ROW_NUMBER.
                string columns = "*";
                string tableNames = "FuelBills";
                string orderbys = "";
                string identitycolumn = "cFuelCode";
                // Records whether @cFuelCode was written into the SQL text, so the parameter is
                // added only in that case and the two stay in step.
                bool useCodeParameter = false;
                // A non-empty swhere replaces the filter entirely and the entity's code is
                // ignored. It is pasted after the table name, so it must be a full clause
                // beginning with WHERE, and it can use no placeholders, since no parameters are
                // added for it.
                if (string.IsNullOrEmpty(swhere))
                {
                    orderbys = " WHERE 1=1 ";
                    // When both swhere and the code are empty, the WHERE 1=1 clause matches every
                    // row.
                    if (entity != null && !string.IsNullOrEmpty(entity.cFuelCode))
                    {
                        orderbys += " and  cFuelCode = @cFuelCode ";
                        useCodeParameter = true;
                    }
                }
                else
                {
                    orderbys = swhere;
                }
                // Paging is 1-based over rows numbered by cFuelCode: PageSize 20 and PageIndex 2
                // keep RowNumber > 20*(2-1) = 20, and TOP 20 returns rows 21 to 40. A PageIndex of
                // 0 gives the bound -20, so the first 20 rows come back.
                string sqlCommandText = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber"
                                                         , pageinfo.PageSize, columns, identitycolumn, tableNames, orderbys, pageinfo.PageIndex);
                DbCommand cmd = DbObject.GetSqlStringCommand(sqlCommandText);
                if (useCodeParameter)
                {
                    DbObject.AddInParameter(cmd, "@cFuelCode", DbType.String, entity.cFuelCode);
                }

                // Each row is copied field by field into a new FuelBillsML; the using block
                // disposes the reader even if a field read throws.
                using (IDataReader reader = DbObject.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        FuelBillsML item = new FuelBillsML();
                        item.cFuelCode = DbFieldHelper.GetString(reader, "cFuelCode");
                        item.mm = DbFieldHelper.GetDecimal(reader, "mm");
                        item.cBillNO = DbFieldHelper.GetString(reader, "cBillNO");
                        item.cPayType = DbFieldHelper.GetString(reader, "cPayType");
                        item.cPsnCode = DbFieldHelper.GetString(reader, "cPsnCode");
                        item.cPsnName = DbFieldHelper.GetString(reader, "cPsnName");
                        item.cDepCode = DbFieldHelper.GetString(reader, "cDepCode");
                        item.cDepName = DbFieldHelper.GetString(reader, "cDepName");
                        item.cLicensePL = DbFieldHelper.GetString(reader, "cLicensePL");
                        item.dCreateDate = DbFieldHelper.GetDateTime(reader, "dCreateDate");
                        item.cRemark1 = DbFieldHelper.GetString(reader, "cRemark1");
                        item.cRemark2 = DbFieldHelper.GetString(reader, "cRemark2");
                        item.cRemark3 = DbFieldHelper.GetString(reader, "cRemark3");
                        item.csup_id = DbFieldHelper.GetString(reader, "csup_id");
                      
                    returnValue.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // On error, the rows read so far are kept and returned, so the list may be
                // partial.
                PublicExe.createErrorLog("油费", "获取油费分类列表 ", ex.Message);
            }

            return returnValue;
        }

        /// <summary>
        /// 获取油费表数据详情
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public FuelBillsML getFuelBillsDetail(FuelBillsML entity)
        {
            // Allocated up front, so a blank entity, not null, comes back when nothing matches or
            // the query fails.
            FuelBillsML item = new FuelBillsML();

            try
            {
                string fields = " *";
                string tableName = "FuelBills";
                string whereCase = " WHERE 1=1";
                // Without a code, the filter is WHERE 1=1, so TOP 1 returns whichever row the
                // server reads first.
                if (entity != null && !string.IsNullOrEmpty(entity.cFuelCode))
                {
                    whereCase += " and  cFuelCode = @cFuelCode ";
                }

                // NOLOCK lets the read proceed without shared locks, so it may return changes not
                // yet committed.
                string sqlCommandText = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}"
                                                        , fields, tableName, whereCase);

                DbCommand cmd = DbObject.GetSqlStringCommand(sqlCommandText);
                if (entity != null && !string.IsNullOrEmpty(entity.cFuelCode))
                {
                    DbObject.AddInParameter(cmd, "@cFuelCode", DbType.String, entity.cFuelCode);
                }

                using (IDataReader reader = DbObject.ExecuteReader(cmd))
                {
                    // Runs at most once because of TOP 1.
                    while (reader.Read())
                    {
                        item.cFuelCode = DbFieldHelper.GetString(reader, "cFuelCode");
                        item.mm = DbFieldHelper.GetDecimal(reader, "mm");
                        item.cBillNO = DbFieldHelper.GetString(reader, "cBillNO");
                        item.cPayType = DbFieldHelper.GetString(reader, "cPayType");
                        item.cPsnCode = DbFieldHelper.GetString(reader, "cPsnCode");
                        item.cPsnName = DbFieldHelper.GetString(reader, "cPsnName");
                        item.cDepCode = DbFieldHelper.GetString(reader, "cDepCode");
                        item.cDepName = DbFieldHelper.GetString(reader, "cDepName");
                        item.cLicensePL = DbFieldHelper.GetString(reader, "cLicensePL");
                        item.dCreateDate = DbFieldHelper.GetDateTime(reader, "dCreateDate");
                        item.cRemark1 = DbFieldHelper.GetString(reader, "cRemark1");
                        item.cRemark2 = DbFieldHelper.GetString(reader, "cRemark2");
                        item.cRemark3 = DbFieldHelper.GetString(reader, "cRemark3");
                        item.csup_id = DbFieldHelper.GetString(reader, "csup_id");
                        
                    }
                }
            }
            catch (Exception ex)
            {
               // Fields filled before an exception stay set on the returned entity.
               PublicExe.createErrorLog("油费", "获取油费 ", ex.Message);
            }

            return item;
        }


        /// <summary>
        /// 获取数量
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string where)
        {
            int counts = 0;
            // where is appended as is after the table name: pass an empty string to count all
            // rows, or a clause starting with WHERE, such as the swhere given to getFuelBillsList.
            string sqlCommandText = string.Format(@"select COUNT(0) as counts from FuelBills  {0}", where);
            DbCommand cmd = DbObject.GetSqlStringCommand(sqlCommandText);
            // There is no try/catch, so exceptions propagate. Convert.ToInt32 turns the scalar
            // COUNT into an int.
            counts = Convert.ToInt32(DbObject.ExecuteScalar(cmd));
            return counts;
        }

    }
}
