/*
 * Forwards create, update, delete, list, detail and count calls for OilCardML records to a single
 * OilCardDA. The list query carries a raw where string as well as the entity and paging object.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class OilCardBL
    {
        /// <summary>
        /// One data-access object per OilCardBL instance, created with the "CubeConn" name.
        /// </summary>
        OilCardDA dataAcces = new OilCardDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateOilCard(OilCardML entity)
        {
            return dataAcces.CreateOilCard(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateOilCard(OilCardML entity)
        {
            return dataAcces.updateOilCard(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteOilCard(OilCardML entity)
        {
            return dataAcces.DeleteOilCard(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<OilCardML> getOilCardList(OilCardML entity,string where, PageInfo pageinfo)
        {
            // The entity, the extra where text and PageInfo go to the data layer exactly as
            // received.
            return dataAcces.getOilCardList(entity,where, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public OilCardML getOilCardDetails(OilCardML entity)
        {
            return dataAcces.getOilCardDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The count depends only on the where text, not on any entity.
            return dataAcces.getCounts(where);
        }
            
    }
}
