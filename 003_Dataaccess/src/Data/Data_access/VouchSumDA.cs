/*
 * Reads and writes VouchSum rows and computes totals from VouchSum and VouchCass through the base
 * class's DbObject. Create and update call stored procedures. Each of their parameters is attached
 * only when its entity field passes a sentinel check, and success means ExecuteReturnValue
 * returned 0. Delete, list and detail build SQL text, and the list and detail methods map reader
 * columns onto VouchSumML by name. Most methods catch any exception, log it through
 * PublicExe.createErrorLog and return a default: false, an empty or partial list, a blank entity,
 * or 0. getMoney logs and rethrows, and getCounts has no handler, so their callers see failures
 * directly.
 */
using System;
using System.Collections.Generic;

using System.Text;
using DataAccess.Common;
using System.Data.Common;
using System.Data;

using Model;
using Model.Common;
namespace Data_access
{
    /// <summary>
    /// Relies on BaseDataAccess for DbObject, which builds commands and parameters and runs
    /// queries, and for ExecuteReturnValue, which every write method here uses to decide success.
    /// </summary>
    public class VouchSumDA : BaseDataAccess
    {
        public VouchSumDA(string dbConnString)
            : base(dbConnString)
        { }
        public VouchSumDA()
            : base(string.Empty)
        { }
        /// <summary>
        /// 新增总账
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CreateVouchSum(VouchSumML entity)
        {
            // Stays false unless the procedure call completes and returns 0, so any exception,
            // including one from a null entity, ends as false.
            bool flag = false;
            try
            {
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("AddVouchSum");
                // Each optional parameter is sent only when its field holds a value. A parameter
                // that is skipped is not sent at all, so the procedure receives no value for it.
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
                // For iperiod, 0 means "not set" and the parameter is skipped. The decimal and
                // count fields below use a different sentinel.
                if (entity != null && entity.iperiod != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@iperiod", DbType.Int32, entity.iperiod);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cbegind_c))
                {
                    DbObject.AddInParameter(dbCommand, "@cbegind_c", DbType.String, entity.cbegind_c);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cbegind_c_engl))
                {
                    DbObject.AddInParameter(dbCommand, "@cbegind_c_engl", DbType.String, entity.cbegind_c_engl);
                }
                // Decimal fields are sent when they are greater than -1. A value of 0 is sent,
                // while -1 or any other negative amount, such as -5.5, is silently left out of the
                // call.
                if (entity != null && entity.mb > decimal.MinusOne)
                {
                    DbObject.AddInParameter(dbCommand, "@mb", DbType.Decimal, entity.mb);
                }
                if (entity != null && entity.md > decimal.MinusOne)
                {
                    DbObject.AddInParameter(dbCommand, "@md", DbType.Decimal, entity.md);
                }
                if (entity != null && entity.mc > decimal.MinusOne)
                {
                    DbObject.AddInParameter(dbCommand, "@mc", DbType.Decimal, entity.mc);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cendd_c))
                {
                    DbObject.AddInParameter(dbCommand, "@cendd_c", DbType.String, entity.cendd_c);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cendd_c_engl))
                {
                    DbObject.AddInParameter(dbCommand, "@cendd_c_engl", DbType.String, entity.cendd_c_engl);
                }
                if (entity != null && entity.me > decimal.MinusOne)
                {
                    DbObject.AddInParameter(dbCommand, "@me", DbType.Decimal, entity.me);
                }
                // Integer counts follow the same rule: 0 is sent and any negative value is
                // dropped.
                if (entity != null && entity.nb_s > -1)
                {
                    DbObject.AddInParameter(dbCommand, "@nb_s", DbType.Int32, entity.nb_s);
                }
                if (entity != null && entity.nd_s > -1)
                {
                    DbObject.AddInParameter(dbCommand, "@nd_s", DbType.Int32, entity.nd_s);
                }
                if (entity != null && entity.nc_s > -1)
                {
                    DbObject.AddInParameter(dbCommand, "@nc_s", DbType.Int32, entity.nc_s);
                }
                if (entity != null && entity.ne_s > -1)
                {
                    DbObject.AddInParameter(dbCommand, "@ne_s", DbType.Int32, entity.ne_s);
                }
                // Because the test is greater than -1, an iyear of 0 is still passed to the
                // procedure.
                if (entity != null && entity.iyear > -1)
                {
                    DbObject.AddInParameter(dbCommand, "@iyear", DbType.Int32, entity.iyear);
                }
                if (entity != null && entity.iYPeriod > -1)
                {
                    DbObject.AddInParameter(dbCommand, "@iYPeriod", DbType.Int32, entity.iYPeriod);
                }
                // Only a return value of exactly 0 counts as success. Any other code becomes false
                // without a log entry.
                flag = ExecuteReturnValue(dbCommand) == 0;
            }
            catch (Exception e)
            {
                // Only the exception message is logged, and the method then reports false instead
                // of throwing.
                PublicExe.createErrorLog("总账 ", "新增总账 ", e.Message);
            }
            return flag;
        }
        /// <summary>
        /// 修改总账
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updateVouchSum(VouchSumML entity)
        {
            // Same shape as CreateVouchSum, but here 0 is the skip sentinel for every numeric
            // field. A field set to 0 is therefore never sent, and iperiod and iyear are not
            // passed to this procedure at all.
            bool flag = false;
            try
            {
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("UpdateVouchSum");
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cbegind_c))
                {
                    DbObject.AddInParameter(dbCommand, "@cbegind_c", DbType.String, entity.cbegind_c);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cbegind_c_engl))
                {
                    DbObject.AddInParameter(dbCommand, "@cbegind_c_engl", DbType.String, entity.cbegind_c_engl);
                }
                // Negative amounts are sent here, unlike in CreateVouchSum; only an exact 0 is
                // left out.
                if (entity != null && entity.mb != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@mb", DbType.Decimal, entity.mb);
                }
                if (entity != null && entity.md != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@md", DbType.Decimal, entity.md);
                }
                if (entity != null && entity.mc != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@mc", DbType.Decimal, entity.mc);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cendd_c))
                {
                    DbObject.AddInParameter(dbCommand, "@cendd_c", DbType.String, entity.cendd_c);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cendd_c_engl))
                {
                    DbObject.AddInParameter(dbCommand, "@cendd_c_engl", DbType.String, entity.cendd_c_engl);
                }
                if (entity != null && entity.me != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@me", DbType.Decimal, entity.me);
                }
                if (entity != null && entity.nb_s != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@nb_s", DbType.Int32, entity.nb_s);
                }
                if (entity != null && entity.nd_s != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@nd_s", DbType.Int32, entity.nd_s);
                }
                if (entity != null && entity.nc_s != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@nc_s", DbType.Int32, entity.nc_s);
                }
                if (entity != null && entity.ne_s != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@ne_s", DbType.Int32, entity.ne_s);
                }
                if (entity != null && entity.iYPeriod != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@iYPeriod", DbType.Int32, entity.iYPeriod);
                }
                // As in CreateVouchSum, any return value other than 0 is reported as failure.
                flag = ExecuteReturnValue(dbCommand) == 0;
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("总账 ", "修改总账 ", e.Message);
            }
            return flag;
        }
        /// <summary>
        /// 删除总账
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool DeleteVouchSum(VouchSumML entity)
        {
            // entity is dereferenced without a null check. A null entity throws, the exception is
            // caught below, and the method returns false.
            bool flag = false;
            try
            {
                // Filters on ccode alone, so every VouchSum row with that code is deleted,
                // whatever its iYPeriod or iyear.
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand("delete from VouchSum where ccode=@ccode");
                this.DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                flag = ExecuteReturnValue(dbCommand) == 0;
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("总账 ", "删除总账 ", e.Message);
            }
            return flag;
        }
        /// <summary>
        /// 获取全部总账分类列表
        /// </summary>
        /// <returns></returns>
        public List<VouchSumML> getVouchSumList(VouchSumML entity, PageInfo pageinfo)
        {
            // Rows read before an exception stay in this list, so a failure partway through the
            // reader returns a partial list rather than an empty one.
            List<VouchSumML> listresult = new List<VouchSumML>();

            try
            {
                #region SqlMequestParams
                string cloumn = "*";
                string table = "VouchSum";
                // Despite its name, this variable holds the WHERE clause. "1=1" lets each optional
                // filter be appended with a leading "and".
                string orderBy = " WHERE 1=1 ";
                string defaultorder = "ccode";
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    orderBy += " and  ccode = @ccode ";
                }
                // Builds a ROW_NUMBER page ordered by ccode. With PageSize 20 and PageIndex 3 it
                // keeps RowNumber > 20*(3-1) = 40 and takes TOP 20, so it returns rows 41–60.
                // PageIndex 1 gives RowNumber > 0, which is the first page. A null pageinfo throws
                // here and yields an empty list.
                string sqlCount = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                     pageinfo.PageSize, cloumn, defaultorder, table, orderBy, pageinfo.PageIndex);
                #endregion

                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sqlCount);
                // Must use the same condition as the filter above. If the @ccode placeholder is in
                // the SQL text, the parameter must be added too, or the query fails.
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    this.DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }

                // Every row read becomes a new VouchSumML. Column names must match the VouchSum
                // schema exactly, because DbFieldHelper looks them up by name.
                using (IDataReader rs = this.DbObject.ExecuteReader(dbCommand))
                {
                    while (rs.Read())
                    {
                        VouchSumML vouchsumentity = new VouchSumML();
                        vouchsumentity.ccode = DbFieldHelper.GetString(rs, "ccode");
                        // i_id is read only here; getVouchSumDetail does not fill it.
                        vouchsumentity.i_id = DbFieldHelper.GetInt(rs, "i_id");
                        vouchsumentity.iperiod = DbFieldHelper.GetInt(rs, "iperiod");
                        vouchsumentity.cbegind_c = DbFieldHelper.GetString(rs, "cbegind_c");
                        vouchsumentity.cbegind_c_engl = DbFieldHelper.GetString(rs, "cbegind_c_engl");
                        vouchsumentity.mb = DbFieldHelper.GetDecimal(rs, "mb");
                        vouchsumentity.md = DbFieldHelper.GetDecimal(rs, "md");
                        vouchsumentity.mc = DbFieldHelper.GetDecimal(rs, "mc");
                        vouchsumentity.cendd_c = DbFieldHelper.GetString(rs, "cendd_c");
                        vouchsumentity.cendd_c_engl = DbFieldHelper.GetString(rs, "cendd_c_engl");
                        vouchsumentity.me = DbFieldHelper.GetDecimal(rs, "me");
                        vouchsumentity.nb_s = DbFieldHelper.GetInt(rs, "nb_s");
                        vouchsumentity.nd_s = DbFieldHelper.GetInt(rs, "nd_s");
                        vouchsumentity.nc_s = DbFieldHelper.GetInt(rs, "nc_s");
                        vouchsumentity.ne_s = DbFieldHelper.GetInt(rs, "ne_s");
                        vouchsumentity.iyear = DbFieldHelper.GetInt(rs, "iyear");
                        vouchsumentity.iYPeriod = DbFieldHelper.GetInt(rs, "iYPeriod");
                        listresult.Add(vouchsumentity);
                    }
                }
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("总账 ", "获取总账分类列表 ", e.Message);
            }
            return listresult;
        }
        /// <summary>
        /// 获取总账
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public VouchSumML getVouchSumDetail(VouchSumML entity)
        {
            // Returned even when no row matches, so callers get an entity with default field
            // values rather than null.
            VouchSumML result = new VouchSumML();

            try
            {
                string cloumn = " *";
                string table = "VouchSum";
                string orderBy = " WHERE 1=1 ";

                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    orderBy += " and  ccode = @ccode ";
                }
                if (entity != null && entity.iYPeriod != 0)
                {
                    // iYPeriod is written into the SQL text as a quoted literal rather than a
                    // parameter; for example, 5 becomes "and iYPeriod = '5'". A value of 0 adds no
                    // period filter.
                    orderBy += string.Format(" and  iYPeriod = '{0}' ", entity.iYPeriod);
                }

                // TOP 1 has no ORDER BY, so when several rows match, the database decides which
                // one is returned. WITH (NOLOCK) reads without taking shared locks and can see
                // uncommitted changes.
                string sqlString = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", cloumn, table, orderBy);
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sqlString);
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    this.DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }

                using (IDataReader rs = this.DbObject.ExecuteReader(dbCommand))
                {
                    // TOP 1 limits this loop to at most one pass. With no filters, it still reads
                    // whichever single row comes first.
                    while (rs.Read())
                    {
                        result.ccode = DbFieldHelper.GetString(rs, "ccode");
                        result.iperiod = DbFieldHelper.GetInt(rs, "iperiod");
                        result.cbegind_c = DbFieldHelper.GetString(rs, "cbegind_c");
                        result.cbegind_c_engl = DbFieldHelper.GetString(rs, "cbegind_c_engl");
                        result.mb = DbFieldHelper.GetDecimal(rs, "mb");
                        result.md = DbFieldHelper.GetDecimal(rs, "md");
                        result.mc = DbFieldHelper.GetDecimal(rs, "mc");
                        result.cendd_c = DbFieldHelper.GetString(rs, "cendd_c");
                        result.cendd_c_engl = DbFieldHelper.GetString(rs, "cendd_c_engl");
                        result.me = DbFieldHelper.GetDecimal(rs, "me");
                        result.nb_s = DbFieldHelper.GetInt(rs, "nb_s");
                        result.nd_s = DbFieldHelper.GetInt(rs, "nd_s");
                        result.nc_s = DbFieldHelper.GetInt(rs, "nc_s");
                        result.ne_s = DbFieldHelper.GetInt(rs, "ne_s");
                        result.iyear = DbFieldHelper.GetInt(rs, "iyear");
                        result.iYPeriod = DbFieldHelper.GetInt(rs, "iYPeriod");
                    }
                }
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("总账 ", "获取总账 ", e.Message);
            }
            return result;
        }


        /// <summary>
        /// The where argument is appended verbatim and must include the WHERE keyword itself; an
        /// empty string counts every row. There is no try/catch, so database errors reach the
        /// caller.
        /// </summary>
        public int getCounts(string where)
        {
            int icount = 0;
            string sqlcounts = string.Format("select COUNT(0) as counts from VouchSum  {0}", where);
            DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sqlcounts);

            icount = Convert.ToInt32(this.DbObject.ExecuteScalar(dbCommand));
            return icount;
        }

        public decimal getQichuSum(string iYPeriod, string direction)
        {
            decimal qichuSum = 0;
            try
            {
                // Sums mb over period rows whose ccode has a code row with igrade = 1 and whose
                // cbegind_c equals direction. Rows with no matching code row drop out because the
                // igrade filter fails on the LEFT JOIN's nulls.
                string sqlSumOfqichu = "select SUM(mb) from VouchSum  left join code on code.ccode=VouchSum.ccode where iYPeriod=@iYPeriod  and  code.igrade=1  and VouchSum.cbegind_c=@direction";
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sqlSumOfqichu);
                // A null argument is sent as an empty string rather than as a database NULL.
                this.DbObject.AddInParameter(dbCommand, "@iYPeriod", DbType.String, iYPeriod ?? string.Empty);
                this.DbObject.AddInParameter(dbCommand, "@direction", DbType.String, direction ?? string.Empty);

                // SUM over zero rows returns NULL, and Convert.ToDecimal throws on DBNull. An
                // empty match is therefore logged as an error and ends as 0.
                qichuSum = Convert.ToDecimal(this.DbObject.ExecuteScalar(dbCommand));//期初借方或贷方总额
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("总账 ", "返回期初借方或贷方总额 ", e.Message);
            }


            return qichuSum;
        }
        public decimal getMBCSum(string iYPeriod, string ccode)
        {
            decimal qichuSum = 0;
            try
            {
                // Selects md-mc per row without aggregating. ExecuteScalar takes the first column
                // of the first row, so only one row counts if several match. No row gives null,
                // which converts to 0. A NULL md or mc yields DBNull, which throws, is logged, and
                // returns 0.
                string sqlSumOfqichu = "select (md-mc) as mo from VouchSum  where iYPeriod=@iYPeriod and ccode=@ccode";
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sqlSumOfqichu);
                this.DbObject.AddInParameter(dbCommand, "@iYPeriod", DbType.String, iYPeriod ?? string.Empty);
                this.DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, ccode ?? string.Empty);

                qichuSum = Convert.ToDecimal(this.DbObject.ExecuteScalar(dbCommand));
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("总账 ", "返回指定科目和会计期间的借方减去贷方的数值 ", e.Message);
            }


            return qichuSum;
        }

        /// <summary>
        /// 返回金额
        /// </summary>
        /// <param name="moneyType">金额类型（QC、JF、DF、QM、JE）</param>
        /// <param name="where"></param>
        /// <returns></returns>
        public decimal getMoney(string moneyType, string where)
        {
            // moneyType picks one of five VouchCass queries. Any other value leaves the SQL text
            // empty instead of falling back to one of them.
            decimal Money = 0;
            try
            {
                string sqlsummoney = "";
                // QC and QM select a column without aggregating, so only the first returned row
                // counts. The three SUM-based variants total every matching row.
                if (moneyType == "QC")
                {
                    //期初
                    sqlsummoney = string.Format("select ISNULL(mb,0) AS mb from VouchCass  {0}", where);
                }
                else if (moneyType == "JF")
                {//借方
                    sqlsummoney = string.Format("select ISNULL(SUM(md),0) as mb from VouchCass  {0}", where);
                }
                else if (moneyType == "DF")
                {//贷方
                    sqlsummoney = string.Format("select ISNULL(SUM(mc),0) as mb from VouchCass  {0}", where);
                }
                else if (moneyType == "QM")
                {//期末
                    sqlsummoney = string.Format("select ISNULL(me,0) as mb from VouchCass  {0}", where);
                }
                else if (moneyType == "JE")
                {//发生额(借方减去贷方)
                    // ISNULL wraps the whole difference, so with no rows both sums are NULL and
                    // the result is 0. With md sums of 500 and mc sums of 200, it returns 300.
                    sqlsummoney = string.Format("select ISNULL(sum(md)-sum(mc),0) as mb from VouchCass  {0}", where);
                }

                // where is appended verbatim, as in getCounts, and must carry its own WHERE
                // keyword.
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sqlsummoney);

                Money = Convert.ToDecimal(this.DbObject.ExecuteScalar(dbCommand));
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("总账 ", "返回金额 ", e.Message);
                // Unlike the other methods, this one rethrows after logging, so callers must
                // handle the exception themselves.
                throw;
            }


            return Money;
        }
    }
}
