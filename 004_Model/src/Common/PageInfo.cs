using System;
namespace Model.Common
{
    /// <summary>
    /// 分页信息
    /// </summary>
    public class PageInfo
    {
        /// <summary>
        /// 每页条数
        /// </summary>
        public int PageSize { get; set; }
        /// <summary>
        /// 当前页，从1开始
        /// </summary>
        public int PageIndex { get; set; }
    }
}
