/*
 * Connects road toll records to a RoadTollDA built when this object is created, forwarding each
 * argument unchanged and returning the data layer's results without checks or exception handling.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class RoadTollBL
    {
        Data_access.RoadTollDA dataAcces = new Data_access.RoadTollDA("CubeConn");
        public bool CreateRoadToll(RoadTollML entity)
        {
            return dataAcces.CreateRoadToll(entity);
        }
        public bool updateRoadToll(RoadTollML entity)
        {
            return dataAcces.updateRoadToll(entity);
        }
        public bool DeleteRoadToll(RoadTollML entity)
        {
            return dataAcces.DeleteRoadToll(entity);
        }
        public List<RoadTollML> getRoadTollList(RoadTollML entity,string where,PageInfo pageinfo)
        {
            return dataAcces.getRoadTollList(entity, where, pageinfo);
        }
        public RoadTollML getRoadTollDetails(RoadTollML entity)
        {
            return dataAcces.getRoadTollDetail(entity);
        }
        /// <summary>
        /// Takes a where string but no entity, so any filter held only in the entity passed to
        /// getRoadTollList is not part of this count's input.
        /// </summary>
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

    }
}
