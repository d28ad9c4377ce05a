/*
 * Thin layer over PrintTemplate_DA offering list, class list, save, delete and update for
 * PrintTemplate_Model records, each forwarded with its arguments unchanged.
 */
using System.Collections.Generic;
using Model;
using Data_access;
namespace Business_Logic
{
    public class PrintTemplateBL
    {

        
        /// <summary>
        /// Built per PrintTemplateBL instance from the "CubeConn" name.
        /// </summary>
        PrintTemplate_DA dataAcces = new PrintTemplate_DA("CubeConn");
        /// <summary>
        /// 查询返回列表
        /// </summary>
        public List<PrintTemplate_Model> GetPrintTemplateList(string where)
        {
            return dataAcces.GetPrintTemplateList(where);
        }

        /// <summary>
        /// Takes no filter; what it returns is decided entirely by the data layer.
        /// </summary>
        public List<PrintTemplate_Model> GetPrintTemplateListClass()
        {
            return dataAcces.GetPrintTemplateListClass();
        }
        /// <summary>
        /// 写入
        /// </summary>
        public int SavePrintTemplate(PrintTemplate_Model entity)
        {
            return dataAcces.SavePrintTemplate(entity);
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void DeletePrintTemplate(int ID)
        {
            // Returns nothing, so callers learn of a problem only through an exception.
            dataAcces.DeletePrintTemplate(ID);
        }
        /// <summary>
        /// 修改信息
        /// </summary>
        public int UpdatePrintTemplate(PrintTemplate_Model entity)
        {
           // The int result comes back exactly as the data layer reports it.
           return dataAcces.UpdatePrintTemplate(entity);
        }
    }
}
