/*
 * Provides create, update, delete, paged list, detail and count operations for MultiColumnListML
 * records. Each call is passed straight to one MultiColumnListDA, and its result or exception is
 * returned as it is.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class MultiColumnListBL
    {
        /// <summary>
        /// Built per MultiColumnListBL instance with the "CubeConn" name and used by all six
        /// methods.
        /// </summary>
        MultiColumnListDA dataAcces = new MultiColumnListDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateMultiColumnList(MultiColumnListML entity)
        {
            return dataAcces.CreateMultiColumnList(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateMultiColumnList(MultiColumnListML entity)
        {
            return dataAcces.updateMultiColumnList(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteMultiColumnList(MultiColumnListML entity)
        {
            return dataAcces.DeleteMultiColumnList(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<MultiColumnListML> getMultiColumnListList(MultiColumnListML entity, PageInfo pageinfo)
        {
            // The entity and PageInfo reach the data layer as given.
            return dataAcces.getMultiColumnListList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public MultiColumnListML getMultiColumnListDetails(MultiColumnListML entity)
        {
            // Delegates to getMultiColumnListDetail, whose name differs slightly from this
            // method's.
            return dataAcces.getMultiColumnListDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The where string is forwarded without change.
            return dataAcces.getCounts(where);
        }
    }
}
