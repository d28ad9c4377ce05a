/*
 * Forwards TaxStartPoML records to a TaxStartPoDA built with each instance: create, update and
 * delete return its bool, list and detail return its objects, and getCounts returns its int, all
 * unchanged.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class TaxStartPoBL
    {
        Data_access.TaxStartPoDA dataAcces = new Data_access.TaxStartPoDA("CubeConn");
        public bool CreateTaxStartPo(TaxStartPoML entity)
        {
            return dataAcces.CreateTaxStartPo(entity);
        }
        public bool updateTaxStartPo(TaxStartPoML entity)
        {
            return dataAcces.updateTaxStartPo(entity);
        }
        public bool DeleteTaxStartPo(TaxStartPoML entity)
        {
            return dataAcces.DeleteTaxStartPo(entity);
        }
        /// <summary>
        /// Paging goes entirely to the data layer through pageinfo; this class neither slices nor
        /// sorts the list.
        /// </summary>
        public List<TaxStartPoML> getTaxStartPoList(TaxStartPoML entity, PageInfo pageinfo)
        {
            return dataAcces.getTaxStartPoList(entity, pageinfo);
        }
        public TaxStartPoML getTaxStartPoDetails(TaxStartPoML entity)
        {
            return dataAcces.getTaxStartPoDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

    }
}
