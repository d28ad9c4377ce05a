/*
 * Forwards department-scope list, save, delete and update calls to a DepartScopeDA built with
 * "CubeConn" and returns its results unchanged; no checks or conversions happen at this layer.
 */
using System.Collections.Generic;
using Model;
using Data_access;

namespace Business_Logic
{
    public class DepartScopeBL
    {

        /// <summary>
        /// Each DepartScopeBL instance builds its own data-access object when it is constructed,
        /// and all four methods share that object.
        /// </summary>
        DepartScopeDA dataAcces = new DepartScopeDA("CubeConn");

        public List<DepartScopeML> GetDepartScopeList(string where)
        {
            return dataAcces.GetDepartScopeList(where);
        }

        public int SaveDepartScope(DepartScopeML entity)
        {
            return dataAcces.SaveDepartScope(entity);
        }

        public void DeleteDepartScope(int ID)
        {
            dataAcces.DeleteDepartScope(ID);
        }

        public int UpdateDepartScope(DepartScopeML entity)
        {
            return dataAcces.UpdateDepartScope(entity);
        }
    }
}
