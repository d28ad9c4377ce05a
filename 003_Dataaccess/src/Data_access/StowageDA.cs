/*
 * Reads and writes rows of the Stowage table through a data-access class built on BaseDataAccess.
 * Inserts and updates go through the AddStowage and UpdateStowage stored procedures, sending only
 * the entity fields that differ from a sentinel value. Deletes, the two revoke operations, the
 * lookups and the count build SQL text directly. DeleteStowage, getStowageList and
 * getStowageDetail share one pattern: when swhere is empty, a WHERE clause is assembled from
 * non-empty entity keys and the matching parameters are attached afterwards under the same tests;
 * otherwise swhere is spliced in as given and no parameters are attached. Every query method
 * except getCounts catches exceptions, logs them through PublicExe.createErrorLog and returns
 * whatever result it holds at that point.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using DataAccess.Common;
using System.Data;
using Model.Common;
namespace Data_access
{
    //<summary>
    //货物配载数据访问类
    //</summary>
    public class StowageDA : DataAccess.Common.BaseDataAccess
    {
        /// <summary>
        /// Passes the connection string to BaseDataAccess. DbObject and ExecuteReturnValue, used by
        /// the methods below, are not declared in this class and are inherited from that base.
        /// </summary>
        public StowageDA(string dbConnString) : base(dbConnString)
        { }

        /// <summary>
        /// Forwards string.Empty to the base constructor in place of a caller-supplied connection
        /// string.
        /// </summary>
        public StowageDA() : base(string.Empty)
        { }
        #region 货物配载
        /// <summary>
        /// 新增货物配载
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CreateStowage(Model.StowageML entity)
        {
            // Stays false unless the stored procedure call completes and ExecuteReturnValue yields
            // 0, so any exception also leaves it false.
            bool blnResult = false;
            try
            {
                // Parameters are attached one by one, and a field is sent only when it differs
                // from its sentinel: null for strings, 0 for the int flags and counts,
                // DateTime.MinValue for dates, and -1 for dWeight and dCube. A field left at its
                // sentinel is not passed to AddStowage at all.
                DbCommand objCmd = DbObject.GetStoredProcCommand("AddStowage");
                // Only null is treated as unset for strings, so an empty string is still sent as a
                // parameter.
                if (entity.cDotOperCode != null)
                {
                    DbObject.AddInParameter(objCmd, "@cDotOperCode", DbType.String, entity.cDotOperCode);
                }
                if (entity.cPOrderCode != null)
                {
                    DbObject.AddInParameter(objCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                }
                // For the int fields 0 means not set, so this method can never pass 0 for them,
                // except for bArrival.
                if (entity.bOwn != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bOwn", DbType.Int32, entity.bOwn);
                }
                if (entity.bCarrier != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bCarrier", DbType.Int32, entity.bCarrier);
                }
                if (entity.cDriver != null)
                {
                    DbObject.AddInParameter(objCmd, "@cDriver", DbType.String, entity.cDriver);
                }
                if (entity.cOwnPhone != null)
                {
                    DbObject.AddInParameter(objCmd, "@cOwnPhone", DbType.String, entity.cOwnPhone);
                }
                if (entity.cCarrierName != null)
                {
                    DbObject.AddInParameter(objCmd, "@cCarrierName", DbType.String, entity.cCarrierName);
                }
                if (entity.cCarrierMen != null)
                {
                    DbObject.AddInParameter(objCmd, "@cCarrierMen", DbType.String, entity.cCarrierMen);
                }
                if (entity.cCarrierPhone != null)
                {
                    DbObject.AddInParameter(objCmd, "@cCarrierPhone", DbType.String, entity.cCarrierPhone);
                }
                // No DateTime is below MinValue, so this test skips only a date left at its
                // default value.
                if (entity.dStoDate > DateTime.MinValue)
                {
                    DbObject.AddInParameter(objCmd, "@dStoDate", DbType.DateTime, entity.dStoDate);
                }
                if (entity.cCarCode != null)
                {
                    DbObject.AddInParameter(objCmd, "@cCarCode", DbType.String, entity.cCarCode);
                }
                if (entity.clicense != null)
                {
                    DbObject.AddInParameter(objCmd, "@clicense", DbType.String, entity.clicense);
                }
                if (entity.cOperDot != null)
                {
                    DbObject.AddInParameter(objCmd, "@cOperDot", DbType.String, entity.cOperDot);
                }
                // bArrival is the one field sent unconditionally here, so 0 reaches AddStowage
                // too; updateStowage sends it only when it is nonzero.
                DbObject.AddInParameter(objCmd, "@bArrival", DbType.Int32, entity.bArrival);
                if (entity.dArrivalDate > DateTime.MinValue)
                {
                    DbObject.AddInParameter(objCmd, "@dArrivalDate", DbType.DateTime, entity.dArrivalDate);
                }
                if (entity.bStart != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bStart", DbType.Int32, entity.bStart);
                }
                if (entity.cStartBatch != null)
                {
                    DbObject.AddInParameter(objCmd, "@cStartBatch", DbType.String, entity.cStartBatch);
                }
                if (entity.dStartDate > DateTime.MinValue)
                {
                    DbObject.AddInParameter(objCmd, "@dStartDate", DbType.DateTime, entity.dStartDate);
                }
                if (entity.bSto != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bSto", DbType.Int32, entity.bSto);
                }
                if (entity.cStartRemark != null)
                {
                    DbObject.AddInParameter(objCmd, "@cStartRemark", DbType.String, entity.cStartRemark);
                }
                if (entity.cArrivalRemark != null)
                {
                    DbObject.AddInParameter(objCmd, "@cArrivalRemark", DbType.String, entity.cArrivalRemark);
                }
                if (entity.cNextDot != null)
                {
                    DbObject.AddInParameter(objCmd, "@cNextDot", DbType.String, entity.cNextDot);
                }
                if (entity.cArrivalWorker != null)
                {
                    DbObject.AddInParameter(objCmd, "@cArrivalWorker", DbType.String, entity.cArrivalWorker);
                }
                if (entity.iArrivalNum != 0)
                {
                    DbObject.AddInParameter(objCmd, "@iArrivalNum", DbType.Int32, entity.iArrivalNum);
                }
                // Here -1 marks the weight as unset, so an entity with dWeight 0 still sends 0.
                // updateStowage uses 0 as the sentinel instead, so there 0 is skipped and -1 is
                // sent.
                if (entity.dWeight != -1)
                {
                    DbObject.AddInParameter(objCmd, "@dWeight", DbType.Decimal, entity.dWeight);
                }
                if (entity.dCube != -1)
                {
                    DbObject.AddInParameter(objCmd, "@dCube", DbType.Decimal, entity.dCube);
                }
                if (entity.bStartDot != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bStartDot", DbType.Int32, entity.bStartDot);
                }
                if (entity.bChangedDot != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bChangedDot", DbType.Int32, entity.bChangedDot);
                }
                if (entity.bEndDot != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bEndDot", DbType.Int32, entity.bEndDot);
                }
                // The ternary reduces to ExecuteReturnValue(objCmd) == 0; any other return value
                // gives false without anything being logged.
                blnResult = (ExecuteReturnValue(objCmd) == 0) ? true : false;
            }
            catch (Exception e)
            {
                // Only e.Message is logged, together with the module and action labels; the caller
                // sees just false.
                PublicExe.createErrorLog("货物配载 ", "新增货物配载 ", e.Message);
            }

            return blnResult;
        }

        /// <summary>
        /// 修改货物配载
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updateStowage(Model.StowageML entity)
        {
            // Same result rule as CreateStowage: true only when ExecuteReturnValue returns 0 and
            // no exception occurs.
            bool blnResult = false;
            try
            {
                // Follows the same send-only-if-set scheme as CreateStowage, but with a different
                // field set. cStoRemark, cStoWorker and cStartWorker are sent here and
                // cArrivalWorker is not, and bArrival is conditional. Null, 0 or DateTime.MinValue
                // can therefore never be passed for these fields.
                DbCommand objCmd = DbObject.GetStoredProcCommand("UpdateStowage");
                if (entity.cDotOperCode != null)
                {
                    DbObject.AddInParameter(objCmd, "@cDotOperCode", DbType.String, entity.cDotOperCode);
                }
                if (entity.cPOrderCode != null)
                {
                    DbObject.AddInParameter(objCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                }
                if (entity.bOwn != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bOwn", DbType.Int32, entity.bOwn);
                }
                if (entity.bCarrier != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bCarrier", DbType.Int32, entity.bCarrier);
                }
                if (entity.cDriver != null)
                {
                    DbObject.AddInParameter(objCmd, "@cDriver", DbType.String, entity.cDriver);
                }
                if (entity.cOwnPhone != null)
                {
                    DbObject.AddInParameter(objCmd, "@cOwnPhone", DbType.String, entity.cOwnPhone);
                }
                if (entity.cCarrierName != null)
                {
                    DbObject.AddInParameter(objCmd, "@cCarrierName", DbType.String, entity.cCarrierName);
                }
                if (entity.cCarrierMen != null)
                {
                    DbObject.AddInParameter(objCmd, "@cCarrierMen", DbType.String, entity.cCarrierMen);
                }
                if (entity.cCarrierPhone != null)
                {
                    DbObject.AddInParameter(objCmd, "@cCarrierPhone", DbType.String, entity.cCarrierPhone);
                }
                if (entity.dStoDate > DateTime.MinValue)
                {
                    DbObject.AddInParameter(objCmd, "@dStoDate", DbType.DateTime, entity.dStoDate);
                }
                if (entity.cCarCode != null)
                {
                    DbObject.AddInParameter(objCmd, "@cCarCode", DbType.String, entity.cCarCode);
                }
                if (entity.clicense != null)
                {
                    DbObject.AddInParameter(objCmd, "@clicense", DbType.String, entity.clicense);
                }
                if (entity.cOperDot != null)
                {
                    DbObject.AddInParameter(objCmd, "@cOperDot", DbType.String, entity.cOperDot);
                }
                if (entity.bArrival != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bArrival", DbType.Int32, entity.bArrival);
                }
                if (entity.dArrivalDate > DateTime.MinValue)
                {
                    DbObject.AddInParameter(objCmd, "@dArrivalDate", DbType.DateTime, entity.dArrivalDate);
                }
                if (entity.bStart != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bStart", DbType.Int32, entity.bStart);
                }
                if (entity.cStartBatch != null)
                {
                    DbObject.AddInParameter(objCmd, "@cStartBatch", DbType.String, entity.cStartBatch);
                }
                if (entity.dStartDate > DateTime.MinValue)
                {
                    DbObject.AddInParameter(objCmd, "@dStartDate", DbType.DateTime, entity.dStartDate);
                }
                if (entity.bSto != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bSto", DbType.Int32, entity.bSto);
                }
                if (entity.cStartRemark != null)
                {
                    DbObject.AddInParameter(objCmd, "@cStartRemark", DbType.String, entity.cStartRemark);
                }
                if (entity.cArrivalRemark != null)
                {
                    DbObject.AddInParameter(objCmd, "@cArrivalRemark", DbType.String, entity.cArrivalRemark);
                }
                if (entity.cNextDot != null)
                {
                    DbObject.AddInParameter(objCmd, "@cNextDot", DbType.String, entity.cNextDot);
                }
                if (entity.iArrivalNum != 0)
                {
                    DbObject.AddInParameter(objCmd, "@iArrivalNum", DbType.Int32, entity.iArrivalNum);
                }
                if (entity.cStoRemark != null)
                {
                    DbObject.AddInParameter(objCmd, "@cStoRemark", DbType.String, entity.cStoRemark);
                }
                if (entity.cStoWorker != null)
                {
                    DbObject.AddInParameter(objCmd, "@cStoWorker", DbType.String, entity.cStoWorker);
                }
                if (entity.cStartWorker != null)
                {
                    DbObject.AddInParameter(objCmd, "@cStartWorker", DbType.String, entity.cStartWorker);
                }
                // For dWeight and dCube, 0 is the sentinel here, unlike the -1 used in
                // CreateStowage. A value of -1 is therefore sent as is.
                if (entity.dWeight != 0)
                {
                    DbObject.AddInParameter(objCmd, "@dWeight", DbType.Decimal, entity.dWeight);
                }
                if (entity.dCube != 0)
                {
                    DbObject.AddInParameter(objCmd, "@dCube", DbType.Decimal, entity.dCube);
                }
                if (entity.bStartDot != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bStartDot", DbType.Int32, entity.bStartDot);
                }
                if (entity.bChangedDot != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bChangedDot", DbType.Int32, entity.bChangedDot);
                }
                if (entity.bEndDot != 0)
                {
                    DbObject.AddInParameter(objCmd, "@bEndDot", DbType.Int32, entity.bEndDot);
                }
                blnResult = (ExecuteReturnValue(objCmd) == 0) ? true : false;
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("货物配载 ", "修改货物配载 ", e.Message);
            }

            return blnResult;
        }
        /// <summary>
        /// 删除货物配载
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="swhere"></param>
        /// <returns></returns>
        public bool DeleteStowage(Model.StowageML entity, string swhere)
        {
            // Stays false unless the delete statement runs and ExecuteReturnValue returns 0.
            bool blnResult = false;
            try
            {
                // The default condition matches no row. With no swhere and no usable keys, the
                // statement still runs but deletes nothing.
                string sWhere = "  where 1=2";
                if (string.IsNullOrEmpty(swhere))
                {
                    // A null entity with an empty swhere keeps the 'where 1=2' clause.
                    if (entity != null)
                    {

                        // The two key tests run in order, and the second assignment overwrites the
                        // first. With cDotOperCode "A" alone, the clause is 'where
                        // cDotOperCode=@cDotOperCode'; if cPOrderCode and cOperDot are also
                        // non-empty, the pair condition replaces it.
                        if (!string.IsNullOrEmpty(entity.cDotOperCode))
                        {
                            sWhere = "  where cDotOperCode=@cDotOperCode ";
                        }
                        if (!string.IsNullOrEmpty(entity.cPOrderCode) && !string.IsNullOrEmpty(entity.cOperDot))
                        {
                            sWhere = "  where cPOrderCode=@cPOrderCode and  cOperDot=@cOperDot";
                        }
                    }
                }
                else
                {
                    // A non-empty swhere is used verbatim as the whole clause, so it must include
                    // the WHERE keyword itself. Its text is concatenated into the SQL and no
                    // parameters are attached for it.
                    sWhere = swhere;
                }

                var objCmd = DbObject.GetSqlStringCommand(string.Format(@"delete from Stowage  {0}", sWhere));
                // Parameters are attached under the same tests used to build the clause, so each
                // placeholder in sWhere gets a value. When both key sets are present,
                // @cDotOperCode is attached alongside the pair.
                if (string.IsNullOrEmpty(swhere) && entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.cDotOperCode))
                    {
                        DbObject.AddInParameter(objCmd, "@cDotOperCode", DbType.String, entity.cDotOperCode);
                    }
                    if (!string.IsNullOrEmpty(entity.cPOrderCode) && !string.IsNullOrEmpty(entity.cOperDot))
                    {
                        DbObject.AddInParameter(objCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                        DbObject.AddInParameter(objCmd, "@cOperDot", DbType.String, entity.cOperDot);
                    }
                }

                blnResult = (ExecuteReturnValue(objCmd) == 0) ? true : false;
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("货物配载 ", "删除货物配载 ", e.Message);
            }
            return blnResult;
        }

        /// <summary>
        /// 撤销指定
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool RevokeAppoint(Model.StowageML entity)
        {
            // Returns false without touching the database when entity is null or either key is
            // empty.
            bool blnResult = false;
            try
            {
                if (entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.cPOrderCode) && !string.IsNullOrEmpty(entity.cOperDot))
                    {
                        // Resets the listed columns to 0 or NULL on every row that matches both
                        // cPOrderCode and cOperDot. Columns not listed, such as the start and
                        // arrival fields, keep their values.
                        var objCmd = DbObject.GetSqlStringCommand(@"update Stowage set bOwn=0,bCarrier=0,cDriver=null,cOwnPhone=null,cCarrierName=null,cCarrierMen=null,cCarrierPhone=null,dStoDate=null,cCarCode=null,clicense=null,bSto=0 where cPOrderCode=@cPOrderCode and cOperDot=@cOperDot");
                        DbObject.AddInParameter(objCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                        DbObject.AddInParameter(objCmd, "@cOperDot", DbType.String, entity.cOperDot);

                        // True only when ExecuteReturnValue returns 0.
                        blnResult = (ExecuteReturnValue(objCmd) == 0) ? true : false;
                    }
                }
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("货物配载 ", "撤销指定 ", e.Message);
            }
            return blnResult;
        }

        /// <summary>
        /// 撤销发车
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool RevokeStart(Model.StowageML entity)
        {
            // Stays false when entity is null, when either key is empty, or when the update fails.
            bool blnResult = false;
            try
            {
                if (entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.cPOrderCode) && !string.IsNullOrEmpty(entity.cOperDot))
                    {
                        // Sets bStart to 2 and clears the start batch, start date, start worker
                        // and cStartNum columns on rows matching both keys. cStartNum is not among
                        // the fields mapped by the read methods in this class.
                        var objCmd = DbObject.GetSqlStringCommand(@"update Stowage set bStart=2,cStartBatch=null,dStartDate=null,cStartWorker=null,cStartNum=null  where cPOrderCode=@cPOrderCode and cOperDot=@cOperDot");
                        DbObject.AddInParameter(objCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                        DbObject.AddInParameter(objCmd, "@cOperDot", DbType.String, entity.cOperDot);

                        blnResult = (ExecuteReturnValue(objCmd) == 0) ? true : false;
                    }
                }
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("货物配载 ", "撤销发车 ", e.Message);
            }
            return blnResult;
        }

        /// <summary>
        /// 获取最大的到货时间
        /// </summary>
        /// <param name="cDotOperCode"></param>
        /// <returns></returns>
        public object getStowageMaxStartDate(string cDotOperCode)
        {
            // Stays null when cDotOperCode is empty or an exception occurs, so callers must handle
            // null as well as the query's value.
            object blnResult = null;
            try
            {
                if (!string.IsNullOrEmpty(cDotOperCode))
                {
                    string sWhere = @"  where  cDotOperCode=@cDotOperCode";
                    // Takes MAX over dArrivalDate for the given code. When no row matches, ISNULL
                    // substitutes '' converted to the date type, so a value comes back rather than
                    // DBNull.
                    var objCmd = DbObject.GetSqlStringCommand(string.Format(@"select  ISNULL(MAX(dArrivalDate),'') AS dArrivalDate   from  Stowage   {0}",
                                                                             sWhere));
                    DbObject.AddInParameter(objCmd, "@cDotOperCode", DbType.String, cDotOperCode);

                    // ExecuteScalar returns the first column of the first row as an untyped
                    // object, which is passed back unchanged.
                    blnResult = DbObject.ExecuteScalar(objCmd);

                }
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("货物配载 ", "获取最大的到货时间 ", e.Message);
            }
            return blnResult;
        }
        /// <summary>
        /// 获取货物配载分类列表
        /// </summary>
        /// <returns></returns>
        public List<Model.StowageML> getStowageList(Model.StowageML entity, string swhere, PageInfo pageinfo)
        {
            // Returned even on failure, so an error reaches the caller as an empty list, or as the
            // rows read before the exception.
            List<Model.StowageML> entityList = new List<Model.StowageML>();

            try
            {
                string sFields = "*";
                string sTable = "Stowage";
                string sWhere = "";
                // sOrder drives the ROW_NUMBER numbering, so pages follow cDotOperCode order.
                string sOrder = "cDotOperCode";
                if (string.IsNullOrEmpty(swhere))
                {
                    // 'WHERE 1=1' lets each optional filter be appended with a leading 'and'. With
                    // no entity or no non-empty keys, every row is eligible for paging.
                    sWhere = " WHERE 1=1 ";
                    if (entity != null && !string.IsNullOrEmpty(entity.cDotOperCode))
                    {
                        sWhere += " and  cDotOperCode = @cDotOperCode ";
                    }
                    if (entity != null && !string.IsNullOrEmpty(entity.clicense))
                    {
                        sWhere += " and  clicense = @clicense ";
                    }
                    if (entity != null && !string.IsNullOrEmpty(entity.cOperDot))
                    {
                        sWhere += " and  cOperDot = @cOperDot ";
                    }
                }
                else
                {
                    // A non-empty swhere replaces the whole clause verbatim and must start with
                    // WHERE; no parameters are attached for it.
                    sWhere = swhere;
                }
                // Pages with ROW_NUMBER, inserting PageSize and PageIndex into the text. For
                // PageSize 20 and PageIndex 3 the filter is RowNumber > 20*(3-1) = 40 and TOP 20
                // returns rows 41 to 60; PageIndex 1 gives rows 1 to 20. A null pageinfo throws
                // here and is caught, leaving the list empty.
                string sql = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                            pageinfo.PageSize, sFields, sOrder, sTable, sWhere, pageinfo.PageIndex);

                DbCommand objCmd = DbObject.GetSqlStringCommand(sql);
                // Attaches values only for the placeholders the built clause received, using the
                // same tests as above.
                if (string.IsNullOrEmpty(swhere) && entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.cDotOperCode))
                    {
                        DbObject.AddInParameter(objCmd, "@cDotOperCode", DbType.String, entity.cDotOperCode);
                    }
                    if (!string.IsNullOrEmpty(entity.clicense))
                    {
                        DbObject.AddInParameter(objCmd, "@clicense", DbType.String, entity.clicense);
                    }
                    if (!string.IsNullOrEmpty(entity.cOperDot))
                    {
                        DbObject.AddInParameter(objCmd, "@cOperDot", DbType.String, entity.cOperDot);
                    }
                }
                // The using block disposes the reader when the loop ends or when an exception
                // leaves it.
                using (IDataReader reader = DbObject.ExecuteReader(objCmd) as IDataReader)
                {
                    while (reader.Read())
                    {
                        Model.StowageML entitys = new Model.StowageML();
                        // Columns are mapped by name. Unlike getStowageDetail, this list does not
                        // read bArrival, bStart, bSto or cStoRemark, so those stay at their
                        // StowageML defaults in list results.
                        entitys.cDotOperCode = DbFieldHelper.GetString(reader, "cDotOperCode");
                        entitys.cPOrderCode = DbFieldHelper.GetString(reader, "cPOrderCode");
                        entitys.bOwn = DbFieldHelper.GetInt(reader, "bOwn");
                        entitys.bCarrier = DbFieldHelper.GetInt(reader, "bCarrier");
                        entitys.cDriver = DbFieldHelper.GetString(reader, "cDriver");
                        entitys.cOwnPhone = DbFieldHelper.GetString(reader, "cOwnPhone");
                        entitys.cCarrierName = DbFieldHelper.GetString(reader, "cCarrierName");
                        entitys.cCarrierMen = DbFieldHelper.GetString(reader, "cCarrierMen");
                        entitys.cCarrierPhone = DbFieldHelper.GetString(reader, "cCarrierPhone");
                        entitys.dStoDate = DbFieldHelper.GetDateTime(reader, "dStoDate");
                        entitys.cCarCode = DbFieldHelper.GetString(reader, "cCarCode");
                        entitys.clicense = DbFieldHelper.GetString(reader, "clicense");
                        entitys.cOperDot = DbFieldHelper.GetString(reader, "cOperDot");
                        entitys.dArrivalDate = DbFieldHelper.GetDateTime(reader, "dArrivalDate");
                        entitys.cStartBatch = DbFieldHelper.GetString(reader, "cStartBatch");
                        entitys.dStartDate = DbFieldHelper.GetDateTime(reader, "dStartDate");
                        entitys.cStoWorker = DbFieldHelper.GetString(reader, "cStoWorker");
                        entitys.cArrivalWorker = DbFieldHelper.GetString(reader, "cArrivalWorker");
                        entitys.cStartWorker = DbFieldHelper.GetString(reader, "cStartWorker");
                        entitys.cStartRemark = DbFieldHelper.GetString(reader, "cStartRemark");
                        entitys.cArrivalRemark = DbFieldHelper.GetString(reader, "cArrivalRemark");
                        entitys.cNextDot = DbFieldHelper.GetString(reader, "cNextDot");
                        entitys.dWeight = DbFieldHelper.GetDecimal(reader, "dWeight");
                        entitys.iArrivalNum = DbFieldHelper.GetInt(reader, "iArrivalNum");
                        entitys.dCube = DbFieldHelper.GetDecimal(reader, "dCube");
                        entityList.Add(entitys);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the list built so far is still returned.
                PublicExe.createErrorLog("货物配载 ", "获取货物配载分类列表 ", ex.Message);
            }
            return entityList;
        }

        /// <summary>
        /// 获取货物配载列表详情
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public Model.StowageML getStowageDetail(Model.StowageML entity, string swhere)
        {
            // Created before the query, so when no row matches the caller gets a blank StowageML
            // rather than null and must check its keys to tell the difference.
            Model.StowageML entitys = new Model.StowageML();
            try
            {
                string sFields = " *";
                string sTable = "Stowage";
                // Filters combine with 'and', and each non-empty key among cDotOperCode,
                // cPOrderCode and cOperDot narrows the match. With none set, the first row the
                // table yields is returned.
                string sWhere = " WHERE 1=1";
                if (string.IsNullOrEmpty(swhere))
                {
                    if (entity != null && !string.IsNullOrEmpty(entity.cDotOperCode))
                    {
                        sWhere += " and  cDotOperCode = @cDotOperCode ";
                    }
                    if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
                    {
                        sWhere += " and  cPOrderCode = @cPOrderCode ";
                    }
                    if (entity != null && !string.IsNullOrEmpty(entity.cOperDot))
                    {
                        sWhere += " and  cOperDot = @cOperDot ";
                    }
                }
                else
                {
                    // A non-empty swhere replaces the clause verbatim, with no parameters
                    // attached.
                    sWhere = swhere;
                }
                // TOP 1 has no ORDER BY, so when several rows match, which one comes back is not
                // defined. WITH (NOLOCK) reads without taking shared locks, so uncommitted changes
                // can be seen.
                string sql = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}",
                                      sFields, sTable, sWhere);

                DbCommand objCmd = DbObject.GetSqlStringCommand(sql);
                if (string.IsNullOrEmpty(swhere) && entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.cDotOperCode))
                    {
                        DbObject.AddInParameter(objCmd, "@cDotOperCode", DbType.String, entity.cDotOperCode);
                    }
                    if (!string.IsNullOrEmpty(entity.cPOrderCode))
                    {
                        DbObject.AddInParameter(objCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                    }
                    if (!string.IsNullOrEmpty(entity.cOperDot))
                    {
                        DbObject.AddInParameter(objCmd, "@cOperDot", DbType.String, entity.cOperDot);
                    }
                }
                using (IDataReader reader = DbObject.ExecuteReader(objCmd) as IDataReader)
                {
                    // Because of TOP 1 the loop body runs at most once, filling the pre-created
                    // entity in place.
                    while (reader.Read())
                    {

                        entitys.cDotOperCode = DbFieldHelper.GetString(reader, "cDotOperCode");
                        entitys.cPOrderCode = DbFieldHelper.GetString(reader, "cPOrderCode");
                        entitys.bOwn = DbFieldHelper.GetInt(reader, "bOwn");
                        entitys.bCarrier = DbFieldHelper.GetInt(reader, "bCarrier");
                        entitys.cDriver = DbFieldHelper.GetString(reader, "cDriver");
                        entitys.cOwnPhone = DbFieldHelper.GetString(reader, "cOwnPhone");
                        entitys.cCarrierName = DbFieldHelper.GetString(reader, "cCarrierName");
                        entitys.cCarrierMen = DbFieldHelper.GetString(reader, "cCarrierMen");
                        entitys.cCarrierPhone = DbFieldHelper.GetString(reader, "cCarrierPhone");
                        entitys.dStoDate = DbFieldHelper.GetDateTime(reader, "dStoDate");
                        entitys.cCarCode = DbFieldHelper.GetString(reader, "cCarCode");
                        entitys.clicense = DbFieldHelper.GetString(reader, "clicense");
                        entitys.cOperDot = DbFieldHelper.GetString(reader, "cOperDot");
                        entitys.dArrivalDate = DbFieldHelper.GetDateTime(reader, "dArrivalDate");
                        entitys.cStartBatch = DbFieldHelper.GetString(reader, "cStartBatch");
                        entitys.dStartDate = DbFieldHelper.GetDateTime(reader, "dStartDate");
                        entitys.cStoWorker = DbFieldHelper.GetString(reader, "cStoWorker");
                        entitys.cArrivalWorker = DbFieldHelper.GetString(reader, "cArrivalWorker");
                        entitys.cStartWorker = DbFieldHelper.GetString(reader, "cStartWorker");
                        entitys.cStartRemark = DbFieldHelper.GetString(reader, "cStartRemark");
                        entitys.cArrivalRemark = DbFieldHelper.GetString(reader, "cArrivalRemark");
                        entitys.cNextDot = DbFieldHelper.GetString(reader, "cNextDot");
                        entitys.dWeight = DbFieldHelper.GetDecimal(reader, "dWeight");
                        entitys.iArrivalNum = DbFieldHelper.GetInt(reader, "iArrivalNum");
                        entitys.dCube = DbFieldHelper.GetDecimal(reader, "dCube");
                        // These four fields are read here but not in getStowageList.
                        entitys.bArrival = DbFieldHelper.GetInt(reader, "bArrival");
                        entitys.bStart = DbFieldHelper.GetInt(reader, "bStart");
                        entitys.bSto = DbFieldHelper.GetInt(reader, "bSto");
                        entitys.cStoRemark = DbFieldHelper.GetString(reader, "cStoRemark");
                    }
                }
            }
            catch (Exception ex)
            {
                // After logging, the entity is returned in whatever state it reached, possibly
                // only partly filled.
                PublicExe.createErrorLog("货物配载 ", "获取货物配载 ", ex.Message);
            }
            return entitys;
        }


        /// <summary>
        /// 获取总数
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string where)
        {
            int iRet = 0;
            //根据条件获取总数

            string sql = string.Format("select COUNT(0) as counts from Stowage  {0}", where);
            // The where text is placed verbatim after the table name. It must start with WHERE or
            // be empty, and an empty value counts every row.
            var objCmd = DbObject.GetSqlStringCommand(sql);
            // There is no try/catch here, so database errors go to the caller instead of being
            // logged. COUNT always yields a number, so the conversion receives a value.
            iRet = System.Convert.ToInt32(DbObject.ExecuteScalar(objCmd));

            return iRet;
        }
        #endregion
    }
}
