/*
 * Maintains the DigestSet table, whose rows are looked up by cbusType and carry cField,
 * cFieldName, inid and rState. Create and update call the AddDigestSet and UpdateDigestSet stored
 * procedures with only the fields that are set. Delete, list, detail and count use SQL text. The
 * list method pages its results with ROW_NUMBER ordered by cbusType, filtering on cbusType as a
 * parameter and on rState written into the SQL as literal text. Except for getCounts, each method
 * logs any exception through PublicExe.createErrorLog and returns false, an empty list or the
 * entity built so far.
 */
using Model;
using Model.Common;
using DataAccess.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace Data_access
{
    /// <summary>
    /// 费用摘要设置DA类
    /// </summary>
    public class DigestSetDA : BaseDataAccess
    {
        public DigestSetDA(string dbConnString)
            : base(dbConnString)
        {
        }
        public DigestSetDA()
            : base(string.Empty)
        {
        }


        /// <summary>
        /// 新增费用摘要设置
        /// </summary>
        /// <param name="entity">费用摘要设置实体</param>

        /// <returns>成功返回true</returns>
        public bool CreateDigestSet(DigestSetML entity)
        {
            bool isSuccess = false;
            try
            {                
                // Only set fields are sent: null strings, an inid of 0 and a null rState are left
                // out of the AddDigestSet call.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("AddDigestSet");
                if (entity.cbusType != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cbusType", DbType.String, entity.cbusType);
                }
                if (entity.cField != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cField", DbType.String, entity.cField);
                }
                if (entity.cFieldName != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cFieldName", DbType.String, entity.cFieldName);
                }
                // An inid of 0 counts as unset, so 0 itself can never be passed through this
                // method.
                if (entity.inid !=0 )
                {
                    DbObject.AddInParameter(dbCommand, "@inid", DbType.Int32, entity.inid);
                }
                if (entity.rState != null)
                {
                    DbObject.AddInParameter(dbCommand, "@rState", DbType.Int32, entity.rState);
                }
                
                
                // true only when the procedure runs and ExecuteReturnValue returns exactly 0; any
                // other value gives false.
                isSuccess = ExecuteReturnValue(dbCommand) == 0 ? true : false;
                 
            }
            catch (Exception ex)
            {
                // Only the exception's message is logged and the exception is discarded, so the
                // caller just sees false.
                PublicExe.createErrorLog("费用摘要设置", "新增费用摘要设置 ", ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 修改费用摘要设置
        /// </summary>
        /// <param name="entity"> 费用摘要设置实体</param>
        /// <returns>成功返回true</returns>
        public bool updateDigestSet(DigestSetML entity)
        {
            bool isSuccess = false;
            try
            {
                // Sends fields to UpdateDigestSet under the same tests as CreateDigestSet. Which
                // row and columns change is decided inside that procedure from the parameters it
                // receives.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("UpdateDigestSet");
                if (entity.cbusType != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cbusType", DbType.String, entity.cbusType);
                }
                if (entity.cField != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cField", DbType.String, entity.cField);
                }
                if (entity.cFieldName != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cFieldName", DbType.String, entity.cFieldName);
                }
                if (entity.inid != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@inid", DbType.Int32, entity.inid);
                }
                if (entity.rState != null)
                {
                    DbObject.AddInParameter(dbCommand, "@rState", DbType.Int32, entity.rState);
                }
                
                
                isSuccess = ExecuteReturnValue(dbCommand) == 0 ? true : false;

            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("费用摘要设置", "修改费用摘要设置 ", ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 删除费用摘要设置
        /// </summary>
        /// <param name="entity">费用摘要设置实体</param>
        /// <returns>成功返回true</returns>
        public bool DeleteDigestSet(DigestSetML entity)
        {
            bool isSuccess = false;
            try
            {
                // Deletes every DigestSet row with the given cbusType, not just one setting; the
                // other fields of entity are ignored.
                var sql = "delete from DigestSet where cbusType=@cbusType";
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCommand, "@cbusType", DbType.String, entity.cbusType);
                isSuccess = ExecuteReturnValue(dbCommand) == 0 ? true : false;

            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("费用摘要设置", "删除费用摘要设置 ", ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 根据条件获取费用摘要设置
        /// </summary>
        /// <param name="entity">费用摘要设置实体</param>
        /// <param name="pageinfo">分页类实体</param>
        /// <returns>费用摘要设置列表</returns>
        public List<DigestSetML> getDigestSetList(DigestSetML entity, PageInfo pageinfo)
        {
            // Returned empty, never null, when nothing matches or the query throws.
            List<DigestSetML> EntityList = new List<DigestSetML>();
            try
            {
                string strfiled = "*";
                string strtable = "DigestSet";
                // WHERE 1=1 lets each optional condition be appended starting with and.
                string strwhere = " WHERE 1=1 ";
                string strorder = "cbusType";
                if (entity != null && !string.IsNullOrEmpty(entity.cbusType))
                {
                    strwhere += " and  cbusType = @cbusType ";
                }
                // An rState of 0 means no state filter. Any other value is written into the SQL as
                // a quoted literal, so rState 1 adds "and rState = '1'". This test compares with
                // 0, whereas CreateDigestSet compares rState with null.
                if (entity != null && entity.rState !=0)
                {
                    strwhere += string.Format(" and  rState = '{0}' ", entity.rState);
                }
                // Keeps the first PageSize rows after row PageSize*(PageIndex-1), numbered by
                // cbusType. With PageSize 10, PageIndex 1 returns rows 1 to 10 and PageIndex 2
                // returns rows 11 to 20. A null pageinfo throws here and is logged.
                var strsql = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, strfiled, strorder, strtable, strwhere, pageinfo.PageIndex);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(strsql);               
                // The parameter is added under the same test that put @cbusType into the filter,
                // so the SQL and its parameters match.
                if (entity != null && !string.IsNullOrEmpty(entity.cbusType))
                {
                    DbObject.AddInParameter(dbCommand, "@cbusType", DbType.String, entity.cbusType);
                }
                using (IDataReader r = DbObject.ExecuteReader(dbCommand))
                {
                    while (r.Read())
                    {
                        // Each row gets a new entity, and its columns are read by name, so the
                        // table must keep these column names.
                        DigestSetML entitynew = new DigestSetML();
                        entitynew.cbusType = DbFieldHelper.GetString(r, "cbusType");
                        entitynew.cField = DbFieldHelper.GetString(r, "cField");
                        entitynew.cFieldName = DbFieldHelper.GetString(r, "cFieldName");
                        entitynew.inid = DbFieldHelper.GetInt(r, "inid");
                        entitynew.rState = DbFieldHelper.GetInt(r, "rState");
                        
                        EntityList.Add(entitynew);

                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("费用摘要设置", "获取费用摘要设置分类列表 ", ex.Message);
            }
            return EntityList;
        }

        /// <summary>
        /// 获取费用摘要设置
        /// </summary>
        /// <param name="entity">费用摘要设置实体</param>
        /// <returns>费用摘要设置实体</returns>

        public DigestSetML getDigestSetDetail(DigestSetML entity)
        {
            // Created up front so the method always returns a non-null entity. When nothing
            // matches, its fields keep their default values.
            DigestSetML entitynew = new DigestSetML();
            try
            {
                string strfiled = " *";
                string strtable = "DigestSet";
                string strwhere = " WHERE 1=1";               
                // With no entity or an empty cbusType, the filter stays WHERE 1=1 and the query
                // takes a row from the whole table.
                if (entity != null && !string.IsNullOrEmpty(entity.cbusType))
                {
                    strwhere += string.Format(" and  cbusType = @cbusType ");
                }
                // NOLOCK reads without shared locks and may see uncommitted rows. With no ORDER
                // BY, the server chooses which matching row TOP 1 returns.
                string strsql = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", strfiled, strtable, strwhere);               
                DbCommand dbCommand = DbObject.GetSqlStringCommand(strsql);
                if (entity != null && !string.IsNullOrEmpty(entity.cbusType))
                {
                    DbObject.AddInParameter(dbCommand, "@cbusType", DbType.String, entity.cbusType);
                }
                using (IDataReader r = DbObject.ExecuteReader(dbCommand))
                {
                    // TOP 1 yields at most one row, so the loop fills entitynew once or not at
                    // all.
                    while (r.Read())
                    {
                        entitynew.cbusType = DbFieldHelper.GetString(r, "cbusType");
                        entitynew.cField = DbFieldHelper.GetString(r, "cField");
                        entitynew.cFieldName = DbFieldHelper.GetString(r, "cFieldName");
                        entitynew.inid = DbFieldHelper.GetInt(r, "inid");
                        entitynew.rState = DbFieldHelper.GetInt(r, "rState");
                                                
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("费用摘要设置", "获取费用摘要设置 ", ex.Message);
            }
            return entitynew;
        }


        /// <summary>
        /// 获取统计数量
        /// </summary>
        /// <param name="where">查询条件</param>
        /// <returns>统计数量</returns>
        public int getCounts(string where)
        {
            int resultCount = 0;
            // where is appended after the table name, so it must be empty or begin with WHERE.
            // There is no catch, so database errors reach the caller.
            string strsql = string.Format(@"select COUNT(0) as counts from DigestSet  {0}", where);
            DbCommand dbCommand = DbObject.GetSqlStringCommand(strsql);
            resultCount = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));            
            return resultCount;
        }     
    }
}
