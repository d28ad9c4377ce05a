/*
 * Passes parking-rate create, update, delete, paged list, detail and count requests straight
 * through to one ParkingRateDA and returns its results unchanged, adding no checks of its own.
 * Each ParkingRateBL builds its own data-access object, so instances share no state.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class ParkingRateBL
    {
        /// <summary>
        /// Created once per ParkingRateBL with the string "CubeConn" and reused by every method of
        /// that instance.
        /// </summary>
        ParkingRateDA dataAcces = new ParkingRateDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreateParkingRate(ParkingRateML entity)
        {
            return dataAcces.CreateParkingRate(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updateParkingRate(ParkingRateML entity)
        {
            return dataAcces.updateParkingRate(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeleteParkingRate(ParkingRateML entity)
        {
            return dataAcces.DeleteParkingRate(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<ParkingRateML> getParkingRateList(ParkingRateML entity, string where, PageInfo pageinfo)
        {
            // The entity, where string and pageinfo go through untouched, so any filtering or
            // paging is done by the data-access layer.
            return dataAcces.getParkingRateList(entity, where, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public ParkingRateML getParkingRateDetails(ParkingRateML entity)
        {
            return dataAcces.getParkingRateDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
            
    }
}
