/*
 * Connects voucherAppointCIML records to a voucherAppointCIDA created with each instance. Create,
 * update and delete return its bool, list and detail return its objects, and getCounts returns its
 * int, all passed through untouched.
 */
using Model;
using Model.Common;
using System.Collections.Generic;

namespace Business_Logic
{
    public class voucherAppointCIBL
    {
        Data_access.voucherAppointCIDA dataAcces = new Data_access.voucherAppointCIDA("CubeConn");
        public bool CreatevoucherAppointCI(voucherAppointCIML entity)
        {
            return dataAcces.CreatevoucherAppointCI(entity);
        }
        public bool updatevoucherAppointCI(voucherAppointCIML entity)
        {
            return dataAcces.updatevoucherAppointCI(entity);
        }
        public bool DeletevoucherAppointCI(voucherAppointCIML entity)
        {
            return dataAcces.DeletevoucherAppointCI(entity);
        }
        /// <summary>
        /// Paging is handed down in pageinfo and no where string is accepted, so the caller's only
        /// other lever on the list is entity.
        /// </summary>
        public List<voucherAppointCIML> getvoucherAppointCIList(voucherAppointCIML entity, PageInfo pageinfo)
        {
            return dataAcces.getvoucherAppointCIList(entity, pageinfo);
        }
        public voucherAppointCIML getvoucherAppointCIDetails(voucherAppointCIML entity)
        {
            return dataAcces.getvoucherAppointCIDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
     
    }
}
