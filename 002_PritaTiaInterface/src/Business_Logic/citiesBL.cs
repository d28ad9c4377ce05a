/*
 * Offers one query that returns citiesDA's list of citiesML for the given where string, unchanged.
 */
using System.Collections.Generic;
using Model;
using Data_access;

namespace Business_Logic
{
    public class citiesBL
    {
        citiesDA dataAcces = new citiesDA("CubeConn");

        public List<citiesML> GetcitiesList(string where)
        {
            return dataAcces.GetcitiesList(where);
        }

    }
}
