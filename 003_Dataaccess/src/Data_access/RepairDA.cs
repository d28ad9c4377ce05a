/*
 * Stores and reads repair and maintenance fee records in the Repair table. Inserts and updates go
 * through the AddRepair and UpdateRepair stored procedures, which are built by the same
 * optional-parameter rules. Delete, the paged list, the single-record lookup and the count use SQL
 * text against Repair directly. Every data method except getCounts catches its exceptions, logs
 * the message through PublicExe.createErrorLog and returns false, an empty list or a blank
 * RepairML. The writes report success only when ExecuteReturnValue yields 0.
 */
using Model;
using DataAccess.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Model.Common;

namespace Data_access
{
    /// <summary>
    /// As in Receipt_DA, the connection string, or string.Empty, is handed to BaseDataAccess
    /// unchanged.
    /// </summary>
    public class RepairDA : BaseDataAccess
    {
        #region Construction and Destruction
        /// <summary>
        /// Instantiate a new data access object
        /// </summary>
        public RepairDA(string dbConnString)
            : base(dbConnString)
        {

        }

        /// <summary>
        /// Instantiate a new data access object
        /// </summary>
        public RepairDA()
            : base(string.Empty)
        {

        }
        #endregion

        #region method

        #region addmethod
        /// <summary>
        /// Returns true only when ExecuteReturnValue gives 0. Any exception, a null entity
        /// included, is logged and makes the method return false, so callers cannot tell a database
        /// error from a nonzero return.
        /// </summary>
        public bool CreateRepair(RepairML entity)
        {
            bool ret = false;
            try
            {

                // Parameters are added by name to the AddRepair procedure. The guarded ones below
                // are left off the command entirely when their value is null, so the procedure
                // gets no value for them rather than a database null.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("AddRepair");
                if (entity.cRepCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRepCode", DbType.String, entity.cRepCode);
                }
                // mm and idoc are always sent, even when they are 0, unlike the guarded fields.
                DbObject.AddInParameter(dbCommand, "@mm", DbType.Decimal, entity.mm);
                if (entity.cLicensePL != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cLicensePL", DbType.String, entity.cLicensePL);
                }
                if (entity.cNotes != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cNotes", DbType.String, entity.cNotes);
                }
                if (entity.cBillNO != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cBillNO", DbType.String, entity.cBillNO);
                }
                if (entity.cBillType != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cBillType", DbType.String, entity.cBillType);
                }
                if (entity.rPayType != null)
                {
                    DbObject.AddInParameter(dbCommand, "@rPayType", DbType.String, entity.rPayType);
                }
                if (entity.cPsnCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsnCode", DbType.String, entity.cPsnCode);
                }
                if (entity.cPsnName != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsnName", DbType.String, entity.cPsnName);
                }
                // A date equal to DateTime.MinValue counts as unset and is not sent, so no date
                // below the SqlDateTime range reaches the command.
                if (entity.dCreateDate != DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCommand, "@dCreateDate", DbType.DateTime, entity.dCreateDate);
                }
                if (entity.cRemark1 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRemark1", DbType.String, entity.cRemark1);
                }
                if (entity.cRemark2 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRemark2", DbType.String, entity.cRemark2);
                }
                if (entity.cRemark3 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRemark3", DbType.String, entity.cRemark3);
                }
                if (entity.cYPeriod != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cYPeriod", DbType.String, entity.cYPeriod);
                }
                // bVouch counts as unset when it is 0, so a 0 can't be passed explicitly. For
                // example, bVouch = 1 is sent and bVouch = 0 is omitted.
                if (entity.bVouch != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@bVouch", DbType.Int32, entity.bVouch);
                }
                if (entity.csup_id != null)
                {
                    DbObject.AddInParameter(dbCommand, "@csup_id", DbType.String, entity.csup_id);
                }
                DbObject.AddInParameter(dbCommand, "@idoc", DbType.Int32, entity.idoc);



                // Success means a return value of exactly 0. Any other number, a positive one
                // included, yields false.
                ret = ExecuteReturnValue(dbCommand) == 0;
            }
            catch (Exception ex)
            {

                // Only the exception message is logged, not the stack trace, and the method then
                // returns false.
                PublicExe.createErrorLog("维修保养费", "新增维修保养费 ", ex.Message);
            }

            return ret;
        }
        #endregion

