/*
 * Delegates cashTableML operations to cashTableDA. Unlike the other wrappers here, delete takes a
 * where string next to the entity, and getMm returns a decimal that the data layer computes from a
 * where string.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class cashTableBL
    {
        cashTableDA dataAcces = new cashTableDA("CubeConn");

        public bool CreatecashTable(cashTableML entity)
        {
            return dataAcces.CreatecashTable(entity);
        }

        public bool updatecashTable(cashTableML entity)
        {
            return dataAcces.updatecashTable(entity);
        }
        public bool DeletecashTable(cashTableML entity, string where)
        {
            // Both arguments reach DeletecashTable unchanged, so the where text is part of the
            // delete request that cashTableDA handles.
            return dataAcces.DeletecashTable(entity, where);
        }

        public List<cashTableML> getcashTableList(cashTableML entity,string where, PageInfo pageinfo)
        {
            return dataAcces.getcashTableList(entity, where, pageinfo);
        }

        public cashTableML getcashTableDetails(cashTableML entity)
        {
            return dataAcces.getcashTableDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

        public decimal getMm(string where)
        {
            return dataAcces.getMm(where);
        }
    }
}
