/*
 * Keeps tyre fee records in the Tire table, looked up by cTireCode in the delete, the list filter
 * and the detail read. Create and update pass an entity to the AddTire and UpdateTire stored
 * procedures and send only the fields that hold a value; the list and detail reads build SQL text
 * and map each column back onto a TireML through DbFieldHelper. getTireList either builds its own
 * filter from the entity's code or takes a where clause from the caller, and pages the result with
 * ROW_NUMBER ordered by cTireCode. Errors are logged and turned into a false, empty or unfilled
 * result, except in getCounts, which lets them reach the caller.
 */
using DataAccess.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using Model;
using Model.Common;

namespace Data_access
{
    public class TireDA : BaseDataAccess
    {
        //默认构造函数
        public TireDA(string dbConnString) : base(dbConnString) { }
        /// <summary>
        /// Passes an empty string as the connection string to BaseDataAccess.
        /// </summary>
        public TireDA() : base(string.Empty) { }

        /// <summary>
        /// 新增轮胎费
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CreateTire(TireML entity)
        {
            //返回新增是否成功
            bool res = false;

            try
            {
                //获取sql语句
                DbCommand cmd = DbObject.GetStoredProcCommand("AddTire");

                // Every string field follows the same rule: null means not set and the parameter
                // is left off, so the procedure gets only the names that were filled; an empty
                // string still counts as set and is sent.
                if (entity.cTireCode != null)
                {
                    DbObject.AddInParameter(cmd, "@cTireCode", DbType.String, entity.cTireCode);
                }

                // If mm has a nullable type, null leaves @mm off; if it is a plain decimal the
                // comparison is always true and @mm is always sent. The same holds for idoc and
                // isum.
                if (entity.mm != null) //金额
                {
                    DbObject.AddInParameter(cmd, "@mm", DbType.Decimal, entity.mm);
                }

                if (entity.cTirePos != null)
                {
                    DbObject.AddInParameter(cmd, "@cTirePos", DbType.String, entity.cTirePos);
                }

                if (entity.cBillNO != null)
                {
                    DbObject.AddInParameter(cmd, "@cBillNO", DbType.String, entity.cBillNO);
                }

                if (entity.cBillType != null)
                {
                    DbObject.AddInParameter(cmd, "@cBillType", DbType.String, entity.cBillType);
                }

                if (entity.rPayType != null)
                {
                    DbObject.AddInParameter(cmd, "@rPayType", DbType.String, entity.rPayType);
                }

                if (entity.idoc != null)
                {
                    DbObject.AddInParameter(cmd, "@idoc", DbType.Int32, entity.idoc);
                }

                if (entity.cPsnCode != null)
                {
                    DbObject.AddInParameter(cmd, "@cPsnCode", DbType.String, entity.cPsnCode);
                }

                if (entity.cPsnName != null)
                {
                    DbObject.AddInParameter(cmd, "@cPsnName", DbType.String, entity.cPsnName);
                }

                // DateTime.MinValue stands for an unset creation date, so @dCreateDate is sent
                // only for a real date.
                if (entity.dCreateDate != DateTime.MinValue)
                {
                    DbObject.AddInParameter(cmd, "@dCreateDate", DbType.DateTime, entity.dCreateDate);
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

                if (entity.cLicensePL != null)
                {
                    DbObject.AddInParameter(cmd, "@cLicensePL", DbType.String, entity.cLicensePL);
                }

                if (entity.isum != null)
                {
                    DbObject.AddInParameter(cmd, "@isum", DbType.Int32, entity.isum);
                }

                if (entity.cYPeriod != null)
                {
                    DbObject.AddInParameter(cmd, "@cYPeriod", DbType.String, entity.cYPeriod);
                }

                // bVouch is 0 when no voucher was generated and 1 when one was; because 0 is also
                // the not-set marker, a 0 is never sent and only the 1 case reaches AddTire.
                if (entity.bVouch != 0) //0未生成、1生成
                {
                    DbObject.AddInParameter(cmd, "@bVouch", DbType.Int32, entity.bVouch);
                }

                if (entity.csup_id != null)
                {
                    DbObject.AddInParameter(cmd, "@csup_id", DbType.String, entity.csup_id);
                }

                // Success means a 0 from ExecuteReturnValue; any other value, or an exception,
                // gives false.
                res = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                // The message is logged under the tyre fee category and the exception is
                // swallowed, leaving res false.
                PublicExe.createErrorLog("轮胎费 ", "新增轮胎费 ", ex.Message);
            }

            //返回
            return res;
        }

        /// <summary>
        /// 修改轮胎费
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updateTire(TireML entity)
        {
            //返回修改是否成功
            bool res = false;

            try
            {
                //获取sql语句
                DbCommand cmd = DbObject.GetStoredProcCommand("UpdateTire");

                if (entity.cTireCode != null)
                {
                    DbObject.AddInParameter(cmd, "@cTireCode", DbType.String, entity.cTireCode);
                }

                if (entity.mm != null) //金额
                {
                    DbObject.AddInParameter(cmd, "@mm", DbType.Decimal, entity.mm);
                }

                if (entity.cTirePos != null)
                {
                    DbObject.AddInParameter(cmd, "@cTirePos", DbType.String, entity.cTirePos);
                }

                if (entity.cBillNO != null)
                {
                    DbObject.AddInParameter(cmd, "@cBillNO", DbType.String, entity.cBillNO);
                }

                if (entity.cBillType != null)
                {
                    DbObject.AddInParameter(cmd, "@cBillType", DbType.String, entity.cBillType);
                }

                if (entity.rPayType != null)
                {
                    DbObject.AddInParameter(cmd, "@rPayType", DbType.String, entity.rPayType);
                }

                if (entity.idoc != null)
                {
                    DbObject.AddInParameter(cmd, "@idoc", DbType.Int32, entity.idoc);
                }

                if (entity.cPsnCode != null)
                {
                    DbObject.AddInParameter(cmd, "@cPsnCode", DbType.String, entity.cPsnCode);
                }

                if (entity.cPsnName != null)
                {
                    DbObject.AddInParameter(cmd, "@cPsnName", DbType.String, entity.cPsnName);
                }

                if (entity.dCreateDate != DateTime.MinValue)
                {
                    DbObject.AddInParameter(cmd, "@dCreateDate", DbType.DateTime, entity.dCreateDate);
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

                if (entity.cLicensePL != null)
                {
                    DbObject.AddInParameter(cmd, "@cLicensePL", DbType.String, entity.cLicensePL);
                }

                if (entity.isum != null)
                {
                    DbObject.AddInParameter(cmd, "@isum", DbType.Int32, entity.isum);
                }

                if (entity.cYPeriod != null)
                {
                    DbObject.AddInParameter(cmd, "@cYPeriod", DbType.String, entity.cYPeriod);
                }

                if (entity.bVouch != 0) //0未生成、1生成
                {
                    DbObject.AddInParameter(cmd, "@bVouch", DbType.Int32, entity.bVouch);
                }

                if (entity.csup_id != null)
                {
                    DbObject.AddInParameter(cmd, "@csup_id", DbType.String, entity.csup_id);
                }

                // Same success rule as CreateTire: only a 0 result gives true.
                res = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("轮胎费 ", "修改轮胎费 ", ex.Message);
            }

            //返回
            return res;
        }

        /// <summary>
        /// 删除轮胎费
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool DeleteTire(TireML entity)
        {
            //返回删除是否成功
            bool res = false;

            try
            {
                //获取sql语句
                DbCommand cmd = DbObject.GetSqlStringCommand("delete from Tire where cTireCode=@cTireCode");

                DbObject.AddInParameter(cmd, "@cTireCode", DbType.String, entity.cTireCode);

                res = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("轮胎费 ", "删除轮胎费 ", ex.Message);
            }

            //返回
            return res;
        }

        /// <summary>
        /// 轮胎费分类列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="swhere"></param>
        /// <param name="pageinfo"></param>
        /// <returns></returns>
        public List<TireML> getTireList(TireML entity, string swhere, PageInfo pageinfo)
        {
            List<TireML> list = new List<TireML>();

            try
            {
                //获取分页语句
                string cloumns = "*";
                string table = "Tire";
                string where = " WHERE 1=1 ";
                // Records whether the @cTireCode placeholder went into the SQL text, so the
                // parameter is added later only when the command refers to it.
                bool useCodeParam = false;


                //如果swhere没有传，那么自行处理条件
                string orberby = "cTireCode";
                // A non-empty swhere replaces the built filter entirely and the entity is then
                // ignored; it must be a full clause starting with WHERE, because it is placed
                // right after the table name inside the ROW_NUMBER subquery.
                if (string.IsNullOrEmpty(swhere))
                {
                    where = " WHERE 1=1 ";
                    //判断实体是否为空，不为空则加上查询条件
                    if (entity != null && !string.IsNullOrEmpty(entity.cTireCode))
                    {
                        where += " and  cTireCode = @cTireCode ";
                        useCodeParam = true;
                    }
                }
                else
                {
                    where = swhere;
                }

                // Pages by cTireCode: with PageSize 20 and PageIndex 2 the subquery keeps
                // RowNumber > 20 and TOP 20 returns rows 21 to 40, so PageIndex starts at 1; both
                // numbers are formatted straight into the SQL text.
                string sqlString = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, cloumns, orberby, table, where, pageinfo.PageIndex);


                //获取查询语句
                DbCommand command = DbObject.GetSqlStringCommand(sqlString);

                // The parameter can only be attached once the command exists, which needs the
                // finished SQL text.
                if (useCodeParam)
                {
                    DbObject.AddInParameter(command, "@cTireCode", DbType.String, entity.cTireCode);
                }

                using (IDataReader reader = DbObject.ExecuteReader(command))
                {
                    while (reader.Read())
                    {
                        // One new TireML per row; each column the writes send is read back here,
                        // so a new column must be added both to the parameter blocks and to this
                        // mapping.
                        TireML current = new TireML();

                        current.cTireCode = DbFieldHelper.GetString(reader, "cTireCode");
                        current.mm = DbFieldHelper.GetDecimal(reader, "mm");
                        current.cTirePos = DbFieldHelper.GetString(reader, "cTirePos");
                        current.cBillNO = DbFieldHelper.GetString(reader, "cBillNO");
                        current.cBillType = DbFieldHelper.GetString(reader, "cBillType");
                        current.rPayType = DbFieldHelper.GetString(reader, "rPayType");
                        current.idoc = DbFieldHelper.GetInt(reader, "idoc");
                        current.cPsnCode = DbFieldHelper.GetString(reader, "cPsnCode");
                        current.cPsnName = DbFieldHelper.GetString(reader, "cPsnName");
                        current.dCreateDate = DbFieldHelper.GetDateTime(reader, "dCreateDate");
                        current.cRemark1 = DbFieldHelper.GetString(reader, "cRemark1");
                        current.cRemark2 = DbFieldHelper.GetString(reader, "cRemark2");
                        current.cRemark3 = DbFieldHelper.GetString(reader, "cRemark3");
                        current.cLicensePL = DbFieldHelper.GetString(reader, "cLicensePL");
                        current.isum = DbFieldHelper.GetInt(reader, "isum");
                        current.cYPeriod = DbFieldHelper.GetString(reader, "cYPeriod");
                        current.bVouch = DbFieldHelper.GetInt32(reader, "bVouch");
                        current.csup_id = DbFieldHelper.GetString(reader, "csup_id");
                        current.idoc = DbFieldHelper.GetInt32(reader, "idoc");

                        list.Add(current);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows read before an error stay in the list, so a partial page can be returned
                // alongside the log entry.
                PublicExe.createErrorLog("轮胎费 ", "获取轮胎费分类列表 ", ex.Message);
            }

            return list;
        }

        /// <summary>
        /// 轮胎费详情
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public TireML getTireDetail(TireML entity)
        {
            TireML current = new TireML();

            try
            {
                //获取分页语句
                string cloumns = " *";
                string table = "Tire";
                string where = " WHERE 1=1";

                // The code filter is applied only when a code is given; without it TOP 1 has no
                // ORDER BY, so which row comes back is left to the database.
                if (entity != null && !string.IsNullOrEmpty(entity.cTireCode))
                {
                    where += " and  cTireCode = @cTireCode ";
                }

                string sqlString = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", cloumns, table, where);

                //获取查询语句
                DbCommand command = DbObject.GetSqlStringCommand(sqlString);
                
                // This test must match the one above so that the placeholder and its parameter go
                // together; a placeholder without its parameter makes the query fail, and that
                // failure would only be logged.
                if (entity != null && !string.IsNullOrEmpty(entity.cTireCode))
                {
                    DbObject.AddInParameter(command, "@cTireCode", DbType.String, entity.cTireCode);
                }

                using (IDataReader reader = DbObject.ExecuteReader(command))
                {
                    // At most one row comes back; with none, the default-built TireML is returned
                    // unchanged.
                    while (reader.Read())
                    {
                        current.cTireCode = DbFieldHelper.GetString(reader, "cTireCode");
                        current.mm = DbFieldHelper.GetDecimal(reader, "mm");
                        current.cTirePos = DbFieldHelper.GetString(reader, "cTirePos");
                        current.cBillNO = DbFieldHelper.GetString(reader, "cBillNO");
                        current.cBillType = DbFieldHelper.GetString(reader, "cBillType");
                        current.rPayType = DbFieldHelper.GetString(reader, "rPayType");
                        current.idoc = DbFieldHelper.GetInt(reader, "idoc");
                        current.cPsnCode = DbFieldHelper.GetString(reader, "cPsnCode");
                        current.cPsnName = DbFieldHelper.GetString(reader, "cPsnName");
                        current.dCreateDate = DbFieldHelper.GetDateTime(reader, "dCreateDate");
                        current.cRemark1 = DbFieldHelper.GetString(reader, "cRemark1");
                        current.cRemark2 = DbFieldHelper.GetString(reader, "cRemark2");
                        current.cRemark3 = DbFieldHelper.GetString(reader, "cRemark3");
                        current.cLicensePL = DbFieldHelper.GetString(reader, "cLicensePL");
                        current.isum = DbFieldHelper.GetInt(reader, "isum");
                        current.cYPeriod = DbFieldHelper.GetString(reader, "cYPeriod");
                        current.bVouch = DbFieldHelper.GetInt32(reader, "bVouch");
                        current.csup_id = DbFieldHelper.GetString(reader, "csup_id");
                        current.idoc = DbFieldHelper.GetInt32(reader, "idoc");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("轮胎费 ", "获取轮胎费 ", ex.Message);
            }

            return current;
        }

        /// <summary>
        /// 获取轮胎费总数
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string where)
        {
            //返回值
            int res = 0;

            // The caller's where is inserted as given after the table name, so it must be empty or
            // begin with WHERE; passing the same text given as swhere to getTireList counts the
            // rows of that list.
            string sqlString = string.Format("select COUNT(0) as counts from Tire  {0}", where);

            //获取query
            DbCommand query = DbObject.GetSqlStringCommand(sqlString);

            // There is no try/catch here, so a database error goes to the caller instead of being
            // logged.
            res = Convert.ToInt32(DbObject.ExecuteScalar(query));

            return res;
        }
    }
}
