/*
 * Exposes create, update, delete, paged list, detail and count operations for PersonTaxML records.
 * Each call goes straight to one PersonTaxDA, and its result or exception is returned to the
 * caller unchanged.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class PersonTaxBL
    {
        /// <summary>
        /// One data-access object per PersonTaxBL instance, made with the "CubeConn" name and used
        /// by all six methods.
        /// </summary>
        PersonTaxDA dataAcces = new PersonTaxDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreatePersonTax(PersonTaxML entity)
        {
            return dataAcces.CreatePersonTax(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updatePersonTax(PersonTaxML entity)
        {
            return dataAcces.updatePersonTax(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeletePersonTax(PersonTaxML entity)
        {
            return dataAcces.DeletePersonTax(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<PersonTaxML> getPersonTaxList(PersonTaxML entity, PageInfo pageinfo)
        {
            // The entity and PageInfo reach the data layer as given.
            return dataAcces.getPersonTaxList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public PersonTaxML getPersonTaxDetails(PersonTaxML entity)
        {
            // Calls getPersonTaxDetail, whose name differs slightly from this method's.
            return dataAcces.getPersonTaxDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The where string is forwarded without change.
            return dataAcces.getCounts(where);
        }
            
    }
}
