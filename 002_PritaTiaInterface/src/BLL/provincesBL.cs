/*
 * Wraps provincesDA for province list, save, update and delete calls; the data object is created
 * with each instance, and everything is forwarded unchanged.
 */
using Model;
using Model.Common;
using System.Collections.Generic;

namespace Business_Logic
{
    public class provincesBL
    {
        Data_access.provincesDA dataAcces = new Data_access.provincesDA("CubeConn");
        public List<provincesML> GetprovincesList(string where)
        {
            return dataAcces.GetprovincesList(where);
        }
        public int Saveprovinces(provincesML entity)
        {
            return dataAcces.Saveprovinces(entity);
        }
        /// <summary>
        /// Deletes by numeric ID and returns nothing, so no outcome reaches the caller here.
        /// </summary>
        public void Deleteprovinces(int ID)
        {
            dataAcces.Deleteprovinces(ID);
        }
        public int Updateprovinces(provincesML entity)
        {
            return dataAcces.Updateprovinces(entity);
        }


    }


}
