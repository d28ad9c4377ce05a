/*
 * Holds one transfer record for an order code as auto-properties. It carries a date, a code, a
 * decimal amount, a dot, a number, a return flag, people and phone strings, a type, a check-out
 * flag, a remark and an int state. Nothing is validated or derived.
 */
using System;

namespace Model
{
    public class Transfer_Model
    {
        public int ID
        {
            get;
            set;
        }
        public string cPOrderCode
        {
            get;
            set;
        }
        public DateTime dTransferDate
        {
            get;
            set;
        }
        public string cTransferCode
        {
            get;
            set;
        }
        /// <summary>
        /// mTransfer is decimal, so amounts such as 0.1m + 0.2m sum to exactly 0.3m, and negatives
        /// are accepted.
        /// </summary>
        public decimal mTransfer
        {
            get;
            set;
        }
        public string cTransferDot
        {
            get;
            set;
        }
        /// <summary>
        /// cTransferNumber is a string, so leading zeros as in "007" survive, but numeric ordering
        /// needs parsing.
        /// </summary>
        public string cTransferNumber
        {
            get;
            set;
        }
        public bool bTransferReturn
        {
            get;
            set;
        }
        public string cTransferSendWorker
        {
            get;
            set;
        }
        public string ctsPhone
        {
            get;
            set;
        }
        public string ctsdMan
        {
            get;
            set;
        }
        public string ctsdPhone
        {
            get;
            set;
        }
        /// <summary>
        /// ctsType is an int and ctsCheckOut is a bool despite their c prefix. ctsType and istate
        /// accept any integer.
        /// </summary>
        public int ctsType
        {
            get;
            set;
        }
        public bool ctsCheckOut
        {
            get;
            set;
        }
        public string ctsRemark
        {
            get;
            set;
        }
        public string ctsDealMan
        {
            get;
            set;
        }
        public int istate
        {
            get;
            set;
        }
    }
}
