/*
 * Reads and writes rows of the OwnCompany table through the DbObject inherited from
 * BaseDataAccess, mapping each row to and from an OwnCompanyML. Create and update pass each
 * non-null field of the entity to a stored procedure. Delete, the paged list, the detail read and
 * the count build SQL text instead, and both readers copy the same twelve columns back onto
 * entities. Every method except getCounts catches any exception, logs its message with
 * PublicExe.createErrorLog and returns false, an empty list or an empty entity, so a failed read
 * looks the same as one that found nothing. getCounts has no handler and can supply the total
 * behind a page from getOwnCompanyList.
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
    /// 本公司信息 - 数据访问类
    /// </summary>
    public class OwnCompanyDA : BaseDataAccess
    {
        public OwnCompanyDA(string dbConnString) : base(dbConnString) { }

        public OwnCompanyDA() : base(string.Empty) { }


        #region 本公司信息增删改相关操作
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity">影响参数：限定为null:OwnCompanyML</param>
        public bool CreateOwnCompany(OwnCompanyML entity)
        {
            // Stays false unless the command runs and reports 0, so any exception thrown in the
            // try leaves the method returning false.
            bool isSuccess = false;
            try
            {
                // A null entity throws on the first field access below; the catch logs it and the
                // method returns false.
                DbCommand dbCmd = this.DbObject.GetStoredProcCommand("AddOwnCompany");
                // Each field is bound only when non-null, so a null property leaves its parameter
                // out of the AddOwnCompany call entirely instead of sending a database NULL.
                if (null != entity.cOwnCompName) { base.DbObject.AddInParameter(dbCmd, "@cOwnCompName", DbType.String, entity.cOwnCompName); }
                if (null != entity.cOwnCompAbbName) { base.DbObject.AddInParameter(dbCmd, "@cOwnCompAbbName", DbType.String, entity.cOwnCompAbbName); }
                if (null != entity.cLegalPerson) { base.DbObject.AddInParameter(dbCmd, "@cLegalPerson", DbType.String, entity.cLegalPerson); }
                if (null != entity.cHeadPhone) { base.DbObject.AddInParameter(dbCmd, "@cHeadPhone", DbType.String, entity.cHeadPhone); }
                if (null != entity.cEmail) { base.DbObject.AddInParameter(dbCmd, "@cEmail", DbType.String, entity.cEmail); }
                if (null != entity.cFax) { base.DbObject.AddInParameter(dbCmd, "@cFax", DbType.String, entity.cFax); }
                if (null != entity.cAddress) { base.DbObject.AddInParameter(dbCmd, "@cAddress", DbType.String, entity.cAddress); }
                if (null != entity.cRoadTransOperateNum) { base.DbObject.AddInParameter(dbCmd, "@cRoadTransOperateNum", DbType.String, entity.cRoadTransOperateNum); }
                if (null != entity.cVenRegCode) { base.DbObject.AddInParameter(dbCmd, "@cVenRegCode", DbType.String, entity.cVenRegCode); }
                if (null != entity.cRemark1) { base.DbObject.AddInParameter(dbCmd, "@cRemark1", DbType.String, entity.cRemark1); }
                if (null != entity.cRemark2) { base.DbObject.AddInParameter(dbCmd, "@cRemark2", DbType.String, entity.cRemark2); }
                if (null != entity.cRemark3) { base.DbObject.AddInParameter(dbCmd, "@cRemark3", DbType.String, entity.cRemark3); }

                // Only a result of 0 from ExecuteReturnValue counts as success; any other value,
                // such as 1 or -1, yields false.
                isSuccess = base.ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // The exception is logged by its message only and is not rethrown, so the caller
                // sees nothing but the false result.
                PublicExe.createErrorLog("本公司信息", "新增本公司信息 ", ex.Message);
            }
            return isSuccess;
        }
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity">影响参数：限定为null:OwnCompanyML</param>
        public bool updateOwnCompany(OwnCompanyML entity)
        {
            bool isSuccess = false;
            try
            {
                // Uses the same binding rule as create: null fields are omitted, so this method
                // cannot tell UpdateOwnCompany to set a column to NULL.
                DbCommand dbCmd = this.DbObject.GetStoredProcCommand("UpdateOwnCompany");
                if (null != entity.cOwnCompName) { base.DbObject.AddInParameter(dbCmd, "@cOwnCompName", DbType.String, entity.cOwnCompName); }
                if (null != entity.cOwnCompAbbName) { base.DbObject.AddInParameter(dbCmd, "@cOwnCompAbbName", DbType.String, entity.cOwnCompAbbName); }
                if (null != entity.cLegalPerson) { base.DbObject.AddInParameter(dbCmd, "@cLegalPerson", DbType.String, entity.cLegalPerson); }
                if (null != entity.cHeadPhone) { base.DbObject.AddInParameter(dbCmd, "@cHeadPhone", DbType.String, entity.cHeadPhone); }
                if (null != entity.cEmail) { base.DbObject.AddInParameter(dbCmd, "@cEmail", DbType.String, entity.cEmail); }
                if (null != entity.cFax) { base.DbObject.AddInParameter(dbCmd, "@cFax", DbType.String, entity.cFax); }
                if (null != entity.cAddress) { base.DbObject.AddInParameter(dbCmd, "@cAddress", DbType.String, entity.cAddress); }
                if (null != entity.cRoadTransOperateNum) { base.DbObject.AddInParameter(dbCmd, "@cRoadTransOperateNum", DbType.String, entity.cRoadTransOperateNum); }
                if (null != entity.cVenRegCode) { base.DbObject.AddInParameter(dbCmd, "@cVenRegCode", DbType.String, entity.cVenRegCode); }
                if (null != entity.cRemark1) { base.DbObject.AddInParameter(dbCmd, "@cRemark1", DbType.String, entity.cRemark1); }
                if (null != entity.cRemark2) { base.DbObject.AddInParameter(dbCmd, "@cRemark2", DbType.String, entity.cRemark2); }
                if (null != entity.cRemark3) { base.DbObject.AddInParameter(dbCmd, "@cRemark3", DbType.String, entity.cRemark3); }

                isSuccess = base.ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("本公司信息", "修改本公司信息 ", ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="entity">影响参数：限定为null:OwnCompanyML</param>
        public bool DeleteOwnCompany(OwnCompanyML entity)
        {
            bool isSuccess = false;
            try
            {
                // Matches on cOwnCompName exactly, so every row sharing that name is removed by
                // this one statement.
                DbCommand dbCmd = this.DbObject.GetSqlStringCommand(@"delete from OwnCompany where cOwnCompName=@cOwnCompName");
                base.DbObject.AddInParameter(dbCmd, "@cOwnCompName", DbType.String, entity.cOwnCompName);

                // Uses the same success rule as create: 0 means success, and anything else or an
                // exception gives false.
                isSuccess = base.ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("本公司信息", "删除本公司信息 ", ex.Message);
            }
            return isSuccess;
        }

        /// <summary>
        /// 获取分类列表
        /// </summary>
        public List<OwnCompanyML> getOwnCompanyList(OwnCompanyML entity, PageInfo pageinfo)
        {
            // Created before the try, so a failure at any step still returns a list, possibly
            // holding the rows read before the error.
            List<OwnCompanyML> queryList = new List<OwnCompanyML>();
            try
            {
                string Field = "*";
                string strTableName = "OwnCompany";
                // The 1=1 lets each optional filter be appended with a leading "and", whether or
                // not another filter came before it.
                string where = " WHERE 1=1 ";
                string _OrderName = "cOwnCompName";
                if (null != entity)
                {
                    // A null or empty name adds no filter, so the page is taken from the whole
                    // table.
                    if (!string.IsNullOrEmpty(entity.cOwnCompName)) { where += " and  cOwnCompName = @cOwnCompName "; }

                }
                // PageSize and PageIndex are written into the SQL text, and PageIndex counts from
                // 1. Example: PageSize 10 and PageIndex 3 keep rows with RowNumber > 10*(3-1) =
                // 20, and TOP 10 then gives rows 21–30 in cOwnCompName order. A null pageinfo
                // throws here and yields an empty list.
                string strSql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, Field, _OrderName, strTableName, where, pageinfo.PageIndex);
                DbCommand dbCmd = this.DbObject.GetSqlStringCommand(strSql);
                // Binding must follow the same test that built the WHERE text. If @cOwnCompName is
                // in the SQL but not bound here, the query fails and an empty list is returned.
                if (null != entity)
                {
                    if (!string.IsNullOrEmpty(entity.cOwnCompName)) { base.DbObject.AddInParameter(dbCmd, "@cOwnCompName", DbType.String, entity.cOwnCompName); }

                }
                using (IDataReader dr = this.DbObject.ExecuteReader(dbCmd))
                {
                    while (dr.Read())
                    {
                        // Each row gets its own entity; the RowNumber column added by the paging
                        // query is not copied.
                        OwnCompanyML queryEntity = new OwnCompanyML();
                        queryEntity.cOwnCompName = DbFieldHelper.GetString(dr, "cOwnCompName");
                        queryEntity.cOwnCompAbbName = DbFieldHelper.GetString(dr, "cOwnCompAbbName");
                        queryEntity.cLegalPerson = DbFieldHelper.GetString(dr, "cLegalPerson");
                        queryEntity.cHeadPhone = DbFieldHelper.GetString(dr, "cHeadPhone");
                        queryEntity.cEmail = DbFieldHelper.GetString(dr, "cEmail");
                        queryEntity.cFax = DbFieldHelper.GetString(dr, "cFax");
                        queryEntity.cAddress = DbFieldHelper.GetString(dr, "cAddress");
                        queryEntity.cRoadTransOperateNum = DbFieldHelper.GetString(dr, "cRoadTransOperateNum");
                        queryEntity.cVenRegCode = DbFieldHelper.GetString(dr, "cVenRegCode");
                        queryEntity.cRemark1 = DbFieldHelper.GetString(dr, "cRemark1");
                        queryEntity.cRemark2 = DbFieldHelper.GetString(dr, "cRemark2");
                        queryEntity.cRemark3 = DbFieldHelper.GetString(dr, "cRemark3");

                        queryList.Add(queryEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("本公司信息", "获取本公司信息分类列表 ", ex.Message);
            }
            return queryList;

        }

        /// <summary>
        /// 获取
        /// </summary>
        public OwnCompanyML getOwnCompanyDetail()
        {
            // Returned unchanged when the table is empty or the query fails, so callers receive an
            // entity with unset fields, never null.
            OwnCompanyML queryEntity = new OwnCompanyML();
            try
            {
                string Field = " *";
                string strTableName = "OwnCompany";
                string where = "  WHERE 1=1 ";

                // TOP 1 with no filter and no ORDER BY returns whichever row SQL Server yields
                // first, so with several rows the choice is not fixed. NOLOCK lets it read
                // uncommitted data.
                string strSql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", Field, strTableName, where);
                DbCommand dbCmd = this.DbObject.GetSqlStringCommand(strSql);
                using (IDataReader dr = this.DbObject.ExecuteReader(dbCmd))
                {
                    // Runs at most once because the query returns at most one row.
                    while (dr.Read())
                    {
                        queryEntity.cOwnCompName = DbFieldHelper.GetString(dr, "cOwnCompName");
                        queryEntity.cOwnCompAbbName = DbFieldHelper.GetString(dr, "cOwnCompAbbName");
                        queryEntity.cLegalPerson = DbFieldHelper.GetString(dr, "cLegalPerson");
                        queryEntity.cHeadPhone = DbFieldHelper.GetString(dr, "cHeadPhone");
                        queryEntity.cEmail = DbFieldHelper.GetString(dr, "cEmail");
                        queryEntity.cFax = DbFieldHelper.GetString(dr, "cFax");
                        queryEntity.cAddress = DbFieldHelper.GetString(dr, "cAddress");
                        queryEntity.cRoadTransOperateNum = DbFieldHelper.GetString(dr, "cRoadTransOperateNum");
                        queryEntity.cVenRegCode = DbFieldHelper.GetString(dr, "cVenRegCode");
                        queryEntity.cRemark1 = DbFieldHelper.GetString(dr, "cRemark1");
                        queryEntity.cRemark2 = DbFieldHelper.GetString(dr, "cRemark2");
                        queryEntity.cRemark3 = DbFieldHelper.GetString(dr, "cRemark3");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("本公司信息", "获取本公司信息 ", ex.Message);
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
            // where is appended verbatim, so it must begin with the WHERE keyword, such as " WHERE
            // 1=1 ", or be empty to count every row.
            string cmdText = string.Format("select COUNT(0) as counts from OwnCompany  {0}", where);


            DbCommand dbCmd = this.DbObject.GetSqlStringCommand(cmdText);
            // ExecuteScalar returns the single count. With no try/catch here, database errors
            // reach the caller instead of becoming 0.
            j = Convert.ToInt32(this.DbObject.ExecuteScalar(dbCmd));
            return j;
        }

        #endregion

        #endregion
    }
}
