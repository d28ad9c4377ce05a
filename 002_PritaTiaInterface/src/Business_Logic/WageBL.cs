/*
 * Passes wage operations straight through to a WageDA owned by each WageBL instance. These cover
 * create, update, delete, paged listing, detail, counting and a per-person base-pay lookup.
 */
using Data_access;
using Model;
using Model.Common;
using System.Collections.Generic;

namespace Business_Logic 
{
    public class WageBL
    {
        /// <summary>
        /// Built with "CubeConn" when the BL is constructed.
        /// </summary>
        private WageDA dataAcces = new WageDA("CubeConn");
        public bool CreateWage(WageML entity)
        {
            return dataAcces.CreateWage(entity);
        }
        public bool updateWage(WageML entity)
        {
            return dataAcces.updateWage(entity);
        }
        public bool DeleteWage(WageML entity)
        {
            return dataAcces.DeleteWage(entity);
        }
        public List<WageML> getWageList(WageML entity, PageInfo pageinfo)
        {
            return dataAcces.getWageList(entity,pageinfo);
        }
        public WageML getWageDetails(WageML entity)
        {
            return dataAcces.getWageDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
        public decimal getMBasePay(string cPsnCode)
        {
            return dataAcces.getMBasePay(cPsnCode);
        }
        /// <summary>
        /// Runs whatever SQL text the caller supplies through the data-access object; the bool it
        /// returns is not checked here.
        /// </summary>
        public bool ExeSql(string sql)
        {
            return dataAcces.ExeSql(sql);
        }
           
     }
}
