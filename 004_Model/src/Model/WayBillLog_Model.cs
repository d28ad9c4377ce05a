/*
 * Uses auto-implemented properties instead of explicit backing fields, so each value is still
 * stored and returned unchanged; its cPOrderCode matches the property name in TransportML and
 * WorkRecordsML.
 */
using System;

namespace Model
{
    /// <summary>
    /// 运单日志类
    /// </summary>
    public class WayBillLog_Model
    {
        /// <summary>
        /// The empty constructor leaves ID and LogType at 0, CheckState false, DealDate at
        /// DateTime.MinValue and all strings null.
        /// </summary>
        public WayBillLog_Model()
        { }
        //日志ID
        public int ID { get; set; }
        //运单号
        public string cPOrderCode { get; set; }
        //处理网点
        public string DealDot { get; set; }
        //状态
        public int LogType { get; set; }
        //修改说明
        public string ChangeNote { get; set; }
        //修改前信息
        public string ChangeBefore { get; set; }
        //修改后信息
        public string ChangeAfter { get; set; }
        //经办人
        public string DealMan { get; set; }
        //经办日期
        public DateTime DealDate { get; set; }
        //备注
        public string Remark { get; set; }
        //审核状态
        public bool CheckState { get; set; }
        //行为
        public string action { get; set; }
    }
}
