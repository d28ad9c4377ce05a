/*
 * Stores and reads personal income tax threshold rows in the TaxStartPo table, each holding an
 * amount mm and a date dDate. Adds and updates call stored procedures, deletes match on the
 * amount, and reads run SQL text built from fixed pieces. Every method except getCounts catches
 * any exception, logs it through PublicExe.createErrorLog and returns its default result (false,
 * an empty list or an unfilled entity), so callers learn of a failure only through that value.
 * getTaxStartPoDetail returns the row with the latest dDate.
 */
using DataAccess.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Model;
using Model.Common;

namespace Data_access
{
    public class TaxStartPoDA : BaseDataAccess
    {
        //默认构造函数
        public TaxStartPoDA(string dbConnString) : base(dbConnString) { }
        /// <summary>
        /// Passes an empty string as the connection string; what connection that gives is left to
        /// BaseDataAccess.
        /// </summary>
        public TaxStartPoDA() : base(string.Empty) { }

        /// <summary>
        /// 新增个人所得税起点
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CreateTaxStartPo(TaxStartPoML entity)
        {
            //返回新增是否成功
            bool res = false;

            try
            {
                //获取sql语句
                DbCommand cmd = DbObject.GetStoredProcCommand("AddTaxStartPo");

                // A zero amount counts as not set, so @mm is left off entirely rather than sent as
                // 0, and AddTaxStartPo cannot be given a threshold of exactly 0 this way.
                if (entity.mm != 0)
                {
                    //金额
                    DbObject.AddInParameter(cmd, "@mm", DbType.Decimal, entity.mm);
                }

                // DateTime.MinValue marks an unset date, so @dDate is sent only when the caller
                // filled it in.
                if (entity.dDate != DateTime.MinValue)
                {
                    //日期
                    DbObject.AddInParameter(cmd, "@dDate", DbType.DateTime, entity.dDate);
                }

                // Success means ExecuteReturnValue returned 0; any other value, e.g. 1, gives
                // false.
                res = ExecuteReturnValue(cmd) == 0? true : false;
            }
            catch (Exception ex)
            {
                // Only the category, the action and the exception message are logged; res stays
                // false and nothing is rethrown.
                PublicExe.createErrorLog("个人所得税起点 ", "新增个人所得税起点 ", ex.Message);
            }

            //返回
            return res;
        }

        /// <summary>
        /// 修改个人所得税起点
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updateTaxStartPo(TaxStartPoML entity)
        {
            //返回修改是否成功
            bool res = false;

            try
            {
                //获取sql语句
                DbCommand cmd = DbObject.GetStoredProcCommand("UpdateTaxStartPo");
                
                // The same not-set rules as in CreateTaxStartPo apply: an amount of 0 or a
                // MinValue date leaves that parameter off, so UpdateTaxStartPo gets only the
                // filled fields.
                if (entity.mm != 0)
                {
                    //金额
                    DbObject.AddInParameter(cmd, "@mm", DbType.Decimal, entity.mm);
                }

                if (entity.dDate != DateTime.MinValue)
                {
                    //日期
                    DbObject.AddInParameter(cmd, "@dDate", DbType.DateTime, entity.dDate);
                }

                res = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("个人所得税起点 ", "修改个人所得税起点 ", ex.Message);
            }

            //返回
            return res;
        }

        /// <summary>
        /// 删除个人所得税起点
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool DeleteTaxStartPo(TaxStartPoML entity)
        {
            //返回删除是否成功
            bool res = false;

            // Rows are matched by amount alone, so every row whose mm equals entity.mm is removed
            // whatever its date; an amount of 0 is still sent here, unlike in the add and update
            // paths.
            try
            {
                //获取sql语句
                DbCommand cmd = DbObject.GetSqlStringCommand("delete from TaxStartPo where mm=@mm");

                //金额
                DbObject.AddInParameter(cmd, "@mm", DbType.Decimal, entity.mm);

                res = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("个人所得税起点 ", "删除个人所得税起点 ", ex.Message);
            }

            //返回
            return res;
        }

        /// <summary>
        /// 个人所得税起点分类列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="pageinfo"></param>
        /// <returns></returns>
        public List<TaxStartPoML> getTaxStartPoList(TaxStartPoML entity, PageInfo pageinfo)
        {
            List<TaxStartPoML> list = new List<TaxStartPoML>();
            
            try
            {
                //获取分页语句
                string cloumns = "*";
                string table = "TaxStartPo";
                string where = " WHERE 1=1 ";

                string orberby = "dDate";
                // Numbers all rows by dDate and keeps the PageSize rows after the first
                // PageSize*(PageIndex-1); with PageSize 10 and PageIndex 3 the filter is RowNumber
                // > 20 and TOP 10 returns rows 21 to 30, so PageIndex starts at 1.
                string sqlString = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, cloumns, orberby, table, where, pageinfo.PageIndex);


                //获取查询语句
                DbCommand command = DbObject.GetSqlStringCommand(sqlString);

                using (IDataReader reader = DbObject.ExecuteReader(command))
                {
                    while (reader.Read())
                    {
                        TaxStartPoML current = new TaxStartPoML();

                        // Only mm and dDate are copied out of the SELECT * row, through
                        // DbFieldHelper.
                        current.mm = DbFieldHelper.GetDecimal(reader, "mm");
                        current.dDate = DbFieldHelper.GetDateTime(reader, "dDate");

                        list.Add(current);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("个人所得税起点 ", "获取个人所得税起点分类列表 ", ex.Message);
            }

            return list;
        }

        /// <summary>
        /// 个人所得税起点详情
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public TaxStartPoML getTaxStartPoDetail(TaxStartPoML entity)
        {
            TaxStartPoML current = new TaxStartPoML();

            try
            {
                //获取分页语句
                string cloumns = " *";
                string table = "TaxStartPo";
                // The ORDER BY is part of the where text so that TOP 1 picks the row with the
                // latest dDate.
                string where = " WHERE 1=1  order by dDate desc ";


                string sqlString = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", cloumns, table, where);


                //获取查询语句
                DbCommand command = DbObject.GetSqlStringCommand(sqlString);

                using (IDataReader reader = DbObject.ExecuteReader(command))
                {
                    // At most one row comes back; when none does, the loop never runs and the
                    // caller gets the freshly built entity with its default values.
                    while (reader.Read())
                    {                     
                        current.mm = DbFieldHelper.GetDecimal(reader, "mm");
                        current.dDate = DbFieldHelper.GetDateTime(reader, "dDate");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("个人所得税起点 ", "获取个人所得税起点 ", ex.Message);
            }

            return current;
        }

        /// <summary>
        /// 获取个人所得税起点总数
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string where)
        {
            //返回值
            int res = 0;

            // where is inserted as given, so it must be empty or a full clause starting with
            // WHERE, e.g. " WHERE mm > 0".
            string sqlString = string.Format("select COUNT(0) as counts from TaxStartPo  {0}", where);

            //获取query
            DbCommand query = DbObject.GetSqlStringCommand(sqlString);

            // There is no try/catch here, so a database error reaches the caller instead of being
            // logged.
            res = Convert.ToInt32(DbObject.ExecuteScalar(query));

            return res;
        }
    }
}
