/*
 * Stores and reads the bank table as bankML objects through the DbObject members inherited from
 * BaseDataAccess. Create and update run the Addbank and Updatebank procedures and always send all
 * six fields, with no null or zero skipping. Delete and detail match on cBCode, and the list pages
 * the table ordered by cBCode. Every method except getCounts logs exceptions through
 * PublicExe.createErrorLog and returns a default value.
 */
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using DataAccess.Common;

namespace Data_access
{
    public class bankDA : BaseDataAccess
    {
        public bankDA(string dbConnString)
            : base(dbConnString)
        {

        }

        public bankDA()
            : base(string.Empty)
        {
        }

        #region 新增银行档案

        /// <summary>
        /// 新增银行档案
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Createbank(bankML entity)
        {
            bool isSuccess = false;


            try
            {

                // Unlike the other tables' create methods, every field is added unconditionally,
                // so null strings and zero numbers are passed through to AddInParameter as well.
                DbCommand cmd = DbObject.GetStoredProcCommand("Addbank");

                DbObject.AddInParameter(cmd, "@cBCode", DbType.String, entity.cBCode);

                DbObject.AddInParameter(cmd, "@cBAccount", DbType.String, entity.cBAccount);

                DbObject.AddInParameter(cmd, "@cAccName", DbType.String, entity.cAccName);

                DbObject.AddInParameter(cmd, "@cBankCode", DbType.String, entity.cBankCode);

                DbObject.AddInParameter(cmd, "@comAndper", DbType.String, entity.comAndper);

                // bankAccount is sent and read back as a 32-bit integer.
                DbObject.AddInParameter(cmd, "@bankAccount", DbType.Int32, entity.bankAccount);


                // True only when ExecuteReturnValue returns 0. An exception, including one from a
                // null entity, ends as false after logging.
                isSuccess = (ExecuteReturnValue(cmd) == 0) ? true : false;

            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("银行档案", "新增银行档案 ", ex.Message);
            }
            return isSuccess;
        }

        #endregion

        #region 修改银行档案

        /// <summary>
        /// 修改银行档案
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updatebank(bankML entity)
        {
            bool isSuccess = false;



            try
            {
                // Sends the same six parameters as Createbank; only the procedure name differs.
                DbCommand cmd = DbObject.GetStoredProcCommand("Updatebank");

                DbObject.AddInParameter(cmd, "@cBCode", DbType.String, entity.cBCode);

                DbObject.AddInParameter(cmd, "@cBAccount", DbType.String, entity.cBAccount);

                DbObject.AddInParameter(cmd, "@cAccName", DbType.String, entity.cAccName);

                DbObject.AddInParameter(cmd, "@cBankCode", DbType.String, entity.cBankCode);

                DbObject.AddInParameter(cmd, "@comAndper", DbType.String, entity.comAndper);

                DbObject.AddInParameter(cmd, "@bankAccount", DbType.Int32, entity.bankAccount);


                isSuccess = (ExecuteReturnValue(cmd) == 0) ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("银行档案", "修改银行档案 ", ex.Message);
            }
            return isSuccess;
        }

        #endregion

        #region 删除银行档案

        /// <summary>
        /// 删除银行档案
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Deletebank(bankML entity)
        {
            bool isSuccess = false;


            try
            {
                // Every row with a matching cBCode is deleted.
                DbCommand cmd = DbObject.GetSqlStringCommand("delete from bank where cBCode=@cBCode");

// A null entity throws here; the method catches it, logs it and returns false.
DbObject.AddInParameter(cmd, "@cBCode", DbType.String, entity.cBCode);

                isSuccess = (ExecuteReturnValue(cmd) == 0) ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("银行档案", "删除银行档案 ", ex.Message);
            }
            return isSuccess;
        }
        #endregion

        #region  获取银行档案列表

