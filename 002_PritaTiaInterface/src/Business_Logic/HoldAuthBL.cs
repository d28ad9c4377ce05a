/*
 * Forwards create, update, delete, paged list, detail and count requests for HoldAuthML records to
 * one HoldAuthDA. No logic is added, so results and exceptions come back exactly as the data layer
 * produces them.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class HoldAuthBL
    {
        /// <summary>
        /// One data-access object per HoldAuthBL instance, made with the "CubeConn" name and used
        /// by all six methods.
        /// </summary>
        HoldAuthDA dataAcces = new HoldAuthDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateHoldAuth(HoldAuthML entity)
        {
            return dataAcces.CreateHoldAuth(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateHoldAuth(HoldAuthML entity)
        {
            return dataAcces.updateHoldAuth(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteHoldAuth(HoldAuthML entity)
        {
            return dataAcces.DeleteHoldAuth(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<HoldAuthML> getHoldAuthList(HoldAuthML entity, PageInfo pageinfo)
        {
            // The entity and PageInfo reach the data layer as given.
            return dataAcces.getHoldAuthList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public HoldAuthML getHoldAuthDetails(HoldAuthML entity)
        {
            return dataAcces.getHoldAuthDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The where string is passed through without change.
            return dataAcces.getCounts(where);
        }
            
    }
}
