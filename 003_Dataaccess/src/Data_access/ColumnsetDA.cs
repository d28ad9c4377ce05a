/*
 * Stores column display settings in the Columnset table, each row holding a key, a field name and
 * a caption, through the DbObject and ExecuteReturnValue members inherited from BaseDataAccess.
 * Inserts and updates call the AddColumnset and UpdateColumnset stored procedures and send only
 * non-null fields. Deletes, the paged list, the single-row detail and the count are built as SQL
 * text, with the list and detail filtering on cKey when one is given. Every method except
 * getCounts catches and logs its exceptions and returns a default value instead.
 */
using DataAccess.Common;
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace Data_access
{
    /// <summary>
    /// 列显示设置-数据操作类
    /// </summary>
    public class ColumnsetDA : BaseDataAccess
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ColumnsetDA(string dbConnString) : base(dbConnString){		}
        /// <summary>
        /// Passes an empty connection string to BaseDataAccess, which decides what DbObject
        /// connects to.
        /// </summary>
        public ColumnsetDA():base(string.Empty){ }

        #region CreateColumnset 新增
        /// <summary>
        /// 新增一条列显示设置
        /// </summary>
        /// <param name="entity">实体模型</param>        /// <returns>成功返回true，失败返回false</returns>
        public bool CreateColumnset(ColumnsetML entity)
        {
            // Stays false unless AddColumnset returns 0; a null entity throws inside the try block
            // and also ends as false.
            bool result = false; //表示数据库执行失败
            try
            {
                // The stored procedure decides what is stored for any field not sent below.
                DbCommand dbCommand = base.DbObject.GetStoredProcCommand("AddColumnset");

                #region  添加参数
				// Only non-null fields become parameters; an empty string is still sent, and an
				// omitted field is left to the procedure.
				if (entity.cKey != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cKey", DbType.String, entity.cKey);
                }
				if (entity.cFld != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cFld", DbType.String, entity.cFld);
                }
				if (entity.cCaption != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cCaption", DbType.String, entity.cCaption);
                }
                #endregion 

                // Only a return value of exactly 0 counts as success; any other value gives false
                // without a log entry.
                result = (base.ExecuteReturnValue(dbCommand) == 0 ? true : false) ;
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the caller only sees false.
                PublicExe.createErrorLog("凭证设置", "新增列显示设置", ex.Message);
            }
            return result;

        }
        #endregion

        #region updateColumnset  修改
         /// <summary>
        /// 更新一条列显示设置
        /// </summary>
        /// <param name="entity">实体模型</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool updateColumnset(ColumnsetML entity)
        {
            // Stays false unless UpdateColumnset returns 0 or when any exception occurs.
            bool result = false; //表示数据库执行失败
            try
            {
                DbCommand dbCommand = base.DbObject.GetStoredProcCommand("UpdateColumnset");
				#region  添加参数
				// A null field is not sent, so whether its stored value is kept is up to
				// UpdateColumnset.
				if (entity.cKey != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cKey", DbType.String, entity.cKey);
                }
				if (entity.cFld != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cFld", DbType.String, entity.cFld);
                }
				if (entity.cCaption != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cCaption", DbType.String, entity.cCaption);
                }
                #endregion 
                // A return value of 0 means success.
                result = (base.ExecuteReturnValue(dbCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("凭证设置", "修改列显示设置", ex.Message);
            }
            return result;
        }
        #endregion 

        #region DeleteColumnset 删除
        /// <summary>
        /// 删除列显示设置
        /// </summary>
        /// <param name="entity">实体模型</param>        /// <returns>成功返回true，失败返回false</returns>
        public bool DeleteColumnset(ColumnsetML entity)
        {
            // Also false on any exception, such as a null entity.
            bool result = false; //表示数据库执行失败
            try
            {
                // Deletes every Columnset row carrying this key, so all field captions stored
                // under one cKey are removed together.
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand("delete from Columnset where cKey=@cKey");
                base.DbObject.AddInParameter(dbCommand, "@cKey", DbType.String, entity.cKey);
                // A return value of 0 counts as success.
                result = (base.ExecuteReturnValue(dbCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("凭证设置", "删除列显示设置", ex.Message);
            }
            return result;
        }
        #endregion
        #region getColumnsetList  获取列表
        /// <summary>
        /// 分页查询列显示设置
        /// </summary>
        /// <param name="entity">Model条件实体</param>
        /// <param name="pageinfo">pageinfo条件</param>        /// <returns>返回查询到的实体模型的集合</returns>
        public List<ColumnsetML> getColumnsetList(ColumnsetML entity, PageInfo pageinfo)
        {
            List<ColumnsetML> list = new List<ColumnsetML>();
            try
            {
                string fields = "*";
                string table = "Columnset";
                // The always-true 1=1 lets the optional cKey filter be appended with and.
                string where = " WHERE 1=1 ";//初始值
                // Rows are numbered in cKey order; rows sharing a cKey have no defined order among
                // themselves, so they can move between pages from one call to the next.
                string key = "cKey";//主键
                // A null entity or an empty cKey leaves the list unfiltered.
                if (entity != null && !string.IsNullOrEmpty(entity.cKey))
                {
                    where += " and  cKey = @cKey ";
                }
                // ROW_NUMBER paging: rows numbered above PageSize*(PageIndex-1) pass and TOP
                // PageSize keeps the first of them, so PageSize 20 and PageIndex 2 keep RowNumber
                // above 20 and return rows 21 to 40. A null pageinfo throws here and the catch
                // returns an empty list.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, fields, key, table, where, pageinfo.PageIndex);
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
                // Must use the same test as the where clause above, or the SQL names a parameter
                // that was never added.
                if (entity != null && !string.IsNullOrEmpty(entity.cKey))
                {
                    base.DbObject.AddInParameter(dbCommand, "@cKey", DbType.String, entity.cKey);
                }
                // The using block disposes the reader even if mapping throws.
                using (IDataReader rdr = base.DbObject.ExecuteReader(dbCommand))
                {
                    while (rdr.Read())
                    {
                        // The RowNumber column added by the inner query is not read.
                        ColumnsetML item = new ColumnsetML();
                        item.cKey = DbFieldHelper.GetString(rdr, "cKey");
                        item.cFld = DbFieldHelper.GetString(rdr, "cFld");
                        item.cCaption = DbFieldHelper.GetString(rdr, "cCaption");
                        list.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("凭证设置", "获取列显示设置分类列表", ex.Message);
            }
            return list;
        }

        #endregion

        #region getColumnsetDetail  获取详情
        /// <summary>
        /// 查询列显示设置详情
        /// </summary>
        /// <param name="entity">Model条件实体</param>
        /// <returns>返回查询到的实体模型</returns>
        public ColumnsetML getColumnsetDetail(ColumnsetML entity)
        {
            // Created up front so that no match or an error still returns a non-null entity with
            // default values.
            ColumnsetML item = new ColumnsetML();
            try
            {
                string fields = " *";
                string table = "Columnset";
                string where = " WHERE 1=1";//初始值
                if (entity != null && !string.IsNullOrEmpty(entity.cKey))
                {
                    where += " and  cKey = @cKey ";
                }
                // TOP 1 without ORDER BY: when several rows share the cKey, or no cKey is given,
                // any one of them may come back. NOLOCK reads without waiting on locks and may
                // return uncommitted data.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields, table, where);
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
                if (entity != null && !string.IsNullOrEmpty(entity.cKey))
                {
                    base.DbObject.AddInParameter(dbCommand, "@cKey", DbType.String, entity.cKey);
                }
                using (IDataReader rdr = base.DbObject.ExecuteReader(dbCommand))
                {
                    // TOP 1 limits the loop to one pass at most.
                    while (rdr.Read())
                    {
                        item.cKey = DbFieldHelper.GetString(rdr, "cKey");
                        item.cFld = DbFieldHelper.GetString(rdr, "cFld");
                        item.cCaption = DbFieldHelper.GetString(rdr, "cCaption");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("凭证设置", "获取列显示设置", ex.Message);
            }
            return item;
        }

        #endregion 

        #region getCounts 获取总条数
        /// <summary>
        /// 获取总数
        /// </summary>
        /// <returns>返回int类型的总数</returns>
        public int getCounts(string where)
        {
            int counts = 0;
            // where is placed verbatim after the table name and must include the WHERE keyword; an
            // empty string counts all rows.
            string sql = string.Format("select COUNT(0) as counts from Columnset  {0}", where);
            DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
            // Not wrapped in try/catch, so failures reach the caller as exceptions.
            counts = Convert.ToInt32(base.DbObject.ExecuteScalar(dbCommand));
            return counts;
        }

        #endregion
    }
}
