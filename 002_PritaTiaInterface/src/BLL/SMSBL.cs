/*
 * Hands SMS record operations to an SMSDA created with each SMSBL, returning its bool, list,
 * single record and count results exactly as received.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class SMSBL
    {
        Data_access.SMSDA dataAcces = new Data_access.SMSDA("CubeConn");
        public bool CreateSMS(SMSML entity)
        {
            return dataAcces.CreateSMS(entity);
        }
        public bool updateSMS(SMSML entity)
        {
            return dataAcces.updateSMS(entity);
        }
        public bool DeleteSMS(SMSML entity)
        {
            return dataAcces.DeleteSMS(entity);
        }
        /// <summary>
        /// There is no where parameter here, unlike getCounts, so the caller can steer the list
        /// only through entity and pageinfo.
        /// </summary>
        public List<SMSML> getSMSList(SMSML entity, PageInfo pageinfo)
        {
            return dataAcces.getSMSList(entity, pageinfo);
        }
        public SMSML getSMSDetails(SMSML entity)
        {
            return dataAcces.getSMSDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

    }
}
