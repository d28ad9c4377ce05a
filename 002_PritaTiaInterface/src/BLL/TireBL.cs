/*
 * Forwards tire record operations to a TireDA created with each TireBL, returning the data layer's
 * bools, lists, records and counts unchanged.
 */
using Model;
using Model.Common;
using System.Collections.Generic;



namespace Business_Logic
{
    public class TireBL
    {
        Data_access.TireDA dataAcces = new Data_access.TireDA("CubeConn");
        public bool CreateTire(TireML entity)
        {
            return dataAcces.CreateTire(entity);
        }
        public bool updateTire(TireML entity)
        {
            return dataAcces.updateTire(entity);
        }
        public bool DeleteTire(TireML entity)
        {
            return dataAcces.DeleteTire(entity);
        }
        /// <summary>
        /// Entity, where and pageinfo go down together; combining them into a filter is left to the
        /// data layer.
        /// </summary>
        public List<TireML> getTireList(TireML entity, string where, PageInfo pageinfo)
        {
            return dataAcces.getTireList(entity, where, pageinfo);
        }
        public TireML getTireDetails(TireML entity)
        {
            return dataAcces.getTireDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
