/*
 * Reads and writes rows of the Abstract table through the DbObject and ExecuteReturnValue members
 * inherited from BaseDataAccess. Inserts and updates call the AddAbstract and UpdateAbstract
 * stored procedures. Deletes, paged lists, single-row lookups and counts are built as SQL text.
 * Every method except getCounts catches any exception, passes its message to
 * PublicExe.createErrorLog and returns its starting value: false, the list built so far, or a
 * blank AbstractML. The delete and detail queries filter on cVouchType and cBusinessType, and each
 * clause and its parameter are added under the same null check.
 */
using System;
using System.Collections.Generic;
using DataAccess.Common;
using System.Data.Common;
using Model.Common;
using Model;
using System.Data;

namespace Data_access
{
    /// <summary>
    /// Both constructors only forward a connection string to BaseDataAccess. The parameterless one
    /// passes String.Empty, so the connection used is whatever BaseDataAccess does with an empty
    /// string.
    /// </summary>
    public class AbstractDA : BaseDataAccess
    {
        public AbstractDA(string dbConnString)
            : base(dbConnString)
        {
        }

        public AbstractDA()
            : base(String.Empty)
        {
        }

        /// <summary>
        /// 新增摘要设置
        /// </summary>
        /// <param name="entity">摘要设置</param>
        public bool CreateAbstract(AbstractML entity)
        {
            // Stays false unless the procedure runs and ExecuteReturnValue yields exactly 0. Any
            // other return value, or an exception, leaves it false.
            bool result = false;
            try
            {
                DbCommand dbCmd = DbObject.GetStoredProcCommand("AddAbstract");

                // A null string field is not added as a parameter at all, so the procedure call
                // simply omits it rather than passing an explicit null.
                if (entity.cVouchType != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cVouchType", DbType.String, entity.cVouchType);
                }
                if (entity.cBusinessType != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cBusinessType", DbType.String, entity.cBusinessType);
                }
                if (entity.cField != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cField", DbType.String, entity.cField);
                }
                // Both branches add @iSort, so the parameter is part of the call whether or not
                // iSort is null.
                if (entity.iSort != null)
                {
                    DbObject.AddInParameter(dbCmd, "@iSort", DbType.Int32, entity.iSort);
                }
                else
                {
                    DbObject.AddInParameter(dbCmd, "@iSort", DbType.Int32, entity.iSort);
                }

                // Only a return value of 0 counts as success. For example, a return of 1 or -1
                // gives false.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // The exception is swallowed after its message is logged under the 摘要设置 category,
                // so the caller sees only false.
                PublicExe.createErrorLog("摘要设置", "新增摘要设置 ", ex.Message);
            }

            return result;
        }
        /// <summary>
        /// 修改摘要设置
        /// </summary>
        /// <param name="entity">摘要设置</param>
        public bool updateAbstract(AbstractML entity)
        {
            bool result = false;
            try
            {
                // Builds the same optional parameter set as CreateAbstract, with the same null
                // rules, but sends it to UpdateAbstract.
                DbCommand dbCmd = DbObject.GetStoredProcCommand("UpdateAbstract");

                if (entity.cVouchType != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cVouchType", DbType.String, entity.cVouchType);
                }
                if (entity.cBusinessType != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cBusinessType", DbType.String, entity.cBusinessType);
                }
                if (entity.cField != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cField", DbType.String, entity.cField);
                }
                if (entity.iSort != null)
                {
                    DbObject.AddInParameter(dbCmd, "@iSort", DbType.Int32, entity.iSort);
                }
                else
                {
                    DbObject.AddInParameter(dbCmd, "@iSort", DbType.Int32, entity.iSort);
                }
                // Same success rule as CreateAbstract: true only when ExecuteReturnValue returns
                // 0.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("摘要设置", "修改摘要设置 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 删除摘要设置
        /// </summary>
        public bool DeleteAbstract(AbstractML entity)
        {
            bool result = false;
            try
            {
                // The always-true predicate lets each filter be appended with a leading "and"
                // without tracking whether it is the first one.
                string where = "  where 1=1  ";
                if (entity != null && entity.cVouchType != null)
                {
                    where += "  and cVouchType=@cVouchType ";
                }
                if (entity != null && entity.cBusinessType != null)
                {
                    where += "  and cBusinessType=@cBusinessType ";
                }
                // If neither key was supplied, the text is unchanged and the method returns false
                // without sending any command. A null entity, or one with both keys null,
                // therefore never issues a delete over the whole table.
                if (where == "  where 1=1  ")
                {
                    return result;
                }

                DbCommand dbCmd = DbObject.GetSqlStringCommand(string.Format("delete from Abstract  {0}", where));
                // Parameters are added under exactly the same conditions as the clauses above, so
                // every @name in the SQL has a matching value.
                if (entity != null && entity.cVouchType != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cVouchType", DbType.String, entity.cVouchType);
                }
                if (entity != null && entity.cBusinessType != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cBusinessType", DbType.String, entity.cBusinessType);
                }
                // True only when ExecuteReturnValue gives 0 for this delete.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("摘要设置", "删除摘要设置 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        ///  获取摘要设置分类列表
        /// </summary>
        public List<AbstractML> getAbstractList(AbstractML entity, PageInfo pageinfo)
        {
            List<AbstractML> list = new List<AbstractML>();
            try
            {
                string rowFields = "*";
                string tablename = "Abstract";
                // The filter is fixed at 1=1, so every row of Abstract takes part in the paging.
                string where = " WHERE 1=1 ";
                string orderby = "cAbstractCode";
                // Rows are numbered by cAbstractCode, and the outer query keeps RowNumber greater
                // than PageSize*(PageIndex-1), taking the first PageSize of them. With PageSize 10
                // and PageIndex 3 this keeps RowNumber > 20 and returns rows 21 to 30. PageIndex 1
                // gives > 0, the first page.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, rowFields, orderby, tablename, where, pageinfo.PageIndex);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                using (IDataReader dataReader = DbObject.ExecuteReader(dbCmd))
                {
                    while (dataReader.Read())
                    {
                        // A new object is made for each row, and only cVouchType, cBusinessType,
                        // cField and iSort are copied from it.
                        AbstractML result = new AbstractML();

                        result.cVouchType = DbFieldHelper.GetString(dataReader, "cVouchType");
                        result.cBusinessType = DbFieldHelper.GetString(dataReader, "cBusinessType");
                        result.cField = DbFieldHelper.GetString(dataReader, "cField");
                        result.iSort = DbFieldHelper.GetInt(dataReader, "iSort");
                        list.Add(result);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("摘要设置", "获取摘要设置分类列表 ", ex.Message);
            }

            return list;
        }
        /// <summary>
        /// 获取摘要设置
        /// </summary>
        public AbstractML getAbstractDetail(AbstractML entity)
        {
            // Created before the query, so callers get an empty AbstractML, not null, when nothing
            // matches or the query fails.
            AbstractML result = new AbstractML();
            try
            {
                string rowFields = " *";
                string tablename = "Abstract";
                string where = " WHERE 1=1";
                if (entity != null && entity.cVouchType != null)
                {
                    where += "  and cVouchType=@cVouchType ";
                }
                if (entity != null && entity.cBusinessType != null)
                {
                    where += "  and cBusinessType=@cBusinessType ";
                }
                // TOP 1 with NOLOCK reads without waiting on locks held on Abstract. With no keys
                // supplied, the query returns whichever single row the server yields first.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", rowFields, tablename, where);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                if (entity != null && entity.cVouchType != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cVouchType", DbType.String, entity.cVouchType);
                }
                if (entity != null && entity.cBusinessType != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cBusinessType", DbType.String, entity.cBusinessType);
                }
                using (IDataReader dataReader = DbObject.ExecuteReader(dbCmd))
                {
                    // The query returns at most one row, so this loop fills result once or not at
                    // all.
                    while (dataReader.Read())
                    {
                        result.cVouchType = DbFieldHelper.GetString(dataReader, "cVouchType");
                        result.cBusinessType = DbFieldHelper.GetString(dataReader, "cBusinessType");
                        result.cField = DbFieldHelper.GetString(dataReader, "cField");
                        result.iSort = DbFieldHelper.GetInt(dataReader, "iSort");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("摘要设置", "获取摘要设置 ", ex.Message);
            }

            return result;
        }
        /// <summary>
        /// 查询摘要设置数据数量
        /// </summary>
        public int getCounts(string where)
        {
            // Unlike the other methods here, this one has no try/catch, so a failing query throws
            // to the caller.
            int result = 0;

            // The where text is placed verbatim after the table name, so it must be empty or a
            // complete clause starting with WHERE.
            string strCmd = string.Format("select COUNT(0) as counts from Abstract  {0}", where);

            DbCommand dbCmd = DbObject.GetSqlStringCommand(strCmd);
            // COUNT returns a single row, and its one value is what ExecuteScalar hands back for
            // conversion.
            result = Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));

            return result;
        }
    }
}
