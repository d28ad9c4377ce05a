/*
 * A pass-through for cfitemClassML: create, update, delete, paged list, detail and count each call
 * the matching cfitemClassDA method once and return its value, with no validation added.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class cfitemClassBL
    {
        cfitemClassDA dataAcces = new cfitemClassDA("CubeConn");

        public bool CreatecfitemClass(cfitemClassML entity)
        {
            return dataAcces.CreatecfitemClass(entity);
        }

        public bool updatecfitemClass(cfitemClassML entity)
        {
            return dataAcces.updatecfitemClass(entity);
        }
        public bool DeletecfitemClass(cfitemClassML entity)
        {
            return dataAcces.DeletecfitemClass(entity);
        }

        public List<cfitemClassML> getcfitemClassList(cfitemClassML entity, PageInfo pageinfo)
        {
            // Listing takes no where string and only getCounts accepts one, so a page and its
            // total are not filtered through the same argument.
            return dataAcces.getcfitemClassList(entity, pageinfo);
        }

        public cfitemClassML getcfitemClassDetails(cfitemClassML entity)
        {
            return dataAcces.getcfitemClassDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
