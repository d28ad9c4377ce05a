/*
 * Gives callers create, update, delete, paged list, detail and count operations on DotsML records
 * by forwarding each call to a single DotsDA. Results and exceptions pass back without change.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class DotsBL
    {
        /// <summary>
        /// Built per DotsBL instance from the "CubeConn" name and shared by all six methods.
        /// </summary>
        DotsDA dataAcces = new DotsDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateDots(DotsML entity)
        {
            return dataAcces.CreateDots(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateDots(DotsML entity)
        {
            return dataAcces.updateDots(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteDots(DotsML entity)
        {
            return dataAcces.DeleteDots(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<DotsML> getDotsList(DotsML entity, PageInfo pageinfo)
        {
            // The PageInfo argument is forwarded as is; paging is handled entirely by the data
            // layer.
            return dataAcces.getDotsList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public DotsML getDotsDetails(DotsML entity)
        {
            return dataAcces.getDotsDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The where string is passed on unchanged.
            return dataAcces.getCounts(where);
        }
            
    }
}
