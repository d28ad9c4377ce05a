/*
 * Passes bankML create, update, delete, paged list, detail and count requests to a bankDA created
 * per instance and returns the results unchanged. Exceptions from the data layer are not caught.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class bankBL
    {
        bankDA dataAcces = new bankDA("CubeConn");

        public bool Createbank(bankML entity)
        {
            return dataAcces.Createbank(entity);
        }

        public bool updatebank(bankML entity)
        {
            return dataAcces.updatebank(entity);
        }
        public bool Deletebank(bankML entity)
        {
            return dataAcces.Deletebank(entity);
        }

        /// <summary>
        /// This list call has no where parameter, so the entity and pageinfo alone shape the list,
        /// unlike getCounts.
        /// </summary>
        public List<bankML> getbankList(bankML entity, PageInfo pageinfo)
        {
            return dataAcces.getbankList(entity, pageinfo);
        }

        public bankML getbankDetails(bankML entity)
        {
            return dataAcces.getbankDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
