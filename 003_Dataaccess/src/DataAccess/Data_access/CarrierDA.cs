/*
 * Reads and writes rows of the Carrier table, using cPOrderCode as the key in the delete, detail
 * and list filters. CreateCarrier and updateCarrier map a CarrierML onto the input parameters of
 * the AddCarrier and UpdateCarrier stored procedures. A field is left out of the call when it
 * counts as unset: null for strings, DateTime.MinValue for dates, and 0 for mCollection and
 * mPaidSupplier. DeleteCarrier, getCarrierList, getCarrierDetail and getCounts use inline SQL, and
 * the paged list orders rows by dSupperDate. The first five methods log exceptions through
 * PublicExe.createErrorLog and return false, an empty list or a blank CarrierML, while getCounts
 * lets them propagate.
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
    /// 承运商数据访问
    /// </summary>
    public class CarrierDA : BaseDataAccess
    {

        /// <summary>
        /// Hands the connection string to BaseDataAccess, which provides the DbObject that every
        /// method here uses.
        /// </summary>
        public CarrierDA(string dbConnString)
        : base(dbConnString)
        {
        }

        /// <summary>
        /// Passes an empty string to the base constructor, so the base class decides which
        /// connection this instance uses.
        /// </summary>
        public CarrierDA()
            : base(string.Empty)
        {
        }


        /// <summary>
        /// 新增承运商
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CreateCarrier(CarrierML entity)
        {
            // Remains false if entity is null (the first field access throws inside the try) or if
            // the procedure reports anything other than 0.
            bool result = false;
            try
            {

                    // AddCarrier performs the insert; the lines below only decide which parameters
                    // it receives.
                    DbCommand dbCmd = DbObject.GetStoredProcCommand("AddCarrier");

                    // Null strings are left out of the call rather than sent as DBNull.
                    if (entity.cPOrderCode != null)
                    { DbObject.AddInParameter(dbCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode); }
                    if (entity.cConsigneePhone != null)
                    { DbObject.AddInParameter(dbCmd, "@cConsigneePhone", DbType.String, entity.cConsigneePhone); }
                    if (entity.cVenCode != null)
                    { DbObject.AddInParameter(dbCmd, "@cVenCode", DbType.String, entity.cVenCode); }
                    // DateTime.MinValue, which is also default(DateTime), marks an unset date. A
                    // CarrierML whose dSupperDate was never assigned sends no @dSupperDate at all.
                    if (entity.dSupperDate != DateTime.MinValue)
                    { DbObject.AddInParameter(dbCmd, "@dSupperDate", DbType.DateTime, entity.dSupperDate); }
                    if (entity.cCarrierWorker != null)
                    { DbObject.AddInParameter(dbCmd, "@cCarrierWorker", DbType.String, entity.cCarrierWorker); }
                    if (entity.cCarrierRemark != null)
                    { DbObject.AddInParameter(dbCmd, "@cCarrierRemark", DbType.String, entity.cCarrierRemark); }
                        // bSupplier, bSupplierReturn, bSupplierPay and bCollection are added with
                        // no check, so 0 is sent as a value. Compare mCollection below, where 0
                        // means leave it out.
                        DbObject.AddInParameter(dbCmd, "@bSupplier", DbType.Int32, entity.bSupplier);
                        if (entity.cSupplierNumber != null)
                        { DbObject.AddInParameter(dbCmd, "@cSupplierNumber", DbType.String, entity.cSupplierNumber); }
                        DbObject.AddInParameter(dbCmd, "@bSupplierReturn", DbType.Int32, entity.bSupplierReturn);
                        if (entity.cSupplierReturnCode != null)
                        { DbObject.AddInParameter(dbCmd, "@cSupplierReturnCode", DbType.String, entity.cSupplierReturnCode); }
                        if (entity.dSupplierReturnDate != DateTime.MinValue)
                        { DbObject.AddInParameter(dbCmd, "@dSupplierReturnDate", DbType.DateTime, entity.dSupplierReturnDate); }
                        if (entity.cSupplierReturnWorker != null)
                        { DbObject.AddInParameter(dbCmd, "@cSupplierReturnWorker", DbType.String, entity.cSupplierReturnWorker); }
                        if (entity.cSupplierReturnRemark != null)
                        { DbObject.AddInParameter(dbCmd, "@cSupplierReturnRemark", DbType.String, entity.cSupplierReturnRemark); }
                        DbObject.AddInParameter(dbCmd, "@bSupplierPay", DbType.Int32, entity.bSupplierPay);
                        if (entity.dSupplierPayDate != DateTime.MinValue)
                        { DbObject.AddInParameter(dbCmd, "@dSupplierPayDate", DbType.DateTime, entity.dSupplierPayDate); }
                        if (entity.cSupplierPayWorker != null)
                        { DbObject.AddInParameter(dbCmd, "@cSupplierPayWorker", DbType.String, entity.cSupplierPayWorker); }
                        if (entity.cSupplierPayRemark != null)
                        { DbObject.AddInParameter(dbCmd, "@cSupplierPayRemark", DbType.String, entity.cSupplierPayRemark); }
                        // mSupplier is bound as DbType.Double and is always sent, even when it is
                        // 0.
                        DbObject.AddInParameter(dbCmd, "@mSupplier", DbType.Double, entity.mSupplier);
                        if (entity.cSupplierDot != null)
                        { DbObject.AddInParameter(dbCmd, "@cSupplierDot", DbType.String, entity.cSupplierDot); }
                        DbObject.AddInParameter(dbCmd, "@bCollection", DbType.Int32, entity.bCollection);
                        // A zero mCollection is treated as unset and omitted, so this method
                        // cannot pass an explicit 0 for it.
                        if (entity.mCollection!=0)
                        { DbObject.AddInParameter(dbCmd, "@mCollection", DbType.Decimal, entity.mCollection); }
                    // Exactly 0 from ExecuteReturnValue is the only success value. Anything else
                    // returns false with nothing logged.
                    result = ExecuteReturnValue(dbCmd) == 0 ? true : false;

            }
            catch (Exception ex)
            {
                // Only ex.Message is logged; the exception type and stack trace are not recorded.
                PublicExe.createErrorLog("承运商", "新增承运商", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 修改承运商
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updateCarrier(CarrierML entity)
        {
            bool result = false;
            try
            {
                // Follows the same skip rules as CreateCarrier, parameter for parameter, and adds
                // mPaidSupplier.
                DbCommand dbCmd = DbObject.GetStoredProcCommand("UpdateCarrier");

                if (entity.cPOrderCode != null)
                { DbObject.AddInParameter(dbCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode); }
                if (entity.cConsigneePhone != null)
                { DbObject.AddInParameter(dbCmd, "@cConsigneePhone", DbType.String, entity.cConsigneePhone); }
                if (entity.cVenCode != null)
                { DbObject.AddInParameter(dbCmd, "@cVenCode", DbType.String, entity.cVenCode); }
                if (entity.dSupperDate != DateTime.MinValue)
                { DbObject.AddInParameter(dbCmd, "@dSupperDate", DbType.DateTime, entity.dSupperDate); }
                if (entity.cCarrierWorker != null)
                { DbObject.AddInParameter(dbCmd, "@cCarrierWorker", DbType.String, entity.cCarrierWorker); }
                if (entity.cCarrierRemark != null)
                { DbObject.AddInParameter(dbCmd, "@cCarrierRemark", DbType.String, entity.cCarrierRemark); }
                DbObject.AddInParameter(dbCmd, "@bSupplier", DbType.Int32, entity.bSupplier);
                if (entity.cSupplierNumber != null)
                { DbObject.AddInParameter(dbCmd, "@cSupplierNumber", DbType.String, entity.cSupplierNumber); }
                DbObject.AddInParameter(dbCmd, "@bSupplierReturn", DbType.Int32, entity.bSupplierReturn);
                if (entity.cSupplierReturnCode != null)
                { DbObject.AddInParameter(dbCmd, "@cSupplierReturnCode", DbType.String, entity.cSupplierReturnCode); }
                if (entity.dSupplierReturnDate != DateTime.MinValue)
                { DbObject.AddInParameter(dbCmd, "@dSupplierReturnDate", DbType.DateTime, entity.dSupplierReturnDate); }
                if (entity.cSupplierReturnWorker != null)
                { DbObject.AddInParameter(dbCmd, "@cSupplierReturnWorker", DbType.String, entity.cSupplierReturnWorker); }
                if (entity.cSupplierReturnRemark != null)
                { DbObject.AddInParameter(dbCmd, "@cSupplierReturnRemark", DbType.String, entity.cSupplierReturnRemark); }
                DbObject.AddInParameter(dbCmd, "@bSupplierPay", DbType.Int32, entity.bSupplierPay);
                if (entity.dSupplierPayDate != DateTime.MinValue)
                { DbObject.AddInParameter(dbCmd, "@dSupplierPayDate", DbType.DateTime, entity.dSupplierPayDate); }
                if (entity.cSupplierPayWorker != null)
                { DbObject.AddInParameter(dbCmd, "@cSupplierPayWorker", DbType.String, entity.cSupplierPayWorker); }
                if (entity.cSupplierPayRemark != null)
                { DbObject.AddInParameter(dbCmd, "@cSupplierPayRemark", DbType.String, entity.cSupplierPayRemark); }
                DbObject.AddInParameter(dbCmd, "@mSupplier", DbType.Double, entity.mSupplier);
                if (entity.cSupplierDot != null)
                { DbObject.AddInParameter(dbCmd, "@cSupplierDot", DbType.String, entity.cSupplierDot); }
                DbObject.AddInParameter(dbCmd, "@bCollection", DbType.Int32, entity.bCollection);
                if (entity.mCollection != 0)
                { DbObject.AddInParameter(dbCmd, "@mCollection", DbType.Decimal, entity.mCollection); }
                // mPaidSupplier follows the mCollection rule, so 0 is left out. Of the two write
                // methods, only this one sends it.
                if (entity.mPaidSupplier != 0)
                { DbObject.AddInParameter(dbCmd, "@mPaidSupplier", DbType.Decimal, entity.mPaidSupplier); }
                // Same success rule as CreateCarrier: true only for a return value of 0.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;

            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the caller only sees false.
                PublicExe.createErrorLog("承运商", "修改承运商", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 删除承运商
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool DeleteCarrier(CarrierML entity)
        {
            var result = false;
            try
            {
                // Deletes by cPOrderCode, the column that the detail and list filters use to pick
                // one carrier. The value is bound as a parameter, not spliced into the text.
                var dbCmd = DbObject.GetSqlStringCommand("delete from Carrier where cPOrderCode=@cPOrderCode");
                // There is no null check on entity. A null entity throws here, is logged, and the
                // method returns false.
                DbObject.AddInParameter(dbCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);



                // Uses the same 0 test on ExecuteReturnValue as the procedure-based methods.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("承运商", "删除承运商", ex.Message);
            }

            return result;
        }



        /// <summary>
        /// 获取承运商list
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="pageinfo"></param>
        /// <returns></returns>
        public List<CarrierML> getCarrierList(CarrierML entity, string swhere, PageInfo pageinfo)
        {
            // Returned empty, never null, when nothing matches or an exception is caught before
            // any row is added.
            var list = new List<CarrierML>();
            try
            {
                var colTopstr = "*";
                var tableName = "Carrier";
                var colWhereStr = "";
                // Pages follow dSupperDate order, not the cPOrderCode column used for filtering.
                var order = "dSupperDate";
                // A non-empty swhere replaces the whole clause, WHERE keyword included.
                // entity.cPOrderCode is then ignored and never bound.
                if (string.IsNullOrEmpty(swhere))
                {
                    // 1=1 lets the optional cPOrderCode condition be appended with "and".
                    colWhereStr = " WHERE 1=1 ";
                    if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
                    {
                        colWhereStr += " and  cPOrderCode = @cPOrderCode ";
                    }
                }
                else
                {
                    colWhereStr = swhere;
                }

                // Uses the same paging window as the car list. For PageSize 20 and PageIndex 2 the
                // outer query keeps up to 20 rows with RowNumber above 20, that is, rows 21 to 40.
                // A null pageinfo throws here, and an empty list is returned.
                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, colTopstr, order, tableName, colWhereStr, pageinfo.PageIndex);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                // Must match the condition that added the cPOrderCode filter, or the SQL text and
                // its parameters disagree and the query fails.
                if (string.IsNullOrEmpty(swhere) && entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
                {
                    DbObject.AddInParameter(dbCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                }
                // The reader is disposed even if a conversion throws midway. Rows read before the
                // failure stay in list and are still returned.
                using (IDataReader dr = DbObject.ExecuteReader(dbCmd))
                {
                    while (dr.Read())
                    {
                        // Columns are read by name from SELECT *, so a renamed column fails only
                        // at run time, on its matching line.
                        var model = new CarrierML();
                        model.cPOrderCode = DbFieldHelper.GetString(dr, "cPOrderCode");
                        model.cConsigneePhone = DbFieldHelper.GetString(dr, "cConsigneePhone");
                        model.cVenCode = DbFieldHelper.GetString(dr, "cVenCode");
                        // If DbFieldHelper.GetDateTime yields DateTime.MinValue for a NULL column,
                        // passing this entity back to updateCarrier omits that date under the skip
                        // rule above.
                        model.dSupperDate = DbFieldHelper.GetDateTime(dr, "dSupperDate");
                        model.cCarrierWorker = DbFieldHelper.GetString(dr, "cCarrierWorker");
                        model.cCarrierRemark = DbFieldHelper.GetString(dr, "cCarrierRemark");
                        model.bSupplier = DbFieldHelper.GetInt(dr, "bSupplier");
                        model.cSupplierNumber = DbFieldHelper.GetString(dr, "cSupplierNumber");
                        model.bSupplierReturn = DbFieldHelper.GetInt(dr, "bSupplierReturn");
                        model.cSupplierReturnCode = DbFieldHelper.GetString(dr, "cSupplierReturnCode");
                        model.dSupplierReturnDate = DbFieldHelper.GetDateTime(dr, "dSupplierReturnDate");
                        model.cSupplierReturnWorker = DbFieldHelper.GetString(dr, "cSupplierReturnWorker");
                        model.cSupplierReturnRemark = DbFieldHelper.GetString(dr, "cSupplierReturnRemark");
                        model.bSupplierPay = DbFieldHelper.GetInt(dr, "bSupplierPay");
                        model.dSupplierPayDate = DbFieldHelper.GetDateTime(dr, "dSupplierPayDate");
                        model.cSupplierPayWorker = DbFieldHelper.GetString(dr, "cSupplierPayWorker");
                        model.cSupplierPayRemark = DbFieldHelper.GetString(dr, "cSupplierPayRemark");
                        model.mSupplier = DbFieldHelper.GetDecimal(dr, "mSupplier");
                        model.cSupplierDot = DbFieldHelper.GetString(dr, "cSupplierDot");
                        model.bCollection = DbFieldHelper.GetInt(dr, "bCollection");
                        model.mCollection = DbFieldHelper.GetDecimal(dr, "mCollection");
                        // mPaidSupplier is read back even though only updateCarrier writes it.
                        model.mPaidSupplier = DbFieldHelper.GetDecimal(dr, "mPaidSupplier");

                        list.Add(model);
                    }
                }

            }
            catch (Exception ex)
            {
                // Logged and swallowed, so a database error and an empty page look the same to the
                // caller.
                PublicExe.createErrorLog("承运商", "获取承运商分类列表", ex.Message);
            }
            return list;
        }

        /// <summary>
        /// 承运商详情
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public CarrierML getCarrierDetail(CarrierML entity)
        {
            // Created before the query so that a blank CarrierML, not null, is returned when
            // nothing matches or an error is logged.
            var model = new CarrierML();
            try
            {
                var colstr = " *";
                var tableName = "Carrier";
                var colWhereStr = " WHERE 1=1";

                // Without a cPOrderCode the query is TOP 1 over the whole table with no ORDER BY,
                // so the server decides which carrier comes back.
                if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
                {
                    colWhereStr += " and  cPOrderCode = @cPOrderCode ";
                }



                // NOLOCK avoids waiting on writers, so the row returned may contain uncommitted
                // data.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", colstr, tableName, colWhereStr);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);

                if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
                {
                    DbObject.AddInParameter(dbCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                }
                using (IDataReader dr = DbObject.ExecuteReader(dbCmd))
                {
                    // Runs at most once because of TOP 1, and fills the pre-created model in
                    // place.
                    while (dr.Read())
                    {
                        model.cPOrderCode = DbFieldHelper.GetString(dr, "cPOrderCode");
                        model.cConsigneePhone = DbFieldHelper.GetString(dr, "cConsigneePhone");
                        model.cVenCode = DbFieldHelper.GetString(dr, "cVenCode");
                        model.dSupperDate = DbFieldHelper.GetDateTime(dr, "dSupperDate");
                        model.cCarrierWorker = DbFieldHelper.GetString(dr, "cCarrierWorker");
                        model.cCarrierRemark = DbFieldHelper.GetString(dr, "cCarrierRemark");
                        model.bSupplier = DbFieldHelper.GetInt(dr, "bSupplier");
                        model.cSupplierNumber = DbFieldHelper.GetString(dr, "cSupplierNumber");
                        model.bSupplierReturn = DbFieldHelper.GetInt(dr, "bSupplierReturn");
                        model.cSupplierReturnCode = DbFieldHelper.GetString(dr, "cSupplierReturnCode");
                        model.dSupplierReturnDate = DbFieldHelper.GetDateTime(dr, "dSupplierReturnDate");
                        model.cSupplierReturnWorker = DbFieldHelper.GetString(dr, "cSupplierReturnWorker");
                        model.cSupplierReturnRemark = DbFieldHelper.GetString(dr, "cSupplierReturnRemark");
                        model.bSupplierPay = DbFieldHelper.GetInt(dr, "bSupplierPay");
                        model.dSupplierPayDate = DbFieldHelper.GetDateTime(dr, "dSupplierPayDate");
                        model.cSupplierPayWorker = DbFieldHelper.GetString(dr, "cSupplierPayWorker");
                        model.cSupplierPayRemark = DbFieldHelper.GetString(dr, "cSupplierPayRemark");
                        model.mSupplier = DbFieldHelper.GetDecimal(dr, "mSupplier");
                        model.cSupplierDot = DbFieldHelper.GetString(dr, "cSupplierDot");
                        model.bCollection = DbFieldHelper.GetInt(dr, "bCollection");
                        model.mCollection = DbFieldHelper.GetDecimal(dr, "mCollection");
                        model.mPaidSupplier = DbFieldHelper.GetDecimal(dr, "mPaidSupplier");
                    }
                }

            }
            catch (Exception ex)
            {
                // If mapping fails partway, model is left partly filled, and that partial object
                // is what gets returned.
                PublicExe.createErrorLog("承运商", "获取承运商", ex.Message);
            }
            return model;
        }

        /// <summary>
        /// 承运商数量
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string where)
        {
            int result = 0;
            // where is inserted verbatim after the table name, so it must be empty or begin with
            // WHERE. Passing the same text used as swhere for getCarrierList gives the total row
            // count behind that paged list.
            var sql = String.Format("select COUNT(0) as counts from Carrier  {0}", where);

            DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
            // Not wrapped in try/catch, so errors reach the caller instead of the error log.
            // COUNT(0) returns one row even for an empty table, so the conversion gets a number, 0
            // in that case.
            result = Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));
            return result;
        }
    }
}
