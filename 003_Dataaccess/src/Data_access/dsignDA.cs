/*
 * Maps the dsign table, whose rows carry csign, i_id, isignseq, ctext and used, to Model.dsignML
 * objects. The Adddsign and Updatedsign stored procedures take the writable fields; null or empty
 * strings and the integer -1 count as "not set", and those parameters are left off. Deletes and
 * single-row reads key on csign, and the list read pages through the table ordered by isignseq.
 * Two lookups return the distinct csign values or the isignseq for one csign. Every method except
 * getCounts logs exceptions through PublicExe.createErrorLog and returns a default instead of
 * throwing.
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
    public class dsignDA : BaseDataAccess
    {

        public dsignDA(string dbConnString) : base(dbConnString) { }
        public dsignDA() : base(string.Empty) { }
        #region 增删改报
        /// <summary>
        /// 保存  添加或修改
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>添加或修改是否成功</returns>
        public bool Createdsign(Model.dsignML entity)
        {
            bool result = false;
            try
            {
                DbCommand cmd = base.DbObject.GetStoredProcCommand("Adddsign");
                // Strings are bound only when they are neither null nor empty, so an empty csign
                // or ctext is left out just like a missing one.
                if (!String.IsNullOrEmpty(entity.csign))
                {
                    base.DbObject.AddInParameter(cmd, "@csign", DbType.String, entity.csign);
                }
                // -1 marks an integer as not set; any other value, including 0, is bound. i_id is
                // never sent.
                if (entity.isignseq != -1)
                {
                    base.DbObject.AddInParameter(cmd, "@isignseq", DbType.Int32, entity.isignseq);
                }
                if (!String.IsNullOrEmpty(entity.ctext))
                {
                    base.DbObject.AddInParameter(cmd, "@ctext", DbType.String, entity.ctext);
                }
                if (entity.used != -1)
                {
                    base.DbObject.AddInParameter(cmd, "@used", DbType.Int32, entity.used);
                }
                // True only when ExecuteReturnValue reports 0 for the procedure.
                result = (base.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("凭证类别表", "新增凭证类别表 ", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 保存  添加或修改
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>添加或修改是否成功</returns>
        public bool updatedsign(Model.dsignML entity)
        {
            bool result = false;
            try
            {
                DbCommand cmd = base.DbObject.GetStoredProcCommand("Updatedsign");
                // Uses the same omission rules as Createdsign: empty strings and -1 integers are
                // not bound.
                if (!String.IsNullOrEmpty(entity.csign))
                {
                    base.DbObject.AddInParameter(cmd, "@csign", DbType.String, entity.csign);
                }
                if (entity.isignseq != -1)
                {
                    base.DbObject.AddInParameter(cmd, "@isignseq", DbType.Int32, entity.isignseq);
                }
                if (!String.IsNullOrEmpty(entity.ctext))
                {
                    base.DbObject.AddInParameter(cmd, "@ctext", DbType.String, entity.ctext);
                }
                if (entity.used != -1)
                {
                    base.DbObject.AddInParameter(cmd, "@used", DbType.Int32, entity.used);
                }
                result = (base.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("凭证类别表", "修改凭证类别表 ", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 删除实体
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>删除是否成功</returns>
        public bool Deletedsign(Model.dsignML entity)
        {
            bool result = false;
            try
            {
                // Deletes every row that shares the entity's csign; isignseq and the other fields
                // are not part of the match.
                DbCommand cmd = base.DbObject.GetSqlStringCommand("delete from dsign where csign=@csign");
                base.DbObject.AddInParameter(cmd, "@csign", DbType.String, entity.csign);
                result = (base.ExecuteReturnValue(cmd) == 0);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("凭证类别表", "删除凭证类别表 ", ex.Message);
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
        public List<Model.dsignML> getdsignList(Model.dsignML entity, PageInfo pageinfo)
        {
            List<Model.dsignML> resultlist = new List<Model.dsignML>();
            try
            {
                string selectfield = "*";
                string tablename = "dsign";
                string swhere = " WHERE 1=1 ";
                string orderfield = " isignseq ";
                // A null entity or an empty csign pages through all rows.
                if (entity != null && !string.IsNullOrEmpty(entity.csign))
                {
                    swhere += " and  csign = @csign ";
                }
                // For PageSize 15 and PageIndex 2, the outer query keeps RowNumber 16 to 30 in
                // isignseq order.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( " +
                                        "SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A " +
                                        "WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, selectfield, orderfield,
                                            tablename, swhere, pageinfo.PageIndex);
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
                if (entity != null && !string.IsNullOrEmpty(entity.csign))
                {
                    base.DbObject.AddInParameter(cmd, "@csign", DbType.String, entity.csign);
                }
                using (IDataReader idr = base.DbObject.ExecuteReader(cmd))
                {
                    while (idr.Read())
                    {
                        Model.dsignML tempentity = new Model.dsignML();
                        tempentity.csign = DbFieldHelper.GetString(idr, "csign");
                        // All five columns are read, including i_id, which the write methods never
                        // send.
                        tempentity.i_id = DbFieldHelper.GetInt(idr, "i_id");
                        tempentity.isignseq = DbFieldHelper.GetInt(idr, "isignseq");
                        tempentity.ctext = DbFieldHelper.GetString(idr, "ctext");
                        tempentity.used = DbFieldHelper.GetInt(idr, "used");

                        resultlist.Add(tempentity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("凭证类别表", "获取凭证类别表分类列表 ", ex.Message);
            }
            return resultlist;
        }

        /// <summary>
        /// 获取分类列表
        /// </summary>
        /// <returns>分类列表</returns>
        public List<Model.dsignML> getCsignList()
        {
            List<Model.dsignML> resultlist = new List<Model.dsignML>();
            try
            {
                // DISTINCT collapses rows that share a csign, so each value appears once.
                string sql = string.Format("select distinct csign from dsign");
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
                using (IDataReader idr = base.DbObject.ExecuteReader(cmd))
                {
                    while (idr.Read())
                    {
                        // Only csign is filled in; the other fields of each entity keep their
                        // defaults.
                        Model.dsignML tempentity = new Model.dsignML();
                        tempentity.csign = DbFieldHelper.GetString(idr, "csign");
                        resultlist.Add(tempentity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("凭证类别表", "获取凭证类别表分类列表 ", ex.Message);
            }
            return resultlist;
        }

        /// <summary>
        /// 获取分类列表
        /// <param name="entity">实体</param>
        /// </summary>
        /// <returns>分类列表</returns>
        public Model.dsignML getdsignDetail(Model.dsignML entity)
        {
            // When nothing matches or an error is logged, the caller receives this unfilled
            // object.
            Model.dsignML resultlist = new Model.dsignML();
            try
            {
                string selectfield = " *";
                string tablename = "dsign";
                string swhere = " WHERE 1=1";
                // resultlist was created just above, so this test always passes and the csign
                // filter is always part of the query.
                if (resultlist != null)
                {
                    swhere += " and  csign = @csign ";
                }
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", selectfield, tablename, swhere);
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
                // entity.csign is bound without a check. A null entity throws here, and the catch
                // logs it and returns the blank object.
                base.DbObject.AddInParameter(cmd, "@csign", DbType.String, entity.csign);
                using (IDataReader idr = base.DbObject.ExecuteReader(cmd))
                {
                    // TOP 1 means at most one row is mapped.
                    while (idr.Read())
                    {
                        resultlist.csign = DbFieldHelper.GetString(idr, "csign");
                        resultlist.i_id = DbFieldHelper.GetInt(idr, "i_id");
                        resultlist.isignseq = DbFieldHelper.GetInt(idr, "isignseq");
                        resultlist.ctext = DbFieldHelper.GetString(idr, "ctext");
                        resultlist.used = DbFieldHelper.GetInt(idr, "used");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("凭证类别表", "获取凭证类别表 ", ex.Message);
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
            // The where text is inserted unchanged after the table name, so it must carry its own
            // WHERE. An empty string counts every row.
            string sql = String.Format("select COUNT(0) as counts from dsign  {0}", where);
            DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
            // This call is not wrapped in try/catch, so database errors reach the caller.
            result = Convert.ToInt32(base.DbObject.ExecuteScalar(cmd));
            return result;
        }

        /// <summary>
        /// 获取序号编号 
        /// <param name="sign">序号</param>
        /// </summary>
        /// <returns>是否成功</returns>
        public string getIsignseqBySign(string sign)
        {
            // Returned unchanged when the lookup throws, so an empty string stands for any failure
            // that reaches the catch.
            string result = "";
            try
            {
                string sql = "select isignseq from dsign where csign=@csign";
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
                // A null sign is sent as an empty string rather than a database null.
                base.DbObject.AddInParameter(cmd, "@csign", DbType.String, sign ?? string.Empty);
                // The first column of the first matching row is converted to text. If
                // ExecuteScalar yields null, ToString throws, the catch logs it, and the empty
                // string is returned.
                result = (base.DbObject.ExecuteScalar(cmd)).ToString();

            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("凭证类别表", "返回凭证类别编号 ", ex.Message);
            }
            return result;
        }
        #endregion
    }
}
