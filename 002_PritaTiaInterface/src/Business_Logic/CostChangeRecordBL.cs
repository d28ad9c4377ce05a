/*
 * Delegates CostChangeRecordML list, save, update and delete to CostChangeRecordDA. Save and
 * update return its int, while delete takes an int ID and returns void.
 */
using System.Collections.Generic;
using Model;
using Data_access;

namespace Business_Logic
{
    public class CostChangeRecordBL
    {
        CostChangeRecordDA dataAcces = new CostChangeRecordDA("CubeConn");

        public List<CostChangeRecordML> GetCostChangeRecordList(string where)
        {
            return dataAcces.GetCostChangeRecordList(where);
        }

        public int SaveCostChangeRecord(CostChangeRecordML entity)
        {
            return dataAcces.SaveCostChangeRecord(entity);
        }

        /// <summary>
        /// Because there is no return value, an error can only surface as an exception.
        /// </summary>
        public void DeleteCostChangeRecord(int ID)
        {
            dataAcces.DeleteCostChangeRecord(ID);
        }

        public int UpdateCostChangeRecord(CostChangeRecordML entity)
        {
            return dataAcces.UpdateCostChangeRecord(entity);
        }
    }
}
