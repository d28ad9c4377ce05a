/*
 * Provides create, update, delete, paged list, detail and count operations for PrintSizeML records
 * by forwarding each call to one PrintSizeDA. Results and exceptions come back unchanged.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class PrintSizeBL
    {
        /// <summary>
        /// Created per PrintSizeBL instance with the "CubeConn" name and used by all six methods.
        /// </summary>
        PrintSizeDA dataAcces = new PrintSizeDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool CreatePrintSize(PrintSizeML entity)
        {
            return dataAcces.CreatePrintSize(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updatePrintSize(PrintSizeML entity)
        {
            return dataAcces.updatePrintSize(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool DeletePrintSize(PrintSizeML entity)
        {
            return dataAcces.DeletePrintSize(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<PrintSizeML> getPrintSizeList(PrintSizeML entity, PageInfo pageinfo)
        {
            // The entity and PageInfo are passed on as they are.
            return dataAcces.getPrintSizeList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public PrintSizeML getPrintSizeDetails(PrintSizeML entity)
        {
            // Calls getPrintSizeDetail on the data layer; the names differ slightly.
            return dataAcces.getPrintSizeDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The where string is forwarded untouched.
            return dataAcces.getCounts(where);
        }
    }
}
