/*
 * Reads and writes rows of the SMS table, which holds per-provider notification settings keyed by
 * cServiceProCode. Inserts and updates go through the stored procedures AddSMS and UpdateSMS.
 * Delete, the paged list, the single-row detail and the count are built as SQL text against the
 * same table. All of them use the DbObject inherited from BaseDataAccess. Every method except
 * getCounts catches any exception, logs its message with PublicExe.createErrorLog and returns its
 * default: false, an empty or partly filled list, or a blank SMSML. Both read methods map columns
 * to SMSML the same way, so a column change must be made in both.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using DataAccess.Common;

using Model;
using Model.Common;

namespace Data_access
{
    /// <summary>
    /// 短信通知数据访问
    /// </summary>
    public class SMSDA : BaseDataAccess
    {
        /// <summary>
        /// Hands the connection string to BaseDataAccess, which supplies the DbObject used by every
        /// method here.
        /// </summary>
        public SMSDA(string dbConnString) : base(dbConnString) { }

        public SMSDA() : base(string.Empty) { }


        /// <summary>
        /// 新增短信通知
        /// </summary>
        public bool CreateSMS(SMSML entity)
        {
            // Stays false when anything throws, so callers cannot tell a failed call from a
            // nonzero return value.
            bool success = false;
            try
            {
                DbCommand cmd = DbObject.GetStoredProcCommand("AddSMS");
                // Null members are skipped rather than sent as DBNull, so the procedure receives
                // only the parameters that are set. State is an int and is always sent.
                if (entity.cServiceProCode != null) { DbObject.AddInParameter(cmd, "@cServiceProCode", DbType.Int32, entity.cServiceProCode); }
                if (entity.cServiceProName != null) { DbObject.AddInParameter(cmd, "@cServiceProName", DbType.String, entity.cServiceProName); }
                if (entity.cUser != null) { DbObject.AddInParameter(cmd, "@cUser", DbType.String, entity.cUser); }
                if (entity.cPassword != null) { DbObject.AddInParameter(cmd, "@cPassword", DbType.String, entity.cPassword); }
                if (entity.cAPIName != null) { DbObject.AddInParameter(cmd, "@cAPIName", DbType.String, entity.cAPIName); }
                if (entity.cAPIPassword != null) { DbObject.AddInParameter(cmd, "@cAPIPassword", DbType.String, entity.cAPIPassword); }
                    int state = entity.state;
                    DbObject.AddInParameter(cmd, "@state", DbType.Int32, entity.state);

                // Success means ExecuteReturnValue gave 0. Any other value yields false without
                // any log entry.
                success = (this.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the exception does not reach the caller.
                PublicExe.createErrorLog("短信通知 ", "新增短信通知 ", ex.Message);
            }
            return success;
        }


        /// <summary>
        /// 修改短信通知
        /// </summary>
        public bool updateSMS(SMSML entity)
        {
            bool success = false;
            try
            {
                // Same parameter rules as CreateSMS. For a parameter left out, the procedure alone
                // decides what happens to that column.
                DbCommand cmd = DbObject.GetStoredProcCommand("UpdateSMS");
                if (entity.cServiceProCode != null) { DbObject.AddInParameter(cmd, "@cServiceProCode", DbType.Int32, entity.cServiceProCode); }
                if (entity.cServiceProName != null) { DbObject.AddInParameter(cmd, "@cServiceProName", DbType.String, entity.cServiceProName); }
                if (entity.cUser != null) { DbObject.AddInParameter(cmd, "@cUser", DbType.String, entity.cUser); }
                if (entity.cPassword != null) { DbObject.AddInParameter(cmd, "@cPassword", DbType.String, entity.cPassword); }
                if (entity.cAPIName != null) { DbObject.AddInParameter(cmd, "@cAPIName", DbType.String, entity.cAPIName); }
                if (entity.cAPIPassword != null) { DbObject.AddInParameter(cmd, "@cAPIPassword", DbType.String, entity.cAPIPassword); }
                    int state = entity.state;
                    DbObject.AddInParameter(cmd, "@state", DbType.Int32, entity.state);
                success = (this.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("短信通知 ", "修改短信通知 ", ex.Message);
            }
            return success;
        }

        /// <summary>
        /// 删除短信通知
        /// </summary>
        public bool DeleteSMS(SMSML entity)
        {
            bool success = false;

            try
            {
                // Only cServiceProCode is read from the entity. Every row with that code is
                // removed.
                DbCommand cmd = DbObject.GetSqlStringCommand("delete from SMS where cServiceProCode=@cServiceProCode");
                DbObject.AddInParameter(cmd, "@cServiceProCode", DbType.Int32, entity.cServiceProCode);
                // Uses the same success rule as the insert and update: a return value of 0.
                success = (this.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("短信通知 ", "删除短信通知 ", ex.Message);
            }

            return success;
        }

        /// <summary>
        /// 获取短信通知列表
        /// </summary>
        public List<SMSML> getSMSList(SMSML entity, PageInfo pageinfo)
        {
            List<SMSML> list = new List<SMSML>();

            try
            {
                string cls = "*";
                string table = "SMS";
                // Starting with 1=1 lets each optional filter be appended with a leading "and".
                string where = " WHERE 1=1 ";
                string OrderBy = "cServiceProCode";

                if (null != entity)
                {
                    // A null or empty code adds no filter, so the whole table is paged.
                    if (!string.IsNullOrEmpty(entity.cServiceProCode))
                    {
                        where += " and  cServiceProCode = @cServiceProCode ";
                    }
                }
                // Rows are numbered from 1 in cServiceProCode order. The query keeps rows above
                // PageSize*(PageIndex-1) and takes the first PageSize of them. For example,
                // PageSize 10 and PageIndex 3 gives RowNumber 21 to 30, so PageIndex is 1-based. A
                // null pageinfo throws here and an empty list is returned.
                string strSql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, cls, OrderBy, table, where, pageinfo.PageIndex);
                DbCommand cmd = DbObject.GetSqlStringCommand(strSql);
                if (entity != null)
                {
                    // Uses the same test as the WHERE text above, so the parameter exists exactly
                    // when the query refers to it.
                    if (!string.IsNullOrEmpty(entity.cServiceProCode)) { DbObject.AddInParameter(cmd, "@cServiceProCode", DbType.Int32, entity.cServiceProCode); }
                }
                // The using block closes the reader even when mapping a row throws.
                using (IDataReader reader = DbObject.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        SMSML cat = new SMSML();
                        cat.cServiceProCode = DbFieldHelper.GetString(reader, "cServiceProCode");
                        cat.cServiceProName = DbFieldHelper.GetString(reader, "cServiceProName");
                        cat.cUser = DbFieldHelper.GetString(reader, "cUser");
                        cat.cPassword = DbFieldHelper.GetString(reader, "cPassword");
                        cat.cAPIName = DbFieldHelper.GetString(reader, "cAPIName");
                        cat.cAPIPassword = DbFieldHelper.GetString(reader, "cAPIPassword");
                        cat.state = DbFieldHelper.GetInt(reader, "state");

                        list.Add(cat);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows added before a failure stay in the list, so a partial page can be returned.
                PublicExe.createErrorLog("短信通知 ", "获取短信通知分类列表 ", ex.Message);
            }

            return list;
        }

        /// <summary>
        /// 获取短信通知详情
        /// </summary>
        public SMSML getSMSDetail(SMSML entity)
        {
            // Created before the query, so a missing row or an error returns an SMSML with default
            // member values instead of null.
            SMSML cat = new SMSML();

            try
            {
                string cls = " *";
                string table = "SMS";
                string where = " WHERE 1=1";
                if (null != entity)
                {
                    // Without a code the query has no ORDER BY, so which row TOP 1 returns is not
                    // fixed.
                    if (!string.IsNullOrEmpty(entity.cServiceProCode))
                    {
                        where += " and  cServiceProCode = @cServiceProCode ";
                    }
                }

                // WITH (NOLOCK) reads without taking shared locks, so the row may reflect
                // uncommitted changes.
                string strSql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", cls, table, where);

                DbCommand cmd = DbObject.GetSqlStringCommand(strSql);
                if (entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.cServiceProCode)) { DbObject.AddInParameter(cmd, "@cServiceProCode", DbType.Int32, entity.cServiceProCode); }
                }
                using (IDataReader reader = DbObject.ExecuteReader(cmd))
                {
                    // TOP 1 limits this loop to at most one pass, filling cat in place.
                    while (reader.Read())
                    {                       
                        cat.cServiceProCode = DbFieldHelper.GetString(reader, "cServiceProCode");
                        cat.cServiceProName = DbFieldHelper.GetString(reader, "cServiceProName");
                        cat.cUser = DbFieldHelper.GetString(reader, "cUser");
                        cat.cPassword = DbFieldHelper.GetString(reader, "cPassword");
                        cat.cAPIName = DbFieldHelper.GetString(reader, "cAPIName");
                        cat.cAPIPassword = DbFieldHelper.GetString(reader, "cAPIPassword");
                        cat.state = DbFieldHelper.GetInt(reader, "state");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("短信通知 ", "获取短信通知 ", ex.Message);
            }

            return cat;
        }


        /// <summary>
        /// The where text is placed directly after the table name, so it must start with WHERE; an
        /// empty string counts every row. There is no try block, so errors reach the caller.
        /// </summary>
        public int getCounts(string where)
        {
            int counts = 0;

            string strSql = string.Format("select COUNT(0) as counts from SMS  {0}", where);

            DbCommand cmd = DbObject.GetSqlStringCommand(strSql);

            // ExecuteScalar returns the single COUNT value, which is then converted to int.
            counts = Convert.ToInt32(DbObject.ExecuteScalar(cmd));

            return counts;
        }

    }
}
