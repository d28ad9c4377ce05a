/*
 * Forwards repair records to a RepairDA created at construction: create, update and delete return
 * its bool untouched, and list calls pass PageInfo along so paging is handled entirely below this
 * class.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class RepairBL
    {
        Data_access.RepairDA dataAcces = new Data_access.RepairDA("CubeConn");
        public bool CreateRepair(RepairML entity)
        {
            return dataAcces.CreateRepair(entity);
        }
        public bool updateRepair(RepairML entity)
        {
            return dataAcces.updateRepair(entity);
        }
        public bool DeleteRepair(RepairML entity)
        {
            return dataAcces.DeleteRepair(entity);
        }
        public List<RepairML> getRepairList(RepairML entity, PageInfo pageinfo)
        {
            return dataAcces.getRepairList(entity, pageinfo);
        }
        /// <summary>
        /// Calls the data layer's getRepairDetail with the whole entity; which of its fields
        /// identify the record is decided there.
        /// </summary>
        public RepairML getRepairDetails(RepairML entity)
        {
            return dataAcces.getRepairDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

    }
}
