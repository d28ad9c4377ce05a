/*
 * Reads and writes rows of the DepartScope table using hand-written SQL run through the inherited
 * DbObject and ExecuteReturnValue. GetDepartScopeList and GetCounts insert a filter written by the
 * caller straight into their SQL text. Save, update and delete bind every value as a parameter.
 * The list and delete methods rethrow any exception, while save, update and GetCounts catch it and
 * return -1.
 */
using Model;
using Model.Common;
using DataAccess.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace Data_access
{
    public class DepartScopeDA :BaseDataAccess
    {
         #region 构造函数
        /// <summary>
        /// Hands the connection string to BaseDataAccess, which builds the DbObject that every
        /// method here uses.
        /// </summary>
        public DepartScopeDA(string dbConnString)
            : base(dbConnString)
        {
        }
        public DepartScopeDA()
            : base(string.Empty)
        {
        }
        #endregion

        #region 查询集合

        /// <summary>
        /// Returns every DepartScope row that matches where, with the highest ID first. The where
        /// text is placed between the table name and ORDER BY, so it must be empty or begin with
        /// WHERE, for example "where Igrade = 2". An empty string lists the whole table.
        /// </summary>
        public List<DepartScopeML> GetDepartScopeList(string where)
        {
            List<DepartScopeML> EntityList = new List<DepartScopeML>();
            try
            {

                string strsql = string.Format(@"select * from DepartScope  {0}   order by ID desc  ", where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(strsql);
                using (IDataReader r = DbObject.ExecuteReader(dbCommand))
                {
                    while (r.Read())
                    {
                        // Each row gets a new entity, and its columns are read by name, so the
                        // table must keep these column names.
                        DepartScopeML entitynew = new DepartScopeML();
                        entitynew.ID = DbFieldHelper.GetInt(r, "ID");
                        entitynew.Name = DbFieldHelper.GetString(r, "Name");
                        entitynew.Igrade = DbFieldHelper.GetInt(r, "Igrade");
                        entitynew.Index = DbFieldHelper.GetInt(r, "Index");
                        entitynew.Remark = DbFieldHelper.GetString(r, "Remark");

                        EntityList.Add(entitynew);

                    }
                }
            }
            catch (Exception ex)
            {
                // throw; rethrows the original exception with its stack trace intact, so the
                // caller sees the database error unchanged.
                throw;
            }
            return EntityList;
        }



        #endregion

        #region 保存/删除/修改 单据
        /// <summary>
        /// 保存单据
        /// </summary>
        public int SaveDepartScope(DepartScopeML entity)
        {
            // Stays -1 when anything below throws, because the catch discards the exception.
            // Otherwise it holds whatever ExecuteReturnValue returns for the insert.
            int rlt = -1;

            try
            {
                // ID is not in the column list, so its value comes from the table definition.
                // Index is bracketed because INDEX is a reserved word in T-SQL.
                string strsql = string.Format(@"insert into DepartScope(Name,Igrade,[Index],Remark)values(@Name,@Igrade,@Index,@Remark)");
                DbCommand dbCommand = DbObject.GetSqlStringCommand(strsql);
                DbObject.AddInParameter(dbCommand, "@Name", DbType.String, entity.Name);
                DbObject.AddInParameter(dbCommand, "@Igrade", DbType.Int32, entity.Igrade);
                DbObject.AddInParameter(dbCommand, "@Index", DbType.Int32, entity.Index);
                DbObject.AddInParameter(dbCommand, "@Remark", DbType.String, entity.Remark);
                rlt = ExecuteReturnValue(dbCommand);



            }
            catch (Exception ex)
            {

            }
            return rlt;
        }

        /// <summary>
        /// 删除
        /// </summary>
        public void DeleteDepartScope(int ID)
        {
            // Deletes the row with the given ID. Any exception is rethrown, so returning normally
            // is the only sign of success.
            try
            {
                string strsql = string.Format(@"delete from DepartScope where ID=@ID");
                DbCommand dbCommand = DbObject.GetSqlStringCommand(strsql);
                DbObject.AddInParameter(dbCommand, "@ID", DbType.Int32, ID);
                int rlt = ExecuteReturnValue(dbCommand);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 修改单据
        /// </summary>
        public int UpdateDepartScope(DepartScopeML entity)
        {
            // Stays -1 if the update throws; otherwise it holds ExecuteReturnValue's result.
            int rlt = -1;
            try
            {
                // All four editable columns are written from entity, and the row is matched by
                // entity.ID.
                string strsql = string.Format(@"update DepartScope set Name=@Name,Igrade=@Igrade,[Index]=@Index,Remark=@Remark  where ID = @ID");
                DbCommand dbCommand = DbObject.GetSqlStringCommand(strsql);
                DbObject.AddInParameter(dbCommand, "@ID", DbType.Int32, entity.ID);
                DbObject.AddInParameter(dbCommand, "@Name", DbType.String, entity.Name);
                DbObject.AddInParameter(dbCommand, "@Igrade", DbType.Int32, entity.Igrade);
                DbObject.AddInParameter(dbCommand, "@Index", DbType.Int32, entity.Index);
                DbObject.AddInParameter(dbCommand, "@Remark", DbType.String, entity.Remark);
                rlt = ExecuteReturnValue(dbCommand);
            }
            catch (Exception ex)
            {

            }
            return rlt;
        }
        #endregion

        /// <summary>
        /// Counts the DepartScope rows that match where, which is appended after the table name and
        /// so must be empty or begin with WHERE. Returning -1 on any failure lets callers tell an
        /// error apart from a real count of 0.
        /// </summary>
        public int GetCounts(string where)
        {
            try
            {
                string strsql = string.Format(@"select count(*) as counts from DepartScope {0}", where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(strsql);
                int count = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));
                return count;
            }
            catch
            {
                return -1;
            }
        }
    }
}
