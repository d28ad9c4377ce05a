/*
 * Routes Sign_Model list, save, update and delete calls to a Sign_DA created with each SignBL,
 * unchanged in both directions.
 */
using Model;
using Model.Common;
using System.Collections.Generic;

namespace Business_Logic
{
    public class SignBL
    {
        Data_access.Sign_DA dataAcces = new Data_access.Sign_DA("CubeConn");
        /// <summary>
        /// The where string is forwarded verbatim, with no checks here.
        /// </summary>
        public List<Sign_Model> GetSignList(string where)
        {
            return dataAcces.GetSignList(where);
        }
        public int SaveSign(Sign_Model entity)
        {
            return dataAcces.SaveSign(entity);
        }
        public void DeleteSign(int ID)
        {
            dataAcces.DeleteSign(ID);
        }
        public int UpdateSign(Sign_Model entity)
        {
            return dataAcces.UpdateSign(entity);
        }
      
       
    }
}
