/*
 * Carries filter values in private fields behind public properties whose names flip the case of
 * the first letter, each a plain get and set. Several come as Begin and End pairs, for dates,
 * ino_id numbers and mm amounts, next to single-value strings. Nothing here checks that a Begin is
 * not after its End. Unset dates read DateTime.MinValue and unset ints and decimals read 0, so a
 * consumer cannot tell "not set" from a real 0 without its own flag.
 */
using System;
namespace Model
{
    public class JournalSearchML
    {
        /// <summary>
        /// DBeginDate and DEndDate are separate, so setting one leaves the other at its previous
        /// value, which is DateTime.MinValue on a new object.
        /// </summary>
        private DateTime DBeginDate;
        private DateTime DEndDate;
        /// <summary>
        /// Ccode and Ccode_equal are distinct strings held side by side; setting one does not clear
        /// the other.
        /// </summary>
        private string Ccode;
        private string Ccode_equal;
        private string Csign;
        /// <summary>
        /// Direction is a free string, and no set of allowed values is enforced here.
        /// </summary>
        private string Direction;
        private string Cdigest;
        /// <summary>
        /// Ibook is an int that reads 0 until it is set.
        /// </summary>
        private int Ibook;
        /// <summary>
        /// For example, ino_idBegin 10 and ino_idEnd 5 are both stored as given; no swap or error
        /// occurs.
        /// </summary>
        private int Ino_idBegin;
        private int Ino_idEnd;
        /// <summary>
        /// MmBegin and MmEnd are decimal, so bounds such as 100.50 stay exact.
        /// </summary>
        private decimal MmBegin;
        private decimal MmEnd;
        /// <summary>
        /// Ccus_id, Cdept_id, Cperson_id, Csup_id, Csettle and Cn_id are plain strings that start
        /// null, and null and an empty string stay distinct.
        /// </summary>
        private string Ccus_id;
        private string Cdept_id;
        private string Cperson_id;
        private string Csup_id;
        private string Csettle;
        private string Cn_id;
        /// <summary>
        /// Dt_date is independent of the begin and end dates above.
        /// </summary>
        private DateTime Dt_date;
        private string Cbill;
        /// <summary>
        /// Cbill and Ccheck are plain strings with no format check.
        /// </summary>
        private string Ccheck;
        public DateTime dBeginDate
        {
            set
            {
                this.DBeginDate = value;
            }
            get { return this.DBeginDate; }
        }
        public DateTime dEndDate
        {
            set
            {
                this.DEndDate = value;
            }
            get { return this.DEndDate; }
        }
        public string ccode
        {
            set
            {
                this.Ccode = value;
            }
            get { return this.Ccode; }
        }
        public string ccode_equal
        {
            set
            {
                this.Ccode_equal = value;
            }
            get { return this.Ccode_equal; }
        }
        public string csign
        {
            set
            {
                this.Csign = value;
            }
            get { return this.Csign; }
        }
        public string direction
        {
            set
            {
                this.Direction = value;
            }
            get { return this.Direction; }
        }
        public string cdigest
        {
            set
            {
                this.Cdigest = value;
            }
            get { return this.Cdigest; }
        }
        public int ibook
        {
            set
            {
                this.Ibook = value;
            }
            get { return this.Ibook; }
        }
        public int ino_idBegin
        {
            set
            {
                this.Ino_idBegin = value;
            }
            get { return this.Ino_idBegin; }
        }
        public int ino_idEnd
        {
            set
            {
                this.Ino_idEnd = value;
            }
            get { return this.Ino_idEnd; }
        }
        public decimal mmBegin
        {
            set
            {
                this.MmBegin = value;
            }
            get { return this.MmBegin; }
        }
        public decimal mmEnd
        {
            set
            {
                this.MmEnd = value;
            }
            get { return this.MmEnd; }
        }
        public string ccus_id
        {
            set
            {
                this.Ccus_id = value;
            }
            get { return this.Ccus_id; }
        }
        public string cdept_id
        {
            set
            {
                this.Cdept_id = value;
            }
            get { return this.Cdept_id; }
        }
        public string cperson_id
        {
            set
            {
                this.Cperson_id = value;
            }
            get { return this.Cperson_id; }
        }
        public string csup_id
        {
            set
            {
                this.Csup_id = value;
            }
            get { return this.Csup_id; }
        }
        public string csettle
        {
            set
            {
                this.Csettle = value;
            }
            get { return this.Csettle; }
        }
        public string cn_id
        {
            set
            {
                this.Cn_id = value;
            }
            get { return this.Cn_id; }
        }
        public DateTime dt_date
        {
            set
            {
                this.Dt_date = value;
            }
            get { return this.Dt_date; }
        }
        public string cbill
        {
            set
            {
                this.Cbill = value;
            }
            get { return this.Cbill; }
        }
        public string ccheck
        {
            set
            {
                this.Ccheck = value;
            }
            get { return this.Ccheck; }
        }
    }
}
