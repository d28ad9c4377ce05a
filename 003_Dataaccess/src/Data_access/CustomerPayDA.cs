/*
 * Reads and writes customer payment records in a SQL Server CustomerPay table, following the same
 * pattern as the customer data class. Inserts and updates call the AddCustomerPay and
 * UpdateCustomerPay stored procedures. Deletes, paged lists, detail reads and counts run SQL text.
 * Every method except getCounts catches exceptions, logs the message and returns false, the list
 * so far, or an empty entity. Records are matched by the exact cCusPayCode.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Model;
using DataAccess.Common;
using Model.Common;

namespace Data_access
{
	///<summary>
	/// 客户付款数据操作类
	///</summary>
	public class CustomerPayDA : BaseDataAccess
    {

        #region 构造

        /// <summary>
        /// Hands the connection string to BaseDataAccess; the database object used by every method
        /// comes from the base class.
        /// </summary>
        public CustomerPayDA(string dbConnString)
            : base(dbConnString)
		{
		}

        /// <summary>
        /// Passes an empty string to the base class, so the choice of connection rests with
        /// BaseDataAccess.
        /// </summary>
        public CustomerPayDA()
            : base(string.Empty)
        {
        }

        #endregion
        /// <summary>
		/// 新增客户付款
		/// </summary>
        public bool CreateCustomerPay(CustomerPayML entity)
        {
			// Defaults to false; it becomes true only when AddCustomerPay runs and reports 0.
			bool result = false;
			try
            {
				// Builds the AddCustomerPay call. String fields are skipped only when null, so an
				// empty string is still sent, whereas the customer class skips empty strings too.
				DbCommand dbCommand = DbObject.GetStoredProcCommand("AddCustomerPay");

				// entity itself is never checked, so a null entity throws on this first access and
				// the method logs the error and returns false.
				if (entity.cCusPayCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cCusPayCode", System.Data.DbType.String, entity.cCusPayCode);
                }
                // rPayType, mm and dDate are added unconditionally, so whatever value they hold,
                // including an unset default, reaches the procedure.
                DbObject.AddInParameter(dbCommand, "@rPayType", System.Data.DbType.Int32, entity.rPayType);
                if (entity.cCusCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cCusCode", System.Data.DbType.String, entity.cCusCode);
                }
                if (entity.cCusName != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cCusName", System.Data.DbType.String, entity.cCusName);
                }
                DbObject.AddInParameter(dbCommand, "@mm", System.Data.DbType.Decimal, entity.mm);
                if (entity.cProNot != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cProNot", System.Data.DbType.String, entity.cProNot);
                }
                if (entity.cMen != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cMen", System.Data.DbType.String, entity.cMen);
                }
                DbObject.AddInParameter(dbCommand, "@dDate", System.Data.DbType.DateTime, entity.dDate);
                if (entity.cPOrderCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPOrderCode", System.Data.DbType.String, entity.cPOrderCode);
                }
                if (entity.cPayRemark != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPayRemark", System.Data.DbType.String, entity.cPayRemark);
                }
                // Maps the return value so that only 0 gives true: a return of 1 becomes 0, and 0
                // != 0 is false.
                result = (ExecuteReturnValue(dbCommand) != 0 ? 0 : 1) != 0;
            }
			catch (Exception ex)
            {
                // Only the message is logged and the exception is swallowed, leaving result false.
                PublicExe.createErrorLog("客户付款", "新增客户付款 ", ex.Message);
            }
            return result;
        }
         
        /// <summary>
        /// 修改客户付款
        /// </summary>
        public bool updateCustomerPay(CustomerPayML entity)
        {
            bool result = false;
            try
            {
                // Same parameter rules as CreateCustomerPay, applied to the UpdateCustomerPay
                // procedure.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("UpdateCustomerPay");

				// A null entity throws here, because entity is dereferenced before any check.
				if (entity.cCusPayCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cCusPayCode", System.Data.DbType.String, entity.cCusPayCode);
                }
                DbObject.AddInParameter(dbCommand, "@rPayType", System.Data.DbType.Int32, entity.rPayType);
                if (entity.cCusCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cCusCode", System.Data.DbType.String, entity.cCusCode);
                }
                if (entity.cCusName != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cCusName", System.Data.DbType.String, entity.cCusName);
                }
                DbObject.AddInParameter(dbCommand, "@mm", System.Data.DbType.Decimal, entity.mm);
                if (entity.cProNot != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cProNot", System.Data.DbType.String, entity.cProNot);
                }
                if (entity.cMen != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cMen", System.Data.DbType.String, entity.cMen);
                }
                DbObject.AddInParameter(dbCommand, "@dDate", System.Data.DbType.DateTime, entity.dDate);
                if (entity.cPOrderCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPOrderCode", System.Data.DbType.String, entity.cPOrderCode);
                }
                if (entity.cPayRemark != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPayRemark", System.Data.DbType.String, entity.cPayRemark);
                }
                // True only when ExecuteReturnValue returns 0.
                result = (ExecuteReturnValue(dbCommand) != 0 ? 0 : 1) != 0;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("客户付款", "修改客户付款 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 删除客户付款
        /// </summary>
        public bool DeleteCustomerPay(CustomerPayML entity)
        {
            bool result = false;
            try
            {
                // Deletes by exact cCusPayCode match with SQL text rather than a procedure.
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand("delete from CustomerPay where cCusPayCode=@cCusPayCode");
                // A null entity throws here, and the method returns false after logging.
                DbObject.AddInParameter(sqlStringCommand, "@cCusPayCode", System.Data.DbType.String, entity.cCusPayCode);
                // True only when ExecuteReturnValue returns 0, as in the create and update
                // methods.
                result = (ExecuteReturnValue(sqlStringCommand) != 0 ? 0 : 1) != 0;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("客户付款", "删除客户付款 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 客户付款 分类列表
        /// </summary>  
        public List<CustomerPayML> getCustomerPayList(CustomerPayML entity, PageInfo pageinfo)
        {
            // Starts empty and is returned as is, possibly partly filled, if the query throws.
            List<CustomerPayML> resylis = new List<CustomerPayML>();
            try
            {
                string content = "*";
                string table = "CustomerPay";
                // The only filter is an exact match on cCusPayCode; there is no prefix match and
                // no caller-supplied WHERE string.
                string where = " WHERE 1=1 ";
                var orderby = "cCusPayCode";
                if (entity != null && !string.IsNullOrEmpty(entity.cCusPayCode))
                {
                    where += " and  cCusPayCode = @cCusPayCode ";
                }
                
                // Same ROW_NUMBER paging as the customer list, ordered by cCusPayCode with a
                // 1-based PageIndex: PageSize 20 and PageIndex 2 keep RowNumber 21 to 40. A null
                // pageinfo throws and returns the empty list.
                string sqlCmd = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, content, orderby, table, where, pageinfo.PageIndex);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlCmd);
                // Bound under the same condition that added @cCusPayCode to the SQL, so the
                // placeholder and the parameter stay paired.
                if (entity != null && !string.IsNullOrEmpty(entity.cCusPayCode))
                {
              	 	DbObject.AddInParameter(dbCommand, "@cCusPayCode", System.Data.DbType.String, entity.cCusPayCode);
        		}
                // The using block disposes the reader even if mapping a row throws.
                using (IDataReader dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        CustomerPayML listEntity = new CustomerPayML();
                        listEntity.cCusPayCode = DbFieldHelper.GetString(dataReader, "cCusPayCode");
                        // The numeric and date columns are read with the typed helpers GetInt,
                        // GetDecimal and GetDateTime instead of GetString.
                        listEntity.rPayType = DbFieldHelper.GetInt(dataReader, "rPayType");
                        listEntity.cCusCode = DbFieldHelper.GetString(dataReader, "cCusCode");
                        listEntity.cCusName = DbFieldHelper.GetString(dataReader, "cCusName");
                        listEntity.mm = DbFieldHelper.GetDecimal(dataReader, "mm");
                        listEntity.cProNot = DbFieldHelper.GetString(dataReader, "cProNot");
                        listEntity.cMen = DbFieldHelper.GetString(dataReader, "cMen");
                        listEntity.dDate = DbFieldHelper.GetDateTime(dataReader, "dDate");
                        listEntity.cPOrderCode = DbFieldHelper.GetString(dataReader, "cPOrderCode");
                        listEntity.cPayRemark = DbFieldHelper.GetString(dataReader, "cPayRemark");
                        resylis.Add(listEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("客户付款", "获取客户付款分类列表 ", ex.Message);
            }
            return resylis;
        }

        /// <summary>
        /// 客户付款分类 详情
        /// </summary>
        public CustomerPayML getCustomerPayDetail(CustomerPayML entity)
        {
            // Always returned, so no match or a failed query yields an empty entity rather than
            // null.
            CustomerPayML detailEntity = new CustomerPayML();
            try
            {
                string content = " *";
                string table = "CustomerPay";
                string where = " WHERE 1=1";
                // With no cCusPayCode, no condition is added and TOP 1 returns an unordered first
                // row.
                if (entity != null && !string.IsNullOrEmpty(entity.cCusPayCode))
                {
                    where += " and  cCusPayCode = @cCusPayCode ";
                }
                // WITH (NOLOCK) avoids shared locks, so the row read may include uncommitted
                // changes.
                string sqlStr = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", content, table, where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);
                if (entity != null && !string.IsNullOrEmpty(entity.cCusPayCode))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusPayCode", DbType.String, entity.cCusPayCode);
                }
                using (IDataReader dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    // TOP 1 allows at most one pass, which copies the row into detailEntity.
                    while (dataReader.Read())
                    {
                        detailEntity.cCusPayCode = DbFieldHelper.GetString(dataReader, "cCusPayCode");
                        detailEntity.rPayType = DbFieldHelper.GetInt(dataReader, "rPayType");
                        detailEntity.cCusCode = DbFieldHelper.GetString(dataReader, "cCusCode");
                        detailEntity.cCusName = DbFieldHelper.GetString(dataReader, "cCusName");
                        detailEntity.mm = DbFieldHelper.GetDecimal(dataReader, "mm");
                        detailEntity.cProNot = DbFieldHelper.GetString(dataReader, "cProNot");
                        detailEntity.cMen = DbFieldHelper.GetString(dataReader, "cMen");
                        detailEntity.dDate = DbFieldHelper.GetDateTime(dataReader, "dDate");
                        detailEntity.cPOrderCode = DbFieldHelper.GetString(dataReader, "cPOrderCode");
                        detailEntity.cPayRemark = DbFieldHelper.GetString(dataReader, "cPayRemark");

                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("客户付款", "获取客户付款 ", ex.Message);
            }
            return detailEntity;
        }


        /// <summary>
        /// 得到分页总数
        /// </summary>
        public int getCounts(string where)
        {
            int count = 0;
            // where is inserted verbatim after the table name, so it must be empty or begin with
            // WHERE.
            string sqlStr = string.Format("select COUNT(0) as counts from CustomerPay  {0}", where);
            DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);
            // There is no try/catch here, so database errors reach the caller. The COUNT scalar is
            // converted to int.
            count = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));
            return count;
        }

    }
}
