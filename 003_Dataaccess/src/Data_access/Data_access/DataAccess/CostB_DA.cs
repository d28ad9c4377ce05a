/*
 * Reads and writes rows of the CostB table through the command helpers inherited from
 * BaseDataAccess, mapping each row to and from a CostB_Model. The list and count calls take a SQL
 * fragment built by the caller and splice it into the statement text. Insert, update and delete
 * bind every value as a typed parameter instead. Failures surface differently by method: the list
 * and delete calls let exceptions reach the caller, while save, update and count catch them and
 * return -1. The class keeps no fields of its own, so its methods can be called in any order.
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
    /// Every method builds a fresh DbCommand from the inherited DbObject, so no command or reader
    /// outlives a single call.
    /// </summary>
    public class CostB_DA : BaseDataAccess
    {
        #region 构造函数

        /// <summary>
        /// Hands the connection string to BaseDataAccess; DbObject, used by every method below,
        /// comes from that base.
        /// </summary>
        public CostB_DA(string dbConnString)
            : base(dbConnString)
        {
        }
        /// <summary>
        /// Delegates to the base constructor with string.Empty rather than a connection string
        /// supplied by the caller.
        /// </summary>
        public CostB_DA()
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
        public List<CostB_Model> GetCostBList(string where)
        {
            // The list is created before the try, so a query that matches nothing returns an empty
            // list, not null.
            List<CostB_Model> list = new List<CostB_Model>();
            try
            {
                // The where text goes verbatim between the table name and ORDER BY, so it must
                // carry its own WHERE keyword. For example, "where CostType = 2" yields "select *
                // from CostB  where CostType = 2   order by ID desc". An empty string returns
                // every row, highest ID first.
                string sqlCommand = string.Format("select * from CostB  {0}   order by ID desc  ",where);
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                // The using block disposes the reader even when mapping a row throws; the catch
                // below then rethrows that exception to the caller unchanged.
                using (IDataReader dr = DbObject.ExecuteReader(sqlStringCommand))
                {
                    while (dr.Read())
                    {
                        // A new model is created for each row. Each column is read by name through
                        // DbFieldHelper, so the mapping does not depend on the column order that
                        // select * returns.
                        CostB_Model ent = new CostB_Model();
                        ent.ID = DbFieldHelper.GetInt(dr, "ID");
                        ent.CostType = DbFieldHelper.GetInt(dr, "CostType");
                        ent.CostTypeName = DbFieldHelper.GetString(dr, "CostTypeName");
                        ent.CostDirection = DbFieldHelper.GetInt(dr, "CostDirection");
                        ent.DealMan = DbFieldHelper.GetInt(dr, "DealMan");
                        ent.DealDate = DbFieldHelper.GetDateTime(dr, "DealDate");
                        ent.cPOrderCode = DbFieldHelper.GetString(dr, "cPOrderCode");
                        ent.DealDot = DbFieldHelper.GetInt(dr, "DealDot");
                        ent.Mvalue = DbFieldHelper.GetDecimal(dr, "Mvalue");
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
        /// 添加费用录入表
        /// </summary>
        /// <param name="entity">封装对象</param>
        /// <returns>返回执行结果（-1：失败；0：不存在；1：成功）</returns>
        public int SaveCostB(CostB_Model entity)
        {
            // Starts at -1 so that an exception thrown while building or running the insert leaves
            // -1 as the result, because the catch below discards the exception.
            int iRet = -1;
            try
            {
                // ID is not in the column list, so the entity's ID is never written on insert. The
                // other ten fields are bound as typed parameters and are not formatted into the
                // SQL text.
                string sqlCommand = string.Format(@"insert into CostB(CostType,CostTypeName,CostDirection,DealMan,DealDate,cPOrderCode,DealDot,Mvalue,Remark1,Remark2)values(@CostType,@CostTypeName,@CostDirection,@DealMan,@DealDate,@cPOrderCode,@DealDot,@Mvalue,@Remark1,@Remark2)");
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                   DbObject.AddInParameter(sqlStringCommand, "@CostType", System.Data.DbType.Int32, entity.CostType);
                   DbObject.AddInParameter(sqlStringCommand, "@CostTypeName", System.Data.DbType.String, entity.CostTypeName);
                   DbObject.AddInParameter(sqlStringCommand, "@CostDirection", System.Data.DbType.Int32, entity.CostDirection);
                   DbObject.AddInParameter(sqlStringCommand, "@DealMan", System.Data.DbType.Int32, entity.DealMan);
                   DbObject.AddInParameter(sqlStringCommand, "@DealDate", System.Data.DbType.DateTime, entity.DealDate);
                   DbObject.AddInParameter(sqlStringCommand, "@cPOrderCode", System.Data.DbType.String, entity.cPOrderCode);
                   DbObject.AddInParameter(sqlStringCommand, "@DealDot", System.Data.DbType.Int32, entity.DealDot);
                   DbObject.AddInParameter(sqlStringCommand, "@Mvalue", System.Data.DbType.Decimal, entity.Mvalue);
                   DbObject.AddInParameter(sqlStringCommand, "@Remark1", System.Data.DbType.String, entity.Remark1);
                   DbObject.AddInParameter(sqlStringCommand, "@Remark2", System.Data.DbType.String, entity.Remark2);
                
                // iRet takes whatever ExecuteReturnValue reports for the command, replacing the -1
                // only when execution returns normally.
                iRet = ExecuteReturnValue(sqlStringCommand);
            }
            catch (Exception ex) { }
            return iRet;

        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除费用录入表
        /// </summary>
        /// <param name="ID">主键</param>
        public void DeleteCostB(int ID)
        {
            // Unlike save and update, delete rethrows any exception, so a database failure reaches
            // the caller as an exception rather than as a return code.
            try
            {
                string sqlCommand = string.Format(@"delete from CostB where ID=@ID");
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                  DbObject.AddInParameter(sqlStringCommand, "@ID", System.Data.DbType.Int32, ID);
                int iRet = ExecuteReturnValue(sqlStringCommand); 
            }
            catch (Exception) { throw; }
        }
        #endregion

        #region 修改
        /// <summary>
        /// 更新费用录入表
        /// </summary>
        /// <param name="entity">封装对象</param>
        /// <returns>返回执行结果（-1：失败；0：不存在；1：成功）</returns>
        public int UpdateCostB(CostB_Model entity)
        {
            // Uses the same -1 default as SaveCostB: a thrown exception is discarded and -1 is
            // returned.
            int iRet = -1;
            try
            {
                // Every non-key column is overwritten from the entity, so a field left at its
                // default on the model replaces the stored value. Only the row whose ID equals
                // entity.ID is targeted.
                string sqlCommand = string.Format(@"update CostB set CostType=@CostType,CostTypeName=@CostTypeName,CostDirection=@CostDirection,DealMan=@DealMan,DealDate=@DealDate,cPOrderCode=@cPOrderCode,DealDot=@DealDot,Mvalue=@Mvalue,Remark1=@Remark1,Remark2=@Remark2  where ID = @ID");
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                   DbObject.AddInParameter(sqlStringCommand, "@ID", System.Data.DbType.Int32, entity.ID);
                   DbObject.AddInParameter(sqlStringCommand, "@CostType", System.Data.DbType.Int32, entity.CostType);
                   DbObject.AddInParameter(sqlStringCommand, "@CostTypeName", System.Data.DbType.String, entity.CostTypeName);
                   DbObject.AddInParameter(sqlStringCommand, "@CostDirection", System.Data.DbType.Int32, entity.CostDirection);
                   DbObject.AddInParameter(sqlStringCommand, "@DealMan", System.Data.DbType.Int32, entity.DealMan);
                   DbObject.AddInParameter(sqlStringCommand, "@DealDate", System.Data.DbType.DateTime, entity.DealDate);
                   DbObject.AddInParameter(sqlStringCommand, "@cPOrderCode", System.Data.DbType.String, entity.cPOrderCode);
                   DbObject.AddInParameter(sqlStringCommand, "@DealDot", System.Data.DbType.Int32, entity.DealDot);
                   DbObject.AddInParameter(sqlStringCommand, "@Mvalue", System.Data.DbType.Decimal, entity.Mvalue);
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
        /// 获取费用录入表记录数
        /// </summary>
        /// <param name="where">条件</param>
        /// <returns>返回相应条件的记录数</returns>
        public int GetCounts(string where)
        {
            // Any exception yields -1, which keeps a failure distinct from a genuine count of 0.
            try
            {
                // This takes the same where fragment as GetCostBList, so passing one string to
                // both counts exactly the rows the list returns; ORDER BY in the list query does
                // not change the set.
                string sqlCommand = string.Format("select count(*) as counts from CostB {0}", where);
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                // count(*) always produces one row, so ExecuteScalar has a value, and
                // Convert.ToInt32 unboxes it to an int.
                int iCount = Convert.ToInt32(DbObject.ExecuteScalar(sqlStringCommand));
                return iCount;
            }
            catch (Exception ex)
            { return -1; }
        }

        #endregion
    }
}