        #region update method
        /// <summary>
        /// Builds the same parameters as CreateRepair under the same null, MinValue and zero rules,
        /// but calls UpdateRepair. A field left null is therefore not passed at all, and how a
        /// missing parameter is handled is decided in the procedure.
        /// </summary>
        public bool updateRepair(RepairML entity)
        {
            bool ret = false;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("UpdateRepair");
                if (entity.cRepCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRepCode", DbType.String, entity.cRepCode);
                }
                DbObject.AddInParameter(dbCommand, "@mm", DbType.Decimal, entity.mm);
                if (entity.cLicensePL != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cLicensePL", DbType.String, entity.cLicensePL);
                }
                if (entity.cNotes != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cNotes", DbType.String, entity.cNotes);
                }
                if (entity.cBillNO != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cBillNO", DbType.String, entity.cBillNO);
                }
                if (entity.cBillType != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cBillType", DbType.String, entity.cBillType);
                }
                if (entity.rPayType != null)
                {
                    DbObject.AddInParameter(dbCommand, "@rPayType", DbType.String, entity.rPayType);
                }
                if (entity.cPsnCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsnCode", DbType.String, entity.cPsnCode);
                }
                if (entity.cPsnName != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsnName", DbType.String, entity.cPsnName);
                }
                if (entity.dCreateDate != DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCommand, "@dCreateDate", DbType.DateTime, entity.dCreateDate);
                }
                if (entity.cRemark1 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRemark1", DbType.String, entity.cRemark1);
                }
                if (entity.cRemark2 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRemark2", DbType.String, entity.cRemark2);
                }
                if (entity.cRemark3 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cRemark3", DbType.String, entity.cRemark3);
                }
                if (entity.cYPeriod != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cYPeriod", DbType.String, entity.cYPeriod);
                }
                if (entity.bVouch != 0)
                {
                    DbObject.AddInParameter(dbCommand, "@bVouch", DbType.Int32, entity.bVouch);
                }
                if (entity.csup_id != null)
                {
                    DbObject.AddInParameter(dbCommand, "@csup_id", DbType.String, entity.csup_id);
                }
                DbObject.AddInParameter(dbCommand, "@idoc", DbType.Int32, entity.idoc);


