/*
 * Forwards SystemSet_Model list, save, update, delete and count calls to a SystemSet_DA created
 * with each instance, unchanged in both directions.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class SystemSetBL
    {
        Data_access.SystemSet_DA dataAcces = new Data_access.SystemSet_DA("CubeConn");
        public List<SystemSet_Model> GetSystemSetList(string where)
        {
            return dataAcces.GetSystemSetList(where);
        }
        public int SaveSystemSet(SystemSet_Model entity)
        {
            return dataAcces.SaveSystemSet(entity);
        }
        public void DeleteSystemSet(int ID)
        {
            dataAcces.DeleteSystemSet(ID);
        }
        public int UpdateSystemSet(SystemSet_Model entity)
        {
            return dataAcces.UpdateSystemSet(entity);
        }
        /// <summary>
        /// Counts by a where string forwarded verbatim; pass the same filter given to
        /// GetSystemSetList when the two must agree.
        /// </summary>
        public int GetCounts(string where)
        {
            return dataAcces.GetCounts(where);
        }
       
    }
}
