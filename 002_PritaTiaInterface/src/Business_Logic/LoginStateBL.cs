/*
 * Forwards create, update, delete, paged list, detail and count calls for LoginStateML records to
 * one LoginStateDA. The detail lookup takes a where string in addition to the entity; nothing is
 * validated here.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class LoginStateBL
    {
        /// <summary>
        /// Built once per LoginStateBL instance from the "CubeConn" name.
        /// </summary>
        LoginStateDA dataAcces = new LoginStateDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateLoginState(LoginStateML entity)
        {
            return dataAcces.CreateLoginState(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateLoginState(LoginStateML entity)
        {
            return dataAcces.updateLoginState(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteLoginState(LoginStateML entity)
        {
            return dataAcces.DeleteLoginState(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<LoginStateML> getLoginStateList(LoginStateML entity, PageInfo pageinfo)
        {
            // Paging is left to the data layer; the PageInfo is passed as is.
            return dataAcces.getLoginStateList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public LoginStateML getLoginStateDetails(LoginStateML entity,string where)
        {
            // The where argument is required here and is forwarded together with the entity.
            return dataAcces.getLoginStateDetail(entity,where);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The where text is forwarded without inspection.
            return dataAcces.getCounts(where);
        }
            
    }
}
