/*
 * Stores and reads rows of the MultiColumnDetail table through the inherited DbObject helper; each
 * row holds cMuDeCode, cMultiCoCode, cDirection, ccode and coutput, and cMuDeCode is the lookup
 * key. Add and update call stored procedures that receive only the fields that are not null.
 * Delete, paging, single-row lookup and count run SQL text built here. Writes report true only
 * when ExecuteReturnValue yields 0. Each read first adds an optional cMuDeCode test to the WHERE
 * text and later binds @cMuDeCode under the same check, so the two steps must change together. All
 * methods but getCounts catch and log any exception through PublicExe.createErrorLog and fall back
 * to false, an empty list or a blank entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using DataAccess.Common;
using Model.Common;
using Model;

namespace Data_access
{
	/// <summary>
	/// Data access for MultiColumnDetail rows; DbObject and ExecuteReturnValue are inherited from
	/// BaseDataAccess.
	/// </summary>
	public class MultiColumnDetailDA : BaseDataAccess
	{
        public MultiColumnDetailDA(string dbConnString)
            : base(dbConnString)
        {
        }

        public MultiColumnDetailDA()
            : base(String.Empty)
        {
        }

        /// <summary>
        /// Inserts through AddMultiColumnDetail; a null entity throws, is logged and gives false.
        /// </summary>
        public Boolean CreateMultiColumnDetail(MultiColumnDetailML entity)
        {
            Boolean bResult = false;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("AddMultiColumnDetail");
                                // A null field is omitted from the call instead of being sent as a
                                // database null, so the procedure sees only the values that were
                                // set.
                                if (entity.cMuDeCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cMuDeCode", DbType.String, entity.cMuDeCode);
                }
                if (entity.cMultiCoCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cMultiCoCode", DbType.String, entity.cMultiCoCode);
                }
                if (entity.cDirection != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDirection", DbType.String, entity.cDirection);
                }
                if (entity.ccode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
                if (entity.coutput != null)
                {
                    DbObject.AddInParameter(dbCommand, "@coutput", DbType.String, entity.coutput);
                }

                // A return of 0 from ExecuteReturnValue is the only value counted as success.
                bResult = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("栏目定义","新增栏目定义 ", ex.Message);
            }

            return bResult;
        }

        public Boolean updateMultiColumnDetail(MultiColumnDetailML entity)
        {
            Boolean bResult = false;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("UpdateMultiColumnDetail");
                if (entity.cMuDeCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cMuDeCode", DbType.String, entity.cMuDeCode);
                }
                if (entity.cMultiCoCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cMultiCoCode", DbType.String, entity.cMultiCoCode);
                }
                if (entity.cDirection != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDirection", DbType.String, entity.cDirection);
                }
                if (entity.ccode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
                if (entity.coutput != null)
                {
                    DbObject.AddInParameter(dbCommand, "@coutput", DbType.String, entity.coutput);
                }

                bResult = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("栏目定义", "修改栏目定义 ", ex.Message);
            }

            return bResult;
        }
        
        /// <summary>
        /// Deletes rows matching cMuDeCode through SQL text; the parameter is bound even when the
        /// value is null.
        /// </summary>
        public Boolean DeleteMultiColumnDetail(MultiColumnDetailML entity)
        {
            Boolean bResult = false;
            try
            {
                DbCommand dbCommand = DbObject.GetSqlStringCommand("delete from MultiColumnDetail where cMuDeCode=@cMuDeCode");
                DbObject.AddInParameter(dbCommand, "@cMuDeCode", DbType.String, entity.cMuDeCode);
          
                bResult = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("栏目定义", "删除栏目定义 ", ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// Returns one page ordered by cMuDeCode ascending, with PageIndex counting from 1:
        /// PageSize 15 and PageIndex 1 keeps RowNumber above 0 and returns the first 15 rows. A
        /// null pageinfo fails inside the try block and yields an empty list.
        /// </summary>
        public List<MultiColumnDetailML> getMultiColumnDetailList(MultiColumnDetailML entity, PageInfo pageinfo)
        {
            List<MultiColumnDetailML> list = new List<MultiColumnDetailML>();

            try
            {
                string fieldsName = "*";
                string tableName = "MultiColumnDetail";
                // Starting with 1=1 lets the optional test be added with "and" whether or not
                // another filter came first.
                string swhere = " WHERE 1=1 ";
                string sOrderby = "cMuDeCode";
                if (entity != null)
                {                    
                    if (!String.IsNullOrEmpty(entity.cMuDeCode))
                    {
                        swhere += " and  cMuDeCode = @cMuDeCode ";
                    }
                }

                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                    pageinfo.PageSize, fieldsName, sOrderby, tableName, swhere, pageinfo.PageIndex);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                
                if (entity != null)
                {
                    // This must use the same condition as the WHERE text above, so that the
                    // @cMuDeCode referenced in the SQL is always declared.
                    if (!String.IsNullOrEmpty(entity.cMuDeCode))
                    {
                        DbObject.AddInParameter(dbCommand, "@cMuDeCode", DbType.String, entity.cMuDeCode);
                    }
                }
                                
                using (IDataReader reader = DbObject.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        // Each row gets a fresh entity, so list items do not share state.
                        MultiColumnDetailML multiColumnDetailStateInfo = new MultiColumnDetailML();

                        multiColumnDetailStateInfo.cMuDeCode = DbFieldHelper.GetString(reader, "cMuDeCode");
                        multiColumnDetailStateInfo.cMultiCoCode = DbFieldHelper.GetString(reader, "cMultiCoCode");
                        multiColumnDetailStateInfo.cDirection = DbFieldHelper.GetString(reader, "cDirection");
                        multiColumnDetailStateInfo.ccode = DbFieldHelper.GetString(reader, "ccode");
                        multiColumnDetailStateInfo.coutput = DbFieldHelper.GetString(reader, "coutput");
                        list.Add(multiColumnDetailStateInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("栏目定义", "获取栏目定义分类列表 ", ex.Message);
            }

            return list;
        }

        /// <summary>
        /// Reads one row for entity.cMuDeCode; without a code the query has no filter and no ORDER
        /// BY, so which row comes back is up to SQL Server.
        /// </summary>
        public MultiColumnDetailML getMultiColumnDetailDetail(MultiColumnDetailML entity)
        {
            MultiColumnDetailML multiColumnDetailStateInfo = new MultiColumnDetailML();
            
            try
            {
                string fieldsName = " *";
                string tableName = "MultiColumnDetail";
                string Where = " WHERE 1=1";
              
                if (entity != null)
                {
                    if (!String.IsNullOrEmpty(entity.cMuDeCode))
                    {
                        Where += " and  cMuDeCode = @cMuDeCode ";
                    }
                }

                // NOLOCK reads without shared locks and can return uncommitted data.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}",
                    fieldsName, tableName, Where);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);

                if (entity != null)
                {
                    if (!String.IsNullOrEmpty(entity.cMuDeCode))
                    {
                        DbObject.AddInParameter(dbCommand, "@cMuDeCode", DbType.String, entity.cMuDeCode);
                    }
                }
                
                using (IDataReader reader = DbObject.ExecuteReader(dbCommand))
                {
                    // This runs at most once because of TOP 1; with no match, the caller receives
                    // the blank entity created at the start.
                    while (reader.Read())
                    {
                        multiColumnDetailStateInfo.cMuDeCode = DbFieldHelper.GetString(reader, "cMuDeCode");
                        multiColumnDetailStateInfo.cMultiCoCode = DbFieldHelper.GetString(reader, "cMultiCoCode");
                        multiColumnDetailStateInfo.cDirection = DbFieldHelper.GetString(reader, "cDirection");
                        multiColumnDetailStateInfo.ccode = DbFieldHelper.GetString(reader, "ccode");
                        multiColumnDetailStateInfo.coutput = DbFieldHelper.GetString(reader, "coutput");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("栏目定义", "获取栏目定义 ", ex.Message);
            }
            return multiColumnDetailStateInfo;
        }
        
        /// <summary>
        /// Counts rows for a caller-supplied where text that is appended verbatim, so it must be
        /// empty or start with WHERE; nothing is caught, so exceptions reach the caller.
        /// </summary>
        public int getCounts(string where)
        {
            int counts = 0;

            string sql = string.Format("select COUNT(0) as counts from MultiColumnDetail  {0}", where);

            DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);

            counts = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));

            return counts;
        }
    }
}
