/*
 * Has the same shape as CostRuleBL but works over CostRuleSub_DA and CostRuleSub_Model. It offers
 * a list by where string, save and update that return an int, and a void delete by integer ID, all
 * forwarded unchanged.
 */
using System.Collections.Generic;
using Model;
using Data_access;

namespace Business_Logic
{
    public class CostRuleSubBL
    {
        /// <summary>
        /// Built with "CubeConn" whenever a CostRuleSubBL is created.
        /// </summary>
        CostRuleSub_DA dataAcces = new CostRuleSub_DA("CubeConn");

        public List<CostRuleSub_Model> GetCostRuleSubList(string where)
        {
            return dataAcces.GetCostRuleSubList(where);
        }

        public int SaveCostRuleSub(CostRuleSub_Model entity)
        {
            return dataAcces.SaveCostRuleSub(entity);
        }

        public void DeleteCostRuleSub(int ID)
        {
            dataAcces.DeleteCostRuleSub(ID);
        }

        public int UpdateCostRuleSub(CostRuleSub_Model entity)
        {
            return dataAcces.UpdateCostRuleSub(entity);
        }
    }
}
