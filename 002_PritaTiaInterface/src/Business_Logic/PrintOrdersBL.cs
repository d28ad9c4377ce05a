/*
 * Forwards create, update, delete, list, detail and count calls for PrintOrdersML records to one
 * PrintOrdersDA. Delete takes a where string instead of an entity, and both the list and detail
 * calls also carry a where string.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class PrintOrdersBL
    {
        /// <summary>
        /// Each PrintOrdersBL instance builds its own data-access object from the "CubeConn" name.
        /// </summary>
        PrintOrdersDA dataAcces = new PrintOrdersDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreatePrintOrders(PrintOrdersML entity)
        {
            return dataAcces.CreatePrintOrders(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updatePrintOrders(PrintOrdersML entity)
        {
            return dataAcces.updatePrintOrders(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeletePrintOrders(string where)
        {
            // Which rows are removed depends entirely on the where text, which reaches the data
            // layer unchanged.
            return dataAcces.DeletePrintOrders(where);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<PrintOrdersML> getPrintOrdersList(PrintOrdersML entity,string where, PageInfo pageinfo)
        {
            // The entity, the where text and PageInfo are all forwarded as received.
            return dataAcces.getPrintOrdersList(entity,where, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public PrintOrdersML getPrintOrdersDetails(PrintOrdersML entity, string where)
        {
            // Unlike PrintOrderBL, where is required here.
            return dataAcces.getPrintOrdersDetail(entity,where);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
            
    }
}
