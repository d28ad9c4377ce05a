/*
 * Maps the Sign table to Sign_Model records using the same pattern as the other data-access
 * classes here. Queries insert a caller-written filter clause into a SQL template and read each
 * row by column name through DbFieldHelper. Insert, update and delete bind each value as a named
 * parameter and run through the inherited ExecuteReturnValue. The list and delete methods let
 * exceptions reach the caller, while save, update and count catch all errors and return -1.
 */
using DataAccess.Common;
using Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace Data_access
{
    /// <summary>
    /// The class declares no fields; it relies on DbObject and ExecuteReturnValue from
    /// BaseDataAccess.
    /// </summary>
    public class Sign_DA:BaseDataAccess
    {
        #region 构造函数
        /// <summary>
        /// The connection string goes unchanged to BaseDataAccess.
        /// </summary>
        public Sign_DA(string dbConnString):base(dbConnString)
        {
        }

        public Sign_DA():this(string.Empty)
        {
        }
        #endregion

        #region 基础方法
        /// <summary>
        /// 获取数据列表
        /// </summary>
        public List<Sign_Model> GetSignList(string where)
        {
            // The list starts empty, so no matching rows gives an empty list, not null.
            List<Sign_Model> result = new List<Sign_Model>();
            try
            {
                // {0} is inserted as-is and must be a whole clause with its own where keyword, or
                // empty. Rows come back with the highest ID first.
                string sql = @"select * from Sign " +
                @"  {0}   order by ID desc  ";
                       

                sql = string.Format(sql, where);

                var dbCommand = DbObject.GetSqlStringCommand(sql);

                // The using block closes the reader even when mapping throws.
                using (var dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        Sign_Model map = new Sign_Model();
                        map.ID = DbFieldHelper.GetInt(dataReader, "ID");
                        map.cSigner = DbFieldHelper.GetString(dataReader, "cSigner");
                        map.cSignRemark = DbFieldHelper.GetString(dataReader, "cSignRemark");
                        map.cSignWorker = DbFieldHelper.GetString(dataReader, "cSignWorker");
                        map.dSignDate = DbFieldHelper.GetDateTime(dataReader, "dSignDate");
                        // bSign is read as a boolean and is bound as DbType.Boolean in save and
                        // update, so the column type must match on both paths.
                        map.bSign = DbFieldHelper.GetBoolean(dataReader, "bSign");
                        map.cqsPhone = DbFieldHelper.GetString(dataReader, "cqsPhone");
                        map.cqsID = DbFieldHelper.GetString(dataReader, "cqsID");
                        map.cPOrderCode = DbFieldHelper.GetString(dataReader, "cPOrderCode");
                        map.Remark1 = DbFieldHelper.GetString(dataReader, "Remark1");
                        map.Remark2 = DbFieldHelper.GetString(dataReader, "Remark2");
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
        public int SaveSign(Model.Sign_Model entity)
        {
            // The result stays -1 if anything in the try throws, since the catch is empty.
            int result = -1;
            try
            {
                // ID is not in the column list, so the insert leaves it to the database.
                string sql = string.Format("insert into Sign(cSigner,cSignRemark,cSignWorker,dSignDate,bSign,cqsPhone,cqsID,cPOrderCode,Remark1,Remark2)" +
              "values(@cSigner,@cSignRemark,@cSignWorker,@dSignDate,@bSign,@cqsPhone,@cqsID,@cPOrderCode,@Remark1,@Remark2)");

                var dbCommand = DbObject.GetSqlStringCommand(sql);
                this.DbObject.AddInParameter(dbCommand, "@cSigner", DbType.String, entity.cSigner);
                this.DbObject.AddInParameter(dbCommand, "@cSignRemark", DbType.String, entity.cSignRemark);
                this.DbObject.AddInParameter(dbCommand, "@cSignWorker", DbType.String, entity.cSignWorker);
                // dSignDate is bound exactly as the model holds it, so the caller fills it before
                // saving.
                this.DbObject.AddInParameter(dbCommand, "@dSignDate", DbType.DateTime, entity.dSignDate);
                this.DbObject.AddInParameter(dbCommand, "@bSign", DbType.Boolean, entity.bSign);
                this.DbObject.AddInParameter(dbCommand, "@cqsPhone", DbType.String, entity.cqsPhone);
                this.DbObject.AddInParameter(dbCommand, "@cqsID", DbType.String, entity.cqsID);
                this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                this.DbObject.AddInParameter(dbCommand, "@Remark1", DbType.String, entity.Remark1);
                this.DbObject.AddInParameter(dbCommand, "@Remark2", DbType.String, entity.Remark2);
               
                // The caller receives the value that ExecuteReturnValue produces.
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
        public void DeleteSign(int ID)
        {
            // Delete returns nothing and rethrows errors, so failure shows up only as an
            // exception.
            try
            {
                string sql = string.Format("delete from Sign where ID=@ID");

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
        public int UpdateSign(Model.Sign_Model entity)
        {
            int result = -1;
            try
            {
                // Every listed column is overwritten from the entity, so callers need a fully
                // loaded model or the unset fields replace the stored ones.
                string sql = string.Format("update Sign set cSigner=@cSigner,cSignRemark=@cSignRemark,cSignWorker=@cSignWorker,dSignDate=@dSignDate,bSign=@bSign,cqsPhone=@cqsPhone,cqsID=@cqsID,cPOrderCode=@cPOrderCode,Remark1=@Remark1,Remark2=@Remark2 " +
                " where ID = @ID");
               

                var dbCommand = DbObject.GetSqlStringCommand(sql);
                // @ID selects the rows to update; an ID with no row changes nothing.
                this.DbObject.AddInParameter(dbCommand, "@ID", DbType.Int32, entity.ID);
                this.DbObject.AddInParameter(dbCommand, "@cSigner", DbType.String, entity.cSigner);
                this.DbObject.AddInParameter(dbCommand, "@cSignRemark", DbType.String, entity.cSignRemark);
                this.DbObject.AddInParameter(dbCommand, "@cSignWorker", DbType.String, entity.cSignWorker);
                this.DbObject.AddInParameter(dbCommand, "@dSignDate", DbType.DateTime, entity.dSignDate);
                this.DbObject.AddInParameter(dbCommand, "@bSign", DbType.Boolean, entity.bSign);
                this.DbObject.AddInParameter(dbCommand, "@cqsPhone", DbType.String, entity.cqsPhone);
                this.DbObject.AddInParameter(dbCommand, "@cqsID", DbType.String, entity.cqsID);
                this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                this.DbObject.AddInParameter(dbCommand, "@Remark1", DbType.String, entity.Remark1);
                this.DbObject.AddInParameter(dbCommand, "@Remark2", DbType.String, entity.Remark2);
               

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
                // This takes the same where text as GetSignList, so it counts the rows that list
                // call would return.
                string sql = string.Format("select count(*) as counts from Sign {0}", where);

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
