/*
 * Forwards AuthML create, update, delete, list, detail and count calls to a single AuthDA held in
 * a field. The booleans, lists, records and counts it produces are returned as they are.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;


namespace Business_Logic
{
    public class AuthBL
    {
         AuthDA dataAcces = new AuthDA("CubeConn");

        public bool CreateAuth(AuthML entity)
        {
            return dataAcces.CreateAuth(entity);
        }

        public bool updateAuth(AuthML entity)
        {
            return dataAcces.updateAuth(entity);
        }
        public bool DeleteAuth(AuthML entity)
        {
            return dataAcces.DeleteAuth(entity);
        }

        /// <summary>
        /// Both the entity and the where string reach AuthDA unchanged; how they combine with
        /// pageinfo is decided there.
        /// </summary>
        public List<AuthML> getAuthList(AuthML entity,string where, PageInfo pageinfo)
        {
            return dataAcces.getAuthList(entity, where, pageinfo);
        }

        public AuthML getAuthDetails(AuthML entity)
        {
            return dataAcces.getAuthDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
