/*
 * Holds one change record as auto-properties, including the decimals ChangeBefore and ChangeAfter.
 * No difference between them is derived.
 */
using System;

namespace Model
{
    public class CostChangeRecordML
    {
        public int ID { get; set; }

        public string Waybill { get; set; }

        public int State { get; set; }

        public DateTime DealDate { get; set; }

        public string DealNote { get; set; }

        public string Remark { get; set; }

        public string ApplyCode { get; set; }

        /// <summary>
        /// DealDot and DealMan are strings here, whereas CostB_Model declares them as ints.
        /// </summary>
        public string DealDot { get; set; }

        public string DealMan { get; set; }

        public string ApplyExplain { get; set; }

        /// <summary>
        /// CheckDate and DealDate are non-nullable DateTime values, so an unset date reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime CheckDate { get; set; }

        public string CheckMan { get; set; }

        public string CheckExplain { get; set; }

        public string ChangeNote { get; set; }

        public decimal ChangeBefore { get; set; }

        public decimal ChangeAfter { get; set; }
    }
}
