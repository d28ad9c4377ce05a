/*
 * Wraps a Peers_DA owned by each PeersBL and relays list, save, delete and update requests to it
 * without adding validation or changing the results.
 */
using System.Collections.Generic;
using Model;
using Data_access;
namespace Business_Logic
{
    public class PeersBL
    {
        Peers_DA dataAcces = new Peers_DA("CubeConn");

        /// <summary>
        /// 查询
        /// </summary>
        public List<Peers_Model> GetPeersList(string where)
        {
            // The where string is passed as given, with no check for null or empty.
            return dataAcces.GetPeersList( where);
        }
        /// <summary>
        /// 写入
        /// </summary>
        public int SavePeers(Peers_Model entity)
        {
            return dataAcces.SavePeers(entity);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void DeletePeers(int ID)
        {
            dataAcces.DeletePeers(ID);
        }
        /// <summary>
        /// 修改信息
        /// </summary>
        public int UpdatePeers(Peers_Model entity)
        {
           return dataAcces.UpdatePeers(entity);
        }
    }
}
