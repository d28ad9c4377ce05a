/*
 * Maintains the Department table, whose rows are looked up by cDepCode. Create and update call the
 * AddDepartment and UpdateDepartment stored procedures and send only the fields that hold a value.
 * Delete, list, detail, name lookup and count use SQL text. The list method pages its results with
 * ROW_NUMBER ordered by cDepCode. Both list and detail accept either a cDepCode taken from an
 * entity or a WHERE clause written by the caller. Apart from getCounts, each method catches its
 * exceptions, logs them through PublicExe.createErrorLog and returns false, an empty list, the
 * entity built so far or an empty name.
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
    /// 部门档案DA类
    /// </summary>
    public class DepartmentDA : BaseDataAccess
    {
        public DepartmentDA(string dbConnString)
            : base(dbConnString)
        {
        }
        public DepartmentDA()
            : base(string.Empty)
        {
        }


        /// <summary>
        /// 新增部门档案
        /// </summary>
        /// <param name="entity">部门档案实体</param>

        /// <returns>成功返回true</returns>
        public bool CreateDepartment(DepartmentML entity)
        {
            // Stays false unless the procedure runs without throwing and ExecuteReturnValue
            // returns exactly 0.
            bool isSuccess = false;
            try
            {                
                // Parameters are added only for fields that hold a value, so any field left unset
                // is not sent to AddDepartment at all.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("AddDepartment");
                // cDepCode is skipped when it is null or empty. The other string fields are
                // skipped only when null, so an empty string in any of them is still sent.
                if (!string.IsNullOrEmpty(entity.cDepCode))
                {
                    DbObject.AddInParameter(dbCommand, "@cDepCode", DbType.String, entity.cDepCode);
                }
                // A bDepEnd or iDepGrade of 0 counts as unset and is not sent, so a caller cannot
                // pass 0 explicitly through this method.
                if (entity.bDepEnd !=0)
                {
                    DbObject.AddInParameter(dbCommand, "@bDepEnd", DbType.Int32, entity.bDepEnd);
                }
                if (entity.cDepName!=null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDepName", DbType.String, entity.cDepName);
                }
                if (entity.iDepGrade !=0)
                {
                    DbObject.AddInParameter(dbCommand, "@iDepGrade", DbType.Int32, entity.iDepGrade);
                }
                if (entity.cDepPerson != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDepPerson", DbType.String, entity.cDepPerson);
                }
                if (entity.cDepPhone != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDepPhone", DbType.String, entity.cDepPhone);
                }
                if (entity.cDepAddress != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDepAddress", DbType.String, entity.cDepAddress);
                }
                if (entity.dDepBeginDate !=null)
                {
                   DbObject.AddInParameter(dbCommand, "@dDepBeginDate", DbType.DateTime, entity.dDepBeginDate);
                }
                if (entity.cDepFax != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDepFax", DbType.String, entity.cDepFax);
                }
                if (entity.cDepEmail != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDepEmail", DbType.String, entity.cDepEmail);
                }
                if (entity.cDepNameEn != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDepNameEn", DbType.String, entity.cDepNameEn);
                }
                if (entity.cRemark1 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRemark1", DbType.String, entity.cRemark1);
                }
                if (entity.cRemark2 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRemark2", DbType.String, entity.cRemark2);
                }
                if (entity.cRemark3 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRemark3", DbType.String, entity.cRemark3);
                }
                if (entity.rDepType != null)
                {
                    DbObject.AddInParameter(dbCommand, "@rDepType", DbType.Int32, entity.rDepType);
                }
                if (entity.cProvice != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cProvice", DbType.String, entity.cProvice);
                }
                if (entity.cTity != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cTity", DbType.String, entity.cTity);
                }
                if (entity.cArea != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cArea", DbType.String, entity.cArea);
                }
                
                // Any return value other than 0 is reported as failure.
                isSuccess = ExecuteReturnValue(dbCommand) == 0 ? true : false;
                 
            }
            catch (Exception ex)
            {
                // The exception is logged with only its message and then discarded, so the caller
                // sees nothing but false.
                PublicExe.createErrorLog("部门档案", "新增部门档案 ", ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 修改部门档案
        /// </summary>
        /// <param name="entity"> 部门档案实体</param>
        /// <returns>成功返回true</returns>
        public bool updateDepartment(DepartmentML entity)
        {
            bool isSuccess = false;
            try
            {
                // Follows the same rule as CreateDepartment of sending only the fields that are
                // set, but calls UpdateDepartment. Which columns change is decided inside that
                // procedure from the parameters it receives.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("UpdateDepartment");
                // Here cDepCode is tested only against null, so an empty code is still sent,
                // unlike in CreateDepartment.
                if (entity.cDepCode != null)
                {
                   DbObject.AddInParameter(dbCommand, "@cDepCode", DbType.String, entity.cDepCode);
                }
                if (entity.bDepEnd != null)
                {
                    DbObject.AddInParameter(dbCommand, "@bDepEnd", DbType.Int32, entity.bDepEnd);
                }
                if (entity.cDepName != null)
                {
                   DbObject.AddInParameter(dbCommand, "@cDepName", DbType.String, entity.cDepName);
                }
                if (entity.iDepGrade != null)
                {
                   DbObject.AddInParameter(dbCommand, "@iDepGrade", DbType.Int32, entity.iDepGrade);
                }
                if (entity.cDepPerson != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDepPerson", DbType.String, entity.cDepPerson);
                }
                if (entity.cDepPhone != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDepPhone", DbType.String, entity.cDepPhone);
                }
                if (entity.cDepAddress != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDepAddress", DbType.String, entity.cDepAddress);
                }
                if (entity.dDepBeginDate != null)
                {
                    DbObject.AddInParameter(dbCommand, "@dDepBeginDate", DbType.DateTime, entity.dDepBeginDate);
                }
                if (entity.cDepFax != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDepFax", DbType.String, entity.cDepFax);
                }
                if (entity.cDepEmail != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDepEmail", DbType.String, entity.cDepEmail);
                }
                if (entity.cDepNameEn != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDepNameEn", DbType.String, entity.cDepNameEn);
                }
                if (entity.cRemark1 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRemark1", DbType.String, entity.cRemark1);
                }
                if (entity.cRemark2 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRemark2", DbType.String, entity.cRemark2);
                }
                if (entity.cRemark3 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRemark3", DbType.String, entity.cRemark3);
                }
                if (entity.rDepType != null)
                {
                    DbObject.AddInParameter(dbCommand, "@rDepType", DbType.Int32, entity.rDepType);
                }
                if (entity.cProvice != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cProvice", DbType.String, entity.cProvice);
                }
                if (entity.cTity != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cTity", DbType.String, entity.cTity);
                }
                if (entity.cArea != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cArea", DbType.String, entity.cArea);
                }
                
                isSuccess = ExecuteReturnValue(dbCommand) == 0 ? true : false;

            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("部门档案", "修改部门档案 ", ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 删除部门档案
        /// </summary>
        /// <param name="entity">部门档案实体</param>
        /// <returns>成功返回true</returns>
        public bool DeleteDepartment(DepartmentML entity)
        {
            bool isSuccess = false;
            try
            {
                // Removes every Department row whose cDepCode equals entity.cDepCode; no other
                // field of the entity is read.
                var sql = "delete from Department where cDepCode=@cDepCode";
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCommand, "@cDepCode", DbType.String, entity.cDepCode);
                // As in create and update, only a return value of 0 counts as success.
                isSuccess = ExecuteReturnValue(dbCommand) == 0 ? true : false;

            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("部门档案", "删除部门档案 ", ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 根据条件获取部门档案
        /// </summary>
        /// <param name="entity">部门档案实体</param>
        /// <param name="swhere">查询条件</param>
        /// <param name="pageinfo">分页类实体</param>
        /// <returns>部门档案列表</returns>
        public List<DepartmentML> getDepartmentList(DepartmentML entity, string swhere, PageInfo pageinfo)
        {
            // Returned empty, never null, when no row matches or the query throws.
            List<DepartmentML> EntityList = new List<DepartmentML>();
            try
            {
                string strfiled = "*";
                string strtable = "Department";
                string strwhere = "";
                string strorder = "cDepCode";
                // A non-empty swhere replaces the whole filter and must include its own WHERE
                // keyword. Otherwise the filter is built here from entity.cDepCode, and WHERE 1=1
                // lets each condition start with and.
                if (string.IsNullOrEmpty(swhere))
                {
                    strwhere = " WHERE 1=1 ";
                    if (entity != null && !string.IsNullOrEmpty(entity.cDepCode))
                    {
                        strwhere += " and  cDepCode = @cDepCode ";
                    }
                }
                else
                {
                    strwhere = swhere;
                }
                // Numbers the filtered rows by cDepCode, then keeps the first PageSize rows after
                // row PageSize*(PageIndex-1). With PageSize 20 and PageIndex 3 that skips rows 1
                // to 40 and returns rows 41 to 60, so PageIndex is 1-based and page 1 means
                // RowNumber > 0. A null pageinfo throws here, and the catch logs it.
                string strsql = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, strfiled, strorder, strtable, strwhere, pageinfo.PageIndex);               
                DbCommand dbCommand = DbObject.GetSqlStringCommand(strsql);
                // This uses the same test that put @cDepCode into the filter, so when swhere is
                // empty the SQL and its parameters stay in step.
                if (entity != null && !string.IsNullOrEmpty(entity.cDepCode))
                {
                   DbObject.AddInParameter(dbCommand, "@cDepCode", DbType.String, entity.cDepCode);
                }
                using (IDataReader r = DbObject.ExecuteReader(dbCommand))
                {
                    while (r.Read())
                    {
                        // Each row gets a new entity, and its columns are read by name, so the *
                        // select list must keep these column names.
                        DepartmentML entitynew = new DepartmentML();
                        entitynew.cDepCode = DbFieldHelper.GetString(r, "cDepCode");
                        entitynew.bDepEnd = DbFieldHelper.GetInt(r, "bDepEnd");
                        entitynew.cDepName = DbFieldHelper.GetString(r, "cDepName");
                        entitynew.iDepGrade = DbFieldHelper.GetInt(r, "iDepGrade");
                        entitynew.cDepPerson = DbFieldHelper.GetString(r, "cDepPerson");
                        entitynew.cDepPhone = DbFieldHelper.GetString(r, "cDepPhone");
                        entitynew.cDepAddress = DbFieldHelper.GetString(r, "cDepAddress");
                        entitynew.dDepBeginDate = DbFieldHelper.GetDateTime(r, "dDepBeginDate");
                        entitynew.cDepFax = DbFieldHelper.GetString(r, "cDepFax");
                        entitynew.cDepEmail = DbFieldHelper.GetString(r, "cDepEmail");
                        entitynew.cDepNameEn = DbFieldHelper.GetString(r, "cDepNameEn");
                        entitynew.cRemark1 = DbFieldHelper.GetString(r, "cRemark1");
                        entitynew.cRemark2 = DbFieldHelper.GetString(r, "cRemark2");
                        entitynew.cRemark3 = DbFieldHelper.GetString(r, "cRemark3");
                        entitynew.rDepType = DbFieldHelper.GetInt32(r, "rDepType");
                        entitynew.cProvice = DbFieldHelper.GetString(r, "cProvice");
                        entitynew.cTity = DbFieldHelper.GetString(r, "cTity");
                        entitynew.cArea = DbFieldHelper.GetString(r, "cArea");
                        EntityList.Add(entitynew);

                    }
                }
            }
            catch (Exception ex)
            {
                // After logging, the method returns whatever rows were read before the failure.
                PublicExe.createErrorLog("部门档案", "获取部门档案分类列表 ", ex.Message);
            }
            return EntityList;
        }

        /// <summary>
        /// 获取部门档案
        /// </summary>
        /// <param name="entity">部门档案实体</param>
        /// <param name="swhere">查询条件</param>
        /// <returns>部门档案实体</returns>

        public DepartmentML getDepartmentDetail(DepartmentML entity, string swhere = "")
        {
            // Created before the query so the method always returns a non-null entity. When no row
            // matches or an error occurs first, its fields keep their default values.
            DepartmentML entitynew = new DepartmentML();
            try
            {
                string strfiled = " *";
                string strtable = "Department";
                // Starts as WHERE 1=1, so with no swhere and no cDepCode the query simply takes a
                // row from the whole table.
                string strwhere = " WHERE 1=1";
                if (string.IsNullOrEmpty(swhere))
                {
                    if (entity != null && !string.IsNullOrEmpty(entity.cDepCode))
                    {
                        strwhere += " and  cDepCode = @cDepCode ";
                    }

                }
                else
                {
                    // A swhere written by the caller replaces the default filter completely and
                    // must supply its own WHERE.
                    strwhere = swhere;
                }
                // WITH (NOLOCK) reads without taking shared locks, so the row may show changes
                // that are not yet committed. TOP 1 with no ORDER BY leaves the choice among
                // several matches to the server.
                string strsql = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", strfiled, strtable, strwhere);                
                DbCommand dbCommand = DbObject.GetSqlStringCommand(strsql);
                // This test also checks swhere, so the parameter is added exactly when @cDepCode
                // was put into the filter.
                if (string.IsNullOrEmpty(swhere) && entity != null && !string.IsNullOrEmpty(entity.cDepCode))
                {
                    DbObject.AddInParameter(dbCommand, "@cDepCode", DbType.String, entity.cDepCode);
                }
                using (IDataReader r = DbObject.ExecuteReader(dbCommand))
                {
                    // TOP 1 yields at most one row, so the loop fills entitynew once or not at
                    // all.
                    while (r.Read())
                    {
                        entitynew.cDepCode = DbFieldHelper.GetString(r, "cDepCode");
                        entitynew.bDepEnd = DbFieldHelper.GetInt(r, "bDepEnd");
                        entitynew.cDepName = DbFieldHelper.GetString(r, "cDepName");
                        entitynew.iDepGrade = DbFieldHelper.GetInt(r, "iDepGrade");
                        entitynew.cDepPerson = DbFieldHelper.GetString(r, "cDepPerson");
                        entitynew.cDepPhone = DbFieldHelper.GetString(r, "cDepPhone");
                        entitynew.cDepAddress = DbFieldHelper.GetString(r, "cDepAddress");
                        entitynew.dDepBeginDate = DbFieldHelper.GetDateTime(r, "dDepBeginDate");
                        entitynew.cDepFax = DbFieldHelper.GetString(r, "cDepFax");
                        entitynew.cDepEmail = DbFieldHelper.GetString(r, "cDepEmail");
                        entitynew.cDepNameEn = DbFieldHelper.GetString(r, "cDepNameEn");
                        entitynew.cRemark1 = DbFieldHelper.GetString(r, "cRemark1");
                        entitynew.cRemark2 = DbFieldHelper.GetString(r, "cRemark2");
                        entitynew.cRemark3 = DbFieldHelper.GetString(r, "cRemark3");
                        entitynew.rDepType = DbFieldHelper.GetInt32(r, "rDepType");
                        entitynew.cProvice = DbFieldHelper.GetString(r, "cProvice");
                        entitynew.cTity = DbFieldHelper.GetString(r, "cTity");
                        entitynew.cArea = DbFieldHelper.GetString(r, "cArea");
                        
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("部门档案", "获取部门档案 ", ex.Message);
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
            // Counts rows under the caller's where text, which must be empty or begin with WHERE.
            // Unlike the other methods here there is no catch, so a database error reaches the
            // caller.
            string strsql = string.Format(@"select COUNT(0) as counts from Department  {0}", where);
            DbCommand dbCommand = DbObject.GetSqlStringCommand(strsql);
            resultCount = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));
            return resultCount;
        }


        /// <summary>
        /// 获取部门档案名称
        /// </summary>
        /// <param name="cDepCode">部门档案编码</param>
        /// <returns>部门档案名称</returns>
        public string getDepName(string cDepCode)
        {
            // Returned unchanged when the lookup throws, so a failed lookup and a department
            // without a name both give an empty string.
            var DepName = "";
            try
            {
                // ISNULL makes a stored NULL name come back as an empty string.
                string strsql = @"select ISNULL(cDepName,'') AS cDepName  from Department  where  cDepCode= @cDepCode";
                DbCommand dbCommand = DbObject.GetSqlStringCommand(strsql);
                DbObject.AddInParameter(dbCommand, "@cDepCode", DbType.String, cDepCode);
                // ExecuteScalar returns the first column of the first row, so only one name comes
                // back even if the code matched several rows.
                DepName = DbObject.ExecuteScalar(dbCommand).ToString();
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("部门档案", "根据编码返回名称 ", ex.Message);
            }
            return DepName;
        }
    }
}
