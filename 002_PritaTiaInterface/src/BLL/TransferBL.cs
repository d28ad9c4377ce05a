/*
 * Forwards Transfer_Model list, save, update and delete calls, plus a single-field update, to a
 * Transfer_DA built with each TransferBL, unchanged.
 */
using Model;
using Model.Common;
using System.Collections.Generic;

namespace Business_Logic
{
    public class TransferBL
    {
        Data_access.Transfer_DA dataAcces = new Data_access.Transfer_DA("CubeConn");
        public List<Transfer_Model> GetTransferList(string where)
        {
            return dataAcces.GetTransferList(where);
        }
        public int SaveTransfer(Transfer_Model entity)
        {
            return dataAcces.SaveTransfer(entity);
        }
        public void DeleteTransfer(int ID)
        {
            dataAcces.DeleteTransfer(ID);
        }
        public int UpdateTransfer(Transfer_Model entity)
        {
            return dataAcces.UpdateTransfer(entity);
        }

        /// <summary>
        /// All three arguments are strings passed verbatim, including ID; nothing here checks or
        /// converts them.
        /// </summary>
        public bool updatePro(string pro, string vvalue, string ID)
        {
            return dataAcces.updatePro(pro, vvalue, ID);
        }
       
    }
}
