/*
 * Wraps Auth_baseDA for Auth_baseML records. Create, update and delete return the data layer's
 * boolean, the list call is paged through PageInfo, and counting takes a raw where string.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class Auth_baseBL
    {
        Auth_baseDA dataAcces = new Auth_baseDA("CubeConn");

        public bool CreateAuth_base(Auth_baseML entity)
        {
            return dataAcces.CreateAuth_base(entity);
        }

        public bool updateAuth_base(Auth_baseML entity)
        {
            return dataAcces.updateAuth_base(entity);
        }
        public bool DeleteAuth_base(Auth_baseML entity)
        {
            return dataAcces.DeleteAuth_base(entity);
        }

        /// <summary>
        /// Unlike the count method, this list call takes no where string, so its only inputs are
        /// the entity and pageinfo as the data layer reads them.
        /// </summary>
        public List<Auth_baseML> getAuth_baseList(Auth_baseML entity, PageInfo pageinfo)
        {
            return dataAcces.getAuth_baseList(entity, pageinfo);
        }

        public Auth_baseML getAuth_baseDetails(Auth_baseML entity)
        {
            return dataAcces.getAuth_baseDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
