/*
 * Forwards write-off record listing, saving, updating and two kinds of deletion to a
 * WriteOffRecordDA created with "CubeConn".
 */
using Data_access;
using Model;
using System.Collections.Generic;

namespace Business_Logic 
{
    public class WriteOffRecordBL
    {
        private WriteOffRecordDA dataAcces = new WriteOffRecordDA("CubeConn");
        public List<WriteOffRecordML> GetWriteOffRecordList(string where)
        {
            return dataAcces.GetWriteOffRecordList(where);
        }
        public int SaveWriteOffRecord(WriteOffRecordML entity)
        {
            return dataAcces.SaveWriteOffRecord(entity);
        }
        /// <summary>
        /// Deletes by numeric ID and returns nothing to the caller.
        /// </summary>
        public void DeleteWriteOffRecord(int ID)
        {
            dataAcces.DeleteWriteOffRecord(ID);
        }
        public int UpdateWriteOffRecord(WriteOffRecordML entity)
        {
            return dataAcces.UpdateWriteOffRecord(entity);
        }
        /// <summary>
        /// Takes a where string instead of an ID and passes it on as given.
        /// </summary>
        public void DeleteWriteOffRecord_dd(string where)
        {
            dataAcces.DeleteWriteOffRecord_dd(where);
        }
    }
}
