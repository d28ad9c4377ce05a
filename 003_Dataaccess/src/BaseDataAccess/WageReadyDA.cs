/*
 * Reads and writes rows of the WageReady table, keyed by cYPeriod, through the DbObject and
 * ExecuteReturnValue members inherited from BaseDataAccess. Inserts and updates go through the
 * AddWageReady and UpdateWageReady stored procedures. Delete, the paged list, the single-row
 * lookup and the count are built as SQL text. Each data method except getCounts catches any
 * exception, writes its message through PublicExe.createErrorLog and returns a default result:
 * false, an empty list or a blank entity. The two read methods map every column back to the model
 * with DbFieldHelper, using the same fields that the write methods send.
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
    public class WageReadyDA : BaseDataAccess
    {
        public WageReadyDA(string dbConnString)
            : base(dbConnString)
        {
        }

        public WageReadyDA()
            : base(string.Empty)
        {
        }

        /// <summary>
        /// 新增工资生成凭证准备记录
        /// </summary>
        public bool CreateWageReady(WageReadyML entity)
        {
            // Stays false unless the procedure call completes and ExecuteReturnValue yields 0. Any
            // other value, or an exception, leaves it false.
            bool returnValue = false;
            try
            {
                //存储过程执行及参数设置
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("AddWageReady");

                //参数加载及赋值  
                if (entity.cYPeriod != null)
                {
                    // @cYPeriod is left off entirely when cYPeriod is null rather than sent as a
                    // database null. The fourteen parameters that follow are always added,
                    // whatever their values.
                    this.DbObject.AddInParameter(dbCommand, "@cYPeriod", DbType.String, entity.cYPeriod);
                }
                this.DbObject.AddInParameter(dbCommand, "@rPsnType", DbType.Int32, entity.rPsnType);
                this.DbObject.AddInParameter(dbCommand, "@mBase", DbType.Decimal, entity.mBase);
                this.DbObject.AddInParameter(dbCommand, "@mOverTime", DbType.Decimal, entity.mOverTime);
                this.DbObject.AddInParameter(dbCommand, "@mExpense", DbType.Decimal, entity.mExpense);
                // bProvision and bPay are sent as Int32 here and read back with GetInt, so these
                // flags are integer-typed on both sides of the mapping.
                this.DbObject.AddInParameter(dbCommand, "@bProvision", DbType.Int32, entity.bProvision);
                this.DbObject.AddInParameter(dbCommand, "@bPay", DbType.Int32, entity.bPay);
                this.DbObject.AddInParameter(dbCommand, "@mPsnBurden", DbType.Decimal, entity.mPsnBurden);
                this.DbObject.AddInParameter(dbCommand, "@mNursing", DbType.Decimal, entity.mNursing);
                this.DbObject.AddInParameter(dbCommand, "@mIndivInTax", DbType.Decimal, entity.mIndivInTax);
                this.DbObject.AddInParameter(dbCommand, "@mUnemployed", DbType.Decimal, entity.mUnemployed);
                this.DbObject.AddInParameter(dbCommand, "@mHealth", DbType.Decimal, entity.mHealth);
                this.DbObject.AddInParameter(dbCommand, "@mWork", DbType.Decimal, entity.mWork);
                this.DbObject.AddInParameter(dbCommand, "@mBirth", DbType.Decimal, entity.mBirth);
                this.DbObject.AddInParameter(dbCommand, "@mHousing", DbType.Decimal, entity.mHousing);
                // A 0 from ExecuteReturnValue counts as success. If entity is null, the property
                // access above throws; the exception is caught below and the method returns false.
                returnValue = (this.ExecuteReturnValue(dbCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, under a module label and an operation label, so the
                // stack trace is not kept. The exception never reaches the caller.
                PublicExe.createErrorLog("工资生成凭证准备 ", "新增工资生成凭证准备", ex.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// 修改工资生成凭证准备记录
        /// </summary>
        public bool updateWageReady(WageReadyML entity)
        {
            bool returnValue = false;
            try
            {
                //存储过程执行及参数设置
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("UpdateWageReady");

                //参数加载及赋值  
                if (entity.cYPeriod != null)
                {
                    // Uses the same parameter set and null rule as CreateWageReady; only the
                    // procedure name differs. Both parameter lists must keep matching their
                    // procedures.
                    this.DbObject.AddInParameter(dbCommand, "@cYPeriod", DbType.String, entity.cYPeriod);
                }
                this.DbObject.AddInParameter(dbCommand, "@rPsnType", DbType.Int32, entity.rPsnType);
                this.DbObject.AddInParameter(dbCommand, "@mBase", DbType.Decimal, entity.mBase);
                this.DbObject.AddInParameter(dbCommand, "@mOverTime", DbType.Decimal, entity.mOverTime);
                this.DbObject.AddInParameter(dbCommand, "@mExpense", DbType.Decimal, entity.mExpense);
                this.DbObject.AddInParameter(dbCommand, "@bProvision", DbType.Int32, entity.bProvision);
                this.DbObject.AddInParameter(dbCommand, "@bPay", DbType.Int32, entity.bPay);
                this.DbObject.AddInParameter(dbCommand, "@mPsnBurden", DbType.Decimal, entity.mPsnBurden);
                this.DbObject.AddInParameter(dbCommand, "@mNursing", DbType.Decimal, entity.mNursing);
                this.DbObject.AddInParameter(dbCommand, "@mIndivInTax", DbType.Decimal, entity.mIndivInTax);
                this.DbObject.AddInParameter(dbCommand, "@mUnemployed", DbType.Decimal, entity.mUnemployed);
                this.DbObject.AddInParameter(dbCommand, "@mHealth", DbType.Decimal, entity.mHealth);
                this.DbObject.AddInParameter(dbCommand, "@mWork", DbType.Decimal, entity.mWork);
                this.DbObject.AddInParameter(dbCommand, "@mBirth", DbType.Decimal, entity.mBirth);
                this.DbObject.AddInParameter(dbCommand, "@mHousing", DbType.Decimal, entity.mHousing);
                // Success again means ExecuteReturnValue returned 0.
                returnValue = (this.ExecuteReturnValue(dbCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资生成凭证准备 ", "修改工资生成凭证准备", ex.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// 删除工资生成凭证准备记录
        /// </summary>
        public bool DeleteWageReady(WageReadyML entity)
        {
            bool returnValue = false;
            try
            {
                // Removes every row whose cYPeriod matches the entity's period, however many rows
                // share it.
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand("delete from WageReady where cYPeriod=@cYPeriod");
                this.DbObject.AddInParameter(dbCommand, "@cYPeriod", DbType.String, entity.cYPeriod);
                // The same 0 check used for the procedures is applied to this plain SQL text
                // command.
                returnValue = (this.ExecuteReturnValue(dbCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资生成凭证准备 ", "删除工资生成凭证准备", ex.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// 分页获取工资生成凭证准备实体类的集合
        /// </summary>
        public List<WageReadyML> getWageReadyList(WageReadyML entity, PageInfo pageinfo)
        {
            List<WageReadyML> returnValue = new List<WageReadyML>();
            try
            {

                string fields = "*";
                string tablename = "WageReady";
                // WHERE 1=1 lets the optional filter be appended with a leading "and", whether or
                // not the filter applies.
                string where = " WHERE 1=1 ";
                // Rows are numbered in cYPeriod order, so this column fixes the page boundaries.
                // Rows sharing a period have no defined order among themselves.
                string order = "cYPeriod";


                // This guard and the one before adding the parameter must stay identical.
                // Otherwise @cYPeriod ends up referenced without a value, or supplied without
                // being used.
                if (entity != null && !string.IsNullOrEmpty(entity.cYPeriod))
                {
                    where += " and  cYPeriod = @cYPeriod ";
                }
                // Page size and page index are formatted into the SQL as numbers. Example:
                // PageSize 20 and PageIndex 3 give TOP 20 with RowNumber > 20*(3-1) = 40, which is
                // rows 41 to 60. PageIndex 1 gives RowNumber > 0, the first page. A null pageinfo
                // throws here, is logged, and the method returns an empty list.
                string strSqlString = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", new object[] { pageinfo.PageSize, fields, order, tablename, where, pageinfo.PageIndex });
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strSqlString);


                if (entity != null && !string.IsNullOrEmpty(entity.cYPeriod))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cYPeriod", DbType.String, entity.cYPeriod);
                }

                // The using block disposes the reader even if mapping a row throws.
                using (IDataReader reader = this.DbObject.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        // Each row gets a new model. Columns are read by name, so the column order
                        // of SELECT * does not matter.
                        WageReadyML mymodel = new WageReadyML();
                        mymodel.cYPeriod = DbFieldHelper.GetString(reader, "cYPeriod");
                        mymodel.rPsnType = DbFieldHelper.GetInt(reader, "rPsnType");
                        mymodel.mBase = DbFieldHelper.GetDecimal(reader, "mBase");
                        mymodel.mOverTime = DbFieldHelper.GetDecimal(reader, "mOverTime");
                        mymodel.mExpense = DbFieldHelper.GetDecimal(reader, "mExpense");
                        mymodel.bProvision = DbFieldHelper.GetInt(reader, "bProvision");
                        mymodel.bPay = DbFieldHelper.GetInt(reader, "bPay");
                        mymodel.mPsnBurden = DbFieldHelper.GetDecimal(reader, "mPsnBurden");
                        mymodel.mNursing = DbFieldHelper.GetDecimal(reader, "mNursing");
                        mymodel.mIndivInTax = DbFieldHelper.GetDecimal(reader, "mIndivInTax");
                        mymodel.mUnemployed = DbFieldHelper.GetDecimal(reader, "mUnemployed");
                        mymodel.mHealth = DbFieldHelper.GetDecimal(reader, "mHealth");
                        mymodel.mWork = DbFieldHelper.GetDecimal(reader, "mWork");
                        mymodel.mBirth = DbFieldHelper.GetDecimal(reader, "mBirth");
                        mymodel.mHousing = DbFieldHelper.GetDecimal(reader, "mHousing");
                        returnValue.Add(mymodel);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资生成凭证准备 ", "获取工资生成凭证准备分类列表", ex.Message);
            }
            return returnValue;
        }

        /// <summary>
        /// 查询工资生成凭证准备实体类
        /// </summary>
        public WageReadyML getWageReadyDetail(WageReadyML entity)
        {
            // Starts as a blank entity, so when no row matches, the caller gets an object with
            // default fields instead of null.
            WageReadyML returnValue = new WageReadyML();
            try
            {

                string fields = " *";
                string tablename = "WageReady";
                string where = " WHERE 1=1";


                // With no cYPeriod the query has no filter. TOP 1 then returns whichever row the
                // server produces first, because there is no ORDER BY.
                if (entity != null && !string.IsNullOrEmpty(entity.cYPeriod))
                {
                    where += " and  cYPeriod = @cYPeriod ";
                }
                // WITH (NOLOCK) reads without waiting on locks, so the row returned can include
                // changes that other transactions have not yet committed.
                string strSqlString = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields, tablename, where);
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strSqlString);

                //参数加载及赋值  
                if (entity != null && !string.IsNullOrEmpty(entity.cYPeriod))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cYPeriod", DbType.String, entity.cYPeriod);
                }

                using (IDataReader reader = this.DbObject.ExecuteReader(dbCommand))
                {
                    // Because of TOP 1 the loop body runs at most once. It fills the preallocated
                    // entity rather than creating a new one.
                    while (reader.Read())
                    {
                        returnValue.cYPeriod = DbFieldHelper.GetString(reader, "cYPeriod");
                        returnValue.rPsnType = DbFieldHelper.GetInt(reader, "rPsnType");
                        returnValue.mBase = DbFieldHelper.GetDecimal(reader, "mBase");
                        returnValue.mOverTime = DbFieldHelper.GetDecimal(reader, "mOverTime");
                        returnValue.mExpense = DbFieldHelper.GetDecimal(reader, "mExpense");
                        returnValue.bProvision = DbFieldHelper.GetInt(reader, "bProvision");
                        returnValue.bPay = DbFieldHelper.GetInt(reader, "bPay");
                        returnValue.mPsnBurden = DbFieldHelper.GetDecimal(reader, "mPsnBurden");
                        returnValue.mNursing = DbFieldHelper.GetDecimal(reader, "mNursing");
                        returnValue.mIndivInTax = DbFieldHelper.GetDecimal(reader, "mIndivInTax");
                        returnValue.mUnemployed = DbFieldHelper.GetDecimal(reader, "mUnemployed");
                        returnValue.mHealth = DbFieldHelper.GetDecimal(reader, "mHealth");
                        returnValue.mWork = DbFieldHelper.GetDecimal(reader, "mWork");
                        returnValue.mBirth = DbFieldHelper.GetDecimal(reader, "mBirth");
                        returnValue.mHousing = DbFieldHelper.GetDecimal(reader, "mHousing");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资生成凭证准备 ", "获取工资生成凭证准备", ex.Message);
            }
            return returnValue;
        }
        #region 统计相关数量

        /// <summary>
        /// The where argument is appended verbatim after the table name. Callers must therefore
        /// include the WHERE keyword themselves, or pass no condition to count the whole table.
        /// </summary>
        public int getCounts(string where)
        {
            int returnValue = 0;
            string strSqlString = string.Format("select COUNT(0) as counts from WageReady  {0}", where);
            DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strSqlString);
            // There is no try/catch here, so a SQL error propagates to the caller instead of being
            // logged. COUNT(0) counts every row, because the constant is never null.
            returnValue = Convert.ToInt32(this.DbObject.ExecuteScalar(dbCommand));

            return returnValue;
        }
        #endregion
    }
}
