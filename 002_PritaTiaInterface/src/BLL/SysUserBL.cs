/*
 * Wraps SysUserDA for user record maintenance; each SysUserBL creates its own data object, and
 * every call passes arguments and results through without validation or error handling.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class SysUserBL
    {
        Data_access.SysUserDA dataAcces = new Data_access.SysUserDA("CubeConn");
        public bool CreateSysUser(SysUserML entity)
        {
            return dataAcces.CreateSysUser(entity);
        }
        public bool updateSysUser(SysUserML entity)
        {
            return dataAcces.updateSysUser(entity);
        }
        public bool DeleteSysUser(SysUserML entity)
        {
            return dataAcces.DeleteSysUser(entity);
        }
        public List<SysUserML> getSysUserList(SysUserML entity, PageInfo pageinfo)
        {
            return dataAcces.getSysUserList(entity, pageinfo);
        }
        /// <summary>
        /// Returns whatever the data layer's getSysUserDetail gives back for the entity, with no
        /// null check here.
        /// </summary>
        public SysUserML getSysUserDetails(SysUserML entity)
        {
            return dataAcces.getSysUserDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

    }
}
