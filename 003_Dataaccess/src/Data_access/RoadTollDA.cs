/*
 * Reads and writes rows of the RoadToll table through the database object inherited from
 * BaseDataAccess. Create and update fill a stored procedure command with one parameter for each
 * entity field that holds a value. Delete and the two readers build SQL text with a @cRoadTCode
 * placeholder, and both readers copy the same nineteen columns into RoadTollML objects. Each
 * method except getCounts catches any exception, logs its message under the 路桥费 heading through
 * PublicExe.createErrorLog, and returns its default result: false, an empty list or a blank
 * entity. getRoadTollList and getCounts both accept raw where text in the same position after the
 * table name, so one where string can serve both.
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
	/// 路桥费
	/// </summary>
	public class RoadTollDA : BaseDataAccess
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RoadTollDA"/> class.
        /// </summary>
        /// <param name="dbConnString">The database connection string 连接字符串 </param>
        public RoadTollDA(string dbConnString) : base(dbConnString)
        {

        }

        /// <summary>2
        /// Initializes a new instance of the <see cref="RoadTollDA"/> class.
        /// </summary>
        public RoadTollDA() : base(string.Empty)
        {
        }

        /// <summary>   
        /// 创建一个新的路桥费
        /// </summary>
        /// <returns>
        /// true:成功，false:失败
        /// </returns>
        public bool CreateRoadToll(RoadTollML entity)
        {
            // Stays false unless the procedure call finishes and reports 0, so a caught exception
            // also ends in false.
            bool result = false;

            try
            {
                // Parameters are attached to this command by name below; the procedure name must
                // exist in the database or the call throws and is logged.
                DbCommand dbCmd = DbObject.GetStoredProcCommand("AddRoadToll");

                // A null field means not supplied: its parameter is left off the command rather
                // than sent as a database null, so the procedure is called without it. An empty
                // string is still sent.
                if (entity.cRoadTCode != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cRoadTCode", DbType.String, entity.cRoadTCode);
                }
                if (entity.mm !=null )
                {
                    DbObject.AddInParameter(dbCmd, "@mm", DbType.Decimal, entity.mm);
                }
                if (entity.rPayType != null)
                {
                    DbObject.AddInParameter(dbCmd, "@rPayType", DbType.String, entity.rPayType);
                }
                if (entity.cLicensePL != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cLicensePL", DbType.String, entity.cLicensePL);
                }
                if (entity.cBillNO != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cBillNO", DbType.String, entity.cBillNO);
                }
                if (entity.rTransSecCode != null)
                {
                    DbObject.AddInParameter(dbCmd, "@rTransSecCode", DbType.String, entity.rTransSecCode);
                }
                if (entity.cTransSecName != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cTransSecName", DbType.String, entity.cTransSecName);
                }
                if (entity.cPsnCode != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cPsnCode", DbType.String, entity.cPsnCode);
                }
                if (entity.cPsnName != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cPsnName", DbType.String, entity.cPsnName);
                }
                if (entity.cDepCode != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cDepCode", DbType.String, entity.cDepCode);
                }
                if (entity.cDepName != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cDepName", DbType.String, entity.cDepName);
                }
                // DateTime.MinValue stands for an unset date, so an entity whose dCreateDate was
                // never set sends no @dCreateDate, and a date equal to MinValue can never be
                // passed.
                if (entity.dCreateDate != DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCmd, "@dCreateDate", DbType.DateTime, entity.dCreateDate);
                }
                if (entity.cRemark1 != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cRemark1", DbType.String, entity.cRemark1);
                }
                if (entity.cRemark2 != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cRemark2", DbType.String, entity.cRemark2);
                }
                if (entity.cRemark3 != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cRemark3", DbType.String, entity.cRemark3);
                }
                if (entity.cYPeriod != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cYPeriod", DbType.String, entity.cYPeriod);
                }
                // 0 is read as unset, so a bVouch of 0 is never passed explicitly; any non-zero
                // value, negatives included, is sent.
                if (entity.bVouch != 0)
                {
                    DbObject.AddInParameter(dbCmd, "@bVouch", DbType.Int32, entity.bVouch);
                }
                if (entity.csup_id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@csup_id", DbType.String, entity.csup_id);
                }
                if (entity.idoc !=null )
                {
                    DbObject.AddInParameter(dbCmd, "@idoc", DbType.Int32, entity.idoc);
                }
                
                // ExecuteReturnValue belongs to the base class; only a return of exactly 0 counts
                // as success, so any other value, positive or negative, gives false.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ee)
            {
                // Only the exception message is logged; the stack trace and the entity are not,
                // and the caller sees only false.
                PublicExe.createErrorLog("路桥费 ", "新增路桥费 ", ee.Message);
            }

            return result;
        }

        /// <summary>   
        /// 修改路桥费数据
        /// </summary>
        /// <returns>
        /// true:成功，false:失败
        /// </returns>
        public bool updateRoadToll(RoadTollML entity)
        {
            bool result = false;

            try
            {
                // Builds the same parameter set as CreateRoadToll and differs only in the
                // procedure called, so a field added to one method must be added to the other to
                // keep both in step.
                DbCommand dbCmd = DbObject.GetStoredProcCommand("UpdateRoadToll");
                // cRoadTCode follows the same null rule as every other field, so a null code
                // reaches the procedure as a missing parameter, not as a null value.
                if (entity.cRoadTCode != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cRoadTCode", DbType.String, entity.cRoadTCode);
                }
                if (entity.mm != null)
                {
                    DbObject.AddInParameter(dbCmd, "@mm", DbType.Decimal, entity.mm);
                }
                if (entity.rPayType != null)
                {
                    DbObject.AddInParameter(dbCmd, "@rPayType", DbType.String, entity.rPayType);
                }
                if (entity.cLicensePL != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cLicensePL", DbType.String, entity.cLicensePL);
                }
                if (entity.cBillNO != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cBillNO", DbType.String, entity.cBillNO);
                }
                if (entity.rTransSecCode != null)
                {
                    DbObject.AddInParameter(dbCmd, "@rTransSecCode", DbType.String, entity.rTransSecCode);
                }
                if (entity.cTransSecName != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cTransSecName", DbType.String, entity.cTransSecName);
                }
                if (entity.cPsnCode != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cPsnCode", DbType.String, entity.cPsnCode);
                }
                if (entity.cPsnName != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cPsnName", DbType.String, entity.cPsnName);
                }
                if (entity.cDepCode != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cDepCode", DbType.String, entity.cDepCode);
                }
                if (entity.cDepName != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cDepName", DbType.String, entity.cDepName);
                }
                // Same MinValue-as-unset rule as in CreateRoadToll, so an update cannot send an
                // explicit MinValue date.
                if (entity.dCreateDate != DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCmd, "@dCreateDate", DbType.DateTime, entity.dCreateDate);
                }
                if (entity.cRemark1 != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cRemark1", DbType.String, entity.cRemark1);
                }
                if (entity.cRemark2 != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cRemark2", DbType.String, entity.cRemark2);
                }
                if (entity.cRemark3 != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cRemark3", DbType.String, entity.cRemark3);
                }
                if (entity.cYPeriod != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cYPeriod", DbType.String, entity.cYPeriod);
                }
                // As in CreateRoadToll, a bVouch of 0 leaves the parameter off, so this method
                // cannot send 0 for it.
                if (entity.bVouch != 0)
                {
                    DbObject.AddInParameter(dbCmd, "@bVouch", DbType.Int32, entity.bVouch);
                }
                if (entity.csup_id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@csup_id", DbType.String, entity.csup_id);
                }
                if (entity.idoc != null)
                {
                    DbObject.AddInParameter(dbCmd, "@idoc", DbType.Int32, entity.idoc);
                }
               
                // Same success rule as CreateRoadToll: true only when the call returns 0.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("路桥费 ", "修改路桥费 ", ee.Message);
            }

            return result;
        }

        /// <summary>   
        /// 删除路桥费
        /// </summary>
        /// <returns>
        /// true:成功，false:失败
        /// </returns>
        public bool DeleteRoadToll(RoadTollML entity)
        {
            bool result = false;

            try
            {
                // Deletes by code alone. A null cRoadTCode binds a null parameter, which matches
                // no row through '=' in SQL.
                DbCommand dbCmd = DbObject.GetSqlStringCommand("delete from RoadToll where cRoadTCode=@cRoadTCode");
                // A null entity throws here; the exception is caught below, logged, and false is
                // returned.
                DbObject.AddInParameter(dbCmd, "@cRoadTCode", DbType.String, entity.cRoadTCode);

                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("路桥费 ", "删除路桥费 ", ee.Message);
            }

            return result;
        }

        /// <summary>
        /// 获取路桥费列表
        /// </summary>
        public List<RoadTollML> getRoadTollList(RoadTollML entity,string swhere, PageInfo pageinfo)
        {
            // Returned unchanged on any failure, so an exception looks the same to the caller as
            // an empty page.
            List<RoadTollML> itemlist = new List<RoadTollML>();

            try
            {
                // These pieces are spliced into the paging SQL by string.Format, not passed as
                // parameters.
                string cfiels = "*";
                string ctable = "RoadToll";
                string cwhere = "";
                // Rows are numbered in cRoadTCode order, and that order decides which rows fall on
                // which page.
                string cordercloumn = "cRoadTCode";
                // A non-empty swhere takes over completely: the entity filters are ignored and no
                // parameters are bound.
                bool useEntity = string.IsNullOrEmpty(swhere);


                if (useEntity)
                {
                    // '1=1' lets every optional filter below begin with 'and', whichever ones are
                    // present.
                    cwhere = " WHERE 1=1 ";
                    // Text filters apply only to non-empty values, while create and update skip
                    // only null ones; an empty cRoadTCode therefore filters nothing here.
                    if (entity != null && !string.IsNullOrEmpty(entity.cRoadTCode))
                        cwhere += " and  cRoadTCode = @cRoadTCode ";

                    if (entity != null && !string.IsNullOrEmpty(entity.cYPeriod))
                        cwhere += " and  cYPeriod = @cYPeriod ";

                    // A bVouch of 0 means no filter, in line with the 0-as-unset rule used when
                    // saving.
                    if (entity != null && (entity.bVouch != 0))
                        cwhere += " and  bVouch = @bVouch ";
                }
                else
                {
                    // swhere is used verbatim in place of the whole WHERE clause, so it must start
                    // with WHERE itself. It must not refer to @cRoadTCode, @cYPeriod or @bVouch,
                    // because no parameters are bound in this branch.
                    cwhere = swhere;
                }

                // Example: PageSize 20 and PageIndex 3 give 'SELECT TOP 20 * ... WHERE RowNumber >
                // 20*(3-1)', i.e. rows 41 to 60 in cRoadTCode order. PageIndex counts from 1,
                // since PageIndex 1 gives RowNumber > 0. A null pageinfo throws here and ends in
                // the catch with an empty list.
                string cCmdText = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, cfiels, cordercloumn, ctable, cwhere, pageinfo.PageIndex);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(cCmdText);

                // Parameters are added under exactly the same conditions that added their
                // placeholders above. If the two sets of checks drift apart, the command either
                // names a parameter that is never bound or binds one it never uses.
                if (useEntity && entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.cRoadTCode))
                        DbObject.AddInParameter(dbCmd, "@cRoadTCode", DbType.String, entity.cRoadTCode);
                    if (!string.IsNullOrEmpty(entity.cYPeriod))
                        DbObject.AddInParameter(dbCmd, "@cYPeriod", DbType.String, entity.cYPeriod);
                    if (entity.bVouch != 0)
                        DbObject.AddInParameter(dbCmd, "@bVouch", DbType.Int32, entity.bVouch);
                }

                // The using block disposes the reader even when a field read throws partway
                // through.
                using (var reader = DbObject.ExecuteReader(dbCmd))
                {
                    while (reader.Read())
                    {
                        // A fresh object for each row; reusing one object would make every list
                        // entry the same reference holding the last row.
                        RoadTollML item = new RoadTollML();

                        // DbFieldHelper reads each column by name; how database nulls become field
                        // values is decided there, not in this method.
                        item.cRoadTCode = DbFieldHelper.GetString(reader, "cRoadTCode");
                        item.mm = DbFieldHelper.GetDecimal(reader, "mm");
                        item.rPayType = DbFieldHelper.GetString(reader, "rPayType");
                        item.cLicensePL = DbFieldHelper.GetString(reader, "cLicensePL");
                        item.cBillNO = DbFieldHelper.GetString(reader, "cBillNO");
                        item.rTransSecCode = DbFieldHelper.GetString(reader, "rTransSecCode");
                        item.cTransSecName = DbFieldHelper.GetString(reader, "cTransSecName");
                        item.cPsnCode = DbFieldHelper.GetString(reader, "cPsnCode");
                        item.cPsnName = DbFieldHelper.GetString(reader, "cPsnName");
                        item.cDepCode = DbFieldHelper.GetString(reader, "cDepCode");
                        item.cDepName = DbFieldHelper.GetString(reader, "cDepName");
                        item.dCreateDate = DbFieldHelper.GetDateTime(reader, "dCreateDate");
                        item.cRemark1 = DbFieldHelper.GetString(reader, "cRemark1");
                        item.cRemark2 = DbFieldHelper.GetString(reader, "cRemark2");
                        item.cRemark3 = DbFieldHelper.GetString(reader, "cRemark3");
                        item.cYPeriod = DbFieldHelper.GetString(reader, "cYPeriod");
                        item.bVouch = DbFieldHelper.GetInt32(reader, "bVouch");
                        item.csup_id = DbFieldHelper.GetString(reader, "csup_id");
                        item.idoc = DbFieldHelper.GetInt32(reader, "idoc");
                        
                        
                        itemlist.Add(item);
                    }
                }
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("路桥费 ", "获取路桥费分类列表 ", ee.Message);
            }

            return itemlist;
        }

        /// <summary>
        /// 获取指定的路桥费信息
        /// </summary>
        public RoadTollML getRoadTollDetail(RoadTollML entity)
        {
            // Never null: when no row matches, or on failure, this blank object is returned, so
            // callers must check a field such as cRoadTCode to tell whether a row was found.
            RoadTollML item = new RoadTollML();

            try
            {
                string cfiels = " *";
                string ctable = "RoadToll";
                string cwhere = " WHERE 1=1";

                // Without a code there is no filter, and TOP 1 returns whichever row the server
                // yields first.
                if ((entity != null) && !string.IsNullOrEmpty(entity.cRoadTCode))
                    cwhere += " and  cRoadTCode = @cRoadTCode ";

                // WITH (NOLOCK) reads without taking shared locks, so the row may reflect changes
                // that other transactions have not yet committed.
                string cCmdText = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", cfiels, ctable, cwhere);
                DbCommand dbCmd = DbObject.GetSqlStringCommand(cCmdText);

                if ((entity != null) && !string.IsNullOrEmpty(entity.cRoadTCode))
                {
                    DbObject.AddInParameter(dbCmd, "@cRoadTCode", DbType.String, entity.cRoadTCode);
                }

                using (var reader = DbObject.ExecuteReader(dbCmd))
                {
                    // TOP 1 limits this loop to at most one pass, which fills the object created
                    // above.
                    while (reader.Read())
                    {
                        item.cRoadTCode = DbFieldHelper.GetString(reader, "cRoadTCode");
                        item.mm = DbFieldHelper.GetDecimal(reader, "mm");
                        item.rPayType = DbFieldHelper.GetString(reader, "rPayType");
                        item.cLicensePL = DbFieldHelper.GetString(reader, "cLicensePL");
                        item.cBillNO = DbFieldHelper.GetString(reader, "cBillNO");
                        item.rTransSecCode = DbFieldHelper.GetString(reader, "rTransSecCode");
                        item.cTransSecName = DbFieldHelper.GetString(reader, "cTransSecName");
                        item.cPsnCode = DbFieldHelper.GetString(reader, "cPsnCode");
                        item.cPsnName = DbFieldHelper.GetString(reader, "cPsnName");
                        item.cDepCode = DbFieldHelper.GetString(reader, "cDepCode");
                        item.cDepName = DbFieldHelper.GetString(reader, "cDepName");
                        item.dCreateDate = DbFieldHelper.GetDateTime(reader, "dCreateDate");
                        item.cRemark1 = DbFieldHelper.GetString(reader, "cRemark1");
                        item.cRemark2 = DbFieldHelper.GetString(reader, "cRemark2");
                        item.cRemark3 = DbFieldHelper.GetString(reader, "cRemark3");
                        item.cYPeriod = DbFieldHelper.GetString(reader, "cYPeriod");
                        item.bVouch = DbFieldHelper.GetInt32(reader, "bVouch");
                        item.csup_id = DbFieldHelper.GetString(reader, "csup_id");
                        item.idoc = DbFieldHelper.GetInt32(reader, "idoc");
                    }
                }
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("路桥费 ", "获取路桥费 ", ee.Message);
            }

            return item;
        }


        /// <summary>
        /// where is inserted verbatim after the table name, so it must be empty or begin with
        /// WHERE; an empty string counts every row. There is no try/catch here, so database errors
        /// reach the caller, unlike the other methods.
        /// </summary>
        public int getCounts(string where)
        {
            int num = 0;
            string cCmdText = string.Format("select COUNT(0) as counts from RoadToll  {0}", where);
            DbCommand dbCmd = DbObject.GetSqlStringCommand(cCmdText);
            // COUNT yields a single integer value, which Convert.ToInt32 turns into the result.
            num = Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));
            return num;
        }
    }
}
