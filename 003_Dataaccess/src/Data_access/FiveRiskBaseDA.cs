/*
 * Reads and writes the FiveRiskBase table as Model.FiveRiskBaseML objects with two integer
 * columns, bBasic and bFull. Inserts and updates run the AddFiveRiskBase and UpdateFiveRiskBase
 * stored procedures, and deletes match rows on bBasic. Reads either page through the table ordered
 * by bBasic or take a single unfiltered row. Each method builds a new command from the inherited
 * DbObject. Every method except getCounts logs and swallows exceptions, returning false, an empty
 * list or a blank entity.
 */
using DataAccess.Common;
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Data_access
{
    public class FiveRiskBaseDA : BaseDataAccess
    {

        public FiveRiskBaseDA(string dbConnString) : base(dbConnString) { }
        public FiveRiskBaseDA() : base(string.Empty) { }
        #region 增删改报
        /// <summary>
        /// 保存  添加或修改
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>添加或修改是否成功</returns>
        public bool CreateFiveRiskBase(Model.FiveRiskBaseML entity)
        {
            bool result = false;
            try
            {
                DbCommand cmd = base.DbObject.GetStoredProcCommand("AddFiveRiskBase");
                // Both values are always bound as Int32 with no sentinel check, so whatever the
                // entity holds is sent to the procedure.
                base.DbObject.AddInParameter(cmd, "@bBasic", DbType.Int32, entity.bBasic);
                base.DbObject.AddInParameter(cmd, "@bFull", DbType.Int32, entity.bFull);
                // True only when ExecuteReturnValue reports 0; any exception leaves it false.
                result = (base.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("五险一金基数", "新增五险一金基数 ", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 保存  添加或修改
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>添加或修改是否成功</returns>
        public bool updateFiveRiskBase(Model.FiveRiskBaseML entity)
        {
            bool result = false;
            try
            {
                DbCommand cmd = base.DbObject.GetStoredProcCommand("UpdateFiveRiskBase");
                base.DbObject.AddInParameter(cmd, "@bBasic", DbType.Int32, entity.bBasic);
                base.DbObject.AddInParameter(cmd, "@bFull", DbType.Int32, entity.bFull);
                result = (base.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("五险一金基数", "修改五险一金基数 ", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 删除实体
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>删除是否成功</returns>
        public bool DeleteFiveRiskBase(Model.FiveRiskBaseML entity)
        {
            bool result = false;
            try
            {
                // Removes every row whose bBasic equals the entity's value; bFull plays no part in
                // the match.
                DbCommand cmd = base.DbObject.GetSqlStringCommand("delete from FiveRiskBase where bBasic=@bBasic");
                base.DbObject.AddInParameter(cmd, "@bBasic", DbType.Int32, entity.bBasic);
                result = (base.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("五险一金基数", "删除五险一金基数 ", ex.Message);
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
        public List<Model.FiveRiskBaseML> getFiveRiskBaseList(Model.FiveRiskBaseML entity, PageInfo pageinfo)
        {
            // The entity argument plays no part in the query; only pageinfo decides which rows
            // come back.
            List<Model.FiveRiskBaseML> resultlist = new List<Model.FiveRiskBaseML>();
            try
            {
                string selectfield = "*";
                string tablename = "FiveRiskBase";
                string swhere = " WHERE 1=1 ";
                string orderfield = "bBasic";

                // Rows are numbered by bBasic, and the page is the PageSize rows after the first
                // PageSize*(PageIndex-1). For PageSize 20 and PageIndex 2 that is RowNumber 21 to
                // 40.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( " +
                                        "SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A " +
                                        "WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, selectfield, orderfield,
                                            tablename, swhere, pageinfo.PageIndex);
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
                using (IDataReader idr = base.DbObject.ExecuteReader(cmd))
                {
                    while (idr.Read())
                    {
                        Model.FiveRiskBaseML tempentity = new Model.FiveRiskBaseML();
                        // Each row's two integer columns are read through DbFieldHelper.GetInt
                        // into a new entity.
                        tempentity.bBasic = DbFieldHelper.GetInt(idr, "bBasic");
                        tempentity.bFull = DbFieldHelper.GetInt(idr, "bFull");

                        resultlist.Add(tempentity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("五险一金基数", "获取五险一金基数分类列表 ", ex.Message);
            }
            return resultlist;
        }

        /// <summary>
        /// 获取分类列表
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>分类列表</returns>
        public Model.FiveRiskBaseML getFiveRiskBaseDetail(Model.FiveRiskBaseML entity)
        {
            // The entity argument is not read. This blank object is returned when the table is
            // empty or an error is logged.
            Model.FiveRiskBaseML resultlist = new Model.FiveRiskBaseML();
            try
            {
                string selectfield = " *";
                string tablename = "FiveRiskBase";
                string swhere = " WHERE 1=1";

                // With only " WHERE 1=1" and no ORDER BY, TOP 1 yields whichever row the server
                // returns first. The read runs under NOLOCK, so uncommitted changes may show.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", selectfield, tablename, swhere);
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
                using (IDataReader idr = base.DbObject.ExecuteReader(cmd))
                {
                    while (idr.Read())
                    {
                        resultlist.bBasic = DbFieldHelper.GetInt(idr, "bBasic");
                        resultlist.bFull = DbFieldHelper.GetInt(idr, "bFull");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("五险一金基数", "获取五险一金基数 ", ex.Message);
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
            // The caller's text follows the table name unchanged, so it must begin with WHERE when
            // filtering. An empty string counts all rows.
            string sql = String.Format("select COUNT(0) as counts from FiveRiskBase  {0}", where);
            DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
            // Unlike the other methods, errors here are not caught and propagate to the caller.
            result = Convert.ToInt32(base.DbObject.ExecuteScalar(cmd));
            return result;
        }

        #endregion
    }
}
