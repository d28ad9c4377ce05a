/*
 * Reads and writes the areas table with SQL text and parameters, through DbObject and
 * ExecuteReturnValue from BaseDataAccess. Error handling differs per method. GetareasList and
 * Deleteareas rethrow any exception. Saveareas, Updateareas and GetCounts swallow it and return
 * -1.
 */
using System;
using System.Collections.Generic;
using DataAccess.Common;
using System.Data.Common;
using Model;
using System.Data;

namespace Data_access
{
    /// <summary>
    /// Both constructors only forward a connection string to BaseDataAccess, and the parameterless
    /// one passes String.Empty.
    /// </summary>
    public class areasDA : BaseDataAccess
    {
        public areasDA(string dbConnString)
            : base(dbConnString)
        {
        }

        public areasDA()
            : base(String.Empty)
        {
        }

        public List<areasML> GetareasList(string where)
        {
            List<areasML> list = new List<areasML>();
            try
            {
                // The where text is inserted verbatim and must be empty or a full WHERE clause.
                // Results come back newest ID first because of the descending order.
                string strCmd = string.Format("select * from areas  {0}   order by ID desc  ", where);
                DbCommand dbCmd = DbObject.GetSqlStringCommand(strCmd);
                using (IDataReader dataReader = DbObject.ExecuteReader(dbCmd))
                {
                    while (dataReader.Read())
                    {
                        areasML result = new areasML();

                        // Only id, areaid, area and cityid are copied into each areasML.
                        result.id = DbFieldHelper.GetInt(dataReader, "id");
                        result.areaid = DbFieldHelper.GetString(dataReader, "areaid");
                        result.area = DbFieldHelper.GetString(dataReader, "area");
                        result.cityid = DbFieldHelper.GetString(dataReader, "cityid");
                        list.Add(result);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrowing with a bare throw keeps the original stack trace for the caller.
                throw;
            }

            return list;
        }

        /// <summary>
        ///Insert
        /// </summary>
        public int Saveareas(areasML entity)
        {
            // Stays -1 if the insert throws, because the empty catch below swallows the error.
            // Otherwise it holds whatever ExecuteReturnValue gives.
            int result = -1;
            try
            {
                // The id is supplied by the caller and inserted explicitly along with the other
                // three columns.
                string strCmd = string.Format("insert into areas(id,areaid,area,cityid)values(@id,@areaid,@area,@cityid)");
                DbCommand dbCmd = DbObject.GetSqlStringCommand(strCmd);
                DbObject.AddInParameter(dbCmd, "@id", DbType.Int32, entity.id);
                DbObject.AddInParameter(dbCmd, "@areaid", DbType.String, entity.areaid);
                DbObject.AddInParameter(dbCmd, "@area", DbType.String, entity.area);
                DbObject.AddInParameter(dbCmd, "@cityid", DbType.String, entity.cityid);

                result = ExecuteReturnValue(dbCmd);
            }
            catch (Exception)
            {

            }
            return result;
        }

        /// <summary>
        ///Delete 
        /// </summary>
        public void Deleteareas(int ID)
        {
            try
            {
                string strCmd = string.Format("delete from areas where ID=@ID");
                DbCommand dbCmd = DbObject.GetSqlStringCommand(strCmd);
                DbObject.AddInParameter(dbCmd, "@ID", DbType.Int32, ID);
                // The return value is stored but not used. The method reports nothing, and any
                // exception is rethrown.
                int result = ExecuteReturnValue(dbCmd);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///Update
        /// </summary>
        public int Updateareas(areasML entity)
        {
            // Stays -1 if the update throws. Otherwise it holds ExecuteReturnValue's result.
            int result = -1;
            try
            {
                // Every column, including id, is overwritten with the entity's values.
                string strCmd = string.Format("update areas set id=@id,areaid=@areaid,area=@area,cityid=@cityid  where ID = @ID");
                DbCommand dbCmd = DbObject.GetSqlStringCommand(strCmd);
                DbObject.AddInParameter(dbCmd, "@id", DbType.Int32, entity.id);
                DbObject.AddInParameter(dbCmd, "@areaid", DbType.String, entity.areaid);
                DbObject.AddInParameter(dbCmd, "@area", DbType.String, entity.area);
                DbObject.AddInParameter(dbCmd, "@cityid", DbType.String, entity.cityid);

                result = ExecuteReturnValue(dbCmd);
            }
            catch (Exception)
            {

            }
            return result;
        }
        /// <summary>
        /// 查询数据数量
        /// </summary>
        public int GetCounts(string where)
        {
            try
            {
                string strCmd = string.Format("select count(*) as counts from areas {0}", where);
                DbCommand dbCmd = DbObject.GetSqlStringCommand(strCmd);
                // The where text is inserted verbatim, as in GetareasList.
                return Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));
            }
            catch (Exception)
            {

            }
            // Reached only after a swallowed exception, so -1 separates a failure from a genuine
            // count of 0.
            return -1;
        }
    }
}
