/*
 * Reads and writes rows of the VouchMend table, which the methods here key by iperiod. Creation
 * and update go through the AddVouchMend and UpdateVouchMend stored procedures. Each field is sent
 * only when it differs from its "not set" marker: -1 for the integers, DateTime.MinValue for
 * dpri_check, and null or empty for the strings. Deletion, paged listing, single-row lookup and
 * counting use SQL text built in place. Every method except getCounts catches any exception,
 * records it through PublicExe.createErrorLog and returns a default instead of throwing: false, an
 * empty list or a blank entity.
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
    /// Declares no fields of its own; each method builds a fresh command from the inherited
    /// DbObject, so calls do not depend on one another's order.
    /// </summary>
    public class VouchMendDA : BaseDataAccess
    {
        public VouchMendDA(string dbConnString)
            : base(dbConnString)
        { }
        /// <summary>
        /// Passes an empty connection string to BaseDataAccess; which database that reaches is
        /// settled there.
        /// </summary>
        public VouchMendDA()
            : base(string.Empty)
        { }
        /// <summary>
        /// 新增结帐状态表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CreateVouchMend(VouchMendML entity)
        {
            // Stays false unless the procedure runs and its return value is exactly 0, so an
            // exception anywhere in the block also yields false.
            bool flag = false;
            try
            {
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("AddVouchMend");
                // -1 means the caller left iperiod unset, so the parameter is left off the command
                // altogether rather than sent with the value -1.
                if (entity.iperiod != -1)
                {
                    DbObject.AddInParameter(dbCommand, "@iperiod", DbType.Int32, entity.iperiod);
                }
                if (entity.bflag != -1)
                {
                    DbObject.AddInParameter(dbCommand, "@bflag", DbType.Int32, entity.bflag);
                }
                if (entity.bcheck != -1)
                {
                    DbObject.AddInParameter(dbCommand, "@bcheck", DbType.Int32, entity.bcheck);
                }
                // DateTime.MinValue plays the unset role for the date, because a DateTime field
                // cannot hold null.
                if (entity.dpri_check != DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCommand, "@dpri_check", DbType.DateTime, entity.dpri_check);
                }
                if (entity.bpri_check != -1)
                {
                    DbObject.AddInParameter(dbCommand, "@bpri_check", DbType.Int32, entity.bpri_check);
                }
                // The year and year-period are strings in this entity, so null or empty is the
                // unset case rather than -1.
                if (!string.IsNullOrEmpty(entity.iyear))
                {
                    DbObject.AddInParameter(dbCommand, "@iyear", DbType.String, entity.iyear);
                }
                if (!string.IsNullOrEmpty(entity.iYPeriod))
                {
                    DbObject.AddInParameter(dbCommand, "@iYPeriod", DbType.String, entity.iYPeriod);
                }
                // Success means the returned value equals 0; any other value, positive or
                // negative, gives false.
                flag = ExecuteReturnValue(dbCommand) == 0;
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("结帐状态表 ", "新增结帐状态表 ", e.Message);
            }
            return flag;
        }
        /// <summary>
        /// 修改结帐状态表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updateVouchMend(VouchMendML entity)
        {
            // Applies the same unset markers as CreateVouchMend, so a field left at -1,
            // DateTime.MinValue or empty is not passed to UpdateVouchMend.
            bool flag = false;
            try
            {
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("UpdateVouchMend");
                if (entity.iperiod != -1)
                {
                    DbObject.AddInParameter(dbCommand, "@iperiod", DbType.Int32, entity.iperiod);
                }
                if (entity.bflag != -1)
                {
                    DbObject.AddInParameter(dbCommand, "@bflag", DbType.Int32, entity.bflag);
                }
                if (entity.bcheck != -1)
                {
                    DbObject.AddInParameter(dbCommand, "@bcheck", DbType.Int32, entity.bcheck);
                }
                if (entity.dpri_check != DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCommand, "@dpri_check", DbType.DateTime, entity.dpri_check);
                }
                if (entity.bpri_check != -1)
                {
                    DbObject.AddInParameter(dbCommand, "@bpri_check", DbType.Int32, entity.bpri_check);
                }
                if (!string.IsNullOrEmpty(entity.iyear))
                {
                    DbObject.AddInParameter(dbCommand, "@iyear", DbType.String, entity.iyear);
                }
                if (!string.IsNullOrEmpty(entity.iYPeriod))
                {
                    DbObject.AddInParameter(dbCommand, "@iYPeriod", DbType.String, entity.iYPeriod);
                }
                flag = ExecuteReturnValue(dbCommand) == 0;
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("结帐状态表 ", "修改结帐状态表 ", e.Message);
            }
            return flag;
        }
        /// <summary>
        /// 删除结帐状态表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool DeleteVouchMend(VouchMendML entity)
        {
            bool flag = false;
            try
            {
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand("delete from VouchMend where iperiod=@iperiod");
                // Only iperiod is used, so every row with that period is removed; a null entity
                // throws here, is logged, and the method returns false.
                this.DbObject.AddInParameter(dbCommand, "@iperiod", DbType.Int32, entity.iperiod);
                flag = ExecuteReturnValue(dbCommand) == 0;
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("结帐状态表 ", "删除结帐状态表 ", e.Message);
            }
            return flag;
        }
        /// <summary>
        /// 获取全部结帐状态表分类列表
        /// </summary>
        /// <returns></returns>
        public List<VouchMendML> getVouchMendList(VouchMendML entity, PageInfo pageinfo)
        {
            List<VouchMendML> listresult = new List<VouchMendML>();

            try
            {
                #region SqlMequestParams
                string cloumn = "*";
                string table = "VouchMend";
                // Despite its name, orderBy holds the WHERE clause; the 1=1 lets further
                // conditions be appended with AND.
                string orderBy = " WHERE 1=1 ";
                string defaultorder = "iperiod";
                // Rows are numbered in iperiod order and one page is kept: with PageSize 20 and
                // PageIndex 3, rows with RowNumber above 20*(3-1)=40 qualify and TOP 20 returns
                // rows 41 to 60; PageIndex 1 gives the test RowNumber > 0, the first page.
                string sqlCount = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                     pageinfo.PageSize, cloumn, defaultorder, table, orderBy, pageinfo.PageIndex);
                #endregion

                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sqlCount);


                // The using block disposes the reader even if mapping a row throws; rows already
                // added stay in the returned list.
                using (IDataReader rs = this.DbObject.ExecuteReader(dbCommand))
                {
                    while (rs.Read())
                    {
                        VouchMendML vouchmendentity = new VouchMendML();
                        vouchmendentity.iperiod = DbFieldHelper.GetInt(rs, "iperiod");
                        vouchmendentity.bflag = DbFieldHelper.GetInt(rs, "bflag");
                        vouchmendentity.bcheck = DbFieldHelper.GetInt(rs, "bcheck");
                        vouchmendentity.dpri_check = DbFieldHelper.GetDateTime(rs, "dpri_check");
                        vouchmendentity.bpri_check = DbFieldHelper.GetInt(rs, "bpri_check");
                        vouchmendentity.iyear = DbFieldHelper.GetString(rs, "iyear");
                        vouchmendentity.iYPeriod = DbFieldHelper.GetString(rs, "iYPeriod");

                        listresult.Add(vouchmendentity);
                    }
                }
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("结帐状态表 ", "获取结帐状态表分类列表 ", e.Message);
            }
            return listresult;
        }
        /// <summary>
        /// 获取结帐状态表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public VouchMendML getVouchMendDetail(VouchMendML entity)
        {
            // Returned unfilled when no row matches or when an exception is caught.
            VouchMendML result = new VouchMendML();

            try
            {
                string cloumn = " *";
                string table = "VouchMend";
                string orderBy = " WHERE 1=1 and iperiod=@iperiod";

                // TOP 1 caps the result at one row, so the loop below runs at most once; NOLOCK
                // lets the read proceed without waiting on locks held by writers.
                string sqlString = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", cloumn, table, orderBy);
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sqlString);
                this.DbObject.AddInParameter(dbCommand, "@iperiod", DbType.Int32, entity.iperiod);

                using (IDataReader rs = this.DbObject.ExecuteReader(dbCommand))
                {
                    while (rs.Read())
                    {
                        result.iperiod = DbFieldHelper.GetInt(rs, "iperiod");
                        result.bflag = DbFieldHelper.GetInt(rs, "bflag");
                        result.bcheck = DbFieldHelper.GetInt(rs, "bcheck");
                        result.dpri_check = DbFieldHelper.GetDateTime(rs, "dpri_check");
                        result.bpri_check = DbFieldHelper.GetInt(rs, "bpri_check");
                        result.iyear = DbFieldHelper.GetString(rs, "iyear");
                        result.iYPeriod = DbFieldHelper.GetString(rs, "iYPeriod");
                    }
                }
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("结帐状态表 ", "获取结帐状态表 ", e.Message);
            }
            return result;
        }


        /// <summary>
        /// Unlike the other methods this one has no try/catch, so a database error reaches the
        /// caller.
        /// </summary>
        public int getCounts(string where)
        {
            int icount = 0;
            // where is appended verbatim and must be empty or begin with WHERE: getCounts("where
            // iperiod=3") runs select COUNT(0) as counts from VouchMend  where iperiod=3.
            string sqlcounts = string.Format("select COUNT(0) as counts from VouchMend  {0}", where);
            DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sqlcounts);

            icount = Convert.ToInt32(this.DbObject.ExecuteScalar(dbCommand));
            return icount;
        }

    }
}
