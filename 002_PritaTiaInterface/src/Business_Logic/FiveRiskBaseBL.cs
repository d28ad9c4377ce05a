/*
 * Exposes create, update, delete, paged list, detail and count operations for FiveRiskBaseML
 * records. Every call is forwarded unchanged to one FiveRiskBaseDA, and its result or exception is
 * returned to the caller as it is.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class FiveRiskBaseBL
    {
        /// <summary>
        /// Created per FiveRiskBaseBL instance with the "CubeConn" name and shared by all six
        /// methods.
        /// </summary>
        FiveRiskBaseDA dataAcces = new FiveRiskBaseDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateFiveRiskBase(FiveRiskBaseML entity)
        {
            return dataAcces.CreateFiveRiskBase(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateFiveRiskBase(FiveRiskBaseML entity)
        {
            return dataAcces.updateFiveRiskBase(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteFiveRiskBase(FiveRiskBaseML entity)
        {
            return dataAcces.DeleteFiveRiskBase(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<FiveRiskBaseML> getFiveRiskBaseList(FiveRiskBaseML entity, PageInfo pageinfo)
        {
            // The entity and PageInfo are passed straight through; this layer does no paging of
            // its own.
            return dataAcces.getFiveRiskBaseList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public FiveRiskBaseML getFiveRiskBaseDetails(FiveRiskBaseML entity)
        {
            // Calls the data layer's getFiveRiskBaseDetail, which has a slightly different name
            // from this method.
            return dataAcces.getFiveRiskBaseDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The where string is forwarded unchanged.
            return dataAcces.getCounts(where);
        }
    }
}
