/*
 * Routes receipt listing, saving, updating and deleting to a Receipt_DA created with CubeConn when
 * the object is built, passing every argument and result through untouched.
 */
using Model;
using Model.Common;
using System.Collections.Generic;

namespace Business_Logic
{
    public class ReceiptBL
    {
        Data_access.Receipt_DA dataAcces = new Data_access.Receipt_DA("CubeConn");
        public List<Receipt_Model> GetReceiptList(string where)
        {
            return dataAcces.GetReceiptList(where);
        }
        public int SaveReceipt(Receipt_Model entity)
        {
            return dataAcces.SaveReceipt(entity);
        }
        public void DeleteReceipt(int ID)
        {
            dataAcces.DeleteReceipt(ID);
        }

        /// <summary>
        /// Deletes by pcode instead of the numeric ID used by DeleteReceipt; like it, returns
        /// nothing, so success is not reported here.
        /// </summary>
        public void DeleteReceiptByCode(string pcode)
        {
            dataAcces.DeleteReceiptByCode(pcode);
        }
        public int UpdateReceipt(Receipt_Model entity)
        {
            return dataAcces.UpdateReceipt(entity);
        }
      
       
    }
}
