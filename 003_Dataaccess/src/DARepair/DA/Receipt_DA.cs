/*
 * Reads, counts, inserts, updates and deletes rows of the Receipt table through the DbObject
 * helper that BaseDataAccess supplies. The readers build one Receipt_Model per row by column name.
 * The writers copy a model back into named command parameters, so the column lists in
 * GetReceiptList, SaveReceipt and UpdateReceipt must change together. GetReceiptList and the two
 * delete methods rethrow failures, while SaveReceipt, UpdateReceipt and GetCounts turn any
 * exception into a result of -1. Every date the writers send is clamped so that an unset DateTime
 * can be stored.
 */
using DataAccess.Common;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Data_access
{
    /// <summary>
    /// Both constructors hand a connection string to BaseDataAccess: either the caller's string or
    /// string.Empty. What an empty string leads to is decided in the base class.
    /// </summary>
    public class Receipt_DA : BaseDataAccess
    {
        #region Construction and Destruction
        /// <summary>
        /// Instantiate a new data access object
        /// </summary>
        public Receipt_DA(string dbConnString)
            : base(dbConnString)
        {

        }

        /// <summary>
        /// Instantiate a new data access object
        /// </summary>
        public Receipt_DA()
            : base(string.Empty)
        {

        }
        #endregion

        /// <summary>
        /// 收款方式
        /// </summary>
        /// <returns></returns>
        public List<Receipt_Model> GetReceiptList(string @where)
        {

            // Rows are added in reader order, so a filter that matches nothing gives an empty
            // list, not null.
            List<Receipt_Model> list = new List<Receipt_Model>();
            try
            {
                // The where argument is pasted in verbatim between the table name and ORDER BY, so
                // it must carry its own WHERE keyword or be empty. For example, "where BeSign=1"
                // gives "select * from Receipt where BeSign=1 order by ID desc", and an empty
                // string returns every row, highest ID first.
                string cmdText = string.Format(@"select * from Receipt  {0}   order by ID desc  ", @where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(cmdText);
                // The using block closes the reader even when a field read throws partway through
                // the loop.
                using (IDataReader dr = DbObject.ExecuteReader(dbCommand))
                {
                    while (dr.Read())
                    {
                        Receipt_Model model = new Receipt_Model();
                        // Fields are read by column name through DbFieldHelper, so the column
                        // order of select * doesn't matter. A column renamed in the table must
                        // also be renamed here.
                        model.ID = DbFieldHelper.GetInt(dr, "ID");
                        model.POrderCode = DbFieldHelper.GetString(dr, "POrderCode");
                        model.DealDot = DbFieldHelper.GetString(dr, "DealDot");
                        model.BillSignMan = DbFieldHelper.GetString(dr, "BillSignMan");
                        model.SignDate = DbFieldHelper.GetDateTime(dr, "SignDate");
                        model.BeSign = DbFieldHelper.GetBoolean(dr, "BeSign");
                        model.HdSignMan = DbFieldHelper.GetString(dr, "HdSignMan");
                        model.HdDealDot = DbFieldHelper.GetString(dr, "HdDealDot");
                        model.HdSignDate = DbFieldHelper.GetDateTime(dr, "HdSignDate");
                        model.HdState = DbFieldHelper.GetBoolean(dr, "HdState");
                        model.SendMan = DbFieldHelper.GetString(dr, "SendMan");
                        model.SendDot = DbFieldHelper.GetString(dr, "SendDot");
                        model.SendDate = DbFieldHelper.GetDateTime(dr, "SendDate");
                        model.SendRemark = DbFieldHelper.GetString(dr, "SendRemark");
                        model.BackMan = DbFieldHelper.GetString(dr, "BackMan");
                        model.BackDot = DbFieldHelper.GetString(dr, "BackDot");
                        model.BackDate = DbFieldHelper.GetDateTime(dr, "BackDate");
                        model.BackState = DbFieldHelper.GetBoolean(dr, "BackState");
                        model.GiveMan = DbFieldHelper.GetString(dr, "GiveMan");
                        model.GiveDot = DbFieldHelper.GetString(dr, "GiveDot");
                        model.GiveDate = DbFieldHelper.GetDateTime(dr, "GiveDate");
                        model.GiveState = DbFieldHelper.GetBoolean(dr, "GiveState");
                        model.GiveRemark = DbFieldHelper.GetString(dr, "GiveRemark");
                        model.receiptState = DbFieldHelper.GetInt(dr, "receiptState");
                        model.cReturnAsk = DbFieldHelper.GetString(dr, "cReturnAsk");
                        model.iReturnNumber = DbFieldHelper.GetInt(dr, "iReturnNumber");
                        model.mhdf = DbFieldHelper.GetDecimal(dr, "mhdf");
                        list.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {
                // The bare throw rethrows with the original stack trace, so the caller sees the
                // database error itself and no list is returned.
                throw;
            }
            finally
            {

            }

            return list;
        }
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int SaveReceipt(Receipt_Model entity)
        {
            // ret stays -1 if an exception occurs, because the catch below leaves it unchanged.
            // Otherwise it holds whatever ExecuteReturnValue reports for the insert.
            int ret = -1;
            try
            {
                // ID and receiptState are not in the column list, so the insert never supplies
                // them, whereas UpdateReceipt does write receiptState. The string has no
                // placeholders, so string.Format returns it unchanged.
                string cmdText = string.Format(@"insert into Receipt(POrderCode,DealDot,BillSignMan,SignDate,BeSign,HdSignMan,HdDealDot,HdSignDate,HdState,SendMan,SendDot,SendDate,SendRemark,BackMan,BackDot,BackDate,BackState,GiveMan,GiveDot,GiveDate,GiveState,GiveRemark,iReturnNumber,cReturnAsk,mhdf)values(@POrderCode,@DealDot,@BillSignMan,@SignDate,@BeSign,@HdSignMan,@HdDealDot,@HdSignDate,@HdState,@SendMan,@SendDot,@SendDate,@SendRemark,@BackMan,@BackDot,@BackDate,@BackState,@GiveMan,@GiveDot,@GiveDate,@GiveState,@GiveRemark,@iReturnNumber,@cReturnAsk,@mhdf)");


                DbCommand dbCommand = DbObject.GetSqlStringCommand(cmdText);

                DbObject.AddInParameter(dbCommand, "@POrderCode", DbType.String, entity.POrderCode);

                DbObject.AddInParameter(dbCommand, "@DealDot", DbType.String, entity.DealDot);

                DbObject.AddInParameter(dbCommand, "@BillSignMan", DbType.String, entity.BillSignMan);

                // DateTime.MinValue lies below the smallest value SqlDateTime can hold, so an
                // unset SignDate is sent as SqlDateTime.MinValue instead, and any other date
                // passes through unchanged. Every date parameter below uses the same clamp.
                DbObject.AddInParameter(dbCommand, "@SignDate", DbType.DateTime, entity.SignDate == DateTime.MinValue ? System.Data.SqlTypes.SqlDateTime.MinValue : entity.SignDate);

                DbObject.AddInParameter(dbCommand, "@BeSign", DbType.Boolean, entity.BeSign);

                DbObject.AddInParameter(dbCommand, "@HdSignMan", DbType.String, entity.HdSignMan);

                DbObject.AddInParameter(dbCommand, "@HdDealDot", DbType.String, entity.HdDealDot);

                DbObject.AddInParameter(dbCommand, "@HdSignDate", DbType.DateTime, entity.HdSignDate == DateTime.MinValue ? System.Data.SqlTypes.SqlDateTime.MinValue : entity.HdSignDate);

                DbObject.AddInParameter(dbCommand, "@HdState", DbType.Boolean, entity.HdState);

                DbObject.AddInParameter(dbCommand, "@SendMan", DbType.String, entity.SendMan);

                DbObject.AddInParameter(dbCommand, "@SendDot", DbType.String, entity.SendDot);

                DbObject.AddInParameter(dbCommand, "@SendDate", DbType.DateTime, entity.SendDate == DateTime.MinValue ? System.Data.SqlTypes.SqlDateTime.MinValue : entity.SendDate);

                DbObject.AddInParameter(dbCommand, "@SendRemark", DbType.String, entity.SendRemark);

                DbObject.AddInParameter(dbCommand, "@BackMan", DbType.String, entity.BackMan);

                DbObject.AddInParameter(dbCommand, "@BackDot", DbType.String, entity.BackDot);

                DbObject.AddInParameter(dbCommand, "@BackDate", DbType.DateTime, entity.BackDate == DateTime.MinValue ? System.Data.SqlTypes.SqlDateTime.MinValue : entity.BackDate);

                DbObject.AddInParameter(dbCommand, "@BackState", DbType.Boolean, entity.BackState);

                DbObject.AddInParameter(dbCommand, "@GiveMan", DbType.String, entity.GiveMan);

                DbObject.AddInParameter(dbCommand, "@GiveDot", DbType.String, entity.GiveDot);

                DbObject.AddInParameter(dbCommand, "@GiveDate", DbType.DateTime, entity.GiveDate == DateTime.MinValue ? System.Data.SqlTypes.SqlDateTime.MinValue : entity.GiveDate);

                DbObject.AddInParameter(dbCommand, "@GiveState", DbType.Boolean, entity.GiveState);

                DbObject.AddInParameter(dbCommand, "@GiveRemark", DbType.String, entity.GiveRemark);

                DbObject.AddInParameter(dbCommand, "@iReturnNumber", DbType.Int32, entity.iReturnNumber);

                DbObject.AddInParameter(dbCommand, "@cReturnAsk", DbType.String, entity.cReturnAsk);

                DbObject.AddInParameter(dbCommand, "@mhdf", DbType.Decimal, entity.mhdf);

                // The command carries 25 parameters, one for each column named in the insert. An
                // error raised while it runs is caught below and leaves the result at -1.
                ret = ExecuteReturnValue(dbCommand);
            }
            catch (Exception ex)
            {

            }

            finally
            {

            }
            return ret;
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="ID"></param>
        public void DeleteReceipt(int ID)
        {
            try
            {
                // Deletes the rows whose ID equals the argument. An ID that matches nothing does
                // not itself raise a database error.
                string cmdText = string.Format(@"delete from Receipt where ID=@ID");

                DbCommand dbCommand = DbObject.GetSqlStringCommand(cmdText);

                DbObject.AddInParameter(dbCommand, "@ID", DbType.Int32, ID);

                int ret = ExecuteReturnValue(dbCommand);
            }
            catch (Exception ex)
            {
                // Errors are rethrown unchanged, so callers of this void method learn of a failure
                // only through the exception.
                throw;

            }

            finally
            {

            }
        }
        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <param name="pcode"></param>
        public void DeleteReceiptByCode(string pcode)
        {
            try
            {
                // Deletes every Receipt row that has this POrderCode, so several receipts sharing
                // one order code are removed together. pcode is bound as a parameter, not pasted
                // into the text.
                string cmdText = string.Format(@"delete from Receipt where POrderCode=@POrderCode");

                DbCommand dbCommand = DbObject.GetSqlStringCommand(cmdText);

                DbObject.AddInParameter(dbCommand, "@POrderCode", DbType.String, pcode);

                int ret = ExecuteReturnValue(dbCommand);
            }
            catch (Exception ex)
            {
                throw;

            }

            finally
            {

            }
        }

        /// <summary>
        /// Update operation
        /// </summary>
        public int UpdateReceipt(Receipt_Model entity)
        {
            // As in SaveReceipt, -1 is returned when an exception occurs.
            int ret = -1;
            try
            {
                // Every listed column, receiptState included, is overwritten from entity, so the
                // caller must pass a fully loaded model. Fields left at their defaults are written
                // as they are, and unset dates become SqlDateTime.MinValue. WHERE ID = @ID picks
                // the row, so an ID that matches nothing updates nothing.
                string cmdText = string.Format(@"update Receipt set POrderCode=@POrderCode,DealDot=@DealDot,BillSignMan=@BillSignMan,SignDate=@SignDate,BeSign=@BeSign,HdSignMan=@HdSignMan,HdDealDot=@HdDealDot,HdSignDate=@HdSignDate,HdState=@HdState,SendMan=@SendMan,SendDot=@SendDot,SendDate=@SendDate,SendRemark=@SendRemark,BackMan=@BackMan,BackDot=@BackDot,BackDate=@BackDate,BackState=@BackState,GiveMan=@GiveMan,GiveDot=@GiveDot,GiveDate=@GiveDate,GiveState=@GiveState,GiveRemark=@GiveRemark,receiptState=@receiptState,iReturnNumber=@iReturnNumber,cReturnAsk=@cReturnAsk,mhdf=@mhdf  where ID = @ID");


                DbCommand dbCommand = DbObject.GetSqlStringCommand(cmdText);
                // entity.ID must hold the stored row's ID, for example one filled in by
                // GetReceiptList.
                DbObject.AddInParameter(dbCommand, "@ID", DbType.Int32, entity.ID);

                DbObject.AddInParameter(dbCommand, "@POrderCode", DbType.String, entity.POrderCode);

                DbObject.AddInParameter(dbCommand, "@DealDot", DbType.String, entity.DealDot);

                DbObject.AddInParameter(dbCommand, "@BillSignMan", DbType.String, entity.BillSignMan);

                DbObject.AddInParameter(dbCommand, "@SignDate", DbType.DateTime, entity.SignDate == DateTime.MinValue ? System.Data.SqlTypes.SqlDateTime.MinValue : entity.SignDate);

                DbObject.AddInParameter(dbCommand, "@BeSign", DbType.Boolean, entity.BeSign);

                DbObject.AddInParameter(dbCommand, "@HdSignMan", DbType.String, entity.HdSignMan);

                DbObject.AddInParameter(dbCommand, "@HdDealDot", DbType.String, entity.HdDealDot);

                DbObject.AddInParameter(dbCommand, "@HdSignDate", DbType.DateTime, entity.HdSignDate == DateTime.MinValue ? System.Data.SqlTypes.SqlDateTime.MinValue : entity.HdSignDate);

                DbObject.AddInParameter(dbCommand, "@HdState", DbType.Boolean, entity.HdState);

                DbObject.AddInParameter(dbCommand, "@SendMan", DbType.String, entity.SendMan);

                DbObject.AddInParameter(dbCommand, "@SendDot", DbType.String, entity.SendDot);

                DbObject.AddInParameter(dbCommand, "@SendDate", DbType.DateTime, entity.SendDate == DateTime.MinValue ? System.Data.SqlTypes.SqlDateTime.MinValue : entity.SendDate);

                DbObject.AddInParameter(dbCommand, "@SendRemark", DbType.String, entity.SendRemark);

                DbObject.AddInParameter(dbCommand, "@BackMan", DbType.String, entity.BackMan);

                DbObject.AddInParameter(dbCommand, "@BackDot", DbType.String, entity.BackDot);

                DbObject.AddInParameter(dbCommand, "@BackDate", DbType.DateTime, entity.BackDate == DateTime.MinValue ? System.Data.SqlTypes.SqlDateTime.MinValue : entity.BackDate);

                DbObject.AddInParameter(dbCommand, "@BackState", DbType.Boolean, entity.BackState);

                DbObject.AddInParameter(dbCommand, "@GiveMan", DbType.String, entity.GiveMan);

                DbObject.AddInParameter(dbCommand, "@GiveDot", DbType.String, entity.GiveDot);

                DbObject.AddInParameter(dbCommand, "@GiveDate", DbType.DateTime, entity.GiveDate == DateTime.MinValue ? System.Data.SqlTypes.SqlDateTime.MinValue : entity.GiveDate);

                DbObject.AddInParameter(dbCommand, "@GiveState", DbType.Boolean, entity.GiveState);

                DbObject.AddInParameter(dbCommand, "@GiveRemark", DbType.String, entity.GiveRemark);

                DbObject.AddInParameter(dbCommand, "@receiptState", DbType.Int32, entity.receiptState);

                DbObject.AddInParameter(dbCommand, "@iReturnNumber", DbType.Int32, entity.iReturnNumber);

                DbObject.AddInParameter(dbCommand, "@cReturnAsk", DbType.String, entity.cReturnAsk);

                DbObject.AddInParameter(dbCommand, "@mhdf", DbType.Decimal, entity.mhdf);


                ret = ExecuteReturnValue(dbCommand);

            }
            catch (Exception ex)
            {

            }

            finally
            {

            }
            return ret;
        }
        /// <summary>
        /// 计算记录条数
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int GetCounts(string where)
        {
            try
            {
                // where is appended verbatim, as in GetReceiptList, so the same filter text, such
                // as "where HdState=0", counts the rows that list call would return.
                string cmdText = string.Format(@"select count(*) as counts from Receipt {0}", @where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(cmdText);
                // count(*) always yields exactly one value, so the result is 0, not an error, when
                // nothing matches.
                int counts = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));
                return counts;
            }
            catch
            {
                // Any failure, including a malformed where, returns -1, which callers must tell
                // apart from a real count of 0 or more.
                return -1;
            }
        }
    }

}
