/*
 * Passes message content records to a SendMsgContentDA that is created along with each instance;
 * create, update and delete return the data layer's bool unchanged and reads return its objects
 * unchanged.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class SendMsgContentBL
    {
        Data_access.SendMsgContentDA dataAcces = new Data_access.SendMsgContentDA("CubeConn");
        public bool CreateSendMsgContent(SendMsgContentML entity)
        {
            return dataAcces.CreateSendMsgContent(entity);
        }
        public bool updateSendMsgContent(SendMsgContentML entity)
        {
            return dataAcces.updateSendMsgContent(entity);
        }
        public bool DeleteSendMsgContent(SendMsgContentML entity)
        {
            return dataAcces.DeleteSendMsgContent(entity);
        }
        public List<SendMsgContentML> getSendMsgContentList(SendMsgContentML entity, PageInfo pageinfo)
        {
            return dataAcces.getSendMsgContentList(entity, pageinfo);
        }
        public SendMsgContentML getSendMsgContentDetails(SendMsgContentML entity)
        {
            return dataAcces.getSendMsgContentDetail(entity);
        }
        /// <summary>
        /// Count and list take different inputs, getCounts a where string and the list an entity
        /// with pageinfo, so the caller must keep the two consistent itself.
        /// </summary>
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

    }
}
