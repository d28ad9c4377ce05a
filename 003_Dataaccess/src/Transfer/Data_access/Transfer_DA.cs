/*
 * Reads, inserts, updates, deletes and counts rows of the Transfer table as Transfer_Model
 * objects, using the DbObject and ExecuteReturnValue members inherited from BaseDataAccess.
 * GetTransferList and GetCounts take a filter string from the caller and splice it into the SQL
 * text. The write methods pass every value as a typed parameter. Each method builds and runs its
 * own command, so calls share no state and need no order. On failure, GetTransferList and
 * DeleteTransfer rethrow, SaveTransfer, UpdateTransfer and GetCounts return -1, and updatePro logs
 * the message and returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DataAccess.Common;
using Model;
using System.Text;
namespace Data_access
{
    /// <summary>
    /// The column-to-property mapping appears three times, in GetTransferList, SaveTransfer and
    /// UpdateTransfer. A new Transfer column must be added in all three places and kept in the same
    /// parameter names.
    /// </summary>
    public class Transfer_DA : DataAccess.Common.BaseDataAccess
    {
        /// <summary>
        /// Hands the connection string to BaseDataAccess, which supplies DbObject for every query
        /// below.
        /// </summary>
        public Transfer_DA(string dbConnString)
            : base(dbConnString)
        {
        }
        /// <summary>
        /// Passes an empty string to the base constructor; which connection that gives is decided
        /// inside BaseDataAccess.
        /// </summary>
        public Transfer_DA()
            : base(string.Empty)
        {
        }
        /// <summary>
        ///获取 
        /// </summary>
        /// <returns></returns>
        public  List<Transfer_Model> GetTransferList(string where)
        {
            List<Transfer_Model> list = new List<Transfer_Model>();
            try
            {
                // The where text goes in as-is between the table name and ORDER BY. It must be
                // either empty or a whole clause, for example "where istate=0". Rows come back
                // with the highest ID first.
                string sql = string.Format(@"select * from Transfer  {0}   order by ID desc  ", where);
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sql);

                // The using block disposes the reader even when a field read throws partway
                // through the loop.
                using (IDataReader dr = this.DbObject.ExecuteReader(dbCommand))
                {
                    while (dr.Read())
                    {
                        // One model per row. Each column is read by name through DbFieldHelper, so
                        // the SELECT * result must contain every column listed here.
                        Transfer_Model m = new Transfer_Model();
                        m.ID = DbFieldHelper.GetInt(dr, "ID");
                        m.cPOrderCode = DbFieldHelper.GetString(dr, "cPOrderCode");
                        m.dTransferDate = DbFieldHelper.GetDateTime(dr, "dTransferDate");
                        m.cTransferCode = DbFieldHelper.GetString(dr, "cTransferCode");
                        m.mTransfer = DbFieldHelper.GetDecimal(dr, "mTransfer");
                        m.cTransferDot = DbFieldHelper.GetString(dr, "cTransferDot");
                        m.cTransferNumber = DbFieldHelper.GetString(dr, "cTransferNumber");
                        m.bTransferReturn = DbFieldHelper.GetBoolean(dr, "bTransferReturn");
                        m.cTransferSendWorker = DbFieldHelper.GetString(dr, "cTransferSendWorker");
                        m.ctsPhone = DbFieldHelper.GetString(dr, "ctsPhone");
                        m.ctsdMan = DbFieldHelper.GetString(dr, "ctsdMan");
                        m.ctsdPhone = DbFieldHelper.GetString(dr, "ctsdPhone");
                        m.ctsType = DbFieldHelper.GetInt(dr, "ctsType");
                        m.ctsCheckOut=DbFieldHelper.GetBoolean(dr, "ctsCheckOut");
                        m.ctsRemark=DbFieldHelper.GetString(dr, "ctsRemark");
                        m.ctsDealMan=DbFieldHelper.GetString(dr, "ctsDealMan");
                        m.istate = DbFieldHelper.GetInt(dr, "istate");
                        list.Add(m);
                    }
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace, so the caller
                // sees the database error.
                throw;
            }

            // An empty list means no row matched the filter. Errors never reach this line, because
            // they are rethrown above.
            return list;
        }


        /// <summary>
        /// 保存 
        /// </summary>
        /// <returns></returns>
        public  int SaveTransfer(Transfer_Model entity)
        {
            int intReturn = -1;
            try
            {
                // ID is not in the column list, so its value for the new row is left to the
                // database.
                string sql = string.Format(@"insert into Transfer(cPOrderCode,dTransferDate,cTransferCode,mTransfer,cTransferDot,cTransferNumber,bTransferReturn,cTransferSendWorker,ctsPhone,ctsdMan,ctsdPhone,ctsType,ctsCheckOut,ctsRemark,ctsDealMan,istate)values(@cPOrderCode,@dTransferDate,@cTransferCode,@mTransfer,@cTransferDot,@cTransferNumber,@bTransferReturn,@cTransferSendWorker,@ctsPhone,@ctsdMan,@ctsdPhone,@ctsType,@ctsCheckOut,@ctsRemark,@ctsDealMan,@istate)");

                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sql);
                this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                this.DbObject.AddInParameter(dbCommand, "@dTransferDate", DbType.DateTime, entity.dTransferDate);
                this.DbObject.AddInParameter(dbCommand, "@cTransferCode", DbType.String, entity.cTransferCode);
                this.DbObject.AddInParameter(dbCommand, "@mTransfer", DbType.Decimal, entity.mTransfer);
                this.DbObject.AddInParameter(dbCommand, "@cTransferDot", DbType.String, entity.cTransferDot);
                this.DbObject.AddInParameter(dbCommand, "@cTransferNumber", DbType.String, entity.cTransferNumber);
                this.DbObject.AddInParameter(dbCommand, "@bTransferReturn", DbType.Boolean, entity.bTransferReturn);
                this.DbObject.AddInParameter(dbCommand, "@cTransferSendWorker", DbType.String, entity.cTransferSendWorker);
                this.DbObject.AddInParameter(dbCommand, "@ctsPhone", DbType.String, entity.ctsPhone);
                this.DbObject.AddInParameter(dbCommand, "@ctsdMan", DbType.String, entity.ctsdMan);
                this.DbObject.AddInParameter(dbCommand, "@ctsdPhone", DbType.String, entity.ctsdPhone);
                this.DbObject.AddInParameter(dbCommand, "@ctsType", DbType.Int32, entity.ctsType);
                this.DbObject.AddInParameter(dbCommand, "@ctsCheckOut", DbType.Boolean, entity.ctsCheckOut);
                this.DbObject.AddInParameter(dbCommand, "@ctsRemark", DbType.String, entity.ctsRemark);
                this.DbObject.AddInParameter(dbCommand, "@ctsDealMan", DbType.String, entity.ctsDealMan);
                // A new row always starts with istate 0, whatever entity.istate holds.
                this.DbObject.AddInParameter(dbCommand, "@istate", DbType.Int32, 0);
                // Whatever ExecuteReturnValue gives back is returned unchanged to the caller.
                intReturn = this.ExecuteReturnValue(dbCommand);
            }
            catch (Exception)
            {
            }
            // Stays -1 only if an exception was thrown before the assignment, because the catch
            // block is empty.
            return intReturn;
        }
        /// <summary>
        /// Removes the row whose ID matches. No result is reported back, and exceptions propagate
        /// to the caller.
        /// </summary>
        public  void DeleteTransfer(int ID)
        {
            try
            {
                string sql = string.Format(@"delete from Transfer where ID=@ID");
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sql);
                this.DbObject.AddInParameter(dbCommand, "@ID", DbType.Int32, ID);
                int count = this.ExecuteReturnValue(dbCommand);
            }
            catch (Exception)
            {
                throw;
            }
            
        }
        


        /// <summary>
        /// 更新 
        /// </summary>
        /// <returns></returns>
        public  int UpdateTransfer(Transfer_Model entity)
        {
            int intReturn = -1;
            try
            {
                // Every column is overwritten, istate included. The entity should therefore be
                // fully populated, for example as loaded by GetTransferList. A property left at
                // its default replaces the stored value.
                string sql = string.Format(@"update Transfer set cPOrderCode=@cPOrderCode,dTransferDate=@dTransferDate,cTransferCode=@cTransferCode,mTransfer=@mTransfer,cTransferDot=@cTransferDot,cTransferNumber=@cTransferNumber,bTransferReturn=@bTransferReturn,cTransferSendWorker=@cTransferSendWorker,ctsPhone=@ctsPhone,ctsdMan=@ctsdMan,ctsdPhone=@ctsdPhone,ctsType=@ctsType,ctsCheckOut=@ctsCheckOut,ctsRemark=@ctsRemark,ctsDealMan=@ctsDealMan,istate=@istate  where ID = @ID");

                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sql);
                // ID only picks the row. An ID of 0, or one that does not exist, matches nothing.
                this.DbObject.AddInParameter(dbCommand, "@ID", DbType.Int32, entity.ID);
                this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                this.DbObject.AddInParameter(dbCommand, "@dTransferDate", DbType.DateTime, entity.dTransferDate);
                this.DbObject.AddInParameter(dbCommand, "@cTransferCode", DbType.String, entity.cTransferCode);
                this.DbObject.AddInParameter(dbCommand, "@mTransfer", DbType.Decimal, entity.mTransfer);
                this.DbObject.AddInParameter(dbCommand, "@cTransferDot", DbType.String, entity.cTransferDot);
                this.DbObject.AddInParameter(dbCommand, "@cTransferNumber", DbType.String, entity.cTransferNumber);
                this.DbObject.AddInParameter(dbCommand, "@bTransferReturn", DbType.Boolean, entity.bTransferReturn);
                this.DbObject.AddInParameter(dbCommand, "@cTransferSendWorker", DbType.String, entity.cTransferSendWorker);
                this.DbObject.AddInParameter(dbCommand, "@ctsPhone", DbType.String, entity.ctsPhone);
                this.DbObject.AddInParameter(dbCommand, "@ctsdMan", DbType.String, entity.ctsdMan);
                this.DbObject.AddInParameter(dbCommand, "@ctsdPhone", DbType.String, entity.ctsdPhone);
                this.DbObject.AddInParameter(dbCommand, "@ctsType", DbType.Int32, entity.ctsType);
                this.DbObject.AddInParameter(dbCommand, "@ctsCheckOut", DbType.Boolean, entity.ctsCheckOut);
                this.DbObject.AddInParameter(dbCommand, "@ctsRemark", DbType.String, entity.ctsRemark);
                this.DbObject.AddInParameter(dbCommand, "@ctsDealMan", DbType.String, entity.ctsDealMan);
                this.DbObject.AddInParameter(dbCommand, "@istate", DbType.Int32, entity.istate);

                intReturn = this.ExecuteReturnValue(dbCommand);
            }
            catch (Exception)
            {
            }
            // -1 here means an exception occurred, since the catch block is empty.
            return intReturn;
        }
        /// <summary>
        /// 统计
        /// </summary>
        /// <returns></returns>
        public int GetCounts(string where)
        {
            try
            {
                // Follows the same where rule as GetTransferList. The scalar is the number of
                // matching rows, converted to int.
                string sql = string.Format(@"select count(*) as counts from Transfer {0}", where);
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sql);
                int rt = Convert.ToInt32(this.DbObject.ExecuteScalar(dbCommand));
                return rt;
            }
            catch
            {
            }
            // Reached only after an exception, so -1 can be told apart from a real count of 0.
            return -1;
        }
        /// <summary>
        /// Sets one column, named by pro, to vvalue for the row whose ID matches. Both the value
        /// and the ID arrive as strings.
        /// </summary>
        public bool updatePro(string pro, string vvalue, string ID)
        {
            bool rt = false;
            try
            {
                // Doubling each ] keeps the name inside a single bracketed identifier. For
                // example, pro "a]b" becomes [a]]b].
                string sql = string.Format(@"update Transfer set [{0}]=@vvalue where ID=@ID", pro.Replace("]", "]]"));
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sql);
                this.DbObject.AddInParameter(dbCommand, "@vvalue", DbType.String, vvalue);
                this.DbObject.AddInParameter(dbCommand, "@ID", DbType.String, ID);
                // true only when ExecuteReturnValue returns 0; any other value gives false.
                rt = this.ExecuteReturnValue(dbCommand)==0? true:false;
            }
            catch(Exception ex)
            {
                // The message is logged under fixed labels, and the method then returns false.
                PublicExe.createErrorLog("转运修改属性", "转运修改属性 ", ex.Message);
            }
            return rt;
        }
    
    }
}
