/*
 * A thin pass-through from BillDownCodeML operations to BillDownCodeDA: each public method makes
 * exactly one call on the dataAcces field and returns that value. Behaviour on missing rows or bad
 * input is therefore whatever the data layer does.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class BillDownCodeBL
    {
        BillDownCodeDA dataAcces = new BillDownCodeDA("CubeConn");

        public bool CreateBillDownCode(BillDownCodeML entity)
        {
            return dataAcces.CreateBillDownCode(entity);
        }

        public bool updateBillDownCode(BillDownCodeML entity)
        {
            return dataAcces.updateBillDownCode(entity);
        }
        public bool DeleteBillDownCode(BillDownCodeML entity)
        {
            return dataAcces.DeleteBillDownCode(entity);
        }

        public List<BillDownCodeML> getBillDownCodeList(BillDownCodeML entity, PageInfo pageinfo)
        {
            return dataAcces.getBillDownCodeList(entity, pageinfo);
        }

        /// <summary>
        /// Named getBillDownCodeDetails here, but it calls getBillDownCodeDetail on the data layer.
        /// </summary>
        public BillDownCodeML getBillDownCodeDetails(BillDownCodeML entity)
        {
            return dataAcces.getBillDownCodeDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
