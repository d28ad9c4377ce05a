/*
 * Manages print size rows in the PrintSize table, each keyed by cPriSizeCode and holding length,
 * width, pixel length and pixel width. Create and update call the AddPrintSize and UpdatePrintSize
 * stored procedures. Delete runs a parameterized statement on the code, and the paged list and
 * single read filter by code when the passed entity carries one. Create, update and delete
 * silently swallow exceptions and return false, the two read methods rethrow, and getCounts has no
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using Model.Common;
using DataAccess.Common;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;

namespace Data_access 
{
    /// <summary>
    /// 打印样式 数据访问类
    /// </summary>
    public  class PrintSizeDA : BaseDataAccess
    {
        /// <summary>
        /// The connection string goes straight to BaseDataAccess, which supplies the DbObject used
        /// by every method here.
        /// </summary>
        public PrintSizeDA(string dbConnString)
            : base(dbConnString)
        {
        }
        public PrintSizeDA()
            :base(string.Empty)
        {
        }
        /// <summary>
        /// 创建打印样式
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public bool CreatePrintSize(Model.PrintSizeML entity)
        {
            bool result = false;
            try
            {
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("AddPrintSize");
                // Only the code is optional. The four size values are always bound, including 0,
                // unlike PrintOrdersDA, which skips zeros.
                if (entity.cPriSizeCode != null)
                    this.DbObject.AddInParameter(dbCommand, "@cPriSizeCode", DbType.String, entity.cPriSizeCode);
                this.DbObject.AddInParameter(dbCommand, "@iLength", DbType.Int32, entity.iLength);
                this.DbObject.AddInParameter(dbCommand, "@iWidth", DbType.Int32, entity.iWidth);
                this.DbObject.AddInParameter(dbCommand, "@iPixLength", DbType.Int32, entity.iPixLength);
                this.DbObject.AddInParameter(dbCommand, "@iPixWidth", DbType.Int32, entity.iPixWidth);
                // Returns true only when ExecuteReturnValue yields 0.
                result=this.ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                
            }
               // The catch block neither logs nor rethrows, so an exception and a nonzero return
               // value both end as false.
               return result;
        }
        /// <summary>
        /// 修改打印样式
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public bool updatePrintSize(Model.PrintSizeML entity)
        {
            bool result = false;
            try
            {
                // Follows the same binding rules as CreatePrintSize: the code only when it is
                // non-null, and the four sizes always.
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("UpdatePrintSize");
                if (entity.cPriSizeCode != null)
                    this.DbObject.AddInParameter(dbCommand, "@cPriSizeCode", DbType.String, entity.cPriSizeCode);
                this.DbObject.AddInParameter(dbCommand, "@iLength", DbType.Int32, entity.iLength);
                this.DbObject.AddInParameter(dbCommand, "@iWidth", DbType.Int32, entity.iWidth);
                this.DbObject.AddInParameter(dbCommand, "@iPixLength", DbType.Int32, entity.iPixLength);
                this.DbObject.AddInParameter(dbCommand, "@iPixWidth", DbType.Int32, entity.iPixWidth);
                result=this.ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                
            }
               return result;
        }
        /// <summary>
        /// 删除打印样式
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public bool DeletePrintSize(Model.PrintSizeML entity)
        {
            bool result = false;
            try
            {
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand("delete from PrintSize where cPriSizeCode=@cPriSizeCode");
                  // A null entity throws here, and the catch block turns that into false. A null
                  // code is bound as-is, without the null check used by create and update.
                  this.DbObject.AddInParameter(dbCommand, "@cPriSizeCode", DbType.String, entity.cPriSizeCode);
                // True only when ExecuteReturnValue yields 0. No other condition is bound, so at
                // most the rows with this code are targeted.
                result=this.ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                
            }
               return result;
        }
        /// <summary>
        /// 获取打印样式列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="pageinfo"></param>
        /// <returns></returns>
		public List<Model.PrintSizeML> getPrintSizeList(Model.PrintSizeML entity,PageInfo pageinfo)
        {
            List<Model.PrintSizeML> list = new List<Model.PrintSizeML>();
            try
            {
                string selectCause = "*";
                string tableName = "PrintSize";
                string where = " WHERE 1=1 ";
                string orderby = "cPriSizeCode";

                // The same test appears again before the parameter is bound, and the two checks
                // must stay identical so that the placeholder and the parameter always appear
                // together.
                if (entity != null && !string.IsNullOrEmpty(entity.cPriSizeCode))
                {
                    where += string.Format(" and  cPriSizeCode = @cPriSizeCode ");
                }
                // Rows are numbered in cPriSizeCode order, and page N of size S keeps RowNumber
                // greater than S*(N-1). For example, with S = 10 and N = 2 it keeps rows 11 to 20.
                // Unlike getPrintOrdersList, no caller condition string is accepted.
                string strSql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, selectCause, orderby, tableName, where, pageinfo.PageIndex);
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strSql);

                if (entity != null && !string.IsNullOrEmpty(entity.cPriSizeCode))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cPriSizeCode", DbType.String, entity.cPriSizeCode);
                }
                using (IDataReader idataReader = this.DbObject.ExecuteReader(dbCommand))
                {
                    while (idataReader.Read())
                    {
                        PrintSizeML entitylist = new  PrintSizeML();
						 entitylist.cPriSizeCode = DbFieldHelper.GetString(idataReader, "cPriSizeCode");
        entitylist.iLength = DbFieldHelper.GetInt(idataReader, "iLength");
        entitylist.iWidth = DbFieldHelper.GetInt(idataReader, "iWidth");
        entitylist.iPixLength = DbFieldHelper.GetInt(idataReader, "iPixLength");
        entitylist.iPixWidth = DbFieldHelper.GetInt(idataReader, "iPixWidth");
	                    list.Add(entitylist);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown instead of being logged, so callers never receive a
                // partial list.
                throw;
            }
            return list;
        }
        /// <summary>
        /// 获取打印样式
        /// </summary> 
        /// <param name="entity"></param>
        /// <returns></returns>
        public PrintSizeML getPrintSizeDetail(Model.PrintSizeML entity)
        {
            // This instance is returned unchanged when no row matches, so callers get an entity
            // with default values, not null.
            Model.PrintSizeML entitylist = new Model.PrintSizeML();
            try
            {
                string selectCause = " *";
                string tableName = "PrintSize";
                string where = " WHERE 1=1";
                if (entity != null && !string.IsNullOrEmpty(entity.cPriSizeCode))
                {
                    where += string.Format(" and  cPriSizeCode = @cPriSizeCode ");
                }
                // TOP 1 with NOLOCK and no ORDER BY: without a code filter, any single row may be
                // returned, and rows from uncommitted transactions can be read.
                string strSql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", selectCause, tableName, where);
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strSql);

                if (entity != null && !string.IsNullOrEmpty(entity.cPriSizeCode))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cPriSizeCode", DbType.String, entity.cPriSizeCode);
                }
                using (IDataReader idataReader = this.DbObject.ExecuteReader(dbCommand))
                {
                    // This loop runs at most once because the query returns at most one row.
                    while (idataReader.Read())
                    {
						 entitylist.cPriSizeCode = DbFieldHelper.GetString(idataReader, "cPriSizeCode");
        entitylist.iLength = DbFieldHelper.GetInt(idataReader, "iLength");
        entitylist.iWidth = DbFieldHelper.GetInt(idataReader, "iWidth");
        entitylist.iPixLength = DbFieldHelper.GetInt(idataReader, "iPixLength");
        entitylist.iPixWidth = DbFieldHelper.GetInt(idataReader, "iPixWidth");
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return entitylist;
        }

         #region 获取分页数量
        /// <summary>
        /// The condition must be empty or start with WHERE because it follows the table name
        /// directly. With no try/catch, errors reach the caller instead of becoming 0.
        /// </summary>
        public int getCounts(string where)
        {
            int total = 0;
              string strsql = string.Format("select COUNT(0) as counts from PrintSize  {0}",where);
            DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strsql);
            total =Convert.ToInt32(this.DbObject.ExecuteScalar(dbCommand));
            return total;
        }
        #endregion
    }
}
