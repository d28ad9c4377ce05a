/*
 * Wraps a WageGrantDA and forwards each wage-grant call to it without change: create, update,
 * delete, paged listing, detail lookup and row count. Results therefore come from the data-access
 * layer.
 */
using Data_access;
using Model;
using Model.Common;
using System.Collections.Generic;

namespace Business_Logic 
{
    public class WageGrantBL
    {
        /// <summary>
        /// One instance per WageGrantBL, created with "CubeConn" and used by every method.
        /// </summary>
        private WageGrantDA dataAcces = new WageGrantDA("CubeConn");
        public bool CreateWageGrant(WageGrantML entity)
        {
            return dataAcces.CreateWageGrant(entity);
        }
        public bool updateWageGrant(WageGrantML entity)
        {
            return dataAcces.updateWageGrant(entity);
        }
        public bool DeleteWageGrant(WageGrantML entity)
        {
            return dataAcces.DeleteWageGrant(entity);
        }
        public List<WageGrantML> getWageGrantList(WageGrantML entity, PageInfo pageinfo)
        {
            return dataAcces.getWageGrantList(entity,pageinfo);
        }
        public WageGrantML getWageGrantDetails(WageGrantML entity)
        {
            return dataAcces.getWageGrantDetail(entity);
        }
        /// <summary>
        /// The where string reaches the data-access count as given.
        /// </summary>
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
           
     }
}
