/*
 * Acts as a thin pass-through from callers to WageReadyDA for wage-ready records: each of its six
 * methods calls the matching data-access method with the same arguments and returns its result
 * untouched.
 */
using Data_access;
using Model;
using Model.Common;
using System.Collections.Generic;

namespace Business_Logic 
{
    public class WageReadyBL
    {
        /// <summary>
        /// Constructed with "CubeConn" alongside the BL and shared by all six methods.
        /// </summary>
        private WageReadyDA dataAcces = new WageReadyDA("CubeConn");
        public bool CreateWageReady(WageReadyML entity)
        {
            return dataAcces.CreateWageReady(entity);
        }
        public bool updateWageReady(WageReadyML entity)
        {
            return dataAcces.updateWageReady(entity);
        }
        public bool DeleteWageReady(WageReadyML entity)
        {
            return dataAcces.DeleteWageReady(entity);
        }
        public List<WageReadyML> getWageReadyList(WageReadyML entity, PageInfo pageinfo)
        {
            return dataAcces.getWageReadyList(entity,pageinfo);
        }
        /// <summary>
        /// Delegates to getWageReadyDetail, whose entity is returned as is.
        /// </summary>
        public WageReadyML getWageReadyDetails(WageReadyML entity)
        {
            return dataAcces.getWageReadyDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
           
     }
}
