/*
 * Runs the shared database calls for the Bill module: allocating numbers, loading report tables,
 * turning codes into display names and running caller-supplied SQL text. Every public method
 * follows the same path. It builds one DbCommand from the inherited DbObject, either a stored
 * procedure or a SQL string, attaches parameters, executes it and turns the result into a plain
 * value. No method rethrows: each catches any Exception, logs its message through
 * PublicExe.createErrorLog with a module and action label, and returns the value it started with
 * (0, null, an empty string or false). The methods share no state beyond DbObject, so they can be
 * called in any order.
 */
using DataAccess.Common;
using Model;
using System;
using System.Data;
using System.Data.Common;

namespace Data_access
{
    public class PublicDA : BaseDataAccess
    {
        /// <summary>
        /// Hands the connection string to BaseDataAccess, which is where the DbObject used by every
        /// method below comes from.
        /// </summary>
        public PublicDA(string dbConnString) : base(dbConnString) { }
        /// <summary>
        /// Passes string.Empty to the base constructor; how an empty connection string is handled
        /// is up to BaseDataAccess.
        /// </summary>
        public PublicDA() : base(string.Empty) { }


        /// <summary>
        /// 获取最大编码
        /// </summary>
        /// <param name="cVouchType">类型</param>
        /// <param name="iAmount">数量(新增：1,获取多行：>=1)默认为1</param>
        /// <returns></returns>
        public int getId(string cVouchType, int iAmount)
        {
            // Stays 0 unless the procedure reports success, so a 0 return covers a failed call, a
            // thrown exception and an output that really is 0.
            int result = 0;
            try
            {
                bool ispass = false;
                //Id
                DbCommand dbCommand = DbObject.GetStoredProcCommand("sp_GetID");
                // cVouchType and iAmount go to sp_GetID unchecked; the summary gives 1 for a
                // single new record and 1 or more when numbering several rows.
                DbObject.AddInParameter(dbCommand, "@cVouchType", DbType.String, cVouchType);
                DbObject.AddInParameter(dbCommand, "@iAmount", DbType.Int32, iAmount);
                // The allocated number comes back through @imaxId, not through the procedure's
                // return value, which this method treats only as a status.
                DbObject.AddOutParameter(dbCommand, "@imaxId", DbType.Int32, 0);
                // A return value of 0 counts as success; any other value skips the output read and
                // leaves result at 0.
                ispass = ExecuteReturnValue(dbCommand) == 0 ? true : false;

                if (ispass)
                {
                    // Reads @imaxId through DbFieldHelper, passing the current result (still 0) as
                    // the second argument.
                    result = DbFieldHelper.GetOutPutParam(dbCommand.Parameters["@imaxId"], result);
                }
            }

            catch (Exception ex)
            {
                // Logs only ex.Message, so the stack trace is not kept, and the method then
                // returns 0.
                PublicExe.createErrorLog("公共方法", "获取相对应最大编码 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 获取最大凭证编码
        /// </summary>
        /// <param name="iYPeroid">期间</param>
        /// <param name="csign">凭证类别</param>
        /// <param name="iAmount">数量(新增：1,获取多行：>=1)默认为1</param>
        /// <returns></returns>
        public int getVouchId(string iYPeroid,string csign, int iAmount)
        {
            // Same flow as getId, but sp_GetVouchID also receives the period and the category, so
            // the number it returns depends on both.
            int result = 0;
            try
            {
                bool ispass = false;
                //VouchId
                DbCommand dbCommand = DbObject.GetStoredProcCommand("sp_GetVouchID");
                DbObject.AddInParameter(dbCommand, "@iYPeroid", DbType.String, iYPeroid);
                DbObject.AddInParameter(dbCommand, "@csign", DbType.String, csign);
                DbObject.AddInParameter(dbCommand, "@iAmount", DbType.Int32, iAmount);
                DbObject.AddOutParameter(dbCommand, "@imaxId", DbType.Int32, 0);
                // Only a return value of 0 lets the output be read; anything else returns 0.
                ispass = ExecuteReturnValue(dbCommand) == 0 ? true : false;

                if (ispass)
                {
                    // Takes @imaxId through DbFieldHelper with result, still 0, as the second
                    // argument, exactly as getId does.
                    result = DbFieldHelper.GetOutPutParam(dbCommand.Parameters["@imaxId"], result);
                }

            }

            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "获取凭证最大编码 ", ex.Message);
            }

            return result;
        }
        /// <summary>
        /// 获取余额表数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public DataTable getDT(BillBalanceML entity)
        {
            // Stays null when the procedure throws or returns no table, so callers must check for
            // null before using the rows.
            DataTable list =null;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("PROC_Bill_Balance");

                // Each filter is added only when set: strings when not null, integers when not
                // zero. An empty-string period is still sent, but a null one is left off and the
                // procedure receives no @iYPeriod1 at all.
                if (entity.iYPeriod1 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@iYPeriod1", DbType.String, entity.iYPeriod1);
                }
                if (entity.iYPeriod2 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@iYPeriod2", DbType.String, entity.iYPeriod2);
                }
                // Because 0 stands for "not set", a real value of 0 for ibk, n_jc1, n_jc2 or isend
                // is never passed to PROC_Bill_Balance.
                if (entity.ibk != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@ibk", DbType.Int32, entity.ibk);
                }
                if (entity.c_code1 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@c_code1", DbType.String, entity.c_code1);
                }
                if (entity.c_code2 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@c_code2", DbType.String, entity.c_code2);
                }
                if (entity.n_jc1 != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@n_jc1", DbType.Int32, entity.n_jc1);
                }
                if (entity.n_jc2 != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@n_jc2", DbType.Int32, entity.n_jc2);
                }
                if (entity.isend != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@isend", DbType.Int32, entity.isend);
                }
                if (entity.kmlx != null)
                {
                    DbObject.AddInParameter(dbCommand, "@kmlx", DbType.String, entity.kmlx);
                }

                // The whole result is loaded into a DataSet, but only the first table is kept; any
                // further result sets are dropped.
                DataSet ds = DbObject.ExecuteDataSet(dbCommand);
                // If the procedure yields no table, Tables[0] throws, the catch logs it and null
                // is returned.
                list = ds.Tables[0];
               
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "获取余额表数据 ", ex.Message);
            }
            return list;
        }
        /// <summary>
        /// 获取多辅助核算明细表
        /// </summary>
        /// <param name="where"></param>
        /// <param name="rAux"></param>
        /// <returns></returns>
        public DataTable getMSADT(string where, string rAux)
        {
             // Null is the failure value here, as in the other table loaders.
             DataTable list = null;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("PROC_Bill_MSA");

                // Both strings are always attached, unlike the optional filters in getDT; the
                // where text goes to the procedure as a parameter value, not as part of the
                // command text.
                DbObject.AddInParameter(dbCommand, "@where", DbType.String, where);

                DbObject.AddInParameter(dbCommand, "@rAux", DbType.String, rAux);

                DataSet ds = DbObject.ExecuteDataSet(dbCommand);
                // Only the first result table is returned; a missing table ends in the catch and
                // returns null.
                list = ds.Tables[0];
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "获取多辅助核算明细表数据 ", ex.Message);
            }
            return list;
        }
        /// <summary>
        ///获取利润
        /// </summary>
        /// <param name="iYPeriod"></param>
        /// <returns></returns>
        public DataTable getProfit(string iYPeriod)
        {
            // Returns the first table from PROC_Bill_Profit for one period, or null on any error.
            DataTable list = null;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("PROC_Bill_Profit");

                // The period is always sent, even when null or empty; the procedure decides what
                // such a value means.
                DbObject.AddInParameter(dbCommand, "@iYPeriod", DbType.String, iYPeriod);

                DataSet ds = DbObject.ExecuteDataSet(dbCommand);
                list = ds.Tables[0];
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "获取利润表数据 ", ex.Message);
            }
            return list;
        }
        /// <summary>
        ///获取现金流量
        /// </summary>
        /// <param name="iYPeriod"></param>
        /// <returns></returns>
        public DataTable getCashFlow(string iYPeriod)
        {
            // Same single-period pattern as getProfit, aimed at PROC_Bill_CashFlow.
            DataTable list = null;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("PROC_Bill_CashFlow");
                DbObject.AddInParameter(dbCommand, "@iYPeriod", DbType.String, iYPeriod);
                DataSet ds = DbObject.ExecuteDataSet(dbCommand);
                // Only the first table is returned; a missing table ends in the catch and returns
                // null.
                list = ds.Tables[0];
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "获取现金流量数据 ", ex.Message);
            }
            return list;
        }
        /// <summary>
        /// 获取多辅助核算汇总表
        /// </summary>
        /// <param name="cYPeriodBegin"></param>
        /// <param name="cYPeriodEnd"></param>
        /// <param name="ibook"></param>
        /// <param name="rAux"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public DataTable getMAASDT(string cYPeriodBegin, string cYPeriodEnd, int ibook, string rAux,string where)
        {
            // Null is returned when the call fails or yields no table.
            DataTable list = null;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("PROC_Bill_MAAS");
                // All five parameters are always sent; the period range is passed as begin and end
                // strings.
                DbObject.AddInParameter(dbCommand, "@cYPeriodBegin", DbType.String, cYPeriodBegin);
                DbObject.AddInParameter(dbCommand, "@cYPeriodEnd", DbType.String, cYPeriodEnd);
                // ibook is sent even when it is 0, unlike ibk in getDT, which is left out at 0.
                DbObject.AddInParameter(dbCommand, "@ibook", DbType.Int32, ibook);
                DbObject.AddInParameter(dbCommand, "@rAux", DbType.String, rAux);
                DbObject.AddInParameter(dbCommand, "@where", DbType.String, where);

                DataSet ds = DbObject.ExecuteDataSet(dbCommand);
                // Only the first result table is kept.
                list = ds.Tables[0];
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "获取多辅助核算汇总表数据 ", ex.Message);
            }
            return list;
        }

        /// <summary>
        ///根据部门编码查询部门名称 
        /// </summary>
        /// <param name="cDepCode">部门编码</param>
        /// <returns></returns>
        public string getDeptName(string cDepCode)
        {
            // Returns "" both when no department matches and when the query fails, so an empty
            // result does not tell the caller which one happened.
            string result = "";
            try
            {
                // ISNULL turns a NULL name into ''. A missing row makes ExecuteScalar give null,
                // which Convert.ToString also turns into "".
                string sql = @"select  ISNULL(cDepName,'')  AS cDepName  from Department   where cDepCode=@cDepCode";
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCommand, "@cDepCode", DbType.String, cDepCode);
                // ExecuteScalar reads only the first column of the first row, so duplicate codes
                // yield whichever row the database returns first.
                result = Convert.ToString(DbObject.ExecuteScalar(dbCommand));
            }

            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "根据部门编码查询部门名称 ", ex.Message);
            }

            return result;
        }
        /// <summary>
        ///根据职位编码查询职位名称
        /// </summary>
        /// <param name="cDutycode">职位编码</param>
        /// <returns></returns>
        public string getDutyname(string cDutycode)
        {
            string result = "";
            try
            {
                // Same lookup as getDeptName, against the duty table; a NULL dutyname or a missing
                // row both end as "".
                string sql = @"select    ISNULL(dutyname,'')  AS dutyname   from duty   where cDutycode=@cDutycode";
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCommand, "@cDutycode", DbType.String, cDutycode);
                result = Convert.ToString(DbObject.ExecuteScalar(dbCommand));
            }

            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "根据职位编码查询职位名称 ", ex.Message);
            }

            return result;
        }
        /// <summary>
        ///根据人员编码查询人员名称 
        /// </summary>
        /// <param name="cPsn_Num">人员编码</param>
        /// <returns></returns>
        public string getPsn_Name(string cPsn_Num)
        {
            string result = "";
            try
            {
                // Same lookup pattern against Person; a NULL name or an unknown number returns "".
                string sql = @"select    ISNULL(cPsn_Name,'')  AS cPsn_Name   from Person   where cPsn_Num=@cPsn_Num";
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCommand, "@cPsn_Num", DbType.String, cPsn_Num);
                result = Convert.ToString(DbObject.ExecuteScalar(dbCommand));
            }

            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "根据人员编码查询人员名称 ", ex.Message);
            }

            return result;
        }
        /// <summary>
        ///根据供应商编码查询供应商名称 
        /// </summary>
        /// <param name="cVenCode">供应商编码</param>
        /// <returns></returns>
        public string getVenName(string cVenCode)
        {
            string result = "";
            try
            {
                // The abbreviation wins when it is non-empty. For example, cVenAbbName NULL with
                // cVenName "Acme" goes through ISNULL to '', fails the test and returns "Acme". If
                // both are NULL, the DBNull result becomes "" through Convert.ToString.
                string sql = @"select case when ISNULL(cVenAbbName,'')<>'' THEN cVenAbbName ELSE cVenName END AS NAME from Supplier   where cVenCode=@cVenCode";
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCommand, "@cVenCode", DbType.String, cVenCode);
                result = Convert.ToString(DbObject.ExecuteScalar(dbCommand));
            }

            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "根据供应商编码查询供应商名称 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        ///根据运输区间编码查询运输区间名称 
        /// </summary>
        /// <param name="id">运输区间编码</param>
        /// <returns></returns>
        public string getTSName(string id)
        {
            string result = "";
            try
            {
                // Same lookup pattern against TransSection, with id sent as a string parameter.
                string sql = @"select   ISNULL(name,'')  AS name   from TransSection   where id=@id";
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCommand, "@id", DbType.String, id);
                result = Convert.ToString(DbObject.ExecuteScalar(dbCommand));
            }

            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "根据运输区间编码查询运输区间名称 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        ///根据客户编码查询客户名称 
        /// </summary>
        /// <param name="cCusCode">客户编码</param>
        /// <returns></returns>
        public string getCusName(string cCusCode)
        {
            string result = "";
            try
            {
                // Mirrors getVenName for customers: the abbreviation if non-empty, otherwise the
                // full name, and "" when no row matches.
                string sql = @"select case when ISNULL(cCusAbbName,'')<>'' THEN cCusAbbName ELSE cCusName END AS NAME from customer   where cCusCode=@cCusCode";
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCommand, "@cCusCode", DbType.String, cCusCode);
                result = Convert.ToString(DbObject.ExecuteScalar(dbCommand));
            }

            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "根据客户编码查询客户名称 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        ///根据科目编码查询科目名称 
        /// </summary>
        /// <param name="ccode">科目编码</param>
        /// <returns></returns>
        public string getCode_name(string ccode)
        {
            string result = "";
            try
            {
                // Returns ccode_name aliased as name; a NULL name or an unknown subject code gives
                // "".
                string sql = @"select   ISNULL(ccode_name,'')  AS name   from code   where ccode=@ccode";
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, ccode);
                result = Convert.ToString(DbObject.ExecuteScalar(dbCommand));
            }

            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "根据客户编码查询科目名称 ", ex.Message);
            }

            return result;
        }
        /// <summary>
        ///根据现金流量项目编码查询现金流量项目名称 
        /// </summary>
        /// <param name="citemcode">现金流量项目编码</param>
        /// <returns></returns>
        public string getCitemname(string citemcode)
        {
            string result = "";
            try
            {
                // Same lookup pattern against cfitem; a NULL name or an unknown item code gives
                // "".
                string sql = @"select   ISNULL(citemname,'')  AS citemname   from cfitem   where citemcode=@citemcode";
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCommand, "@citemcode", DbType.String, citemcode);
                result = Convert.ToString(DbObject.ExecuteScalar(dbCommand));
            }

            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "根据现金流量项目编码查询现金流量项目名称 ", ex.Message);
            }

            return result;
        }
        /// <summary>
        ///获取费用摘要设置字段名
        /// </summary>
        /// <returns></returns>
        public DataTable getCostColumns(string sql)
        {
            DataTable list = null;
            try
            {
                // The caller supplies the complete statement; it runs as text with no parameters
                // attached, and the first result table is returned, or null on error.
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DataSet ds = DbObject.ExecuteDataSet(dbCommand);
                list = ds.Tables[0];
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "获取费用摘要设置字段名 ", ex.Message);
            }
            return list;
        }
        /// <summary>
        /// 执行sql更新语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public bool exeUpdateSql(string sql)
        {
            // Stays false unless the statement runs and reports 0.
            bool result = false;
            try
            {
                // The statement text runs exactly as passed in, with no parameters attached, so
                // the caller must build the whole command.
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                // Success means ExecuteReturnValue gave 0; any other value, or an exception,
                // yields false.
                result = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("公共方法", "执行sql更新语句 ", ex.Message);
            }

            return result;
        }
    }
}
