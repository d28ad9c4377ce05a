/*
 * Maintains the Auth_base table through DbObject and ExecuteReturnValue from BaseDataAccess.
 * Creates and updates send the entity's fields to the AddAuth_base and UpdateAuth_base stored
 * procedures. A delete removes rows by cAuth_Id. The paged list and the single-row lookup both
 * filter by an optional cAuth_Id. Each method except getCounts catches any exception, logs its
 * message through PublicExe.createErrorLog, and returns false, the list built so far, or a blank
 * Auth_baseML.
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
    /// Both constructors only pass a connection string on to BaseDataAccess, and the parameterless
    /// one passes String.Empty.
    /// </summary>
    public class Auth_baseDA : BaseDataAccess
    {
        public Auth_baseDA(string dbConnString)
            : base(dbConnString)
        {
        }

        public Auth_baseDA()
            : base(String.Empty)
        {
        }

        /// <summary>
        /// 新增权限基本表
        /// </summary>
        /// <param name="entity">权限基本表</param>
        public bool CreateAuth_base(Auth_baseML entity)
        {
            // Stays false unless the stored procedure runs and ExecuteReturnValue yields 0.
            bool result = false;
            try
            {
                DbCommand dbCmd = DbObject.GetStoredProcCommand("AddAuth_base");

                // Null string fields (cAuth_Id, cAllSupAuths, cSub_Id, cSupAuth_Id, cAcc_Id) are
                // not added as parameters at all.
                if (entity.cAuth_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cAuth_Id", DbType.String, entity.cAuth_Id);
                }
                if (entity.cAllSupAuths != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cAllSupAuths", DbType.String, entity.cAllSupAuths);
                }
                // Both branches add @bEndGrade, and the same holds for @iOrder and @iGrade below,
                // so these three parameters are sent on every call.
                if (entity.bEndGrade != null)
                {
                    DbObject.AddInParameter(dbCmd, "@bEndGrade", DbType.Int32, entity.bEndGrade);
                }
                else
                {
                    DbObject.AddInParameter(dbCmd, "@bEndGrade", DbType.Int32, entity.bEndGrade);
                }
                if (entity.cSub_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cSub_Id", DbType.String, entity.cSub_Id);
                }
                if (entity.cSupAuth_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cSupAuth_Id", DbType.String, entity.cSupAuth_Id);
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
                if (entity.iGrade != null)
                {
                    DbObject.AddInParameter(dbCmd, "@iGrade", DbType.Int32, entity.iGrade);
                }
                else
                {
                    DbObject.AddInParameter(dbCmd, "@iGrade", DbType.Int32, entity.iGrade);
                }

                // Only a return value of 0 is treated as success. For example, -1 gives false.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // The exception is logged by message only and swallowed, so the caller sees false.
                PublicExe.createErrorLog("权限基本表", "新增权限基本表 ", ex.Message);
            }

            return result;
        }
        /// <summary>
        /// 修改权限基本表
        /// </summary>
        /// <param name="entity">权限基本表</param>
        public bool updateAuth_base(Auth_baseML entity)
        {
            bool result = false;
            try
            {
                // Builds the same parameter set as CreateAuth_base, with the same null rules, but
                // calls UpdateAuth_base.
                DbCommand dbCmd = DbObject.GetStoredProcCommand("UpdateAuth_base");

                if (entity.cAuth_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cAuth_Id", DbType.String, entity.cAuth_Id);
                }
                if (entity.cAllSupAuths != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cAllSupAuths", DbType.String, entity.cAllSupAuths);
                }
                if (entity.bEndGrade != null)
                {
                    DbObject.AddInParameter(dbCmd, "@bEndGrade", DbType.Int32, entity.bEndGrade);
                }
                else
                {
                    DbObject.AddInParameter(dbCmd, "@bEndGrade", DbType.Int32, entity.bEndGrade);
                }
                if (entity.cSub_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cSub_Id", DbType.String, entity.cSub_Id);
                }
                if (entity.cSupAuth_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cSupAuth_Id", DbType.String, entity.cSupAuth_Id);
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
                if (entity.iGrade != null)
                {
                    DbObject.AddInParameter(dbCmd, "@iGrade", DbType.Int32, entity.iGrade);
                }
                else
                {
                    DbObject.AddInParameter(dbCmd, "@iGrade", DbType.Int32, entity.iGrade);
                }

                // True only when ExecuteReturnValue returns 0.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("权限基本表", "修改权限基本表 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 删除权限基本表
        /// </summary>
        /// <param name="entity">权限基本表</param>
        public bool DeleteAuth_base(Auth_baseML entity)
        {
            bool result = false;
            try
            {
                // Deletes every Auth_base row whose cAuth_Id equals the given value.
                DbCommand dbCmd = DbObject.GetSqlStringCommand("delete from Auth_base where cAuth_Id=@cAuth_Id");

                // Added without a null check on entity. A null entity raises an exception inside
                // the try, which is logged, and false is returned.
                DbObject.AddInParameter(dbCmd, "@cAuth_Id", DbType.String, entity.cAuth_Id);

                // Success is a return value of exactly 0.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("权限基本表", "删除权限基本表 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        ///  获取权限基本表分类列表
        /// </summary>
        public List<Auth_baseML> getAuth_baseList(Auth_baseML entity, PageInfo pageinfo)
        {
            List<Auth_baseML> list = new List<Auth_baseML>();
            try
            {
                string rowFields = "*";
                string tablename = "Auth_base";
                // With no cAuth_Id supplied the filter stays 1=1, and the whole table is paged.
                string where = " WHERE 1=1 ";
                string orderby = "cAuth_Id";
                // Null or empty cAuth_Id adds no clause. The same test guards the parameter below,
                // so the two always agree.
                if (entity != null && !string.IsNullOrEmpty(entity.cAuth_Id))
                {
                    where += " and  cAuth_Id = @cAuth_Id ";
                }
                // Rows are numbered by cAuth_Id, and the outer query keeps RowNumber above
                // PageSize*(PageIndex-1), taking PageSize of them. With PageSize 15 and PageIndex
                // 1 the bound is 0, giving rows 1 to 15. PageIndex 4 gives rows 46 to 60.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, rowFields, orderby, tablename, where, pageinfo.PageIndex);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                // Repeats the clause's condition, so @cAuth_Id is bound only when the SQL contains
                // it.
                if (entity != null && !string.IsNullOrEmpty(entity.cAuth_Id))
                {
                    DbObject.AddInParameter(dbCmd, "@cAuth_Id", DbType.String, entity.cAuth_Id);
                }

                using (IDataReader dataReader = DbObject.ExecuteReader(dbCmd))
                {
                    while (dataReader.Read())
                    {
                        // A fresh object is built per row, and all eight columns are copied.
                        Auth_baseML result = new Auth_baseML();

                        result.cAuth_Id = DbFieldHelper.GetString(dataReader, "cAuth_Id");
                        result.cAllSupAuths = DbFieldHelper.GetString(dataReader, "cAllSupAuths");
                        result.bEndGrade = DbFieldHelper.GetInt(dataReader, "bEndGrade");
                        result.cSub_Id = DbFieldHelper.GetString(dataReader, "cSub_Id");
                        result.cSupAuth_Id = DbFieldHelper.GetString(dataReader, "cSupAuth_Id");
                        result.iOrder = DbFieldHelper.GetInt(dataReader, "iOrder");
                        result.cAcc_Id = DbFieldHelper.GetString(dataReader, "cAcc_Id");
                        result.iGrade = DbFieldHelper.GetInt(dataReader, "iGrade");
                        list.Add(result);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("权限基本表", "获取权限基本表分类列表 ", ex.Message);
            }

            return list;
        }
        /// <summary>
        /// 获取权限基本表
        /// </summary>
        public Auth_baseML getAuth_baseDetail(Auth_baseML entity)
        {
            // Returned as-is when no row matches or an exception is caught, so the caller never
            // receives null.
            Auth_baseML result = new Auth_baseML();
            try
            {
                string rowFields = " *";
                string tablename = "Auth_base";
                string where = " WHERE 1=1";
                // Null or empty cAuth_Id leaves only 1=1. TOP 1 then returns whichever row the
                // server yields first.
                if (entity != null && !string.IsNullOrEmpty(entity.cAuth_Id))
                {
                    where += " and  cAuth_Id = @cAuth_Id ";
                }
                // NOLOCK lets the read run without waiting on locks held on Auth_base.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", rowFields, tablename, where);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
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
                        result.cAllSupAuths = DbFieldHelper.GetString(dataReader, "cAllSupAuths");
                        result.bEndGrade = DbFieldHelper.GetInt(dataReader, "bEndGrade");
                        result.cSub_Id = DbFieldHelper.GetString(dataReader, "cSub_Id");
                        result.cSupAuth_Id = DbFieldHelper.GetString(dataReader, "cSupAuth_Id");
                        result.iOrder = DbFieldHelper.GetInt(dataReader, "iOrder");
                        result.cAcc_Id = DbFieldHelper.GetString(dataReader, "cAcc_Id");
                        result.iGrade = DbFieldHelper.GetInt(dataReader, "iGrade");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("权限基本表", "获取权限基本表 ", ex.Message);
            }

            return result;
        }
        /// <summary>
        /// 查询权限基本表数据数量
        /// </summary>
        public int getCounts(string where)
        {
            // No try/catch in this method, so query errors reach the caller.
            int result = 0;

            // The where text goes in verbatim after the table name and must be empty or a complete
            // WHERE clause.
            string strCmd = string.Format("select COUNT(0) as counts from Auth_base  {0}", where);

            DbCommand dbCmd = DbObject.GetSqlStringCommand(strCmd);
            // COUNT yields a single value, which ExecuteScalar returns for conversion to int.
            result = Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));

            return result;
        }
    }
}
