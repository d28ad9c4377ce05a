/*
 * Routes transport records to a TransportDA that each TransportBL creates, forwarding every
 * argument and returning every result as received, with no validation or error handling of its
 * own.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class TransportBL
    {
        Data_access.TransportDA dataAcces = new Data_access.TransportDA("CubeConn");
        public bool CreateTransport(TransportML entity)
        {
            return dataAcces.CreateTransport(entity);
        }
        public bool updateTransport(TransportML entity)
        {
            return dataAcces.updateTransport(entity);
        }
        public bool DeleteTransport(TransportML entity)
        {
            return dataAcces.DeleteTransport(entity);
        }
        public List<TransportML> getTransportList(TransportML entity, string where, PageInfo pageinfo)
        {
            return dataAcces.getTransportList(entity, where, pageinfo);
        }
        public TransportML getTransportDetails(TransportML entity)
        {
            return dataAcces.getTransportDetail(entity);
        }
        /// <summary>
        /// Takes only a where string, so filters carried solely by the entity given to
        /// getTransportList are not part of this count's input.
        /// </summary>
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

    }
}
