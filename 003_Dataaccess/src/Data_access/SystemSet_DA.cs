/*
 * Reads and writes the SystemSet table by its integer ID. Values are bound as parameters, but the
 * list and count filters are appended as raw text. Unlike the other data-access classes it does
 * not log: the list and delete methods rethrow, save and update return -1 when the command throws,
 * and GetCounts returns -1 on any failure.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model;
using Model.Common;
using System.Data.Common;

namespace Data_access
{
    public class SystemSet_DA : DataAccess.Common.BaseDataAccess
    {
        #region Constructors
        public SystemSet_DA(string dbConnString) : base(dbConnString) { }
        public SystemSet_DA() : base(string.Empty) { }
        #endregion

        /// <summary>
        /// where is inserted before "order by ID desc", so it must start with WHERE or be empty,
        /// and it must not carry its own ORDER BY. Rows come back highest ID first.
        /// </summary>
        public List<SystemSet_Model> GetSystemSetList(string where)
        {
            List<SystemSet_Model> SystemSet_ModelList = new List<SystemSet_Model>();
            try
            {
                string sql = string.Format(@"select * from SystemSet  {0}   order by ID desc  ", where);
                DbCommand cmd = this.DbObject.GetSqlStringCommand(sql);
                using (IDataReader reader = this.DbObject.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        SystemSet_Model result = new SystemSet_Model();

                        result.ID = DataAccess.Common.DbFieldHelper.GetInt(reader, "ID");
                        result.localVersion = DataAccess.Common.DbFieldHelper.GetString(reader, "localVersion");
                        result.lastUdpate = DataAccess.Common.DbFieldHelper.GetDateTime(reader, "lastUdpate");
                        result.secretKey = DataAccess.Common.DbFieldHelper.GetString(reader, "secretKey");
                        result.number1 = DataAccess.Common.DbFieldHelper.GetString(reader, "number1");
                        result.number2 = DataAccess.Common.DbFieldHelper.GetString(reader, "number2");
                        result.remark = DataAccess.Common.DbFieldHelper.GetString(reader, "remark");
                        result.remark1 = DataAccess.Common.DbFieldHelper.GetString(reader, "remark1");
                        result.remark2 = DataAccess.Common.DbFieldHelper.GetString(reader, "remark2");
                        SystemSet_ModelList.Add(result);
                    }
                }
            }
            catch (Exception er)
            {
                // A bare throw keeps the original stack trace, so the caller sees the database
                // error unchanged.
                throw;

            }
            return SystemSet_ModelList;
        }

        /// <summary>
        /// All eight columns are written from the entity whatever their values. ID is not supplied,
        /// so its value comes from the table definition. The method returns ExecuteReturnValue's
        /// result as is, or -1 when the insert throws, because the catch drops the exception.
        /// </summary>
        public int SaveSystemSet(SystemSet_Model entity)
        {
            int IsSuccess = -1;
            try
            {
                string sql = string.Format(@"insert into SystemSet(localVersion,lastUdpate,secretKey,number1,number2,remark,remark1,remark2)values(@localVersion,@lastUdpate,@secretKey,@number1,@number2,@remark,@remark1,@remark2)");
                DbCommand cmd = this.DbObject.GetSqlStringCommand(sql);
                this.DbObject.AddInParameter(cmd, "@localVersion", DbType.String, entity.localVersion);
                this.DbObject.AddInParameter(cmd, "@lastUdpate", DbType.DateTime, entity.lastUdpate);
                this.DbObject.AddInParameter(cmd, "@secretKey", DbType.String, entity.secretKey);
                this.DbObject.AddInParameter(cmd, "@number1", DbType.String, entity.number1);
                this.DbObject.AddInParameter(cmd, "@number2", DbType.String, entity.number2);
                this.DbObject.AddInParameter(cmd, "@remark", DbType.String, entity.remark);
                this.DbObject.AddInParameter(cmd, "@remark1", DbType.String, entity.remark1);
                this.DbObject.AddInParameter(cmd, "@remark2", DbType.String, entity.remark2);
                IsSuccess = this.ExecuteReturnValue(cmd);
            }
            catch (Exception er)
            {

            }
            return IsSuccess;
        }

        /// <summary>
        /// Removes the row with the given ID. Exceptions propagate to the caller through the
        /// rethrow, and nothing reports how many rows were removed.
        /// </summary>
        public void DeleteSystemSet(int ID)
        {
            try
            {
                string sql = string.Format(@"delete from SystemSet where ID=@ID");
                DbCommand cmd = this.DbObject.GetSqlStringCommand(sql);
                this.DbObject.AddInParameter(cmd, "@ID", DbType.Int32, ID);
                int ret = this.ExecuteReturnValue(cmd);
            }
            catch (Exception er)
            {
                throw;
            }
        }

        public int UpdateSystemSet(SystemSet_Model entity)
        {
            int IsSuccess = -1;
            try
            {
                string sql = string.Format(@"update SystemSet set localVersion=@localVersion,lastUdpate=@lastUdpate,secretKey=@secretKey,number1=@number1,number2=@number2,remark=@remark,remark1=@remark1,remark2=@remark2  where ID = @ID");
                DbCommand cmd = this.DbObject.GetSqlStringCommand(sql);
                this.DbObject.AddInParameter(cmd, "@ID", DbType.Int32, entity.ID);

                this.DbObject.AddInParameter(cmd, "@localVersion", DbType.String, entity.localVersion);
                this.DbObject.AddInParameter(cmd, "@lastUdpate", DbType.DateTime, entity.lastUdpate);
                this.DbObject.AddInParameter(cmd, "@secretKey", DbType.String, entity.secretKey);
                this.DbObject.AddInParameter(cmd, "@number1", DbType.String, entity.number1);
                this.DbObject.AddInParameter(cmd, "@number2", DbType.String, entity.number2);
                this.DbObject.AddInParameter(cmd, "@remark", DbType.String, entity.remark);
                this.DbObject.AddInParameter(cmd, "@remark1", DbType.String, entity.remark1);
                this.DbObject.AddInParameter(cmd, "@remark2", DbType.String, entity.remark2);
                IsSuccess = this.ExecuteReturnValue(cmd);
            }
            catch (Exception er)
            {

            }
            return IsSuccess;
        }

        /// <summary>
        /// Counts the rows selected by the raw where clause, which must start with WHERE or be
        /// empty. Any failure returns -1, which a caller can tell apart from an empty result of 0.
        /// </summary>
        public int GetCounts(string where)
        {
            try
            {
                string sql = string.Format(@"select count(*) as counts from SystemSet {0}", where);
                DbCommand cmd = this.DbObject.GetSqlStringCommand(sql);
                int count = Convert.ToInt32(this.DbObject.ExecuteScalar(cmd));
                return count;
            }
            catch
            {
                return -1;
            }
        }
    }
}
