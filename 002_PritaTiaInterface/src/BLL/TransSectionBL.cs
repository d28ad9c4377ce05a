/*
 * Passes transport section records to a TransSectionDA created with each TransSectionBL. Each
 * method is a single forwarding call returning the data layer's value, so exceptions from below
 * reach the caller directly.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class TransSectionBL
    {
        Data_access.TransSectionDA dataAcces = new Data_access.TransSectionDA("CubeConn");
        public bool CreateTransSection(TransSectionML entity)
        {
            return dataAcces.CreateTransSection(entity);
        }
        public bool updateTransSection(TransSectionML entity)
        {
            return dataAcces.updateTransSection(entity);
        }
        public bool DeleteTransSection(TransSectionML entity)
        {
            return dataAcces.DeleteTransSection(entity);
        }
        /// <summary>
        /// Accepts a where string besides the entity and pageinfo, while getTransSectionDetails
        /// takes only the entity.
        /// </summary>
        public List<TransSectionML> getTransSectionList(TransSectionML entity,string where, PageInfo pageinfo)
        {
            return dataAcces.getTransSectionList(entity,where, pageinfo);
        }
        public TransSectionML getTransSectionDetails(TransSectionML entity)
        {
            return dataAcces.getTransSectionDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
     
    }
}
