/*
 * Describes one record with nineteen values: mostly strings, the decimals iload and mm, and the
 * ints cown and ileaseYears. Every public property reads and writes its matching private field and
 * nothing else, so the class holds no rules about which combinations of values are valid. The
 * properties are declared in a different order than the fields, which does not affect behavior.
 */
namespace Model
{
    public class CarML
    {
        /// <summary>
        /// cId is a string key; nothing here generates or checks it.
        /// </summary>
        private string CId;
        /// <summary>
        /// clicense and cengine_NO are plain strings, and no format or uniqueness rule is applied
        /// when they are set.
        /// </summary>
        private string Clicense;
        private string Cengine_NO;
        private string Cbrand;
        private string Cmodel;
        /// <summary>
        /// iload is declared decimal, not int, so fractional values such as 1.5m are kept exactly.
        /// </summary>
        private decimal Iload;
        private string Describe;
        private string Csize;
        /// <summary>
        /// ctransSectionId holds an identifier as text only. The class does not resolve it to
        /// another record.
        /// </summary>
        private string CtransSectionId;
        private string CcarType;
        /// <summary>
        /// cdriver is a string kept separate from ccoverLease, and the class does not require
        /// either one to be filled.
        /// </summary>
        private string Cdriver;
        /// <summary>
        /// cown is declared int, although the c-named fields around it are strings. It defaults to
        /// 0.
        /// </summary>
        private int Cown;
        private string CcoverLease;
        /// <summary>
        /// ccoverLeasePhone is kept as a string, so it preserves leading zeros and symbols that an
        /// integer type would drop.
        /// </summary>
        private string CcoverLeasePhone;
        /// <summary>
        /// ileaseYears is an int, so part years cannot be stored. It starts at 0.
        /// </summary>
        private int IleaseYears;
        /// <summary>
        /// mm is a decimal that defaults to 0. The class derives nothing from mm or from
        /// ileaseYears.
        /// </summary>
        private decimal Mm;
        /// <summary>
        /// cRemark1, cRemark2 and cRemark3 are three free string slots, with no length limit in
        /// this class.
        /// </summary>
        private string CRemark1;
        private string CRemark2;
        private string CRemark3;

        public string cId
        {
            get
            {
                return this.CId;
            }
            set
            {
                this.CId = value;
            }
        }

        public string cRemark1
        {
            get
            {
                return this.CRemark1;
            }
            set
            {
                this.CRemark1 = value;
            }
        }

        public string cRemark2
        {
            get
            {
                return this.CRemark2;
            }
            set
            {
                this.CRemark2 = value;
            }
        }

        public string cRemark3
        {
            get
            {
                return this.CRemark3;
            }
            set
            {
                this.CRemark3 = value;
            }
        }

        public string cbrand
        {
            get
            {
                return this.Cbrand;
            }
            set
            {
                this.Cbrand = value;
            }
        }

        public string cdriver
        {
            get
            {
                return this.Cdriver;
            }
            set
            {
                this.Cdriver = value;
            }
        }

        public string cengine_NO
        {
            get
            {
                return this.Cengine_NO;
            }
            set
            {
                this.Cengine_NO = value;
            }
        }

        public string ccarType
        {
            get
            {
                return this.CcarType;
            }
            set
            {
                this.CcarType = value;
            }
        }

        public string ccoverLease
        {
            get
            {
                return this.CcoverLease;
            }
            set
            {
                this.CcoverLease = value;
            }
        }

        public string ccoverLeasePhone
        {
            get
            {
                return this.CcoverLeasePhone;
            }
            set
            {
                this.CcoverLeasePhone = value;
            }
        }

        public string clicense
        {
            get
            {
                return this.Clicense;
            }
            set
            {
                this.Clicense = value;
            }
        }

        public string cmodel
        {
            get
            {
                return this.Cmodel;
            }
            set
            {
                this.Cmodel = value;
            }
        }

        public int cown
        {
            get
            {
                return this.Cown;
            }
            set
            {
                this.Cown = value;
            }
        }

        public string csize
        {
            get
            {
                return this.Csize;
            }
            set
            {
                this.Csize = value;
            }
        }

        public string ctransSectionId
        {
            get
            {
                return this.CtransSectionId;
            }
            set
            {
                this.CtransSectionId = value;
            }
        }

        public string describe
        {
            get
            {
                return this.Describe;
            }
            set
            {
                this.Describe = value;
            }
        }

        public decimal iload
        {
            get
            {
                return this.Iload;
            }
            set
            {
                this.Iload = value;
            }
        }

        public int ileaseYears
        {
            get
            {
                return this.IleaseYears;
            }
            set
            {
                this.IleaseYears = value;
            }
        }

        public decimal mm
        {
            get
            {
                return this.Mm;
            }
            set
            {
                this.Mm = value;
            }
        }
    }
}
