/*
 * Delegates CostSAML maintenance to CostSADA and adds two extras. ExeSql hands a caller-built
 * statement string to the data layer and returns its boolean. getDistinctCostSAList is a second
 * list query that takes the same entity, where and paging arguments as getCostSAList.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class CostSABL
    {
        CostSADA dataAcces = new CostSADA("CubeConn");

        public bool CreateCostSA(CostSAML entity)
        {
            return dataAcces.CreateCostSA(entity);
        }

        public bool updateCostSA(CostSAML entity)
        {
            return dataAcces.updateCostSA(entity);
        }
        public bool DeleteCostSA(CostSAML entity)
        {
            return dataAcces.DeleteCostSA(entity);
        }

        public List<CostSAML> getCostSAList(CostSAML entity,string where, PageInfo pageinfo)
        {
            return dataAcces.getCostSAList(entity, where, pageinfo);
        }

        public CostSAML getCostSADetails(CostSAML entity)
        {
            return dataAcces.getCostSADetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

        /// <summary>
        /// The sql text is forwarded untouched; this class neither builds nor inspects it.
        /// </summary>
        public bool ExeSql(string sql)
        {
            return dataAcces.ExeSql(sql);
        }

        public List<CostSAML> getDistinctCostSAList(CostSAML entity, string where, PageInfo pageinfo)
        {
            return dataAcces.getDistinctCostSAList(entity,where,pageinfo);
        }
    }
}
