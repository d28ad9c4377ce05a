/*
 * Hands every work-record operation to a WorkRecordsDA: create, update and delete by entity, a
 * paged list filtered by an entity, a single-record detail and a count over a where string, each
 * returning the data layer's result as is.
 */
using Data_access;
using Model;
using Model.Common;
using System.Collections.Generic;

namespace Business_Logic 
{
    public class WorkRecordsBL
    {
        /// <summary>
        /// Created with "CubeConn" for each WorkRecordsBL and shared by its methods.
        /// </summary>
        private WorkRecordsDA dataAcces = new WorkRecordsDA("CubeConn");
        public bool CreateWorkRecords(WorkRecordsML entity)
        {
            return dataAcces.CreateWorkRecords(entity);
        }
        public bool updateWorkRecords(WorkRecordsML entity)
        {
            return dataAcces.updateWorkRecords(entity);
        }
        public bool DeleteWorkRecords(WorkRecordsML entity)
        {
            return dataAcces.DeleteWorkRecords(entity);
        }
        public List<WorkRecordsML> getWorkRecordsList(WorkRecordsML entity, PageInfo pageinfo)
        {
            return dataAcces.getWorkRecordsList(entity,pageinfo);
        }
        public WorkRecordsML getWorkRecordsDetails(WorkRecordsML entity)
        {
            return dataAcces.getWorkRecordsDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
           
     }
}
