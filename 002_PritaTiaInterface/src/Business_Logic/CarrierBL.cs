/*
 * Passes CarrierML create, update, delete, filtered paged list, detail and count calls to one
 * CarrierDA and returns exactly what it returns.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class CarrierBL
    {
        CarrierDA dataAcces = new CarrierDA("CubeConn");

        public bool CreateCarrier(CarrierML entity)
        {
            return dataAcces.CreateCarrier(entity);
        }

        public bool updateCarrier(CarrierML entity)
        {
            return dataAcces.updateCarrier(entity);
        }
        public bool DeleteCarrier(CarrierML entity)
        {
            return dataAcces.DeleteCarrier(entity);
        }

        /// <summary>
        /// The list call takes an entity, a where string and pageinfo, but the count call takes
        /// only the where string, so the where filter is the only input the two share.
        /// </summary>
        public List<CarrierML> getCarrierList(CarrierML entity,string where, PageInfo pageinfo)
        {
            return dataAcces.getCarrierList(entity, where, pageinfo);
        }

        public CarrierML getCarrierDetails(CarrierML entity)
        {
            return dataAcces.getCarrierDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
