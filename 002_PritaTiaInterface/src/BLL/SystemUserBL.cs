/*
 * Passes system user maintenance and the lookups getcUser_Name and getcUserDot to a SystemUserDA
 * created with each SystemUserBL, forwarding every input and result unchanged.
 */
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
namespace Business_Logic
{
    public class SystemUserBL
    {
        Data_access.SystemUserDA dataAcces = new Data_access.SystemUserDA("CubeConn");
        public bool CreateSystemUser(SystemUserML entity)
        {
            return dataAcces.CreateSystemUser(entity);
        }
        public bool updateSystemUser(SystemUserML entity)
        {
            return dataAcces.updateSystemUser(entity);
        }
        public bool DeleteSystemUser(SystemUserML entity)
        {
            return dataAcces.DeleteSystemUser(entity);
        }
        public List<SystemUserML> getSystemUserList(SystemUserML entity,string where, PageInfo pageinfo)
        {
            return dataAcces.getSystemUserList(entity,where, pageinfo);
        }
        /// <summary>
        /// The detail lookup also takes a where string next to the entity, forwarded as given.
        /// </summary>
        public SystemUserML getSystemUserDetails(SystemUserML entity,string where)
        {
            return dataAcces.getSystemUserDetail(entity,where);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
        public string getcUser_Name(string value)
        {
            return dataAcces.getcUser_Name(value);
        }

        /// <summary>
        /// Takes a System.String, the same type as string, and returns the data layer's string
        /// without checks.
        /// </summary>
        public string getcUserDot(String value) {
            return dataAcces.getcUserDot(value);
        }

    }
}
