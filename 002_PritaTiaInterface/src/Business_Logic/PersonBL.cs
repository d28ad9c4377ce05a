/*
 * Forwards create, update, delete, list, detail and count calls for PersonML records to one
 * PersonDA; the methods and the data-layer calls use Employee in their names. It also adds a
 * second detail lookup that takes only an id string.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class PersonBL
    {
        /// <summary>
        /// Built per PersonBL instance from the "CubeConn" name and shared by all seven methods.
        /// </summary>
        PersonDA dataAcces = new PersonDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateEmployee(PersonML entity)
        {
            return dataAcces.CreateEmployee(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateEmployee(PersonML entity)
        {
            return dataAcces.updateEmployee(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteEmployee(PersonML entity)
        {
            return dataAcces.DeleteEmployee(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<PersonML> getEmployeeList(PersonML entity, string where, PageInfo pageinfo)
        {
            // The entity, the extra where text and PageInfo are all forwarded unchanged.
            return dataAcces.getEmployeeList(entity, where,pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public PersonML getEmployeeDetails(PersonML entity,string swhere="")
        {
            // swhere is optional; callers that leave it out pass the declared default to the data
            // layer.
            return dataAcces.getEmployeeDetail(entity,swhere);
        }

        /// <summary>
        /// A lighter lookup that takes only the id string and passes it straight to the data layer.
        /// </summary>
        public PersonML getEmployeeDetailEasy(string id)
        {
            return dataAcces.getEmployeeDetailEasy(id);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The count depends only on the where text.
            return dataAcces.getCounts(where);
        }
            
    }
}
