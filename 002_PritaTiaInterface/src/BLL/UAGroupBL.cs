/*
 * Hands UAGroupML create, update, delete, list, detail and count calls to a UAGroupDA created with
 * each instance, passing data through unchanged in both directions.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class UAGroupBL
    {
        Data_access.UAGroupDA dataAcces = new Data_access.UAGroupDA("CubeConn");
        public bool CreateUAGroup(UAGroupML entity)
        {
            return dataAcces.CreateUAGroup(entity);
        }
        public bool updateUAGroup(UAGroupML entity)
        {
            return dataAcces.updateUAGroup(entity);
        }
        public bool DeleteUAGroup(UAGroupML entity)
        {
            return dataAcces.DeleteUAGroup(entity);
        }
        /// <summary>
        /// Without a where parameter, the caller shapes the list only through entity and pageinfo;
        /// paging itself is left to the data layer.
        /// </summary>
        public List<UAGroupML> getUAGroupList(UAGroupML entity, PageInfo pageinfo)
        {
            return dataAcces.getUAGroupList(entity, pageinfo);
        }
        public UAGroupML getUAGroupDetails(UAGroupML entity)
        {
            return dataAcces.getUAGroupDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

    }
}
