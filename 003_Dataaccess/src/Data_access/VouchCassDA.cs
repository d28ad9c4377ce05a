/*
 * Reads and writes rows of the VouchCass table through the DbObject helper inherited from
 * BaseDataAccess. Inserts and updates call stored procedures and add a parameter only when an
 * entity field passes a per-field test. Deletes go by ccode. Reads either page through rows or
 * fetch one row, mapping every column back onto a VouchCassML with DbFieldHelper. Counts and
 * amount totals are computed from WHERE text that the caller supplies. Most methods log failures
 * with PublicExe.createErrorLog and return a default value; getMoney logs and rethrows, and
 * getCounts does not catch.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using DataAccess.Common;
using Model.Common;

namespace Data_access
{
    /// <summary>
    /// 辅助明细账访问数据类
    /// </summary>
    public class VouchCassDA : BaseDataAccess
    {
        #region VouchCassML的CURD

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dbConnString"></param>
        public VouchCassDA(string dbConnString)
            : base(dbConnString)
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public VouchCassDA()
            : base(string.Empty)
        {

        }

        /// <summary>
        /// 增加一条辅助总账
        /// </summary>
        /// <returns></returns>
        public bool CreateVouchCass(VouchCassML entity)
        {
            // Stays false unless the procedure call completes and yields 0, so any exception or
            // any other return code shows up to the caller as false.
            bool result = false;
            try
            {

                // Parameters are attached one by one below and only when a field passes its test,
                // so AddVouchCass gets a different parameter set for different entities and must
                // cope with omitted ones itself.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("AddVouchCass");


                // String fields that are null or empty are left out entirely rather than sent as
                // empty strings; if entity is null, every test fails and the procedure is called
                // with no parameters.
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.ccus_id))
                {
                    DbObject.AddInParameter(dbCommand, "@ccus_id", DbType.String, entity.ccus_id);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cdept_id))
                {
                    DbObject.AddInParameter(dbCommand, "@cdept_id", DbType.String, entity.cdept_id);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cperson_id))
                {
                    DbObject.AddInParameter(dbCommand, "@cperson_id", DbType.String, entity.cperson_id);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.csup_id))
                {
                    DbObject.AddInParameter(dbCommand, "@csup_id", DbType.String, entity.csup_id);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.citem_class))
                {
                    DbObject.AddInParameter(dbCommand, "@citem_class", DbType.String, entity.citem_class);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.citem_id))
                {
                    DbObject.AddInParameter(dbCommand, "@citem_id", DbType.String, entity.citem_id);
                }
                // Integer fields use a greater-than-minus-one test, so 0 is sent but negatives are
                // left out; for example iperiod = 0 is passed while iperiod = -1 is omitted.
                if (entity != null && entity.iperiod > -1)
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
                // The decimal amounts mb, md, mc and me have no value test here, so they are sent
                // whenever entity is not null, zero included.
                if (entity != null)
                {
                    DbObject.AddInParameter(dbCommand, "@mb", DbType.Decimal, entity.mb);
                }
                if (entity != null)
                {
                    DbObject.AddInParameter(dbCommand, "@md", DbType.Decimal, entity.md);
                }
                if (entity != null)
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
                if (entity != null)
                {
                    DbObject.AddInParameter(dbCommand, "@me", DbType.Decimal, entity.me);
                }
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
                if (entity != null && entity.iYPeriod > -1)
                {
                    DbObject.AddInParameter(dbCommand, "@iYPeriod", DbType.Int32, entity.iYPeriod);
                }
                if (entity != null && entity.iyear > -1)
                {
                    DbObject.AddInParameter(dbCommand, "@iyear", DbType.Int32, entity.iyear);
                }
                // The return value of ExecuteReturnValue is compared with 0: 0 means success, and
                // anything else leaves result false.
                result = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; the caller only sees the false result.
                PublicExe.createErrorLog("辅助总账 ", "新增辅助总账 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 更新辅助帐
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updateVouchCass(VouchCassML entity)
        {

            // Same success rule as CreateVouchCass: true only when the procedure call yields 0,
            // false on any other value or exception.
            bool result = false;
            try
            {

                // UpdateVouchCass receives only the parameters added below, so which row it
                // changes and how it treats omitted fields are decided inside the procedure.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("UpdateVouchCass");


                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.ccus_id))
                {
                    DbObject.AddInParameter(dbCommand, "@ccus_id", DbType.String, entity.ccus_id);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cdept_id))
                {
                    DbObject.AddInParameter(dbCommand, "@cdept_id", DbType.String, entity.cdept_id);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cperson_id))
                {
                    DbObject.AddInParameter(dbCommand, "@cperson_id", DbType.String, entity.cperson_id);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.csup_id))
                {
                    DbObject.AddInParameter(dbCommand, "@csup_id", DbType.String, entity.csup_id);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.citem_class))
                {
                    DbObject.AddInParameter(dbCommand, "@citem_class", DbType.String, entity.citem_class);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.citem_id))
                {
                    DbObject.AddInParameter(dbCommand, "@citem_id", DbType.String, entity.citem_id);
                }
                // Numeric fields here use a not-equal-to-zero test, not the greater-than-minus-one
                // test used on insert. For example, iperiod = 0 is omitted here but sent on
                // insert, and iperiod = -1 is sent here but omitted on insert.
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
                // Unlike insert, a zero amount is not sent. Passing mb = 0 therefore gives the
                // procedure no mb value at all, while a negative amount such as -5 is sent.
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
                if (entity != null && entity.iyear != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@iyear", DbType.Int32, entity.iyear);
                }
                // A return value of 0 is treated as success; every other value, and any caught
                // exception, gives false.
                result = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and the method returns false.
                PublicExe.createErrorLog("辅助总账 ", "修改辅助总账 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 删除辅助总账
        /// </summary>
        /// <returns></returns>
        public bool DeleteVouchCass(VouchCassML entity)
        {
            // entity is not null-checked; a null entity throws while reading ccode, and the catch
            // logs it and returns false.
            bool result = false;
            try
            {

                // A plain SQL delete keyed on ccode alone, so every row sharing that code is
                // removed, whatever its other fields.
                DbCommand dbCommand = DbObject.GetSqlStringCommand("delete from VouchCass where ccode=@ccode");


                DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);

                // Success means ExecuteReturnValue yields 0; any other value is reported as false.
                result = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {

                PublicExe.createErrorLog("辅助总账 ", "删除辅助总账 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 获取辅助总账列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="pageinfo"></param>
        /// <returns></returns>
        public List<VouchCassML> getVouchCassList(VouchCassML entity, Model.Common.PageInfo pageinfo)
        {
            // Created before the query, so the caller receives an empty list, never null, both
            // when no rows match and when the query fails.
            List<VouchCassML> list = new List<VouchCassML>();
            try
            {

                string SelectString = "*";

                string TableName = "VouchCass";

                // Starts with an always-true condition so optional filters can each be appended
                // with a leading "and".
                string WhereString = " WHERE 1=1 ";

                string SortExpression = "ccode";


                // Only ccode narrows the list; all other entity fields are ignored when paging.
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    WhereString += " and  ccode = @ccode ";
                }



                // Pages by ROW_NUMBER ordered by ccode, with 1-based PageIndex. For example,
                // PageSize 20 and PageIndex 3 give RowNumber > 20*(3-1) = 40, and TOP 20 then
                // returns rows 41 to 60. A null pageinfo throws here and ends in an empty list.
                string SqlString = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, SelectString, SortExpression, TableName, WhereString, pageinfo.PageIndex);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(SqlString);
                // The parameter is added under the same condition that added "@ccode" to the WHERE
                // text, so the placeholder and the parameter always appear together.
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
                // The using block disposes the reader even if mapping a row throws.
                using (IDataReader dr = DbObject.ExecuteReader(dbCommand))
                {
                    while (dr.Read())
                    {
                        // A fresh model per row, so list entries never share state.
                        VouchCassML model = new VouchCassML();

                        model.ccode = DbFieldHelper.GetString(dr, "ccode");
                        // i_id is read back here but is never sent by the insert or update
                        // methods.
                        model.i_id = DbFieldHelper.GetInt(dr, "i_id");
                        model.ccus_id = DbFieldHelper.GetString(dr, "ccus_id");
                        model.cdept_id = DbFieldHelper.GetString(dr, "cdept_id");
                        model.cperson_id = DbFieldHelper.GetString(dr, "cperson_id");
                        model.csup_id = DbFieldHelper.GetString(dr, "csup_id");
                        model.citem_class = DbFieldHelper.GetString(dr, "citem_class");
                        model.citem_id = DbFieldHelper.GetString(dr, "citem_id");
                        model.iperiod = DbFieldHelper.GetInt(dr, "iperiod");
                        model.cbegind_c = DbFieldHelper.GetString(dr, "cbegind_c");
                        model.cbegind_c_engl = DbFieldHelper.GetString(dr, "cbegind_c_engl");
                        model.mb = DbFieldHelper.GetDecimal(dr, "mb");
                        model.md = DbFieldHelper.GetDecimal(dr, "md");
                        model.mc = DbFieldHelper.GetDecimal(dr, "mc");
                        model.cendd_c = DbFieldHelper.GetString(dr, "cendd_c");
                        model.cendd_c_engl = DbFieldHelper.GetString(dr, "cendd_c_engl");
                        model.me = DbFieldHelper.GetDecimal(dr, "me");
                        model.nb_s = DbFieldHelper.GetInt(dr, "nb_s");
                        model.nd_s = DbFieldHelper.GetInt(dr, "nd_s");
                        model.nc_s = DbFieldHelper.GetInt(dr, "nc_s");
                        model.ne_s = DbFieldHelper.GetInt(dr, "ne_s");
                        model.iYPeriod = DbFieldHelper.GetInt(dr, "iYPeriod");
                        model.iyear = DbFieldHelper.GetInt(dr, "iyear");
                        list.Add(model);
                    }

                }

            }
            catch (Exception ex)
            {

                PublicExe.createErrorLog("辅助总账 ", "获取辅助总账分类列表 ", ex.Message);
            }

            return list;
        }

        /// <summary>
        /// 获取辅助总账明细
        /// </summary>
        /// <returns></returns>
        public VouchCassML getVouchCassDetail(VouchCassML entity)
        {
            // Created up front, so when nothing matches or the query fails the caller gets an
            // empty VouchCassML rather than null.
            VouchCassML model = new VouchCassML();
            try
            {

                string SelectString = " *";

                string TableName = "VouchCass";

                string WhereString = " WHERE 1=1";


                // Up to five filters (ccode, ccus_id, cdept_id, cperson_id, csup_id) are ANDed; if
                // entity is null or all five are empty, the query has no real filter and returns
                // the first row of the table.
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    WhereString += " and  ccode = @ccode ";
                }
                if (entity != null && !string.IsNullOrEmpty(entity.ccus_id))
                {
                    WhereString += " and  ccus_id = @ccus_id ";
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cdept_id))
                {
                    WhereString += " and  cdept_id = @cdept_id ";
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cperson_id))
                {
                    WhereString += " and  cperson_id = @cperson_id ";
                }
                if (entity != null && !string.IsNullOrEmpty(entity.csup_id))
                {
                    WhereString += " and  csup_id = @csup_id ";
                }
                // TOP 1 has no ORDER BY, so when several rows match, SQL Server decides which one
                // comes back. NOLOCK reads without shared locks, so data from uncommitted
                // transactions can be seen.
                string SqlString = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", SelectString, TableName, WhereString);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(SqlString);
                // Each parameter is added under the same test that appended its placeholder,
                // keeping the SQL text and the parameter list matched.
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.ccus_id))
                {
                    DbObject.AddInParameter(dbCommand, "@ccus_id", DbType.String, entity.ccus_id);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cdept_id))
                {
                    DbObject.AddInParameter(dbCommand, "@cdept_id", DbType.String, entity.cdept_id);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cperson_id))
                {
                    DbObject.AddInParameter(dbCommand, "@cperson_id", DbType.String, entity.cperson_id);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.csup_id))
                {
                    DbObject.AddInParameter(dbCommand, "@csup_id", DbType.String, entity.csup_id);
                }

                using (IDataReader dr = DbObject.ExecuteReader(dbCommand))
                {
                    // With TOP 1 this loop body runs at most once.
                    while (dr.Read())
                    {
                        model.ccode = DbFieldHelper.GetString(dr, "ccode");
                        model.i_id = DbFieldHelper.GetInt(dr, "i_id");
                        model.ccus_id = DbFieldHelper.GetString(dr, "ccus_id");
                        model.cdept_id = DbFieldHelper.GetString(dr, "cdept_id");
                        model.cperson_id = DbFieldHelper.GetString(dr, "cperson_id");
                        model.csup_id = DbFieldHelper.GetString(dr, "csup_id");
                        model.citem_class = DbFieldHelper.GetString(dr, "citem_class");
                        model.citem_id = DbFieldHelper.GetString(dr, "citem_id");
                        model.iperiod = DbFieldHelper.GetInt(dr, "iperiod");
                        model.cbegind_c = DbFieldHelper.GetString(dr, "cbegind_c");
                        model.cbegind_c_engl = DbFieldHelper.GetString(dr, "cbegind_c_engl");
                        model.mb = DbFieldHelper.GetDecimal(dr, "mb");
                        model.md = DbFieldHelper.GetDecimal(dr, "md");
                        model.mc = DbFieldHelper.GetDecimal(dr, "mc");
                        model.cendd_c = DbFieldHelper.GetString(dr, "cendd_c");
                        model.cendd_c_engl = DbFieldHelper.GetString(dr, "cendd_c_engl");
                        model.me = DbFieldHelper.GetDecimal(dr, "me");
                        model.nb_s = DbFieldHelper.GetInt(dr, "nb_s");
                        model.nd_s = DbFieldHelper.GetInt(dr, "nd_s");
                        model.nc_s = DbFieldHelper.GetInt(dr, "nc_s");
                        model.ne_s = DbFieldHelper.GetInt(dr, "ne_s");
                        model.iYPeriod = DbFieldHelper.GetInt(dr, "iYPeriod");
                        model.iyear = DbFieldHelper.GetInt(dr, "iyear");
                    }

                }

            }
            catch (Exception ex)
            {

                PublicExe.createErrorLog("辅助总账 ", "获取辅助总账 ", ex.Message);
            }

            return model;
        }


        /// <summary>
        /// 根据条件，取得记录数
        /// </summary>
        /// <param name="where">条件（含where）</param>
        /// <returns>记录数</returns>
        public int getCounts(string where)
        {
            // There is no try/catch, so database errors reach the caller, unlike most methods
            // here.
            int counts = 0;
            // where is inserted as-is and must carry its own WHERE keyword; an empty string counts
            // every row in the table.
            string queryString = string.Format("select COUNT(0) as counts from VouchCass  {0}", where);
            DbCommand cmd = DbObject.GetSqlStringCommand(queryString);
            // COUNT always returns one row, so the scalar is a number even when nothing matches.
            counts = Convert.ToInt32(DbObject.ExecuteScalar(cmd));
            return counts;
        }



        /// <summary>
        /// 返回指定条件金额
        /// </summary>
        /// <param name="moneyType">指定金额类型（期初QC、借方JF、贷方DF、期末QM、净额JE）</param>
        /// <param name="where">条件（含where）</param>
        /// <returns>金额</returns>
        public decimal getMoney(string moneyType, string where)
        {
            decimal money = 0;
            try
            {
                string queryString = "";
                // moneyType picks the column expression; an unknown code leaves queryString empty,
                // so the command fails and the catch below logs and rethrows.
                if (moneyType == "QC")
                {
                    // QC and QM read a raw column without summing; ExecuteScalar returns the first
                    // column of the first row, so with several matching rows only one value is
                    // used. With no rows it returns null, and Convert.ToDecimal(null) gives 0.
                    queryString = string.Format("select  mb from VouchCass  {0}", where);
                }
                else if (moneyType == "JF")
                {
                    // SUM over zero rows yields NULL, which arrives as DBNull and is turned into 0
                    // below.
                    queryString = string.Format("select SUM(md) as mb from VouchCass  {0}", where);
                }
                else if (moneyType == "DF")
                {
                    queryString = string.Format("select SUM(mc) as mb from VouchCass  {0}", where);
                }
                else if (moneyType == "QM")
                {
                    queryString = string.Format("select me as mb from VouchCass  {0}", where);
                }
                else if (moneyType == "JE")
                {
                    // Net amount is total debit minus total credit. For example, md values 100 and
                    // 50 with mc 30 give 150 - 30 = 120. If either SUM is NULL, the whole
                    // expression is NULL and the result is 0.
                    queryString = string.Format("select sum(md)-sum(mc) as mb from VouchCass  {0}", where);
                }

                DbCommand cmd = DbObject.GetSqlStringCommand(queryString);
                object result = DbObject.ExecuteScalar(cmd);
                // DBNull from an empty aggregate becomes 0; any other non-numeric value makes
                // Convert throw into the catch.
                money = result == DBNull.Value ? 0 : Convert.ToDecimal(result);

            }
            catch (Exception ex)
            {

                PublicExe.createErrorLog("辅助总账 ", "返回金额 ", ex.Message);
                // Rethrown after logging, so callers of getMoney must handle database errors
                // themselves.
                throw;
            }

            return money;
        }

        /// <summary>
        /// 返回指定科目和包括年的会计期间合计值
        /// </summary>
        /// <param name="iYPeriod">会计期</param>
        /// <param name="ccode">科目</param>
        /// <returns>金额合计</returns>
        public decimal getSumByCI(string iYPeriod, string ccode)
        {
            decimal sum = 0;

            try
            {
                // Both filters are parameters, and with ccode fixed the GROUP BY yields at most
                // one row. No match makes ExecuteScalar return null, which Convert.ToDecimal turns
                // into 0.
                string sqlString = "select (SUM(md)-SUM(mc)) as mo  from VouchCass  where iYPeriod=@iYPeriod and  ccode=@ccode  group by ccode";

                DbCommand cmd = DbObject.GetSqlStringCommand(sqlString);
                // iYPeriod is passed as a string parameter, exactly as the caller supplies it.
                DbObject.AddInParameter(cmd, "@iYPeriod", DbType.String, iYPeriod);
                DbObject.AddInParameter(cmd, "@ccode", DbType.String, ccode);
                sum = Convert.ToDecimal(DbObject.ExecuteScalar(cmd));
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, so a failure returns 0, which looks the same
                // as a real zero total.
                PublicExe.createErrorLog("辅助总账 ", "返回指定科目和包括年的会计期间合计值 ", ex.Message);
            }
            return sum;
        }

        #endregion VouchCassML的CURD
    }
}
