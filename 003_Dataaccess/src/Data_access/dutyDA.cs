/*
 * Maps the duty table, with columns cDutycode, dutyname, remark and cType, to Model.dutyML
 * objects. Writes run the Addduty and Updateduty stored procedures with only the non-null fields
 * bound. Deletes and detail reads key on cDutycode. The paged list takes either a WHERE clause
 * written by the caller or a cDutycode filter built here. Each method builds its own command from
 * the inherited DbObject, and all but getCounts log exceptions through PublicExe.createErrorLog
 * and return false, an empty list or a blank entity.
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
    public class dutyDA : BaseDataAccess
    {

        public dutyDA(string dbConnString) : base(dbConnString) { }
        public dutyDA() : base(string.Empty) { }
        #region 增删改报
        /// <summary>
        /// 保存  添加或修改
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>添加或修改是否成功</returns>
        public bool Createduty(Model.dutyML entity)
        {
            bool result = false;
            try
            {
                DbCommand cmd = base.DbObject.GetStoredProcCommand("Addduty");
                // A null field is not bound at all, but an empty string is still sent; this
                // differs from the null-or-empty test Createdsign uses.
                if (entity.cDutycode != null)
                {
                    base.DbObject.AddInParameter(cmd, "@cDutycode", DbType.String, entity.cDutycode);
                }
                if (entity.dutyname != null)
                {
                    base.DbObject.AddInParameter(cmd, "@dutyname", DbType.String, entity.dutyname);
                }
                if (entity.remark != null)
                {
                    base.DbObject.AddInParameter(cmd, "@remark", DbType.String, entity.remark);
                }
                if (entity.cType != null)
                {
                    base.DbObject.AddInParameter(cmd, "@cType", DbType.String, entity.cType);
                }
                // Success means ExecuteReturnValue reported 0; exceptions leave it false.
                result = (base.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("职务", "新增职务 ", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 保存  添加或修改
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>添加或修改是否成功</returns>
        public bool updateduty(Model.dutyML entity)
        {
            bool result = false;
            try
            {
                DbCommand cmd = base.DbObject.GetStoredProcCommand("Updateduty");
                // Uses the same binding rule as Createduty: only non-null fields reach Updateduty.
                if (entity.cDutycode != null)
                {
                    base.DbObject.AddInParameter(cmd, "@cDutycode", DbType.String, entity.cDutycode);
                }
                if (entity.dutyname != null)
                {
                    base.DbObject.AddInParameter(cmd, "@dutyname", DbType.String, entity.dutyname);
                }
                if (entity.remark != null)
                {
                    base.DbObject.AddInParameter(cmd, "@remark", DbType.String, entity.remark);
                }
                if (entity.cType != null)
                {
                    base.DbObject.AddInParameter(cmd, "@cType", DbType.String, entity.cType);
                }
                result = (base.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("职务", "修改职务 ", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 删除实体
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>删除是否成功</returns>
        public bool Deleteduty(Model.dutyML entity)
        {
            bool result = false;
            try
            {
                // Deletes every row with the entity's cDutycode. A null entity throws inside the
                // try, is logged, and the method returns false.
                DbCommand cmd = base.DbObject.GetSqlStringCommand("delete from duty where cDutycode=@cDutycode");
                base.DbObject.AddInParameter(cmd, "@cDutycode", DbType.String, entity.cDutycode);
                result = (base.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("职务", "删除职务 ", ex.Message);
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
        public List<Model.dutyML> getdutyList(Model.dutyML entity, string swhere, PageInfo pageinfo)
        {
            List<Model.dutyML> resultlist = new List<Model.dutyML>();
            try
            {
                string selectfield = "*";
                string tablename = "duty";
                string swhere1 = "";
                string orderfield = "cDutycode";
                // A non-empty swhere replaces the built filter entirely and is used unchanged, so
                // it must include its own WHERE keyword.
                if (!string.IsNullOrEmpty(swhere))
                {
                    swhere1 = swhere;
                }
                else
                {
                    swhere1 = " WHERE 1=1 ";
                    // The equality filter is added only when swhere is empty and entity.cDutycode
                    // is non-empty.
                    if (entity != null && !string.IsNullOrEmpty(entity.cDutycode))
                    {
                        swhere1 += " and  cDutycode = @cDutycode ";
                    }
                }
                // Rows are numbered by cDutycode; PageSize 10 with PageIndex 2 keeps RowNumber 11
                // to 20.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( " +
                                        "SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A " +
                                        "WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, selectfield, orderfield,
                                            tablename, swhere1, pageinfo.PageIndex);
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
                // This binding depends only on the entity, not on which clause was chosen, so a
                // swhere supplied by the caller may also refer to @cDutycode.
                if (entity != null && !string.IsNullOrEmpty(entity.cDutycode))
                {
                    base.DbObject.AddInParameter(cmd, "@cDutycode", DbType.String, entity.cDutycode);
                }
                using (IDataReader idr = base.DbObject.ExecuteReader(cmd))
                {
                    while (idr.Read())
                    {
                        Model.dutyML tempentity = new Model.dutyML();
                        // Each row yields a new entity with all four columns copied.
                        tempentity.cDutycode = DbFieldHelper.GetString(idr, "cDutycode");
                        tempentity.dutyname = DbFieldHelper.GetString(idr, "dutyname");
                        tempentity.remark = DbFieldHelper.GetString(idr, "remark");
                        tempentity.cType = DbFieldHelper.GetString(idr, "cType");

                        resultlist.Add(tempentity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("职务", "获取职务分类列表 ", ex.Message);
            }
            return resultlist;
        }

        /// <summary>
        /// 获取分类列表
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>分类列表</returns>
        public Model.dutyML getdutyDetail(Model.dutyML entity)
        {
            // Returned with unset fields when no row matches or an error is logged.
            Model.dutyML resultlist = new Model.dutyML();
            try
            {
                string selectfield = " *";
                string tablename = "duty";
                string swhere = " WHERE 1=1";
                // Without a cDutycode, the query returns whichever single row the server yields
                // first.
                if (entity != null && !string.IsNullOrEmpty(entity.cDutycode))
                {
                    swhere += " and  cDutycode = @cDutycode ";
                }

                // NOLOCK reads without shared locks, so uncommitted changes can appear.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", selectfield, tablename, swhere);
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
                if (entity != null && !string.IsNullOrEmpty(entity.cDutycode))
                {
                    base.DbObject.AddInParameter(cmd, "@cDutycode", DbType.String, entity.cDutycode);
                }
                using (IDataReader idr = base.DbObject.ExecuteReader(cmd))
                {
                    while (idr.Read())
                    {
                        resultlist.cDutycode = DbFieldHelper.GetString(idr, "cDutycode");
                        resultlist.dutyname = DbFieldHelper.GetString(idr, "dutyname");
                        resultlist.remark = DbFieldHelper.GetString(idr, "remark");
                        resultlist.cType = DbFieldHelper.GetString(idr, "cType");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("职务", "获取职务 ", ex.Message);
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
            // The where text follows the table name unchanged: pass an empty string to count every
            // row, or a clause beginning with WHERE to filter.
            string sql = String.Format("select COUNT(0) as counts from duty  {0}", where);
            DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
            // Errors are not caught here and propagate to the caller.
            result = Convert.ToInt32(base.DbObject.ExecuteScalar(cmd));
            return result;
        }

        #endregion
    }
}
