/*
 * Reads and writes company records in the companyInfo table (name, phone, short name, address,
 * culture text and logo path) with plain SQL text and the DbObject and ExecuteReturnValue members
 * of BaseDataAccess. The list and the count take a clause written by the caller, while insert,
 * update and delete use named parameters, with ID picking the row for update and delete. Error
 * handling differs by method: the list and the delete let exceptions reach the caller, while save,
 * update and count catch them and return -1.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Text;
using DataAccess.Common;
using Model.Common;
using System.Data;
using System.Data.Common;

namespace Data_access
{
    /// <summary>
    /// Unlike the other data classes here, it calls no stored procedures and passes back raw
    /// ExecuteReturnValue results rather than true or false.
    /// </summary>
    public class companyInfoDA:BaseDataAccess
    {
        public companyInfoDA(string dbConnString) : base(dbConnString) { }
        /// <summary>
        /// Passes an empty connection string to BaseDataAccess, which decides what DbObject
        /// connects to.
        /// </summary>
        public companyInfoDA() : base(string.Empty) { }
        /// <summary>
        /// 获取公司信息列表
        /// </summary>
        public List<companyInfoML> GetcompanyInfoList(string where)
        {
            List<companyInfoML> list = new List<companyInfoML>();
            try
            {
                // where goes before ORDER BY and must carry its own WHERE keyword, or be empty for
                // all companies; rows come back with the highest ID first.
                string sql = string.Format("select * from companyInfo  {0}   order by ID desc  ", where);
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);

                using (IDataReader rdr = base.DbObject.ExecuteReader(dbCommand))
                {
                    while (rdr.Read())
                    {
                        companyInfoML item = new companyInfoML();

                        item.ID = DbFieldHelper.GetInt(rdr, "ID");
                        item.Name = DbFieldHelper.GetString(rdr, "Name");
                        item.Phone = DbFieldHelper.GetString(rdr, "Phone");
                        item.ShortName = DbFieldHelper.GetString(rdr, "ShortName");
                        item.Address = DbFieldHelper.GetString(rdr, "Address");
                        item.Culture = DbFieldHelper.GetString(rdr, "Culture");
                        item.LogoPic = DbFieldHelper.GetString(rdr, "LogoPic");

                        list.Add(item);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, so database errors reach the caller and the partly built
                // list is dropped.
                throw;
            }
            return list;
        }

        /// <summary>
        ///保存公司信息
        /// </summary>
        public int SavecompanyInfo(companyInfoML entity)
        {
            // Stays -1 when an exception is thrown, because the catch below swallows it; otherwise
            // it holds whatever ExecuteReturnValue returns.
            int result = -1;
            try
            {
                // ID is not in the column list; the other six columns each get a parameter whether
                // or not the entity field is set.
                string sql = string.Format("insert into companyInfo(Name,Phone,ShortName,Address,Culture,LogoPic)" +
                    "values(@Name,@Phone,@ShortName,@Address,@Culture,@LogoPic)");
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
                base.DbObject.AddInParameter(dbCommand, "@Name", DbType.String, entity.Name);
                base.DbObject.AddInParameter(dbCommand, "@Phone", DbType.String, entity.Phone);
                base.DbObject.AddInParameter(dbCommand, "@ShortName", DbType.String, entity.ShortName);
                base.DbObject.AddInParameter(dbCommand, "@Address", DbType.String, entity.Address);
                base.DbObject.AddInParameter(dbCommand, "@Culture", DbType.String, entity.Culture);
                base.DbObject.AddInParameter(dbCommand, "@LogoPic", DbType.String, entity.LogoPic);
                result = base.ExecuteReturnValue(dbCommand);
            }
            catch (Exception)
            {
                
            }
            return result;
        }

        /// <summary>
        /// 删除公司信息 by ID
        /// </summary>
        public void DeletecompanyInfo(int ID)
        {
            try
            {
                // Removes the row with this ID; an ID with no row deletes nothing and raises no
                // error.
                string sql = string.Format("delete from companyInfo where ID=@ID");
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
                base.DbObject.AddInParameter(dbCommand, "@ID", DbType.Int32, ID);
                int result = base.ExecuteReturnValue(dbCommand);
            }
            catch
            {
                // Rethrows, so the caller sees any database error.
                throw;
                
            }
        }

        //更新公司信息
        public int UpdatecompanyInfo(companyInfoML entity )
        {
            // Stays -1 when an exception is thrown and swallowed below; otherwise it holds the
            // ExecuteReturnValue result.
            int result = -1;
            try
            {
                // All six data columns are overwritten from the entity, so a field left unset on
                // it replaces the stored value; load the record first and change only what is
                // needed.
                string sql = string.Format("update companyInfo set Name=@Name,Phone=@Phone,ShortName=@ShortName,Address=@Address,Culture=@Culture,LogoPic=@LogoPic " +
                    " where ID = @ID");
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
                // ID only selects the row and is not itself changed; an ID with no row updates
                // nothing.
                base.DbObject.AddInParameter(dbCommand, "@ID", DbType.Int32, entity.ID);
                base.DbObject.AddInParameter(dbCommand, "@Name", DbType.String, entity.Name);
                base.DbObject.AddInParameter(dbCommand, "@Phone", DbType.String, entity.Phone);
                base.DbObject.AddInParameter(dbCommand, "@ShortName", DbType.String, entity.ShortName);
                base.DbObject.AddInParameter(dbCommand, "@Address", DbType.String, entity.Address);
                base.DbObject.AddInParameter(dbCommand, "@Culture", DbType.String, entity.Culture);
                base.DbObject.AddInParameter(dbCommand, "@LogoPic", DbType.String, entity.LogoPic);

                result = base.ExecuteReturnValue(dbCommand);
            }
            catch (Exception)
            {
                
            }
            return result;
        }
        /// <summary>
        /// 获取公司信息总数，失败返回-1
        /// </summary>
        public int GetCounts(string where)
        {
            try
            {
                // where must include its WHERE keyword; an empty string counts all companies, and
                // count(*) counts every row that passes.
                string sql = string.Format("select count(*) as counts from companyInfo {0}", where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                return Convert.ToInt32(base.DbObject.ExecuteScalar(dbCommand));
            }
            catch (Exception)
            {
            }
            // -1 marks a failure and cannot be confused with a real count of 0.
            return -1;
        }
    }
}
