/*
 * Reads and writes tracking rows in the TrackingRecord table, each carrying a WaybillNO, an
 * action, a note and an Iindex. Every method runs SQL text: the list and count take the caller's
 * where clause as text, while insert, update and delete pass their values as parameters. Error
 * handling differs by method: the list and delete rethrow, while save, update and count swallow
 * the exception and return -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DataAccess.Common;
using Model;

namespace Data_access
{
    public class TrackingRecordDA : BaseDataAccess
    {
        #region 默认构造

        public TrackingRecordDA(string dbConnString) : base(dbConnString) { }
        /// <summary>
        /// Passes an empty string as the connection string to BaseDataAccess.
        /// </summary>
        public TrackingRecordDA() : base(string.Empty) { }

        #endregion

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public List<TrackingRecord_Model> GetTrackingRecordList(string where)
        {
            var list = new List<TrackingRecord_Model>();

            try
            {
                // where goes between the table name and ORDER BY, so it must be empty or a full
                // WHERE clause; rows come back with the highest ID first.
                var sqlString = $@"select * from TrackingRecord  {where}   order by ID desc  ";
                var command = DbObject.GetSqlStringCommand(sqlString);

                using (var reader = DbObject.ExecuteReader(command))
                {
                    while (reader.Read())
                    {
                        var current = new TrackingRecord_Model
                        {
                            ID = DbFieldHelper.GetInt(reader, "ID"),
                            Type = DbFieldHelper.GetInt(reader, "Type"),
                            DealTime = DbFieldHelper.GetDateTime(reader, "DealTime"),
                            DealAction = DbFieldHelper.GetString(reader, "DealAction"),
                            DealNote = DbFieldHelper.GetString(reader, "DealNote"),
                            Remark = DbFieldHelper.GetString(reader, "Remark"),
                            WaybillNO = DbFieldHelper.GetString(reader, "WaybillNO"),
                            Iindex = DbFieldHelper.GetInt(reader, "Iindex"),
                        };

                        list.Add(current);
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception is rethrown, so callers see database errors from this method.
                throw;
            }
           
            return list;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int SaveTrackingRecord(TrackingRecord_Model entity)
        {
            var result = -1;
          
            try
            {
                // ID is not in the column list; the insert leaves its value to the database.
                var sqlString = $@"insert into TrackingRecord(Type,DealTime,DealAction,DealNote,Remark,WaybillNO,Iindex)values(@Type,@DealTime,@DealAction,@DealNote,@Remark,@WaybillNO,@Iindex)";

                var command = DbObject.GetSqlStringCommand(sqlString);
                DbObject.AddInParameter(command, "@Type", DbType.Int32, entity.Type);
                DbObject.AddInParameter(command, "@DealTime", DbType.DateTime, entity.DealTime);
                DbObject.AddInParameter(command, "@DealAction", DbType.String, entity.DealAction);
                DbObject.AddInParameter(command, "@DealNote", DbType.String, entity.DealNote);
                DbObject.AddInParameter(command, "@Remark", DbType.String, entity.Remark);
                DbObject.AddInParameter(command, "@WaybillNO", DbType.String, entity.WaybillNO);
                DbObject.AddInParameter(command, "@Iindex", DbType.Int32, entity.Iindex);

                // Returns whatever ExecuteReturnValue gives; the initial -1 is left only when an
                // exception is thrown.
                result = ExecuteReturnValue(command);

            }
            catch (Exception ex)
            {
            }

            return result;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="ID"></param>
        public void DeleteTrackingRecord(int ID)
        {
            try
            {
                var sqlString = $@"delete from TrackingRecord where ID=@ID";
                var command = DbObject.GetSqlStringCommand(sqlString);
                DbObject.AddInParameter(command, "@ID", DbType.Int32, ID);

                // The result is discarded; since errors are rethrown, a normal return means the
                // statement ran, whether or not a row matched.
                var result = ExecuteReturnValue(command);
            }
            catch (Exception ex)
            {
                throw;
            }
           
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        public int UpdateTrackingRecord(TrackingRecord_Model entity)
        {
            int result = -1;
           
            try
            {
                // Every column but ID and Iindex is overwritten with the entity's values, so
                // Iindex keeps what SaveTrackingRecord stored.
                string sqlString = $@"update TrackingRecord set Type=@Type,DealTime=@DealTime,DealAction=@DealAction,DealNote=@DealNote,Remark=@Remark,WaybillNO=@WaybillNO  where ID = @ID";

                //获取Query
                DbCommand cmd = DbObject.GetSqlStringCommand(sqlString);

                DbObject.AddInParameter(cmd, "@ID", DbType.Int32, entity.ID);
                DbObject.AddInParameter(cmd, "@Type", DbType.Int32, entity.Type);
                DbObject.AddInParameter(cmd, "@DealTime", DbType.DateTime, entity.DealTime);
                DbObject.AddInParameter(cmd, "@DealAction", DbType.String, entity.DealAction);
                DbObject.AddInParameter(cmd, "@DealNote", DbType.String, entity.DealNote);
                DbObject.AddInParameter(cmd, "@Remark", DbType.String, entity.Remark);
                DbObject.AddInParameter(cmd, "@WaybillNO", DbType.String, entity.WaybillNO);

                // Any exception is swallowed and -1 returned, so callers must test for -1 rather
                // than expect an exception.
                result = ExecuteReturnValue(cmd);

            }
            catch (Exception ex)
            {
            }

            return result;
        }

        /// <summary>
        /// 获取数量
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int GetCounts(string where)
        {
            try
            {
                // where must be empty or start with WHERE, as for GetTrackingRecordList, so both
                // can take the same filter text.
                string sqlString = string.Format("select count(*) as counts from TrackingRecord {0}", where);
                DbCommand command = DbObject.GetSqlStringCommand(sqlString);
                int result = Convert.ToInt32(DbObject.ExecuteScalar(command));

                return result;
            }
            catch (Exception ex)
            {
            }
           
            // -1 marks a failed count and cannot be confused with a real count of 0.
            return -1;
        }
    }
}
