/*
 * Base for data access classes. It resolves an Enterprise Library Database by connection-string
 * name, falling back to CubeConn, and runs commands through it in two ways: one reads a stored
 * procedure's return value, the other returns the count of affected rows.
 */
using System;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace DataAccess.Common
{
    /// <summary>
    /// 数据访问基类
    /// </summary>
    public class BaseDataAccess
    {
        /// <summary>
        /// 数据库对象
        /// </summary>
        protected Database DbObject { get; private set; }

        public BaseDataAccess(string dbConnString)
        {
            DbObject = DatabaseFactory.CreateDatabase(string.IsNullOrEmpty(dbConnString) ? "CubeConn" : dbConnString);
        }

        /// <summary>
        /// 执行命令，返回其返回值（0为成功）
        /// </summary>
        protected int ExecuteReturnValue(DbCommand dbCommand)
        {
            DbParameter returnValue = dbCommand.CreateParameter();
            returnValue.ParameterName = "@RETURN_VALUE";
            returnValue.DbType = DbType.Int32;
            returnValue.Direction = ParameterDirection.ReturnValue;
            dbCommand.Parameters.Add(returnValue);
            DbObject.ExecuteNonQuery(dbCommand);
            // A null or DBNull return value reads as 0, the value that counts as success here, so
            // a command that leaves the parameter unset looks successful to the caller.
            return returnValue.Value == null || returnValue.Value == DBNull.Value ? 0 : Convert.ToInt32(returnValue.Value);
        }

        /// <summary>
        /// 执行命令，返回影响行数
        /// </summary>
        protected int ExecuteSql(DbCommand dbCommand)
        {
            // The count is whatever the provider reports; SQL Server gives -1 when the procedure
            // sets NOCOUNT ON.
            return DbObject.ExecuteNonQuery(dbCommand);
        }
    }
}
