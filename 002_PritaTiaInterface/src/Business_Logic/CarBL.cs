/*
 * Delegates CarML operations to CarDA. Besides the typed list it exposes getOwnCarDT, which
 * returns a raw System.Data.DataTable instead of CarML objects.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;
using System.Data;

namespace Business_Logic
{
    public class CarBL
    {
        CarDA dataAcces = new CarDA("CubeConn");

        public bool CreateCar(CarML entity)
        {
            return dataAcces.CreateCar(entity);
        }

        public bool updateCar(CarML entity)
        {
            return dataAcces.updateCar(entity);
        }
        public bool DeleteCar(CarML entity)
        {
            return dataAcces.DeleteCar(entity);
        }

        public List<CarML> getCarList(CarML entity,string where, PageInfo pageinfo)
        {
            return dataAcces.getCarList(entity, where, pageinfo);
        }

        public CarML getCarDetails(CarML entity)
        {
            return dataAcces.getCarDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

        /// <summary>
        /// The where string goes to CarDA unchanged, and the returned DataTable is passed back
        /// without conversion; this is why the file imports System.Data.
        /// </summary>
        public DataTable getOwnCarDT(string where)
        {
            return dataAcces.getOwnCarDT(where);
        }
    }
}
