/*
 * Passes create, update, delete, list, detail and count calls for HomeDeliveryML records to a
 * single HomeDeliveryDA. The list query takes an extra raw where string alongside the entity and
 * paging object, and every argument is forwarded unchanged.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class HomeDeliveryBL
    {
        /// <summary>
        /// Created per HomeDeliveryBL instance with the "CubeConn" name and shared by all six
        /// methods.
        /// </summary>
        HomeDeliveryDA dataAcces = new HomeDeliveryDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateHomeDelivery(HomeDeliveryML entity)
        {
            return dataAcces.CreateHomeDelivery(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateHomeDelivery(HomeDeliveryML entity)
        {
            return dataAcces.updateHomeDelivery(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteHomeDelivery(HomeDeliveryML entity)
        {
            return dataAcces.DeleteHomeDelivery(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<HomeDeliveryML> getHomeDeliveryList(HomeDeliveryML entity, string where, PageInfo pageinfo)
        {
            // The entity, the where text and PageInfo all go to the data layer exactly as
            // received.
            return dataAcces.getHomeDeliveryList(entity, where, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public HomeDeliveryML getHomeDeliveryDetails(HomeDeliveryML entity)
        {
            return dataAcces.getHomeDeliveryDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The count depends only on the where text.
            return dataAcces.getCounts(where);
        }
            
    }
}