                // True only when ExecuteReturnValue gives 0, as in CreateRepair.
                ret = ExecuteReturnValue(dbCommand) == 0;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("维修保养费", "修改维修保养费 ", ex.Message);
            }
            return ret;
        }
        #endregion

        #region delete method
        /// <summary>
        /// Only entity.cRepCode is used, and every row with that code is deleted. A null entity
        /// throws inside the try, is logged, and makes the method return false.
        /// </summary>
        public bool DeleteRepair(RepairML entity)
        {
            bool ret = false;
            try
            {
                DbCommand dbCommand = DbObject.GetSqlStringCommand("delete from Repair where cRepCode=@cRepCode");

                DbObject.AddInParameter(dbCommand, "@cRepCode", DbType.String, entity.cRepCode);

                ret = ExecuteReturnValue(dbCommand) == 0;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("维修保养费", "删除维修保养费 ", ex.Message);
            }
            return ret;
        }
        #endregion

        #region 



        /// <summary>
        /// 获取所有维修保养费分类列表
        /// </summary>
        /// <returns></returns>
        public List<RepairML> getRepairList(RepairML entity, PageInfo pageinfo)
        {
            // The list stays empty, never null, both when nothing matches and when an error was
            // logged, so an empty result does not prove the table is empty.
            List<RepairML> list = new List<RepairML>();
            try
            {
                string sql = "*";
                string sqlfrom = "Repair";
                // WHERE 1=1 lets an optional filter be appended with a leading "and" whether or
                // not any filter is present.
                string where = " WHERE 1=1 ";
                string orderby = "cRepCode";
                // This test and the one before the parameter is added must stay the same. If only
                // one changed, the SQL would either name @cRepCode with no value or carry a
                // parameter it never uses.
                if (entity != null && !string.IsNullOrEmpty(entity.cRepCode))
                {
                    where += " and  cRepCode = @cRepCode ";
                }
                // Rows are numbered by cRepCode, and the query keeps PageSize of those numbered
                // past PageSize*(PageIndex-1). With PageSize 20 and PageIndex 3 that is rows 41 to
                // 60, and PageIndex 1 starts at row 1. Both values are formatted straight into the
                // text, and a null pageinfo throws here and is logged.
                string cmdText = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, sql, orderby, sqlfrom, where, pageinfo.PageIndex);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(cmdText);
                if (entity != null && !string.IsNullOrEmpty(entity.cRepCode))
                {
                    DbObject.AddInParameter(dbCommand, "@cRepCode", DbType.String, entity.cRepCode);
                }
                using (IDataReader dr = DbObject.ExecuteReader(dbCommand))
                {
                    while (dr.Read())
                    {
                        RepairML model = new RepairML();
                        model.cRepCode = DbFieldHelper.GetString(dr, "cRepCode");
                        model.mm = DbFieldHelper.GetDecimal(dr, "mm");
                        model.cLicensePL = DbFieldHelper.GetString(dr, "cLicensePL");
                        model.cNotes = DbFieldHelper.GetString(dr, "cNotes");
                        model.cBillNO = DbFieldHelper.GetString(dr, "cBillNO");
                        model.cBillType = DbFieldHelper.GetString(dr, "cBillType");
                        model.rPayType = DbFieldHelper.GetString(dr, "rPayType");
                        model.cPsnCode = DbFieldHelper.GetString(dr, "cPsnCode");
                        model.cPsnName = DbFieldHelper.GetString(dr, "cPsnName");
                        model.dCreateDate = DbFieldHelper.GetDateTime(dr, "dCreateDate");
                        model.cRemark1 = DbFieldHelper.GetString(dr, "cRemark1");
                        model.cRemark2 = DbFieldHelper.GetString(dr, "cRemark2");
                        model.cRemark3 = DbFieldHelper.GetString(dr, "cRemark3");
                        model.cYPeriod = DbFieldHelper.GetString(dr, "cYPeriod");
                        model.bVouch = DbFieldHelper.GetInt32(dr, "bVouch");
                        model.csup_id = DbFieldHelper.GetString(dr, "csup_id");
                        model.idoc = DbFieldHelper.GetInt32(dr, "idoc");
                        list.Add(model);

                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("维修保养费", "获取维修保养费分类列表 ", ex.Message);
            }

            return list;
        }

        /// <summary>
        /// 获取维修保养费明细
        /// </summary>
        /// <returns></returns>
        public RepairML getRepairDetail(RepairML entity)
        {
            // A new RepairML is returned even when no row matches, so callers must check a field
            // such as cRepCode instead of testing for null.
            RepairML model = new RepairML();
            try
            {
                string query = " *";
                string queryTable = "Repair";
                string queryCondition = " WHERE 1=1";
                if (entity != null && !string.IsNullOrEmpty(entity.cRepCode))
                {
                    queryCondition += " and  cRepCode = @cRepCode ";
                }
                // Without a cRepCode the condition is just WHERE 1=1, and TOP 1 without ORDER BY
                // may return any row. NOLOCK reads without taking shared locks, so uncommitted
                // changes can be seen.
                string cmdText = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", query, queryTable, queryCondition);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(cmdText);
                if (entity != null && !string.IsNullOrEmpty(entity.cRepCode))
                {
                    DbObject.AddInParameter(dbCommand, "@cRepCode", DbType.String, entity.cRepCode);
                }
                using (IDataReader dr = DbObject.ExecuteReader(dbCommand))
                {
                    // Because of TOP 1 this loop runs at most once, filling in the model created
                    // above.
                    while (dr.Read())
                    {
                        model.cRepCode = DbFieldHelper.GetString(dr, "cRepCode");
                        model.mm = DbFieldHelper.GetDecimal(dr, "mm");
                        model.cLicensePL = DbFieldHelper.GetString(dr, "cLicensePL");
                        model.cNotes = DbFieldHelper.GetString(dr, "cNotes");
                        model.cBillNO = DbFieldHelper.GetString(dr, "cBillNO");
                        model.cBillType = DbFieldHelper.GetString(dr, "cBillType");
                        model.rPayType = DbFieldHelper.GetString(dr, "rPayType");
                        model.cPsnCode = DbFieldHelper.GetString(dr, "cPsnCode");
                        model.cPsnName = DbFieldHelper.GetString(dr, "cPsnName");
                        model.dCreateDate = DbFieldHelper.GetDateTime(dr, "dCreateDate");
                        model.cRemark1 = DbFieldHelper.GetString(dr, "cRemark1");
                        model.cRemark2 = DbFieldHelper.GetString(dr, "cRemark2");
                        model.cRemark3 = DbFieldHelper.GetString(dr, "cRemark3");
                        model.cYPeriod = DbFieldHelper.GetString(dr, "cYPeriod");
                        model.bVouch = DbFieldHelper.GetInt32(dr, "bVouch");
                        model.csup_id = DbFieldHelper.GetString(dr, "csup_id");
                        model.idoc = DbFieldHelper.GetInt32(dr, "idoc");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("维修保养费", "获取维修保养费 ", ex.Message);
            }
            return model;
        }

        /// <summary>
        /// 获取查询总数
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string where)
        {
            // Unlike the other methods there is no try here, so a bad where or a connection
            // failure reaches the caller as an exception.
            int counts = 0;
            // where is appended verbatim and must hold its own WHERE keyword, as in "where
            // bVouch=1", or be empty to count every row. COUNT(0) counts each matched row.
            string cmdText = string.Format(@"select COUNT(0) as counts from Repair  {0}", @where);
            DbCommand dbCommand = DbObject.GetSqlStringCommand(cmdText);
            counts = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));
            return counts;
        }
        #endregion
        #endregion
    }

}
