/*
 * Forwards VouchCassML maintenance plus two decimal sums to a VouchCassDA created with each
 * VouchCassBL; inputs go down and results come back unchanged, with no checks here.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class VouchCassBL
    {
        Data_access.VouchCassDA dataAcces = new Data_access.VouchCassDA("CubeConn");
        public bool CreateVouchCass(VouchCassML entity)
        {
            return dataAcces.CreateVouchCass(entity);
        }
        public bool updateVouchCass(VouchCassML entity)
        {
            return dataAcces.updateVouchCass(entity);
        }
        public bool DeleteVouchCass(VouchCassML entity)
        {
            return dataAcces.DeleteVouchCass(entity);
        }
        public List<VouchCassML> getVouchCassList(VouchCassML entity, PageInfo pageinfo)
        {
            return dataAcces.getVouchCassList(entity, pageinfo);
        }
        public VouchCassML getVouchCassDetails(VouchCassML entity)
        {
            return dataAcces.getVouchCassDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
        /// <summary>
        /// Both moneyType and where are passed verbatim; the decimal returned is computed entirely
        /// by the data layer.
        /// </summary>
        public decimal getMoney(string moneyType,string where) {
            return dataAcces.getMoney(moneyType,where);
        }

        /// <summary>
        /// Has the same signature as voucherBL.getSumByCI but is served by VouchCassDA rather than
        /// voucherDA; the two are separate data calls.
        /// </summary>
        public decimal getSumByCI(string iYPeriod,string ccode) {
            return dataAcces.getSumByCI(iYPeriod,ccode);
        }

    }
}
