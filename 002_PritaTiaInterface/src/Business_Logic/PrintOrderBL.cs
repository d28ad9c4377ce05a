/*
 * Wraps a PrintOrderDA with the usual create, update, delete, list, detail and count calls, plus a
 * set of extra operations: single-field and state updates keyed by cPOrderCode, id lookup,
 * bad-debt and bill lists, a ready count per dot, transport revoke, end-dot lookup, and raw
 * statement execution. Every method forwards its arguments unchanged and returns the data layer's
 * result, so any checking has to happen in the caller or in the data layer.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class PrintOrderBL
    {
        /// <summary>
        /// Created per PrintOrderBL instance with the "CubeConn" name and shared by every method.
        /// </summary>
        PrintOrderDA dataAcces = new PrintOrderDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreatePrintOrder(PrintOrderML entity)
        {
            return dataAcces.CreatePrintOrder(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updatePrintOrder(PrintOrderML entity)
        {
            return dataAcces.updatePrintOrder(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeletePrintOrder(PrintOrderML entity)
        {
            return dataAcces.DeletePrintOrder(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<PrintOrderML> getPrintOrderList(PrintOrderML entity,string where, PageInfo pageinfo)
        {
            // The entity, the extra where text and PageInfo are forwarded together, unchanged.
            return dataAcces.getPrintOrderList(entity,where, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public PrintOrderML getPrintOrderDetails(PrintOrderML entity,string where="")
        {
            // where is optional; if it is omitted, the declared default goes to the data layer.
            return dataAcces.getPrintOrderDetail(entity,where);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }


        /// <summary>
        /// All three strings, the field name in pro, the new value in vvalue and the order code,
        /// are passed through without checks.
        /// </summary>
        public bool updatePro(string pro, string vvalue, string cPOrderCode)
        {
            return dataAcces.updatePro(pro, vvalue, cPOrderCode);
        }

        /// <summary>
        /// Forwards the voucher type and amount; the returned int comes straight from the data
        /// layer.
        /// </summary>
        public int getId(string cVouchType, int iAmount)
        {
            return dataAcces.getId(cVouchType, iAmount);
        }


        /// <summary>
        /// Takes only a where string and paging, with no entity.
        /// </summary>
        public List<PrintOrderML> getPOListForBadDebt(string where, PageInfo pageinfo)
        {
            return dataAcces.getPOListForBadDebt(where, pageinfo);
        }

        /// <summary>
        /// The dot string is the only input, and the count is returned as the data layer gives it.
        /// </summary>
        public int getReadyStoCounts(string dot)
        {
            return dataAcces.getReadyStoCounts(dot);
        }

        public bool RevokeTransport(PrintOrderML entity)
        {
            return dataAcces.RevokeTransport(entity);
        }

        /// <summary>
        /// Returns the string the data layer produces for the given order code.
        /// </summary>
        public string getcEndDot(string cPOrderCode)
        {
            return dataAcces.getcEndDot(cPOrderCode);
        }

        /// <summary>
        /// Takes no paging, only the swhere text.
        /// </summary>
        public List<PrintOrderML> getPrintOrderListForBill(string swhere)
        {
            return dataAcces.getPrintOrderListForBill(swhere);
        }

        /// <summary>
        /// type and typeValue are forwarded as plain ints; how they are read is up to the data
        /// layer.
        /// </summary>
        public bool updateState(string cPOrderCode,int type,int typeValue)
        {
            return dataAcces.updateState(cPOrderCode,type,typeValue);
        }


        /// <summary>
        /// Hands the given SQL text to the data layer's exeSql without inspecting it.
        /// </summary>
        public bool exeSql(string sql)
        {
            return dataAcces.exeSql(sql);
        }

    }
}
