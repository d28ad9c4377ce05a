/*
 * Stores and reads pick-up requests in the HomeDelivery table. Each row is keyed by cHomeDelCode
 * and holds contact, address, product, estimated weight, contact date, three remarks and a bUsed
 * flag. Insert and update call stored procedures with only the properties that are set. Delete,
 * the paged list, the single lookup and the count build SQL text on the inherited DbObject. Except
 * for getCounts, each method logs exceptions with PublicExe.createErrorLog and returns false, an
 * empty list or a blank entity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DataAccess.Common;
using Model;
using Model.Common;

namespace Data_access
{
    /// <summary>
    /// 上门取货 数据访问
    /// </summary>
    public class HomeDeliveryDA : BaseDataAccess
    {
        /// <summary>
        /// 构造方法，创建HomeDeliveryDA实例
        /// </summary>
        public HomeDeliveryDA(string dbConnString)
            : base(dbConnString)
        {
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public HomeDeliveryDA()
            : base(string.Empty)
        {
        }

        #region  方法
        /// <summary>
        /// 新增上门取货
        /// </summary>
        /// <param name="entity">上门取货实体对象</param>
        /// <returns>成功 true  失败false</returns>
        public bool CreateHomeDelivery(HomeDeliveryML entity)
        {
            // Stays false when an exception is caught, so callers see failure only through the
            // return value.
            bool bResult = false;
            try
            {
                DbCommand cmd = DbObject.GetStoredProcCommand("AddHomeDelivery");
                // Each null string property is left out of the parameter list, so AddHomeDelivery
                // gets only the values present and handles the rest as omitted arguments.
                if (entity.cHomeDelCode != null)
                {
                    DbObject.AddInParameter(cmd, "@cHomeDelCode", DbType.String, entity.cHomeDelCode);
                }
                if (entity.cDeliverMen != null)
                {
                    DbObject.AddInParameter(cmd, "@cDeliverMen", DbType.String, entity.cDeliverMen);
                }
                if (entity.cDeliverPhone != null)
                {
                    DbObject.AddInParameter(cmd, "@cDeliverPhone", DbType.String, entity.cDeliverPhone);
                }
                if (entity.cDeliverAddress != null)
                {
                    DbObject.AddInParameter(cmd, "@cDeliverAddress", DbType.String, entity.cDeliverAddress);
                }
                if (entity.cProName != null)
                {
                    DbObject.AddInParameter(cmd, "@cProName", DbType.String, entity.cProName);
                }
                // The same null test guards dEstiWeight, which is bound as a decimal rather than a
                // string.
                if (entity.dEstiWeight != null)
                {
                    DbObject.AddInParameter(cmd, "@dEstiWeight", DbType.Decimal, entity.dEstiWeight);
                }
                // DateTime.MinValue serves as the unset marker for dContactDate: a default
                // DateTime adds no @dContactDate parameter.
                if (entity.dContactDate != DateTime.MinValue)
                {
                    DbObject.AddInParameter(cmd, "@dContactDate", DbType.DateTime, entity.dContactDate);
                }
                if (entity.cRemark1 != null)
                {
                    DbObject.AddInParameter(cmd, "@cRemark1", DbType.String, entity.cRemark1);
                }
                if (entity.cRemark2 != null)
                {
                    DbObject.AddInParameter(cmd, "@cRemark2", DbType.String, entity.cRemark2);
                }
                if (entity.cRemark3 != null)
                {
                    DbObject.AddInParameter(cmd, "@cRemark3", DbType.String, entity.cRemark3);
                }
                // Only a return value of exactly 0 counts as success.
                bResult = this.ExecuteReturnValue(cmd) == 0;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("上门取货", "新增上门取货 ", ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// 修改上门取货
        /// </summary>
        /// <param name="entity">上门取货实体对象</param>
        /// <returns>成功 true  失败false</returns>
        public bool updateHomeDelivery(HomeDeliveryML entity)
        {
            bool bResult = false;
            try
            {
                // Mirrors CreateHomeDelivery, including the MinValue test for dContactDate. bUsed
                // is never sent, so this method cannot change it.
                DbCommand cmd = DbObject.GetStoredProcCommand("UpdateHomeDelivery");
                if (entity.cHomeDelCode != null)
                {
                    DbObject.AddInParameter(cmd, "@cHomeDelCode", DbType.String, entity.cHomeDelCode);
                }
                if (entity.cDeliverMen != null)
                {
                    DbObject.AddInParameter(cmd, "@cDeliverMen", DbType.String, entity.cDeliverMen);
                }
                if (entity.cDeliverPhone != null)
                {
                    DbObject.AddInParameter(cmd, "@cDeliverPhone", DbType.String, entity.cDeliverPhone);
                }
                if (entity.cDeliverAddress != null)
                {
                    DbObject.AddInParameter(cmd, "@cDeliverAddress", DbType.String, entity.cDeliverAddress);
                }
                if (entity.cProName != null)
                {
                    DbObject.AddInParameter(cmd, "@cProName", DbType.String, entity.cProName);
                }
                if (entity.dEstiWeight != null)
                {
                    DbObject.AddInParameter(cmd, "@dEstiWeight", DbType.Decimal, entity.dEstiWeight);
                }
                if (entity.dContactDate != DateTime.MinValue)
                {
                    DbObject.AddInParameter(cmd, "@dContactDate", DbType.DateTime, entity.dContactDate);
                }
                if (entity.cRemark1 != null)
                {
                    DbObject.AddInParameter(cmd, "@cRemark1", DbType.String, entity.cRemark1);
                }
                if (entity.cRemark2 != null)
                {
                    DbObject.AddInParameter(cmd, "@cRemark2", DbType.String, entity.cRemark2);
                }
                if (entity.cRemark3 != null)
                {
                    DbObject.AddInParameter(cmd, "@cRemark3", DbType.String, entity.cRemark3);
                }
                bResult = this.ExecuteReturnValue(cmd) == 0;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("上门取货", "修改上门取货 ", ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// 删除上门取货
        /// </summary>
        /// <param name="entity">上门取货实体对象</param>
        /// <returns>成功 true  失败false</returns>
        public bool DeleteHomeDelivery(HomeDeliveryML entity)
        {
            bool bResult = false;
            try
            {
                // Deletes by cHomeDelCode alone. A null code is still bound here, unlike the
                // skipped parameters in create and update.
                DbCommand cmd = DbObject.GetSqlStringCommand("delete from HomeDelivery where cHomeDelCode=@cHomeDelCode");
                DbObject.AddInParameter(cmd, "@cHomeDelCode", DbType.String, entity.cHomeDelCode);
                bResult = this.ExecuteReturnValue(cmd) == 0;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("上门取货", "删除上门取货 ", ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// 获取上门取货列表
        /// </summary>
        /// <param name="entity">上门取货实体对象</param>
        /// <param name="pageinfo">分页参数</param>
        /// <returns>上门取货实体对象集合</returns>
        public List<HomeDeliveryML> getHomeDeliveryList(HomeDeliveryML entity,string swhere, PageInfo pageinfo)
        {
            // Returned possibly empty when nothing matches or an exception is logged.
            List<HomeDeliveryML> aList = new List<HomeDeliveryML>();
            try
            {
                string selectColumn = "*";
                string tableName = "HomeDelivery";
                string orderColumn = "cHomeDelCode";
                // Only a starting value, because both branches below replace it.
                string whereClause = "  ";
                // swhere switches the filtering. Exactly "" builds the clause from entity. Any
                // other value becomes the whole clause verbatim and must start with WHERE. A null
                // swhere also takes the else branch; the null clause is rendered as nothing by
                // string.Format, so every row is listed.
                if (swhere == "")
                {
                    whereClause = " WHERE 1=1 ";
                    if (entity != null && !string.IsNullOrEmpty(entity.cHomeDelCode))
                    {
                        whereClause += " and  cHomeDelCode = @cHomeDelCode ";
                    }
                    // A bUsed of -1 or lower means no filter. A value such as 1 is written into
                    // the SQL text as bUsed = '1' rather than bound as a parameter.
                    if (entity != null && entity.bUsed > -1)
                    {
                        whereClause += string.Format(" and  bUsed = '{0}' ", entity.bUsed);
                    }
                }
                else
                    whereClause = swhere;
         
                // Same paging as the HoldAuth list. For PageSize 20 and PageIndex 2 the test is
                // RowNumber > 20, which keeps rows 21 to 40 in cHomeDelCode order. A caller's
                // swhere sits inside the inner query, so it should hold only filter conditions.
                string sSql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                    pageinfo.PageSize, selectColumn, orderColumn, tableName, whereClause, pageinfo.PageIndex);
                DbCommand cmd = DbObject.GetSqlStringCommand(sSql);
                // The parameter is bound only on the entity-filter path, because only that path
                // puts @cHomeDelCode into the SQL text.
                if (swhere == "" && entity != null && !string.IsNullOrEmpty(entity.cHomeDelCode))
                {
                    DbObject.AddInParameter(cmd, "@cHomeDelCode", DbType.String, entity.cHomeDelCode);
                }
                using (var reader = DbObject.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        HomeDeliveryML pentity = new HomeDeliveryML();

                        pentity.cHomeDelCode = DbFieldHelper.GetString(reader, "cHomeDelCode");
                        pentity.cDeliverMen = DbFieldHelper.GetString(reader, "cDeliverMen");
                        pentity.cDeliverPhone = DbFieldHelper.GetString(reader, "cDeliverPhone");
                        pentity.cDeliverAddress = DbFieldHelper.GetString(reader, "cDeliverAddress");
                        pentity.cProName = DbFieldHelper.GetString(reader, "cProName");
                        pentity.dEstiWeight = DbFieldHelper.GetDecimal(reader, "dEstiWeight");
                        pentity.dContactDate = DbFieldHelper.GetDateTime(reader, "dContactDate");
                        pentity.cRemark1 = DbFieldHelper.GetString(reader, "cRemark1");
                        pentity.cRemark2 = DbFieldHelper.GetString(reader, "cRemark2");
                        pentity.cRemark3 = DbFieldHelper.GetString(reader, "cRemark3");
                        // bUsed is read here but not in getHomeDeliveryDetail, so a detail entity
                        // keeps whatever bUsed a new HomeDeliveryML has.
                        pentity.bUsed = DbFieldHelper.GetInt32(reader, "bUsed");

                        aList.Add(pentity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("上门取货", "获取上门取货分类列表 ", ex.Message);
            }
            return aList;
        }

        /// <summary>
        /// 获取上门取货
        /// </summary>
        /// <param name="entity">上门取货实体对象</param>
        /// <returns>上门取货实体对象</returns>
        public HomeDeliveryML getHomeDeliveryDetail(HomeDeliveryML entity)
        {
            // Returned with unset fields when nothing matches or an exception is logged.
            HomeDeliveryML pentity = new HomeDeliveryML();
            try
            {
                string selectColumn = " *";
                string tableName = "HomeDelivery";
                string whereClause = " WHERE 1=1";
                // An empty or null code leaves the clause as WHERE 1=1, and TOP 1 without ORDER BY
                // then returns whichever row the server reads first.
                if (entity != null && !string.IsNullOrEmpty(entity.cHomeDelCode))
                {
                    whereClause += " and  cHomeDelCode = @cHomeDelCode ";
                }
                // NOLOCK reads without taking shared locks, so the row can include uncommitted
                // changes.
                string sSql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", selectColumn, tableName, whereClause);
                DbCommand cmd = DbObject.GetSqlStringCommand(sSql);
                if (entity != null && !string.IsNullOrEmpty(entity.cHomeDelCode))
                {
                    DbObject.AddInParameter(cmd, "@cHomeDelCode", DbType.String, entity.cHomeDelCode);
                }
                using (var reader = DbObject.ExecuteReader(cmd))
                {
                    // At most one pass, since the query returns at most one row.
                    while (reader.Read())
                    {
                        pentity.cHomeDelCode = DbFieldHelper.GetString(reader, "cHomeDelCode");
                        pentity.cDeliverMen = DbFieldHelper.GetString(reader, "cDeliverMen");
                        pentity.cDeliverPhone = DbFieldHelper.GetString(reader, "cDeliverPhone");
                        pentity.cDeliverAddress = DbFieldHelper.GetString(reader, "cDeliverAddress");
                        pentity.cProName = DbFieldHelper.GetString(reader, "cProName");
                        pentity.dEstiWeight = DbFieldHelper.GetDecimal(reader, "dEstiWeight");
                        pentity.dContactDate = DbFieldHelper.GetDateTime(reader, "dContactDate");
                        pentity.cRemark1 = DbFieldHelper.GetString(reader, "cRemark1");
                        pentity.cRemark2 = DbFieldHelper.GetString(reader, "cRemark2");
                        pentity.cRemark3 = DbFieldHelper.GetString(reader, "cRemark3");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("上门取货", "获取上门取货 ", ex.Message);
            }
            return pentity;
        }

        /// <summary>
        /// where is spliced in as text and must be empty or start with WHERE. There is no try block
        /// here, so a failing query throws to the caller instead of being logged.
        /// </summary>
        public int getCounts(string where)
        {
            int Counts = 0;
            string sSql = string.Format("select COUNT(0) as counts from HomeDelivery  {0}",where);
            DbCommand Command = DbObject.GetSqlStringCommand(sSql);
            // The COUNT query yields a single value, the number of matching rows, converted to
            // int.
            Counts = Convert.ToInt32(DbObject.ExecuteScalar(Command));
            return Counts;
        }
        #endregion
    }
}
