/*
 * Stores one record in private fields, each exposed through a public property with the same name
 * but the case of its first letter flipped. Every getter returns its field and every setter writes
 * the value unchanged, with no validation, trimming or change notification. A fresh instance reads
 * null for strings and 0 for int and decimal members until they are set.
 */
namespace Model
{
    public class CostSAML
    {
        /// <summary>
        /// Field and property names differ only by the case of the first letter, and C# is
        /// case-sensitive, so a setter that assigned to the property instead of the field would
        /// call itself until the stack overflows.
        /// </summary>
        private string CSACode;
        private string Csign;
        private string Cdigest;
        private string CVouch;
        private string CSACcode;
        private string CSAAux;
        private decimal MAll;
        private int INum;
        /// <summary>
        /// Mm, MAll and MIn are decimal, which keeps base-10 values exact: 0.1m + 0.2m equals 0.3m,
        /// where double would not.
        /// </summary>
        private decimal Mm;
        private string CBill;
        private string CInCcode;
        private string CInAux;
        private int IHadNum;
        /// <summary>
        /// BEnd is an int rather than a bool, so values other than 0 and 1 are stored as given.
        /// </summary>
        private int BEnd;
        private int RType;
        private string CSADirection;
        private string ChCode;
        private decimal MIn;
        private string ExeIYPeriod;
        /// <summary>
        /// The setter stores the reference as passed, so null and empty strings stay distinct.
        /// </summary>
        public string cSACode
        {
            set
            {
                this.CSACode = value;
            }
            get { return this.CSACode; }
        }
        public string csign
        {
            set
            {
                this.Csign = value;
            }
            get { return this.Csign; }
        }
        public string cdigest
        {
            set
            {
                this.Cdigest = value;
            }
            get { return this.Cdigest; }
        }
        public string cVouch
        {
            set
            {
                this.CVouch = value;
            }
            get { return this.CVouch; }
        }
        public string cSACcode
        {
            set
            {
                this.CSACcode = value;
            }
            get { return this.CSACcode; }
        }
        public string cSAAux
        {
            set
            {
                this.CSAAux = value;
            }
            get { return this.CSAAux; }
        }
        public decimal mAll
        {
            set
            {
                this.MAll = value;
            }
            get { return this.MAll; }
        }
        public int iNum
        {
            set
            {
                this.INum = value;
            }
            get { return this.INum; }
        }
        public decimal mm
        {
            set
            {
                this.Mm = value;
            }
            get { return this.Mm; }
        }
        public string cBill
        {
            set
            {
                this.CBill = value;
            }
            get { return this.CBill; }
        }
        public string cInCcode
        {
            set
            {
                this.CInCcode = value;
            }
            get { return this.CInCcode; }
        }
        public string cInAux
        {
            set
            {
                this.CInAux = value;
            }
            get { return this.CInAux; }
        }
        /// <summary>
        /// iHadNum and iNum are separate ints, and nothing here keeps one in step with the other.
        /// </summary>
        public int iHadNum
        {
            set
            {
                this.IHadNum = value;
            }
            get { return this.IHadNum; }
        }
        public int bEnd
        {
            set
            {
                this.BEnd = value;
            }
            get { return this.BEnd; }
        }
        public int rType
        {
            set
            {
                this.RType = value;
            }
            get { return this.RType; }
        }
        public string cSADirection
        {
            set
            {
                this.CSADirection = value;
            }
            get { return this.CSADirection; }
        }
        public string chCode
        {
            set
            {
                this.ChCode = value;
            }
            get { return this.ChCode; }
        }
        public decimal mIn
        {
            set
            {
                this.MIn = value;
            }
            get { return this.MIn; }
        }
        /// <summary>
        /// exeIYPeriod is typed string, so any text is accepted and nothing here parses it.
        /// </summary>
        public string exeIYPeriod
        {
            set
            {
                this.ExeIYPeriod = value;
            }
            get { return this.ExeIYPeriod; }
        }
    }
}
