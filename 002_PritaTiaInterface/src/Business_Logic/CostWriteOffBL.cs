/*
 * Passes CostWriteOff_Model operations through to CostWriteOff_DA. It offers a where-filtered
 * list, save and update that return the data layer's int, and a delete by integer ID that returns
 * nothing.
 */
using System.Collections.Generic;
using Model;
using Data_access;

namespace Business_Logic
{
    public class CostWriteOffBL
    {
        CostWriteOff_DA dataAcces = new CostWriteOff_DA("CubeConn");

        public List<CostWriteOff_Model> GetCostWriteOffList(string where)
        {
            return dataAcces.GetCostWriteOffList(where);
        }

        public int SaveCostWriteOff(CostWriteOff_Model entity)
        {
            return dataAcces.SaveCostWriteOff(entity);
        }

        /// <summary>
        /// Returns nothing, so errors surface only as exceptions.
        /// </summary>
        public void DeleteCostWriteOff(int ID)
        {
            dataAcces.DeleteCostWriteOff(ID);
        }

        public int UpdateCostWriteOff(CostWriteOff_Model entity)
        {
            return dataAcces.UpdateCostWriteOff(entity);
        }
    }
}
