/*
 * Exposes create, update, delete, paged list, detail and count operations for operation_LogML
 * records by forwarding each call to one operation_LogDA. No checks or error handling are added,
 * so results and exceptions reach the caller unchanged.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class operation_LogBL
    {
        /// <summary>
        /// One data-access object per operation_LogBL instance, built with the "CubeConn" name and
        /// shared by all six methods.
        /// </summary>
        operation_LogDA dataAcces = new operation_LogDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool Createoperation_Log(operation_LogML entity)
        {
            return dataAcces.Createoperation_Log(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateoperation_Log(operation_LogML entity)
        {
            return dataAcces.updateoperation_Log(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool Deleteoperation_Log(operation_LogML entity)
        {
            return dataAcces.Deleteoperation_Log(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<operation_LogML> getoperation_LogList(operation_LogML entity, PageInfo pageinfo)
        {
            // The entity and PageInfo go to the data layer as they are.
            return dataAcces.getoperation_LogList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public operation_LogML getoperation_LogDetails(operation_LogML entity)
        {
            // Calls getoperation_LogDetail, whose name differs slightly from this method's.
            return dataAcces.getoperation_LogDetail(entity);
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
