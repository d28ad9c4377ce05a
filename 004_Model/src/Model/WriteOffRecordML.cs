/*
 * Describes one record as auto-implemented properties whose comments give meanings and coding
 * rules. No property enforces those rules, so the comma-separated Waybills text, the Voucher
 * layout and the allowed WType, IDirection and Entrys values are kept by callers alone.
 */
using System;

namespace Model
{
    /// <summary>
    /// 核销记录类
    /// </summary>
    public class WriteOffRecordML
    {
        /// <summary>
        /// Until set, BeCancel and Bcheck read false, DealDate, CancelDate and CheckDate read
        /// DateTime.MinValue, MSum and the int properties read 0, and strings read null.
        /// </summary>
        public WriteOffRecordML()
        { }

        //核销记录ID，自动编号
        public int ID { get; set; }
        //运单批次号，以逗号分开
        public string Waybills { get; set; }
        //关联凭证号，9位年月日加流水号，如无具体日期或SPID，用0补足
        public string Voucher { get; set; }
        //往来科目号，从往来科目表中获取对应的科目号
        public string Subject { get; set; }
        //操作经办人
        public string DealMan { get; set; }
        //操作日期
        public DateTime DealDate { get; set; }
        //是否撤销
        public bool BeCancel { get; set; }
        //撤销经办人
        public string CancelMan { get; set; }
        //撤销日期
        public DateTime CancelDate { get; set; }
        //备注说明，如：06-15 现金卡费
        public string Remark { get; set; }
        //提示标题，如：现金卡项目
        public string Title { get; set; }
        //1表示运单核销，2表示现金卡核销
        public int WType { get; set; }
        //现金卡核销时，1表示应收项，2表示应付项
        public int IDirection { get; set; }
        //凭证分录，运单核销时，1表示应收分录，2表示应付分录
        public int Entrys { get; set; }
        //核销时的操作网点，文字
        public string WriteDot { get; set; }
        //核对标记，false为未核对，true为已核对
        public bool Bcheck { get; set; }
        //核对经办人
        public string CheckMan { get; set; }
        //核对日期
        public DateTime CheckDate { get; set; }
        //核对时的操作网点，字符型
        public string CheckDot { get; set; }
        //核销运单的总金额
        public decimal MSum { get; set; }
        /// <summary>
        /// 财务启用日期之前，现金卡引起的该条记录对应的起始批次号
        /// </summary>
        public string cStartBatch { get; set; }
    }
}
