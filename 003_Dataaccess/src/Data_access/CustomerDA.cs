/*
 * Reads and writes customer records in a SQL Server Customer table, using the database object
 * inherited from BaseDataAccess. Inserts and updates call the AddCustomer and UpdateCustomer
 * stored procedures. Deletes and reads run parameterised SQL text. Each of those methods catches
 * any exception, logs its message through PublicExe.createErrorLog and returns a default: false,
 * the list built so far, or an empty entity. getCustomerList returns one page of rows ordered by
 * cCusCode. getCounts counts the rows for a WHERE clause, so a caller can pass the same clause to
 * both and work out the number of pages.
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
	/// 客户档案数据操作类
	///</summary>
	public class CustomerDA : BaseDataAccess
    {

        #region 构造

        /// <summary>
        /// Hands the connection string to BaseDataAccess; how it turns into the DbObject used below
        /// is up to the base class.
        /// </summary>
        public CustomerDA(string dbConnString)
            : base(dbConnString)
		{
		}

        /// <summary>
        /// Passes an empty string to the base class, so the choice of connection rests with
        /// BaseDataAccess.
        /// </summary>
        public CustomerDA()
            : base(string.Empty)
        {
        }

        #endregion
        /// <summary>
		/// 新增客户档案
		/// </summary>
        public bool CreateCustomer(CustomerML entity)
        {
			// Stays false unless the procedure call completes and reports 0, so an exception
			// anywhere in the try also yields false.
			bool result = false;
			try
            {
				// Builds the AddCustomer procedure call. A parameter is attached only for a field
				// that holds a value, so a null or empty string sends no parameter at all.
				DbCommand dbCommand = DbObject.GetStoredProcCommand("AddCustomer");

                if (entity != null && !string.IsNullOrEmpty(entity.cCusCode))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusCode", System.Data.DbType.String, entity.cCusCode);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusName))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusName", System.Data.DbType.String, entity.cCusName);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusAbbName))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusAbbName", System.Data.DbType.String, entity.cCusAbbName);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusPerson))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusPerson", System.Data.DbType.String, entity.cCusPerson);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cEmail))
                {
                    DbObject.AddInParameter(dbCommand, "@cEmail", System.Data.DbType.String, entity.cEmail);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusPhone))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusPhone", System.Data.DbType.String, entity.cCusPhone);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusHand))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusHand", System.Data.DbType.String, entity.cCusHand);
                }
                // DateTime.MinValue is the default of an unset DateTime, so it is treated as "no
                // creation time" and @dCusCreateDatetime is left out.
                if (entity != null && entity.dCusCreateDatetime != DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCommand, "@dCusCreateDatetime", System.Data.DbType.DateTime, entity.dCusCreateDatetime);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusDefine1))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusDefine1", System.Data.DbType.String, entity.cCusDefine1);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusDefine2))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusDefine2", System.Data.DbType.String, entity.cCusDefine2);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusDefine3))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusDefine3", System.Data.DbType.String, entity.cCusDefine3);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cAddress))
                {
                    DbObject.AddInParameter(dbCommand, "@cAddress", System.Data.DbType.String, entity.cAddress);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cIDs))
                {
                    DbObject.AddInParameter(dbCommand, "@cIDs", System.Data.DbType.String, entity.cIDs);
                }
                // Unlike the fields above, @cUseDot is added with no value check and no guard on
                // entity. A null entity therefore throws here, and the catch logs it and returns
                // false.
                DbObject.AddInParameter(dbCommand, "@cUseDot", System.Data.DbType.String, entity.cUseDot);
                // Maps the procedure's return so that only 0 gives true. A return of 1 becomes (1
                // != 0 ? 0 : 1) = 0, and 0 != 0 is false; a return of 0 becomes 1, and 1 != 0 is
                // true.
                result = (ExecuteReturnValue(dbCommand) != 0 ? 0 : 1) != 0;
            }
			catch (Exception ex)
            {
                // Only the exception message is logged and the exception is swallowed, so callers
                // learn of the failure only through the false result.
                PublicExe.createErrorLog("客户档案", "新增客户档案 ", ex.Message);
            }
            return result;
        }
         
        /// <summary>
        /// 修改客户档案
        /// </summary>
        public bool updateCustomer(CustomerML entity)
        {
            // Defaults to false; it becomes true only if UpdateCustomer runs and reports 0.
            bool result = false;
            try
            {
                // Uses the same parameter scheme as CreateCustomer, with one difference: @cUseDot
                // is also sent only when non-empty. A null entity therefore adds no parameters,
                // and the procedure is still called.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("UpdateCustomer");

                if (entity != null && !string.IsNullOrEmpty(entity.cCusCode))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusCode", System.Data.DbType.String, entity.cCusCode);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusName))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusName", System.Data.DbType.String, entity.cCusName);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusAbbName))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusAbbName", System.Data.DbType.String, entity.cCusAbbName);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusPerson))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusPerson", System.Data.DbType.String, entity.cCusPerson);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cEmail))
                {
                    DbObject.AddInParameter(dbCommand, "@cEmail", System.Data.DbType.String, entity.cEmail);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusPhone))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusPhone", System.Data.DbType.String, entity.cCusPhone);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusHand))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusHand", System.Data.DbType.String, entity.cCusHand);
                }
                if (entity != null && entity.dCusCreateDatetime != DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCommand, "@dCusCreateDatetime", System.Data.DbType.DateTime, entity.dCusCreateDatetime);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusDefine1))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusDefine1", System.Data.DbType.String, entity.cCusDefine1);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusDefine2))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusDefine2", System.Data.DbType.String, entity.cCusDefine2);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cCusDefine3))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusDefine3", System.Data.DbType.String, entity.cCusDefine3);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cAddress))
                {
                    DbObject.AddInParameter(dbCommand, "@cAddress", System.Data.DbType.String, entity.cAddress);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cUseDot))
                {
                    DbObject.AddInParameter(dbCommand, "@cUseDot", System.Data.DbType.String, entity.cUseDot);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cIDs))
                {
                    DbObject.AddInParameter(dbCommand, "@cIDs", System.Data.DbType.String, entity.cIDs);
                }
                // Same mapping as in CreateCustomer: true only when ExecuteReturnValue returns 0.
                result = (ExecuteReturnValue(dbCommand) != 0 ? 0 : 1) != 0;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("客户档案", "修改客户档案 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 删除客户档案
        /// </summary>
        public bool DeleteCustomer(CustomerML entity)
        {
            // Defaults to false so that a failed delete and a non-zero return look the same to the
            // caller.
            bool result = false;
            try
            {
                // Deletes by exact cCusCode match, using SQL text rather than a stored procedure.
                DbCommand sqlStringCommand = DbObject.GetSqlStringCommand("delete from Customer where cCusCode=@cCusCode");
                // entity is not checked, so a null entity throws here and the method logs the
                // error and returns false.
                DbObject.AddInParameter(sqlStringCommand, "@cCusCode", System.Data.DbType.String, entity.cCusCode);
                // True only when ExecuteReturnValue returns 0, matching the create and update
                // methods.
                result = (ExecuteReturnValue(sqlStringCommand) != 0 ? 0 : 1) != 0;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("客户档案", "删除客户档案 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 客户档案 分类列表
        /// </summary>  
        public List<CustomerML> getCustomerList(CustomerML entity, string swhere, Model.Common.PageInfo pageinfo)
        {
            // Starts empty and is returned as is when the query throws, so it may be empty or
            // partly filled after an error.
            List<CustomerML> resylis = new List<CustomerML>();
            try
            {
                string content = "*";
                string table = "Customer";
                string where = "";

                // The fixed sort column also defines the row numbering that the paging below
                // depends on.
                var orderby = "cCusCode";
                // With no caller-supplied filter, the WHERE clause is built from entity: each
                // non-empty field adds a prefix match, and 1=1 lets every condition begin with
                // "and". Otherwise swhere replaces the whole clause verbatim, so it must carry its
                // own WHERE keyword, and the entity fields are ignored.
                if (string.IsNullOrEmpty(swhere))
                {
                    where += " WHERE 1=1 ";
                    if (entity != null && !string.IsNullOrEmpty(entity.cCusCode))
                    {
                        where += " and  cCusCode like  @cCusCode ";
                    }
                    if (entity != null && !string.IsNullOrEmpty(entity.cCusAbbName))
                    {
                        where += " and  cCusAbbName like  @cCusAbbName ";
                    }
                }
                else
                {
                    where = swhere; 
                }
                
                // The inner query numbers the filtered rows from 1 in cCusCode order. The outer
                // query keeps the first PageSize rows numbered above PageSize*(PageIndex-1), so
                // PageIndex is 1-based: PageSize 10 and PageIndex 3 give rows 21 to 30. A null
                // pageinfo throws here and returns the empty list.
                string sqlCmd = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, content, orderby, table, where, pageinfo.PageIndex);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlCmd);
                // Parameters are bound under exactly the conditions that put their placeholders
                // into the SQL, so the two blocks must change together. A supplied swhere gets no
                // parameters bound.
                if (string.IsNullOrEmpty(swhere))
                {
                    if (entity != null && !string.IsNullOrEmpty(entity.cCusCode))
                    {
                        // Appending % makes the LIKE a starts-with match: C01 matches C01 and
                        // C0123, but not AC01.
                        DbObject.AddInParameter(dbCommand, "@cCusCode", DbType.String, entity.cCusCode + "%");
                    }
                    if (entity != null && !string.IsNullOrEmpty(entity.cCusAbbName))
                    {
                        DbObject.AddInParameter(dbCommand, "@cCusAbbName", DbType.String, entity.cCusAbbName + "%");
                    }
                }

                // The using block disposes the reader even when reading or mapping a row throws.
                using (IDataReader dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        // A fresh entity per row, copied column by column through DbFieldHelper
                        // and appended in RowNumber order.
                        CustomerML listEntity = new CustomerML();
                        listEntity.cCusCode = DbFieldHelper.GetString(dataReader, "cCusCode");
                        listEntity.cCusName = DbFieldHelper.GetString(dataReader, "cCusName");
                        listEntity.cCusAbbName = DbFieldHelper.GetString(dataReader, "cCusAbbName");
                        listEntity.cCusPerson = DbFieldHelper.GetString(dataReader, "cCusPerson");
                        listEntity.cEmail = DbFieldHelper.GetString(dataReader, "cEmail");
                        listEntity.cCusPhone = DbFieldHelper.GetString(dataReader, "cCusPhone");
                        listEntity.cCusHand = DbFieldHelper.GetString(dataReader, "cCusHand");
                        listEntity.dCusCreateDatetime = DbFieldHelper.GetDateTime(dataReader, "dCusCreateDatetime");
                        listEntity.cCusDefine1 = DbFieldHelper.GetString(dataReader, "cCusDefine1");
                        listEntity.cCusDefine2 = DbFieldHelper.GetString(dataReader, "cCusDefine2");
                        listEntity.cCusDefine3 = DbFieldHelper.GetString(dataReader, "cCusDefine3");
                        listEntity.cAddress = DbFieldHelper.GetString(dataReader, "cAddress");
                        listEntity.cUseDot = DbFieldHelper.GetString(dataReader, "cUseDot");
                        listEntity.cIDs = DbFieldHelper.GetString(dataReader, "cIDs");
                        resylis.Add(listEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("客户档案", "获取客户档案分类列表 ", ex.Message);
            }
            return resylis;
        }

        /// <summary>
        /// 客户档案分类 详情
        /// </summary>
        public CustomerML getCustomerDetail(CustomerML entity)
        {
            // Returned in every case, so a caller gets an empty entity rather than null when no
            // row matches or the query fails.
            CustomerML detailEntity = new CustomerML();
            try
            {
                string content = " *";
                string table = "Customer";
                string where = " WHERE 1=1";
                // Without a cCusCode no condition is added, and TOP 1 then returns whichever row
                // the server yields first, since the query has no ORDER BY.
                if (entity != null && !string.IsNullOrEmpty(entity.cCusCode))
                {
                    where += " and  cCusCode = @cCusCode ";
                }
                // WITH (NOLOCK) reads without taking shared locks, so the row may include changes
                // that are not yet committed.
                string sqlStr = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", content, table, where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);
                if (entity != null && !string.IsNullOrEmpty(entity.cCusCode))
                {
                    DbObject.AddInParameter(dbCommand, "@cCusCode", DbType.String, entity.cCusCode);
                }
                using (IDataReader dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    // TOP 1 limits this loop to at most one pass, which fills detailEntity from
                    // the row.
                    while (dataReader.Read())
                    {
                        detailEntity.cCusCode = DbFieldHelper.GetString(dataReader, "cCusCode");
                        detailEntity.cCusName = DbFieldHelper.GetString(dataReader, "cCusName");
                        detailEntity.cCusAbbName = DbFieldHelper.GetString(dataReader, "cCusAbbName");
                        detailEntity.cCusPerson = DbFieldHelper.GetString(dataReader, "cCusPerson");
                        detailEntity.cEmail = DbFieldHelper.GetString(dataReader, "cEmail");
                        detailEntity.cCusPhone = DbFieldHelper.GetString(dataReader, "cCusPhone");
                        detailEntity.cCusHand = DbFieldHelper.GetString(dataReader, "cCusHand");
                        detailEntity.dCusCreateDatetime = DbFieldHelper.GetDateTime(dataReader, "dCusCreateDatetime");
                        detailEntity.cCusDefine1 = DbFieldHelper.GetString(dataReader, "cCusDefine1");
                        detailEntity.cCusDefine2 = DbFieldHelper.GetString(dataReader, "cCusDefine2");
                        detailEntity.cCusDefine3 = DbFieldHelper.GetString(dataReader, "cCusDefine3");
                        detailEntity.cAddress = DbFieldHelper.GetString(dataReader, "cAddress");
                        detailEntity.cUseDot = DbFieldHelper.GetString(dataReader, "cUseDot");
                        detailEntity.cIDs = DbFieldHelper.GetString(dataReader, "cIDs");

                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("客户档案", "获取客户档案 ", ex.Message);
            }
            return detailEntity;
        }


        /// <summary>
        /// 得到分页总数
        /// </summary>
        public int getCounts(string where)
        {
            // Holds the converted scalar; the 0 only stands until ExecuteScalar returns.
            int count = 0;
            // where is placed verbatim after the table name, so it must be empty or start with
            // WHERE, like the swhere string given to getCustomerList.
            string sqlStr = string.Format("select COUNT(0) as counts from Customer  {0}", where);
            DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);
            // This method has no try/catch, unlike the others, so database errors propagate to the
            // caller. The COUNT result from ExecuteScalar is converted to int.
            count = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));
            return count;
        }

    }
}
