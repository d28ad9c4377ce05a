/*
 * Reads and writes cfitem rows as cfitemML objects, plus a joined view that adds the citemCname
 * column. Create and update call the stored procedures Addcfitem and Updatecfitem, while delete,
 * the paged lists, the detail lookup and the count run SQL text. All methods except getCounts
 * catch every exception, log it through PublicExe.createErrorLog with a category and operation
 * label, and return false, an empty or partly filled list, or a blank object. The list methods
 * return one page chosen by PageInfo, and getCounts gives the total that callers can use to size
 * the pages.
 */
using DataAccess.Common;
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Data_access
{

    /// <summary>
    /// 现金流量项目
    /// </summary>
    public class cfitemDA : BaseDataAccess
    {

        public cfitemDA(string dbConnString) : base(dbConnString) { }

        public cfitemDA() : base(string.Empty) { }

        #region 增删改

        /// <summary>
        /// 新增现金流量项目
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Createcfitem(cfitemML entity)
        {
            bool result = false;
            try
            {
                var command = DbObject.GetStoredProcCommand("Addcfitem");

                // Null or empty fields add no parameter at all, so the stored procedure must
                // supply a default for each one; otherwise SQL Server rejects the call, and the
                // method logs the error and returns false.
                if (!string.IsNullOrEmpty(entity.citemcode))
                {
                    DbObject.AddInParameter(command, "@citemcode", DbType.String, entity.citemcode);
                }

                if (!string.IsNullOrEmpty(entity.citemname))
                {
                    DbObject.AddInParameter(command, "@citemname", DbType.String, entity.citemname);
                }

                if (!string.IsNullOrEmpty(entity.citemccode))
                {
                    DbObject.AddInParameter(command, "@citemccode", DbType.String, entity.citemccode);
                }

                if (!string.IsNullOrEmpty(entity.cDirection))
                {
                    DbObject.AddInParameter(command, "@cDirection", DbType.String, entity.cDirection);
                }

                // True only when ExecuteReturnValue yields exactly 0; any other value, or an
                // exception, gives false.
                result = (ExecuteReturnValue(command) == 0) == true;
            }
            catch (Exception ex)
            {
                // The caller only sees false, and the exception message goes to the error log
                // under the category and operation labels.
                PublicExe.createErrorLog("现金流量项目", "新增现金流量项目", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 修改现金流量项目
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updatecfitem(cfitemML entity)
        {
            bool result = false;
            try
            {
                var command = DbObject.GetStoredProcCommand("Updatecfitem");

                if (!string.IsNullOrEmpty(entity.citemcode))
                {
                    DbObject.AddInParameter(command, "@citemcode", DbType.String, entity.citemcode);
                }

                if (!string.IsNullOrEmpty(entity.citemname))
                {
                    DbObject.AddInParameter(command, "@citemname", DbType.String, entity.citemname);
                }

                if (!string.IsNullOrEmpty(entity.citemccode))
                {
                    DbObject.AddInParameter(command, "@citemccode", DbType.String, entity.citemccode);
                }

                if (!string.IsNullOrEmpty(entity.cDirection))
                {
                    DbObject.AddInParameter(command, "@cDirection", DbType.String, entity.cDirection);
                }

                // Same success rule as Createcfitem: only a return value of 0 counts as success.
                result = (ExecuteReturnValue(command) == 0) == true;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("现金流量项目", "修改现金流量项目", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 删除现金流量项目
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Deletecfitem(cfitemML entity)
        {
            bool result = false;
            try
            {
                // Rows are matched on citemcode alone, so every row carrying that code is removed.
                var command = DbObject.GetSqlStringCommand("delete from cfitem where citemcode=@citemcode");
                DbObject.AddInParameter(command, "@citemcode", DbType.String, entity.citemcode);
                result = (ExecuteReturnValue(command) == 0) == true;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("现金流量项目", "删除现金流量项目", ex.Message);
            }
            return result;
        }


        #endregion

        #region 查询列表

        /// <summary>
        /// 查询现金流量项目分类列表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public List<cfitemML> getcfitemList(cfitemML entity, string swhere, PageInfo pageinfo)
        {
            List<cfitemML> resultlist = new List<cfitemML>();
            try
            {
                // These four pieces fill the paging template below: the columns, the table, the
                // filter and the sort column for ROW_NUMBER.
                string fldStr = "*";
                string tabStr = "cfitem";
                string whereStr = "";
                string ouderStr = "citemcode";

                // A non-empty swhere replaces the entity filter completely and must contain its
                // own WHERE keyword; the entity's citemcode is then ignored.
                if (string.IsNullOrEmpty(swhere))
                {
                    whereStr = " WHERE 1=1 ";
                    if (entity != null)
                    {
                        if (!string.IsNullOrEmpty(entity.citemcode))
                        {
                            whereStr += " and  citemcode = @citemcode ";
                        }
                    }
                }
                else
                {
                    whereStr = swhere;
                }

                // PageIndex starts at 1. For example, with PageSize 10 and PageIndex 3, rows are
                // numbered by citemcode and those with RowNumber > 10*(3-1) = 20 are kept, so TOP
                // 10 returns rows 21 to 30. With PageIndex 1 the bound is > 0, which gives the
                // first page.
                string sql = string.Format(
                    "SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                    pageinfo.PageSize, fldStr, ouderStr, tabStr, whereStr, pageinfo.PageIndex);

                var command = DbObject.GetSqlStringCommand(sql);
                // This repeats the exact condition that added "@citemcode" to the SQL text, so the
                // parameter is bound exactly when the query references it.
                if (string.IsNullOrEmpty(swhere) && entity != null && !string.IsNullOrEmpty(entity.citemcode))
                {
                    DbObject.AddInParameter(command, "@citemcode", DbType.String, entity.citemcode);
                }

                using (IDataReader reader = DbObject.ExecuteReader(command))
                {
                    while (reader.Read())
                    {
                        cfitemML info = new cfitemML();
                        info.citemcode = DbFieldHelper.GetString(reader, "citemcode");
                        info.citemname = DbFieldHelper.GetString(reader, "citemname");
                        info.citemccode = DbFieldHelper.GetString(reader, "citemccode");
                        info.cDirection = DbFieldHelper.GetString(reader, "cDirection");
                        resultlist.Add(info);
                    }
                }


            }
            catch (Exception ex)
            {

                PublicExe.createErrorLog("现金流量项目", "获取现金流量项目分类列表", ex.Message);
            }
            // After an error the list holds whatever rows were read before the failure, possibly
            // none.
            return resultlist;
        }

        /// <summary>
        /// 查询现金流量项目综合表列表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public List<cfitemPlusML> getcfitemPlusList(cfitemML entity, PageInfo pageinfo)
        {
            List<cfitemPlusML> resultlist = new List<cfitemPlusML>();
            try
            {
                string fldStr = "*";
                // The derived table B left-joins cfitemClass to add citemCname; items with no
                // matching class still appear, with a null citemCname.
                string tabStr = "(select cfitem.citemcode,cfitem.citemname,cfitem.citemccode,cfitemClass.citemCname , cfitem.cDirection  from cfitem left join cfitemClass on cfitemClass.cItemCcode=cfitem.citemccode)B";
                string whereStr = " WHERE 1=1 ";
                string ouderStr = " citemcode ";

                // A null entity or empty citemcode means no filter, so every row is paged.
                if (entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.citemcode))
                    {
                        whereStr += " and  citemcode = @citemcode ";
                    }

                }

                // Uses the same paging arithmetic as getcfitemList, ordered by citemcode over the
                // joined table B.
                string sql = string.Format(
                    "SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                    pageinfo.PageSize, fldStr, ouderStr, tabStr, whereStr, pageinfo.PageIndex);

                var command = DbObject.GetSqlStringCommand(sql);
                if (entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.citemcode))
                    {
                        DbObject.AddInParameter(command, "@citemcode", DbType.String, entity.citemcode);
                    }

                }
                using (IDataReader reader = DbObject.ExecuteReader(command))
                {
                    while (reader.Read())
                    {
                        cfitemPlusML info = new cfitemPlusML();
                        info.citemcode =DbFieldHelper.GetString(reader, "citemcode");
                        info.citemname = DbFieldHelper.GetString(reader, "citemname");
                        info.citemccode =DbFieldHelper.GetString(reader, "citemccode");
                        info.cItemCname = DbFieldHelper.GetString(reader, "cItemCname");
                        info.cDirection = DbFieldHelper.GetString(reader, "cDirection");
                        resultlist.Add(info);
                    }
                }

            }
            catch (Exception ex)
            {

                PublicExe.createErrorLog("现金流量项目", "获取现金流量项目综合列表", ex.Message);
            }
            return resultlist;
        }

        #endregion

        /// <summary>
        /// 查询现金流量项目详情
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public cfitemML getcfitemDetail(cfitemML entity)
        {
            // The item is created up front, so the method never returns null; when no row matches
            // or an error occurs, the caller gets an object with default field values.
            cfitemML item = new cfitemML();
            try
            {
                string fldStr = " *";
                string tabStr = "cfitem";
                string whereStr = " WHERE 1=1";

                // item was just created, so this test always passes; the citemcode filter is
                // always added and matches the parameter bound below.
                if (item != null)
                {
                    whereStr += " and  citemcode = @citemcode ";
                }

                // WITH (NOLOCK) reads without taking shared locks, so the row returned may reflect
                // uncommitted changes.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fldStr, tabStr, whereStr);

                var command = DbObject.GetSqlStringCommand(sql);
                // A null entity throws here inside the try, so the error is logged and the blank
                // item is returned.
                DbObject.AddInParameter(command, "@citemcode", DbType.String, entity.citemcode);
                using (IDataReader reader = DbObject.ExecuteReader(command))
                {
                    while (reader.Read())
                    {

                        item.citemcode = DbFieldHelper.GetString(reader, "citemcode");
                        // i_id is filled only by this method; the list methods leave it unset.
                        item.i_id = DbFieldHelper.GetInt(reader, "i_id");
                        item.citemname = DbFieldHelper.GetString(reader, "citemname");
                        item.citemccode = DbFieldHelper.GetString(reader, "citemccode");
                        item.cDirection = DbFieldHelper.GetString(reader, "cDirection");

                    }
                }
            }
            catch (Exception ex)
            {

                PublicExe.createErrorLog("现金流量项目", "获取现金流量项目", ex.Message);
            }
            return item;
        }

        /// <summary>
        /// 查询有项数
        /// </summary>
        /// <returns></returns>
        public int getCounts(string where)
        {
            int vol = 0;
            // The where text is pasted in as-is, like swhere, so it must include the WHERE keyword
            // or be empty.
            string sql = string.Format("select COUNT(0) as counts from cfitem  {0}", where);
            var command = DbObject.GetSqlStringCommand(sql);
            // There is no try/catch here, so database errors reach the caller, unlike the other
            // methods in this class.
            vol = Convert.ToInt32(DbObject.ExecuteScalar(command));
            return vol;
        }

    }
}
