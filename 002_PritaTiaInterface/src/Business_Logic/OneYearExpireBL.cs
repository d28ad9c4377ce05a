/*
 * Passes create, update, delete, paged list, detail and count requests for OneYearExpireML records
 * to one OneYearExpireDA. No validation or error handling is added, so results and exceptions flow
 * back unchanged.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class OneYearExpireBL
    {
        /// <summary>
        /// Created per OneYearExpireBL instance from the "CubeConn" name and shared by all six
        /// methods.
        /// </summary>
        OneYearExpireDA dataAcces = new OneYearExpireDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateOneYearExpire(OneYearExpireML entity)
        {
            return dataAcces.CreateOneYearExpire(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateOneYearExpire(OneYearExpireML entity)
        {
            return dataAcces.updateOneYearExpire(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteOneYearExpire(OneYearExpireML entity)
        {
            return dataAcces.DeleteOneYearExpire(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<OneYearExpireML> getOneYearExpireList(OneYearExpireML entity, PageInfo pageinfo)
        {
            // The entity and PageInfo are forwarded as they are.
            return dataAcces.getOneYearExpireList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public OneYearExpireML getOneYearExpireDetails(OneYearExpireML entity)
        {
            // Calls getOneYearExpireDetail on the data layer; the names differ slightly.
            return dataAcces.getOneYearExpireDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The where string passes through untouched.
            return dataAcces.getCounts(where);
        }
            
    }
}
