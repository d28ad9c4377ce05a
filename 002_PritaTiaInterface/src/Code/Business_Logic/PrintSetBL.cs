/*
 * Relays print-setting list, save, delete and update calls to its own PrintSet_DA, built when the
 * PrintSetBL is created, and returns the data layer's results unchanged.
 */
using System.Collections.Generic;
using Model;
using Data_access;
namespace Business_Logic
{
    public class PrintSetBL
    {

        
        PrintSet_DA dataAcces = new PrintSet_DA("CubeConn");
        /// <summary>
        /// 查询返回列表
        /// </summary>
        public List<PrintSet_Model> GetPrintSetList(string where)
        {
            return dataAcces.GetPrintSetList(where);
        }
        /// <summary>
        /// 写入
        /// </summary>
        public int SavePrintSet(PrintSet_Model entity)
        {
            // The int from SavePrintSet is passed back as is, and its meaning is set by the
            // data-access layer.
            return dataAcces.SavePrintSet(entity);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void DeletePrintSet(int ID)
        {
            dataAcces.DeletePrintSet(ID);
        }
        /// <summary>
        /// 修改信息
        /// </summary>
        public int UpdatePrintSet(PrintSet_Model entity)
        {
           return dataAcces.UpdatePrintSet(entity);
        }
    }
    
}
