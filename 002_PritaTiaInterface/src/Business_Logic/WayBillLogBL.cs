/*
 * Forwards waybill log listing, saving, deleting by ID and updating to a WayBillLog_DA created
 * with "CubeConn". Save and update return the data layer's int unchanged, while delete returns
 * nothing.
 */
using Data_access;
using Model;
using System.Collections.Generic;

namespace Business_Logic 
{
    public class WayBillLogBL
    {
        private WayBillLog_DA dataAcces = new WayBillLog_DA("CubeConn");
        /// <summary>
        /// The where text is passed on as given.
        /// </summary>
        public List<WayBillLog_Model> GetWayBillLogList(string where)
        {
            return dataAcces.GetWayBillLogList(where);
        }
        public int SaveWayBillLog(WayBillLog_Model entity)
        {
            return dataAcces.SaveWayBillLog(entity);
        }
        public void DeleteWayBillLog(int ID)
        {
            dataAcces.DeleteWayBillLog(ID);
        }
        public int UpdateWayBillLog(WayBillLog_Model entity)
        {
            return dataAcces.UpdateWayBillLog(entity);
        }
    }
}
