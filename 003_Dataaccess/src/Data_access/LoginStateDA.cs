/*
 * Reads and writes rows of the LoginState table through the inherited DbObject helper. Stored
 * procedures do the add and update, and SQL text built here does the delete, paging, single-row
 * lookup and count. Each write method fills only the parameters whose entity values are set, runs
 * the command through ExecuteReturnValue and reports true only when that call yields 0. The read
 * methods build their WHERE text and bind its parameter in two separate steps, so the column test
 * in the text and the added parameter must stay under the same condition. Every method except
 * getCounts catches any exception, logs its message through PublicExe.createErrorLog and returns
 * its default result, so callers see false, an empty list or a blank entity instead of an error.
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
	/// Data access for LoginState rows; DbObject and ExecuteReturnValue come from BaseDataAccess.
	/// </summary>
	public class LoginStateDA : BaseDataAccess
	{
        public LoginStateDA(string dbConnString)
            : base(dbConnString)
        {
        }

        /// <summary>
        /// Passes an empty string to the base constructor in place of a connection string; what
        /// that resolves to is decided in BaseDataAccess.
        /// </summary>
        public LoginStateDA()
            : base(String.Empty)
        {
        }

        /// <summary>
        /// Adds a login state through the AddLoginState stored procedure; a null entity throws
        /// inside the try block, is logged and yields false.
        /// </summary>
        public Boolean CreateLoginState(LoginStateML entity)
        {
            Boolean bResult = false;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("AddLoginState");
                                // A null string field is left out of the parameter list entirely
                                // rather than sent as a database null, so the procedure receives
                                // only the values that were set.
                                if (entity.cLoginCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cLoginCode", DbType.String, entity.cLoginCode);
                }
                if (entity.cMAC != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cMAC", DbType.String, entity.cMAC);
                }
                if (entity.cUser != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cUser", DbType.String, entity.cUser);
                }
                if (entity.cPassword != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPassword", DbType.String, entity.cPassword);
                }
                if (entity.cDot != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDot", DbType.String, entity.cDot);
                }
                if (entity.rState != null)
                {
                    DbObject.AddInParameter(dbCommand, "@rState", DbType.Int32, entity.rState);
                }
                // DateTime.MinValue serves as the "not set" marker for the date, so a
                // default-constructed entity sends no @dLastLoginDate.
                if (entity.dLastLoginDate != DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCommand, "@dLastLoginDate", DbType.DateTime, entity.dLastLoginDate);
                }

                // Success means ExecuteReturnValue returned exactly 0; any other value, like a
                // thrown exception, leaves the result false.
                bResult = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged and the exception is swallowed, so the
                // caller gets false and cannot tell a database error from a non-zero return.
                PublicExe.createErrorLog("登录状态说明","新增登录状态说明 ", ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// Updates through UpdateLoginState with the same null-skipping rule as CreateLoginState,
        /// except that no date parameter is ever sent.
        /// </summary>
        public Boolean updateLoginState(LoginStateML entity)
        {
            Boolean bResult = false;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("UpdateLoginState");
                if (entity.cLoginCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cLoginCode", DbType.String, entity.cLoginCode);
                }
                if (entity.cMAC != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cMAC", DbType.String, entity.cMAC);
                }
                if (entity.cUser != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cUser", DbType.String, entity.cUser);
                }
                if (entity.cPassword != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPassword", DbType.String, entity.cPassword);
                }
                if (entity.cDot != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDot", DbType.String, entity.cDot);
                }
                if (entity.rState != null)
                {
                    DbObject.AddInParameter(dbCommand, "@rState", DbType.Int32, entity.rState);
                }

                bResult = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("登录状态说明", "修改登录状态说明 ", ex.Message);
            }

            return bResult;
        }
        
        /// <summary>
        /// Deletes by cLoginCode using plain SQL text; unlike the stored-procedure writes, the key
        /// parameter is added even when its value is null.
        /// </summary>
        public Boolean DeleteLoginState(LoginStateML entity)
        {
            Boolean bResult = false;
            try
            {
                DbCommand dbCommand = DbObject.GetSqlStringCommand("delete from LoginState where cLoginCode=@cLoginCode");
                DbObject.AddInParameter(dbCommand, "@cLoginCode", DbType.String, entity.cLoginCode);
          
                // Uses the same 0-means-success test as the other writes, so whether a delete
                // reports true depends on what ExecuteReturnValue yields for a text command.
                bResult = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("登录状态说明", "删除登录状态说明 ", ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// Returns one page of login states, newest dLastLoginDate first, optionally narrowed to
        /// one cLoginCode; a null pageinfo throws inside the try block, is logged and gives an
        /// empty list.
        /// </summary>
        public List<LoginStateML> getLoginStateList(LoginStateML entity, PageInfo pageinfo)
        {
            List<LoginStateML> list = new List<LoginStateML>();

            try
            {
                string fieldsName = "*";
                string tableName = "LoginState";
                // Starting with "1=1" lets each optional filter be appended with a leading "and"
                // whether or not an earlier filter was added.
                string swhere = " WHERE 1=1 ";
                string sOrderby = "dLastLoginDate";
                if (entity != null)
                {                    
                    if (!String.IsNullOrEmpty(entity.cLoginCode))
                    {
                        swhere += " and  cLoginCode = @cLoginCode ";
                    }
                }

                // ROW_NUMBER numbers the filtered rows by dLastLoginDate descending, and the outer
                // query keeps rows after PageSize*(PageIndex-1) and takes PageSize of them. With
                // PageSize 10 and PageIndex 3 it skips 20 rows and returns rows 21 to 30, so
                // PageIndex counts from 1.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2} DESC) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                    pageinfo.PageSize, fieldsName, sOrderby, tableName, swhere, pageinfo.PageIndex);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                
                // This condition must match the one that put "@cLoginCode" into the WHERE text
                // above; otherwise the SQL references a parameter that was never declared, or the
                // command carries one that is unused.
                if (entity != null)
                {
                    if (!String.IsNullOrEmpty(entity.cLoginCode))
                    {
                        DbObject.AddInParameter(dbCommand, "@cLoginCode", DbType.String, entity.cLoginCode);
                    }
                }
                                
                using (IDataReader reader = DbObject.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        // Only six columns are copied into each entity; dLastLoginDate drives the
                        // ordering but is not read back.
                        LoginStateML loginStateStateInfo = new LoginStateML();

                        loginStateStateInfo.cLoginCode = DbFieldHelper.GetString(reader, "cLoginCode");
                        loginStateStateInfo.cMAC = DbFieldHelper.GetString(reader, "cMAC");
                        loginStateStateInfo.cUser = DbFieldHelper.GetString(reader, "cUser");
                        loginStateStateInfo.cPassword = DbFieldHelper.GetString(reader, "cPassword");
                        loginStateStateInfo.cDot = DbFieldHelper.GetString(reader, "cDot");
                        loginStateStateInfo.rState = DbFieldHelper.GetInt(reader, "rState");
                        list.Add(loginStateStateInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("登录状态说明", "获取登录状态说明分类列表 ", ex.Message);
            }

            // After an error this holds the rows read before the failure, possibly none.
            return list;
        }

        /// <summary>
        /// 读取登录状态
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public LoginStateML getLoginStateDetail(LoginStateML entity, string swhere)
        {
            // The entity is created before the query, so when no row matches or the query fails
            // the caller gets this blank entity rather than null.
            LoginStateML loginStateStateInfo = new LoginStateML();
            
            try
            {
                string fieldsName = " *";
                string tableName = "LoginState";
                string Where = " WHERE 1=1";
              
                // A non-empty swhere replaces the whole WHERE clause, including the "WHERE"
                // keyword and the 1=1, and the cMAC filter is then ignored; a caller passing
                // swhere has to start it with WHERE.
                if (string.IsNullOrEmpty(swhere))
                {
                    if (entity != null)
                    {
                        if (!String.IsNullOrEmpty(entity.cMAC))
                        {
                            Where += " and  cMAC = @cMAC ";
                        }
                    }
                }
                else
                {
                    Where = swhere;
                }

                // TOP 1 with dLastLoginDate DESC picks the most recent matching row; the NOLOCK
                // hint reads without shared locks, so uncommitted changes may be returned.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}  order by dLastLoginDate DESC ",
                    fieldsName, tableName, Where);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);

                // Mirrors the branch above: @cMAC is bound only when the default WHERE was used
                // and it included the cMAC test.
                if (string.IsNullOrEmpty(swhere) && entity != null && !String.IsNullOrEmpty(entity.cMAC))
                {
                    DbObject.AddInParameter(dbCommand, "@cMAC", DbType.String, entity.cMAC);
                }

                using (IDataReader reader = DbObject.ExecuteReader(dbCommand))
                {
                    // Because of TOP 1, this loop runs at most once.
                    while (reader.Read())
                    {
                        loginStateStateInfo.cLoginCode = DbFieldHelper.GetString(reader, "cLoginCode");
                        loginStateStateInfo.cMAC = DbFieldHelper.GetString(reader, "cMAC");
                        loginStateStateInfo.cUser = DbFieldHelper.GetString(reader, "cUser");
                        loginStateStateInfo.cPassword = DbFieldHelper.GetString(reader, "cPassword");
                        loginStateStateInfo.cDot = DbFieldHelper.GetString(reader, "cDot");
                        loginStateStateInfo.rState = DbFieldHelper.GetInt(reader, "rState");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("登录状态说明", "获取登录状态说明 ", ex.Message);
            }

            return loginStateStateInfo;
        }

        /// <summary>
        /// Counts LoginState rows matching the where text, which is appended verbatim after the
        /// table name and so must be empty or begin with WHERE.
        /// </summary>
        public int getCounts(string where)
        {
            int counts = 0;

            string sql = string.Format("select COUNT(0) as counts from LoginState  {0}", where);

            DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);

            // Nothing here is caught, so unlike the other methods a database error propagates to
            // the caller.
            counts = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));

            return counts;
        }
    }
}
