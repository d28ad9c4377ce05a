/*
 * Passes create, update, delete, paged list, detail and count requests for DigestSetML records
 * straight to one DigestSetDA. No validation, caching or error handling is added, so any exception
 * thrown by the data layer reaches the caller unchanged.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class DigestSetBL
    {
        /// <summary>
        /// Created once per DigestSetBL instance with the "CubeConn" name; all six methods use this
        /// same object.
        /// </summary>
        DigestSetDA dataAcces = new DigestSetDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateDigestSet(DigestSetML entity)
        {
            return dataAcces.CreateDigestSet(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateDigestSet(DigestSetML entity)
        {
            return dataAcces.updateDigestSet(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteDigestSet(DigestSetML entity)
        {
            return dataAcces.DeleteDigestSet(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<DigestSetML> getDigestSetList(DigestSetML entity, PageInfo pageinfo)
        {
            // Both the filter entity and the PageInfo object are handed to the data layer as they
            // are.
            return dataAcces.getDigestSetList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public DigestSetML getDigestSetDetails(DigestSetML entity)
        {
            return dataAcces.getDigestSetDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The where text reaches the data layer untouched, so whatever the caller puts in it
            // is used as given.
            return dataAcces.getCounts(where);
        }
            
    }
}
