/*
 * Reads and writes ParkingRate rows through the inherited DbObject, mapping them to and from
 * ParkingRateML. Create and update send the set fields of the entity to the AddParkingRate or
 * UpdateParkingRate stored procedure. Delete, the paged list, the single-record lookup and the
 * count build SQL text keyed on cParRaCode. getParkingRateList accepts raw WHERE text as swhere,
 * and getCounts takes the same kind of text, so a caller can get a page and its total for one
 * condition. Every method except getCounts catches exceptions, logs them through
 * PublicExe.createErrorLog and returns false, an empty list or an empty entity.
 */
using DataAccess.Common;
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Data_access
{
    /// <summary>
    /// 停车费 - 数据访问类
    /// </summary>
    public class ParkingRateDA : BaseDataAccess
    {
        public ParkingRateDA(string dbConnString) : base(dbConnString) { }

        public ParkingRateDA() : base(string.Empty) { }


        #region 停车费增删改相关操作
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity">影响参数：限定为null:ParkingRateML</param>
        public bool CreateParkingRate(ParkingRateML entity)
        {
            // Stays false unless the procedure reports 0; a null entity or a database error ends
            // in the catch with false.
            bool isSuccess = false;
            try
            {
                DbCommand dbCmd = this.DbObject.GetStoredProcCommand("AddParkingRate");
                // A string field counts as set when it is non-null, and only set fields become
                // parameters of AddParkingRate.
                if (null != entity.cParRaCode) { base.DbObject.AddInParameter(dbCmd, "@cParRaCode", DbType.String, entity.cParRaCode); }
                if (null != entity.mm) { base.DbObject.AddInParameter(dbCmd, "@mm", DbType.Decimal, entity.mm); }
                if (null != entity.cNotes) { base.DbObject.AddInParameter(dbCmd, "@cNotes", DbType.String, entity.cNotes); }
                if (null != entity.cBillNO) { base.DbObject.AddInParameter(dbCmd, "@cBillNO", DbType.String, entity.cBillNO); }
                if (null != entity.cBillType) { base.DbObject.AddInParameter(dbCmd, "@cBillType", DbType.String, entity.cBillType); }
                if (null != entity.rPayType) { base.DbObject.AddInParameter(dbCmd, "@rPayType", DbType.String, entity.rPayType); }
                if (null != entity.idoc) { base.DbObject.AddInParameter(dbCmd, "@idoc", DbType.Int32, entity.idoc); }
                if (null != entity.cPsnCode) { base.DbObject.AddInParameter(dbCmd, "@cPsnCode", DbType.String, entity.cPsnCode); }
                if (null != entity.cPsnName) { base.DbObject.AddInParameter(dbCmd, "@cPsnName", DbType.String, entity.cPsnName); }
                // DateTime.MinValue, which is also default(DateTime), marks dCreateDate as unset,
                // so an entity whose date was never assigned sends no @dCreateDate.
                if (entity.dCreateDate != DateTime.MinValue) { base.DbObject.AddInParameter(dbCmd, "@dCreateDate", DbType.DateTime, entity.dCreateDate); }
                if (null != entity.cRemark1) { base.DbObject.AddInParameter(dbCmd, "@cRemark1", DbType.String, entity.cRemark1); }
                if (null != entity.cRemark2) { base.DbObject.AddInParameter(dbCmd, "@cRemark2", DbType.String, entity.cRemark2); }
                if (null != entity.cRemark3) { base.DbObject.AddInParameter(dbCmd, "@cRemark3", DbType.String, entity.cRemark3); }
                if (null != entity.cLicensePL) { base.DbObject.AddInParameter(dbCmd, "@cLicensePL", DbType.String, entity.cLicensePL); }
                if (null != entity.cYPeriod) { base.DbObject.AddInParameter(dbCmd, "@cYPeriod", DbType.String, entity.cYPeriod); }
                // Zero marks bVouch as unset, so a bVouch of 0 is never passed to the procedure.
                if (entity.bVouch != 0) { base.DbObject.AddInParameter(dbCmd, "@bVouch", DbType.Int32, entity.bVouch); }
                if (null != entity.csup_id) { base.DbObject.AddInParameter(dbCmd, "@csup_id", DbType.String, entity.csup_id); }

                // Only a result of 0 from ExecuteReturnValue counts as success; any other value
                // gives false.
                isSuccess = base.ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // The message is logged and the exception is not rethrown, so the caller only sees
                // false.
                PublicExe.createErrorLog("停车费", "新增停车费 ", ex.Message);
            }
            return isSuccess;
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity">影响参数：限定为null:ParkingRateML</param>
        public bool updateParkingRate(ParkingRateML entity)
        {
            bool isSuccess = false;
            try
            {
                // Follows the same set/unset rules as create, so fields that are null,
                // DateTime.MinValue or a zero bVouch are not passed to UpdateParkingRate and
                // cannot be sent through this method.
                DbCommand dbCmd = this.DbObject.GetStoredProcCommand("UpdateParkingRate");
                if (null != entity.cParRaCode) { base.DbObject.AddInParameter(dbCmd, "@cParRaCode", DbType.String, entity.cParRaCode); }
                if (null != entity.mm) { base.DbObject.AddInParameter(dbCmd, "@mm", DbType.Decimal, entity.mm); }
                if (null != entity.cNotes) { base.DbObject.AddInParameter(dbCmd, "@cNotes", DbType.String, entity.cNotes); }
                if (null != entity.cBillNO) { base.DbObject.AddInParameter(dbCmd, "@cBillNO", DbType.String, entity.cBillNO); }
                if (null != entity.cBillType) { base.DbObject.AddInParameter(dbCmd, "@cBillType", DbType.String, entity.cBillType); }
                if (null != entity.rPayType) { base.DbObject.AddInParameter(dbCmd, "@rPayType", DbType.String, entity.rPayType); }
                if (null != entity.idoc) { base.DbObject.AddInParameter(dbCmd, "@idoc", DbType.Int32, entity.idoc); }
                if (null != entity.cPsnCode) { base.DbObject.AddInParameter(dbCmd, "@cPsnCode", DbType.String, entity.cPsnCode); }
                if (null != entity.cPsnName) { base.DbObject.AddInParameter(dbCmd, "@cPsnName", DbType.String, entity.cPsnName); }
                if (entity.dCreateDate != DateTime.MinValue) { base.DbObject.AddInParameter(dbCmd, "@dCreateDate", DbType.DateTime, entity.dCreateDate); }
                if (null != entity.cRemark1) { base.DbObject.AddInParameter(dbCmd, "@cRemark1", DbType.String, entity.cRemark1); }
                if (null != entity.cRemark2) { base.DbObject.AddInParameter(dbCmd, "@cRemark2", DbType.String, entity.cRemark2); }
                if (null != entity.cRemark3) { base.DbObject.AddInParameter(dbCmd, "@cRemark3", DbType.String, entity.cRemark3); }
                if (null != entity.cLicensePL) { base.DbObject.AddInParameter(dbCmd, "@cLicensePL", DbType.String, entity.cLicensePL); }
                if (null != entity.cYPeriod) { base.DbObject.AddInParameter(dbCmd, "@cYPeriod", DbType.String, entity.cYPeriod); }
                if (entity.bVouch != 0) { base.DbObject.AddInParameter(dbCmd, "@bVouch", DbType.Int32, entity.bVouch); }
                if (null != entity.csup_id) { base.DbObject.AddInParameter(dbCmd, "@csup_id", DbType.String, entity.csup_id); }

                // Uses the same success rule: 0 means success, and any other value or an exception
                // gives false.
                isSuccess = base.ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("停车费", "修改停车费 ", ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="entity">影响参数：限定为null:ParkingRateML</param>
        public bool DeleteParkingRate(ParkingRateML entity)
        {
            bool isSuccess = false;
            try
            {
                // Removes every row whose cParRaCode equals the entity's code. A null entity
                // throws on the next line and is caught below.
                DbCommand dbCmd = this.DbObject.GetSqlStringCommand(@"delete from ParkingRate where cParRaCode=@cParRaCode");
                base.DbObject.AddInParameter(dbCmd, "@cParRaCode", DbType.String, entity.cParRaCode);

                // Success again means ExecuteReturnValue returned 0.
                isSuccess = base.ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("停车费", "删除停车费 ", ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 获取分类列表
        /// </summary>
        public List<ParkingRateML> getParkingRateList(ParkingRateML entity, string swhere, PageInfo pageinfo)
        {
            // Created before the try, so the caller always gets a list, empty or partly filled if
            // reading fails.
            List<ParkingRateML> queryList = new List<ParkingRateML>();
            try
            {
                string Field = "*";
                string strTableName = "ParkingRate";
                string where = "";
                string _OrderName = "cParRaCode";
                // A non-empty swhere replaces the built clause entirely. The entity filter is then
                // ignored, and swhere must carry its own WHERE keyword, such as " WHERE 1=1 and
                // idoc = 5 ".
                if (string.IsNullOrEmpty(swhere))
                {
                    where = " WHERE 1=1 ";
                    if (null != entity)
                    {
                        // The 1=1 lets this optional filter start with "and". An empty or null
                        // code leaves the page drawn from the whole table.
                        if (!string.IsNullOrEmpty(entity.cParRaCode)) { where += " and  cParRaCode = @cParRaCode "; }

                    }
                }
                else
                {
                    where = swhere;
                }
                // PageSize and PageIndex are formatted into the text, and PageIndex counts from 1.
                // Example: PageSize 20 and PageIndex 2 keep RowNumber > 20*(2-1) = 20, and TOP 20
                // then returns rows 21–40 ordered by cParRaCode.
                string strSql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, Field, _OrderName, strTableName, where, pageinfo.PageIndex);
                DbCommand dbCmd = this.DbObject.GetSqlStringCommand(strSql);
                // Repeats both conditions that built the clause. If @cParRaCode is written into
                // the SQL without being bound, the query fails and an empty list is returned. With
                // swhere in use, nothing is bound because the built clause was not used.
                if (string.IsNullOrEmpty(swhere) && null != entity)
                {
                    if (!string.IsNullOrEmpty(entity.cParRaCode)) { base.DbObject.AddInParameter(dbCmd, "@cParRaCode", DbType.String, entity.cParRaCode); }
                }
                using (IDataReader dr = this.DbObject.ExecuteReader(dbCmd))
                {
                    while (dr.Read())
                    {
                        // One new entity per row; the RowNumber column from the paging query is
                        // not copied.
                        ParkingRateML queryEntity = new ParkingRateML();
                        queryEntity.cParRaCode = DbFieldHelper.GetString(dr, "cParRaCode");
                        // mm, idoc, dCreateDate and bVouch go through the typed DbFieldHelper
                        // getters; every other column is read as a string.
                        queryEntity.mm = DbFieldHelper.GetDecimal(dr, "mm");
                        queryEntity.cNotes = DbFieldHelper.GetString(dr, "cNotes");
                        queryEntity.cBillNO = DbFieldHelper.GetString(dr, "cBillNO");
                        queryEntity.cBillType = DbFieldHelper.GetString(dr, "cBillType");
                        queryEntity.rPayType = DbFieldHelper.GetString(dr, "rPayType");
                        queryEntity.idoc = DbFieldHelper.GetInt(dr, "idoc");
                        queryEntity.cPsnCode = DbFieldHelper.GetString(dr, "cPsnCode");
                        queryEntity.cPsnName = DbFieldHelper.GetString(dr, "cPsnName");
                        queryEntity.dCreateDate = DbFieldHelper.GetDateTime(dr, "dCreateDate");
                        queryEntity.cRemark1 = DbFieldHelper.GetString(dr, "cRemark1");
                        queryEntity.cRemark2 = DbFieldHelper.GetString(dr, "cRemark2");
                        queryEntity.cRemark3 = DbFieldHelper.GetString(dr, "cRemark3");
                        queryEntity.cLicensePL = DbFieldHelper.GetString(dr, "cLicensePL");
                        queryEntity.cYPeriod = DbFieldHelper.GetString(dr, "cYPeriod");
                        queryEntity.bVouch = DbFieldHelper.GetInt32(dr, "bVouch");
                        queryEntity.csup_id = DbFieldHelper.GetString(dr, "csup_id");
                        queryEntity.idoc = DbFieldHelper.GetInt32(dr, "idoc");

                        queryList.Add(queryEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("停车费", "获取停车费分类列表 ", ex.Message);
            }
            return queryList;

        }

        /// <summary>
        /// 获取
        /// </summary>
        public ParkingRateML getParkingRateDetail(ParkingRateML entity)
        {
            // Returned unchanged when nothing matches or the query fails, so callers get an entity
            // with unset fields, never null.
            ParkingRateML queryEntity = new ParkingRateML();
            try
            {
                string Field = " *";
                string strTableName = "ParkingRate";
                string where = " WHERE 1=1";
                // With no code, no filter is added and the lookup falls back to any row of the
                // table.
                if (null != entity)
                {
                    if (!string.IsNullOrEmpty(entity.cParRaCode)) { where += " and  cParRaCode = @cParRaCode "; }

                }

                // TOP 1 without ORDER BY gives whichever matching row SQL Server yields first.
                // NOLOCK lets the read see uncommitted data.
                string strSql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", Field, strTableName, where);
                DbCommand dbCmd = this.DbObject.GetSqlStringCommand(strSql);
                if (null != entity)
                {
                    // This test must mirror the one that added the filter text, or the unbound
                    // @cParRaCode makes the query fail.
                    if (!string.IsNullOrEmpty(entity.cParRaCode)) { base.DbObject.AddInParameter(dbCmd, "@cParRaCode", DbType.String, entity.cParRaCode); }

                }
                using (IDataReader dr = this.DbObject.ExecuteReader(dbCmd))
                {
                    // Runs at most once because of TOP 1; with no row, the entity keeps its
                    // defaults.
                    while (dr.Read())
                    {
                        queryEntity.cParRaCode = DbFieldHelper.GetString(dr, "cParRaCode");
                        queryEntity.mm = DbFieldHelper.GetDecimal(dr, "mm");
                        queryEntity.cNotes = DbFieldHelper.GetString(dr, "cNotes");
                        queryEntity.cBillNO = DbFieldHelper.GetString(dr, "cBillNO");
                        queryEntity.cBillType = DbFieldHelper.GetString(dr, "cBillType");
                        queryEntity.rPayType = DbFieldHelper.GetString(dr, "rPayType");
                        queryEntity.idoc = DbFieldHelper.GetInt(dr, "idoc");
                        queryEntity.cPsnCode = DbFieldHelper.GetString(dr, "cPsnCode");
                        queryEntity.cPsnName = DbFieldHelper.GetString(dr, "cPsnName");
                        queryEntity.dCreateDate = DbFieldHelper.GetDateTime(dr, "dCreateDate");
                        queryEntity.cRemark1 = DbFieldHelper.GetString(dr, "cRemark1");
                        queryEntity.cRemark2 = DbFieldHelper.GetString(dr, "cRemark2");
                        queryEntity.cRemark3 = DbFieldHelper.GetString(dr, "cRemark3");
                        queryEntity.cLicensePL = DbFieldHelper.GetString(dr, "cLicensePL");
                        queryEntity.cYPeriod = DbFieldHelper.GetString(dr, "cYPeriod");
                        queryEntity.bVouch = DbFieldHelper.GetInt32(dr, "bVouch");
                        queryEntity.csup_id = DbFieldHelper.GetString(dr, "csup_id");
                        queryEntity.idoc = DbFieldHelper.GetInt32(dr, "idoc");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("停车费", "获取停车费 ", ex.Message);
            }
            return queryEntity;

        }

        #endregion

        #region 其他


        #region  获取记录总数

        /// <summary>
        /// 返回满足条件的记录条数
        /// </summary>
        /// <param name="where">条件</param>
        /// <returns>记录条数</returns>
        public int getCounts(string where)
        {
            int j = 0;
            // where is inserted verbatim and must begin with WHERE, such as the same text passed
            // as swhere to getParkingRateList, or be empty to count all rows.
            string cmdText = string.Format("select COUNT(0) as counts from ParkingRate  {0}", where);


            DbCommand dbCmd = this.DbObject.GetSqlStringCommand(cmdText);
            // There is no try/catch here, so database errors reach the caller instead of being
            // logged and turned into 0.
            j = Convert.ToInt32(this.DbObject.ExecuteScalar(dbCmd));
            return j;
        }

        #endregion

        #endregion
    }
}
