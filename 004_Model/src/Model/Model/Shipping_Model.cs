/*
 * Stores a cStartBatch and a cPOrderCode string, seven int counts, an AddTime, a DealMan and a
 * Remark as auto-properties. The class has a cStartBatch string just as ShippingMain_Model does,
 * but it holds no reference to that class.
 */
using System;

namespace Model
{
    public class Shipping_Model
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
        public string cPOrderCode
        {
            get;
            set;
        }
        public int LoadingNumber
        {
            get;
            set;
        }
        public int InputNumber
        {
            get;
            set;
        }
        public int ScanningNumber
        {
            get;
            set;
        }
        public int UniNumber
        {
            get;
            set;
        }
        public int UniInputNumber
        {
            get;
            set;
        }
        public int UniScanningNumber
        {
            get;
            set;
        }
        /// <summary>
        /// ActualNumber is stored, not computed. Changing LoadingNumber, InputNumber or
        /// ScanningNumber leaves it unchanged, and every count accepts negative values.
        /// </summary>
        public int ActualNumber
        {
            get;
            set;
        }
        public DateTime AddTime
        {
            get;
            set;
        }
        public string DealMan
        {
            get;
            set;
        }
        public string Remark
        {
            get;
            set;
        }
    }
}
