/*
 * Reads and writes rows of the WaitPay table, keyed by cPOrderCode, using the same DbObject and
 * ExecuteReturnValue members from BaseDataAccess. Create and update call the AddWaitPay and
 * UpdateWaitPay stored procedures and send only the fields that hold a value. Delete, the paged
 * list, the single lookup and the count are built as SQL text. Each data method except getCounts
 * catches exceptions, logs the message through PublicExe.createErrorLog and returns false, an
 * empty list or a blank entity.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using DataAccess.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Collections.Generic;
using Model;
using Model.Common;

namespace Data_access
{
    public class WaitPayDA : BaseDataAccess
    {
        public WaitPayDA(string dbConnString)
            : base(dbConnString)
        {
        }

        public WaitPayDA()
            : base(string.Empty)
        {
        }

        /// <summary>
        /// 新增回付回单记录
        /// </summary>
        public bool CreateWaitPay(WaitPayML entity)
        {
            // False unless ExecuteReturnValue yields 0. An exception, including one caused by a
            // null entity, also leaves it false.
            bool returnValue = false;
            try
            {
                //存储过程执行及参数设置
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("AddWaitPay");

                //参数加载及赋值  
                if (entity.cPOrderCode != null)
                {
                    // A parameter is added only when its field holds a value. Strings are sent
                    // when non-null, dDate when it is not DateTime.MinValue, and bWaitPay when it
                    // is non-zero. An omitted field is not sent at all, so the stored procedure
                    // receives no value for it.
                    this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                }
                if (entity.cConsigneePhone != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cConsigneePhone", DbType.String, entity.cConsigneePhone);
                }
                // DateTime.MinValue acts as the "no date" marker, so a model whose dDate was never
                // set sends no @dDate.
                if (entity.dDate != DateTime.MinValue)
                {
                    this.DbObject.AddInParameter(dbCommand, "@dDate", DbType.DateTime, entity.dDate);
                }
                if (entity.cWorker != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cWorker", DbType.String, entity.cWorker);
                }
                if (entity.cRemark != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cRemark", DbType.String, entity.cRemark);
                }
                // A bWaitPay of 0 is treated as unset and never passed, so this method cannot hand
                // the procedure an explicit 0.
                if (entity.bWaitPay != 0)
                {
                    this.DbObject.AddInParameter(dbCommand, "@bWaitPay", DbType.Int32, entity.bWaitPay);
                }
                returnValue = (this.ExecuteReturnValue(dbCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the caller sees just the false result.
                PublicExe.createErrorLog("回付回单 ", "新增回付回单", ex.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// 修改回付回单记录
        /// </summary>
        public bool updateWaitPay(WaitPayML entity)
        {
            bool returnValue = false;
            try
            {
                //存储过程执行及参数设置
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("UpdateWaitPay");

                //参数加载及赋值  
                if (entity.cPOrderCode != null)
                {
                    // Follows the same optional-parameter rules as CreateWaitPay, so fields left
                    // empty on the entity are not sent to UpdateWaitPay.
                    this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                }
                if (entity.cConsigneePhone != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cConsigneePhone", DbType.String, entity.cConsigneePhone);
                }
                if (entity.dDate != DateTime.MinValue)
                {
                    this.DbObject.AddInParameter(dbCommand, "@dDate", DbType.DateTime, entity.dDate);
                }
                if (entity.cWorker != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cWorker", DbType.String, entity.cWorker);
                }
                if (entity.cRemark != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cRemark", DbType.String, entity.cRemark);
                }
                if (entity.bWaitPay != 0)
                {
                    this.DbObject.AddInParameter(dbCommand, "@bWaitPay", DbType.Int32, entity.bWaitPay);
                }
                // As in create, only a 0 from ExecuteReturnValue means success.
                returnValue = (this.ExecuteReturnValue(dbCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("回付回单 ", "修改回付回单", ex.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// 删除回付回单记录
        /// </summary>
        public bool DeleteWaitPay(WaitPayML entity)
        {
            bool returnValue = false;
            try
            {
                // Removes every row carrying the given cPOrderCode.
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand("delete from WaitPay where cPOrderCode=@cPOrderCode");
                this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                returnValue = (this.ExecuteReturnValue(dbCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("回付回单 ", "删除回付回单", ex.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// 分页获取回付回单实体类的集合
        /// </summary>
        public List<WaitPayML> getWaitPayList(WaitPayML entity, PageInfo pageinfo)
        {
            List<WaitPayML> returnValue = new List<WaitPayML>();
            try
            {

                string fields = "*";
                string tablename = "WaitPay";
                // WHERE 1=1 lets the optional cPOrderCode filter be appended with a leading "and".
                string where = " WHERE 1=1 ";
                // Pages are cut in cPOrderCode order, so this column decides which rows fall on
                // each page.
                string order = "cPOrderCode";


                // This condition must match the one before AddInParameter below, so the
                // placeholder and its value appear together or not at all.
                if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
                {
                    where += " and  cPOrderCode = @cPOrderCode ";
                }
                // Example: PageSize 10 and PageIndex 2 give TOP 10 with RowNumber > 10*(2-1) = 10,
                // which is rows 11 to 20. A null pageinfo throws here and yields an empty list
                // after logging.
                string strSqlString = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", new object[] { pageinfo.PageSize, fields, order, tablename, where, pageinfo.PageIndex });
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strSqlString);


                if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                }

                // The using block closes the reader even if a row fails to map.
                using (IDataReader reader = this.DbObject.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        WaitPayML mymodel = new WaitPayML();
                        mymodel.cPOrderCode = DbFieldHelper.GetString(reader, "cPOrderCode");
                        mymodel.cConsigneePhone = DbFieldHelper.GetString(reader, "cConsigneePhone");
                        // dDate is read back with GetDateTime, while the create and update methods
                        // treat DateTime.MinValue as "no date".
                        mymodel.dDate = DbFieldHelper.GetDateTime(reader, "dDate");
                        mymodel.cWorker = DbFieldHelper.GetString(reader, "cWorker");
                        mymodel.cRemark = DbFieldHelper.GetString(reader, "cRemark");
                        mymodel.bWaitPay = DbFieldHelper.GetInt(reader, "bWaitPay");
                        returnValue.Add(mymodel);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("回付回单 ", "获取回付回单分类列表", ex.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// 查询回付回单实体类
        /// </summary>
        public WaitPayML getWaitPayDetail(WaitPayML entity)
        {
            // A blank entity is returned when nothing matches or an error is logged, never null.
            WaitPayML returnValue = new WaitPayML();
            try
            {

                string fields = " *";
                string tablename = "WaitPay";
                string where = " WHERE 1=1";


                // Without a cPOrderCode there is no filter, so TOP 1 returns whichever row the
                // server yields first.
                if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
                {
                    where += " and  cPOrderCode = @cPOrderCode ";
                }
                // NOLOCK lets the read skip waiting on locks, so the row may include changes that
                // have not been committed.
                string strSqlString = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields, tablename, where);
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strSqlString);

                //参数加载及赋值  
                if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                }

                using (IDataReader reader = this.DbObject.ExecuteReader(dbCommand))
                {
                    // Runs at most once because of TOP 1, and fills the preallocated entity.
                    while (reader.Read())
                    {
                        returnValue.cPOrderCode = DbFieldHelper.GetString(reader, "cPOrderCode");
                        returnValue.cConsigneePhone = DbFieldHelper.GetString(reader, "cConsigneePhone");
                        returnValue.dDate = DbFieldHelper.GetDateTime(reader, "dDate");
                        returnValue.cWorker = DbFieldHelper.GetString(reader, "cWorker");
                        returnValue.cRemark = DbFieldHelper.GetString(reader, "cRemark");
                        returnValue.bWaitPay = DbFieldHelper.GetInt(reader, "bWaitPay");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("回付回单 ", "获取回付回单", ex.Message);
            }
            return returnValue;
        }
        #region 统计相关数量

        /// <summary>
        /// The where text is appended as given, including its own WHERE keyword. Errors are not
        /// caught here and reach the caller.
        /// </summary>
        public int getCounts(string where)
        {
            int returnValue = 0;
            string strSqlString = string.Format("select COUNT(0) as counts from WaitPay  {0}", where);
            DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strSqlString);
            returnValue = Convert.ToInt32(this.DbObject.ExecuteScalar(dbCommand));

            return returnValue;
        }
        #endregion
    }
}
