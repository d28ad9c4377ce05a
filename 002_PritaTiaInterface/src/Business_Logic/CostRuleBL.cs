/*
 * Forwards CostRule_Model operations to CostRule_DA. It offers a list by where string, save and
 * update that return the data layer's int, and a delete by int ID with no result.
 */
using System.Collections.Generic;
using Model;
using Data_access;

namespace Business_Logic
{
    public class CostRuleBL
    {
        CostRule_DA dataAcces = new CostRule_DA("CubeConn");

        public List<CostRule_Model> GetCostRuleList(string where)
        {
            return dataAcces.GetCostRuleList(where);
        }

        public int SaveCostRule(CostRule_Model entity)
        {
            return dataAcces.SaveCostRule(entity);
        }

        /// <summary>
        /// Errors can reach the caller here only as exceptions.
        /// </summary>
        public void DeleteCostRule(int ID)
        {
            dataAcces.DeleteCostRule(ID);
        }

        public int UpdateCostRule(CostRule_Model entity)
        {
            return dataAcces.UpdateCostRule(entity);
        }
    }
}
