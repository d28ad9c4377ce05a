/*
 * Reads and writes rows of the ShippingMain table. The two query methods put a caller-written
 * filter clause into a SQL template, run it through the inherited DbObject, and turn each result
 * row into a ShippingMain_Model by reading columns by name through DbFieldHelper. Insert, update
 * and delete bind values from the model as named parameters and run the command through the
 * inherited ExecuteReturnValue. Errors are handled in two ways: the list methods and delete let
 * exceptions reach the caller, while save, update and count catch them all and return -1. The
 * class declares no fields, so each call builds and runs its own command.
 */
using DataAccess.Common;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;

namespace Data_access
{
    /// <summary>
    /// DbObject and ExecuteReturnValue, used by every method below, come from BaseDataAccess; this
    /// class adds only table-specific SQL and column mapping.
    /// </summary>
    public class ShippingMain_DA:BaseDataAccess
    {
        #region 构造函数
        /// <summary>
        /// The connection string goes unchanged to BaseDataAccess, which decides how it is used.
        /// </summary>
        public ShippingMain_DA(string dbConnString):base(dbConnString)
        {
        }

        public ShippingMain_DA():this(string.Empty)
        {
        }
        #endregion

        #region 基础方法
        /// <summary>
        /// 获取数据列表
        /// </summary>
        public List<ShippingMain_Model> GetShippingMainList(string where)
        {
            // The list starts empty, so a query that matches no rows returns an empty list, not
            // null.
            List<ShippingMain_Model> result = new List<ShippingMain_Model>();
            try
            {
                // {0} receives the caller's text as-is, so it must be a whole clause with its own
                // where keyword, for example "where IState = 1", or an empty string; rows come
                // back with the highest ID first.
                string sql = @"select * from ShippingMain " +
                @"  {0}   order by ID desc  ";                

                sql = string.Format(sql, where);

                var dbCommand = DbObject.GetSqlStringCommand(sql);

                // The using block closes the reader when the loop ends, and also when a mapping
                // call throws partway through.
                using (var dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        ShippingMain_Model map = new ShippingMain_Model();
                        // YFMoney is not read in this mapping, so models from this list keep the
                        // model's default for it; only GetSumShippingMainList fills that field.
                        map.ID = DbFieldHelper.GetInt(dataReader, "ID");
                        map.cStartBatch = DbFieldHelper.GetString(dataReader, "cStartBatch");
                        map.TrainCode = DbFieldHelper.GetString(dataReader, "TrainCode");
                        map.CarNumber = DbFieldHelper.GetString(dataReader, "CarNumber");
                        map.Driver = DbFieldHelper.GetString(dataReader, "Driver");
                        map.Dots = DbFieldHelper.GetString(dataReader, "Dots");
                        map.IState = DbFieldHelper.GetInt(dataReader, "IState");
                        map.StartDate = DbFieldHelper.GetDateTime(dataReader, "StartDate");
                        map.ArriveDate = DbFieldHelper.GetDateTime(dataReader, "ArriveDate");
                        map.Remark = DbFieldHelper.GetString(dataReader, "Remark");
                        map.StartMan = DbFieldHelper.GetString(dataReader, "StartMan");
                        map.ArriveMan = DbFieldHelper.GetString(dataReader, "ArriveMan");
                        map.OperDot = DbFieldHelper.GetString(dataReader, "OperDot");
                        map.DFMoney = DbFieldHelper.GetDecimal(dataReader, "DFMoney");
                        map.HDFMoney = DbFieldHelper.GetDecimal(dataReader, "HDFMoney");
                        map.XFMoney = DbFieldHelper.GetDecimal(dataReader, "XFMoney");
                        map.DFType = DbFieldHelper.GetInt(dataReader, "DFType");
                        map.YJMoney = DbFieldHelper.GetDecimal(dataReader, "YJMoney");
                        map.YJType = DbFieldHelper.GetInt(dataReader, "YJType");
                        map.HDFType = DbFieldHelper.GetInt(dataReader, "HDFType");
                        map.XFType = DbFieldHelper.GetInt(dataReader, "XFType");
                        map.startDot = DbFieldHelper.GetString(dataReader, "startDot");
                        map.endDot = DbFieldHelper.GetString(dataReader, "endDot");
                        result.Add(map);
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// 获取数据列表
        /// </summary>
        public List<ShippingMain_Model> GetSumShippingMainList(string where)
        {
            // Each result model stands for one CarNumber and Driver pair; fields outside that key
            // and the five sums, such as ID and IState, keep their defaults.
            List<ShippingMain_Model> result = new List<ShippingMain_Model>();
            try
            {
                // The filter sits before group by, so it limits which rows are summed. For
                // example, two rows for car A and driver X with DFMoney 10 and 25 give one model
                // with DFMoney 35. There is no order by, so groups come back in no fixed order.
                string sql = @"select  SUM(DFMoney) as DFMoney,SUM(YFMoney) as YFMoney,SUM(XFMoney) as XFMoney,SUM(HDFMoney) as HDFMoney,SUM(YJMoney) as YJMoney,CarNumber,Driver " +
                 @"   from ShippingMain " +
                @"  {0}  group by CarNumber,Driver  ";

                sql = string.Format(sql, where);

                var dbCommand = DbObject.GetSqlStringCommand(sql);

                using (var dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        ShippingMain_Model map = new ShippingMain_Model();
                        map.CarNumber = DbFieldHelper.GetString(dataReader, "CarNumber");
                        map.Driver = DbFieldHelper.GetString(dataReader, "Driver");
                        map.DFMoney = DbFieldHelper.GetDecimal(dataReader, "DFMoney");
                        map.YFMoney = DbFieldHelper.GetDecimal(dataReader, "YFMoney");
                        map.XFMoney = DbFieldHelper.GetDecimal(dataReader, "XFMoney");
                        map.HDFMoney = DbFieldHelper.GetDecimal(dataReader, "HDFMoney");
                        map.YJMoney = DbFieldHelper.GetDecimal(dataReader, "YJMoney");
                        result.Add(map);
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        public int SaveShippingMain(Model.ShippingMain_Model entity)
        {
            // The result stays -1 when anything in the try throws, because the catch below is
            // empty; otherwise it holds whatever ExecuteReturnValue returns.
            int result = -1;
            try
            {
                // ID, StartDate and ArriveDate are not in the column list, so the insert leaves
                // their values to the database.
                string sql = string.Format("insert into ShippingMain(cStartBatch,TrainCode,CarNumber,Driver,Dots,IState,Remark,StartMan,ArriveMan,OperDot,DFMoney,HDFMoney,XFMoney,DFType,HDFType,XFType,startDot,endDot,YJMoney,YJType)" +
              "values(@cStartBatch,@TrainCode,@CarNumber,@Driver,@Dots,@IState,@Remark,@StartMan,@ArriveMan,@OperDot,@DFMoney,@HDFMoney,@XFMoney,@DFType,@HDFType,@XFType,@startDot,@endDot,@YJMoney,@YJType)");

                var dbCommand = DbObject.GetSqlStringCommand(sql);
                this.DbObject.AddInParameter(dbCommand, "@cStartBatch", DbType.String, entity.cStartBatch);
                this.DbObject.AddInParameter(dbCommand, "@TrainCode", DbType.String, entity.TrainCode);
                this.DbObject.AddInParameter(dbCommand, "@CarNumber", DbType.String, entity.CarNumber);
                this.DbObject.AddInParameter(dbCommand, "@Driver", DbType.String, entity.Driver);
                this.DbObject.AddInParameter(dbCommand, "@Dots", DbType.String, entity.Dots);
                this.DbObject.AddInParameter(dbCommand, "@IState", DbType.Int32, entity.IState);
                this.DbObject.AddInParameter(dbCommand, "@Remark", DbType.String, entity.Remark);
                this.DbObject.AddInParameter(dbCommand, "@StartMan", DbType.String, entity.StartMan);
                this.DbObject.AddInParameter(dbCommand, "@ArriveMan", DbType.String, entity.ArriveMan);
                this.DbObject.AddInParameter(dbCommand, "@OperDot", DbType.String, entity.OperDot);
                this.DbObject.AddInParameter(dbCommand, "@DFMoney", DbType.Decimal, entity.DFMoney);
                this.DbObject.AddInParameter(dbCommand, "@HDFMoney", DbType.Decimal, entity.HDFMoney);
                this.DbObject.AddInParameter(dbCommand, "@XFMoney", DbType.Decimal, entity.XFMoney);
                this.DbObject.AddInParameter(dbCommand, "@YJType", DbType.Int32, entity.YJType);
                this.DbObject.AddInParameter(dbCommand, "@YJMoney", DbType.Decimal, entity.YJMoney);
                this.DbObject.AddInParameter(dbCommand, "@DFType", DbType.Int32, entity.DFType);
                this.DbObject.AddInParameter(dbCommand, "@HDFType", DbType.Int32, entity.HDFType);
                this.DbObject.AddInParameter(dbCommand, "@XFType", DbType.Int32, entity.XFType);
                this.DbObject.AddInParameter(dbCommand, "@startDot", DbType.String, entity.startDot);
                this.DbObject.AddInParameter(dbCommand, "@endDot", DbType.String, entity.endDot);
                // The value from ExecuteReturnValue is passed back to the caller without change.
                result = ExecuteReturnValue(dbCommand);

            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        public void DeleteShippingMain(int ID)
        {
            // Unlike save and update, delete returns nothing and lets errors propagate, so a
            // failure shows up only as an exception.
            try
            {
                string sql = string.Format("delete from ShippingMain where ID=@ID");

                var dbCommand = DbObject.GetSqlStringCommand(sql);
                this.DbObject.AddInParameter(dbCommand, "@ID", DbType.Int32, ID);

                int result = ExecuteReturnValue(dbCommand);

            }
            catch (System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// 更新数据
        /// </summary>
        public int UpdateShippingMain(Model.ShippingMain_Model entity)
        {
            int result = -1;
            try
            {
                // Every listed column is overwritten from the entity, so callers need a fully
                // loaded model. OperDot is not in the set list and keeps its stored value.
                string sql = string.Format("update ShippingMain set cStartBatch=@cStartBatch,TrainCode=@TrainCode,CarNumber=@CarNumber,Driver=@Driver,Dots=@Dots,IState=@IState,StartDate=@StartDate,ArriveDate=@ArriveDate,Remark=@Remark,StartMan=@StartMan,ArriveMan=@ArriveMan,DFMoney=@DFMoney,HDFMoney=@HDFMoney,XFMoney=@XFMoney,DFType=@DFType,HDFType=@HDFType,XFType=@XFType ,startDot=@startDot,endDot=@endDot,YJMoney=@YJMoney,YJType=@YJType" +
                " where ID = @ID");

                var dbCommand = DbObject.GetSqlStringCommand(sql);
                // @ID selects the rows to change; if no row has that ID, nothing is updated.
                this.DbObject.AddInParameter(dbCommand, "@ID", DbType.Int32, entity.ID);
                              

                this.DbObject.AddInParameter(dbCommand, "@cStartBatch", DbType.String, entity.cStartBatch);
                this.DbObject.AddInParameter(dbCommand, "@TrainCode", DbType.String, entity.TrainCode);
                this.DbObject.AddInParameter(dbCommand, "@CarNumber", DbType.String, entity.CarNumber);
                this.DbObject.AddInParameter(dbCommand, "@Driver", DbType.String, entity.Driver);
                this.DbObject.AddInParameter(dbCommand, "@Dots", DbType.String, entity.Dots);
                this.DbObject.AddInParameter(dbCommand, "@IState", DbType.Int32, entity.IState);
                // SQL Server datetime cannot hold DateTime.MinValue (year 1), so an unset date is
                // sent as SqlDateTime.MinValue, 1753-01-01. For example, a model whose StartDate
                // was never assigned stores 1753-01-01 instead of failing the update.
                this.DbObject.AddInParameter(dbCommand, "@StartDate", DbType.DateTime, entity.StartDate != DateTime.MinValue ? entity.StartDate : SqlDateTime.MinValue);
                this.DbObject.AddInParameter(dbCommand, "@ArriveDate", DbType.DateTime, entity.ArriveDate != DateTime.MinValue ? entity.ArriveDate : SqlDateTime.MinValue);
                this.DbObject.AddInParameter(dbCommand, "@Remark", DbType.String, entity.Remark);
                this.DbObject.AddInParameter(dbCommand, "@StartMan", DbType.String, entity.StartMan);
                this.DbObject.AddInParameter(dbCommand, "@ArriveMan", DbType.String, entity.ArriveMan);
                this.DbObject.AddInParameter(dbCommand, "@DFMoney", DbType.Decimal, entity.DFMoney);
                this.DbObject.AddInParameter(dbCommand, "@HDFMoney", DbType.Decimal, entity.HDFMoney);
                this.DbObject.AddInParameter(dbCommand, "@XFMoney", DbType.Decimal, entity.XFMoney);
                this.DbObject.AddInParameter(dbCommand, "@YJType", DbType.Int32, entity.YJType);
                this.DbObject.AddInParameter(dbCommand, "@YJMoney", DbType.Decimal, entity.YJMoney);
                this.DbObject.AddInParameter(dbCommand, "@DFType", DbType.Int32, entity.DFType);
                this.DbObject.AddInParameter(dbCommand, "@HDFType", DbType.Int32, entity.HDFType);
                this.DbObject.AddInParameter(dbCommand, "@XFType", DbType.Int32, entity.XFType);
                this.DbObject.AddInParameter(dbCommand, "@startDot", DbType.String, entity.startDot);
                this.DbObject.AddInParameter(dbCommand, "@endDot", DbType.String, entity.endDot);
                result = ExecuteReturnValue(dbCommand);

            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// 获取数据条数
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int GetCounts(string where)
        {
            try
            {
                // This takes the same where text as GetShippingMainList, so a caller can count the
                // rows that a list call with that clause would return.
                string sql = string.Format("select count(*) as counts from ShippingMain {0}", where);

                var dbCommand = DbObject.GetSqlStringCommand(sql);

                int counts = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));

                return counts;
            }
            catch (Exception)
            {
            }
            // -1 marks any failure, including a malformed where clause; a real count is never
            // negative, so the two cannot be confused.
            return -1;
        }
        #endregion
    }
}
