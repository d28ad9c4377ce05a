/*
 * Thin layer over GoodsPay_DA offering list, save, delete and update for GoodsPay_Model records,
 * each forwarded with its arguments unchanged.
 */
using System.Collections.Generic;
using Model;
using Data_access;
namespace Business_Logic
{
    public class GoodsPayBL
    {

        
        /// <summary>
        /// Built per GoodsPayBL instance with the "CubeConn" name.
        /// </summary>
        GoodsPay_DA dataAcces = new GoodsPay_DA("CubeConn");
        /// <summary>
        /// 查询返回列表
        /// </summary>
        public List<GoodsPay_Model> GetGoodsPayList(string where)
        {
            // The filter is a raw where string, passed on untouched.
            return dataAcces.GetGoodsPayList(where);
        }
        /// <summary>
        /// 写入
        /// </summary>
        public int SaveGoodsPay(GoodsPay_Model entity)
        {
            return dataAcces.SaveGoodsPay(entity);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void DeleteGoodsPay(int ID)
        {
            // Returns nothing, so callers get no result from the delete; only an exception from
            // the data layer would signal a problem.
            dataAcces.DeleteGoodsPay(ID);
        }
        /// <summary>
        /// 修改信息
        /// </summary>
        public int UpdateGoodsPay(GoodsPay_Model entity)
        {
           return dataAcces.UpdateGoodsPay(entity);
        }
    }
}
