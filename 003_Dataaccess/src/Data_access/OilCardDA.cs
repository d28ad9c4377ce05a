/*
 * Reads and writes rows of the OilCard table through the database object inherited from
 * BaseDataAccess. Inserts and updates go through stored procedures, while delete, list, detail and
 * count build SQL text directly. Every method except getCounts catches all exceptions, writes them
 * to the error log under a fixed category and action label, and returns a default value: false, an
 * empty or partly filled list, or an empty entity. getCounts lets exceptions reach the caller, and
 * its where text is inserted into the query exactly as given.
 */
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using DataAccess.Common;

namespace Data_access
{
    public class OilCardDA : BaseDataAccess
    {
        public OilCardDA(string dbConnString) : base(dbConnString)
        {
        }
         /// <summary>
         /// Passes an empty connection string to the base constructor instead of taking one from
         /// the caller.
         /// </summary>
         public OilCardDA() : base(string.Empty)
        {
        }
        /// <summary>
        /// Fills the AddOilCard procedure's parameters from the entity and reports success as a
        /// bool. A null entity throws inside the try block, so it is logged and false is returned
        /// rather than rethrown.
        /// </summary>
        public bool CreateOilCard(OilCardML entity)
        {
            bool resu = false;
            try
            {
                System.Data.Common.DbCommand dbCommand = this.DbObject.GetStoredProcCommand("AddOilCard");

                // A string field is sent only when it is non-null, so a null field leaves that
                // procedure parameter unsupplied. An empty string is still sent.
                if (entity.cOilCdCode != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cOilCdCode", DbType.String, entity.cOilCdCode);
                }

                if (entity.cCardNO != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cCardNO", DbType.String, entity.cCardNO);
                }

                // The amount, the balance and idoc are value fields with no unset check, so they
                // are always sent, including when they are zero.
                this.DbObject.AddInParameter(dbCommand, "@mm", DbType.Decimal, entity.mm);

                if (entity.cBillNO != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cBillNO", DbType.String, entity.cBillNO);
                }

                if (entity.rPayType != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@rPayType", DbType.String, entity.rPayType);
                }

                // A date still at default(DateTime) is treated as unset and not sent, so
                // DateTime.MinValue can never be passed.
                if (entity.dBuyDate != default(DateTime))
                    this.DbObject.AddInParameter(dbCommand, "@dBuyDate", DbType.DateTime, entity.dBuyDate);

                this.DbObject.AddInParameter(dbCommand, "@mBalance", DbType.Decimal, entity.mBalance);

                if (entity.cRemark1 != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cRemark1", DbType.String, entity.cRemark1);
                }

                if (entity.cRemark2 != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cRemark2", DbType.String, entity.cRemark2);
                }

                if (entity.cRemark3 != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cRemark3", DbType.String, entity.cRemark3);
                }

                if (entity.cYPeriod != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cYPeriod", DbType.String, entity.cYPeriod);
                }

                // A bVouch of 0 is skipped, so the procedure cannot tell an explicit 0 from a
                // missing value.
                if (entity.bVouch != 0)
                {
                    this.DbObject.AddInParameter(dbCommand, "@bVouch", DbType.Int32, entity.bVouch);
                }

                if (entity.csup_id != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@csup_id", DbType.String, entity.csup_id);
                }

                this.DbObject.AddInParameter(dbCommand, "@idoc", DbType.Int32, entity.idoc);

                  // True only when ExecuteReturnValue yields exactly 0. Any other value gives
                  // false without a log entry, unlike an exception.
                  resu =  this.ExecuteReturnValue(dbCommand)== 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("油卡", "新增油卡 ", ex.Message);
            }

            return resu;
        }

