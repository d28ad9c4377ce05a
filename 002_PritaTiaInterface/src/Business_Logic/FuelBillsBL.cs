/*
 * Forwards create, update, delete, list, detail and count calls for FuelBillsML records to a
 * single FuelBillsDA. Unlike the plain entity-and-page form, the list query here also carries a
 * raw where string.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class FuelBillsBL
    {
        /// <summary>
        /// Each FuelBillsBL instance owns its own data-access object, built from the "CubeConn"
        /// name.
        /// </summary>
        FuelBillsDA dataAcces = new FuelBillsDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateFuelBills(FuelBillsML entity)
        {
            return dataAcces.CreateFuelBills(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateFuelBills(FuelBillsML entity)
        {
            return dataAcces.updateFuelBills(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteFuelBills(FuelBillsML entity)
        {
            return dataAcces.DeleteFuelBills(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<FuelBillsML> getFuelBillsList(FuelBillsML entity, string where, PageInfo pageinfo)
        {
            // Three inputs reach the data layer together: the entity, an extra where text, and the
            // PageInfo. None of them is altered here.
            return dataAcces.getFuelBillsList(entity, where, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public FuelBillsML getFuelBillsDetails(FuelBillsML entity)
        {
            return dataAcces.getFuelBillsDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The count uses only the where text, not an entity.
            return dataAcces.getCounts(where);
        }
            
    }
}
