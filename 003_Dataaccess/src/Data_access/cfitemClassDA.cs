/*
 * Maintains the cfitemClass table, where each row holds a code cItemCcode, a name cItemCname, a
 * grade iItemCgrade and an integer flag bItemCend. Inserts and updates go through stored
 * procedures, and deletes and single lookups are keyed on an exact cItemCcode. The paged list
 * builds its filter from the entity, matching by code prefix and optional grade, rather than
 * taking caller SQL. Methods other than getCounts catch exceptions, log them through
 * PublicExe.createErrorLog and fall back to false, an empty list or a blank model.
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
    public class cfitemClassDA : BaseDataAccess
    {
        /// <summary>
        /// The connection string is passed to BaseDataAccess, which supplies DbObject and
        /// ExecuteReturnValue used throughout.
        /// </summary>
        public cfitemClassDA(string dbConnString)
            : base(dbConnString)
        {
        }

        public cfitemClassDA() : base(string.Empty)
        {
        }

        #region 保存现金流量分类目录
        /// <summary>
        /// 保存现金流量分类目录
        /// </summary>
        /// <param name="entity">实体类</param>
        public Boolean CreatecfitemClass(cfitemClassML entity)
        {
            Boolean flag = false;
            try
            {
                DbCommand cmd = DbObject.GetStoredProcCommand("AddcfitemClass");
                // All four fields are bound unconditionally, so null strings and zero values are
                // sent as they are.
                DbObject.AddInParameter(cmd, "@cItemCcode", DbType.String, entity.cItemCcode);
                DbObject.AddInParameter(cmd, "@cItemCname", DbType.String, entity.cItemCname);
                DbObject.AddInParameter(cmd, "@iItemCgrade", DbType.Int32, entity.iItemCgrade);
                DbObject.AddInParameter(cmd, "@bItemCend", DbType.Int32, entity.bItemCend);
                // flag becomes true only when ExecuteReturnValue returns exactly 0; anything else,
                // or an exception, leaves it false.
                flag = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("现金流量分类目录", "新增现金流量分类目录", ex.Message);
            }
            return flag;
        }
        #endregion

        #region 修改现金流量分类目录
        /// <summary>
        /// 修改现金流量分类目录
        /// </summary>
        /// <param name="entity">实体类</param>
        public Boolean updatecfitemClass(cfitemClassML entity)
        {
            Boolean flag = false;
            try
            {
                // The update procedure receives the same four fields as the insert, with no
                // separate id parameter.
                DbCommand cmd = DbObject.GetStoredProcCommand("UpdatecfitemClass");
                DbObject.AddInParameter(cmd, "@cItemCcode", DbType.String, entity.cItemCcode);
                DbObject.AddInParameter(cmd, "@cItemCname", DbType.String, entity.cItemCname);
                DbObject.AddInParameter(cmd, "@iItemCgrade", DbType.Int32, entity.iItemCgrade);
                DbObject.AddInParameter(cmd, "@bItemCend", DbType.Int32, entity.bItemCend);

                flag = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("现金流量分类目录", "修改现金流量分类目录", ex.Message);
            }
            return flag;
        }
        #endregion

        #region 删除现金流量分类目录
        /// <summary>
        /// 删除现金流量分类目录
        /// </summary>
        /// <param name="entity">实体类</param>
        public Boolean DeletecfitemClass(cfitemClassML entity)
        {
            Boolean flag = false;
            try
            {
                // Deletes only the row whose code equals cItemCcode exactly; rows whose codes
                // merely start with it are left in place.
                DbCommand cmd = DbObject.GetSqlStringCommand("delete from cfitemClass where cItemCcode=@cItemCcode");

                DbObject.AddInParameter(cmd, "@cItemCcode", DbType.String, entity.cItemCcode);

                flag = ExecuteReturnValue(cmd) == 0 ? true : false;

            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("现金流量分类目录", "删除现金流量分类目录", ex.Message);
            }
            return flag;
        }
        #endregion

        #region 获取现金流量分类目录分类列表
        /// <summary>
        /// 获取现金流量分类目录分类列表
        /// </summary>
        /// <param name="entity">实体类</param>
        public List<cfitemClassML> getcfitemClassList(cfitemClassML entity, PageInfo pageinfo)
        {

            List<cfitemClassML> list = new List<cfitemClassML>();
            try
            {
                string fields = "*";
                string table = "cfitemClass";

                string where = " WHERE 1=1 ";
                string orderby = "cItemCcode";


                #region 条件

                // This is a prefix match because '%' is appended to the parameter. A code of 01
                // matches 01, 0101 and 010203, but not 1001.
                if (entity != null && !String.IsNullOrEmpty(entity.cItemCcode))
                {
                    where += " and  cItemCcode like  @cItemCcode + '%' ";
                }
                // The grade filter is added only for positive values, so 0 means any grade. The
                // integer is formatted into the SQL text rather than bound as a parameter.
                if (entity != null && entity.iItemCgrade > 0)
                {
                    where += string.Format(" and  iItemCgrade = {0} ", entity.iItemCgrade);
                }


                #endregion


                // Rows are numbered by cItemCcode and the outer query skips PageSize*(PageIndex-1)
                // of them. With PageSize 15 and PageIndex 1 the filter is RowNumber > 0, so TOP 15
                // returns rows 1 to 15.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                    pageinfo.PageSize, fields, orderby, table, where,
                    pageinfo.PageIndex);

                DbCommand cmd = DbObject.GetSqlStringCommand(sql);
                // This mirrors the test that added the LIKE condition, so @cItemCcode is bound
                // only when the SQL refers to it.
                if (entity != null && !String.IsNullOrEmpty(entity.cItemCcode))
                {
                    DbObject.AddInParameter(cmd, "@cItemCcode", DbType.String, entity.cItemCcode);
                }

                using (IDataReader reader = DbObject.ExecuteReader(cmd))
                {

                    while (reader.Read())
                    {
                        // A new model is built per row, with all four columns mapped back.
                        cfitemClassML vmodel = new cfitemClassML();
                        vmodel.cItemCcode = DbFieldHelper.GetString(reader, "cItemCcode");
                        vmodel.cItemCname = DbFieldHelper.GetString(reader, "cItemCname");
                        vmodel.iItemCgrade = DbFieldHelper.GetInt(reader, "iItemCgrade");
                        vmodel.bItemCend = DbFieldHelper.GetInt(reader, "bItemCend");
                        list.Add(vmodel);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("现金流量分类目录", "获取现金流量分类目录分类列表", ex.Message);
            }
            return list;

        }
        #endregion

        #region 获取现金流量分类目录
        /// <summary>
        /// 获取现金流量分类目录
        /// </summary>
        /// <param name="entity">实体类</param>
        public cfitemClassML getcfitemClassDetail(cfitemClassML entity)
        {
            // Returned unchanged when no row matches, so a missing code yields a blank model
            // rather than null.
            cfitemClassML vmodel = new cfitemClassML();
            try
            {
                string fields = " *";
                string table = "cfitemClass";
                string where = " WHERE 1=1";
                #region 条件

                // Here the match is exact, unlike the prefix match in the list. Without a code no
                // filter is added, and TOP 1 reads whichever row comes first.
                if (entity != null && !String.IsNullOrEmpty(entity.cItemCcode))
                {
                    where += " and  cItemCcode = @cItemCcode ";
                }

                #endregion

                // WITH (NOLOCK) lets the read proceed without shared locks, so uncommitted changes
                // from other sessions can appear.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields, table, where);
                DbCommand cmd = DbObject.GetSqlStringCommand(sql);
                if (entity != null && !String.IsNullOrEmpty(entity.cItemCcode))
                {
                    DbObject.AddInParameter(cmd, "@cItemCcode", DbType.String, entity.cItemCcode);
                }
                using (IDataReader reader = DbObject.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        vmodel.cItemCcode = DbFieldHelper.GetString(reader, "cItemCcode");
                        vmodel.cItemCname = DbFieldHelper.GetString(reader, "cItemCname");
                        vmodel.iItemCgrade = DbFieldHelper.GetInt(reader, "iItemCgrade");
                        vmodel.bItemCend = DbFieldHelper.GetInt(reader, "bItemCend");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("现金流量分类目录", "获取现金流量分类目录", ex.Message);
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
            // where is appended verbatim, so it must be empty or start with WHERE. There is no
            // try/catch, so database errors propagate to the caller.
            string sql = string.Format("select COUNT(0) as counts from cfitemClass  {0}", where);
            DbCommand cmd = DbObject.GetSqlStringCommand(sql);
            counts = Convert.ToInt32(DbObject.ExecuteScalar(cmd));
            return counts;
        }
        #endregion
    }
}
