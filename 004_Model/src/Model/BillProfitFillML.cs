/*
 * Holds a string iYPeriod, an int rType and the two decimal amounts md and mc, each read and
 * written straight through its property.
 */
namespace Model
{
    public class BillProfitFillML
    {
        private string IYPeriod;

        private int RType;

        /// <summary>
        /// md and mc are stored separately and no net or total is derived from them here. Both
        /// start at decimal zero.
        /// </summary>
        private decimal Md;

        private decimal Mc;

        public string iYPeriod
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

        public int rType
        {
            get
            {
                return this.RType;
            }
            set
            {
                this.RType = value;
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
    }
}
