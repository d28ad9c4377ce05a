/*
 * Passes VouchMendML records to a VouchMendDA created with each VouchMendBL. Create, update and
 * delete return its bool and reads return its objects, all forwarded without checks or exception
 * handling.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class VouchMendBL
    {
        Data_access.VouchMendDA dataAcces = new Data_access.VouchMendDA("CubeConn");
        public bool CreateVouchMend(VouchMendML entity)
        {
            return dataAcces.CreateVouchMend(entity);
        }
        public bool updateVouchMend(VouchMendML entity)
        {
            return dataAcces.updateVouchMend(entity);
        }
        public bool DeleteVouchMend(VouchMendML entity)
        {
            return dataAcces.DeleteVouchMend(entity);
        }
        public List<VouchMendML> getVouchMendList(VouchMendML entity, PageInfo pageinfo)
        {
            return dataAcces.getVouchMendList(entity, pageinfo);
        }
        /// <summary>
        /// Calls getVouchMendDetail with the whole entity and returns its result unchecked.
        /// </summary>
        public VouchMendML getVouchMendDetails(VouchMendML entity)
        {
            return dataAcces.getVouchMendDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
      
    }
}
