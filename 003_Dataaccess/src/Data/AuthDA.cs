/*
 * Maintains the Auth table through DbObject and ExecuteReturnValue from BaseDataAccess. Creates
 * and updates pass the entity's fields to the AddAuth and UpdateAuth stored procedures. A delete
 * removes rows by cAuth_Id. getAuthList pages over the table either by an optional cAuth_Id or by
 * a caller-supplied where clause, and getAuthDetail reads a single row. Each method except
 * getCounts logs any exception message through PublicExe.createErrorLog and returns false, the
 * list built so far, or a blank AuthML instead of throwing.
 */
using System;
using System.Collections.Generic;
using DataAccess.Common;
using System.Data.Common;
using Model.Common;
using Model;
using System.Data;

namespace Data_access
{
    /// <summary>
    /// Both constructors only forward a connection string to BaseDataAccess, and the parameterless
    /// one passes String.Empty.
    /// </summary>
    public class AuthDA : BaseDataAccess
    {
        public AuthDA(string dbConnString)
            : base(dbConnString)
        {
        }

        public AuthDA()
            : base(String.Empty)
        {
        }

        /// <summary>
        /// 新增权限预置表
        /// </summary>
        /// <param name="entity">权限预置表</param>
        public bool CreateAuth(AuthML entity)
        {
            // Becomes true only when ExecuteReturnValue returns 0. Any other value or an exception
            // leaves it false.
            bool result = false;
            try
            {
                DbCommand dbCmd = DbObject.GetStoredProcCommand("AddAuth");

                // Null string fields (cAuth_Id, cAuth_Name, cSub_Id, cSupAuth_Id, cAcc_Id) are
                // left out of the parameter list entirely.
                if (entity.cAuth_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cAuth_Id", DbType.String, entity.cAuth_Id);
                }
                if (entity.cAuth_Name != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cAuth_Name", DbType.String, entity.cAuth_Name);
                }
                if (entity.cSub_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cSub_Id", DbType.String, entity.cSub_Id);
                }
                // For iGrade, bEndGrade and iOrder, both branches add the parameter, so these
                // three are always sent. bEndGrade is sent as Int32 like the other two.
                if (entity.iGrade != null)
                {
                    DbObject.AddInParameter(dbCmd, "@iGrade", DbType.Int32, entity.iGrade);
                }
                else
                {
                    DbObject.AddInParameter(dbCmd, "@iGrade", DbType.Int32, entity.iGrade);
                }
                if (entity.cSupAuth_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cSupAuth_Id", DbType.String, entity.cSupAuth_Id);
                }
                if (entity.bEndGrade != null)
                {
                    DbObject.AddInParameter(dbCmd, "@bEndGrade", DbType.Int32, entity.bEndGrade);
                }
                else
                {
                    DbObject.AddInParameter(dbCmd, "@bEndGrade", DbType.Int32, entity.bEndGrade);
                }
                if (entity.iOrder != null)
                {
                    DbObject.AddInParameter(dbCmd, "@iOrder", DbType.Int32, entity.iOrder);
                }
                else
                {
                    DbObject.AddInParameter(dbCmd, "@iOrder", DbType.Int32, entity.iOrder);
                }
                if (entity.cAcc_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cAcc_Id", DbType.String, entity.cAcc_Id);
                }

                // Success is a return value of exactly 0. For example, 1 gives false.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // The exception is swallowed after its message is logged, and the method returns
                // false.
                PublicExe.createErrorLog("权限预置表", "新增权限预置表 ", ex.Message);
            }

            return result;
        }
        /// <summary>
        /// 修改权限预置表
        /// </summary>
        /// <param name="entity">权限预置表</param>
        public bool updateAuth(AuthML entity)
        {
            bool result = false;
            try
            {
                // Uses the same parameter rules as CreateAuth but calls UpdateAuth.
                DbCommand dbCmd = DbObject.GetStoredProcCommand("UpdateAuth");

                if (entity.cAuth_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cAuth_Id", DbType.String, entity.cAuth_Id);
                }
                if (entity.cAuth_Name != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cAuth_Name", DbType.String, entity.cAuth_Name);
                }
                if (entity.cSub_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cSub_Id", DbType.String, entity.cSub_Id);
                }
                if (entity.iGrade != null)
                {
                    DbObject.AddInParameter(dbCmd, "@iGrade", DbType.Int32, entity.iGrade);
                }
                else
                {
                    DbObject.AddInParameter(dbCmd, "@iGrade", DbType.Int32, entity.iGrade);
                }
                if (entity.cSupAuth_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cSupAuth_Id", DbType.String, entity.cSupAuth_Id);
                }
                if (entity.bEndGrade != null)
                {
                    DbObject.AddInParameter(dbCmd, "@bEndGrade", DbType.Int32, entity.bEndGrade);
                }
                else
                {
                    DbObject.AddInParameter(dbCmd, "@bEndGrade", DbType.Int32, entity.bEndGrade);
                }
                if (entity.iOrder != null)
                {
                    DbObject.AddInParameter(dbCmd, "@iOrder", DbType.Int32, entity.iOrder);
                }
                else
                {
                    DbObject.AddInParameter(dbCmd, "@iOrder", DbType.Int32, entity.iOrder);
                }
                if (entity.cAcc_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cAcc_Id", DbType.String, entity.cAcc_Id);
                }

                // True only when ExecuteReturnValue returns 0.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("权限预置表", "修改权限预置表 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 删除权限预置表
        /// </summary>
        /// <param name="entity">权限预置表</param>
        public bool DeleteAuth(AuthML entity)
        {
            bool result = false;
            try
            {
                // Removes every Auth row whose cAuth_Id equals the given value.
                DbCommand dbCmd = DbObject.GetSqlStringCommand("delete from Auth where cAuth_Id=@cAuth_Id");

                // The value is added without a null check. A null entity raises an exception that
                // the catch below logs, and the method then returns false.
                DbObject.AddInParameter(dbCmd, "@cAuth_Id", DbType.String, entity.cAuth_Id);

                // Success is a return value of exactly 0, the same rule the other writers use.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("权限预置表", "删除权限预置表 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 获取权限预置表分类列表
        /// </summary>
        /// <param name="swhere">全局where条件</param>
        public List<AuthML> getAuthList(AuthML entity, string swhere, PageInfo pageinfo)
        {
            List<AuthML> list = new List<AuthML>();
            try
            {
                string rowFields = "*";
                string tablename = "Auth";
                string where = " WHERE 1=1 ";
                string orderby = "cAuth_Id";
                // Records whether the cAuth_Id clause was added, so the parameter is bound only
                // when the SQL refers to it.
                bool byId = false;
                // A non-empty swhere replaces the whole filter, including the WHERE keyword, and
                // entity is then ignored. For example, swhere " WHERE iGrade = 1" pages only
                // grade-1 rows even if entity.cAuth_Id is set. An empty swhere falls back to the
                // optional cAuth_Id match.
                if (string.IsNullOrEmpty(swhere))
                {
                    if (entity != null && !string.IsNullOrEmpty(entity.cAuth_Id))
                    {
                        where += " and  cAuth_Id = @cAuth_Id ";
                        byId = true;
                    }
                }
                else
                {
                    where = swhere;
                }

                // Rows are numbered by cAuth_Id. RowNumber must exceed PageSize*(PageIndex-1), and
                // then PageSize rows are taken. With PageSize 20 and PageIndex 2 this returns rows
                // 21 to 40.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, rowFields, orderby, tablename, where, pageinfo.PageIndex);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                // Skipped when swhere is used, because that text contains no @cAuth_Id placeholder
                // from this method.
                if (byId)
                {
                    DbObject.AddInParameter(dbCmd, "@cAuth_Id", DbType.String, entity.cAuth_Id);
                }

                using (IDataReader dataReader = DbObject.ExecuteReader(dbCmd))
                {
                    while (dataReader.Read())
                    {
                        // Each row becomes its own AuthML, with all eight columns copied.
                        AuthML result = new AuthML();

                        result.cAuth_Id = DbFieldHelper.GetString(dataReader, "cAuth_Id");
                        result.cAuth_Name = DbFieldHelper.GetString(dataReader, "cAuth_Name");
                        result.cSub_Id = DbFieldHelper.GetString(dataReader, "cSub_Id");
                        result.iGrade = DbFieldHelper.GetInt(dataReader, "iGrade");
                        result.cSupAuth_Id = DbFieldHelper.GetString(dataReader, "cSupAuth_Id");
                        result.bEndGrade = DbFieldHelper.GetInt(dataReader, "bEndGrade");
                        result.iOrder = DbFieldHelper.GetInt(dataReader, "iOrder");
                        result.cAcc_Id = DbFieldHelper.GetString(dataReader, "cAcc_Id");
                        list.Add(result);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("权限预置表", "获取权限预置表分类列表 ", ex.Message);
            }

            return list;
        }
        /// <summary>
        /// 获取权限预置表
        /// </summary>
        public AuthML getAuthDetail(AuthML entity)
        {
            // Returned even when nothing matches or the query fails, so callers get an empty
            // AuthML rather than null.
            AuthML result = new AuthML();
            try
            {
                string rowFields = " *";
                string tablename = "Auth";
                string where = " WHERE 1=1";
                // An empty or null cAuth_Id adds no filter, and the query then returns whichever
                // single row the server yields first.
                if (entity != null && !string.IsNullOrEmpty(entity.cAuth_Id))
                {
                    where += " and  cAuth_Id = @cAuth_Id ";
                }
                // NOLOCK lets the read proceed without waiting on locks held on Auth.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", rowFields, tablename, where);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                // Same test as the clause above, so the parameter exists exactly when the SQL
                // names it.
                if (entity != null && !string.IsNullOrEmpty(entity.cAuth_Id))
                {
                    DbObject.AddInParameter(dbCmd, "@cAuth_Id", DbType.String, entity.cAuth_Id);
                }

                using (IDataReader dataReader = DbObject.ExecuteReader(dbCmd))
                {
                    // TOP 1 limits this loop to at most one pass.
                    while (dataReader.Read())
                    {
                        result.cAuth_Id = DbFieldHelper.GetString(dataReader, "cAuth_Id");
                        result.cAuth_Name = DbFieldHelper.GetString(dataReader, "cAuth_Name");
                        result.cSub_Id = DbFieldHelper.GetString(dataReader, "cSub_Id");
                        result.iGrade = DbFieldHelper.GetInt(dataReader, "iGrade");
                        result.cSupAuth_Id = DbFieldHelper.GetString(dataReader, "cSupAuth_Id");
                        result.bEndGrade = DbFieldHelper.GetInt(dataReader, "bEndGrade");
                        result.iOrder = DbFieldHelper.GetInt(dataReader, "iOrder");
                        result.cAcc_Id = DbFieldHelper.GetString(dataReader, "cAcc_Id");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("权限预置表", "获取权限预置表 ", ex.Message);
            }

            return result;
        }
        /// <summary>
        /// 查询权限预置表数据数量
        /// </summary>
        public int getCounts(string where)
        {
            // No try/catch here, so a failing count throws to the caller instead of being logged.
            int result = 0;

            // The where text is inserted verbatim, so it must be empty or a full clause starting
            // with WHERE.
            string strCmd = string.Format("select COUNT(0) as counts from Auth  {0}", where);

            DbCommand dbCmd = DbObject.GetSqlStringCommand(strCmd);
            result = Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));

            return result;
        }
    }
}
