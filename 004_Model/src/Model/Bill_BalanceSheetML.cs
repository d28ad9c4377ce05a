/*
 * Represents one line with two sides. The assets side has a string label and two decimal amounts,
 * and the liabilities side has the same, plus the string iyperiod and the int iseq. Each property
 * only reads and writes its private field, so no totals or side-to-side balancing are computed in
 * this class.
 */
namespace Model
{
    public class Bill_BalanceSheetML
    {
        private string Assets;

        /// <summary>
        /// The four decimal fields default to 0, so an amount that was never assigned reads as zero
        /// rather than as missing.
        /// </summary>
        private decimal MAssYearBegin;

        private decimal MAssFinal;

        private string Liabilities;

        private decimal MLiaYearBegin;

        private decimal MLiaFinal;

        /// <summary>
        /// iyperiod is spelled with a lowercase y here but iYPeriod in other classes. C# names are
        /// case-sensitive, so the spelling must match exactly.
        /// </summary>
        private string Iyperiod;

        /// <summary>
        /// iseq is an int that starts at 0. The class does not make sure it is unique across rows.
        /// </summary>
        private int Iseq;

        public string assets
        {
            get
            {
                return this.Assets;
            }
            set
            {
                this.Assets = value;
            }
        }

        public decimal mAssYearBegin
        {
            get
            {
                return this.MAssYearBegin;
            }
            set
            {
                this.MAssYearBegin = value;
            }
        }

        public decimal mAssFinal
        {
            get
            {
                return this.MAssFinal;
            }
            set
            {
                this.MAssFinal = value;
            }
        }

        public string liabilities
        {
            get
            {
                return this.Liabilities;
            }
            set
            {
                this.Liabilities = value;
            }
        }

        public decimal mLiaYearBegin
        {
            get
            {
                return this.MLiaYearBegin;
            }
            set
            {
                this.MLiaYearBegin = value;
            }
        }

        public decimal mLiaFinal
        {
            get
            {
                return this.MLiaFinal;
            }
            set
            {
                this.MLiaFinal = value;
            }
        }

        public string iyperiod
        {
            get
            {
                return this.Iyperiod;
            }
            set
            {
                this.Iyperiod = value;
            }
        }

        public int iseq
        {
            get
            {
                return this.Iseq;
            }
            set
            {
                this.Iseq = value;
            }
        }
    }
}
