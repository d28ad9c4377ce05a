/*
 * Reads and writes rows of the Transport table, keyed by cPOrderCode, as TransportML objects.
 * Inserts and updates go through the AddTransport and UpdateTransport stored procedures, which
 * receive only the properties that hold a non-default value. Deletes, paged lists, single-record
 * lookups and counts use SQL text. Every method except getCounts catches exceptions, logs them
 * through PublicExe.createErrorLog, and returns false, a list of whatever rows were read, or a
 * TransportML holding the values gathered so far. Each call builds its own command, so calls share
 * no state and need no order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using DataAccess.Common;
using Model;
using Model.Common;
namespace Data_access
{
    /// <summary>
    /// Column-to-property reads appear in both getTransportList and getTransportDetail. The
    /// optional parameter blocks appear in both CreateTransport and updateTransport. A new
    /// Transport column needs changes in each of these.
    /// </summary>
    public class TransportDA : BaseDataAccess
    {
        public TransportDA(string dbConnString)
            : base(dbConnString)
        {
        }
        /// <summary>
        /// Passes an empty string to the base constructor; which connection that gives is decided
        /// inside BaseDataAccess.
        /// </summary>
        public TransportDA()
            : base(string.Empty)
        {
        }
        /// <summary>
        /// 添加一条转运商
        /// </summary>
        /// <returns></returns>
        public bool CreateTransport(TransportML entity)
        {
            bool result = false;
            try
            {
                // A parameter is added only when its property differs from its default: null for
                // strings, DateTime.MinValue for dates, 0 for flags and amounts. An empty string
                // is still sent. A flag or amount of 0 is simply not passed to AddTransport.
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("AddTransport");
                if (entity.cPOrderCode != null)
                {
                    //订货单号
                    this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                }


                if (entity.cConsigneePhone != null)
                {
                    //转寄手机
                    this.DbObject.AddInParameter(dbCommand, "@cConsigneePhone", DbType.String, entity.cConsigneePhone);
                }

                if (entity.cVenCode != null)
                {
                    //转寄物流
                    this.DbObject.AddInParameter(dbCommand, "@cVenCode", DbType.String, entity.cVenCode);
                }

                // DateTime.MinValue is the "not set" marker for dates. A model whose date was
                // never assigned sends no date parameter.
                if (entity.dTransportDate != DateTime.MinValue)
                {
                    //转寄日期
                    this.DbObject.AddInParameter(dbCommand, "@dTransportDate", DbType.DateTime, entity.dTransportDate);
                }

                if (entity.cTransportWorker != null)
                {
                    //转寄员
                    this.DbObject.AddInParameter(dbCommand, "@cTransportWorker", DbType.String, entity.cTransportWorker);
                }

                if (entity.cTransportRemark !=null)
                {
                    //转寄备注
                    this.DbObject.AddInParameter(dbCommand, "@cTransportRemark", DbType.String, entity.cTransportRemark);
                }

                // A zero flag counts as not set and is left out. The same rule applies to
                // bTransportReturn, bTransportPay and bCollection below.
                if (entity.bTransport != 0)
                {
                    //已转寄
                    this.DbObject.AddInParameter(dbCommand, "@bTransport", DbType.Int32, entity.bTransport);
                }

                if (entity.cTransportNumber != null)
                {
                    //转寄单号
                    this.DbObject.AddInParameter(dbCommand, "@cTransportNumber", DbType.String, entity.cTransportNumber);
                }

                if (entity.bTransportReturn != 0)
                {
                    //退寄
                    this.DbObject.AddInParameter(dbCommand, "@bTransportReturn", DbType.Int32, entity.bTransportReturn);
                }

                if (entity.cTransportReturnCode != null)
                {
                    //退寄单号
                    this.DbObject.AddInParameter(dbCommand, "@cTransportReturnCode", DbType.String, entity.cTransportReturnCode);
                }

                if (entity.dTransportReturnDate != DateTime.MinValue)
                {
                    //退回日期
                    this.DbObject.AddInParameter(dbCommand, "@dTransportReturnDate", DbType.DateTime, entity.dTransportReturnDate);
                }

                if (entity.cTransportReturnWorker != null)
                {
                    //收货人
                    this.DbObject.AddInParameter(dbCommand, "@cTransportReturnWorker", DbType.String, entity.cTransportReturnWorker);
                }

                if (entity.cTransportReturnRemark != null)
                {
                    //退寄备注
                    this.DbObject.AddInParameter(dbCommand, "@cTransportReturnRemark", DbType.String, entity.cTransportReturnRemark);
                }

                if (entity.bTransportPay !=0)
                {
                    //转寄付款
                    this.DbObject.AddInParameter(dbCommand, "@bTransportPay", DbType.Int32, entity.bTransportPay);
                }

                if (entity.dTransportPayDate != DateTime.MinValue)
                {
                    //转寄付款日期
                    this.DbObject.AddInParameter(dbCommand, "@dTransportPayDate", DbType.DateTime, entity.dTransportPayDate);
                }

                if (entity.cTransportPayRemark != null)
                {
                    //付款备注
                    this.DbObject.AddInParameter(dbCommand, "@cTransportPayRemark", DbType.String, entity.cTransportPayRemark);
                }

                // A fee of 0 is treated like a missing fee and is not sent. The same holds for
                // mCollection.
                if (entity.mTransport != 0)
                {
                    //转寄费
                    this.DbObject.AddInParameter(dbCommand, "@mTransport", DbType.Decimal, entity.mTransport);
                }

                if (entity.cTransportDot != null)
                {
                    //转寄网点
                    this.DbObject.AddInParameter(dbCommand, "@cTransportDot", DbType.String, entity.cTransportDot);
                }

                if (entity.bCollection != 0)
                {
                    //代收款标志
                    this.DbObject.AddInParameter(dbCommand, "@bCollection", DbType.Int32, entity.bCollection);
                }

                if (entity.mCollection != 0)
                {
                    //代收款
                    this.DbObject.AddInParameter(dbCommand, "@mCollection", DbType.Decimal, entity.mCollection);
                }
                // true only when ExecuteReturnValue returns 0; any other value gives false.
                if (this.ExecuteReturnValue(dbCommand) == 0)
                    result = true;
                else
                    result = false;
            }
            catch (Exception ex)
            {
                // After logging, the method returns false, just as for a non-zero return.
                PublicExe.createErrorLog("转运商 ", "新增转运商 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 更新一条转运商
        /// </summary>
        /// <returns></returns>
        public bool updateTransport(TransportML entity)
        {
            bool result = false;
            try
            {
                // Uses the same optional-parameter rule as CreateTransport, with two differences.
                // bTransportPay is always sent, and the procedure can also receive mPaidTransport
                // and cTransortPayWorker.
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("UpdateTransport");
                if (entity.cPOrderCode != null)
                {
                    //订货单号
                    this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                }


                if (entity.cConsigneePhone != null)
                {
                    //转寄手机
                    this.DbObject.AddInParameter(dbCommand, "@cConsigneePhone", DbType.String, entity.cConsigneePhone);
                }

                if (entity.cVenCode != null)
                {
                    //转寄物流
                    this.DbObject.AddInParameter(dbCommand, "@cVenCode", DbType.String, entity.cVenCode);
                }

                if (entity.dTransportDate != DateTime.MinValue)
                {
                    //转寄日期
                    this.DbObject.AddInParameter(dbCommand, "@dTransportDate", DbType.DateTime, entity.dTransportDate);
                }

                if (entity.cTransportWorker != null)
                {
                    //转寄员
                    this.DbObject.AddInParameter(dbCommand, "@cTransportWorker", DbType.String, entity.cTransportWorker);
                }

                if (entity.cTransportRemark != null)
                {
                    //转寄备注
                    this.DbObject.AddInParameter(dbCommand, "@cTransportRemark", DbType.String, entity.cTransportRemark);
                }

                if (entity.bTransport != 0)
                {
                    //已转寄
                    this.DbObject.AddInParameter(dbCommand, "@bTransport", DbType.Int32, entity.bTransport);
                }

                if (entity.cTransportNumber != null)
                {
                    //转寄单号
                    this.DbObject.AddInParameter(dbCommand, "@cTransportNumber", DbType.String, entity.cTransportNumber);
                }

                if (entity.bTransportReturn != 0)
                {
                    //退寄
                    this.DbObject.AddInParameter(dbCommand, "@bTransportReturn", DbType.Int32, entity.bTransportReturn);
                }

                if (entity.cTransportReturnCode != null)
                {
                    //退寄单号
                    this.DbObject.AddInParameter(dbCommand, "@cTransportReturnCode", DbType.String, entity.cTransportReturnCode);
                }

                if (entity.dTransportReturnDate != DateTime.MinValue)
                {
                    //退回日期
                    this.DbObject.AddInParameter(dbCommand, "@dTransportReturnDate", DbType.DateTime, entity.dTransportReturnDate);
                }

                if (entity.cTransportReturnWorker != null)
                {
                    //收货人
                    this.DbObject.AddInParameter(dbCommand, "@cTransportReturnWorker", DbType.String, entity.cTransportReturnWorker);
                }

                if (entity.cTransportReturnRemark != null)
                {
                    //退寄备注
                    this.DbObject.AddInParameter(dbCommand, "@cTransportReturnRemark", DbType.String, entity.cTransportReturnRemark);
                }
                //转寄付款
                this.DbObject.AddInParameter(dbCommand, "@bTransportPay", DbType.Int32, entity.bTransportPay);
                // bTransportPay, added just above, is the only parameter sent unconditionally. It
                // can therefore be set to 0 here, unlike the other flags.
                if (entity.dTransportPayDate != DateTime.MinValue)
                {
                    //转寄付款日期
                    this.DbObject.AddInParameter(dbCommand, "@dTransportPayDate", DbType.DateTime, entity.dTransportPayDate);
                }

                if (entity.cTransportPayRemark != null)
                {
                    //付款备注
                    this.DbObject.AddInParameter(dbCommand, "@cTransportPayRemark", DbType.String, entity.cTransportPayRemark);
                }

                // A fee of 0 is left out here too, so this call does not pass a zero fee to
                // UpdateTransport.
                if (entity.mTransport != 0)
                {
                    //转寄费
                    this.DbObject.AddInParameter(dbCommand, "@mTransport", DbType.Decimal, entity.mTransport);
                }

                if (entity.cTransportDot != null)
                {
                    //转寄网点
                    this.DbObject.AddInParameter(dbCommand, "@cTransportDot", DbType.String, entity.cTransportDot);
                }

                if (entity.bCollection != 0)
                {
                    //代收款标志
                    this.DbObject.AddInParameter(dbCommand, "@bCollection", DbType.Int32, entity.bCollection);
                }

                if (entity.mCollection != 0)
                {
                    //代收款
                    this.DbObject.AddInParameter(dbCommand, "@mCollection", DbType.Decimal, entity.mCollection);
                }
                //付款金额
                if (entity.mPaidTransport!=0)
                {
                    // mPaidTransport is sent only by this method; CreateTransport has no such
                    // parameter.
                    this.DbObject.AddInParameter(dbCommand, "@mPaidTransport", DbType.Decimal, entity.mPaidTransport);
                }
                //付款人员
                if (entity.cTransortPayWorker !=null)
                {
                    // The property and parameter name cTransortPayWorker is spelled as it stands
                    // and must match the procedure's parameter.
                    this.DbObject.AddInParameter(dbCommand, "@cTransortPayWorker", DbType.String, entity.cTransortPayWorker);
                }
                // true only when ExecuteReturnValue returns 0; any other value gives false.
                if (this.ExecuteReturnValue(dbCommand) == 0)
                    result = true;
                else
                    result = false;
            }
            catch (Exception ex)
            {
                // After logging, the method returns false.
                PublicExe.createErrorLog("转运商 ", "修改转运商 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 删除转运商
        /// </summary>
        /// <returns></returns>
        public bool DeleteTransport(TransportML entity)
        {
            bool result = false;
            try
            {
                // Every row with this order code is removed, not just one. The other properties of
                // entity are ignored.
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand("delete from Transport where cPOrderCode=@cPOrderCode");

                this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);

                // true only when ExecuteReturnValue returns 0; any other value gives false.
                if (this.ExecuteReturnValue(dbCommand) == 0)
                    result = true;
                else
                    result = false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("转运商 ", "删除转运商 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 获得转运商分类列表
        /// </summary>
        /// <returns></returns>
        public List<TransportML> getTransportList(TransportML entity, string swhere, PageInfo pageinfo)
        {
            // Stays empty if nothing matches or the query fails before the first row is read.
            List<TransportML> list = new List<TransportML>();
            try
            {
                string selectColumns = "*";
                string tables = "Transport";
                string whereClause = "";
                // Page boundaries depend on this sort. Rows are numbered in cPOrderCode order
                // before a page is cut out.
                string sortClause = "cPOrderCode";
                bool hasOrderCode = false;

                // The method works in two modes. With no swhere, the filter is built from
                // entity.cPOrderCode. With a swhere, that text replaces the clause entirely.
                if (string.IsNullOrEmpty(swhere))
                {
                    whereClause = " WHERE 1=1 ";
                    if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
                    {
                        // hasOrderCode records that the placeholder is in the SQL, so the
                        // parameter is added later only in that case.
                        whereClause += " and  cPOrderCode = @cPOrderCode ";
                        hasOrderCode = true;
                    }
                }
                else
                {
                    // swhere is used verbatim, so it must include the WHERE keyword. entity is
                    // then ignored, even if it carries a cPOrderCode.
                    whereClause = swhere;
                }

                // Paging keeps rows after PageSize*(PageIndex-1) and takes the first PageSize of
                // them. For example, PageSize 20 and PageIndex 3 give RowNumber > 40, so rows 41
                // to 60 are returned. PageIndex 1 gives RowNumber > 0, the first page.
                string sql = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber"
                    , pageinfo.PageSize, selectColumns, sortClause, tables, whereClause, pageinfo.PageIndex);

                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sql);
                // Adding this parameter when the SQL has no @cPOrderCode placeholder would not be
                // needed. Leaving it out when the placeholder exists would make the query fail.
                if (hasOrderCode)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                }

                using (IDataReader dr = this.DbObject.ExecuteReader(dbCommand))
                {
                    while (dr.Read())
                    {
                        TransportML m = new TransportML();


                        m.cPOrderCode = DbFieldHelper.GetString(dr, "cPOrderCode");
                        m.cConsigneePhone = DbFieldHelper.GetString(dr, "cConsigneePhone");
                        m.cVenCode = DbFieldHelper.GetString(dr, "cVenCode");
                        m.dTransportDate = DbFieldHelper.GetDateTime(dr, "dTransportDate");
                        m.cTransportWorker = DbFieldHelper.GetString(dr, "cTransportWorker");
                        m.cTransportRemark = DbFieldHelper.GetString(dr, "cTransportRemark");
                        m.bTransport = DbFieldHelper.GetInt(dr, "bTransport");
                        m.cTransportNumber = DbFieldHelper.GetString(dr, "cTransportNumber");
                        m.bTransportReturn = DbFieldHelper.GetInt(dr, "bTransportReturn");
                        m.cTransportReturnCode = DbFieldHelper.GetString(dr, "cTransportReturnCode");
                        m.dTransportReturnDate = DbFieldHelper.GetDateTime(dr, "dTransportReturnDate");
                        m.cTransportReturnWorker = DbFieldHelper.GetString(dr, "cTransportReturnWorker");
                        m.cTransportReturnRemark = DbFieldHelper.GetString(dr, "cTransportReturnRemark");
                        m.bTransportPay = DbFieldHelper.GetInt(dr, "bTransportPay");
                        m.dTransportPayDate = DbFieldHelper.GetDateTime(dr, "dTransportPayDate");
                        m.cTransportPayRemark = DbFieldHelper.GetString(dr, "cTransportPayRemark");
                        m.mTransport = DbFieldHelper.GetDecimal(dr, "mTransport");
                        // mPaidTransport is read back here, so values written by updateTransport
                        // appear in the list.
                        m.mPaidTransport = DbFieldHelper.GetDecimal(dr, "mPaidTransport");
                        m.cTransportDot = DbFieldHelper.GetString(dr, "cTransportDot");
                        m.bCollection = DbFieldHelper.GetInt(dr, "bCollection");
                        m.mCollection = DbFieldHelper.GetDecimal(dr, "mCollection");
                        list.Add(m);
                    }
                }
            }
            catch (Exception ex)
            {
                // A null pageinfo or a failing query ends up here. Rows already added before the
                // failure stay in the returned list.
                PublicExe.createErrorLog("转运商 ", "获取转运商分类列表 ", ex.Message);
            }

            return list;
        }

        /// <summary>
        /// 获取转运商所有记录 
        /// </summary>
        /// <returns></returns>
        public TransportML getTransportDetail(TransportML entity)
        {
            // The model is created before the query, so it is returned with default values when no
            // row matches or an error occurs.
            TransportML m = new TransportML();
            try
            {
                string selectColumns = " *";
                string tables = "Transport";
                string whereClause = " WHERE 1=1";

                // Without an order code, WHERE 1=1 matches the whole table. TOP 1 with no ORDER BY
                // then yields whichever row SQL Server returns first.
                if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
                {
                    whereClause += " and  cPOrderCode = @cPOrderCode ";
                }

                // WITH (NOLOCK) reads without taking shared locks, so the row may include changes
                // from transactions that are not yet committed.
                string sql = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", selectColumns, tables, whereClause);

                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sql);
                // Uses the same test as when building the clause, so the parameter is present
                // exactly when the placeholder is.
                if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                }
                using (IDataReader dr = this.DbObject.ExecuteReader(dbCommand))
                {
                    // TOP 1 limits the result to one row, so this loop runs at most once.
                    while (dr.Read())
                    {
                        m.cPOrderCode = DbFieldHelper.GetString(dr, "cPOrderCode");
                        m.cConsigneePhone = DbFieldHelper.GetString(dr, "cConsigneePhone");
                        m.cVenCode = DbFieldHelper.GetString(dr, "cVenCode");
                        m.dTransportDate = DbFieldHelper.GetDateTime(dr, "dTransportDate");
                        m.cTransportWorker = DbFieldHelper.GetString(dr, "cTransportWorker");
                        m.cTransportRemark = DbFieldHelper.GetString(dr, "cTransportRemark");
                        m.bTransport = DbFieldHelper.GetInt(dr, "bTransport");
                        m.cTransportNumber = DbFieldHelper.GetString(dr, "cTransportNumber");
                        m.bTransportReturn = DbFieldHelper.GetInt(dr, "bTransportReturn");
                        m.cTransportReturnCode = DbFieldHelper.GetString(dr, "cTransportReturnCode");
                        m.dTransportReturnDate = DbFieldHelper.GetDateTime(dr, "dTransportReturnDate");
                        m.cTransportReturnWorker = DbFieldHelper.GetString(dr, "cTransportReturnWorker");
                        m.cTransportReturnRemark = DbFieldHelper.GetString(dr, "cTransportReturnRemark");
                        m.bTransportPay = DbFieldHelper.GetInt(dr, "bTransportPay");
                        m.dTransportPayDate = DbFieldHelper.GetDateTime(dr, "dTransportPayDate");
                        m.cTransportPayRemark = DbFieldHelper.GetString(dr, "cTransportPayRemark");
                        m.mTransport = DbFieldHelper.GetDecimal(dr, "mTransport");
                        m.mPaidTransport = DbFieldHelper.GetDecimal(dr, "mPaidTransport");
                        m.cTransportDot = DbFieldHelper.GetString(dr, "cTransportDot");
                        m.bCollection = DbFieldHelper.GetInt(dr, "bCollection");
                        m.mCollection = DbFieldHelper.GetDecimal(dr, "mCollection");
                        
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("转运商 ", "获取转运商 ", ex.Message);
            }

            return m;
        }
        /// <summary>
        /// The where text follows the same rule as the Transfer counts. Unlike the other methods
        /// here, this one has no try block, so database errors propagate to the caller.
        /// </summary>
        public int getCounts( string where)
        {
            int count = 0;
            string sql = string.Format(@"select COUNT(0) as counts from Transport  {0}", where);



            DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sql);

            // COUNT(0) counts every matching row, the same as COUNT(*). The scalar is converted to
            // int.
            count = Convert.ToInt32(this.DbObject.ExecuteScalar(dbCommand));

            return count;
        }
    }
}
