/*
 * Carries one shipping-batch header as auto-properties. It holds an ID, batch, train, car and
 * driver strings, the startDot, endDot, Dots and OperDot strings, an int IState, start and arrive
 * dates, the starting and arriving people, five decimal amounts with matching int types, itype,
 * fwf and shsmDot. Every property is independent, with no validation or derived value, and each
 * starts at its type default.
 */
using System;

namespace Model
{
    public class ShippingMain_Model
    {
        public int ID
        {
            get;
            set;
        }
        public string cStartBatch
        {
            get;
            set;
        }
        public string TrainCode
        {
            get;
            set;
        }
        public string CarNumber
        {
            get;
            set;
        }
        public string Driver
        {
            get;
            set;
        }
        public string startDot
        {
            get;
            set;
        }
        public string endDot
        {
            get;
            set;
        }
        /// <summary>
        /// Dots is a single string beside startDot and endDot; the class neither splits it nor
        /// checks it against them.
        /// </summary>
        public string Dots
        {
            get;
            set;
        }
        public int IState
        {
            get;
            set;
        }
        public DateTime StartDate
        {
            get;
            set;
        }
        /// <summary>
        /// ArriveDate is independent of StartDate. Nothing stops it from being earlier, and an
        /// unset value reads DateTime.MinValue.
        /// </summary>
        public DateTime ArriveDate
        {
            get;
            set;
        }
        public string Remark
        {
            get;
            set;
        }
        public string StartMan
        {
            get;
            set;
        }
        public string ArriveMan
        {
            get;
            set;
        }
        public string OperDot
        {
            get;
            set;
        }
        /// <summary>
        /// Each ...Money decimal (DF, YF, XF, HDF, YJ) has an int ...Type with the same prefix, but
        /// nothing links the two. Setting an amount leaves its type at whatever it was, which is 0
        /// if it was never set. Being decimal, 12.10m + 7.90m sums to exactly 20.00m.
        /// </summary>
        public decimal DFMoney
        {
            get;
            set;
        }
        public decimal YFMoney
        {
            get;
            set;
        }
        public decimal XFMoney
        {
            get;
            set;
        }
        public decimal HDFMoney
        {
            get;
            set;
        }
        public decimal YJMoney
        {
            get;
            set;
        }
        public int HDFType
        {
            get;
            set;
        }
        public int YJType
        {
            get;
            set;
        }
        public int DFType
        {
            get;
            set;
        }
        public int YFType
        {
            get;
            set;
        }
        public int XFType
        {
            get;
            set;
        }
        public int itype
        {
            get;
            set;
        }
        /// <summary>
        /// fwf is another standalone decimal. It feeds no total here, so any sum across the amounts
        /// is left to callers.
        /// </summary>
        public decimal fwf
        {
            get;
            set;
        }
        public string shsmDot
        {
            get;
            set;
        }
    }
}
