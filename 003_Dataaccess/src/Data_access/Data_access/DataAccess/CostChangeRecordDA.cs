/*
 * Reads and writes rows of the CostChangeRecord table, mapping each row to a CostChangeRecordML
 * through the command helpers inherited from BaseDataAccess. The list and count methods splice a
 * clause built by the caller into the SQL; insert, update and delete bind values as typed
 * parameters. Insert and update write different column sets. A new row gets a fixed CheckDate and
 * no CheckMan or CheckExplain, while an update sets the three check columns but leaves
 * ChangeAfter, ChangeBefore and ChangeNote as stored. Exceptions propagate from the list and
 * delete calls, while save, update and count return -1.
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
    /// The class holds no fields; each call builds its own DbCommand from the inherited DbObject.
    /// </summary>
    public class CostChangeRecordDA : BaseDataAccess
    {
        #region 构造函数

        /// <summary>
        /// Passes the connection string through to BaseDataAccess, which supplies DbObject.
        /// </summary>
        public CostChangeRecordDA(string dbConnString)
            : base(dbConnString)
        {
        }
        /// <summary>
        /// Delegates to the base constructor with string.Empty instead of a connection string
        /// supplied by the caller.
        /// </summary>
        public CostChangeRecordDA()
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
        public List<CostChangeRecordML> GetCostChangeRecordList(string where)
        {
            // The list is created before the try, so a query with no matching rows gives an empty
            // list rather than null.
            List<CostChangeRecordML> list = new List<CostChangeRecordML>();
            try
            {
                // The where fragment is inserted as is and must include the WHERE keyword. For
                // example, "where State = 0" becomes "select * from CostChangeRecord  where State
                // = 0   order by ID desc". An empty fragment lists every row, highest ID first.
                string sqlCommand = string.Format("select * from CostChangeRecord  {0}   order by ID desc  ",where);
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                // The using block closes the reader even if a row fails to map, and the catch
                // below rethrows that exception to the caller.
                using (IDataReader dr = DbObject.ExecuteReader(sqlStringCommand))
                {
                    while (dr.Read())
                    {
                        // Columns are read by name. DealDot and DealMan are read as strings here,
                        // while CostB_DA reads columns with the same names as ints, so values
                        // cannot be copied between the two models without conversion.
                        CostChangeRecordML ent = new CostChangeRecordML();
                        ent.ID = DbFieldHelper.GetInt(dr, "ID");
                        ent.Waybill = DbFieldHelper.GetString(dr, "Waybill");
                        ent.State = DbFieldHelper.GetInt(dr, "State");
                        ent.DealDate = DbFieldHelper.GetDateTime(dr, "DealDate");
                        ent.DealNote = DbFieldHelper.GetString(dr, "DealNote");
                        ent.Remark = DbFieldHelper.GetString(dr, "Remark");
                        ent.ApplyCode = DbFieldHelper.GetString(dr, "ApplyCode");
                        ent.DealDot = DbFieldHelper.GetString(dr, "DealDot");
                        ent.DealMan = DbFieldHelper.GetString(dr, "DealMan");
                        ent.ApplyExplain = DbFieldHelper.GetString(dr, "ApplyExplain");
                        // CheckDate is returned exactly as stored, so a row that has never been
                        // updated comes back with the fixed date that SaveCostChangeRecord writes.
                        ent.CheckDate = DbFieldHelper.GetDateTime(dr, "CheckDate");
                        ent.CheckMan = DbFieldHelper.GetString(dr, "CheckMan");
                        ent.CheckExplain = DbFieldHelper.GetString(dr, "CheckExplain");
                        // ChangeAfter and ChangeBefore are decimals set only by the insert,
                        // because the update statement does not touch them.
                        ent.ChangeAfter = DbFieldHelper.GetDecimal(dr, "ChangeAfter");
                        ent.ChangeBefore = DbFieldHelper.GetDecimal(dr, "ChangeBefore");
                        ent.ChangeNote = DbFieldHelper.GetString(dr, "ChangeNote");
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
        /// 添加运费费用调整游览
        /// </summary>
        /// <param name="entity">封装对象</param>
        /// <returns>返回执行结果（-1：失败；0：不存在；1：成功）</returns>
        public int SaveCostChangeRecord(CostChangeRecordML entity)
        {
            // Starts at -1 so that an exception, which the catch below discards, leaves -1 as the
            // result.
            int iRet = -1;
            try
            {
                // Thirteen columns are inserted. ID, CheckMan and CheckExplain are not among them,
                // so those columns take whatever the table supplies for a new row.
                string sqlCommand = string.Format(@"insert into CostChangeRecord(Waybill,State,DealDate,DealNote,Remark,ApplyCode,DealDot,DealMan,ApplyExplain,ChangeAfter,ChangeBefore,ChangeNote,CheckDate)values(@Waybill,@State,@DealDate,@DealNote,@Remark,@ApplyCode,@DealDot,@DealMan,@ApplyExplain,@ChangeAfter,@ChangeBefore,@ChangeNote,@CheckDate)");
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                   DbObject.AddInParameter(sqlStringCommand, "@Waybill", System.Data.DbType.String, entity.Waybill);
                   DbObject.AddInParameter(sqlStringCommand, "@State", System.Data.DbType.Int32, entity.State);
                   DbObject.AddInParameter(sqlStringCommand, "@DealDate", System.Data.DbType.DateTime, entity.DealDate);
                   DbObject.AddInParameter(sqlStringCommand, "@DealNote", System.Data.DbType.String, entity.DealNote);
                   DbObject.AddInParameter(sqlStringCommand, "@Remark", System.Data.DbType.String, entity.Remark);
                   DbObject.AddInParameter(sqlStringCommand, "@ApplyCode", System.Data.DbType.String, entity.ApplyCode);
                   DbObject.AddInParameter(sqlStringCommand, "@DealDot", System.Data.DbType.String, entity.DealDot);
                   DbObject.AddInParameter(sqlStringCommand, "@DealMan", System.Data.DbType.String, entity.DealMan);
                   DbObject.AddInParameter(sqlStringCommand, "@ApplyExplain", System.Data.DbType.String, entity.ApplyExplain);
                   DbObject.AddInParameter(sqlStringCommand, "@ChangeAfter", System.Data.DbType.Decimal, entity.ChangeAfter);
                   DbObject.AddInParameter(sqlStringCommand, "@ChangeBefore", System.Data.DbType.Decimal, entity.ChangeBefore);
                   DbObject.AddInParameter(sqlStringCommand, "@ChangeNote", System.Data.DbType.String, entity.ChangeNote);
                   // entity.CheckDate is ignored here: the parameter is always the date parsed
                   // from the fixed literal, and Convert.ToDateTime parses it using the current
                   // culture.
                   DbObject.AddInParameter(sqlStringCommand, "@CheckDate", System.Data.DbType.DateTime, Convert.ToDateTime("1753-1-1"));
                
                // iRet replaces the -1 only if ExecuteReturnValue returns without throwing.
                iRet = ExecuteReturnValue(sqlStringCommand);
            }
            catch (Exception ex) { }
            return iRet;

        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除运费费用调整游览
        /// </summary>
        /// <param name="ID">主键</param>
        public void DeleteCostChangeRecord(int ID)
        {
            // Unlike save and update, delete rethrows, so a database failure reaches the caller as
            // an exception.
            try
            {
                string sqlCommand = string.Format(@"delete from CostChangeRecord where ID=@ID");
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                  DbObject.AddInParameter(sqlStringCommand, "@ID", System.Data.DbType.Int32, ID);
                int iRet = ExecuteReturnValue(sqlStringCommand); 
            }
            catch (Exception ex) { throw; }
        }
        #endregion

        #region 修改
        /// <summary>
        /// 更新运费费用调整游览
        /// </summary>
        /// <param name="entity">封装对象</param>
        /// <returns>返回执行结果（-1：失败；0：不存在；1：成功）</returns>
        public int UpdateCostChangeRecord(CostChangeRecordML entity)
        {
            // Uses the same -1 default as the save: any exception is swallowed and -1 is returned.
            int iRet = -1;
            try
            {
                // Rewrites the application and check columns of the row with entity.ID, including
                // CheckDate, CheckMan and CheckExplain. It does not write ChangeAfter,
                // ChangeBefore or ChangeNote, so those keep the values saved at insert.
                string sqlCommand = string.Format(@"update CostChangeRecord set Waybill=@Waybill,State=@State,DealDate=@DealDate,DealNote=@DealNote,Remark=@Remark,ApplyCode=@ApplyCode,DealDot=@DealDot,DealMan=@DealMan,ApplyExplain=@ApplyExplain,CheckDate=@CheckDate,CheckMan=@CheckMan,CheckExplain=@CheckExplain  where ID = @ID");
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand(sqlCommand);
                   DbObject.AddInParameter(sqlStringCommand, "@ID", System.Data.DbType.Int32, entity.ID);
                   DbObject.AddInParameter(sqlStringCommand, "@Waybill", System.Data.DbType.String, entity.Waybill);
                   DbObject.AddInParameter(sqlStringCommand, "@State", System.Data.DbType.Int32, entity.State);
                   DbObject.AddInParameter(sqlStringCommand, "@DealDate", System.Data.DbType.DateTime, entity.DealDate);
                   DbObject.AddInParameter(sqlStringCommand, "@DealNote", System.Data.DbType.String, entity.DealNote);
                   DbObject.AddInParameter(sqlStringCommand, "@Remark", System.Data.DbType.String, entity.Remark);
                   DbObject.AddInParameter(sqlStringCommand, "@ApplyCode", System.Data.DbType.String, entity.ApplyCode);
                   DbObject.AddInParameter(sqlStringCommand, "@DealDot", System.Data.DbType.String, entity.DealDot);
                   DbObject.AddInParameter(sqlStringCommand, "@DealMan", System.Data.DbType.String, entity.DealMan);
                   DbObject.AddInParameter(sqlStringCommand, "@ApplyExplain", System.Data.DbType.String, entity.ApplyExplain);
                   // entity.CheckDate is bound as is, so a model loaded by GetCostChangeRecordList
                   // and updated without changing it writes the stored date back.
                   DbObject.AddInParameter(sqlStringCommand, "@CheckDate", System.Data.DbType.DateTime, entity.CheckDate);
                   DbObject.AddInParameter(sqlStringCommand, "@CheckMan", System.Data.DbType.String, entity.CheckMan);
                   DbObject.AddInParameter(sqlStringCommand, "@CheckExplain", System.Data.DbType.String, entity.CheckExplain);
                
                iRet = ExecuteReturnValue(sqlStringCommand);
            }
            catch (Exception ex) { }
            return iRet;
        }
        #endregion

        #region 统计

        /// <summary>
        /// 获取运费费用调整游览记录数
        /// </summary>
        /// <param name="where">条件</param>
        /// <returns>返回相应条件的记录数</returns>
        public int GetCounts(string where)
        {
            // Any exception yields -1, which sets a failure apart from a real count of 0.
            try
            {
                // Uses the same where fragment as GetCostChangeRecordList, so one string passed to
                // both counts exactly the rows that the list returns.
                string sqlCommand = string.Format("select count(*) as counts from CostChangeRecord {0}", where);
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
