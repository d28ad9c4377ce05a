/*
 * Wraps a dsignDA with create, update, delete, paged list, detail and count operations for dsignML
 * records, plus two lookups: a list with no filter, and a sequence value found from a sign string.
 * Each method forwards its arguments unchanged and returns the data layer's result.
 */
using System.Collections.Generic;
using Model;
using Data_access;
using Model.Common;

namespace Business_Logic
{
    public class dsignBL
    {
        /// <summary>
        /// Built per dsignBL instance from the "CubeConn" name and shared by all eight methods.
        /// </summary>
        dsignDA dataAcces = new dsignDA("CubeConn");

        /// <summary>
        ///新增
        /// </summary>
        public bool Createdsign(dsignML entity)
        {
            return dataAcces.Createdsign(entity);

        }
        /// <summary>
        ///修改
        /// </summary>
        public bool updatedsign(dsignML entity)
        {
            return dataAcces.updatedsign(entity);
        }

        /// <summary>
        ///删除
        /// </summary>
        public bool Deletedsign(dsignML entity)
        {
            return dataAcces.Deletedsign(entity);
        }
        /// <summary>
        ///列表查询
        /// </summary>
        public List<dsignML> getdsignList(dsignML entity, PageInfo pageinfo)
        {
            // The entity and PageInfo are forwarded as they are.
            return dataAcces.getdsignList(entity, pageinfo);
        }

        /// <summary>
        ///获取详细
        /// </summary>
        public dsignML getdsignDetails(dsignML entity)
        {
            return dataAcces.getdsignDetail(entity);
        }

        /// <summary>
        ///获取记录总数
        /// </summary>
        public int getCounts(string where)
        {
            // The where string passes through untouched.
            return dataAcces.getCounts(where);
        }

        /// <summary>
        ///获取标记
        /// </summary>
        public List<dsignML> getCsignList()
        {
            // Takes no arguments; the contents of the list are decided by the data layer.
            return dataAcces.getCsignList();
        }

        /// <summary>
        ///通过标记获取标记序号
        /// </summary>
        public string getIsignseqBySign(string sign)
        {
            // Returns the string the data layer gives for this sign, without changing it.
            return dataAcces.getIsignseqBySign(sign);
        }
    }
}
