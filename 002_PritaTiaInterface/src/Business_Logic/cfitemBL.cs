/*
 * Forwards cfitemML operations to cfitemDA and offers two list forms. getcfitemList returns
 * cfitemML with a where filter, while getcfitemPlusList returns cfitemPlusML rows based on the
 * entity and paging alone.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class cfitemBL
    {
        cfitemDA dataAcces = new cfitemDA("CubeConn");

        public bool Createcfitem(cfitemML entity)
        {
            return dataAcces.Createcfitem(entity);
        }

        public bool updatecfitem(cfitemML entity)
        {
            return dataAcces.updatecfitem(entity);
        }
        public bool Deletecfitem(cfitemML entity)
        {
            return dataAcces.Deletecfitem(entity);
        }

        public List<cfitemML> getcfitemList(cfitemML entity,string where, PageInfo pageinfo)
        {
            return dataAcces.getcfitemList(entity, where, pageinfo);
        }

        public List<cfitemPlusML> getcfitemPlusList(cfitemML entity, PageInfo pageinfo)
        {
            // Takes a cfitemML as its filter but yields cfitemPlusML, so callers receive a
            // different element type than the plain list returns.
            return dataAcces.getcfitemPlusList(entity,pageinfo);
        }

        public cfitemML getcfitemDetails(cfitemML entity)
        {
            return dataAcces.getcfitemDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
