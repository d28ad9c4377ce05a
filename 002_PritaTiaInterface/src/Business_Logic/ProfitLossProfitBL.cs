/*
 * Forwards create, update, delete, paged list, detail and count calls for ProfitLossProfitML
 * records to one ProfitLossProfitDA. The detail lookup needs a where string alongside the entity,
 * and no method adds checks of its own.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class ProfitLossProfitBL
    {
        /// <summary>
        /// One data-access object per ProfitLossProfitBL instance, created with the "CubeConn" name
        /// and shared by all six methods.
        /// </summary>
        ProfitLossProfitDA dataAcces = new ProfitLossProfitDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateProfitLossProfit(ProfitLossProfitML entity)
        {
            return dataAcces.CreateProfitLossProfit(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateProfitLossProfit(ProfitLossProfitML entity)
        {
            return dataAcces.updateProfitLossProfit(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteProfitLossProfit(ProfitLossProfitML entity)
        {
            return dataAcces.DeleteProfitLossProfit(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<ProfitLossProfitML> getProfitLossProfitList(ProfitLossProfitML entity, PageInfo pageinfo)
        {
            // The entity and PageInfo reach the data layer unchanged.
            return dataAcces.getProfitLossProfitList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public ProfitLossProfitML getProfitLossProfitDetails(ProfitLossProfitML entity,string where)
        {
            // Both the entity and the required where text are passed through as given.
            return dataAcces.getProfitLossProfitDetail(entity,where);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The count uses only the where text.
            return dataAcces.getCounts(where);
        }
           
    }
}
