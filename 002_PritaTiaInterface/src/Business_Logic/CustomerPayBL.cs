/*
 * Forwards CustomerPayML persistence calls to one CustomerPayDA and returns its results unchanged.
 * Lists are filtered only through the entity and PageInfo, while counting uses a separate raw
 * where string.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class CustomerPayBL
    {
        CustomerPayDA dataAcces = new CustomerPayDA("CubeConn");

        public bool CreateCustomerPay(CustomerPayML entity)
        {
            return dataAcces.CreateCustomerPay(entity);
        }

        public bool updateCustomerPay(CustomerPayML entity)
        {
            return dataAcces.updateCustomerPay(entity);
        }
        public bool DeleteCustomerPay(CustomerPayML entity)
        {
            return dataAcces.DeleteCustomerPay(entity);
        }

        public List<CustomerPayML> getCustomerPayList(CustomerPayML entity, PageInfo pageinfo)
        {
            return dataAcces.getCustomerPayList(entity, pageinfo);
        }

        /// <summary>
        /// Calls getCustomerPayDetail on the data layer; whatever it yields when there is no match
        /// is returned as is.
        /// </summary>
        public CustomerPayML getCustomerPayDetails(CustomerPayML entity)
        {
            return dataAcces.getCustomerPayDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
