/*
 * Describes one record of sixteen values: int ids, text, code strings, a formula string, the
 * string bd_c and the decimal rate. Every field is reached through a get/set property that does no
 * conversion. Its ctran_id, ctext, csign and exeIYPeriod members have the same names and types as
 * in CarryoverCatalogML. Its ccode, ccus_id, cdept_id, cperson_id and csup_id members match
 * cashTableML.
 */
namespace Model
{
    public class BautotranML
    {
        /// <summary>
        /// i_id, itype and idoc are ints that start at 0 on a new instance, so an unset value
        /// cannot be told apart from an explicit zero.
        /// </summary>
        private int I_id;

        private int Itype;

        /// <summary>
        /// ctran_id is a string key that sits alongside the int i_id. The class keeps both but does
        /// not link them.
        /// </summary>
        private string Ctran_id;

        private string Csign;

        private string Ctext;

        private int Idoc;

        private string Ccode;

        private string Cdigest;

        private string Ccus_id;

        private string Cdept_id;

        private string Cperson_id;

        private string Csup_id;

        /// <summary>
        /// bd_c is a string field, not a bool or an enum, so the class accepts any text for it.
        /// </summary>
        private string Bd_c;

        /// <summary>
        /// cformula is kept as raw text; nothing in this class parses or evaluates it.
        /// </summary>
        private string Cformula;

        /// <summary>
        /// rate is a decimal, so assigned values keep base-10 precision without binary rounding. It
        /// starts at 0 until it is set.
        /// </summary>
        private decimal Rate;

        /// <summary>
        /// exeIYPeriod is stored as a string, whereas cashTableML stores iYPeriod as an int. Moving
        /// a value between the two classes needs a conversion.
        /// </summary>
        private string ExeIYPeriod;

        public int i_id
        {
            get
            {
                return this.I_id;
            }
            set
            {
                this.I_id = value;
            }
        }

        public int itype
        {
            get
            {
                return this.Itype;
            }
            set
            {
                this.Itype = value;
            }
        }

        public string ctran_id
        {
            get
            {
                return this.Ctran_id;
            }
            set
            {
                this.Ctran_id = value;
            }
        }

        public string csign
        {
            get
            {
                return this.Csign;
            }
            set
            {
                this.Csign = value;
            }
        }

        public string ctext
        {
            get
            {
                return this.Ctext;
            }
            set
            {
                this.Ctext = value;
            }
        }

        public int idoc
        {
            get
            {
                return this.Idoc;
            }
            set
            {
                this.Idoc = value;
            }
        }

        public string ccode
        {
            get
            {
                return this.Ccode;
            }
            set
            {
                this.Ccode = value;
            }
        }

        public string cdigest
        {
            get
            {
                return this.Cdigest;
            }
            set
            {
                this.Cdigest = value;
            }
        }

        public string ccus_id
        {
            get
            {
                return this.Ccus_id;
            }
            set
            {
                this.Ccus_id = value;
            }
        }

        public string cdept_id
        {
            get
            {
                return this.Cdept_id;
            }
            set
            {
                this.Cdept_id = value;
            }
        }

        public string cperson_id
        {
            get
            {
                return this.Cperson_id;
            }
            set
            {
                this.Cperson_id = value;
            }
        }

        public string csup_id
        {
            get
            {
                return this.Csup_id;
            }
            set
            {
                this.Csup_id = value;
            }
        }

        public string bd_c
        {
            get
            {
                return this.Bd_c;
            }
            set
            {
                this.Bd_c = value;
            }
        }

        public string cformula
        {
            get
            {
                return this.Cformula;
            }
            set
            {
                this.Cformula = value;
            }
        }

        public decimal rate
        {
            get
            {
                return this.Rate;
            }
            set
            {
                this.Rate = value;
            }
        }

        public string exeIYPeriod
        {
            get
            {
                return this.ExeIYPeriod;
            }
            set
            {
                this.ExeIYPeriod = value;
            }
        }
    }
}
