/*
 * Manages rows of the CostAddReduce table, each holding an integer cost type, a decimal unit price
 * and a unit text, through the DbObject and ExecuteReturnValue members inherited from
 * BaseDataAccess. The cost type keys the delete, filters the list and detail lookup, and orders
 * the pages, and in the filters 0 means no filter. Inserts and updates call the AddCostAddReduce
 * and UpdateCostAddReduce stored procedures, while the other methods use SQL text. Every method
 * except getCounts logs and swallows its exceptions and returns false, a list or an entity with
 * default values.
 */
using DataAccess.Common;
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;

namespace Data_access
{
    /// <summary>
    /// 工资加减费用-数据操作类
    /// </summary>
    public class CostAddReduceDA : BaseDataAccess
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CostAddReduceDA(string dbConnString) : base(dbConnString){		}
        /// <summary>
        /// Passes an empty connection string to BaseDataAccess, which decides what DbObject
        /// connects to.
        /// </summary>
        public CostAddReduceDA():base(string.Empty){ }

        #region CreateCostAddReduce 新增
        /// <summary>
        /// 新增一条工资加减费用
        /// </summary>
        /// <param name="entity">实体模型</param>        /// <returns>成功返回true，失败返回false</returns>
        public bool CreateCostAddReduce(CostAddReduceML entity)
        {
            // Stays false unless AddCostAddReduce returns 0; a null entity throws inside the try
            // block and also ends as false.
            bool result = false; //表示数据库执行失败
            try
            {
                // Fields not sent below are left to the stored procedure's handling of a missing
                // parameter.
                DbCommand dbCommand = base.DbObject.GetStoredProcCommand("AddCostAddReduce");

                #region  添加参数
				if(entity.rCostType != null)
                {
                    base.DbObject.AddInParameter(dbCommand, "@rCostType", DbType.Int32, entity.rCostType);
                }
				// The unit price is sent as DbType.Decimal, so a price such as 12.50 is passed
				// with its fraction.
				if(entity.mUnitPrice != null)
                {
                    base.DbObject.AddInParameter(dbCommand, "@mUnitPrice", DbType.Decimal, entity.mUnitPrice);
                }
				// A null unit is not sent; an empty string still is.
				if (entity.cUnit != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cUnit", DbType.String, entity.cUnit);
                }
                #endregion 

                // Only a return value of exactly 0 counts as success.
                result = (base.ExecuteReturnValue(dbCommand) == 0 ? true : false) ;
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the caller sees false.
                PublicExe.createErrorLog("工资加减费用", "新增工资加减费用", ex.Message);
            }
            return result;

        }
        #endregion

