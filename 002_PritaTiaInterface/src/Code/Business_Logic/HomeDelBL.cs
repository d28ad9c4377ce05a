/*
 * Forwards home-delivery list, save, delete and update calls to a HomeDeli_DA created per instance
 * and hands back whatever it returns, so results and errors come straight from that layer.
 */
using System.Collections.Generic;
using Model;
using Data_access;
namespace Business_Logic
{
    public class HomeDelBL
    {
        HomeDeli_DA dataAcces = new HomeDeli_DA("CubeConn");

        /// <summary>
        /// 查询返回列表
        /// </summary>
        public List<HomeDeli_Model> GetHomeDeliList(string where)
        {
            return dataAcces.GetHomeDeliList(where);
        }
        /// <summary>
        /// 写入
        /// </summary>
        public int SaveHomeDeli(HomeDeli_Model entity)
        {
            return dataAcces.SaveHomeDeli(entity);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void DeleteHomeDeli(int ID)
        {
            // Returns nothing, so a caller cannot tell from this call whether a record was
            // removed.
            dataAcces.DeleteHomeDeli(ID);
        }
        /// <summary>
        /// 修改信息
        /// </summary>
        public int UpdateHomeDeli(HomeDeli_Model entity)
        {
           return dataAcces.UpdateHomeDeli(entity);
        }
    }
}
