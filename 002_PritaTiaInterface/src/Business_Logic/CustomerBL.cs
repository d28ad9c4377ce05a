/*
 * Routes CustomerML create, update, delete, list, detail and count calls to a CustomerDA owned by
 * each CustomerBL instance. The data layer's values are returned without checks or conversion.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class CustomerBL
    {
        CustomerDA dataAcces = new CustomerDA("CubeConn");

        public bool CreateCustomer(CustomerML entity)
        {
            return dataAcces.CreateCustomer(entity);
        }

        public bool updateCustomer(CustomerML entity)
        {
            return dataAcces.updateCustomer(entity);
        }
        public bool DeleteCustomer(CustomerML entity)
        {
            return dataAcces.DeleteCustomer(entity);
        }

        /// <summary>
        /// The where string is passed alongside the entity and pageinfo exactly as received; the
        /// filtering and paging rules live in CustomerDA.
        /// </summary>
        public List<CustomerML> getCustomerList(CustomerML entity,string where, PageInfo pageinfo)
        {
            return dataAcces.getCustomerList(entity, where, pageinfo);
        }

        public CustomerML getCustomerDetails(CustomerML entity)
        {
            return dataAcces.getCustomerDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
