/*
 * Declares one record of eleven auto-properties: ints, the string cPOrderCode, the decimal Mvalue,
 * two remarks and the DateTime DealDate, which reads as DateTime.MinValue while unset.
 */
using System;

namespace Model
{
    public class CostB_Model
    {
        public int ID { get; set; }
        public int CostType { get; set; }
        public string CostTypeName { get; set; }
        public int CostDirection { get; set; }
        public int DealMan { get; set; }
        public DateTime DealDate { get; set; }
        public string cPOrderCode { get; set; }
        public int DealDot { get; set; }
        public decimal Mvalue { get; set; }
        public string Remark1 { get; set; }
        public string Remark2 { get; set; }
    }

}