        /// <summary>
        /// Builds the same parameter set as CreateOilCard, with the same skip rules, but calls
        /// UpdateOilCard. A field that should change must therefore be non-null, non-default or
        /// non-zero, or it is not sent at all. The two methods must be edited together to keep
        /// their parameter lists matching.
        /// </summary>
        public bool updateOilCard(OilCardML entity)
        {
            bool resu = false;
            try
            {
                System.Data.Common.DbCommand dbCommand = this.DbObject.GetStoredProcCommand("UpdateOilCard");

                if (entity.cOilCdCode != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cOilCdCode", DbType.String, entity.cOilCdCode);
                }

                if (entity.cCardNO != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cCardNO", DbType.String, entity.cCardNO);
                }

                this.DbObject.AddInParameter(dbCommand, "@mm", DbType.Decimal, entity.mm);

                if (entity.cBillNO != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cBillNO", DbType.String, entity.cBillNO);
                }

                if (entity.rPayType != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@rPayType", DbType.String, entity.rPayType);
                }

                if (entity.dBuyDate != default(DateTime))
                    this.DbObject.AddInParameter(dbCommand, "@dBuyDate", DbType.DateTime, entity.dBuyDate);
                this.DbObject.AddInParameter(dbCommand, "@mBalance", DbType.Decimal, entity.mBalance);

                if (entity.cRemark1 != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cRemark1", DbType.String, entity.cRemark1);
                }

                if (entity.cRemark2 != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cRemark2", DbType.String, entity.cRemark2);
                }

                if (entity.cRemark3 != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cRemark3", DbType.String, entity.cRemark3);
                }

                if (entity.cYPeriod != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cYPeriod", DbType.String, entity.cYPeriod);
                }

                if (entity.bVouch != 0)
                {
                    this.DbObject.AddInParameter(dbCommand, "@bVouch", DbType.Int32, entity.bVouch);
                }

                if (entity.csup_id != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@csup_id", DbType.String, entity.csup_id);
                }

                this.DbObject.AddInParameter(dbCommand, "@idoc", DbType.Int32, entity.idoc);

                  resu =  this.ExecuteReturnValue(dbCommand)== 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("油卡", "修改油卡 ", ex.Message);
            }

            return resu;
        }

        /// <summary>
        /// Deletes by code using a parameterized DELETE statement. The code is always bound, even
        /// when null. Success uses the same rule as the insert, meaning ExecuteReturnValue must
        /// return 0.
        /// </summary>
        public bool DeleteOilCard(OilCardML entity)
        {
             bool resu = false;
            try
            {

                string strSql = "delete from OilCard where cOilCdCode=@cOilCdCode";
                System.Data.Common.DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strSql);
                this.DbObject.AddInParameter(dbCommand, "@cOilCdCode", DbType.String, entity.cOilCdCode);


                  resu =  this.ExecuteReturnValue(dbCommand)== 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("油卡", "删除油卡 ", ex.Message);
            }

            return resu;
        }

