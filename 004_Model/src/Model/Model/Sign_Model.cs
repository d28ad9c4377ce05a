/*
 * Keeps one sign record: an ID, signer and worker strings, a sign date and a bool flag, the
 * cqsPhone and cqsID strings, an order code, two remarks and cthzp. All except cthzp are
 * auto-properties.
 */
using System;

namespace Model
{
    public class Sign_Model
    {
        /// <summary>
        /// Cthzp backs cthzp; it is the only explicit field in the class and reads null until
        /// assigned.
        /// </summary>
        string Cthzp;

        public int ID
        {
            get;
            set;
        }
        public string cSigner
        {
            get;
            set;
        }
        public string cSignRemark
        {
            get;
            set;
        }
        public string cSignWorker
        {
            get;
            set;
        }
        public DateTime dSignDate
        {
            get;
            set;
        }
        /// <summary>
        /// bSign and dSignDate are set separately, so bSign can be true while dSignDate still reads
        /// DateTime.MinValue.
        /// </summary>
        public bool bSign
        {
            get;
            set;
        }
        public string cqsPhone
        {
            get;
            set;
        }
        public string cqsID
        {
            get;
            set;
        }
        public string cPOrderCode
        {
            get;
            set;
        }
        public string Remark1
        {
            get;
            set;
        }
        public string Remark2
        {
            get;
            set;
        }
        public string cthzp
        {
            get
            {
                return Cthzp;
            }
            set
            {
                Cthzp = value;
            }
        }

    }
}
