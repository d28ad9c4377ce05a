/*
 * Routes BillProfitFillML create, update, delete, list, detail and count requests to a
 * BillProfitFillDA instance that this object owns. It adds no validation, caching or transactions
 * of its own.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class BillProfitFillBL
    {
        BillProfitFillDA dataAcces = new BillProfitFillDA("CubeConn");

        public bool CreateBillProfitFill(BillProfitFillML entity)
        {
            return dataAcces.CreateBillProfitFill(entity);
        }

        public bool updateBillProfitFill(BillProfitFillML entity)
        {
            return dataAcces.updateBillProfitFill(entity);
        }
        public bool DeleteBillProfitFill(BillProfitFillML entity)
        {
            return dataAcces.DeleteBillProfitFill(entity);
        }

        public List<BillProfitFillML> getBillProfitFillList(BillProfitFillML entity, PageInfo pageinfo)
        {
            return dataAcces.getBillProfitFillList(entity, pageinfo);
        }

        public BillProfitFillML getBillProfitFillDetails(BillProfitFillML entity)
        {
            return dataAcces.getBillProfitFillDetail(entity);
        }

        /// <summary>
        /// The where text is forwarded verbatim, so its syntax is defined by BillProfitFillDA, not
        /// by this class.
        /// </summary>
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
