/*
 * Reads and writes rows of the CarryoverCatalog table through the DbObject inherited from
 * BaseDataAccess. Inserts and updates go through stored procedures, while deletion and both
 * queries use inline SQL. Each write and read method apart from getCounts catches its own
 * exceptions, logs them through PublicExe.createErrorLog and returns a default: false, an empty
 * list or a blank model. getCarryoverCatalogList returns one page of rows. getCounts takes a WHERE
 * clause of the same shape, so a caller can count the rows behind the same filter to work out the
 * number of pages.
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
    public class CarryoverCatalogDA : BaseDataAccess
    {
        /// <summary>
        /// The connection string goes to BaseDataAccess, which supplies DbObject and
        /// ExecuteReturnValue for every method below.
        /// </summary>
        public CarryoverCatalogDA(string dbConnString)
            : base(dbConnString)
        {
        }

        public CarryoverCatalogDA() : base(string.Empty)
        {
        }

        #region 保存结转目录
        /// <summary>
        /// 保存结转目录
        /// </summary>
        /// <param name="entity">实体类</param>
        public Boolean CreateCarryoverCatalog(CarryoverCatalogML entity)
        {
            Boolean flag = false;
            try
            {
                DbCommand cmd = DbObject.GetStoredProcCommand("AddCarryoverCatalog");
                // A field is added only when it is non-null, so a null field leaves its parameter
                // off the command entirely rather than sending a value; an empty string is still
                // sent.
                if (entity.ctran_id != null)
                {
                    DbObject.AddInParameter(cmd, "@ctran_id", DbType.String, entity.ctran_id);
                }
                if (entity.ctext != null)
                {
                    DbObject.AddInParameter(cmd, "@ctext", DbType.String, entity.ctext);
                }


                if (entity.csign != null)
                {
                    DbObject.AddInParameter(cmd, "@csign", DbType.String, entity.csign);
                }

                // Unlike the other three fields, exeIYPeriod is also skipped when it is an empty
                // string, so "" never reaches the procedure.
                if (entity != null && !String.IsNullOrEmpty(entity.exeIYPeriod))
                {
                    DbObject.AddInParameter(cmd, "@exeIYPeriod", DbType.String, entity.exeIYPeriod);
                }

                // Success means ExecuteReturnValue returned exactly 0; any other value, or an
                // exception caught below, leaves flag false.
                flag = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so callers see only the false result.
                PublicExe.createErrorLog("结转目录", "新增结转目录", ex.Message);
            }
            return flag;
        }
        #endregion

        #region 修改结转目录
        /// <summary>
        /// 修改结转目录
        /// </summary>
        /// <param name="entity">实体类</param>
        public Boolean updateCarryoverCatalog(CarryoverCatalogML entity)
        {
            Boolean flag = false;
            try
            {
                // Uses the same conditional parameter rules as CreateCarryoverCatalog, so a null
                // field is simply not passed to the update procedure.
                DbCommand cmd = DbObject.GetStoredProcCommand("UpdateCarryoverCatalog");
                if (entity.ctran_id != null)
                {
                    DbObject.AddInParameter(cmd, "@ctran_id", DbType.String, entity.ctran_id);
                }
                if (entity.ctext != null)
                {
                    DbObject.AddInParameter(cmd, "@ctext", DbType.String, entity.ctext);
                }


                if (entity.csign != null)
                {
                    DbObject.AddInParameter(cmd, "@csign", DbType.String, entity.csign);
                }
                if (entity != null && !String.IsNullOrEmpty(entity.exeIYPeriod))
                {
                    DbObject.AddInParameter(cmd, "@exeIYPeriod", DbType.String, entity.exeIYPeriod);
                }
                flag = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("结转目录", "修改结转目录", ex.Message);
            }
            return flag;
        }
        #endregion

        #region 删除结转目录
        /// <summary>
        /// 删除结转目录
        /// </summary>
        /// <param name="entity">实体类</param>
        public Boolean DeleteCarryoverCatalog(CarryoverCatalogML entity)
        {
            Boolean flag = false;
            try
            {
                // Deletes every row whose ctran_id matches exactly. Unlike the create and update
                // methods, @ctran_id is bound here without a null check.
                DbCommand cmd = DbObject.GetSqlStringCommand("delete from CarryoverCatalog where ctran_id=@ctran_id");

                DbObject.AddInParameter(cmd, "@ctran_id", DbType.String, entity.ctran_id);

                flag = ExecuteReturnValue(cmd) == 0 ? true : false;

            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("结转目录", "删除结转目录", ex.Message);
            }
            return flag;
        }
        #endregion

        #region 获取结转目录分类列表
        /// <summary>
        /// 获取结转目录分类列表
        /// </summary>
        /// <param name="entity">实体类</param>
        public List<CarryoverCatalogML> getCarryoverCatalogList(CarryoverCatalogML entity, string swhere, PageInfo pageinfo)
        {

            List<CarryoverCatalogML> list = new List<CarryoverCatalogML>();
            try
            {
                string fields = "*";
                string table = "CarryoverCatalog";

                string where = "";
                string orderby = "ctran_id";

                #region 条件

                // A non-empty swhere replaces the whole clause, including the WHERE keyword, and
                // entity.ctran_id is then ignored. Otherwise the clause matches all rows unless a
                // ctran_id is given.
                if (String.IsNullOrEmpty(swhere))
                {
                    where = " WHERE 1=1 ";
                    if (entity != null && !String.IsNullOrEmpty(entity.ctran_id))
                    {
                        where += " and  ctran_id = @ctran_id ";
                    }
                }
                else
                {
                    where = swhere;

                }


                #endregion

                // ROW_NUMBER numbers the filtered rows by ctran_id, and the outer query keeps
                // PageSize rows after skipping PageSize*(PageIndex-1). With PageSize 10 and
                // PageIndex 3 the filter becomes RowNumber > 20, so TOP 10 returns rows 21 to 30;
                // PageIndex 1 gives RowNumber > 0 and starts at row 1.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                    pageinfo.PageSize, fields, orderby, table, where,
                    pageinfo.PageIndex);

                DbCommand cmd = DbObject.GetSqlStringCommand(sql);
                // This repeats the exact test used to build the clause, so @ctran_id is bound only
                // when the SQL text refers to it.
                if (String.IsNullOrEmpty(swhere) && entity != null && !String.IsNullOrEmpty(entity.ctran_id))
                {
                    DbObject.AddInParameter(cmd, "@ctran_id", DbType.String, entity.ctran_id);
                }

                using (IDataReader reader = DbObject.ExecuteReader(cmd))
                {

                    while (reader.Read())
                    {
                        // A new model is built for each row. Only ctran_id, ctext and csign are
                        // read back, so exeIYPeriod stays unset in listed results.
                        CarryoverCatalogML vmodel = new CarryoverCatalogML();
                        vmodel.ctran_id = DbFieldHelper.GetString(reader, "ctran_id");
                        vmodel.ctext = DbFieldHelper.GetString(reader, "ctext");
                        vmodel.csign = DbFieldHelper.GetString(reader, "csign");
                        list.Add(vmodel);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("结转目录", "获取结转目录分类列表", ex.Message);
            }
            return list;

        }
        #endregion

        #region 获取结转目录分类详细
        /// <summary>
        /// 获取结转目录分类详细
        /// </summary>
        /// <param name="entity">实体类</param>
        public CarryoverCatalogML getCarryoverCatalogDetail(CarryoverCatalogML entity)
        {
            // This model is returned even when nothing matches, so a missing row shows up as a
            // blank model rather than null.
            CarryoverCatalogML vmodel = new CarryoverCatalogML();
            try
            {
                string fields = " *";
                string table = "CarryoverCatalog";
                string where = " WHERE 1=1";
                #region 条件

                // Without a ctran_id no filter is added, and TOP 1 then reads whichever row the
                // server returns first.
                if (entity != null && !String.IsNullOrEmpty(entity.ctran_id))
                {
                    where += " and  ctran_id = @ctran_id ";
                }

                #endregion

                // WITH (NOLOCK) makes SQL Server read without taking shared locks, so changes that
                // other sessions have not yet committed can be seen.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields, table, where);
                DbCommand cmd = DbObject.GetSqlStringCommand(sql);
                if (entity != null && !String.IsNullOrEmpty(entity.ctran_id))
                {
                    DbObject.AddInParameter(cmd, "@ctran_id", DbType.String, entity.ctran_id);
                }
                using (IDataReader reader = DbObject.ExecuteReader(cmd))
                {
                    // Because of TOP 1, this loop runs at most once.
                    while (reader.Read())
                    {
                        vmodel.ctran_id = DbFieldHelper.GetString(reader, "ctran_id");
                        vmodel.ctext = DbFieldHelper.GetString(reader, "ctext");
                        vmodel.csign = DbFieldHelper.GetString(reader, "csign");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("结转目录", "获取结转目录", ex.Message);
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
            // where is inserted as-is after the table name, so it must be empty or begin with
            // WHERE, in the same form as swhere in getCarryoverCatalogList.
            string sql = string.Format("select COUNT(0) as counts from CarryoverCatalog  {0}", where);
            DbCommand cmd = DbObject.GetSqlStringCommand(sql);
            // There is no try/catch here, so a database error reaches the caller instead of being
            // logged.
            counts = Convert.ToInt32(DbObject.ExecuteScalar(cmd));
            return counts;
        }
        #endregion
    }
}