        #region updateCostAddReduce  修改
         /// <summary>
        /// 更新一条工资加减费用
        /// </summary>
        /// <param name="entity">实体模型</param>
        /// <returns>成功返回true，失败返回false</returns>
        public bool updateCostAddReduce(CostAddReduceML entity)
        {
            // Stays false unless UpdateCostAddReduce returns 0 or when any exception occurs.
            bool result = false; //表示数据库执行失败
            try
            {
                // Which row is changed depends on how the procedure matches the cost type it
                // receives.
                DbCommand dbCommand = base.DbObject.GetStoredProcCommand("UpdateCostAddReduce");
				#region  添加参数
				if(entity.rCostType != null)
                {
                    base.DbObject.AddInParameter(dbCommand, "@rCostType", DbType.Int32, entity.rCostType);
                }
				if(entity.mUnitPrice != null)
                {
                    base.DbObject.AddInParameter(dbCommand, "@mUnitPrice", DbType.Decimal, entity.mUnitPrice);
                }
				if (entity.cUnit != null )
                {
                    base.DbObject.AddInParameter(dbCommand, "@cUnit", DbType.String, entity.cUnit);
                }
                #endregion 
                // A return value of 0 means success.
                result = (base.ExecuteReturnValue(dbCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资加减费用", "修改工资加减费用", ex.Message);
            }
            return result;
        }
        #endregion 

        #region DeleteCostAddReduce 删除
        /// <summary>
        /// 删除工资加减费用
        /// </summary>
        /// <param name="entity">实体模型</param>        /// <returns>成功返回true，失败返回false</returns>
        public bool DeleteCostAddReduce(CostAddReduceML entity)
        {
            // Also false on any exception, such as a null entity.
            bool result = false; //表示数据库执行失败
            try
            {
                // Deletes all rows with this cost type.
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand("delete from CostAddReduce where rCostType=@rCostType");
                // Sent without any check, so a cost type of 0 runs the delete against rows whose
                // rCostType is 0.
                base.DbObject.AddInParameter(dbCommand, "@rCostType", DbType.Int32, entity.rCostType);
                result = (base.ExecuteReturnValue(dbCommand) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资加减费用", "删除工资加减费用", ex.Message);
            }
            return result;
        }
        #endregion
        #region getCostAddReduceList  获取列表
        /// <summary>
        /// 分页查询工资加减费用
        /// </summary>
        /// <param name="entity">Model条件实体</param>
        /// <param name="pageinfo">pageinfo条件</param>        /// <returns>返回查询到的实体模型的集合</returns>
        public List<CostAddReduceML> getCostAddReduceList(CostAddReduceML entity, PageInfo pageinfo)
        {
            List<CostAddReduceML> list = new List<CostAddReduceML>();
            try
            {
                string fields = "*";
                string table = "CostAddReduce";
                // The always-true 1=1 lets the optional filter be appended with and.
                string where = " WHERE 1=1 ";//初始值
                // Pages are ordered by cost type.
                string key = "rCostType";//主键
                // 0 acts as no filter, so a cost type of 0 cannot be selected on its own through
                // this list; a null entity also lists everything.
                if (entity != null && entity.rCostType != 0)
                {
                    where += " and  rCostType = @rCostType ";
                }
                // ROW_NUMBER paging: PageSize 5 and PageIndex 4 give a bound of 5*(4-1)=15, so
                // rows 16 to 20 come back. A null pageinfo throws here and the catch returns an
                // empty list.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, fields, key, table, where, pageinfo.PageIndex);
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
                // Must match the where test above, or the SQL names a parameter that was never
                // added.
                if (entity != null && entity.rCostType != 0)
                {
                    base.DbObject.AddInParameter(dbCommand, "@rCostType", DbType.Int32, entity.rCostType);
                }
                using (IDataReader rdr = base.DbObject.ExecuteReader(dbCommand))
                {
                    while (rdr.Read())
                    {
                        CostAddReduceML item = new CostAddReduceML();
                        // Typed readers keep the cost type as an integer and the price as a
                        // decimal, matching the parameter types used on write.
                        item.rCostType = DbFieldHelper.GetInt(rdr, "rCostType");
                        item.mUnitPrice = DbFieldHelper.GetDecimal(rdr, "mUnitPrice");
                        item.cUnit = DbFieldHelper.GetString(rdr, "cUnit");
                        list.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; items read before the error are still returned.
                PublicExe.createErrorLog("工资加减费用", "获取工资加减费用分类列表", ex.Message);
            }
            return list;
        }

        #endregion

        #region getCostAddReduceDetail  获取详情
        /// <summary>
        /// 查询工资加减费用详情
        /// </summary>
        /// <param name="entity">Model条件实体</param>
        /// <returns>返回查询到的实体模型</returns>
        public CostAddReduceML getCostAddReduceDetail(CostAddReduceML entity)
        {
            // Created up front so that no match or an error still returns a non-null entity with
            // default values.
            CostAddReduceML item = new CostAddReduceML();
            try
            {
                string fields = " *";
                string table = "CostAddReduce";
                string where = " WHERE 1=1";//初始值
                // With a cost type of 0 or a null entity, no filter is added and any row may come
                // back.
                if (entity != null && entity.rCostType != 0)
                {
                    where += " and  rCostType = @rCostType ";
                }
                // TOP 1 with no ORDER BY; NOLOCK reads without waiting on locks and may see
                // uncommitted changes.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields, table, where);
                DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
                if (entity != null && entity.rCostType != 0)
                {
                    base.DbObject.AddInParameter(dbCommand, "@rCostType", DbType.Int32, entity.rCostType);
                }
                using (IDataReader rdr = base.DbObject.ExecuteReader(dbCommand))
                {
                    // TOP 1 means the loop fills item at most once.
                    while (rdr.Read())
                    {
                        item.rCostType = DbFieldHelper.GetInt(rdr, "rCostType");
                        item.mUnitPrice = DbFieldHelper.GetDecimal(rdr, "mUnitPrice");
                        item.cUnit = DbFieldHelper.GetString(rdr, "cUnit");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资加减费用", "获取工资加减费用", ex.Message);
            }
            return item;
        }

        #endregion 

        #region getCounts 获取总条数
        /// <summary>
        /// 获取总数
        /// </summary>
        /// <returns>返回int类型的总数</returns>
        public int getCounts(string where)
        {
            int counts = 0;
            // where is inserted verbatim and must carry its own WHERE keyword; an empty string
            // counts all rows.
            string sql = string.Format("select COUNT(0) as counts from CostAddReduce  {0}", where);
            DbCommand dbCommand = base.DbObject.GetSqlStringCommand(sql);
            // No try/catch here, so errors reach the caller as exceptions.
            counts = Convert.ToInt32(base.DbObject.ExecuteScalar(dbCommand));
            return counts;
        }

        #endregion
    }
}
