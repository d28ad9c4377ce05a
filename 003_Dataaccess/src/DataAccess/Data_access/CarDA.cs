/*
 * Reads and writes rows of the Car table and the VOwnCar view through the DbObject inherited from
 * BaseDataAccess. CreateCar and updateCar map a CarML onto the input parameters of the AddCar and
 * UpdateCar stored procedures. DeleteCar, getCarList, getCarDetail and getCounts run inline SQL
 * against Car, and getOwnCarDT runs it against VOwnCar. The list and count methods take raw WHERE
 * text that goes straight into the SQL. The first five methods catch any exception, log its
 * message through PublicExe.createErrorLog and return false, an empty list or a blank CarML.
 * getCounts and getOwnCarDT let exceptions reach the caller.
 */
using DataAccess.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Data_access
{
    /// <summary>
    /// 车辆档案数据访问
    /// </summary>
    public class CarDA : BaseDataAccess
    {

        /// <summary>
        /// Hands the connection string to BaseDataAccess, which provides the DbObject that every
        /// method here uses to build and run commands.
        /// </summary>
        public CarDA(string dbConnString)
        : base(dbConnString)
        {
        }

        /// <summary>
        /// Passes an empty string to the base constructor, so the base class decides which
        /// connection this instance uses.
        /// </summary>
        public CarDA()
            : base(string.Empty)
        {
        }


        /// <summary>
        /// 新增车辆档案
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CreateCar(CarML entity)
        {
            // Stays false unless the procedure call completes and reports 0. An exception leaves
            // it false, including the NullReferenceException from a null entity at the first field
            // access.
            bool result = false;
            try
            {

                    // AddCar does the insert itself; this method only decides which CarML fields
                    // become its input parameters.
                    DbCommand dbCmd = DbObject.GetStoredProcCommand("AddCar");

                    // String fields that are null are left out of the call entirely rather than
                    // sent as DBNull.
                    if (entity.cId != null)
                    { DbObject.AddInParameter(dbCmd, "@cId", DbType.String, entity.cId); }
                    if (entity.clicense != null)
                    { DbObject.AddInParameter(dbCmd, "@clicense", DbType.String, entity.clicense); }
                    if (entity.cengine_NO != null)
                    { DbObject.AddInParameter(dbCmd, "@cengine_NO", DbType.String, entity.cengine_NO); }
                    if (entity.cbrand != null)
                    { DbObject.AddInParameter(dbCmd, "@cbrand", DbType.String, entity.cbrand); }                  
                        // iload is added without a check, as are cown, ileaseYears and mm below,
                        // so a 0 in any of them is sent as a value.
                        DbObject.AddInParameter(dbCmd, "@iload", DbType.Decimal, entity.iload);                  
                    if (entity.describe!= null)
                    { DbObject.AddInParameter(dbCmd, "@describe", DbType.String, entity.describe); }
                    if (entity.ctransSectionId != null)
                    { DbObject.AddInParameter(dbCmd, "@ctransSectionId", DbType.String, entity.ctransSectionId); }
                    if (entity.cdriver != null)
                    { DbObject.AddInParameter(dbCmd, "@cdriver", DbType.String, entity.cdriver); }
                        DbObject.AddInParameter(dbCmd, "@cown", DbType.Int32, entity.cown);
                        if (entity.ccoverLease != null)
                        { DbObject.AddInParameter(dbCmd, "@ccoverLease", DbType.String, entity.ccoverLease); }
                    if (entity.ccoverLeasePhone != null)
                    { DbObject.AddInParameter(dbCmd, "@ccoverLeasePhone", DbType.String, entity.ccoverLeasePhone); }                    
                        DbObject.AddInParameter(dbCmd, "@ileaseYears", DbType.Int32, entity.ileaseYears);                    
                        DbObject.AddInParameter(dbCmd, "@mm", DbType.Decimal, entity.mm);                   
                    if (entity.cRemark1 != null)
                    { DbObject.AddInParameter(dbCmd, "@cRemark1", DbType.String, entity.cRemark1); }
                    if (entity.cRemark2 != null)
                    { DbObject.AddInParameter(dbCmd, "@cRemark2", DbType.String, entity.cRemark2); }
                    if (entity.cRemark3 != null)
                    { DbObject.AddInParameter(dbCmd, "@cRemark3", DbType.String, entity.cRemark3); }
                // Exactly 0 from ExecuteReturnValue is the only success value. Any other value
                // returns false with nothing logged.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;

            }
            catch (Exception ex)
            {
                // Only the exception message is logged under these labels, and the caller just
                // sees false, the same result as a non-zero return.
                PublicExe.createErrorLog("车辆档案", "新增车辆档案", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 修改车辆档案
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updateCar(CarML entity)
        {
            bool result = false;
            try
            {
                // The parameter mapping mirrors CreateCar field for field, including which fields
                // are skipped when null, so a change to one list usually needs the same change in
                // the other.
                DbCommand dbCmd = DbObject.GetStoredProcCommand("UpdateCar");

                if (entity.cId != null)
                { DbObject.AddInParameter(dbCmd, "@cId", DbType.String, entity.cId); }
                if (entity.clicense != null)
                { DbObject.AddInParameter(dbCmd, "@clicense", DbType.String, entity.clicense); }
                if (entity.cengine_NO != null)
                { DbObject.AddInParameter(dbCmd, "@cengine_NO", DbType.String, entity.cengine_NO); }
                if (entity.cbrand != null)
                { DbObject.AddInParameter(dbCmd, "@cbrand", DbType.String, entity.cbrand); }
                DbObject.AddInParameter(dbCmd, "@iload", DbType.Decimal, entity.iload);
                if (entity.describe != null)
                { DbObject.AddInParameter(dbCmd, "@describe", DbType.String, entity.describe); }
                if (entity.ctransSectionId != null)
                { DbObject.AddInParameter(dbCmd, "@ctransSectionId", DbType.String, entity.ctransSectionId); }
                if (entity.cdriver != null)
                { DbObject.AddInParameter(dbCmd, "@cdriver", DbType.String, entity.cdriver); }
                DbObject.AddInParameter(dbCmd, "@cown", DbType.Int32, entity.cown);
                if (entity.ccoverLease != null)
                { DbObject.AddInParameter(dbCmd, "@ccoverLease", DbType.String, entity.ccoverLease); }
                if (entity.ccoverLeasePhone != null)
                { DbObject.AddInParameter(dbCmd, "@ccoverLeasePhone", DbType.String, entity.ccoverLeasePhone); }
                DbObject.AddInParameter(dbCmd, "@ileaseYears", DbType.Int32, entity.ileaseYears);
                DbObject.AddInParameter(dbCmd, "@mm", DbType.Decimal, entity.mm);
                if (entity.cRemark1 != null)
                { DbObject.AddInParameter(dbCmd, "@cRemark1", DbType.String, entity.cRemark1); }
                if (entity.cRemark2 != null)
                { DbObject.AddInParameter(dbCmd, "@cRemark2", DbType.String, entity.cRemark2); }
                if (entity.cRemark3 != null)
                { DbObject.AddInParameter(dbCmd, "@cRemark3", DbType.String, entity.cRemark3); }
                // Same success rule as CreateCar: true only for a return value of 0.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;

            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("车辆档案", "修改车辆档案", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 删除车辆档案
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool DeleteCar(CarML entity)
        {
            var result = false;
            try
            {
                // cId is bound as a parameter, so its value never becomes part of the SQL text.
                var dbCmd = DbObject.GetSqlStringCommand("delete from Car where cId=@cId");
                // There is no null check on entity here. A null entity throws on this line, is
                // logged, and the method returns false.
                DbObject.AddInParameter(dbCmd, "@cId", DbType.String, entity.cId);



                // The same 0-means-success test used for the procedure calls is applied to this
                // plain DELETE.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("车辆档案", "删除车辆档案", ex.Message);
            }

            return result;
        }



        /// <summary>
        /// 获取车辆档案list
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="pageinfo"></param>
        /// <returns></returns>
        public List<CarML> getCarList(CarML entity, string swhere, PageInfo pageinfo)
        {
            // Returned empty, never null, when no rows match or an exception is caught before any
            // row is added.
            var list = new List<CarML>();
            try
            {
                var colTopstr = "*";
                var tableName = "Car";
                var colWhereStr = "";
                // Rows are numbered in cId order, so page boundaries follow cId.
                var order = "cId";
                // An empty swhere means the filter is built here from entity.cId. A non-empty
                // swhere replaces the whole clause, so it must carry its own WHERE keyword, and
                // entity is then ignored.
                if (string.IsNullOrEmpty(swhere))
                {
                    // WHERE 1=1 lets the optional condition be appended with a leading "and"
                    // whether or not anything came before it.
                    colWhereStr = " WHERE 1=1 ";
                    if (entity != null && !string.IsNullOrEmpty(entity.cId))
                    {
                        colWhereStr += " and  cId = @cId ";
                    }
                }
                else
                {
                    // swhere is inserted verbatim. No parameters are bound for it, because the
                    // @cId binding below only runs when swhere is empty.
                    colWhereStr = swhere;
                }

                // The inner query numbers the filtered rows, and the outer query keeps TOP
                // PageSize rows with RowNumber above PageSize*(PageIndex-1). For PageSize 10 and
                // PageIndex 3 the bound is 20, giving rows 21 to 30. PageIndex 1 gives rows 1 to
                // 10. A null pageinfo throws here, and an empty list is returned.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, colTopstr, order, tableName, colWhereStr, pageinfo.PageIndex);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                // This condition must stay identical to the one that appended "cId = @cId", or the
                // SQL text names a parameter that is never bound.
                if (string.IsNullOrEmpty(swhere) && entity != null && !string.IsNullOrEmpty(entity.cId))
                {
                    DbObject.AddInParameter(dbCmd, "@cId", DbType.String, entity.cId);
                }
                // The using block closes the reader even if mapping a row throws.
                using (IDataReader dr = DbObject.ExecuteReader(dbCmd))
                {
                    while (dr.Read())
                    {
                        // Columns are read by name from SELECT *, so each of these names must
                        // still exist in Car.
                        var model = new CarML();
                        model.cId = DbFieldHelper.GetString(dr, "cId");
                        model.clicense = DbFieldHelper.GetString(dr, "clicense");
                        model.cengine_NO = DbFieldHelper.GetString(dr, "cengine_NO");
                        model.cbrand = DbFieldHelper.GetString(dr, "cbrand");
                        model.iload =DbFieldHelper.GetDecimal(dr, "iload");
                        model.describe = DbFieldHelper.GetString(dr, "describe");
                        model.ctransSectionId = DbFieldHelper.GetString(dr, "ctransSectionId");
                        model.cdriver = DbFieldHelper.GetString(dr, "cdriver");
                        model.cown = DbFieldHelper.GetInt32(dr, "cown");
                        model.ccoverLease = DbFieldHelper.GetString(dr, "ccoverLease");
                        model.ccoverLeasePhone = DbFieldHelper.GetString(dr, "ccoverLeasePhone");
                        model.ileaseYears = DbFieldHelper.GetInt(dr, "ileaseYears");
                        model.mm =DbFieldHelper.GetDecimal(dr, "mm");
                        model.cRemark1 = DbFieldHelper.GetString(dr, "cRemark1");
                        model.cRemark2 = DbFieldHelper.GetString(dr, "cRemark2");
                        model.cRemark3 = DbFieldHelper.GetString(dr, "cRemark3");

                        list.Add(model);
                    }
                }

            }
            catch (Exception ex)
            {
                // Logged and swallowed. If mapping fails partway, the rows already added stay in
                // list and are still returned.
                PublicExe.createErrorLog("车辆档案", "获取车辆档案分类列表", ex.Message);
            }
            return list;
        }

        /// <summary>
        /// 车辆档案详情
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public CarML getCarDetail(CarML entity)
        {
            // Created before the query so that a blank CarML, not null, comes back when nothing
            // matches or an error is logged.
            var model = new CarML();
            try
            {
                var colstr = " *";
                var tableName = "Car";
                var colWhereStr = " WHERE 1=1";

                // Without a cId the filter stays WHERE 1=1, and TOP 1 with no ORDER BY returns
                // whichever row the server yields first.
                if (entity != null && !string.IsNullOrEmpty(entity.cId))
                {
                    colWhereStr += " and  cId = @cId ";
                }



                // WITH (NOLOCK) reads without taking shared locks, so the row can reflect another
                // transaction's uncommitted changes.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", colstr, tableName, colWhereStr);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);

                if (entity != null && !string.IsNullOrEmpty(entity.cId))
                {
                    DbObject.AddInParameter(dbCmd, "@cId", DbType.String, entity.cId);
                }
                using (IDataReader dr = DbObject.ExecuteReader(dbCmd))
                {
                    // TOP 1 means this loop runs at most once, and it fills the pre-created model
                    // in place.
                    while (dr.Read())
                    {
                        model.cId = DbFieldHelper.GetString(dr, "cId");
                        model.clicense = DbFieldHelper.GetString(dr, "clicense");
                        model.cengine_NO = DbFieldHelper.GetString(dr, "cengine_NO");
                        model.cbrand = DbFieldHelper.GetString(dr, "cbrand");
                        model.iload = DbFieldHelper.GetDecimal(dr, "iload");
                        model.describe = DbFieldHelper.GetString(dr, "describe");
                        model.ctransSectionId = DbFieldHelper.GetString(dr, "ctransSectionId");
                        model.cdriver = DbFieldHelper.GetString(dr, "cdriver");
                        model.cown = DbFieldHelper.GetInt32(dr, "cown");
                        model.ccoverLease = DbFieldHelper.GetString(dr, "ccoverLease");
                        model.ccoverLeasePhone = DbFieldHelper.GetString(dr, "ccoverLeasePhone");
                        model.ileaseYears = DbFieldHelper.GetInt(dr, "ileaseYears");
                        model.mm = DbFieldHelper.GetDecimal(dr, "mm");
                        model.cRemark1 = DbFieldHelper.GetString(dr, "cRemark1");
                        model.cRemark2 = DbFieldHelper.GetString(dr, "cRemark2");
                        model.cRemark3 = DbFieldHelper.GetString(dr, "cRemark3");
                    }
                }

            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("车辆档案", "获取车辆档案", ex.Message);
            }
            return model;
        }

        /// <summary>
        /// 车辆档案数量
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string where)
        {
            int result = 0;
            // where is appended verbatim after the table name, so it must be empty or start with
            // WHERE. Passing the same text used as swhere for getCarList counts the rows that list
            // pages through.
            var sql = String.Format("select COUNT(0) as counts from Car  {0}", where);

            DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
            // Unlike the methods above, this has no try/catch, so a bad clause or a connection
            // failure throws to the caller. COUNT returns one row even for an empty table, giving
            // 0.
            result = Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));
            return result;
        }


        public DataTable getOwnCarDT(string where)
        {
          
            // Reads from the VOwnCar view rather than Car, with the same verbatim where convention
            // as getCounts.
            var sql = String.Format("select * from  VOwnCar  {0}",  where);

            DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
            DataSet ds = new DataSet();
            ds = DbObject.ExecuteDataSet(dbCmd);
            // Only the first result table is returned. Exceptions are not caught here either.
            var dt = ds.Tables[0];
            return dt;
        }
    }
}