        /// <summary>
        /// Returns one page of cards ordered by cOilCdCode. A non-empty swhere takes the place of
        /// the whole filter and is inserted after the table name as it stands, so it must contain
        /// its own WHERE keyword. In that case the entity is ignored.
        /// </summary>
        public  List<OilCardML> getOilCardList(OilCardML entity, string swhere, PageInfo pageinfo)
        {
                                                          List<OilCardML> result = new List<OilCardML> ();
            try
            {                                           
                string strColumns = "*";
                string strTableName = "OilCard";
                string strWhere = "";
                string strOrder = "cOilCdCode";

                // With no swhere, a filter is built only when the entity has a code. Otherwise
                // strWhere stays empty and every row is paged.
                if (string.IsNullOrEmpty(swhere))
                {
                    if (entity != null)
                    {
                        if (!string.IsNullOrEmpty(entity.cOilCdCode))
                        {
                            strWhere = " WHERE 1=1 ";
                            strWhere += " and  cOilCdCode = @cOilCdCode ";
                        }
                    }
                }
                else
                {
                    strWhere = swhere;
                }


                // ROW_NUMBER numbers the filtered rows, and TOP PageSize takes those after
                // PageSize*(PageIndex-1). For example, PageSize 10 and PageIndex 3 give RowNumber
                // > 20, which returns rows 21 to 30. PageIndex 1 gives > 0, which is the first
                // page. The extra RowNumber column is returned but never read.
                string sqlQuery = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, strColumns, strOrder, strTableName, strWhere, pageinfo.PageIndex);
                System.Data.Common.DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sqlQuery);
                // Repeats the exact condition that added @cOilCdCode to strWhere, so the parameter
                // is bound only when the query refers to it. Both checks must change together.
                if (string.IsNullOrEmpty(swhere) && entity != null && !string.IsNullOrEmpty(entity.cOilCdCode))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cOilCdCode", DbType.String, entity.cOilCdCode);
                }
                using (System.Data.IDataReader reader = this.DbObject.ExecuteReader(dbCommand))
                {

                    while (reader.Read())
                    {
                                          OilCardML info = new OilCardML();
   
                        info.cOilCdCode = DbFieldHelper.GetString(reader, "cOilCdCode");

                        info.cCardNO = DbFieldHelper.GetString(reader, "cCardNO");

                        info.mm = DbFieldHelper.GetDecimal(reader, "mm");

                        info.cBillNO = DbFieldHelper.GetString(reader, "cBillNO");

                        info.rPayType = DbFieldHelper.GetString(reader, "rPayType");

                        info.dBuyDate = DbFieldHelper.GetDateTime(reader, "dBuyDate");

                        info.mBalance = DbFieldHelper.GetDecimal(reader, "mBalance");

                        info.cRemark1 = DbFieldHelper.GetString(reader, "cRemark1");

                        info.cRemark2 = DbFieldHelper.GetString(reader, "cRemark2");

                        info.cRemark3 = DbFieldHelper.GetString(reader, "cRemark3");

                        info.cYPeriod = DbFieldHelper.GetString(reader, "cYPeriod");

                        info.bVouch = DbFieldHelper.GetInt32(reader, "bVouch");

                        info.csup_id = DbFieldHelper.GetString(reader, "csup_id");

                        info.idoc = DbFieldHelper.GetInt32(reader, "idoc");

                                          result.Add(info);
                    }
                }
            }

            catch (Exception ex)
            {
                // Rows read before a failure stay in result, so on an error the caller can receive
                // a partial list with no sign that it is incomplete.
                PublicExe.createErrorLog("油卡", "获取油卡分类列表 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Fetches at most one card without taking read locks. With no code given, the WHERE 1=1
        /// filter matches all rows and there is no ORDER BY, so which row comes back is not fixed.
        /// </summary>
        public  OilCardML getOilCardDetail(OilCardML entity)
        {
                                            OilCardML result = new OilCardML();
            try
            {
                string strColumns = " *";
                string strTableName = "OilCard";
                string strWhere = " WHERE 1=1";
                if (entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.cOilCdCode))
                    {
                        strWhere += " and  cOilCdCode = @cOilCdCode ";
                    }
                }
                string sqlQuery = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", strColumns, strTableName, strWhere);
                System.Data.Common.DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sqlQuery);
                if (entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.cOilCdCode))
                    {
                        this.DbObject.AddInParameter(dbCommand, "@cOilCdCode", DbType.String, entity.cOilCdCode);
                    }
                }


                using (System.Data.IDataReader reader = this.DbObject.ExecuteReader(dbCommand))
                {
                    // TOP 1 means this loop runs at most once. When no row matches, the freshly
                    // constructed entity is returned with default field values instead of null.
                    while (reader.Read())
                    {
                        result.cOilCdCode = DbFieldHelper.GetString(reader, "cOilCdCode");
            
                        result.cCardNO = DbFieldHelper.GetString(reader, "cCardNO");
            
                        result.mm = DbFieldHelper.GetDecimal(reader, "mm");
            
                        result.cBillNO = DbFieldHelper.GetString(reader, "cBillNO");
            
                        result.rPayType = DbFieldHelper.GetString(reader, "rPayType");
            
                        result.dBuyDate = DbFieldHelper.GetDateTime(reader, "dBuyDate");
            
                        result.mBalance = DbFieldHelper.GetDecimal(reader, "mBalance");
            
                        result.cRemark1 = DbFieldHelper.GetString(reader, "cRemark1");
            
                        result.cRemark2 = DbFieldHelper.GetString(reader, "cRemark2");
            
                        result.cRemark3 = DbFieldHelper.GetString(reader, "cRemark3");
            
                        result.cYPeriod = DbFieldHelper.GetString(reader, "cYPeriod");
            
                        result.bVouch = DbFieldHelper.GetInt32(reader, "bVouch");
            
                        result.csup_id = DbFieldHelper.GetString(reader, "csup_id");
            
                        result.idoc = DbFieldHelper.GetInt32(reader, "idoc");
            
                                        }
                }
            }

            catch (Exception ex)
            {
                PublicExe.createErrorLog("油卡", "获取油卡 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Counts OilCard rows using where as the full filter clause, for example " WHERE cCardNO =
        /// '...'" or an empty string for all rows. It has no try/catch, so database errors go to
        /// the caller. Passing the same string used as swhere in getOilCardList gives a total that
        /// matches its pages.
        /// </summary>
        public int getCounts(string where)
        {
            int counts = 0;
            string sql = string.Format("select COUNT(0) as counts from OilCard  {0}", where);
            System.Data.Common.DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sql);
            counts = Convert.ToInt32(this.DbObject.ExecuteScalar(dbCommand));
            return counts;
        }

    }
}
