/*
 * Sends supplier create, update, delete, list, detail and count requests to a SupplierDA made with
 * each instance, forwarding inputs and results as they are.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class SupplierBL
    {
        Data_access.SupplierDA dataAcces = new Data_access.SupplierDA("CubeConn");
        public bool CreateSupplier(SupplierML entity)
        {
            return dataAcces.CreateSupplier(entity);
        }
        public bool updateSupplier(SupplierML entity)
        {
            return dataAcces.updateSupplier(entity);
        }
        public bool DeleteSupplier(SupplierML entity)
        {
            return dataAcces.DeleteSupplier(entity);
        }
        /// <summary>
        /// The extra where string is forwarded next to the entity and pageinfo; this class does not
        /// combine or check them.
        /// </summary>
        public List<SupplierML> getSupplierList(SupplierML entity,string where,PageInfo pageinfo)
        {
            return dataAcces.getSupplierList(entity,where,pageinfo);
        }
        public SupplierML getSupplierDetails(SupplierML entity)
        {
            return dataAcces.getSupplierDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

    }
}
