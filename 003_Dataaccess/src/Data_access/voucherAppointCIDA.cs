/*
 * Reads and writes rows of the voucherAppointCI table, each holding a ccode, a cdirection and a
 * ccashItem, through a BaseDataAccess database object. Inserts and updates call the
 * AddvoucherAppointCI and UpdatevoucherAppointCI stored procedures, passing only the non-empty
 * string fields. Deletes, paged lists, single-row lookups and counts use SQL text. Most methods
 * log exceptions through PublicExe.createErrorLog and return false, an empty list or a blank
 * model. getCounts lets its exceptions propagate.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using DataAccess.Common;
using Model.Common;

namespace Data_access
{
    /// <summary>
    /// 指定现金流量项目访问数据类
    /// </summary>
    public class voucherAppointCIDA : BaseDataAccess
    {
        #region voucherAppointCIML的CURD

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbConnString"></param>
        public voucherAppointCIDA(string dbConnString)
            : base(dbConnString)
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public voucherAppointCIDA()
            : base(string.Empty)
        {

        }

        /// <summary>
        /// 增加一条指定现金流量项目
        /// </summary>
        /// <returns></returns>
        public bool CreatevoucherAppointCI(voucherAppointCIML entity)
        {
            // Stays false when an exception is thrown, and also when the procedure's return value
            // is not 0.
            bool result = false;
            try
            {

                DbCommand dbCommand = DbObject.GetStoredProcCommand("AddvoucherAppointCI");

                // entity is not null-checked in this method. A null entity throws, the exception
                // is logged, and false is returned. Each field is sent only when it is non-empty.
                if (!string.IsNullOrEmpty(entity.ccode))
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
                if (!string.IsNullOrEmpty(entity.cdirection))
                {
                    DbObject.AddInParameter(dbCommand, "@cdirection", DbType.String, entity.cdirection);
                }
                if (!string.IsNullOrEmpty(entity.ccashItem))
                {
                    DbObject.AddInParameter(dbCommand, "@ccashItem", DbType.String, entity.ccashItem);
                }
               
                // Success requires ExecuteReturnValue to return exactly 0.
                result = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("指定现金流量项目 ", "新增指定现金流量项目 ", ex.Message);

            }

            return result;
        }

        /// <summary>
        /// 更新voucherAppointCIML
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updatevoucherAppointCI(voucherAppointCIML entity)
        {

            bool result = false;
            try
            {

                // The update sends the same three optional parameters as the insert. An empty
                // field sends no parameter at all.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("UpdatevoucherAppointCI");

                if (!string.IsNullOrEmpty(entity.ccode))
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
                if (!string.IsNullOrEmpty(entity.cdirection))
                {
                    DbObject.AddInParameter(dbCommand, "@cdirection", DbType.String, entity.cdirection);
                }
                if (!string.IsNullOrEmpty(entity.ccashItem))
                {
                    DbObject.AddInParameter(dbCommand, "@ccashItem", DbType.String, entity.ccashItem);
                }
                result = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("指定现金流量项目 ", "修改指定现金流量项目 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 删除指定现金流量项目
        /// </summary>
        /// <returns></returns>
        public bool DeletevoucherAppointCI(voucherAppointCIML entity)
        {
            bool result = false;
            try
            {

                // Deletes by ccode alone, so every row with that ccode goes, whatever its
                // cdirection.
                DbCommand dbCommand = DbObject.GetSqlStringCommand("delete from voucherAppointCI where ccode=@ccode");


                // A null entity throws here. The handler logs it and the method returns false.
                DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);

                result = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("指定现金流量项目 ", "删除指定现金流量项目 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 获取指定现金流量项目列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="pageinfo"></param>
        /// <returns></returns>
        public List<voucherAppointCIML> getvoucherAppointCIList(voucherAppointCIML entity, Model.Common.PageInfo pageinfo)
        {
            List<voucherAppointCIML> list = new List<voucherAppointCIML>();
            try
            {

                string SelectString = "*";

                string TableName = "voucherAppointCI";

                // The 1=1 lets the optional ccode filter be appended with a leading "and".
                string WhereString = " WHERE 1=1 ";

                string SortExpression = "ccode";


                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    WhereString += " and  ccode = @ccode ";
                }



                // Same ROW_NUMBER paging as the other list queries: PageSize 20 and PageIndex 2
                // skip rows 1 to 20 and return rows 21 to 40, ordered by ccode.
                string SqlString = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, SelectString, SortExpression, TableName, WhereString, pageinfo.PageIndex);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(SqlString);
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
                using (IDataReader dr = DbObject.ExecuteReader(dbCommand))
                {
                    while (dr.Read())
                    {
                        // Only the three known columns are mapped. The RowNumber column added by
                        // the paging query is ignored.
                        voucherAppointCIML model = new voucherAppointCIML();

                        model.ccode = DbFieldHelper.GetString(dr, "ccode");
                        model.cdirection = DbFieldHelper.GetString(dr, "cdirection");
                        model.ccashItem = DbFieldHelper.GetString(dr, "ccashItem");

                        list.Add(model);
                    }

                }

            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("指定现金流量项目 ", "获取指定现金流量项目分类列表 ", ex.Message);
            }

            return list;
        }

        /// <summary>
        /// 获取指定现金流量项目明细
        /// </summary>
        /// <returns></returns>
        public voucherAppointCIML getvoucherAppointCIDetail(voucherAppointCIML entity)
        {
            // Returned blank when nothing matches or an error is logged, never null.
            voucherAppointCIML model = new voucherAppointCIML();
            try
            {

                string SelectString = " *";

                string TableName = "voucherAppointCI";

                string WhereString = " WHERE 1=1";


                // ccode and cdirection are the lookup keys. ccashItem is not used as a filter.
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    WhereString += " and  ccode = @ccode ";
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cdirection))
                {
                    WhereString += " and  cdirection = @cdirection ";
                }

                // TOP 1 without ORDER BY, read with NOLOCK, so uncommitted rows are visible and
                // the choice among several matches is not fixed.
                string SqlString = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", SelectString, TableName, WhereString);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(SqlString);
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cdirection))
                {
                    DbObject.AddInParameter(dbCommand, "@cdirection", DbType.String, entity.cdirection);
                }

                using (IDataReader dr = DbObject.ExecuteReader(dbCommand))
                {
                    // At most one row arrives because of TOP 1.
                    while (dr.Read())
                    {
                        model.ccode = DbFieldHelper.GetString(dr, "ccode");
                        model.cdirection = DbFieldHelper.GetString(dr, "cdirection");
                        model.ccashItem = DbFieldHelper.GetString(dr, "ccashItem");
                    }

                }

            }
            catch (Exception ex)
            {

                PublicExe.createErrorLog("指定现金流量项目 ", "获取指定现金流量项目 ", ex.Message);
            }

            return model;
        }


        /// <summary>
        /// 根据条件，取得记录数
        /// </summary>
        /// <param name="where">条件（含where）</param>
        /// <returns>记录数</returns>
        public int getCounts(string where)
        {
            int counts = 0;
            // The where text is used verbatim and must include the WHERE keyword or be empty.
            // There is no try/catch, so failures reach the caller.
            string queryString = string.Format("select COUNT(0) as counts from voucherAppointCI  {0}", where);
            DbCommand cmd = DbObject.GetSqlStringCommand(queryString);
            counts = Convert.ToInt32(DbObject.ExecuteScalar(cmd));
            return counts;
        }


        #endregion voucherAppointCIML的CURD
    }
}
