/*
 * Forwards stowage operations to a StowageDA created with each instance. These include revoking an
 * appointment or a start and reading the latest start date for an operator code. Inputs and
 * results pass through unchanged with no checks here.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class StowageBL
    {
        Data_access.StowageDA dataAcces = new Data_access.StowageDA("CubeConn");
        public bool CreateStowage(StowageML entity)
        {
            return dataAcces.CreateStowage(entity);
        }
        public bool updateStowage(StowageML entity)
        {
            return dataAcces.updateStowage(entity);
        }
        /// <summary>
        /// Delete and detail both take a where string alongside the entity, passed down as given.
        /// </summary>
        public bool DeleteStowage(StowageML entity, string where)
        {
            return dataAcces.DeleteStowage(entity,where);
        }
        public List<StowageML> getStowageList(StowageML entity, string where, PageInfo pageinfo)
        {
            return dataAcces.getStowageList(entity,where, pageinfo);
        }
        public StowageML getStowageDetails(StowageML entity, string where)
        {
            return dataAcces.getStowageDetail(entity,where);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
        public bool RevokeAppoint(StowageML entity)
        {
            return dataAcces.RevokeAppoint(entity);
        }
        public bool RevokeStart(StowageML entity)
        {
            return dataAcces.RevokeStart(entity);
        }
        /// <summary>
        /// The result comes back as a plain object, so callers must test and convert it themselves;
        /// its runtime type is set by the data layer.
        /// </summary>
        public object getStowageMaxStartDate(string cDotOperCode)
        {
            return dataAcces.getStowageMaxStartDate(cDotOperCode);
        }


    }
}
