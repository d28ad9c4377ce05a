/*
 * Exposes AutoRecommendML persistence by delegating every call to one AutoRecommendDA created when
 * the object is built. Results and exceptions from that layer reach the caller without being
 * caught or changed.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class AutoRecommendBL
    {
        AutoRecommendDA dataAcces = new AutoRecommendDA("CubeConn");

        public bool CreateAutoRecommend(AutoRecommendML entity)
        {
            return dataAcces.CreateAutoRecommend(entity);
        }

        public bool updateAutoRecommend(AutoRecommendML entity)
        {
            return dataAcces.updateAutoRecommend(entity);
        }
        public bool DeleteAutoRecommend(AutoRecommendML entity)
        {
            return dataAcces.DeleteAutoRecommend(entity);
        }

        /// <summary>
        /// Takes both an entity and a where string, whereas getCounts below takes only the where
        /// string, so a total from getCounts cannot reflect the entity.
        /// </summary>
        public List<AutoRecommendML> getAutoRecommendList(AutoRecommendML entity, string where, PageInfo pageinfo)
        {
            return dataAcces.getAutoRecommendList(entity, where, pageinfo);
        }

        public AutoRecommendML getAutoRecommendDetails(AutoRecommendML entity)
        {
            return dataAcces.getAutoRecommendDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
