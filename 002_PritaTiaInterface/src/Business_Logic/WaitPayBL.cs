/*
 * Relays wait-pay record operations to a single WaitPayDA per instance. Create, update and delete
 * return the data layer's bool, the list takes a filter entity plus PageInfo, and the count takes
 * a raw where string.
 */
using Data_access;
using Model;
using Model.Common;
using System.Collections.Generic;

namespace Business_Logic 
{
    public class WaitPayBL
    {
        /// <summary>
        /// Made with "CubeConn" at construction.
        /// </summary>
        private WaitPayDA dataAcces = new WaitPayDA("CubeConn");
        public bool CreateWaitPay(WaitPayML entity)
        {
            return dataAcces.CreateWaitPay(entity);
        }
        public bool updateWaitPay(WaitPayML entity)
        {
            return dataAcces.updateWaitPay(entity);
        }
        public bool DeleteWaitPay(WaitPayML entity)
        {
            return dataAcces.DeleteWaitPay(entity);
        }
        /// <summary>
        /// PageInfo is handed on unchanged to the data-access list call.
        /// </summary>
        public List<WaitPayML> getWaitPayList(WaitPayML entity, PageInfo pageinfo)
        {
            return dataAcces.getWaitPayList(entity,pageinfo);
        }
        public WaitPayML getWaitPayDetails(WaitPayML entity)
        {
            return dataAcces.getWaitPayDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
           
     }
}
