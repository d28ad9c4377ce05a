/*
 * Holds one record as plain auto-implemented properties: an R-suffixed group beside the Recover
 * fields, a parallel G-suffixed group beside the Give fields, and two remarks.
 */
using System;
namespace Model
{
    public class GoodsPay_Model
    {
        public int ID { get; set; }
        public string cPOrderCode { get; set; }
        public string RecoverMan { get; set; }
        public DateTime RecoverDate { get; set; }
        public string RecoverSaleman { get; set; }
        public int PayTypeR { get; set; }
        public string PayNOR { get; set; }
        /// <summary>
        /// PayBankR and PayBankG are ints, while PayNOR and PayNOG are strings.
        /// </summary>
        public int PayBankR { get; set; }
        public string PayNoteR { get; set; }
        public string GiveMan { get; set; }
        public DateTime GiveDate { get; set; }
        public string GiveSaleman { get; set; }
        public int PayTypeG { get; set; }
        public string PayNOG { get; set; }
        public int PayBankG { get; set; }
        public string PayNoteG { get; set; }
        public string Remark1 { get; set; }
        public string Remark2 { get; set; }


    }
}
