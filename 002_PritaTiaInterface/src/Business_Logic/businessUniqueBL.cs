/*
 * Returns the int that businessUniqueDA.getUniqueCode produces for the given type, adding nothing.
 */
using Model;
using Data_access;

namespace Business_Logic
{
    public class businessUniqueBL
    {
        businessUniqueDA dataAcces = new businessUniqueDA("CubeConn");

        public int getUniqueCode(int type)
        {
            return dataAcces.getUniqueCode(type);
        }
    }
}
