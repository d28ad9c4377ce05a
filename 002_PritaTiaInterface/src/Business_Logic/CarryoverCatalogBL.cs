/*
 * Acts as the business-layer face of CarryoverCatalogDA by owning one instance of it and
 * forwarding each CarryoverCatalogML operation to it. Validation and error handling are left to
 * that layer, and its exceptions reach the caller uncaught.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class CarryoverCatalogBL
    {
        CarryoverCatalogDA dataAcces = new CarryoverCatalogDA("CubeConn");

        public bool CreateCarryoverCatalog(CarryoverCatalogML entity)
        {
            return dataAcces.CreateCarryoverCatalog(entity);
        }

        public bool updateCarryoverCatalog(CarryoverCatalogML entity)
        {
            return dataAcces.updateCarryoverCatalog(entity);
        }
        public bool DeleteCarryoverCatalog(CarryoverCatalogML entity)
        {
            return dataAcces.DeleteCarryoverCatalog(entity);
        }

        /// <summary>
        /// The entity, where string and paging info are forwarded together without modification;
        /// the boolean create, update and delete results above likewise come straight from the data
        /// layer.
        /// </summary>
        public List<CarryoverCatalogML> getCarryoverCatalogList(CarryoverCatalogML entity,string where, PageInfo pageinfo)
        {
            return dataAcces.getCarryoverCatalogList(entity, where, pageinfo);
        }

        public CarryoverCatalogML getCarryoverCatalogDetails(CarryoverCatalogML entity)
        {
            return dataAcces.getCarryoverCatalogDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
