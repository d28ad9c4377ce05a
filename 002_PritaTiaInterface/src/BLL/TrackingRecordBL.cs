/*
 * Wraps TrackingRecordDA for tracking record lists, counts, saves, updates and deletes; one data
 * object is created with each instance, and every call passes through untouched.
 */
using Model;
using Model.Common;
using System.Collections.Generic;

namespace Business_Logic
{
    public class TrackingRecordBL
    {
        Data_access.TrackingRecordDA dataAcces = new Data_access.TrackingRecordDA("CubeConn");
        public List<TrackingRecord_Model> GetTrackingRecordList(string where)
        {
            return dataAcces.GetTrackingRecordList(where);
        }
        public int SaveTrackingRecord(TrackingRecord_Model entity)
        {
            return dataAcces.SaveTrackingRecord(entity);
        }
        /// <summary>
        /// Deletion by ID returns nothing, so this layer reports no outcome to the caller.
        /// </summary>
        public void DeleteTrackingRecord(int ID)
        {
            dataAcces.DeleteTrackingRecord(ID);
        }
        public int UpdateTrackingRecord(TrackingRecord_Model entity)
        {
            return dataAcces.UpdateTrackingRecord(entity);
        }
        public int GetCounts(string where)
        {
            return dataAcces.GetCounts(where);
        }
       
    }
}
