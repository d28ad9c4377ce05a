/*
 * Reads and writes operator permission assignments in the HoldAuth table, where each row links
 * cAcc_Id, iYear, cUser_Id and cAuth_Id. Inserts and updates call stored procedures. Deletes,
 * paged lists, single lookups and counts are built as SQL text on the DbObject inherited from
 * BaseDataAccess. The insert, update, delete, list and detail methods catch every exception, log
 * it through PublicExe.createErrorLog and return false, an empty list or a blank entity instead of
 * throwing. getCounts has no such guard.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DataAccess.Common;
using Model;
using Model.Common;

namespace Data_access
{
    /// <summary>
    /// 操作员权限分配表 数据访问
    /// </summary>
    public class HoldAuthDA : BaseDataAccess
    {
        /// <summary>
        /// 构造方法，创建HoldAuthDA实例
        /// </summary>
        public HoldAuthDA(string dbConnString)
            : base(dbConnString)
        {
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public HoldAuthDA()
            : base(string.Empty)
        {
        }

        #region  方法
        /// <summary>
        /// 新增操作员权限
        /// </summary>
        /// <param name="entity">操作员权限实体对象</param>
        /// <returns>成功 true  失败false</returns>
        public bool CreateHoldAuth(HoldAuthML entity)
        {
            // Starts false, so an exception anywhere before the execute step leaves the method
            // reporting failure.
            bool bResult = false;
            try
            {
                DbCommand cmd = DbObject.GetStoredProcCommand("AddHoldAuth");
                // A null property adds no parameter at all, so the AddHoldAuth procedure receives
                // only the fields that are set and treats the rest as omitted arguments.
                if (entity.cAcc_Id != null)
                {
                    DbObject.AddInParameter(cmd, "@cAcc_Id", DbType.String, entity.cAcc_Id);
                }
                if (entity.iYear != null)
                {
                    // iYear is bound as a string, which matches how the list and detail readers
                    // load it with GetString.
                    DbObject.AddInParameter(cmd, "@iYear", DbType.String, entity.iYear);
                }
                if (entity.cUser_Id != null)
                {
                    DbObject.AddInParameter(cmd, "@cUser_Id", DbType.String, entity.cUser_Id);
                }
                if (entity.cAuth_Id != null)
                {
                    DbObject.AddInParameter(cmd, "@cAuth_Id", DbType.String, entity.cAuth_Id);
                }
                // Success means ExecuteReturnValue gave exactly 0; any other value yields false.
                bResult = this.ExecuteReturnValue(cmd) == 0;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("操作员权限分配表", "新增操作员权限分配表 ", ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// 修改操作员权限
        /// </summary>
        /// <param name="entity">操作员权限实体对象</param>
        /// <returns>成功 true  失败false</returns>
        public bool updateHoldAuth(HoldAuthML entity)
        {
            bool bResult = false;
            try
            {
                // The parameters follow the same null-skipping rule as CreateHoldAuth. The command
                // carries no key of its own, so which rows change depends entirely on how
                // UpdateHoldAuth uses these parameters.
                DbCommand cmd = DbObject.GetStoredProcCommand("UpdateHoldAuth");
                if (entity.cAcc_Id != null)
                {
                    DbObject.AddInParameter(cmd, "@cAcc_Id", DbType.String, entity.cAcc_Id);
                }
                if (entity.iYear != null)
                {
                    DbObject.AddInParameter(cmd, "@iYear", DbType.String, entity.iYear);
                }
                if (entity.cUser_Id != null)
                {
                    DbObject.AddInParameter(cmd, "@cUser_Id", DbType.String, entity.cUser_Id);
                }
                if (entity.cAuth_Id != null)
                {
                    DbObject.AddInParameter(cmd, "@cAuth_Id", DbType.String, entity.cAuth_Id);
                }
                bResult = this.ExecuteReturnValue(cmd) == 0;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("操作员权限分配表", "修改操作员权限分配表 ", ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// 删除操作员权限
        /// </summary>
        /// <param name="entity">操作员权限实体对象</param>
        /// <returns>成功 true  失败false</returns>
        public bool DeleteHoldAuth(HoldAuthML entity)
        {
            bool bResult = false;
            try
            {
                // Removes every row for the given cUser_Id across all accounts, years and
                // permissions, not a single permission; this is the only filter.
                DbCommand cmd = DbObject.GetSqlStringCommand("delete from HoldAuth where cUser_Id=@cUser_Id");
                // Unlike insert and update, this parameter is bound even when cUser_Id is null.
                DbObject.AddInParameter(cmd, "@cUser_Id", DbType.String, entity.cUser_Id);
                bResult = this.ExecuteReturnValue(cmd) == 0;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("操作员权限分配表", "删除操作员权限分配表 ", ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// 获取操作员权限列表
        /// </summary>
        /// <param name="entity">操作员权限实体对象</param>
        /// <param name="pageinfo">分页参数</param>
        /// <returns>操作员权限实体对象集合</returns>
        public List<HoldAuthML> getHoldAuthList(HoldAuthML entity, PageInfo pageinfo)
        {
            // Returned as it stands, possibly empty, when nothing matches or an exception is
            // logged.
            List<HoldAuthML> aList = new List<HoldAuthML>();
            try
            {
                string selectColumn = "*";
                string tableName = "HoldAuth";
                // WHERE 1=1 lets optional filters be appended as " and ..." without checking
                // whether a condition already exists.
                string whereClause = " WHERE 1=1 ";
                string orderColumn = "cAcc_Id";
                // Only cAcc_Id filters the list; iYear, cUser_Id and cAuth_Id on the entity are
                // ignored here.
                if (entity != null && !string.IsNullOrEmpty(entity.cAcc_Id))
                {
                    whereClause += " and  cAcc_Id = @cAcc_Id ";
                }
                // ROW_NUMBER numbers the matching rows by cAcc_Id, and the outer query keeps
                // PageSize rows after skipping PageSize*(PageIndex-1). For PageSize 10 and
                // PageIndex 3 the test is RowNumber > 20, which gives rows 21 to 30. PageIndex 1
                // gives RowNumber > 0, the first page.
                string sSql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                    pageinfo.PageSize, selectColumn, orderColumn, tableName, whereClause, pageinfo.PageIndex);
                DbCommand cmd = DbObject.GetSqlStringCommand(sSql);
                // The parameter is added under the same test that appended the filter, so the SQL
                // text and the bound parameters stay in step.
                if (entity != null && !string.IsNullOrEmpty(entity.cAcc_Id))
                {
                    DbObject.AddInParameter(cmd, "@cAcc_Id", DbType.String, entity.cAcc_Id);
                }
                using (var reader = DbObject.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        HoldAuthML pentity = new HoldAuthML();

                        pentity.cAcc_Id = DbFieldHelper.GetString(reader, "cAcc_Id");
                        pentity.iYear = DbFieldHelper.GetString(reader, "iYear");
                        pentity.cUser_Id = DbFieldHelper.GetString(reader, "cUser_Id");
                        pentity.cAuth_Id = DbFieldHelper.GetString(reader, "cAuth_Id");

                        aList.Add(pentity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("操作员权限分配表", "获取操作员权限分配表分类列表 ", ex.Message);
            }
            return aList;
        }

        /// <summary>
        /// 获取操作员权限
        /// </summary>
        /// <param name="entity">操作员权限实体对象</param>
        /// <returns>操作员权限实体对象</returns>
        public HoldAuthML getHoldAuthDetail(HoldAuthML entity)
        {
            // Returned with unset fields when no row matches or an exception is logged.
            HoldAuthML pentity = new HoldAuthML();
            try
            {
                string selectColumn = " *";
                string tableName = "HoldAuth";
                string whereClause = " WHERE 1=1";
                // Without a cAcc_Id the clause stays WHERE 1=1, and TOP 1 with no ORDER BY returns
                // whichever row the server reads first.
                if (entity != null && !string.IsNullOrEmpty(entity.cAcc_Id))
                {
                    whereClause += " and  cAcc_Id = @cAcc_Id ";
                }
                // WITH (NOLOCK) is the SQL Server hint for reading without shared locks, so the
                // row may reflect uncommitted changes.
                string sSql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", selectColumn, tableName, whereClause);
                DbCommand cmd = DbObject.GetSqlStringCommand(sSql);
                if (entity != null && !string.IsNullOrEmpty(entity.cAcc_Id))
                {
                    DbObject.AddInParameter(cmd, "@cAcc_Id", DbType.String, entity.cAcc_Id);
                }
                using (var reader = DbObject.ExecuteReader(cmd))
                {
                    // TOP 1 limits this loop to at most one pass, which copies that row into
                    // pentity.
                    while (reader.Read())
                    {
                        pentity.cAcc_Id = DbFieldHelper.GetString(reader, "cAcc_Id");
                        pentity.iYear = DbFieldHelper.GetString(reader, "iYear");
                        pentity.cUser_Id = DbFieldHelper.GetString(reader, "cUser_Id");
                        pentity.cAuth_Id = DbFieldHelper.GetString(reader, "cAuth_Id");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("操作员权限分配表", "获取操作员权限分配表 ", ex.Message);
            }
            return pentity;
        }

        /// <summary>
        /// where is appended verbatim, so it must be empty or a complete clause starting with
        /// WHERE. Exceptions are not caught here and reach the caller.
        /// </summary>
        public int getCounts(string where)
        {
            int Counts = 0;
            string sSql = string.Format("select COUNT(0) as counts from HoldAuth  {0}",where);
            DbCommand Command = DbObject.GetSqlStringCommand(sSql);
            // A COUNT query returns one row, so the scalar is the total of matching rows,
            // converted to int.
            Counts = Convert.ToInt32(DbObject.ExecuteScalar(Command));
            return Counts;
        }
        #endregion
    }
}
