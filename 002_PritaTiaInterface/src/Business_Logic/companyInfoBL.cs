/*
 * Delegates companyInfoML list, save, update and delete to companyInfoDA. The list is filtered by
 * a where string, save and update return the data layer's int, and delete takes an integer ID and
 * returns nothing.
 */
using System.Collections.Generic;
using Model;
using Data_access;

namespace Business_Logic
{
    public class companyInfoBL
    {
        companyInfoDA dataAcces = new companyInfoDA("CubeConn");

        public List<companyInfoML> GetcompanyInfoList(string where)
        {
            return dataAcces.GetcompanyInfoList(where);
        }

        public int SavecompanyInfo(companyInfoML entity)
        {
            return dataAcces.SavecompanyInfo(entity);
        }

        public void DeletecompanyInfo(int ID)
        {
            dataAcces.DeletecompanyInfo(ID);
        }

        public int UpdatecompanyInfo(companyInfoML entity)
        {
            return dataAcces.UpdatecompanyInfo(entity);
        }

    }
}
