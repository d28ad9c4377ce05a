/*
 * Reads and writes rows of the CodeSet table, each row tying a voucher type and a business type to
 * an account code, through the DbObject and ExecuteReturnValue members inherited from
 * BaseDataAccess. Inserts and updates go through the AddCodeSet and UpdateCodeSet stored
 * procedures, while deletes and all queries are built as SQL text. The paged list filters on
 * voucher type and business type, and getCounts counts the same table for a clause the caller
 * writes, which a pager can use alongside the list. The business-type and account-code lookups
 * read the table by voucher type, business type and account name. Every method except getCounts
 * catches its own exceptions, logs them through PublicExe.createErrorLog and returns a default
 * value instead of throwing.
 */
using DataAccess.Common;
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace Data_access
{
    /// <summary>
    /// 凭证设置-数据操作类
    /// </summary>
    public class CodeSetDA : BaseDataAccess
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CodeSetDA(string dbConnString) : base(dbConnString){		}
        /// <summary>
        /// Hands an empty string to BaseDataAccess as the connection string, so which database
        /// DbObject reaches is decided inside that base class.
        /// </summary>
        public CodeSetDA():base(string.Empty){ }

        #region CreateCodeSet 新增
        /// <summary>
        /// 新增一条凭证设置
        /// </summary>
        /// <param name="entity">实体模型</param>        /// <returns>成功返回true，失败返回false</returns>
        public bool CreateCodeSet(CodeSetML entity)
        {
            // Stays false unless the procedure call finishes with a return value of 0; a null
            // entity throws inside the try block below and also ends as false.
            bool result = false; //表示数据库执行失败
            try
            {
                // The insert runs through the AddCodeSet stored procedure, so what is stored for
                // any parameter left out below is decided by that procedure.
                DbCommand dbCommand = base.DbObject.GetStoredProcCommand("AddCodeSet");

                #region  添加参数
				// Each string field becomes a parameter only when it is not null, so the parameter
				// list changes from call to call; an empty string is still sent, while a null one
				// is left to the procedure's handling of a missing parameter.
				if (entity.cVouchType != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cVouchType", DbType.String, entity.cVouchType);
                }
				if (entity.cBusinessType != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cBusinessType", DbType.String, entity.cBusinessType);
                }
				if (entity.cDirection != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cDirection", DbType.String, entity.cDirection);
                }
				if (entity.ccode != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
				if (entity.cSign != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cSign", DbType.String, entity.cSign);
                }
				if (entity.cCashFlowItem != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cCashFlowItem", DbType.String, entity.cCashFlowItem);
                }
				if (entity.cVouchTypeName != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cVouchTypeName", DbType.String, entity.cVouchTypeName);
                }
				if (entity.cBusinessTypeName != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cBusinessTypeName", DbType.String, entity.cBusinessTypeName);
                }
				if (entity.ccode_equal != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@ccode_equal", DbType.String, entity.ccode_equal);
                }
				if (entity.ccodeName != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@ccodeName", DbType.String, entity.ccodeName);
                }
				// iseq uses 0 to mean not set: a sequence of 0 is never sent, so it cannot be
				// passed to the procedure through this method.
				if(entity.iseq != 0)
                {
                    base.DbObject.AddInParameter(dbCommand, "@iseq", DbType.Int32, entity.iseq);
                }
                #endregion 

                // Success is a return value of exactly 0 from ExecuteReturnValue; any other value
                // gives false and writes no error log.
                result = (base.ExecuteReturnValue(dbCommand) == 0 ? true : false) ;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller only sees false and cannot
                // tell a failure from a nonzero return value.
                PublicExe.createErrorLog("凭证设置", "新增凭证设置", ex.Message);
            }
            return result;

        }
        #endregion

        #region updateCodeSet  修改
         /// <summary>
        /// 更新一条凭证设置
        /// </summary>
        /// <param name="entity">实体模型</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool updateCodeSet(CodeSetML entity)
        {
            // Stays false unless UpdateCodeSet returns 0; any exception, including one from a null
            // entity, also leaves it false.
            bool result = false; //表示数据库执行失败
            try
            {
                // Which row is changed depends on how UpdateCodeSet matches the key parameters
                // sent below.
                DbCommand dbCommand = base.DbObject.GetStoredProcCommand("UpdateCodeSet");
				#region  添加参数
				// The same null-skipping as in CreateCodeSet applies: a null field is not sent, so
				// whether the stored value is kept or cleared is up to the procedure.
				if (entity.cVouchType != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cVouchType", DbType.String, entity.cVouchType);
                }
				if (entity.cBusinessType != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cBusinessType", DbType.String, entity.cBusinessType);
                }
				if (entity.cDirection != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cDirection", DbType.String, entity.cDirection);
                }
				if (entity.ccode != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
				if (entity.cSign != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cSign", DbType.String, entity.cSign);
                }
				if (entity.cCashFlowItem != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cCashFlowItem", DbType.String, entity.cCashFlowItem);
                }
				if (entity.cVouchTypeName != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cVouchTypeName", DbType.String, entity.cVouchTypeName);
                }
				if (entity.cBusinessTypeName != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cBusinessTypeName", DbType.String, entity.cBusinessTypeName);
                }
				if (entity.ccode_equal != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@ccode_equal", DbType.String, entity.ccode_equal);
                }
				if (entity.ccodeName != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@ccodeName", DbType.String, entity.ccodeName);
                }
				// An iseq of 0 is treated as not set and is not sent.
				if(entity.iseq != 0)
                {
                    base.DbObject.AddInParameter(dbCommand, "@iseq", DbType.Int32, entity.iseq);
                }
                #endregion 
                // Only a return value of 0 counts as success.
                result = (base.ExecuteReturnValue(dbCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the caller sees false.
                PublicExe.createErrorLog("凭证设置", "修改凭证设置", ex.Message);
            }
            return result;
        }
        #endregion 

        #region DeleteCodeSet 删除
        /// <summary>
        /// 删除凭证设置
        /// </summary>
        /// <param name="entity">实体模型</param>        /// <returns>成功返回true，失败返回false</returns>
        public bool DeleteCodeSet(CodeSetML entity)
        {
            // Also false on any exception, such as a null entity.
            bool result = false; //表示数据库执行失败
            try
            {
                // Removes every CodeSet row with this voucher type, across all of its business
                // types and account codes, not one single setting.
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand("delete from CodeSet where cVouchType=@cVouchType");
                // Sent without the null check that the create and update methods use.
                base.DbObject.AddInParameter(dbCommand, "@cVouchType", DbType.String, entity.cVouchType);
                // A return value of 0 from ExecuteReturnValue counts as success.
                result = (base.ExecuteReturnValue(dbCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("凭证设置", "删除凭证设置", ex.Message);
            }
            return result;
        }
        #endregion
        #region getCodeSetList  获取列表
        /// <summary>
        /// 分页查询凭证设置
        /// </summary>
        /// <param name="entity">Model条件实体</param>
        /// <param name="pageinfo">pageinfo条件</param>        /// <returns>返回查询到的实体模型的集合</returns>
        public List<CodeSetML> getCodeSetList(CodeSetML entity, PageInfo pageinfo)
        {
            // Returned on error as well, so a failure looks like an empty page, or a partly filled
            // one if reading fails midway.
            List<CodeSetML> list = new List<CodeSetML>();
            try
            {
                string fields = "*";
                string table = "CodeSet";
                // The always-true 1=1 lets each optional filter be appended with a leading and,
                // whether or not an earlier filter was added.
                string where = " WHERE 1=1 ";//初始值
                // Rows are numbered in iseq order before paging, so pages follow the stored
                // sequence.
                string key = "iseq";//排序字段
                // A null entity or an empty cVouchType means no voucher-type filter; the same test
                // is repeated when adding the parameter below, and the two must stay in step or
                // the SQL names a parameter that was never added.
                if (entity != null && !string.IsNullOrEmpty(entity.cVouchType))
                {
                    where += " and  cVouchType = @cVouchType ";
                }
				// Optional business-type filter; when both filters are present they combine with
				// and.
				if (entity != null && !string.IsNullOrEmpty(entity.cBusinessType))
                {
                    where += " and  cBusinessType = @cBusinessType ";
                }
                // Pages are cut with ROW_NUMBER: only rows numbered above PageSize*(PageIndex-1)
                // pass, and TOP PageSize keeps the first of them. For PageSize 10 and PageIndex 3
                // the bound is 10*(3-1)=20, giving rows 21 to 30; PageIndex 0 gives a bound of -10
                // and so returns the first page. A null pageinfo throws here and ends in the catch
                // with an empty list.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, fields, key, table, where, pageinfo.PageIndex);
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
                // Parameters are added only under the same conditions that put their placeholders
                // into the where text above.
                if (entity != null && !string.IsNullOrEmpty(entity.cVouchType))
                {
                    base.DbObject.AddInParameter(dbCommand, "@cVouchType", DbType.String, entity.cVouchType);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cBusinessType))
                {
                    base.DbObject.AddInParameter(dbCommand, "@cBusinessType", DbType.String, entity.cBusinessType);
                }
                // The using block disposes the reader even when mapping a row throws.
                using (IDataReader rdr = base.DbObject.ExecuteReader(dbCommand))
                {
                    while (rdr.Read())
                    {
                        // One new item per row; the RowNumber column from the inner query is not
                        // read.
                        CodeSetML item = new CodeSetML();
                        item.cVouchType = DbFieldHelper.GetString(rdr, "cVouchType");
                        item.cBusinessType = DbFieldHelper.GetString(rdr, "cBusinessType");
                        item.cDirection = DbFieldHelper.GetString(rdr, "cDirection");
                        item.ccode = DbFieldHelper.GetString(rdr, "ccode");
                        item.cSign = DbFieldHelper.GetString(rdr, "cSign");
                        item.cCashFlowItem = DbFieldHelper.GetString(rdr, "cCashFlowItem");
                        item.cVouchTypeName = DbFieldHelper.GetString(rdr, "cVouchTypeName");
                        item.cBusinessTypeName = DbFieldHelper.GetString(rdr, "cBusinessTypeName");
                        item.ccode_equal = DbFieldHelper.GetString(rdr, "ccode_equal");
                        item.ccodeName = DbFieldHelper.GetString(rdr, "ccodeName");
                        list.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the list gathered so far is returned.
                PublicExe.createErrorLog("凭证设置", "获取凭证设置分类列表", ex.Message);
            }
            return list;
        }

        #endregion

        #region getCodeSetDetail  获取详情
        /// <summary>
        /// 查询凭证设置详情
        /// </summary>
        /// <param name="entity">Model条件实体</param>
        /// <returns>返回查询到的实体模型</returns>
        public CodeSetML getCodeSetDetail(CodeSetML entity)
        {
            // Created before the query, so a missing row or an error returns an entity with
            // default field values rather than null.
            CodeSetML item = new CodeSetML();
            try
            {
                string fields = " *";
                string table = "CodeSet";
                // With no voucher type given, no filter is added and any row of the table can come
                // back.
                string where = " WHERE 1=1";//初始值
                if (entity != null && !string.IsNullOrEmpty(entity.cVouchType))
                {
                    where += " and  cVouchType = @cVouchType ";
                }
                // TOP 1 has no ORDER BY, so when several rows share the voucher type (for example
                // one per business type) or no filter is set, which row is returned is not fixed.
                // WITH (NOLOCK) reads without waiting on locks and may see uncommitted changes.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields, table, where);
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
                if (entity != null && !string.IsNullOrEmpty(entity.cVouchType))
                {
                    base.DbObject.AddInParameter(dbCommand, "@cVouchType", DbType.String, entity.cVouchType);
                }
                using (IDataReader rdr = base.DbObject.ExecuteReader(dbCommand))
                {
                    // TOP 1 means at most one row arrives, so the loop fills item once or not at
                    // all.
                    while (rdr.Read())
                    {
                        item.cVouchType = DbFieldHelper.GetString(rdr, "cVouchType");
                        item.cBusinessType = DbFieldHelper.GetString(rdr, "cBusinessType");
                        item.cDirection = DbFieldHelper.GetString(rdr, "cDirection");
                        item.ccode = DbFieldHelper.GetString(rdr, "ccode");
                        item.cSign = DbFieldHelper.GetString(rdr, "cSign");
                        item.cCashFlowItem = DbFieldHelper.GetString(rdr, "cCashFlowItem");
                        item.cVouchTypeName = DbFieldHelper.GetString(rdr, "cVouchTypeName");
                        item.cBusinessTypeName = DbFieldHelper.GetString(rdr, "cBusinessTypeName");
                        item.ccode_equal = DbFieldHelper.GetString(rdr, "ccode_equal");
                        item.ccodeName = DbFieldHelper.GetString(rdr, "ccodeName");
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the item is returned as filled so far.
                PublicExe.createErrorLog("凭证设置", "获取凭证设置", ex.Message);
            }
            return item;
        }

        #endregion 

        #region getCounts 获取总条数
        /// <summary>
        /// 获取总数
        /// </summary>
        /// <returns>返回int类型的总数</returns>
        public int getCounts(string where)
        {
            int counts = 0;
            // where is inserted verbatim after the table name, so the caller passes the whole
            // clause including the WHERE keyword; an empty string counts all rows.
            string sql = string.Format("select COUNT(0) as counts from CodeSet  {0}", where);
            DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
            // There is no try/catch here, unlike the other methods, so a bad clause or connection
            // error reaches the caller as an exception; COUNT(0) counts every row that passes the
            // clause.
            counts = Convert.ToInt32(base.DbObject.ExecuteScalar(dbCommand));
            return counts;
        }

        #endregion

        #region getBusinessTypeList  获取业务类型            
        /// <summary>
        /// 获取业务类型列表
        /// </summary>
        /// <param name="cVouchType">凭证类型</param>
        /// <returns>返回业务类型列表</returns>
        public List<string> getBusinessTypeList(string cVouchType)
        {
            // A null or empty voucher type returns null rather than an empty list, so callers must
            // handle both a null result and an empty one.
            if (string.IsNullOrEmpty(cVouchType))
            {
                return null;
            }
            List<string> list = new List<string>();
            try
            {
                // Grouping lists each business type once, and ordering by the smallest iseq in
                // each group keeps the stored sequence. With rows (A, iseq 3), (B, iseq 1), (A,
                // iseq 2) the result is B then A, since B's minimum is 1 and A's is 2.
                string sql = "select cBusinessType from CodeSet where cVouchType=@cVouchType group by cBusinessType order by min(iseq) ";
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
                base.DbObject.AddInParameter(dbCommand, "@cVouchType", DbType.String, cVouchType);
                using (IDataReader rdr = base.DbObject.ExecuteReader(dbCommand))
                {
                    while (rdr.Read())
                    {
                        string cBusinessType = DbFieldHelper.GetString(rdr, "cBusinessType"); 
                        list.Add(cBusinessType);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; whatever business types were read before the error are
                // returned.
                PublicExe.createErrorLog("凭证设置", "获取凭证类型列表", ex.Message);
            }
            return list;

        }
        #endregion
        #region getCcode  获取科目 
        /// <summary>
        /// 获取凭证设置科目
        /// </summary>
        /// <param name="cVouchType">凭证类型</param>
        /// <param name="cBusinessType">业务类型</param>
        /// <param name="ccodeName">科目名称</param>        /// <returns>返回科目编码，未找到返回空字符串</returns>
        public string getCcode(string cVouchType,string cBusinessType, string ccodeName)
        {
            // The empty string is the not-found value, also returned on error.
            string ccode = "";
            try
            {
                // All three criteria must match; if several rows do, ExecuteScalar takes the ccode
                // of the first row returned, which has no set order.
                string sql = "select ccode from CodeSet " +
                    " where cVouchType=@cVouchType and cBusinessType=@cBusinessType and ccodeName=@ccodeName";
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
                base.DbObject.AddInParameter(dbCommand, "@cVouchType", DbType.String, cVouchType);
                base.DbObject.AddInParameter(dbCommand, "@cBusinessType", DbType.String, cBusinessType);
                base.DbObject.AddInParameter(dbCommand, "@ccodeName", DbType.String, ccodeName);
                // ExecuteScalar gives null when no row matches, and a NULL ccode comes back as
                // DBNull, whose ToString is empty; both cases keep the empty string.
                object o= base.DbObject.ExecuteScalar(dbCommand);
                if (o!=null&&!string.IsNullOrEmpty(o.ToString()))
                {
                    ccode = o.ToString();
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the caller gets the empty string.
                PublicExe.createErrorLog("凭证设置", "获取科目", ex.Message);
            }
            return ccode;

        }
        #endregion
        #region getCcodeList 获取科目列表
        /// <summary>
        /// 获取科目的列表
        /// </summary>
        /// <returns>返回科目编码列表</returns>
        public List<string >getCcodeList(string where)
        {
            List<string> list = new List<string>();
            try
            {
                // where is appended verbatim and must include its WHERE keyword; there is no ORDER
                // BY and no DISTINCT, so codes arrive in server order and repeat once per matching
                // row.
                string sql = string.Format("select ccode from CodeSet  {0}", where);
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
                using (IDataReader rdr = base.DbObject.ExecuteReader(dbCommand))
                {
                    while (rdr.Read())
                    {
                        string ccode = DbFieldHelper.GetString(rdr, "ccode");
                        list.Add(ccode);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; codes read before the error are still returned.
                PublicExe.createErrorLog("凭证设置", "获取科目列表", ex.Message);
            }
            return list;
        }
        #endregion
    }
}
