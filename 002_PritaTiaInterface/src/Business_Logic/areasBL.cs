/*
 * Exposes one read-only query that returns areasDA's list of areasML for a caller-supplied where
 * string.
 */
using System.Collections.Generic;
using Model;
using Data_access;

namespace Business_Logic
{
    public class areasBL
    {
        areasDA dataAcces = new areasDA("CubeConn");

        public List<areasML> GetareasList(string where)
        {
            return dataAcces.GetareasList(where);
        }

    }
}
