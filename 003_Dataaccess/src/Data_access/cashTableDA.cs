/*
 * Stores and queries rows of cashTable. Each row holds period, sequence and line numbers, two
 * decimal amounts md and mc, several code and id strings, a bill date and year and period values.
 * Inserts and updates call stored procedures with every field bound. Deletion, paging, counting
 * and the amount total build SQL around a WHERE clause that the caller supplies. The write and
 * read methods catch exceptions, log them through PublicExe.createErrorLog and return false, an
 * empty list or a blank model, but getCounts and getMm let exceptions reach the caller. Passing
 * one WHERE text to getcashTableList, getCounts and getMm pages, counts and totals the same
 * filtered set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using System.Data;
using Model.Common;
using DataAccess.Common;
using System.Data.Common;

namespace Data_access
{
    public class cashTableDA : BaseDataAccess
    {
        /// <summary>
        /// The connection string is handed to BaseDataAccess, which provides DbObject and
        /// ExecuteReturnValue to the methods below.
        /// </summary>
        public cashTableDA(string dbConnString)
            : base(dbConnString)
        {
        }

        public cashTableDA() : base(string.Empty)
        {
        }

        #region 保存总账现金流量数据表
        /// <summary>
        /// 保存总账现金流量数据表
        /// </summary>
        /// <param name="entity">实体类</param>
        public Boolean CreatecashTable(cashTableML entity)
        {
            Boolean flag = false;
            try
            {
                // All sixteen fields are bound unconditionally, including null strings. i_id is
                // not sent on insert, although updatecashTable does send it.
                DbCommand cmd = DbObject.GetStoredProcCommand("AddcashTable");
                DbObject.AddInParameter(cmd, "@iPeriod", DbType.Int32, entity.iPeriod);
                DbObject.AddInParameter(cmd, "@iSignSeq", DbType.Int32, entity.iSignSeq);
                DbObject.AddInParameter(cmd, "@iNo_id", DbType.Int32, entity.iNo_id);
                DbObject.AddInParameter(cmd, "@inid", DbType.Int32, entity.inid);
                DbObject.AddInParameter(cmd, "@cCashItem", DbType.String, entity.cCashItem);
                DbObject.AddInParameter(cmd, "@md", DbType.Decimal, entity.md);
                DbObject.AddInParameter(cmd, "@mc", DbType.Decimal, entity.mc);
                DbObject.AddInParameter(cmd, "@ccode", DbType.String, entity.ccode);
                DbObject.AddInParameter(cmd, "@ccus_id", DbType.String, entity.ccus_id);
                DbObject.AddInParameter(cmd, "@cdept_id", DbType.String, entity.cdept_id);
                DbObject.AddInParameter(cmd, "@cperson_id", DbType.String, entity.cperson_id);
                DbObject.AddInParameter(cmd, "@csup_id", DbType.String, entity.csup_id);
                DbObject.AddInParameter(cmd, "@dbill_date", DbType.DateTime, entity.dbill_date);
                DbObject.AddInParameter(cmd, "@csign", DbType.String, entity.csign);
                DbObject.AddInParameter(cmd, "@iyear", DbType.Int32, entity.iyear);
                DbObject.AddInParameter(cmd, "@iYPeriod", DbType.Int32, entity.iYPeriod);
                // The result is true only when ExecuteReturnValue returns exactly 0; any other
                // value, or an exception, leaves it false.
                flag = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and the caller gets false.
                PublicExe.createErrorLog("结转目录", "新增总账现金流量数据表", ex.Message);
            }
            return flag;
        }
        #endregion

        #region 修改总账现金流量数据表
        /// <summary>
        /// 修改总账现金流量数据表
        /// </summary>
        /// <param name="entity">实体类</param>
        public Boolean updatecashTable(cashTableML entity)
        {
            Boolean flag = false;
            try
            {
                DbCommand cmd = DbObject.GetStoredProcCommand("UpdatecashTable");
                // i_id is bound first and is the only parameter absent from the insert; the other
                // sixteen match CreatecashTable name for name and type for type.
                DbObject.AddInParameter(cmd, "@i_id", DbType.Int32, entity.i_id);
                DbObject.AddInParameter(cmd, "@iPeriod", DbType.Int32, entity.iPeriod);
                DbObject.AddInParameter(cmd, "@iSignSeq", DbType.Int32, entity.iSignSeq);
                DbObject.AddInParameter(cmd, "@iNo_id", DbType.Int32, entity.iNo_id);
                DbObject.AddInParameter(cmd, "@inid", DbType.Int32, entity.inid);
                DbObject.AddInParameter(cmd, "@cCashItem", DbType.String, entity.cCashItem);
                DbObject.AddInParameter(cmd, "@md", DbType.Decimal, entity.md);
                DbObject.AddInParameter(cmd, "@mc", DbType.Decimal, entity.mc);
                DbObject.AddInParameter(cmd, "@ccode", DbType.String, entity.ccode);
                DbObject.AddInParameter(cmd, "@ccus_id", DbType.String, entity.ccus_id);
                DbObject.AddInParameter(cmd, "@cdept_id", DbType.String, entity.cdept_id);
                DbObject.AddInParameter(cmd, "@cperson_id", DbType.String, entity.cperson_id);
                DbObject.AddInParameter(cmd, "@csup_id", DbType.String, entity.csup_id);
                DbObject.AddInParameter(cmd, "@dbill_date", DbType.DateTime, entity.dbill_date);
                DbObject.AddInParameter(cmd, "@csign", DbType.String, entity.csign);
                DbObject.AddInParameter(cmd, "@iyear", DbType.Int32, entity.iyear);
                DbObject.AddInParameter(cmd, "@iYPeriod", DbType.Int32, entity.iYPeriod);

                // The same success rule applies as in CreatecashTable: only a return value of 0
                // counts.
                flag = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("结转目录", "修改总账现金流量数据表", ex.Message);
            }
            return flag;
        }
        #endregion

        #region 删除总账现金流量数据表
        /// <summary>
        /// 删除总账现金流量数据表
        /// </summary>
        /// <param name="entity">实体类</param>
        public Boolean DeletecashTable(cashTableML entity, string where)
        {
            Boolean flag = false;
            try
            {
                // A null or empty where returns false without running any SQL; entity plays no
                // part in what gets deleted.
                if (!String.IsNullOrEmpty(where))
                {
                    // The clause is appended verbatim after the table name, so it must carry its
                    // own WHERE keyword, as in the other methods here that take a where string.
                    DbCommand cmd = DbObject.GetSqlStringCommand(string.Format("delete from cashTable   {0}",where));
                    flag = ExecuteReturnValue(cmd) == 0 ? true : false;
                }

            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("结转目录", "删除总账现金流量数据表", ex.Message);
            }
            return flag;
        }
        #endregion

        #region 获取总账现金流量数据表分类列表
        /// <summary>
        /// 获取总账现金流量数据表分类列表
        /// </summary>
        /// <param name="entity">实体类</param>
        public List<cashTableML> getcashTableList(cashTableML entity,string swhere, PageInfo pageinfo)
        {

            List<cashTableML> list = new List<cashTableML>();
            try
            {
                string fields = "*";
                string table = "cashTable";

                // This default clause is used when swhere is empty. A non-empty swhere replaces it
                // whole and must supply its own WHERE.
                string where = " WHERE 1=1 ";
               
                string orderby = "dbill_date";


                #region 条件

                if (!String.IsNullOrEmpty(swhere))
                {
                    where = swhere;

                }
                



                #endregion


                // Rows are numbered in dbill_date order, and the page holds the PageSize rows
                // after the first PageSize*(PageIndex-1). With PageSize 20 and PageIndex 2,
                // RowNumber > 20 returns rows 21 to 40. Rows that share a dbill_date have no
                // further sort key, so their relative order is left to the server.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                    pageinfo.PageSize, fields, orderby, table, where,
                    pageinfo.PageIndex);

                // No parameters are bound, so any values needed by swhere must already be written
                // into its text.
                DbCommand cmd = DbObject.GetSqlStringCommand(sql);

                using (IDataReader reader = DbObject.ExecuteReader(cmd))
                {

                    while (reader.Read())
                    {
                        // Every column is mapped back, including i_id, so a listed row carries the
                        // key that updatecashTable and getcashTableDetail read from the entity.
                        cashTableML vmodel = new cashTableML();
                        vmodel.i_id = DbFieldHelper.GetInt(reader, "i_id");
                        vmodel.iPeriod = DbFieldHelper.GetInt(reader, "iPeriod");
                        vmodel.iSignSeq = DbFieldHelper.GetInt(reader, "iSignSeq");
                        vmodel.iNo_id = DbFieldHelper.GetInt(reader, "iNo_id");
                        vmodel.inid = DbFieldHelper.GetInt(reader, "inid");
                        vmodel.cCashItem = DbFieldHelper.GetString(reader, "cCashItem");
                        vmodel.md = DbFieldHelper.GetDecimal(reader, "md");
                        vmodel.mc = DbFieldHelper.GetDecimal(reader, "mc");
                        vmodel.ccode = DbFieldHelper.GetString(reader, "ccode");
                        vmodel.ccus_id = DbFieldHelper.GetString(reader, "ccus_id");
                        vmodel.cdept_id = DbFieldHelper.GetString(reader, "cdept_id");
                        vmodel.cperson_id = DbFieldHelper.GetString(reader, "cperson_id");
                        vmodel.csup_id = DbFieldHelper.GetString(reader, "csup_id");
                        vmodel.dbill_date = DbFieldHelper.GetDateTime(reader, "dbill_date");
                        vmodel.csign = DbFieldHelper.GetString(reader, "csign");
                        vmodel.iyear = DbFieldHelper.GetInt(reader, "iyear");
                        vmodel.iYPeriod = DbFieldHelper.GetInt(reader, "iYPeriod");

                        list.Add(vmodel);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("结转目录", "获取总账现金流量数据表分类列表", ex.Message);
            }
            return list;

        }
        #endregion

        #region 获取总账现金流量数据表分类详细
        /// <summary>
        /// 获取总账现金流量数据表分类详细
        /// </summary>
        /// <param name="entity">实体类</param>
        public cashTableML getcashTableDetail(cashTableML entity)
        {
            // This model is returned as-is when no row has the given i_id, so callers get a blank
            // model rather than null.
            cashTableML vmodel = new cashTableML();
            try
            {
                string fields = " *";
                string table = "cashTable";
                // The lookup uses i_id only; every other field of the entity is ignored.
                string where = " WHERE 1=1 and i_id=@i_id";

                // WITH (NOLOCK) reads without shared locks, so rows that other sessions have not
                // yet committed can be returned.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields, table, where);
                DbCommand cmd = DbObject.GetSqlStringCommand(sql);
                // The parameter is always bound, so a null entity throws inside the try; the
                // exception is logged and the blank model is returned.
                DbObject.AddInParameter(cmd, "@i_id", DbType.Int32, entity.i_id);
               
                using (IDataReader reader = DbObject.ExecuteReader(cmd))
                {
                    // TOP 1 means this loop copies at most one row into vmodel.
                    while (reader.Read())
                    {
                        vmodel.i_id = DbFieldHelper.GetInt(reader, "i_id");
                        vmodel.iPeriod = DbFieldHelper.GetInt(reader, "iPeriod");
                        vmodel.iSignSeq = DbFieldHelper.GetInt(reader, "iSignSeq");
                        vmodel.iNo_id = DbFieldHelper.GetInt(reader, "iNo_id");
                        vmodel.inid = DbFieldHelper.GetInt(reader, "inid");
                        vmodel.cCashItem = DbFieldHelper.GetString(reader, "cCashItem");
                        vmodel.md = DbFieldHelper.GetDecimal(reader, "md");
                        vmodel.mc = DbFieldHelper.GetDecimal(reader, "mc");
                        vmodel.ccode = DbFieldHelper.GetString(reader, "ccode");
                        vmodel.ccus_id = DbFieldHelper.GetString(reader, "ccus_id");
                        vmodel.cdept_id = DbFieldHelper.GetString(reader, "cdept_id");
                        vmodel.cperson_id = DbFieldHelper.GetString(reader, "cperson_id");
                        vmodel.csup_id = DbFieldHelper.GetString(reader, "csup_id");
                        vmodel.dbill_date = DbFieldHelper.GetDateTime(reader, "dbill_date");
                        vmodel.csign = DbFieldHelper.GetString(reader, "csign");
                        vmodel.iyear = DbFieldHelper.GetInt(reader, "iyear");
                        vmodel.iYPeriod = DbFieldHelper.GetInt(reader, "iYPeriod");
                    }
                }

            }

            catch (Exception ex)
            {
                PublicExe.createErrorLog("结转目录", "获取总账现金流量数据表", ex.Message);
            }
            return vmodel;
        }
        #endregion

        #region 获取结果条数
        /// <summary>
        /// 获取结果条数
        /// </summary>
        /// <param name="where">条件表达式</param>
        /// <returns></returns>
        public int getCounts(string where)
        {
            int counts = 0;
            // where follows the table name verbatim, so it must be empty or begin with WHERE. This
            // lets the same clause passed to getcashTableList count the full filtered set for
            // paging.
            string sql = string.Format("select COUNT(0) as counts from cashTable  {0}", where);
            DbCommand cmd = DbObject.GetSqlStringCommand(sql);
            // Unlike the methods above, there is no try/catch here, so a database error propagates
            // to the caller.
            counts = Convert.ToInt32(DbObject.ExecuteScalar(cmd));
            return counts;
        }
        #endregion

        #region 获取借贷合计
        /// <summary>
        /// 获取借贷合计
        /// </summary>
        /// <param name="where">条件表达式</param>
        /// <returns></returns>
        public decimal getMm(string where)
        {
            decimal mm;
            mm = 0;
            // The query returns SUM(md) when that sum is positive and SUM(mc) otherwise. For rows
            // with md 0, 0 and mc 150, 50 the result is 200, while rows whose md sum to 300 give
            // 300 whatever mc holds. A zero or negative md sum also falls through to SUM(mc).
            string sql = string.Format("select  case when   SUM(md)  >0 then  SUM(md)  else  SUM(mc) end as mm from cashTable   {0}",  where);
            DbCommand cmd = DbObject.GetSqlStringCommand(sql);
            object result = DbObject.ExecuteScalar(cmd);
            // When the filter matches no rows both sums are NULL, so the CASE yields NULL. That
            // NULL arrives as DBNull and leaves mm at 0.
            if (result != null && result != DBNull.Value)
            {
                mm = Convert.ToDecimal(result);
            }
            return mm;
        }
        #endregion

    }
}
