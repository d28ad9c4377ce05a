/*
 * Wraps Shipping_DA for shipping lists and record changes; each method forwards its input and
 * returns the data layer's value unchanged.
 */
using Model;
using Model.Common;
using System.Collections.Generic;

namespace Business_Logic
{
    public class ShippingBL
    {
        Data_access.Shipping_DA dataAcces = new Data_access.Shipping_DA("CubeConn");
        public List<Shipping_Model> GetShippingList(string where)
        {
            return dataAcces.GetShippingList(where);
        }
        public int SaveShipping(Shipping_Model entity)
        {
            return dataAcces.SaveShipping(entity);
        }
        /// <summary>
        /// Returns nothing, so callers cannot tell from this method whether the ID matched
        /// anything.
        /// </summary>
        public void DeleteShipping(int ID)
        {
            dataAcces.DeleteShipping(ID);
        }
        public int UpdateShipping(Shipping_Model entity)
        {
            return dataAcces.UpdateShipping(entity);
        }
      
       
    }
}
