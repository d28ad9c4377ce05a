/*
 * Forwards every voucher-summary operation, unchanged, to one VouchSumDA instance: create, update,
 * delete, paged list, detail, count, money sums, the opening balance and a per-code sum. No method
 * adds checks or logic of its own, so each result, including the bool success flags, comes
 * straight from the data-access layer.
 */
using Data_access;
using Model;
using Model.Common;
using System.Collections.Generic;

namespace Business_Logic
{
    public class VouchSumBL
    {
        /// <summary>
        /// Created once per VouchSumBL instance with the argument "CubeConn" and shared by all its
        /// methods.
        /// </summary>
        private VouchSumDA dataAcces = new VouchSumDA("CubeConn");
        public bool CreateVouchSum(VouchSumML entity)
        {
            return dataAcces.CreateVouchSum(entity);
        }
        public bool updateVouchSum(VouchSumML entity)
        {
            return dataAcces.updateVouchSum(entity);
        }
        public bool DeleteVouchSum(VouchSumML entity)
        {
            return dataAcces.DeleteVouchSum(entity);
        }
        public List<VouchSumML> getVouchSumList(VouchSumML entity, PageInfo pageinfo)
        {
            return dataAcces.getVouchSumList(entity,pageinfo);
        }
        public VouchSumML getVouchSumDetails(VouchSumML entity)
        {
            return dataAcces.getVouchSumDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
         /// <summary>
         /// Both moneyType and the where text are handed over as given; nothing here validates
         /// them.
         /// </summary>
         public decimal getMoney(string moneyType,string where)
        {
            return dataAcces.getMoney(moneyType,where);
        }
         
        /// <summary>
        /// 期初余额
        /// </summary>
        /// <param name="iYPeriod">年月</param>
        /// <param name="direction">借贷方向</param>
        public decimal getQichuSum(string iYPeriod,string direction)
        {
            return dataAcces.getQichuSum(iYPeriod,direction);
        }

        public decimal getMBCSum(string iYPeriod, string ccode)
        {
            return dataAcces.getMBCSum(iYPeriod,ccode);
        }
         
    }
}
