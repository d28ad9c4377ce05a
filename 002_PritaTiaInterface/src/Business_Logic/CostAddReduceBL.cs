/*
 * A pass-through layer for CostAddReduceML records: it owns one CostAddReduceDA, and every method
 * returns that object's result for the same arguments. The boolean from create, update or delete
 * is therefore produced entirely by the data layer.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class CostAddReduceBL
    {
        CostAddReduceDA dataAcces = new CostAddReduceDA("CubeConn");

        public bool CreateCostAddReduce(CostAddReduceML entity)
        {
            return dataAcces.CreateCostAddReduce(entity);
        }

        public bool updateCostAddReduce(CostAddReduceML entity)
        {
            return dataAcces.updateCostAddReduce(entity);
        }
        public bool DeleteCostAddReduce(CostAddReduceML entity)
        {
            return dataAcces.DeleteCostAddReduce(entity);
        }

        public List<CostAddReduceML> getCostAddReduceList(CostAddReduceML entity, PageInfo pageinfo)
        {
            return dataAcces.getCostAddReduceList(entity, pageinfo);
        }

        /// <summary>
        /// The detail lookup is driven by whichever fields of the passed entity CostAddReduceDA
        /// reads.
        /// </summary>
        public CostAddReduceML getCostAddReduceDetails(CostAddReduceML entity)
        {
            return dataAcces.getCostAddReduceDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
