/*
 * Forwards create, update, delete, paged list, detail and count calls for OwnCompanyML records to
 * one OwnCompanyDA. Unlike the other detail lookups that take an entity, the detail call here
 * takes no arguments at all.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class OwnCompanyBL
    {
        /// <summary>
        /// Each OwnCompanyBL instance builds its own data-access object with the "CubeConn" name.
        /// </summary>
        OwnCompanyDA dataAcces = new OwnCompanyDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateOwnCompany(OwnCompanyML entity)
        {
            return dataAcces.CreateOwnCompany(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateOwnCompany(OwnCompanyML entity)
        {
            return dataAcces.updateOwnCompany(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteOwnCompany(OwnCompanyML entity)
        {
            return dataAcces.DeleteOwnCompany(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<OwnCompanyML> getOwnCompanyList(OwnCompanyML entity, PageInfo pageinfo)
        {
            // The entity and PageInfo are passed on unchanged.
            return dataAcces.getOwnCompanyList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public OwnCompanyML getOwnCompanyDetails()
        {
            // Takes no key or filter, so which record comes back is decided entirely by the data
            // layer.
            return dataAcces.getOwnCompanyDetail();
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The where text is forwarded as given.
            return dataAcces.getCounts(where);
        }
    }
}