        /// <summary>
        ///  获取银行档案列表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public List<bankML> getbankList(bankML entity, PageInfo pageinfo)
        {

            List<bankML > list = new List<bankML>();
            try
            {

                string attrs = "*";


                string tbname = "bank";


                string where = " WHERE 1=1 ";
                // Ascending cBCode order is text order, so "10" sorts before "9".
                string orderby = "cBCode";
                if (entity != null)
                {

                    // A non-empty cBCode narrows the page to matching rows. Otherwise every row is
                    // paged.
                    if (!string.IsNullOrEmpty(entity.cBCode))
                    {
                        where += " and  cBCode = @cBCode ";
                    }
                }






                // Example: PageSize 15 and PageIndex 4 give RowNumber > 15*(4-1) = 45 with TOP 15,
                // which is rows 46 to 60.
                string sqlStr = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, attrs, orderby, tbname, where, pageinfo.PageIndex);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);
                // This mirrors the filter test above, so the command has the @cBCode parameter
                // exactly when the SQL uses it.
                if (entity != null)
                {

                    if (!string.IsNullOrEmpty(entity.cBCode))
                    {
                        DbObject.AddInParameter(dbCommand, "@cBCode", DbType.String, entity.cBCode);
                    }
                }

                using (IDataReader dr = DbObject.ExecuteReader(dbCommand))
                {

                    while (dr.Read())
                    {
                        bankML rowInfo = new bankML();
                        rowInfo.cBCode = DbFieldHelper.GetString(dr, "cBCode");
                        rowInfo.cBAccount = DbFieldHelper.GetString(dr, "cBAccount");
                        rowInfo.cAccName = DbFieldHelper.GetString(dr, "cAccName");
                        rowInfo.cBankCode = DbFieldHelper.GetString(dr, "cBankCode");
                        rowInfo.comAndper = DbFieldHelper.GetString(dr, "comAndper");
                        rowInfo.bankAccount = DbFieldHelper.GetInt(dr, "bankAccount");

                        list.Add(rowInfo);
                    }
                }


            }
            catch (Exception ex)
            {
                // The list lives outside the try, so an error can return the rows mapped before
                // it.
                PublicExe.createErrorLog("银行档案", "获取银行档案分类列表 ", ex.Message);

            }
            return list;
        }

        #endregion

        #region  获取银行档案信息

        /// <summary>
        ///  获取银行档案信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bankML getbankDetail(bankML entity)
        {
            bankML rowInfo = new bankML();
            try
            {

                string attrs = " *";


                string tbname = "bank";


                // Without a cBCode the clause stays WHERE 1=1, and TOP 1 returns whichever row the
                // server reads first.
                string where = " WHERE 1=1";
                if (entity != null)
                {

                    if (!string.IsNullOrEmpty(entity.cBCode))
                    {
                        where += " and  cBCode = @cBCode ";
                    }
                }






                // WITH (NOLOCK) reads without shared locks and may see uncommitted data.
                string sqlStr = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", attrs, tbname, where);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);
                if (entity != null)
                {

                    if (!string.IsNullOrEmpty(entity.cBCode))
                    {
                        DbObject.AddInParameter(dbCommand, "@cBCode", DbType.String, entity.cBCode);
                    }
                }

                using (IDataReader dr = DbObject.ExecuteReader(dbCommand))
                {

                    // At most one pass because of TOP 1. With no match the fields keep the
                    // defaults of a new bankML.
                    while (dr.Read())
                    {
                        rowInfo.cBCode = DbFieldHelper.GetString(dr, "cBCode");
                        rowInfo.cBAccount = DbFieldHelper.GetString(dr, "cBAccount");
                        rowInfo.cAccName = DbFieldHelper.GetString(dr, "cAccName");
                        rowInfo.cBankCode = DbFieldHelper.GetString(dr, "cBankCode");
                        rowInfo.comAndper = DbFieldHelper.GetString(dr, "comAndper");
                        rowInfo.bankAccount = DbFieldHelper.GetInt(dr, "bankAccount");

                    }
                }


            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("银行档案", "获取银行档案 ", ex.Message);

            }
            // Never null; a missing row and a failed query both return a bankML with default
            // fields.
            return rowInfo;
        }
        #endregion

        #region  获取bank表的总数

        /// <summary>
        ///  获取bank表的总数
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string @where)
        {

            int counts = 0;
            // The clause text goes into the SQL unchanged, so it must include WHERE. An empty
            // string counts the whole table.
            string sqlCmd = string.Format("select COUNT(0) as counts from bank  {0}", @where);

            DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlCmd);

            // This call has no try/catch, so any database error propagates to the caller.
            counts = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));


            return counts;
        }
        #endregion
    }
}
