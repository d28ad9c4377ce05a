/*
 * Holds one record in private fields behind plain properties whose names flip the first letter's
 * case, with no checks in any accessor.
 */
namespace Model
{
    public class FiveRiskML
    {
        private string CFiveRiCode;
        private string CType;
        /// <summary>
        /// CType_engel is stored apart from CType, so setting one leaves the other unchanged.
        /// </summary>
        private string CType_engel;
        /// <summary>
        /// RProOrMone is an int with no range check; a new instance reads 0.
        /// </summary>
        private int RProOrMone;
        /// <summary>
        /// MPsn and MCmp are decimal, so base-10 values stay exact; for example, 0.1m + 0.2m equals
        /// 0.3m.
        /// </summary>
        private decimal MPsn;
        private decimal MCmp;
        public string cFiveRiCode
        {
            set
            {
                this.CFiveRiCode = value;
            }
            get { return this.CFiveRiCode; }
        }
        public string cType
        {
            set
            {
                this.CType = value;
            }
            get { return this.CType; }
        }
        public string cType_engel
        {
            set
            {
                this.CType_engel = value;
            }
            get { return this.CType_engel; }
        }
        public int rProOrMone
        {
            set
            {
                this.RProOrMone = value;
            }
            get { return this.RProOrMone; }
        }
        public decimal mPsn
        {
            set
            {
                this.MPsn = value;
            }
            get { return this.MPsn; }
        }
        public decimal mCmp
        {
            set
            {
                this.MCmp = value;
            }
            get { return this.MCmp; }
        }
    }
}
