/*
 * Passes create, update, delete, list, detail and count calls for error_logML records to one
 * error_logDA. The list query takes a raw where string in addition to the entity and paging
 * object, and nothing is validated here.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class error_logBL
    {
        /// <summary>
        /// Created per error_logBL instance from the "CubeConn" name and used by all six methods.
        /// </summary>
        error_logDA dataAcces = new error_logDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool Createerror_log(error_logML entity)
        {
            return dataAcces.Createerror_log(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateerror_log(error_logML entity)
        {
            return dataAcces.updateerror_log(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool Deleteerror_log(error_logML entity)
        {
            return dataAcces.Deleteerror_log(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<error_logML> geterror_logList(error_logML entity, string where, PageInfo pageinfo)
        {
            // The entity, the where text and PageInfo are forwarded unchanged.
            return dataAcces.geterror_logList(entity, where,pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public error_logML geterror_logDetails(error_logML entity)
        {
            // Delegates to geterror_logDetail, whose name differs slightly from this method's.
            return dataAcces.geterror_logDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The where string is passed on as given.
            return dataAcces.getCounts(where);
        }
            
    }
}
