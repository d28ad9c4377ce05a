/*
 * Routes system start records to a SystemStartDA created with each SystemStartBL. Create, update
 * and delete report the data layer's bool and reads return its objects, with nothing checked or
 * caught here.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class SystemStartBL
    {
        Data_access.SystemStartDA dataAcces = new Data_access.SystemStartDA("CubeConn");
        public bool CreateSystemStart(SystemStartML entity)
        {
            return dataAcces.CreateSystemStart(entity);
        }
        public bool updateSystemStart(SystemStartML entity)
        {
            return dataAcces.updateSystemStart(entity);
        }
        public bool DeleteSystemStart(SystemStartML entity)
        {
            return dataAcces.DeleteSystemStart(entity);
        }
        /// <summary>
        /// The caller can narrow the list only through entity and pageinfo, since no where string
        /// is accepted.
        /// </summary>
        public List<SystemStartML> getSystemStartList(SystemStartML entity, PageInfo pageinfo)
        {
            return dataAcces.getSystemStartList(entity, pageinfo);
        }
        public SystemStartML getSystemStartDetails(SystemStartML entity)
        {
            return dataAcces.getSystemStartDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

    }
}
