/*
 * Maps rows of the CostRule table to and from CostRule_Model. Each row holds a Name, the integer
 * codes CountType, ellipsisType and ObjectType, the Dots and Customers strings, and two remarks.
 * The integer codes are stored and read without interpretation, and Dots and Customers are kept as
 * single strings with no parsing here. Listing and counting splice a clause built by the caller
 * into the SQL, while insert, update and delete bind typed parameters through the inherited
 * DbObject. The list and delete methods propagate exceptions, while save, update and count return
 * -1 on failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Model;
using DataAccess.Common;

namespace Data_access
{
    /// <summary>
    /// The class has no fields; every call builds a new DbCommand from the inherited DbObject.
    /// </summary>
    public class CostRule_DA : BaseDataAccess
    {
        #region 构造函数

        /// <summary>
        /// Passes the connection string to BaseDataAccess, which provides DbObject.
        /// </summary>
        public CostRule_DA(string dbConnString)
            : base(dbConnString)
        {
        }
        /// <summary>
        /// Delegates to the base constructor with string.Empty rather than a connection string
        /// supplied by the caller.
        /// </summary>
        public CostRule_DA()
            : base(string.Empty)
        {
        }
           
        #endregion

        #region 获取封装对象列表（有条件查询）

        /// <summary>
        /// 获取封装对象列表（有条件查询）
        /// </summary>
        /// <param name="where">条件</param>
        /// <returns>封装对象列表</returns>
        public List<CostRule_Model> GetCostRuleList(string where)
        {
            // The list is created before the try, so an empty result is an empty list, not null.
            List<CostRule_Model> list = new List<CostRule_Model>();
            try
            {
                // The fragment goes in verbatim and must include WHERE. For example, "where
                // ObjectType = 1" gives "select * from CostRule  where ObjectType = 1   order by
                // ID desc". An empty string lists every rule, highest ID first.
                string sqlCommand = string.Format("select * from CostRule  {0}   order by ID desc  ",where);
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                // The reader is disposed by the using block even if mapping throws, and the
                // exception is then rethrown to the caller.
                using (IDataReader dr = DbObject.ExecuteReader(sqlStringCommand))
                {
                    while (dr.Read())
                    {
                        CostRule_Model ent = new CostRule_Model();
                        ent.ID = DbFieldHelper.GetInt(dr, "ID");
                        ent.Name = DbFieldHelper.GetString(dr, "Name");
                        ent.CountType = DbFieldHelper.GetInt(dr, "CountType");
                        ent.ellipsisType = DbFieldHelper.GetInt(dr, "ellipsisType");
                        ent.ObjectType = DbFieldHelper.GetInt(dr, "ObjectType");
                        // Dots and Customers are read as plain strings, exactly as stored.
                        ent.Dots = DbFieldHelper.GetString(dr, "Dots");
                        ent.Customers = DbFieldHelper.GetString(dr, "Customers");
                        ent.Remark1 = DbFieldHelper.GetString(dr, "Remark1");
                        ent.Remark2 = DbFieldHelper.GetString(dr, "Remark2");
                        list.Add(ent);
                    }
                }
            }
            catch (Exception ex) { throw; }
            return list;
        }

        #endregion

        #region 保存
        /// <summary>
        /// 添加运费规则主表
        /// </summary>
        /// <param name="entity">封装对象</param>
        /// <returns>返回执行结果（-1：失败；0：不存在；1：成功）</returns>
        public int SaveCostRule(CostRule_Model entity)
        {
            // Starts at -1 so that an exception, swallowed by the catch below, leaves -1 as the
            // return value.
            int iRet = -1;
            try
            {
                // ID is not inserted; the other eight columns are bound as typed parameters.
                string sqlCommand = string.Format(@"insert into CostRule(Name,CountType,ellipsisType,ObjectType,Dots,Customers,Remark1,Remark2)values(@Name,@CountType,@ellipsisType,@ObjectType,@Dots,@Customers,@Remark1,@Remark2)");
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                   DbObject.AddInParameter(sqlStringCommand, "@Name", System.Data.DbType.String, entity.Name);
                   DbObject.AddInParameter(sqlStringCommand, "@CountType", System.Data.DbType.Int32, entity.CountType);
                   DbObject.AddInParameter(sqlStringCommand, "@ellipsisType", System.Data.DbType.Int32, entity.ellipsisType);
                   DbObject.AddInParameter(sqlStringCommand, "@ObjectType", System.Data.DbType.Int32, entity.ObjectType);
                   DbObject.AddInParameter(sqlStringCommand, "@Dots", System.Data.DbType.String, entity.Dots);
                   DbObject.AddInParameter(sqlStringCommand, "@Customers", System.Data.DbType.String, entity.Customers);
                   DbObject.AddInParameter(sqlStringCommand, "@Remark1", System.Data.DbType.String, entity.Remark1);
                   DbObject.AddInParameter(sqlStringCommand, "@Remark2", System.Data.DbType.String, entity.Remark2);
                
                iRet = ExecuteReturnValue(sqlStringCommand);
            }
            catch (Exception ex) { }
            return iRet;

        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除运费规则主表
        /// </summary>
        /// <param name="ID">主键</param>
        public void DeleteCostRule(int ID)
        {
            // Only the CostRule row with this ID is deleted; no other table is touched. Any
            // exception is rethrown to the caller.
            try
            {
                string sqlCommand = string.Format(@"delete from CostRule where ID=@ID");
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                  DbObject.AddInParameter(sqlStringCommand, "@ID", System.Data.DbType.Int32, ID);
                int iRet = ExecuteReturnValue(sqlStringCommand); 
            }
            catch (Exception ex) { throw; }
        }
        #endregion

        #region 修改
        /// <summary>
        /// 更新运费规则主表
        /// </summary>
        /// <param name="entity">封装对象</param>
        /// <returns>返回执行结果（-1：失败；0：不存在；1：成功）</returns>
        public int UpdateCostRule(CostRule_Model entity)
        {
            // Uses the same -1 default as SaveCostRule when an exception is thrown.
            int iRet = -1;
            try
            {
                // Overwrites all eight non-key columns of the row with entity.ID, so unset model
                // fields replace the stored values with their defaults.
                string sqlCommand = string.Format(@"update CostRule set Name=@Name,CountType=@CountType,ellipsisType=@ellipsisType,ObjectType=@ObjectType,Dots=@Dots,Customers=@Customers,Remark1=@Remark1,Remark2=@Remark2  where ID = @ID");
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                   DbObject.AddInParameter(sqlStringCommand, "@ID", System.Data.DbType.Int32, entity.ID);
                   DbObject.AddInParameter(sqlStringCommand, "@Name", System.Data.DbType.String, entity.Name);
                   DbObject.AddInParameter(sqlStringCommand, "@CountType", System.Data.DbType.Int32, entity.CountType);
                   DbObject.AddInParameter(sqlStringCommand, "@ellipsisType", System.Data.DbType.Int32, entity.ellipsisType);
                   DbObject.AddInParameter(sqlStringCommand, "@ObjectType", System.Data.DbType.Int32, entity.ObjectType);
                   DbObject.AddInParameter(sqlStringCommand, "@Dots", System.Data.DbType.String, entity.Dots);
                   DbObject.AddInParameter(sqlStringCommand, "@Customers", System.Data.DbType.String, entity.Customers);
                   DbObject.AddInParameter(sqlStringCommand, "@Remark1", System.Data.DbType.String, entity.Remark1);
                   DbObject.AddInParameter(sqlStringCommand, "@Remark2", System.Data.DbType.String, entity.Remark2);
                
                iRet = ExecuteReturnValue(sqlStringCommand);
            }
            catch (Exception ex) { }
            return iRet;
        }
        #endregion

        #region 统计

        /// <summary>
        /// 获取运费规则主表记录数
        /// </summary>
        /// <param name="where">条件</param>
        /// <returns>返回相应条件的记录数</returns>
        public int GetCounts(string where)
        {
            // Any exception yields -1, which keeps a failure distinct from a count of 0.
            try
            {
                // Uses the same fragment as GetCostRuleList, so a shared where string counts
                // exactly the listed rules.
                string sqlCommand = string.Format("select count(*) as counts from CostRule {0}", where);
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                // count(*) always returns one row, so ExecuteScalar has a value, and
                // Convert.ToInt32 turns it into an int.
                int iCount = Convert.ToInt32(DbObject.ExecuteScalar(sqlStringCommand));
                return iCount;
            }
            catch (Exception ex)
            { return -1; }
        }

        #endregion
    }
}
