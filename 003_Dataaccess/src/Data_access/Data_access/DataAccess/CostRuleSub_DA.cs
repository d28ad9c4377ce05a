/*
 * Maps rows of the CostRuleSub table to and from CostRuleSub_Model. Each row carries an FID, a
 * CostStart and CostEnd pair, a CostValue and two remarks. Listing and counting take a clause
 * built by the caller and spliced into the SQL, while insert, update and delete bind typed
 * parameters through the inherited DbObject. Exceptions reach the caller from the list and delete
 * methods, while save, update and count turn any exception into -1. Nothing here checks the range
 * pair or FID, so whatever the model holds is written.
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
    /// The class keeps no state; each method creates and runs its own command.
    /// </summary>
    public class CostRuleSub_DA : BaseDataAccess
    {
        #region 构造函数

        /// <summary>
        /// Forwards the connection string to BaseDataAccess, the source of DbObject.
        /// </summary>
        public CostRuleSub_DA(string dbConnString)
            : base(dbConnString)
        {
        }
        public CostRuleSub_DA()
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
        public List<CostRuleSub_Model> GetCostRuleSubList(string where)
        {
            // The list is created before the try, so no matches gives an empty list, never null.
            List<CostRuleSub_Model> list = new List<CostRuleSub_Model>();
            try
            {
                // The fragment must include WHERE. For example, "where FID = 7" produces "select *
                // from CostRuleSub  where FID = 7   order by ID desc", returning the rows with
                // that FID, highest ID first. An empty fragment returns all rows.
                string sqlCommand = string.Format("select * from CostRuleSub  {0}   order by ID desc  ",where);
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                using (IDataReader dr = DbObject.ExecuteReader(sqlStringCommand))
                {
                    while (dr.Read())
                    {
                        CostRuleSub_Model ent = new CostRuleSub_Model();
                        ent.ID = DbFieldHelper.GetInt(dr, "ID");
                        ent.FID = DbFieldHelper.GetInt(dr, "FID");
                        // CostStart and CostEnd are read as decimals exactly as stored; this class
                        // enforces no ordering between them.
                        ent.CostStart = DbFieldHelper.GetDecimal(dr, "CostStart");
                        ent.CostEnd = DbFieldHelper.GetDecimal(dr, "CostEnd");
                        ent.CostValue = DbFieldHelper.GetDecimal(dr, "CostValue");
                        ent.Remark1 = DbFieldHelper.GetString(dr, "Remark1");
                        ent.Remark2 = DbFieldHelper.GetString(dr, "Remark2");
                        list.Add(ent);
                    }
                }
            }
            catch (Exception) { throw; }
            return list;
        }

        #endregion

        #region 保存
        /// <summary>
        /// 添加运费规则子表
        /// </summary>
        /// <param name="entity">封装对象</param>
        /// <returns>返回执行结果（-1：失败；0：不存在；1：成功）</returns>
        public int SaveCostRuleSub(CostRuleSub_Model entity)
        {
            // Starts at -1 so that an exception, discarded by the catch below, leaves -1 as the
            // result.
            int iRet = -1;
            try
            {
                // ID is omitted, so the entity's ID is not written. FID and the three decimal
                // values are bound as typed parameters.
                string sqlCommand = string.Format(@"insert into CostRuleSub(FID,CostStart,CostEnd,CostValue,Remark1,Remark2)values(@FID,@CostStart,@CostEnd,@CostValue,@Remark1,@Remark2)");
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                   DbObject.AddInParameter(sqlStringCommand, "@FID", System.Data.DbType.Int32, entity.FID);
                   DbObject.AddInParameter(sqlStringCommand, "@CostStart", System.Data.DbType.Decimal, entity.CostStart);
                   DbObject.AddInParameter(sqlStringCommand, "@CostEnd", System.Data.DbType.Decimal, entity.CostEnd);
                   DbObject.AddInParameter(sqlStringCommand, "@CostValue", System.Data.DbType.Decimal, entity.CostValue);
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
        /// 删除运费规则子表
        /// </summary>
        /// <param name="ID">主键</param>
        public void DeleteCostRuleSub(int ID)
        {
            // Delete rethrows, so failures surface as exceptions, unlike save and update, which
            // return -1.
            try
            {
                string sqlCommand = string.Format(@"delete from CostRuleSub where ID=@ID");
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                  DbObject.AddInParameter(sqlStringCommand, "@ID", System.Data.DbType.Int32, ID);
                int iRet = ExecuteReturnValue(sqlStringCommand); 
            }
            catch (Exception) { throw; }
        }
        #endregion

        #region 修改
        /// <summary>
        /// 更新运费规则子表
        /// </summary>
        /// <param name="entity">封装对象</param>
        /// <returns>返回执行结果（-1：失败；0：不存在；1：成功）</returns>
        public int UpdateCostRuleSub(CostRuleSub_Model entity)
        {
            // Uses the same -1 default as SaveCostRuleSub for any exception.
            int iRet = -1;
            try
            {
                // Overwrites FID, the range pair, CostValue and both remarks on the row matching
                // entity.ID, so changing FID here moves the row under a different FID value.
                string sqlCommand = string.Format(@"update CostRuleSub set FID=@FID,CostStart=@CostStart,CostEnd=@CostEnd,CostValue=@CostValue,Remark1=@Remark1,Remark2=@Remark2  where ID = @ID");
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                   DbObject.AddInParameter(sqlStringCommand, "@ID", System.Data.DbType.Int32, entity.ID);
                   DbObject.AddInParameter(sqlStringCommand, "@FID", System.Data.DbType.Int32, entity.FID);
                   DbObject.AddInParameter(sqlStringCommand, "@CostStart", System.Data.DbType.Decimal, entity.CostStart);
                   DbObject.AddInParameter(sqlStringCommand, "@CostEnd", System.Data.DbType.Decimal, entity.CostEnd);
                   DbObject.AddInParameter(sqlStringCommand, "@CostValue", System.Data.DbType.Decimal, entity.CostValue);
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
        /// 获取运费规则子表记录数
        /// </summary>
        /// <param name="where">条件</param>
        /// <returns>返回相应条件的记录数</returns>
        public int GetCounts(string where)
        {
            // Any exception becomes -1, which keeps a failure distinct from a count of 0.
            try
            {
                // Takes the same fragment as GetCostRuleSubList; "where FID = 7" counts the rows
                // that the list call would return.
                string sqlCommand = string.Format("select count(*) as counts from CostRuleSub {0}", where);
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                int iCount = Convert.ToInt32(DbObject.ExecuteScalar(sqlStringCommand));
                return iCount;
            }
            catch (Exception ex)
            { return -1; }
        }

        #endregion
    }
}
