/*
 * Maps the Shipping table to Shipping_Model records using the same pattern as ShippingMain_DA.
 * Queries insert a caller-written filter clause into a SQL template and read each row by column
 * name through DbFieldHelper. Insert, update and delete bind each value as a named parameter and
 * run through the inherited ExecuteReturnValue. The list and delete methods let exceptions
 * propagate, while save, update and count catch every error and return -1 instead. Nothing is
 * cached; each call builds and runs its own command.
 */
using DataAccess.Common;
using Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace Data_access
{
    /// <summary>
    /// The class declares no fields; DbObject and ExecuteReturnValue come from BaseDataAccess.
    /// </summary>
    public class Shipping_DA:BaseDataAccess
    {
        #region 构造函数
        /// <summary>
        /// The connection string goes unchanged to BaseDataAccess.
        /// </summary>
        public Shipping_DA(string dbConnString):base(dbConnString)
        {
        }

        public Shipping_DA():this(string.Empty)
        {
        }
        #endregion

        #region 基础方法
        /// <summary>
        /// 获取数据列表
        /// </summary>
        public List<Shipping_Model> GetShippingList(string where)
        {
            // The list starts empty, so no matching rows gives an empty list, not null.
            List<Shipping_Model> result = new List<Shipping_Model>();
            try
            {
                // {0} must be a complete clause with its own where keyword, or an empty string,
                // because it is inserted as-is. Results are ordered with the highest ID first.
                string sql = @"select * from Shipping " +
                @"  {0}   order by ID desc  ";
                        

                sql = string.Format(sql, where);

                var dbCommand = DbObject.GetSqlStringCommand(sql);

                // The using block closes the reader even if reading or mapping throws.
                using (var dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        Shipping_Model map = new Shipping_Model();
                        // Each value is looked up by column name, so the order in which select *
                        // returns columns does not affect the mapping.
                        map.ID = DbFieldHelper.GetInt(dataReader, "ID");
                        map.cStartBatch = DbFieldHelper.GetString(dataReader, "cStartBatch");
                        map.cPOrderCode = DbFieldHelper.GetString(dataReader, "cPOrderCode");
                        map.LoadingNumber = DbFieldHelper.GetInt(dataReader, "LoadingNumber");
                        map.InputNumber = DbFieldHelper.GetInt(dataReader, "InputNumber");
                        map.ScanningNumber = DbFieldHelper.GetInt(dataReader, "ScanningNumber");
                        map.UniNumber = DbFieldHelper.GetInt(dataReader, "UniNumber");
                        map.UniInputNumber = DbFieldHelper.GetInt(dataReader, "UniInputNumber");
                        map.UniScanningNumber = DbFieldHelper.GetInt(dataReader, "UniScanningNumber");
                        map.ActualNumber = DbFieldHelper.GetInt(dataReader, "ActualNumber");
                        map.AddTime = DbFieldHelper.GetDateTime(dataReader, "AddTime");
                        map.DealMan = DbFieldHelper.GetString(dataReader, "DealMan");
                        map.Remark = DbFieldHelper.GetString(dataReader, "Remark");
                        result.Add(map);
                    }
                }
            }
            catch (System.Exception)
            {
                // The catch only rethrows, so errors reach the caller unchanged.
                throw;
            }
            return result;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public int SaveShipping(Model.Shipping_Model entity)
        {
            // The result stays -1 if anything below throws, because the catch is empty.
            int result = -1;
            try
            {
                // ID is not in the column list, so the insert leaves its value to the database.
                string sql = string.Format("insert into Shipping(cStartBatch,cPOrderCode,LoadingNumber,InputNumber,ScanningNumber,UniNumber,UniInputNumber,UniScanningNumber,ActualNumber,AddTime,DealMan,Remark)" +
              "values(@cStartBatch,@cPOrderCode,@LoadingNumber,@InputNumber,@ScanningNumber,@UniNumber,@UniInputNumber,@UniScanningNumber,@ActualNumber,@AddTime,@DealMan,@Remark)");

                var dbCommand = DbObject.GetSqlStringCommand(sql);
                this.DbObject.AddInParameter(dbCommand, "@cStartBatch", DbType.String, entity.cStartBatch);
                this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                this.DbObject.AddInParameter(dbCommand, "@LoadingNumber", DbType.Int32, entity.LoadingNumber);
                this.DbObject.AddInParameter(dbCommand, "@InputNumber", DbType.Int32, entity.InputNumber);
                this.DbObject.AddInParameter(dbCommand, "@ScanningNumber", DbType.Int32, entity.ScanningNumber);
                this.DbObject.AddInParameter(dbCommand, "@UniNumber", DbType.Int32, entity.UniNumber);
                this.DbObject.AddInParameter(dbCommand, "@UniInputNumber", DbType.Int32, entity.UniInputNumber);
                this.DbObject.AddInParameter(dbCommand, "@UniScanningNumber", DbType.Int32, entity.UniScanningNumber);
                this.DbObject.AddInParameter(dbCommand, "@ActualNumber", DbType.Int32, entity.ActualNumber);
                // AddTime is bound exactly as the model holds it, so the caller sets it before
                // saving.
                this.DbObject.AddInParameter(dbCommand, "@AddTime", DbType.DateTime, entity.AddTime);
                this.DbObject.AddInParameter(dbCommand, "@DealMan", DbType.String, entity.DealMan);
                this.DbObject.AddInParameter(dbCommand, "@Remark", DbType.String, entity.Remark);
               
                // The value ExecuteReturnValue produces is what the caller receives.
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
        public void DeleteShipping(int ID)
        {
            // Delete returns nothing and rethrows errors, so failure is seen only as an exception.
            try
            {
                string sql = string.Format("delete from Shipping where ID=@ID");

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
        public int UpdateShipping(Model.Shipping_Model entity)
        {
            int result = -1;
            try
            {
                // Every listed column is overwritten, AddTime included, so a caller that wants to
                // keep the original time must pass the stored value back in.
                string sql = string.Format("update Shipping set cStartBatch=@cStartBatch,cPOrderCode=@cPOrderCode,LoadingNumber=@LoadingNumber,InputNumber=@InputNumber,ScanningNumber=@ScanningNumber,UniNumber=@UniNumber,UniInputNumber=@UniInputNumber,UniScanningNumber=@UniScanningNumber,ActualNumber=@ActualNumber,AddTime=@AddTime,DealMan=@DealMan,Remark=@Remark " +
                " where ID = @ID");
              

                var dbCommand = DbObject.GetSqlStringCommand(sql);
                // @ID selects the rows to change; an ID with no row changes nothing.
                this.DbObject.AddInParameter(dbCommand, "@ID", DbType.Int32, entity.ID);
                this.DbObject.AddInParameter(dbCommand, "@cStartBatch", DbType.String, entity.cStartBatch);
                this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                this.DbObject.AddInParameter(dbCommand, "@LoadingNumber", DbType.Int32, entity.LoadingNumber);
                this.DbObject.AddInParameter(dbCommand, "@InputNumber", DbType.Int32, entity.InputNumber);
                this.DbObject.AddInParameter(dbCommand, "@ScanningNumber", DbType.Int32, entity.ScanningNumber);
                this.DbObject.AddInParameter(dbCommand, "@UniNumber", DbType.Int32, entity.UniNumber);
                this.DbObject.AddInParameter(dbCommand, "@UniInputNumber", DbType.Int32, entity.UniInputNumber);
                this.DbObject.AddInParameter(dbCommand, "@UniScanningNumber", DbType.Int32, entity.UniScanningNumber);
                this.DbObject.AddInParameter(dbCommand, "@ActualNumber", DbType.Int32, entity.ActualNumber);
                this.DbObject.AddInParameter(dbCommand, "@AddTime", DbType.DateTime, entity.AddTime);
                this.DbObject.AddInParameter(dbCommand, "@DealMan", DbType.String, entity.DealMan);
                this.DbObject.AddInParameter(dbCommand, "@Remark", DbType.String, entity.Remark);
              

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
                // This uses the same where text as GetShippingList, so the count matches what that
                // list call would return.
                string sql = string.Format("select count(*) as counts from Shipping {0}", where);

                var dbCommand = DbObject.GetSqlStringCommand(sql);

                int counts = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));

                return counts;
            }
            catch (Exception)
            {
            }
            // -1 marks any failure; a real count is never negative.
            return -1;
        }
        #endregion
    }
}
