/*
 * Forwards create, update, delete, paged list, detail and count requests for MultiColumnDetailML
 * records to a single MultiColumnDetailDA. Each method is one line that adds no checks, so the
 * caller sees the data layer's results and exceptions unchanged.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class MultiColumnDetailBL
    {
        /// <summary>
        /// Each MultiColumnDetailBL instance gets its own data-access object, built from the
        /// "CubeConn" name.
        /// </summary>
        MultiColumnDetailDA dataAcces = new MultiColumnDetailDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateMultiColumnDetail(MultiColumnDetailML entity)
        {
            return dataAcces.CreateMultiColumnDetail(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateMultiColumnDetail(MultiColumnDetailML entity)
        {
            return dataAcces.updateMultiColumnDetail(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteMultiColumnDetail(MultiColumnDetailML entity)
        {
            return dataAcces.DeleteMultiColumnDetail(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<MultiColumnDetailML> getMultiColumnDetailList(MultiColumnDetailML entity, PageInfo pageinfo)
        {
            // Both the entity and the PageInfo are handed on unchanged.
            return dataAcces.getMultiColumnDetailList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public MultiColumnDetailML getMultiColumnDetailDetails(MultiColumnDetailML entity)
        {
            // Calls getMultiColumnDetailDetail on the data layer, whose name differs slightly from
            // this method's.
            return dataAcces.getMultiColumnDetailDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The count uses only the raw where text.
            return dataAcces.getCounts(where);
        }
    }
}
