/*
 * Delegates DepartmentML maintenance to DepartmentDA and adds getDepName, which turns a cDepCode
 * into a name. The detail lookup takes an optional where string that is forwarded along with the
 * entity.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class DepartmentBL
    {
        DepartmentDA dataAcces = new DepartmentDA("CubeConn");

        public bool CreateDepartment(DepartmentML entity)
        {
            return dataAcces.CreateDepartment(entity);
        }

        public bool updateDepartment(DepartmentML entity)
        {
            return dataAcces.updateDepartment(entity);
        }
        public bool DeleteDepartment(DepartmentML entity)
        {
            return dataAcces.DeleteDepartment(entity);
        }

        public List<DepartmentML> getDepartmentList(DepartmentML entity,string where, PageInfo pageinfo)
        {
            return dataAcces.getDepartmentList(entity, where, pageinfo);
        }

        /// <summary>
        /// Default parameter values are compiled into call sites, so changing this default requires
        /// rebuilding callers in other assemblies.
        /// </summary>
        public DepartmentML getDepartmentDetails(DepartmentML entity, string where="")
        {
            return dataAcces.getDepartmentDetail(entity,where);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

        /// <summary>
        /// 根据代码获取部门名称
        /// </summary>
        public string getDepName(string cDepCode)
        {
            // Returns DepartmentDA's string for cDepCode with no caching, so every call goes to
            // the data layer.
            return dataAcces.getDepName(cDepCode);
        }
    }
}
