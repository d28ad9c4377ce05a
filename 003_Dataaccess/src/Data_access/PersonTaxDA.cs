/*
 * Reads and writes rows of the PersonTax table, keyed by igrad, through the database object
 * inherited from the base data-access class. Create and update pass the row's seven integer fields
 * to stored procedures, while delete and the reads use inline SQL. Each write reports success only
 * when the execution helper returns zero. Every method except getCounts catches its own
 * exceptions, logs them under one module label and returns a default result (false, an empty list
 * or a blank entity), so a caller cannot tell a failure from an empty result. The list read pages
 * rows in igrad order; getCounts supplies the total a caller needs to work out the number of
 * pages.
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
    public class PersonTaxDA : BaseDataAccess
    {
        #region   构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public PersonTaxDA(string dbConnString)
           : base(dbConnString)
        { }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PersonTaxDA()
            : base(string.Empty)
        { }
        #endregion


        /// <summary>
        /// 新增个人所得税累进税率
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>bool=true  成功，否则false</returns>
        public bool CreatePersonTax(PersonTaxML entity)
        {
            // Starts as false so that an exception thrown anywhere before the assignment below
            // still makes the method report failure.
            bool retValue = false;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("AddPersonTax");
                // A field that is null gets no parameter at all, so the stored procedure receives
                // only the fields that hold values; a new column has to be added here and in
                // updatePersonTax.
                if (entity.igrad != null)
                    DbObject.AddInParameter(dbCommand, "@igrad", DbType.Int32, entity.igrad);
                if (entity.iIncTaxBegin != null)
                    DbObject.AddInParameter(dbCommand, "@iIncTaxBegin", DbType.Int32, entity.iIncTaxBegin);
                if (entity.iIncTaxEnd != null)
                    DbObject.AddInParameter(dbCommand, "@iIncTaxEnd", DbType.Int32, entity.iIncTaxEnd);
                if (entity.iNotIncTaxBegin != null)
                    DbObject.AddInParameter(dbCommand, "@iNotIncTaxBegin", DbType.Int32, entity.iNotIncTaxBegin);
                if (entity.iNotIncTaxEnd != null)
                    DbObject.AddInParameter(dbCommand, "@iNotIncTaxEnd", DbType.Int32, entity.iNotIncTaxEnd);
                if (entity.itax != null)
                    DbObject.AddInParameter(dbCommand, "@itax", DbType.Int32, entity.itax);
                if (entity.iDeduction != null)
                    DbObject.AddInParameter(dbCommand, "@iDeduction", DbType.Int32, entity.iDeduction);
       
                // Success is defined as a return value of exactly zero; any other value, for
                // example 1 or -1, makes the method return false even though the call itself did
                // not throw.
                int ret = this.ExecuteReturnValue(dbCommand);
                retValue = ret == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // The exception is logged with only its message and then swallowed, so the caller
                // sees just the false result.
                PublicExe.createErrorLog("个人所得税累进税率", "新增个人所得税累进税率 ", ex.Message);
            }
            return retValue;
        }

        /// <summary>
        /// 修改累进所得税
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>bool=true  成功，否则false</returns>
        public bool updatePersonTax(PersonTaxML entity)
        {
            bool retValue = false;
            try
            {
                // Uses the same optional-parameter scheme and the same seven fields as
                // CreatePersonTax, but calls a different stored procedure; keep the two parameter
                // lists in step when the table changes.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("UpdatePersonTax");
                if (entity.igrad != null)
                    DbObject.AddInParameter(dbCommand, "@igrad", DbType.Int32, entity.igrad);
                if (entity.iIncTaxBegin != null)
                    DbObject.AddInParameter(dbCommand, "@iIncTaxBegin", DbType.Int32, entity.iIncTaxBegin);
                if (entity.iIncTaxEnd != null)
                    DbObject.AddInParameter(dbCommand, "@iIncTaxEnd", DbType.Int32, entity.iIncTaxEnd);
                if (entity.iNotIncTaxBegin != null)
                    DbObject.AddInParameter(dbCommand, "@iNotIncTaxBegin", DbType.Int32, entity.iNotIncTaxBegin);
                if (entity.iNotIncTaxEnd != null)
                    DbObject.AddInParameter(dbCommand, "@iNotIncTaxEnd", DbType.Int32, entity.iNotIncTaxEnd);
                if (entity.itax != null)
                    DbObject.AddInParameter(dbCommand, "@itax", DbType.Int32, entity.itax);
                if (entity.iDeduction != null)
                    DbObject.AddInParameter(dbCommand, "@iDeduction", DbType.Int32, entity.iDeduction);
                int ret = this.ExecuteReturnValue(dbCommand);
                // As in CreatePersonTax, only a zero return value counts as success.
                retValue = ret == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("个人所得税累进税率", "修改个人所得税累进税率 ", ex.Message);
            }
            return retValue;
        }

        /// <summary>
        /// 删除个人所得税累进税率
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>bool=true  成功，否则false</returns>
        public bool DeletePersonTax(PersonTaxML entity)
        {
            bool retValue = false;
            try
            {
                // The row is matched by igrad alone. If entity is null, reading entity.igrad on
                // the next line throws, and the catch block turns that into a false result.
                DbCommand dbCommand = DbObject.GetSqlStringCommand("delete from PersonTax where igrad=@igrad");
                DbObject.AddInParameter(dbCommand, "@igrad", DbType.Int32, entity.igrad);

                // The delete runs through the same return-value helper as the stored-procedure
                // calls, so its result is judged by the same zero-means-success rule.
                int ret = this.ExecuteReturnValue(dbCommand);
                retValue = ret == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("个人所得税累进税率", "删除个人所得税累进税率 ", ex.Message);
            }
            return retValue;
        }

        /// <summary>
        /// 获取个人所得税累进税率分类列表
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>个人所得税累进税率列表</returns>
        public List<PersonTaxML> getPersonTaxList(PersonTaxML entity, PageInfo pageinfo)
        {
            List<PersonTaxML> list = new List<PersonTaxML>();
            try
            {
                string fieldSql = "*";
                string tableName = "PersonTax";
                // The constant true condition lets further filters be appended with " and ..."
                // without a special case for the first one.
                string where = " WHERE 1=1 ";
                // Row numbers are assigned in igrad order, so page boundaries stay stable only
                // while igrad values are unique.
                string sortField = "igrad";

                //主SQl语句
                string sqlStr = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, fieldSql, sortField, tableName, where, pageinfo.PageIndex);
                //控制语句
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);

                // The using block disposes the reader even when mapping a row throws; rows already
                // added stay in the list that is returned.
                using (IDataReader dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        // A new model for each row keeps list entries independent of one another.
                        PersonTaxML model = new PersonTaxML();
                        model.igrad = DbFieldHelper.GetInt(dataReader, "igrad");
                        model.iIncTaxBegin = DbFieldHelper.GetInt(dataReader, "iIncTaxBegin");
                        model.iIncTaxEnd = DbFieldHelper.GetInt(dataReader, "iIncTaxEnd");
                        model.iNotIncTaxBegin = DbFieldHelper.GetInt(dataReader, "iNotIncTaxBegin");
                        model.iNotIncTaxEnd = DbFieldHelper.GetInt(dataReader, "iNotIncTaxEnd");
                        model.itax = DbFieldHelper.GetInt(dataReader, "itax");
                        model.iDeduction = DbFieldHelper.GetInt(dataReader, "iDeduction");
                        list.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("个人所得税累进税率", "获取个人所得税累进税率分类列表 ", ex.Message);
            }

            // Returns an empty list both when the requested page has no rows and when the query
            // failed.
            return list;
        }

        /// <summary>
        /// 获取个人所得税累进税率
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>个人所得税累进税率实体</returns>
        public PersonTaxML getPersonTaxDetail(PersonTaxML entity)
        {
            // Created before the try block, so the method never returns null; when no row matches,
            // the caller gets an entity with default field values.
            PersonTaxML model = new PersonTaxML();
            try
            {
                string fieldSql = " *";
                string tableName = "PersonTax";
                 string    where = " WHERE 1=1";
                // With a null entity no igrad filter is added, and the query returns whichever
                // single row the server yields first.
                if (entity != null)
                {
                    where += " and  igrad = @igrad ";
                }
                
                // WITH (NOLOCK) reads without taking shared locks, so the row may reflect changes
                // that have not been committed yet.
                string sqlStr = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fieldSql, tableName, where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);
                // Same condition as the clause above, so the @igrad parameter is added exactly
                // when the placeholder is present in the SQL.
                if (entity != null)
                {
                    DbObject.AddInParameter(dbCommand, "@igrad", DbType.Int32, entity.igrad);
                }

                using (IDataReader dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    // TOP 1 limits the result to at most one row, so this loop copies fields at
                    // most once.
                    while (dataReader.Read())
                    {
                        model.igrad = DbFieldHelper.GetInt(dataReader, "igrad");
                        model.iIncTaxBegin = DbFieldHelper.GetInt(dataReader, "iIncTaxBegin");
                        model.iIncTaxEnd = DbFieldHelper.GetInt(dataReader, "iIncTaxEnd");
                        model.iNotIncTaxBegin = DbFieldHelper.GetInt(dataReader, "iNotIncTaxBegin");
                        model.iNotIncTaxEnd = DbFieldHelper.GetInt(dataReader, "iNotIncTaxEnd");
                        model.itax = DbFieldHelper.GetInt(dataReader, "itax");
                        model.iDeduction = DbFieldHelper.GetInt(dataReader, "iDeduction");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("个人所得税累进税率", "获取个人所得税累进税率 ", ex.Message);
            }
            return model;
        }

        /// <summary>
        /// 获取计数
        /// </summary>
        /// <param name="where">查询条件</param>
        /// <returns>计数</returns>
        public int getCounts( string where)
        {
            int counts = 0;
            // The where text is appended verbatim, so it must begin with WHERE, for example "
            // WHERE igrad > 2"; an empty string counts every row.
            string sqlStr = string.Format("select COUNT(0) as counts from PersonTax  {0}", where);
            DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);
            // There is no try block here, so database errors propagate to the caller, unlike in
            // the other methods.
            counts = System.Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));

            return counts;
        }


    }

}
