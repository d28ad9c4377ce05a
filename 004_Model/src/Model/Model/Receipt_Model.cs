/*
 * Keeps one receipt record as a mutable bag of values: an ID, an order code, return details, a
 * receiptState, and five groups of man, dot, date and flag or remark values (the bill-sign group,
 * then the Hd, Send, Back and Give groups). No member validates or derives anything. Each property
 * returns exactly what a caller last assigned, and until then it reads its type default: null, 0,
 * 0m, false or DateTime.MinValue. Three values use explicit private fields and the rest are
 * auto-properties, but callers see no difference between the two styles.
 */
using System;

namespace Model
{
    public class Receipt_Model
    {
        /// <summary>
        /// These back iReturnNumber, cReturnAsk and mhdf. They have no initializer, so until
        /// assigned they read 0, null and 0m.
        /// </summary>
        int IReturnNumber;
        string CReturnAsk;
        decimal Mhdf;

        /// <summary>
        /// ID defaults to 0, so a fresh instance looks the same as one whose ID was explicitly set
        /// to 0.
        /// </summary>
        public int ID
        {
            get;
            set;
        }

        public string POrderCode
        {
            get;
            set;
        }
        public int iReturnNumber
        {
            get
            {
                return IReturnNumber;
            }
            set
            {
                IReturnNumber = value;
            }
        }
        public string cReturnAsk
        {
            get
            {
                return CReturnAsk;
            }
            set
            {
                CReturnAsk = value;
            }
        }
        public decimal mhdf
        {
            get
            {
                return Mhdf;
            }
            set
            {
                Mhdf = value;
            }
        }
        /// <summary>
        /// receiptState is a plain int, so any integer, negatives included, is accepted; the class
        /// defines no allowed range.
        /// </summary>
        public int receiptState
        {
            get;
            set;
        }
        public string DealDot
        {
            get;
            set;
        }
        public string BillSignMan
        {
            get;
            set;
        }
        public DateTime SignDate
        {
            get;
            set;
        }
        /// <summary>
        /// BeSign, HdState, BackState and GiveState are bools that are set apart from their dates.
        /// A flag can therefore be true while the matching date still reads DateTime.MinValue.
        /// </summary>
        public bool BeSign
        {
            get;
            set;
        }
        public string HdSignMan
        {
            get;
            set;
        }
        public string HdDealDot
        {
            get;
            set;
        }
        public DateTime HdSignDate
        {
            get;
            set;
        }
        public bool HdState
        {
            get;
            set;
        }
        public string SendMan
        {
            get;
            set;
        }
        public string SendDot
        {
            get;
            set;
        }
        /// <summary>
        /// SendDate has no bool beside it, unlike the other date groups. An unset value equals
        /// default(DateTime), which callers can test for.
        /// </summary>
        public DateTime SendDate
        {
            get;
            set;
        }
        public string SendRemark
        {
            get;
            set;
        }
        public string BackMan
        {
            get;
            set;
        }
        public string BackDot
        {
            get;
            set;
        }
        public DateTime BackDate
        {
            get;
            set;
        }
        public bool BackState
        {
            get;
            set;
        }
        public string GiveMan
        {
            get;
            set;
        }
        public string GiveDot
        {
            get;
            set;
        }
        public DateTime GiveDate
        {
            get;
            set;
        }
        public bool GiveState
        {
            get;
            set;
        }
        public string GiveRemark
        {
            get;
            set;
        }
    }
}
