/*
 * Exposes create, update, delete, paged list, detail and count operations for ColumnsetML. Each
 * one calls the matching ColumnsetDA method on a field set up per instance and adds no extra
 * logic.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class ColumnsetBL
    {
        ColumnsetDA dataAcces = new ColumnsetDA("CubeConn");

        public bool CreateColumnset(ColumnsetML entity)
        {
            return dataAcces.CreateColumnset(entity);
        }

        public bool updateColumnset(ColumnsetML entity)
        {
            return dataAcces.updateColumnset(entity);
        }
        public bool DeleteColumnset(ColumnsetML entity)
        {
            return dataAcces.DeleteColumnset(entity);
        }

        /// <summary>
        /// Only the entity and pageinfo drive this list call; it has no where parameter, although
        /// getCounts takes one.
        /// </summary>
        public List<ColumnsetML> getColumnsetList(ColumnsetML entity, PageInfo pageinfo)
        {
            return dataAcces.getColumnsetList(entity, pageinfo);
        }

        public ColumnsetML getColumnsetDetails(ColumnsetML entity)
        {
            return dataAcces.getColumnsetDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
