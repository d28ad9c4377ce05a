/*
 * Carries one row of seventeen values: ints such as i_id, iPeriod, iSignSeq, iNo_id, inid, iyear
 * and iYPeriod; the decimal amounts md and mc; code strings; and the DateTime dbill_date. Each
 * property is a bare get/set over its private field, so nothing ties iYPeriod to iyear and
 * iPeriod, or checks md against mc. Its md/mc pair matches BillProfitFillML, and its code strings
 * match BautotranML.
 */
using System;

namespace Model
{
    public class cashTableML
    {
        /// <summary>
        /// The five leading ints i_id, iPeriod, iSignSeq, iNo_id and inid all default to 0, so an
        /// unset id cannot be told apart from an explicit 0.
        /// </summary>
        private int I_id;

        private int IPeriod;

        private int ISignSeq;

        private int INo_id;

        private int Inid;

        /// <summary>
        /// cCashItem is stored as text; this class does not look it up in cfitemML.
        /// </summary>
        private string CCashItem;

        /// <summary>
        /// md and mc are separate decimals that start at 0, and a row with both of them set is
        /// accepted.
        /// </summary>
        private decimal Md;

        private decimal Mc;

        private string Ccode;

        /// <summary>
        /// ccus_id, cdept_id, cperson_id and csup_id are plain strings that may be null, and no
        /// pairing among them is enforced.
        /// </summary>
        private string Ccus_id;

        private string Cdept_id;

        private string Cperson_id;

        private string Csup_id;

        /// <summary>
        /// dbill_date is a non-nullable DateTime, so an unset value reads as DateTime.MinValue.
        /// </summary>
        private DateTime Dbill_date;

        /// <summary>
        /// csign is lowercase here, while CodeSetML spells its member cSign.
        /// </summary>
        private string Csign;

        /// <summary>
        /// iyear and iPeriod are stored apart from iYPeriod, and setting one never updates another.
        /// </summary>
        private int Iyear;

        /// <summary>
        /// iYPeriod is an int here but a string in BillProfitFillML, so copying between the two
        /// needs parsing or formatting. For example, the string "3" must become the int 3.
        /// </summary>
        private int IYPeriod;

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

        public int iPeriod
        {
            get
            {
                return this.IPeriod;
            }
            set
            {
                this.IPeriod = value;
            }
        }

        public int iSignSeq
        {
            get
            {
                return this.ISignSeq;
            }
            set
            {
                this.ISignSeq = value;
            }
        }

        public int iNo_id
        {
            get
            {
                return this.INo_id;
            }
            set
            {
                this.INo_id = value;
            }
        }

        public int inid
        {
            get
            {
                return this.Inid;
            }
            set
            {
                this.Inid = value;
            }
        }

        public string cCashItem
        {
            get
            {
                return this.CCashItem;
            }
            set
            {
                this.CCashItem = value;
            }
        }

        public decimal md
        {
            get
            {
                return this.Md;
            }
            set
            {
                this.Md = value;
            }
        }

        public decimal mc
        {
            get
            {
                return this.Mc;
            }
            set
            {
                this.Mc = value;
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

        public DateTime dbill_date
        {
            get
            {
                return this.Dbill_date;
            }
            set
            {
                this.Dbill_date = value;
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

        public int iyear
        {
            get
            {
                return this.Iyear;
            }
            set
            {
                this.Iyear = value;
            }
        }

        public int iYPeriod
        {
            get
            {
                return this.IYPeriod;
            }
            set
            {
                this.IYPeriod = value;
            }
        }
    }
}
