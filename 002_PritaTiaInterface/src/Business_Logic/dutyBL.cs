/*
 * Forwards create, update, delete, list, detail and count calls for dutyML records to one dutyDA.
 * The list query carries a raw where string as well as the entity and paging object.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class dutyBL
    {
        /// <summary>
        /// Each dutyBL instance owns its own data-access object, made from the "CubeConn" name.
        /// </summary>
        dutyDA dataAcces = new dutyDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool Createduty(dutyML entity)
        {
            return dataAcces.Createduty(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateduty(dutyML entity)
        {
            return dataAcces.updateduty(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool Deleteduty(dutyML entity)
        {
            return dataAcces.Deleteduty(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<dutyML> getdutyList(dutyML entity, string where, PageInfo pageinfo)
        {
            // The entity, the extra where text and PageInfo all reach the data layer as received.
            return dataAcces.getdutyList(entity, where, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public dutyML getdutyDetails(dutyML entity)
        {
            // Calls getdutyDetail, whose name differs slightly from this method's.
            return dataAcces.getdutyDetail(entity);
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
