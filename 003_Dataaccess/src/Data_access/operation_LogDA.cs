/*
 * Inserts, updates, deletes and reads operator log rows in the operation_Log table, keyed by id,
 * through the inherited database object. Writes call stored procedures or inline SQL and count as
 * successful only when the execution helper returns zero. Reads map each column of the table onto
 * an operation_LogML object. Every method except getCounts swallows exceptions without logging
 * them and returns false, an empty list or a blank entity instead. The paged list and getCounts
 * are meant to be used together to drive paging.
 */
using DataAccess.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Data_access
{
    public class operation_LogDA : BaseDataAccess
    {
        /// <summary>
        /// Passes the connection string to the base class, which builds the database object that
        /// every method here uses.
        /// </summary>
        public operation_LogDA(string dbConnString)
           : base(dbConnString)
        { }

        /// <summary>
        /// Passes an empty connection string; what the base class connects to in that case is
        /// decided there.
        /// </summary>
        public operation_LogDA()
            : base(string.Empty)
        { }
        #region 操作员日志
        /// <summary>
        /// 新增操作员日志
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>bool=true  成功，否则false</returns>
        public bool Createoperation_Log(Model.operation_LogML entity)
        {
            bool retValue = false;
            try
            {
                // Unlike PersonTaxDA, all ten fields are always added, so the stored procedure
                // receives every parameter, including null strings.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("Addoperation_Log");
                DbObject.AddInParameter(dbCommand, "@id", DbType.Int32, entity.id);
                DbObject.AddInParameter(dbCommand, "@userName", DbType.String, entity.userName);
                DbObject.AddInParameter(dbCommand, "@opr_time", DbType.DateTime, entity.opr_time);
                DbObject.AddInParameter(dbCommand, "@opr_ip", DbType.String, entity.opr_ip);
                DbObject.AddInParameter(dbCommand, "@fun_module", DbType.String, entity.fun_module);
                DbObject.AddInParameter(dbCommand, "@opr_button", DbType.String, entity.opr_button);
                DbObject.AddInParameter(dbCommand, "@result", DbType.String, entity.result);
                DbObject.AddInParameter(dbCommand, "@action", DbType.String, entity.action);
                DbObject.AddInParameter(dbCommand, "@dot", DbType.Int32, entity.dot);
                DbObject.AddInParameter(dbCommand, "@waybill", DbType.String, entity.waybill);

                int ret = this.ExecuteReturnValue(dbCommand);
                // Only a zero return value counts as success; any other value yields false.
                retValue = ret == 0 ? true : false;
            }
            catch (Exception)
            {
            }
            return retValue;
        }


        /// <summary>
        /// 修改操作员日志
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>bool=true  成功，否则false</returns>
        public bool updateoperation_Log(Model.operation_LogML entity)
        {
            bool retValue = false;
            try
            {
                // Sends the same ten parameters as Createoperation_Log to a separate procedure;
                // the two lists have to change together.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("Updateoperation_Log");
                DbObject.AddInParameter(dbCommand, "@id", DbType.Int32, entity.id);
                DbObject.AddInParameter(dbCommand, "@userName", DbType.String, entity.userName);
                DbObject.AddInParameter(dbCommand, "@opr_time", DbType.DateTime, entity.opr_time);
                DbObject.AddInParameter(dbCommand, "@opr_ip", DbType.String, entity.opr_ip);
                DbObject.AddInParameter(dbCommand, "@fun_module", DbType.String, entity.fun_module);
                DbObject.AddInParameter(dbCommand, "@opr_button", DbType.String, entity.opr_button);
                DbObject.AddInParameter(dbCommand, "@result", DbType.String, entity.result);
                DbObject.AddInParameter(dbCommand, "@action", DbType.String, entity.action);
                DbObject.AddInParameter(dbCommand, "@dot", DbType.Int32, entity.dot);
                DbObject.AddInParameter(dbCommand, "@waybill", DbType.String, entity.waybill);

                int ret = this.ExecuteReturnValue(dbCommand);
                // As in the create method, only a zero return value means success.
                retValue = ret == 0 ? true : false;
            }
            catch (Exception)
            {
            }
            return retValue;
        }


        /// <summary>
        /// 删除操作员日志
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>bool=true  成功，否则false</returns>
        public bool Deleteoperation_Log(Model.operation_LogML entity)
        {
            bool retValue = false;
            try
            {
                // The row is matched by id alone; a null entity throws on the next line and ends
                // up as a false result.
                DbCommand dbCommand = DbObject.GetSqlStringCommand("delete from operation_Log where id=@id");
                DbObject.AddInParameter(dbCommand, "@id", DbType.Int32, entity.id);

                int ret = this.ExecuteReturnValue(dbCommand);
                // The zero-means-success rule of the shared helper applies to this inline delete
                // as well.
                retValue = ret == 0 ? true : false;
            }
            catch (Exception)
            {
            }
            return retValue;
        }


        /// <summary>
        /// 获取操作员日志列表
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>操作员日志列表</returns>
        public List<operation_LogML> getoperation_LogList(Model.operation_LogML entity, PageInfo pageinfo)
        {
            List<operation_LogML> list = new List<operation_LogML>();
            try
            {
                string fieldSql = "*";
                string tableName = "operation_Log";
                string where = " WHERE 1=1 ";

                // Rows are numbered in id order, so each page holds consecutive ids.
                string sortField = "id";
                //这个 where 和order是自加的
                if (entity != null && !string.IsNullOrEmpty(entity.id.ToString()))
                {
                    where += " and  id = @id ";
                }
                //主SQl语句
                string sqlStr = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, fieldSql, sortField, tableName, where, pageinfo.PageIndex);
                //控制语句
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);
                // Uses the same test as the id clause above, so the @id parameter is added exactly
                // when that placeholder is present in the SQL.
                if (entity != null && !string.IsNullOrEmpty(entity.id.ToString()))
                {
                    DbObject.AddInParameter(dbCommand, "@id", DbType.Int32, entity.id);
                }
                // The using block closes the reader even when a column read throws; in that case
                // the catch returns whatever rows were already added.
                using (IDataReader dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        operation_LogML model = new operation_LogML();
                        model.id = DbFieldHelper.GetInt(dataReader, "id");
                        model.userName = DbFieldHelper.GetString(dataReader, "userName");
                        // Dates go through GetDateTime rather than GetInt or GetString; each
                        // column must use the helper that matches its type.
                        model.opr_time = DbFieldHelper.GetDateTime(dataReader, "opr_time");
                        model.opr_ip = DbFieldHelper.GetString(dataReader, "opr_ip");
                        model.fun_module = DbFieldHelper.GetString(dataReader, "fun_module");
                        model.opr_button = DbFieldHelper.GetString(dataReader, "opr_button");
                        model.result = DbFieldHelper.GetString(dataReader, "result");
                        model.action = DbFieldHelper.GetString(dataReader, "action");
                        model.dot = DbFieldHelper.GetInt(dataReader, "dot");
                        model.waybill = DbFieldHelper.GetString(dataReader, "waybill");
                        list.Add(model);
                    }
                }
            }
            catch (Exception)
            {
            }

            // An empty list means either that there were no rows on this page or that an exception
            // was swallowed.
            return list;
        }

        /// <summary>
        /// 获取操作员日志
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>操作员日志实体</returns>
        public operation_LogML getoperation_LogDetail(Model.operation_LogML entity)
        {
            // Always non-null on return; if nothing matches, the caller receives an object with
            // default field values.
            operation_LogML model = new operation_LogML();
            try
            {
                string fieldSql = " *";
                string tableName = "operation_Log";
                string where = " WHERE 1=1";

                // model was just created, so the id clause is appended on every call, and the @id
                // parameter below is added without a condition to match it.
                if (model != null)
                {
                    where += " and  id = @id ";
                }
                string sqlStr = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fieldSql, tableName, where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);
                // entity is read without a null check; a null entity throws here, and the caller
                // receives the blank model.
                DbObject.AddInParameter(dbCommand, "@id", DbType.Int32, entity.id);

                using (IDataReader dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    // TOP 1 returns at most one row, so the fields are copied at most once.
                    while (dataReader.Read())
                    {
                        model.id = DbFieldHelper.GetInt(dataReader, "id");
                        model.userName = DbFieldHelper.GetString(dataReader, "userName");
                        model.opr_time = DbFieldHelper.GetDateTime(dataReader, "opr_time");
                        model.opr_ip = DbFieldHelper.GetString(dataReader, "opr_ip");
                        model.fun_module = DbFieldHelper.GetString(dataReader, "fun_module");
                        model.opr_button = DbFieldHelper.GetString(dataReader, "opr_button");
                        model.result = DbFieldHelper.GetString(dataReader, "result");
                        model.action = DbFieldHelper.GetString(dataReader, "action");
                        model.dot = DbFieldHelper.GetInt(dataReader, "dot");
                        model.waybill = DbFieldHelper.GetString(dataReader, "waybill");
                    }
                }
            }
            catch (Exception)
            {
            }
            return model;
        }

        /// <summary>
        /// 获取操作员日志计数
        /// </summary>
        /// <param name="where">查询条件</param>
        /// <returns>计数</returns>
        public int getCounts(string where)
        {
            int counts = 0;
            // The caller's where string is appended as it is and must start with WHERE; an empty
            // string counts every log row.
            string sqlStr = string.Format("select COUNT(0) as counts from operation_Log  {0}", where);
            DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);
            // No try block wraps this call, so a failing query throws to the caller instead of
            // returning zero.
            counts = System.Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));

            return counts;
        }

        #endregion
    }
}
