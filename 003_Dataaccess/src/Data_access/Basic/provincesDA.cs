/*
 * Reads, inserts, updates, deletes and counts rows of the provinces table through the DbObject
 * command factory inherited from BaseDataAccess. Each row maps to a provincesML with id,
 * provinceid and province. The list and count methods splice a caller-built where string into the
 * SQL text, while the write methods pass values as typed parameters. Failures are handled per
 * method: list and delete rethrow, while save, update and count return -1.
 */
using DataAccess.Common;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace Data_access
{
    /// <summary>
    /// 数据访问:省市信息数据表
    /// </summary>
    public class provincesDA : BaseDataAccess
    {
        public provincesDA(string dbConnString) : base(dbConnString) { }
        /// <summary>
        /// Passes an empty connection string to the base class, which decides how that resolves to
        /// a database.
        /// </summary>
        public provincesDA() : base(string.Empty) { }

        /// <summary>
        /// Returns rows highest ID first. where is placed verbatim between the table name and ORDER
        /// BY, so it must be empty or a complete clause such as WHERE id = 5.
        /// </summary>
        public List<provincesML> GetprovincesList(string where)
        {
            List<provincesML> list = new List<provincesML>();
            try
            {
                string sql = string.Format(@"select * from provinces  {0}   order by ID desc  ", where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                using (IDataReader dataReader = DbObject.ExecuteReader(dbCommand))
                {

                    while (dataReader.Read())
                    {
                        provincesML model = new provincesML();
                        model.id = DbFieldHelper.GetInt(dataReader, "id");
                        model.provinceid = DbFieldHelper.GetString(dataReader, "provinceid");
                        model.province = DbFieldHelper.GetString(dataReader, "province");
                        list.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows the original exception with its stack trace, so the caller sees query
                // and mapping failures.
                throw;
            }
            return list;
        }
        /// <summary>
        /// id is written explicitly from the entity rather than left out of the insert. Returns
        /// ExecuteReturnValue's result, or -1 when any step throws, since the catch discards the
        /// exception.
        /// </summary>
        public int Saveprovinces(provincesML entity)
        {
            int result = -1;
            try
            {
                string sql = string.Format(@"insert into provinces(id,provinceid,province)values(@id,@provinceid,@province)");
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCommand, "@id", System.Data.DbType.Int32, entity.id);
                DbObject.AddInParameter(dbCommand, "@provinceid", System.Data.DbType.String, entity.provinceid);
                DbObject.AddInParameter(dbCommand, "@province", System.Data.DbType.String, entity.province);
                result = ExecuteReturnValue(dbCommand);
            }
            catch (Exception ex)
            {
            }
            return result;
        }
        /// <summary>
        /// Removes the row whose ID matches. The value from ExecuteReturnValue is not used, so the
        /// caller gets no row count, but exceptions are rethrown.
        /// </summary>
        public void Deleteprovinces(int ID)
        {
            try
            {
                string sql = string.Format(@"delete from provinces where ID=@ID");
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCommand, "@ID", System.Data.DbType.Int32, ID);
                int result = ExecuteReturnValue(dbCommand);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Writes id, provinceid and province from the entity and returns ExecuteReturnValue's
        /// result, or -1 when any step throws.
        /// </summary>
        public int Updateprovinces(provincesML entity)
        {
            int result = -1;
            try
            {
                string sql = string.Format(@"update provinces set id=@id,provinceid=@provinceid,province=@province  where ID = @ID");
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCommand, "@id", System.Data.DbType.Int32, entity.id);
                DbObject.AddInParameter(dbCommand, "@provinceid", System.Data.DbType.String, entity.provinceid);
                DbObject.AddInParameter(dbCommand, "@province", System.Data.DbType.String, entity.province);
                result = ExecuteReturnValue(dbCommand);
            }
            catch (Exception ex)
            {
            }
            return result;
        }
        /// <summary>
        /// Uses the same where rules as GetprovincesList. Any exception yields -1, which callers
        /// must tell apart from a real count of 0.
        /// </summary>
        public int GetCounts(string where)
        {
            string sql = "";
            try
            {
                sql = string.Format(@"select count(*) as counts from provinces {0}", where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                int count = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));
                return count;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }
    }
}
