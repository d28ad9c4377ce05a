/*
 * Forwards ShippingMain_Model lists, saves, updates and deletes to a ShippingMain_DA created with
 * each instance, returning its results untouched.
 */
using Model;
using Model.Common;
using System.Collections.Generic;

namespace Business_Logic
{
    public class ShippingMainBL
    {
        Data_access.ShippingMain_DA dataAcces = new Data_access.ShippingMain_DA("CubeConn");
        public List<ShippingMain_Model> GetShippingMainList(string where)
        {
            return dataAcces.GetShippingMainList(where);
        }
        /// <summary>
        /// The int from saving is the data layer's value passed straight back; this class gives it
        /// no meaning of its own.
        /// </summary>
        public int SaveShippingMain(ShippingMain_Model entity)
        {
            return dataAcces.SaveShippingMain(entity);
        }
        public void DeleteShippingMain(int ID)
        {
            dataAcces.DeleteShippingMain(ID);
        }
        public int UpdateShippingMain(ShippingMain_Model entity)
        {
            return dataAcces.UpdateShippingMain(entity);
        }
      
       
    }
}
