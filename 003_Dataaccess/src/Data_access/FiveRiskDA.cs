/*
 * Stores and reads the FiveRisk table, whose rows are keyed by cFiveRiCode and carry two text
 * columns, an integer and two decimal values. Inserts and updates call the AddFiveRisk and
 * UpdateFiveRisk stored procedures. Delete, the paged list, the single-row detail and the count
 * are built as SQL text and run through DbObject from BaseDataAccess. Every method except
 * getCounts wraps its work in try/catch, writes ex.Message to PublicExe.createErrorLog under the
 * module name and then returns a default value (false, an empty list or a blank entity), so a
 * failure reaches the caller only as that default. getCounts lets any exception propagate.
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
    public class FiveRiskDA : BaseDataAccess
    {
        public FiveRiskDA(string dbConnString)
            : base(dbConnString)
        { }
        public FiveRiskDA()
            : base(string.Empty)
        { }

        /// <summary>
        /// 新增五险一金设置
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CreateFiveRisk(FiveRiskML entity)
        {
            // Stays false unless the command runs and returns 0, so any exception, including one
            // from a null entity, ends with false.
            bool isSuccess = false;
            try
            {
                DbCommand storedProcCommand = DbObject.GetStoredProcCommand("AddFiveRisk");

                // A string field is added only when it is non-null; when it is null, the parameter
                // is left off the command instead of being sent as a null value.
                if (entity.cFiveRiCode != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cFiveRiCode", DbType.String, entity.cFiveRiCode);
                }
                if (entity.cType != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cType", DbType.String, entity.cType);
                }
                if (entity.cType_engel != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cType_engel", DbType.String, entity.cType_engel);
                }
                // rProOrMone, mPsn and mCmp are value types and are added unconditionally, so an
                // unset field is sent as 0.
                int rProOrMone = entity.rProOrMone;
                DbObject.AddInParameter(storedProcCommand, "@rProOrMone", DbType.Int32, entity.rProOrMone);
                decimal mPsn = entity.mPsn;
                DbObject.AddInParameter(storedProcCommand, "@mPsn", DbType.Decimal, entity.mPsn);
                decimal mCmp = entity.mCmp;
                DbObject.AddInParameter(storedProcCommand, "@mCmp", DbType.Decimal, entity.mCmp);
                

                // Only a return value of exactly 0 counts as success; any other number from
                // ExecuteReturnValue gives false.
                isSuccess = (ExecuteReturnValue(storedProcCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                // The exception is logged with its message only and is not rethrown, so the caller
                // sees just false.
                PublicExe.createErrorLog("五险一金设置", "新增五险一金设置 ", ex.Message);
            }

            return isSuccess;
        }
        /// <summary>
        /// 修改五险一金设置表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updateFiveRisk(FiveRiskML entity)
        {
            bool isSuccess = false;
            try
            {
                // Builds the same parameter set as CreateFiveRisk with the same null rules, so a
                // null cFiveRiCode is not sent at all.
                DbCommand storedProcCommand = DbObject.GetStoredProcCommand("UpdateFiveRisk");

                if (entity.cFiveRiCode != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cFiveRiCode", DbType.String, entity.cFiveRiCode);
                }
                if (entity.cType != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cType", DbType.String, entity.cType);
                }
                if (entity.cType_engel != null)
                {
                    DbObject.AddInParameter(storedProcCommand, "@cType_engel", DbType.String, entity.cType_engel);
                }
                int rProOrMone = entity.rProOrMone;
                DbObject.AddInParameter(storedProcCommand, "@rProOrMone", DbType.Int32, entity.rProOrMone);
                decimal mPsn = entity.mPsn;
                DbObject.AddInParameter(storedProcCommand, "@mPsn", DbType.Decimal, entity.mPsn);
                decimal mCmp = entity.mCmp;
                DbObject.AddInParameter(storedProcCommand, "@mCmp", DbType.Decimal, entity.mCmp);
                

                isSuccess = (ExecuteReturnValue(storedProcCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("五险一金设置", "修改五险一金设置 ", ex.Message);
            }

            return isSuccess;
        }

        /// <summary>
        /// 删除五险一金设置表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool DeleteFiveRisk(FiveRiskML entity)
        {
            bool isSuccess = false;
            try
            {
                // Deletes every row whose cFiveRiCode equals the entity's code; only that field of
                // the entity is read, and a null entity throws here and is logged.
                DbCommand cmd = DbObject.GetSqlStringCommand("delete from FiveRisk where cFiveRiCode=@cFiveRiCode");
                DbObject.AddInParameter(cmd, "@cFiveRiCode", DbType.String, entity.cFiveRiCode);
                isSuccess = (ExecuteReturnValue(cmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("五险一金设置", "删除五险一金设置 ", ex.Message);
            }

            return isSuccess;
        }


        /// <summary>
        /// 获得五险一金设置表数据列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="pageinfo"></param>
        /// <returns></returns>
        public List<FiveRiskML> getFiveRiskList(FiveRiskML entity, PageInfo pageinfo)
        {

            List<FiveRiskML> returnValue = new List<FiveRiskML>();

            try
            {
                // These pieces are spliced into the paging template below; orderbys holds the
                // WHERE clause text, and identitycolumn sets the ROW_NUMBER order.
                string columns = "*";
                string tableNames = "FiveRisk";
                string orderbys = " WHERE 1=1 ";
                string identitycolumn = "cFiveRiCode";

                // With no entity or an empty code, the list pages over the whole table; otherwise
                // it narrows to that one code.
                if (entity != null && !string.IsNullOrEmpty(entity.cFiveRiCode))
                {
                    orderbys += " and  cFiveRiCode = @cFiveRiCode ";
                }
                // Paging is 1-based: with PageSize 10 and PageIndex 3, the inner query numbers
                // rows by cFiveRiCode, the outer query keeps RowNumber > 10*(3-1) = 20, and TOP 10
                // gives rows 21 to 30; PageIndex 1 gives rows 1 to 10.
                string sqlCommandText = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber"
                                                         , pageinfo.PageSize, columns, identitycolumn, tableNames, orderbys, pageinfo.PageIndex);
                DbCommand cmd = DbObject.GetSqlStringCommand(sqlCommandText);
                // Tested with the same condition as the WHERE text, so the @cFiveRiCode
                // placeholder and its parameter are always added together.
                if (entity != null && !string.IsNullOrEmpty(entity.cFiveRiCode))
                {
                    DbObject.AddInParameter(cmd, "@cFiveRiCode", DbType.String, entity.cFiveRiCode);
                }

                // The using block disposes the reader even if mapping a row throws; each row
                // becomes a new FiveRiskML, appended in RowNumber order.
                using (IDataReader reader = DbObject.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        FiveRiskML item = new FiveRiskML();
                        item.cFiveRiCode = DbFieldHelper.GetString(reader, "cFiveRiCode");
                        item.cType = DbFieldHelper.GetString(reader, "cType");
                        item.cType_engel = DbFieldHelper.GetString(reader, "cType_engel");
                        item.rProOrMone = DbFieldHelper.GetInt(reader, "rProOrMone");
                        item.mPsn = DbFieldHelper.GetDecimal(reader, "mPsn");
                        item.mCmp = DbFieldHelper.GetDecimal(reader, "mCmp");
                      
                    returnValue.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // On error, the list built so far is returned, which may hold some rows or none.
                PublicExe.createErrorLog("五险一金设置", "获取五险一金设置分类列表 ", ex.Message);
            }

            return returnValue;
        }

        /// <summary>
        /// 获取五险一金设置表数据详情
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public FiveRiskML getFiveRiskDetail(FiveRiskML entity)
        {
            // Created before the query, so a blank entity is returned when no row matches or an
            // error occurs.
            FiveRiskML item = new FiveRiskML();

            try
            {
                string fields = " *";
                string tableName = "FiveRisk";
                string whereCase = " WHERE 1=1";
                if (entity != null && !string.IsNullOrEmpty(entity.cFiveRiCode))
                {
                    whereCase += " and  cFiveRiCode = @cFiveRiCode ";
                }

                // Without a code filter, TOP 1 with no ORDER BY returns whichever row the server
                // reads first. NOLOCK reads without shared locks, so uncommitted changes can be
                // seen.
                string sqlCommandText = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}"
                                                        , fields, tableName, whereCase);

                DbCommand cmd = DbObject.GetSqlStringCommand(sqlCommandText);
                if (entity != null && !string.IsNullOrEmpty(entity.cFiveRiCode))
                {
                    DbObject.AddInParameter(cmd, "@cFiveRiCode", DbType.String, entity.cFiveRiCode);
                }

                using (IDataReader reader = DbObject.ExecuteReader(cmd))
                {
                    // TOP 1 means this loop runs at most once, filling the entity created above.
                    while (reader.Read())
                    {
                        item.cFiveRiCode = DbFieldHelper.GetString(reader, "cFiveRiCode");
                        item.cType = DbFieldHelper.GetString(reader, "cType");
                        item.cType_engel = DbFieldHelper.GetString(reader, "cType_engel");
                        item.rProOrMone = DbFieldHelper.GetInt(reader, "rProOrMone");
                        item.mPsn = DbFieldHelper.GetDecimal(reader, "mPsn");
                        item.mCmp = DbFieldHelper.GetDecimal(reader, "mCmp");
                        
                    }
                }
            }
            catch (Exception ex)
            {
               PublicExe.createErrorLog("五险一金设置", "获取五险一金设置 ", ex.Message);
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
            // where is inserted verbatim after the table name, so it must be empty or a complete
            // clause starting with WHERE.
            string sqlCommandText = string.Format(@"select COUNT(0) as counts from FiveRisk  {0}", where);
            DbCommand cmd = DbObject.GetSqlStringCommand(sqlCommandText);
            // There is no try/catch here, so database errors propagate to the caller instead of
            // being logged.
            counts = Convert.ToInt32(DbObject.ExecuteScalar(cmd));
            return counts;
        }

    }
}
