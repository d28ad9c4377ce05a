/*
 * Reads and writes rows of the PrintOrders table through the DbObject inherited from
 * BaseDataAccess. Inserts and updates go through the AddPrintOrders and UpdatePrintOrders stored
 * procedures and send only the fields that hold a value. Deletes, paged lists, single reads and
 * counts build SQL text, and a caller-supplied condition string is placed into that text verbatim.
 * The five methods other than getCounts and the constructors catch any exception, log its message
 * through PublicExe.createErrorLog and return a default result, while getCounts lets exceptions
 * reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using Model.Common;
using DataAccess.Common;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;

namespace Data_access 
{
    /// <summary>
    /// 订单字表 数据访问类
    /// </summary>
    public class PrintOrdersDA : BaseDataAccess
    {
        /// <summary>
        /// The connection string goes straight to BaseDataAccess; DbObject, used by every method
        /// below, is a member of that base hierarchy and not of this class.
        /// </summary>
        public PrintOrdersDA(string dbConnString)
            : base(dbConnString)
        {
        }
        public PrintOrdersDA()
            :base(string.Empty)
        {
        }
        /// <summary>
        /// 创建订单字表
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public bool CreatePrintOrders(Model.PrintOrdersML entity)
        {
            // Starts as false so that any exception thrown inside the try block leaves the method
            // returning false.
            bool result = false;
            try
            {
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("AddPrintOrders");
                // A null string is left off the command instead of being sent as NULL, so the
                // stored procedure receives only the parameters that are set.
                if (entity.cPrintsOrder != null)
                    this.DbObject.AddInParameter(dbCommand, "@cPrintsOrder", DbType.String, entity.cPrintsOrder);
                if (entity.cProName != null)
                    this.DbObject.AddInParameter(dbCommand, "@cProName", DbType.String, entity.cProName);
                // Numeric fields are skipped when they equal 0, so a real zero cannot be told
                // apart from an unset value. For example, iNumber = 0 means no @iNumber parameter
                // is added at all.
                if (entity.iNumber!=0)
                    this.DbObject.AddInParameter(dbCommand, "@iNumber", DbType.Int32, entity.iNumber);
                if (entity.dWeight!=0)
                    this.DbObject.AddInParameter(dbCommand, "@dWeight", DbType.Decimal, entity.dWeight);
                if (entity.dCube != 0)
                    this.DbObject.AddInParameter(dbCommand, "@dCube", DbType.Decimal, entity.dCube);
                if (entity.inid != 0)
                    this.DbObject.AddInParameter(dbCommand, "@inid", DbType.Int32, entity.inid);
                if (entity.cPOrderCode != null)
                    this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                if (entity.cRemark != null)
                    this.DbObject.AddInParameter(dbCommand, "@cRemark", DbType.String, entity.cRemark);
                if (entity.cPacking != null)
                    this.DbObject.AddInParameter(dbCommand, "@cPacking", DbType.String, entity.cPacking);
                // Despite its c prefix, cInsured is a numeric value: it is compared with 0 and
                // bound as Decimal.
                if (entity.cInsured != 0)
                    this.DbObject.AddInParameter(dbCommand, "@cInsured", DbType.Decimal, entity.cInsured);
                // Bound as Int16, which is narrower than the Int32 used for iNumber even though
                // both come from integer fields.
                if (entity.iReturnNumber!=0)
                    this.DbObject.AddInParameter(dbCommand, "@iReturnNumber", DbType.Int16, entity.iReturnNumber);
                if (entity.cReturnAsk != null)
                    this.DbObject.AddInParameter(dbCommand, "@cReturnAsk", DbType.String, entity.cReturnAsk);
                // Returns true only when ExecuteReturnValue yields 0; any other value gives false.
                result=this.ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged and nothing is rethrown, so the caller sees
                // a plain false and cannot tell it apart from a nonzero return value.
                PublicExe.createErrorLog("订单字表", "新增订单字表 ", ex.Message);
            }
               return result;
        }
        /// <summary>
        /// 修改订单字表
        /// </summary>
        /// <param name="entity">entity</param>
        /// <returns></returns>
        public bool updatePrintOrders(Model.PrintOrdersML entity)
        {
            bool result = false;
            try
            {
                // Uses the same skip-on-null or skip-on-zero rules as CreatePrintOrders. inid is
                // passed like any other field, only when it is nonzero.
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("UpdatePrintOrders");
                if (entity.cPrintsOrder != null)
                    this.DbObject.AddInParameter(dbCommand, "@cPrintsOrder", DbType.String, entity.cPrintsOrder);
                if (entity.cProName != null)
                    this.DbObject.AddInParameter(dbCommand, "@cProName", DbType.String, entity.cProName);
                if (entity.iNumber != 0)
                    this.DbObject.AddInParameter(dbCommand, "@iNumber", DbType.Int32, entity.iNumber);
                if (entity.dWeight != 0)
                    this.DbObject.AddInParameter(dbCommand, "@dWeight", DbType.Decimal, entity.dWeight);
                if (entity.dCube != 0)
                    this.DbObject.AddInParameter(dbCommand, "@dCube", DbType.Decimal, entity.dCube);
                if (entity.inid != 0)
                    this.DbObject.AddInParameter(dbCommand, "@inid", DbType.Int32, entity.inid);
                if (entity.cPOrderCode != null)
                    this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                if (entity.cRemark != null)
                    this.DbObject.AddInParameter(dbCommand, "@cRemark", DbType.String, entity.cRemark);
                if (entity.cPacking != null)
                    this.DbObject.AddInParameter(dbCommand, "@cPacking", DbType.String, entity.cPacking);
                if (entity.cInsured != 0)
                    this.DbObject.AddInParameter(dbCommand, "@cInsured", DbType.Decimal, entity.cInsured);
                if (entity.iReturnNumber != 0)
                    this.DbObject.AddInParameter(dbCommand, "@iReturnNumber", DbType.Int16, entity.iReturnNumber);
                if (entity.cReturnAsk != null)
                    this.DbObject.AddInParameter(dbCommand, "@cReturnAsk", DbType.String, entity.cReturnAsk);
                result=this.ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("订单字表", "修改订单字表 ", ex.Message);
            }
               return result;
        }
        /// <summary>
        /// 删除订单字表
        /// </summary>
        /// <param name="where">where</param>
        /// <returns></returns>
        public bool DeletePrintOrders(string where)
        {
            // A null or empty condition returns false before any command is built. Without this
            // check the statement would become a bare delete over the whole table.
            if (string.IsNullOrEmpty(where))
            {
                return false;
            }
            bool result = false;
            try
            {
                // The condition is appended after the table name, so it must include its own WHERE
                // keyword. For example, "where inid=5" becomes "delete from PrintOrders  where
                // inid=5". No parameters are bound.
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(string.Format("delete from PrintOrders  {0}",where));
                
                result=this.ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("订单字表", "删除订单字表 ", ex.Message);
            }
               return result;
        }
        /// <summary>
        /// 获取订单字表列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="swhere"></param>
        /// <param name="pageinfo"></param>
        /// <returns></returns>
		public List<Model.PrintOrdersML> getPrintOrdersList(Model.PrintOrdersML entity,string swhere,PageInfo pageinfo)
        {
            List<Model.PrintOrdersML> list = new List<Model.PrintOrdersML>();
            try
            {
                string selectCause = "*";
                string tableName = "PrintOrders";
                // "WHERE 1=1" is always true, which lets the optional filter below be appended
                // with a leading "and".
                string where = " WHERE 1=1 ";
                string orderby = "inid";
                bool byPrintsOrder = false;

                // A non-empty swhere replaces the whole clause, including "WHERE 1=1", so it must
                // start with WHERE. In that case any cPrintsOrder on entity is ignored.
                if (string.IsNullOrEmpty(swhere))
                {
                    if (entity != null && !string.IsNullOrEmpty(entity.cPrintsOrder))
                    {
                        where += " and  cPrintsOrder = @cPrintsOrder ";
                        // This flag ties the parameter binding below to the placeholder, so
                        // @cPrintsOrder is added only when the SQL text actually contains it.
                        byPrintsOrder = true;
                    }
                }
                else
                {
                    where = swhere;
                }
                // Each row gets a number ordered by inid, and the outer query keeps rows after
                // PageSize*(PageIndex-1), taking TOP PageSize of them. For example, with PageSize
                // 20 and PageIndex 3 it keeps RowNumber > 40, which gives rows 41 to 60. With
                // PageIndex 1 the filter is RowNumber > 0. A null pageinfo throws here, and the
                // catch block logs it.
                string strSql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, selectCause, orderby, tableName, where, pageinfo.PageIndex);
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strSql);

                if (byPrintsOrder)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cPrintsOrder", DbType.String, entity.cPrintsOrder);
                }

                // The using block disposes the reader even if reading a column throws.
                using (IDataReader idataReader = this.DbObject.ExecuteReader(dbCommand))
                {
                    while (idataReader.Read())
                    {
                        // A fresh entity is created for each row, so the list items share no
                        // state.
                        PrintOrdersML entitylist = new  PrintOrdersML();
						 entitylist.cPrintsOrder = DbFieldHelper.GetString(idataReader, "cPrintsOrder");
        entitylist.cProName = DbFieldHelper.GetString(idataReader, "cProName");
        entitylist.iNumber = DbFieldHelper.GetInt(idataReader, "iNumber");
        entitylist.dWeight = DbFieldHelper.GetDecimal(idataReader, "dWeight");
        entitylist.dCube = DbFieldHelper.GetDecimal(idataReader, "dCube");
        entitylist.inid = DbFieldHelper.GetInt(idataReader, "inid");
        entitylist.cPOrderCode = DbFieldHelper.GetString(idataReader, "cPOrderCode");
        entitylist.cRemark = DbFieldHelper.GetString(idataReader, "cRemark");
        entitylist.cPacking = DbFieldHelper.GetString(idataReader, "cPacking");
        entitylist.cInsured = DbFieldHelper.GetDecimal(idataReader, "cInsured");
        entitylist.iReturnNumber = DbFieldHelper.GetInt(idataReader, "iReturnNumber");
        entitylist.cReturnAsk = DbFieldHelper.GetString(idataReader, "cReturnAsk");
	                    list.Add(entitylist);
                    }
                }

                
            }
            catch (Exception ex)
            {
                // If a failure happens partway through reading, the returned list still holds the
                // rows added before it, and the error is only logged.
                PublicExe.createErrorLog("订单字表", "获取订单字表分类列表 ", ex.Message);
            }
            return list;
        }
        /// <summary>
        /// 获取订单字表
        /// </summary> 
        /// <param name="entity"></param>
        /// <param name="swhere"></param>
        /// <returns></returns>
        public PrintOrdersML getPrintOrdersDetail(Model.PrintOrdersML entity,string swhere)
        {
            // This instance is returned even when no row matches, so callers get an entity with
            // default field values, never null.
            Model.PrintOrdersML entitylist = new Model.PrintOrdersML();
            try
            {
                string selectCause = " *";
                string tableName = "PrintOrders";
                string where = " WHERE 1=1";
                bool byPrintsOrder = false;
                // Same rule as getPrintOrdersList: a non-empty swhere replaces the whole clause
                // and must include WHERE, and the entity filter applies only when swhere is empty.
                if (string.IsNullOrEmpty(swhere))
                {
                    if (entity != null && !string.IsNullOrEmpty(entity.cPrintsOrder))
                    {
                        where += " and  cPrintsOrder = @cPrintsOrder ";
                        byPrintsOrder = true;
                    }
                }
                else
                {
                    where = swhere;
                }
                // TOP 1 has no ORDER BY, so when several rows match, which one comes back is not
                // fixed. NOLOCK reads without taking shared locks, which means rows from
                // uncommitted transactions can be returned.
                string strSql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", selectCause, tableName, where);
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strSql);

                if (byPrintsOrder)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cPrintsOrder", DbType.String, entity.cPrintsOrder);
                }

                using (IDataReader idataReader = this.DbObject.ExecuteReader(dbCommand))
                {
                    // Because of TOP 1 this loop runs at most once, filling the entity created
                    // above.
                    while (idataReader.Read())
                    {
						 entitylist.cPrintsOrder = DbFieldHelper.GetString(idataReader, "cPrintsOrder");
        entitylist.cProName = DbFieldHelper.GetString(idataReader, "cProName");
        entitylist.iNumber = DbFieldHelper.GetInt(idataReader, "iNumber");
        entitylist.dWeight = DbFieldHelper.GetDecimal(idataReader, "dWeight");
        entitylist.dCube = DbFieldHelper.GetDecimal(idataReader, "dCube");
        entitylist.inid = DbFieldHelper.GetInt(idataReader, "inid");
        entitylist.cPOrderCode = DbFieldHelper.GetString(idataReader, "cPOrderCode");
        entitylist.cRemark = DbFieldHelper.GetString(idataReader, "cRemark");
        entitylist.cPacking = DbFieldHelper.GetString(idataReader, "cPacking");
        entitylist.cInsured = DbFieldHelper.GetDecimal(idataReader, "cInsured");
        entitylist.iReturnNumber = DbFieldHelper.GetInt(idataReader, "iReturnNumber");
        entitylist.cReturnAsk = DbFieldHelper.GetString(idataReader, "cReturnAsk");
                    }
                }
                
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("订单字表", "获取订单字表 ", ex.Message);
            }
            return entitylist;
        }

         #region 获取分页数量
        /// <summary>
        /// Counts PrintOrders rows for a condition in the same format as DeletePrintOrders, which
        /// includes the WHERE keyword. An empty string counts every row. This method has no
        /// try/catch, so database errors propagate to the caller.
        /// </summary>
        public int getCounts(string where)
        {
            int total = 0;
              string strsql = string.Format("select COUNT(0) as counts from PrintOrders  {0}",where);
            DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strsql);
            // COUNT returns a single scalar, and Convert.ToInt32 turns it into the page total.
            total =Convert.ToInt32(this.DbObject.ExecuteScalar(dbCommand));
            return total;
        }
        #endregion
    }
}
