/*
 * Holds one record's values in plain properties backed by private fields, with no checks or
 * derived values.
 */
using System;

namespace Model
{
    public class OneYearExpireML
    {
        private string COneYECode;

        public string cOneYECode
        {
            get { return COneYECode; }
            set { COneYECode = value; }
        }
        private int RType;

        public int rType
        {
            get { return RType; }
            set { RType = value; }
        }
        private decimal Mm;

        public decimal mm
        {
            get { return Mm; }
            set { Mm = value; }
        }
        private DateTime DBeginDate;

        public DateTime dBeginDate
        {
            get { return DBeginDate; }
            set { DBeginDate = value; }
        }
        private int IMonths;

        public int iMonths
        {
            get { return IMonths; }
            set { IMonths = value; }
        }
        /// <summary>
        /// dEnd is stored as given: nothing here derives it from dBeginDate and iMonths, so
        /// changing either of them leaves dEnd as it was.
        /// </summary>
        private DateTime DEnd;

        public DateTime dEnd
        {
            get { return DEnd; }
            set { DEnd = value; }
        }
        /// <summary>
        /// mUnitPrice is likewise independent of mm, and neither is computed from the other.
        /// </summary>
        private decimal MUnitPrice;

        public decimal mUnitPrice
        {
            get { return MUnitPrice; }
            set { MUnitPrice = value; }
        }

    }
}
