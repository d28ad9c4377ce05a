/*
 * Wraps a FiveRiskDA so callers can create, update, delete, list, fetch one and count FiveRiskML
 * records. Each method is a one-line pass-through that adds no checks, so return values and
 * exceptions come straight from the data layer.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class FiveRiskBL
    {
        /// <summary>
        /// One data-access object per FiveRiskBL instance, created with the "CubeConn" name.
        /// </summary>
        FiveRiskDA dataAcces = new FiveRiskDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateFiveRisk(FiveRiskML entity)
        {
            return dataAcces.CreateFiveRisk(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateFiveRisk(FiveRiskML entity)
        {
            return dataAcces.updateFiveRisk(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteFiveRisk(FiveRiskML entity)
        {
            return dataAcces.DeleteFiveRisk(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<FiveRiskML> getFiveRiskList(FiveRiskML entity, PageInfo pageinfo)
        {
            // Filtering and paging are both decided by the data layer from the entity and PageInfo
            // given here.
            return dataAcces.getFiveRiskList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public FiveRiskML getFiveRiskDetails(FiveRiskML entity)
        {
            return dataAcces.getFiveRiskDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The where text is forwarded without inspection.
            return dataAcces.getCounts(where);
        }
    }
}
