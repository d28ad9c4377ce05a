/*
 * Holds one row of integer values in properties over private fields, with no checks.
 */
namespace Model
{
    public class PersonTaxML
    {
        private int Igrad;

        public int igrad
        {
            get { return Igrad; }
            set { Igrad = value; }
        }
        /// <summary>
        /// iIncTaxBegin/iIncTaxEnd and iNotIncTaxBegin/iNotIncTaxEnd are begin/end pairs, but
        /// nothing here requires begin to be at most end or keeps the two pairs consistent.
        /// </summary>
        private int IIncTaxBegin;

        public int iIncTaxBegin
        {
            get { return IIncTaxBegin; }
            set { IIncTaxBegin = value; }
        }
        private int IIncTaxEnd;

        public int iIncTaxEnd
        {
            get { return IIncTaxEnd; }
            set { IIncTaxEnd = value; }
        }
        private int INotIncTaxBegin;

        public int iNotIncTaxBegin
        {
            get { return INotIncTaxBegin; }
            set { INotIncTaxBegin = value; }
        }
        private int INotIncTaxEnd;

        public int iNotIncTaxEnd
        {
            get { return INotIncTaxEnd; }
            set { INotIncTaxEnd = value; }
        }
        /// <summary>
        /// Every member is an int, so fractional values cannot be held.
        /// </summary>
        private int Itax;

        public int itax
        {
            get { return Itax; }
            set { Itax = value; }
        }
        private int IDeduction;

        public int iDeduction
        {
            get { return IDeduction; }
            set { IDeduction = value; }
        }

    }
}
