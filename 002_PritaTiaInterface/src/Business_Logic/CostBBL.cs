/*
 * Wraps CostB_DA with a where-filtered list, save and update calls that return an int, and a
 * delete by integer ID that returns nothing, so callers get no result from a delete.
 */
using System.Collections.Generic;
using Model;
using Data_access;

namespace Business_Logic
{
    public class CostBBL
    {
        CostB_DA dataAcces = new CostB_DA("CubeConn");

        public List<CostB_Model> GetCostBList(string where)
        {
            return dataAcces.GetCostBList(where);
        }

        public int SaveCostB(CostB_Model entity)
        {
            return dataAcces.SaveCostB(entity);
        }

        public void DeleteCostB(int ID)
        {
            dataAcces.DeleteCostB(ID);
        }

        public int UpdateCostB(CostB_Model entity)
        {
            return dataAcces.UpdateCostB(entity);
        }
    }
}
