/*
 * Reads and writes rows of the MultiColumnList table, each holding cMultiCoCode, cMultiName, ccode
 * and cRemark, with cMultiCoCode used as the lookup key. Stored procedures handle add and update
 * and receive only the fields that are not null, while delete, paging, single-row lookup and count
 * use SQL text built in this class. Writes succeed only when ExecuteReturnValue yields 0. The read
 * methods add the optional cMultiCoCode test to the WHERE text and bind @cMultiCoCode in separate
 * steps under the same condition. Except for getCounts, every method logs any exception through
 * PublicExe.createErrorLog and returns false, an empty list or a blank entity.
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
	/// Data access for MultiColumnList rows, built on the DbObject and ExecuteReturnValue members
	/// of BaseDataAccess.
	/// </summary>
	public class MultiColumnListDA : BaseDataAccess
	{
        public MultiColumnListDA(string dbConnString)
            : base(dbConnString)
        {
        }

        public MultiColumnListDA()
            : base(String.Empty)
        {
        }

        /// <summary>
        /// Inserts through AddMultiColumnList; if entity is null, the first field access throws, is
        /// logged and the method returns false.
        /// </summary>
        public Boolean CreateMultiColumnList(MultiColumnListML entity)
        {
            Boolean bResult = false;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("AddMultiColumnList");
                                // Fields left null are not added as parameters at all, so the
                                // procedure receives only the set values, not explicit database
                                // nulls.
                                if (entity.cMultiCoCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cMultiCoCode", DbType.String, entity.cMultiCoCode);
                }
                if (entity.cMultiName != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cMultiName", DbType.String, entity.cMultiName);
                }
                if (entity.ccode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
                if (entity.cRemark != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRemark", DbType.String, entity.cRemark);
                }

                // Any result other than 0 from ExecuteReturnValue counts as failure, the same as a
                // caught exception.
                bResult = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // The exception is logged by message only and not rethrown, so the caller sees
                // just false.
                PublicExe.createErrorLog("多栏账列表","新增多栏账列表 ", ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// Calls UpdateMultiColumnList with the same skip-null rule, so only non-null fields are
        /// passed to the procedure.
        /// </summary>
        public Boolean updateMultiColumnList(MultiColumnListML entity)
        {
            Boolean bResult = false;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("UpdateMultiColumnList");
                if (entity.cMultiCoCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cMultiCoCode", DbType.String, entity.cMultiCoCode);
                }
                if (entity.cMultiName != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cMultiName", DbType.String, entity.cMultiName);
                }
                if (entity.ccode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
                if (entity.cRemark != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRemark", DbType.String, entity.cRemark);
                }

                bResult = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("多栏账列表", "修改多栏账列表 ", ex.Message);
            }

            return bResult;
        }
        
        /// <summary>
        /// Deletes rows whose cMultiCoCode matches through SQL text; the parameter is bound even
        /// when the value is null.
        /// </summary>
        public Boolean DeleteMultiColumnList(MultiColumnListML entity)
        {
            Boolean bResult = false;
            try
            {
                DbCommand dbCommand = DbObject.GetSqlStringCommand("delete from MultiColumnList where cMultiCoCode=@cMultiCoCode");
                DbObject.AddInParameter(dbCommand, "@cMultiCoCode", DbType.String, entity.cMultiCoCode);
          
                bResult = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("多栏账列表", "删除多栏账列表 ", ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// Returns one page ordered by cMultiCoCode ascending, optionally narrowed to one code; an
        /// empty list means either no rows or a logged error.
        /// </summary>
        public List<MultiColumnListML> getMultiColumnListList(MultiColumnListML entity, PageInfo pageinfo)
        {
            List<MultiColumnListML> list = new List<MultiColumnListML>();

            try
            {
                string fieldsName = "*";
                string tableName = "MultiColumnList";
                string swhere = " WHERE 1=1 ";
                string sOrderby = "cMultiCoCode";
                if (entity != null)
                {                    
                    if (!String.IsNullOrEmpty(entity.cMultiCoCode))
                    {
                        swhere += " and  cMultiCoCode = @cMultiCoCode ";
                    }
                }

                // RowNumber is assigned after filtering, so paging counts only matching rows:
                // PageSize 5 and PageIndex 4 keeps RowNumber above 15 and returns rows 16 to 20.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                    pageinfo.PageSize, fieldsName, sOrderby, tableName, swhere, pageinfo.PageIndex);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                
                if (entity != null)
                {
                    // This must stay paired with the check that added the cMultiCoCode test to the
                    // WHERE text, or the SQL and the parameters disagree.
                    if (!String.IsNullOrEmpty(entity.cMultiCoCode))
                    {
                        DbObject.AddInParameter(dbCommand, "@cMultiCoCode", DbType.String, entity.cMultiCoCode);
                    }
                }
                                
                using (IDataReader reader = DbObject.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        // A new entity is made for each row and all four columns are copied into
                        // it.
                        MultiColumnListML multiColumnListStateInfo = new MultiColumnListML();

                        multiColumnListStateInfo.cMultiCoCode = DbFieldHelper.GetString(reader, "cMultiCoCode");
                        multiColumnListStateInfo.cMultiName = DbFieldHelper.GetString(reader, "cMultiName");
                        multiColumnListStateInfo.ccode = DbFieldHelper.GetString(reader, "ccode");
                        multiColumnListStateInfo.cRemark = DbFieldHelper.GetString(reader, "cRemark");
                        list.Add(multiColumnListStateInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("多栏账列表", "获取多栏账列表分类列表 ", ex.Message);
            }

            return list;
        }

        /// <summary>
        /// Fetches one list entry by cMultiCoCode; with no code given, the query has neither a
        /// filter nor an ORDER BY, so the returned row is whichever SQL Server yields first.
        /// </summary>
        public MultiColumnListML getMultiColumnListDetail(MultiColumnListML entity)
        {
            MultiColumnListML multiColumnListStateInfo = new MultiColumnListML();
            
            try
            {
                string fieldsName = " *";
                string tableName = "MultiColumnList";
                string Where = " WHERE 1=1";
              
                if (entity != null)
                {
                    if (!String.IsNullOrEmpty(entity.cMultiCoCode))
                    {
                        Where += " and  cMultiCoCode = @cMultiCoCode ";
                    }
                }

                // The NOLOCK hint avoids taking shared locks, at the cost of possibly reading
                // uncommitted rows.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}",
                    fieldsName, tableName, Where);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);

                if (entity != null)
                {
                    if (!String.IsNullOrEmpty(entity.cMultiCoCode))
                    {
                        DbObject.AddInParameter(dbCommand, "@cMultiCoCode", DbType.String, entity.cMultiCoCode);
                    }
                }
                
                using (IDataReader reader = DbObject.ExecuteReader(dbCommand))
                {
                    // TOP 1 means at most one pass; when nothing matches, the blank entity from
                    // the start of the method is returned rather than null.
                    while (reader.Read())
                    {
                        multiColumnListStateInfo.cMultiCoCode = DbFieldHelper.GetString(reader, "cMultiCoCode");
                        multiColumnListStateInfo.cMultiName = DbFieldHelper.GetString(reader, "cMultiName");
                        multiColumnListStateInfo.ccode = DbFieldHelper.GetString(reader, "ccode");
                        multiColumnListStateInfo.cRemark = DbFieldHelper.GetString(reader, "cRemark");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("多栏账列表", "获取多栏账列表 ", ex.Message);
            }
            return multiColumnListStateInfo;
        }
        
        /// <summary>
        /// Counts MultiColumnList rows using a where text inserted verbatim, so it must be empty or
        /// begin with WHERE; unlike the other methods, failures are not caught.
        /// </summary>
        public int getCounts(string where)
        {
            int counts = 0;

            string sql = string.Format("select COUNT(0) as counts from MultiColumnList  {0}", where);

            DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);

            counts = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));

            return counts;
        }
    }
}
