/*
 * Maps rows of the Dots table to Model.DotsML objects and back, reading and writing only the
 * transSection, id and name columns. Inserts and updates run the AddDots and UpdateDots stored
 * procedures. Deletes and reads use SQL text built here with named parameters, and row counts use
 * a WHERE clause supplied by the caller. Each call builds its own DbCommand from the inherited
 * DbObject, so no state is kept between calls. Except for getCounts, every method catches
 * failures, logs them through PublicExe.createErrorLog and returns false, an empty list or a blank
 * entity.
 */
using DataAccess.Common;
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Data_access
{
    /// <summary>
    /// Every data call goes through DbObject and ExecuteReturnValue, both inherited from
    /// BaseDataAccess.
    /// </summary>
    public class DotsDA : BaseDataAccess
    {

        public DotsDA(string dbConnString) : base(dbConnString) { }
        /// <summary>
        /// Passes an empty string to the base constructor in place of a connection string.
        /// </summary>
        public DotsDA() : base(string.Empty) { }
        #region 增删改报
        /// <summary>
        /// 保存  添加或修改
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>添加或修改是否成功</returns>
        public bool CreateDots(Model.DotsML entity)
        {
            // Stays false if anything throws, so callers cannot tell a logged exception from a
            // non-zero return value.
            bool result = false;
            try
            {
                DbCommand cmd = base.DbObject.GetStoredProcCommand("AddDots");
                // A null field adds no parameter at all rather than sending a database null, so
                // the stored procedure receives only the fields that were set.
                if (entity.transSection != null)
                {
                    base.DbObject.AddInParameter(cmd, "@transSection", DbType.String, entity.transSection);
                }
                if (entity.id != null)
                {
                    base.DbObject.AddInParameter(cmd, "@id", DbType.String, entity.id);
                }
                if (entity.name != null)
                {
                    base.DbObject.AddInParameter(cmd, "@name", DbType.String, entity.name);
                }
                // Success means ExecuteReturnValue reported 0 for the procedure call.
                result = (base.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                // The exception is logged with the module label and the operation text, then
                // swallowed.
                PublicExe.createErrorLog("途径网点设置", "新增途径网点设置 ", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 保存  添加或修改
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>添加或修改是否成功</returns>
        public bool updateDots(Model.DotsML entity)
        {
            bool result = false;
            try
            {
                DbCommand cmd = base.DbObject.GetStoredProcCommand("UpdateDots");
                // Uses the same binding rule as CreateDots: only non-null fields are passed to
                // UpdateDots.
                if (entity.transSection != null)
                {
                    base.DbObject.AddInParameter(cmd, "@transSection", DbType.String, entity.transSection);
                }
                if (entity.id != null)
                {
                    base.DbObject.AddInParameter(cmd, "@id", DbType.String, entity.id);
                }
                if (entity.name != null)
                {
                    base.DbObject.AddInParameter(cmd, "@name", DbType.String, entity.name);
                }
                result = (base.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("途径网点设置", "修改途径网点设置 ", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 删除实体
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>删除是否成功</returns>
        public bool DeleteDots(Model.DotsML entity)
        {
            bool result = false;
            try
            {
                // Each filter appends to this base clause, and the " where 1=1  " prefix lets
                // every condition start with "and".
                String where = " where 1=1  ";
                if (entity != null && entity.id != null)
                {
                    where += "  and  id=@id";
                }
                if (entity != null && entity.transSection != null)
                {
                    where += "  and  transSection=@transSection";
                }
                // If neither id nor transSection is set, the clause is unchanged and the method
                // returns false before any delete runs, so the whole table is never targeted. For
                // example, an entity with id "5" and a null transSection deletes only the rows
                // where id=@id.
                if (where == " where 1=1  ")
                {
                    return result;
                }
                DbCommand cmd = base.DbObject.GetSqlStringCommand(String.Format("delete from Dots {0}", where));
                // These checks mirror the ones that built the clause, so each @ name in the SQL
                // gets exactly one bound value.
                if (entity != null && entity.id != null)
                {
                    base.DbObject.AddInParameter(cmd, "@id", DbType.String, entity.id);
                }
                if (entity != null && entity.transSection != null)
                {
                    base.DbObject.AddInParameter(cmd, "@transSection", DbType.String, entity.transSection);
                }
                // Success is a 0 from ExecuteReturnValue, as with the procedure calls.
                result = (base.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("途径网点设置", "删除途径网点设置 ", ex.Message);
            }
            return result;
        }
        #endregion
        #region 添加相关方法


        /// <summary>
        /// 获取分类列表
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>分类列表</returns>
        public List<Model.DotsML> getDotsList(Model.DotsML entity, PageInfo pageinfo)
        {
            List<Model.DotsML> resultlist = new List<Model.DotsML>();
            try
            {
                // The paging query below numbers rows with ROW_NUMBER ordered by orderfield. It
                // then keeps the PageSize rows whose number is greater than
                // PageSize*(PageIndex-1).
                string selectfield = "*";
                string tablename = "Dots";
                string swhere = " WHERE 1=1 ";
                string orderfield = "transSection";
                // A null or empty transSection adds no filter, so all rows are paged.
                if (entity != null && !string.IsNullOrEmpty(entity.transSection))
                {
                    swhere += " and  transSection = @transSection ";
                }
                // For example, PageSize 10 with PageIndex 3 keeps RowNumber 21 to 30, and
                // PageIndex 1 keeps 1 to 10. PageSize and PageIndex are formatted into the SQL
                // text, not bound as parameters.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( " +
                                        "SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A " +
                                        "WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, selectfield, orderfield,
                                            tablename, swhere, pageinfo.PageIndex);
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
                if (entity != null && !string.IsNullOrEmpty(entity.transSection))
                {
                    base.DbObject.AddInParameter(cmd, "@transSection", DbType.String, entity.transSection);
                }
                // The using block disposes the reader even when mapping a row throws.
                using (IDataReader idr = base.DbObject.ExecuteReader(cmd))
                {
                    while (idr.Read())
                    {
                        Model.DotsML tempentity = new Model.DotsML();
                        // Each row becomes a new DotsML that holds only transSection, id and name.
                        tempentity.transSection = DbFieldHelper.GetString(idr, "transSection");
                        tempentity.id = DbFieldHelper.GetString(idr, "id");
                        tempentity.name = DbFieldHelper.GetString(idr, "name");

                        resultlist.Add(tempentity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("途径网点设置", "获取途径网点设置分类列表 ", ex.Message);
            }
            return resultlist;
        }

        /// <summary>
        /// 获取分类列表
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>分类列表</returns>
        public Model.DotsML getDotsDetail(Model.DotsML entity)
        {
            // This object is returned as is when no row matches or an error is logged, so callers
            // get an object with unset fields rather than null.
            Model.DotsML resultlist = new Model.DotsML();
            try
            {
                string selectfield = " *";
                string tablename = "Dots";
                string swhere = " WHERE 1=1";
                // Without a transSection the query has no real filter and returns whichever row
                // TOP 1 yields first.
                if (entity != null && !string.IsNullOrEmpty(entity.transSection))
                {
                    swhere += " and  transSection = @transSection ";
                }

                // WITH (NOLOCK) reads without taking shared locks, so the row may reflect
                // uncommitted changes.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", selectfield, tablename, swhere);
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
                if (entity != null && !string.IsNullOrEmpty(entity.transSection))
                {
                    base.DbObject.AddInParameter(cmd, "@transSection", DbType.String, entity.transSection);
                }
                using (IDataReader idr = base.DbObject.ExecuteReader(cmd))
                {
                    // TOP 1 limits this loop to at most one pass.
                    while (idr.Read())
                    {
                        resultlist.transSection = DbFieldHelper.GetString(idr, "transSection");
                        resultlist.id = DbFieldHelper.GetString(idr, "id");
                        resultlist.name = DbFieldHelper.GetString(idr, "name");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("途径网点设置", "获取途径网点设置 ", ex.Message);
            }
            return resultlist;
        }



        /// <summary>
        /// 获取总条数 
        /// <param name="where">检索条件</param>
        /// </summary>
        /// <returns>是否成功</returns>
        public int getCounts(string where)
        {
            int result = 0;
            // The where text is placed after the table name unchanged, so it must include the
            // WHERE keyword itself. An empty string counts every row.
            string sql = String.Format("select COUNT(0) as counts from Dots  {0}", where);
            DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
            // There is no try/catch here, so database errors reach the caller instead of being
            // logged.
            result = Convert.ToInt32(base.DbObject.ExecuteScalar(cmd));
            return result;
        }

        #endregion
    }
}
