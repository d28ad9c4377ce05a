/*
 * Reads and writes rows of the Wage table through the DbObject helper inherited from
 * BaseDataAccess. Inserts and updates run the AddWage and UpdateWage stored procedures, while
 * deletes and reads use inline SQL. Each write reports true only when ExecuteReturnValue yields 0.
 * Reads copy each row, column by column, into WageML objects through DbFieldHelper. Every method
 * except getCounts catches exceptions, logs them through PublicExe.createErrorLog and returns a
 * default (false, an empty list, a blank model or 0). getWageList and getCounts together serve
 * paged listings.
 */
using DataAccess.Common;
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace Data_access
{
    /// <summary>
    /// 描  述:工资数据访问类
    /// </summary>
    public class WageDA : BaseDataAccess
    {
        #region  构造函数

        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="dbConnString">数据库连接字符串</param>
        public WageDA(string dbConnString) : base(dbConnString) { }

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public WageDA() : base(string.Empty) { }

        #endregion

        #region 数据操作方法

        #region 1、添加、修改、删除基本方法

        /// <summary>
        /// 添加工资
        /// </summary>
        /// <param name="entity">关联实体类</param>
        /// <returns>返回true或false,成功则返回true否则返回false</returns>
        public bool CreateWage(WageML entity)
        {
            // Starts false, so any exception thrown below leaves the method returning false.
            bool bResult = false;

            try
            {
                // The insert itself is done by the AddWage stored procedure. Each AddInParameter
                // call below binds one argument by name, so these names must match the procedure's
                // parameter names exactly.
                DbCommand cmd = DbObject.GetStoredProcCommand("AddWage");
                // String fields are bound only when non-null. A null field leaves the parameter
                // out of the call entirely rather than sending DBNull, so the procedure receives
                // no value for it at all.
                if (entity.cWageCode != null) { DbObject.AddInParameter(cmd, "@cWageCode", DbType.String, entity.cWageCode); }
                if (entity.cPsnCode != null) { DbObject.AddInParameter(cmd, "@cPsnCode", DbType.String, entity.cPsnCode); }
                if (entity.cPsnName != null) { DbObject.AddInParameter(cmd, "@cPsnName", DbType.String, entity.cPsnName); }
                // Amount fields are bound with no null check, so every one of them is always sent
                // to the procedure.
                DbObject.AddInParameter(cmd, "@mBasePay", DbType.Decimal, entity.mBasePay);
                DbObject.AddInParameter(cmd, "@mSubsidy", DbType.Decimal, entity.mSubsidy);
                DbObject.AddInParameter(cmd, "@mBonus", DbType.Decimal, entity.mBonus);
                DbObject.AddInParameter(cmd, "@mReimbursement", DbType.Decimal, entity.mReimbursement);
                DbObject.AddInParameter(cmd, "@mFine", DbType.Decimal, entity.mFine);
                DbObject.AddInParameter(cmd, "@mOvertime", DbType.Decimal, entity.mOvertime);
                DbObject.AddInParameter(cmd, "@mLeave", DbType.Decimal, entity.mLeave);
                DbObject.AddInParameter(cmd, "@mOhersAdd", DbType.Decimal, entity.mOhersAdd);
                DbObject.AddInParameter(cmd, "@mOhersReduce", DbType.Decimal, entity.mOhersReduce);
                DbObject.AddInParameter(cmd, "@mCompreInsur", DbType.Decimal, entity.mCompreInsur);
                DbObject.AddInParameter(cmd, "@mPsnBurden", DbType.Decimal, entity.mPsnBurden);
                DbObject.AddInParameter(cmd, "@mCmpBurden", DbType.Decimal, entity.mCmpBurden);
                DbObject.AddInParameter(cmd, "@mTaxReturns", DbType.Decimal, entity.mTaxReturns);
                DbObject.AddInParameter(cmd, "@mObjectAmount", DbType.Decimal, entity.mObjectAmount);
                DbObject.AddInParameter(cmd, "@mIndivInTax", DbType.Decimal, entity.mIndivInTax);
                DbObject.AddInParameter(cmd, "@mAfterTax", DbType.Decimal, entity.mAfterTax);
                // rWageType and iperiod are sent unconditionally here, even when they are 0.
                DbObject.AddInParameter(cmd, "@rWageType", DbType.Int32, entity.rWageType);
                DbObject.AddInParameter(cmd, "@iperiod", DbType.Int32, entity.iperiod);
                if (entity.iYPeriod != null) { DbObject.AddInParameter(cmd, "@iYPeriod", DbType.String, entity.iYPeriod); }
                if (entity.cDeptCode != null) { DbObject.AddInParameter(cmd, "@cDeptCode", DbType.String, entity.cDeptCode); }
                // bGrant is sent only when non-zero, so a zero value leaves @bGrant out of the
                // call.
                if (entity.bGrant != 0) { DbObject.AddInParameter(cmd, "@bGrant", DbType.Int32, entity.bGrant); }

                // Success depends solely on ExecuteReturnValue yielding 0. Any other value gives
                // false, and so does an exception.
                bResult = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // The exception is logged with a module label, an action label and its message,
                // and is then swallowed; callers see only the false result.
                PublicExe.createErrorLog("工资 ", "新增工资 ", ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// 修改工资
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>成功则返回true否则返回false</returns>
        public bool updateWage(WageML entity)
        {
            bool bResult = false;

            try
            {
                // Binds the same amount parameters as CreateWage but not @iperiod, @cDeptCode or
                // @bGrant, so those values never reach UpdateWage from here.
                DbCommand cmd = DbObject.GetStoredProcCommand("UpdateWage");
                if (entity.cWageCode != null) { DbObject.AddInParameter(cmd, "@cWageCode", DbType.String, entity.cWageCode); }
                if (entity.cPsnCode != null) { DbObject.AddInParameter(cmd, "@cPsnCode", DbType.String, entity.cPsnCode); }
                if (entity.cPsnName != null) { DbObject.AddInParameter(cmd, "@cPsnName", DbType.String, entity.cPsnName); }
                DbObject.AddInParameter(cmd, "@mBasePay", DbType.Decimal, entity.mBasePay);
                DbObject.AddInParameter(cmd, "@mSubsidy", DbType.Decimal, entity.mSubsidy);
                DbObject.AddInParameter(cmd, "@mBonus", DbType.Decimal, entity.mBonus);
                DbObject.AddInParameter(cmd, "@mReimbursement", DbType.Decimal, entity.mReimbursement);
                DbObject.AddInParameter(cmd, "@mFine", DbType.Decimal, entity.mFine);
                DbObject.AddInParameter(cmd, "@mOvertime", DbType.Decimal, entity.mOvertime);
                DbObject.AddInParameter(cmd, "@mLeave", DbType.Decimal, entity.mLeave);
                DbObject.AddInParameter(cmd, "@mOhersAdd", DbType.Decimal, entity.mOhersAdd);
                DbObject.AddInParameter(cmd, "@mOhersReduce", DbType.Decimal, entity.mOhersReduce);
                DbObject.AddInParameter(cmd, "@mCompreInsur", DbType.Decimal, entity.mCompreInsur);
                DbObject.AddInParameter(cmd, "@mPsnBurden", DbType.Decimal, entity.mPsnBurden);
                DbObject.AddInParameter(cmd, "@mCmpBurden", DbType.Decimal, entity.mCmpBurden);
                DbObject.AddInParameter(cmd, "@mTaxReturns", DbType.Decimal, entity.mTaxReturns);
                DbObject.AddInParameter(cmd, "@mObjectAmount", DbType.Decimal, entity.mObjectAmount);
                DbObject.AddInParameter(cmd, "@mIndivInTax", DbType.Decimal, entity.mIndivInTax);
                DbObject.AddInParameter(cmd, "@mAfterTax", DbType.Decimal, entity.mAfterTax);
                // Unlike CreateWage, rWageType is left out of the call when it is 0.
                if (entity.rWageType != 0) { DbObject.AddInParameter(cmd, "@rWageType", DbType.Int32, entity.rWageType); }
                if (entity.iYPeriod != null) { DbObject.AddInParameter(cmd, "@iYPeriod", DbType.String, entity.iYPeriod); }

                bResult = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资 ", "修改工资 ", ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// 删除工资表
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>成功则返回true否则返回false</returns>
        public bool DeleteWage(WageML entity)
        {
            bool bResult = false;

            try
            {
                // Inline SQL removes every Wage row whose cWageCode equals the entity's code. A
                // null entity throws inside the try block, which makes the method return false.
                DbCommand cmd = DbObject.GetSqlStringCommand("delete from Wage where cWageCode=@cWageCode");
                DbObject.AddInParameter(cmd, "@cWageCode", DbType.String, entity.cWageCode);
                bResult = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资 ", "删除工资 ", ex.Message);
            }

            return bResult;
        }

        #endregion

        #region 2、获取 工资分类 列表和工资详细分类信息

        /// <summary>
        /// 获取工资分类列表
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="pageinfo">分页信息pageinfo</param>
        /// <returns>实体集合</returns>
        public List<WageML> getWageList(WageML entity, PageInfo pageinfo)
        {
            // Created before the try block and returned even after a failure, so an exception
            // yields an empty list rather than null.
            List<WageML> list = new List<WageML>();
            try
            {
                string strCols = "*";//列为*，获取全部
                string strTables = "Wage";//默认表为实体类，可在这儿更改自定义的表
                // The "1=1" condition lets optional filters be appended uniformly with "and".
                string strWhere = " WHERE 1=1 "; //条件语句

                // Rows are numbered in cWageCode order, which fixes which rows land on which page.
                string orderByColumn = "cWageCode";
                //加载条件
                if (null != entity && !string.IsNullOrEmpty(entity.cWageCode)) { strWhere += " and  cWageCode = @cWageCode "; }


                // ROW_NUMBER numbers the filtered rows. The outer query skips
                // PageSize*(PageIndex-1) of them, and TOP keeps the next PageSize. Example:
                // PageSize 20 and PageIndex 3 give RowNumber > 40, so rows 41–60 come back, while
                // PageIndex 1 starts at row 1. The inner SELECT * also returns a RowNumber column,
                // which the mapping loop ignores. A null pageinfo throws here and is logged,
                // leaving the list empty.
                string cmdText = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                                            pageinfo.PageSize, strCols, orderByColumn, strTables, strWhere, pageinfo.PageIndex); //极速获取分页数据
                DbCommand cmd = DbObject.GetSqlStringCommand(cmdText);
                // Must test the same condition as the filter above, because the @cWageCode
                // placeholder exists in the SQL only when that filter was appended.
                if (null != entity && !string.IsNullOrEmpty(entity.cWageCode)) { DbObject.AddInParameter(cmd, "@cWageCode", DbType.String, entity.cWageCode); }

                // The using block closes the reader even if mapping a column throws.
                using (IDataReader dataReader = DbObject.ExecuteReader(cmd))
                {
                    while (dataReader.Read())
                    {
                        // A fresh model is created for each row, so every list entry is a separate
                        // object.
                        WageML model = new WageML();
                        model.cWageCode = DbFieldHelper.GetString(dataReader, "cWageCode");
                        model.cPsnCode = DbFieldHelper.GetString(dataReader, "cPsnCode");
                        model.cPsnName = DbFieldHelper.GetString(dataReader, "cPsnName");
                        model.mBasePay = DbFieldHelper.GetDecimal(dataReader, "mBasePay");
                        model.mSubsidy = DbFieldHelper.GetDecimal(dataReader, "mSubsidy");
                        model.mBonus = DbFieldHelper.GetDecimal(dataReader, "mBonus");
                        model.mReimbursement = DbFieldHelper.GetDecimal(dataReader, "mReimbursement");
                        model.mFine = DbFieldHelper.GetDecimal(dataReader, "mFine");
                        model.mOvertime = DbFieldHelper.GetDecimal(dataReader, "mOvertime");
                        model.mLeave = DbFieldHelper.GetDecimal(dataReader, "mLeave");
                        model.mOhersAdd = DbFieldHelper.GetDecimal(dataReader, "mOhersAdd");
                        model.mOhersReduce = DbFieldHelper.GetDecimal(dataReader, "mOhersReduce");
                        model.mCompreInsur = DbFieldHelper.GetDecimal(dataReader, "mCompreInsur");
                        model.mPsnBurden = DbFieldHelper.GetDecimal(dataReader, "mPsnBurden");
                        model.mCmpBurden = DbFieldHelper.GetDecimal(dataReader, "mCmpBurden");
                        model.mTaxReturns = DbFieldHelper.GetDecimal(dataReader, "mTaxReturns");
                        model.mObjectAmount = DbFieldHelper.GetDecimal(dataReader, "mObjectAmount");
                        model.mIndivInTax = DbFieldHelper.GetDecimal(dataReader, "mIndivInTax");
                        model.mAfterTax = DbFieldHelper.GetDecimal(dataReader, "mAfterTax");
                        // This list mapping fills bGrant and cDeptCode but not rWageType, whereas
                        // getWageDetail fills rWageType but neither of those two.
                        model.bGrant = DbFieldHelper.GetInt(dataReader, "bGrant");
                        model.iperiod = DbFieldHelper.GetInt(dataReader, "iperiod");
                        model.iYPeriod = DbFieldHelper.GetString(dataReader, "iYPeriod");
                        model.cDeptCode = DbFieldHelper.GetString(dataReader,"cDeptCode");
                        list.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资 ", "获取工资分类列表 ", ex.Message);
            }

            return list;
        }

        /// <summary>
        /// 获取工资某一条记录
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>实体类对象</returns>
        public WageML getWageDetail(WageML entity)
        {
            // A blank WageML is returned when no row matches or an exception occurs; the method
            // never returns null.
            WageML model = new WageML();

            try
            {
                string strFileds = " *";//这儿实体类中用到的列，可根据情况更改
                string strTable = "Wage";//默认表为实体类
                string strWhere = " WHERE 1=1";//加载条件

                // Without a code, no filter is applied, and TOP 1 with no ORDER BY returns
                // whichever row the server yields first.
                if (null != entity && !string.IsNullOrEmpty(entity.cWageCode)) { strWhere += " and  cWageCode = @cWageCode "; }

                // WITH (NOLOCK) reads without taking shared locks, so the returned row may reflect
                // changes that have not been committed.
                string cmdText = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", strFileds, strTable, strWhere);
                DbCommand cmd = DbObject.GetSqlStringCommand(cmdText);
                if (null != entity && !string.IsNullOrEmpty(entity.cWageCode)) { DbObject.AddInParameter(cmd, "@cWageCode", DbType.String, entity.cWageCode); }

                using (IDataReader dataReader = DbObject.ExecuteReader(cmd))
                {
                    // TOP 1 limits the result to one row, so this loop runs zero or one times.
                    while (dataReader.Read())
                    {
                        model.cWageCode = DbFieldHelper.GetString(dataReader, "cWageCode");
                        model.cPsnCode = DbFieldHelper.GetString(dataReader, "cPsnCode");
                        model.cPsnName = DbFieldHelper.GetString(dataReader, "cPsnName");
                        model.mBasePay = DbFieldHelper.GetDecimal(dataReader, "mBasePay");
                        model.mSubsidy = DbFieldHelper.GetDecimal(dataReader, "mSubsidy");
                        model.mBonus = DbFieldHelper.GetDecimal(dataReader, "mBonus");
                        model.mReimbursement = DbFieldHelper.GetDecimal(dataReader, "mReimbursement");
                        model.mFine = DbFieldHelper.GetDecimal(dataReader, "mFine");
                        model.mOvertime = DbFieldHelper.GetDecimal(dataReader, "mOvertime");
                        model.mLeave = DbFieldHelper.GetDecimal(dataReader, "mLeave");
                        model.mOhersAdd = DbFieldHelper.GetDecimal(dataReader, "mOhersAdd");
                        model.mOhersReduce = DbFieldHelper.GetDecimal(dataReader, "mOhersReduce");
                        model.mCompreInsur = DbFieldHelper.GetDecimal(dataReader, "mCompreInsur");
                        model.mPsnBurden = DbFieldHelper.GetDecimal(dataReader, "mPsnBurden");
                        model.mCmpBurden = DbFieldHelper.GetDecimal(dataReader, "mCmpBurden");
                        model.mTaxReturns = DbFieldHelper.GetDecimal(dataReader, "mTaxReturns");
                        model.mObjectAmount = DbFieldHelper.GetDecimal(dataReader, "mObjectAmount");
                        model.mIndivInTax = DbFieldHelper.GetDecimal(dataReader, "mIndivInTax");
                        model.mAfterTax = DbFieldHelper.GetDecimal(dataReader, "mAfterTax");
                        model.rWageType = DbFieldHelper.GetInt(dataReader, "rWageType");
                        model.iperiod = DbFieldHelper.GetInt(dataReader, "iperiod");
                        model.iYPeriod = DbFieldHelper.GetString(dataReader, "iYPeriod");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资 ", "获取工资 ", ex.Message);
            }

            return model;
        }

        /// <summary>
        /// 分页的记录数
        /// </summary>
        public int getCounts(string where)
        {
            int iResult = 0;
            // The where text is appended verbatim, so callers must include the WHERE keyword
            // themselves, and an empty string counts the whole table. There is no try/catch here,
            // so database errors reach the caller.
            string strSql = string.Format(@"select COUNT(0) as counts from Wage  {0}", where);
            DbCommand cmd = DbObject.GetSqlStringCommand(strSql);
            // COUNT always produces exactly one row, so ExecuteScalar yields a number to convert.
            iResult = Convert.ToInt32(DbObject.ExecuteScalar(cmd));
            return iResult;
        }

        #endregion 

        #region 某一个工资列的值

        /// <summary>
        /// 获取员工基本工资
        /// </summary>
        /// <param name="cPsnCode">员工编码</param>
        /// <returns>返回基本工资金额</returns>
        public decimal getMBasePay(string cPsnCode)
        {
            decimal mResult = 0;
            try
            {
                // Takes mBasePay from the first matching row. With no ORDER BY, the server decides
                // which row is used when an employee has several Wage rows.
                string strSql = @"select top 1 mBasePay from Wage where cPsnCode=@cPsnCode";
                DbCommand cmd = DbObject.GetSqlStringCommand(strSql);
                DbObject.AddInParameter(cmd, "@cPsnCode", DbType.String, cPsnCode);
                // Convert.ToDecimal turns a null result (no matching row) into 0. A NULL column
                // arrives as DBNull, which throws, is logged, and also leaves the result at 0.
                mResult = Convert.ToDecimal(DbObject.ExecuteScalar(cmd));
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资 ", "返回员工工资 ", ex.Message);
            }

            return mResult;
        }

        #endregion 

        #region 执行sql语句

        /// <summary>
        /// 执行添加sql语句
        /// </summary>
        public bool ExeSql(string sql)
        {
            bool bResult = false;

            try
            {
                // The caller's SQL text runs unchanged with no parameters. Success follows the
                // same rule as the other writes: ExecuteReturnValue must yield 0.
                DbCommand cmd = DbObject.GetSqlStringCommand(sql);
                bResult = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资 ", "执行添加sql语句  ", ex.Message);
            }

            return bResult;
        }

        #endregion
        #endregion
    }
}
