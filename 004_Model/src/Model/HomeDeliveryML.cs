/*
 * Holds one record in private fields behind public properties whose names flip the case of the
 * first letter, each a plain get and set with no validation. Strings start null, the decimal and
 * the int start at 0, and the DateTime starts at DateTime.MinValue.
 */
using System;
namespace Model
{
    public class HomeDeliveryML
    {
        private string CHomeDelCode;
        private string CDeliverMen;
        /// <summary>
        /// CDeliverPhone is a string, so leading zeros and signs such as "+" are kept as entered.
        /// </summary>
        private string CDeliverPhone;
        private string CDeliverAddress;
        private string CProName;
        /// <summary>
        /// DEstiWeight is decimal, not DateTime, so a value like 2.5 is held exactly.
        /// </summary>
        private decimal DEstiWeight;
        /// <summary>
        /// DContactDate cannot be null; an unset value reads DateTime.MinValue.
        /// </summary>
        private DateTime DContactDate;
        /// <summary>
        /// CRemark1 to CRemark3 are independent free-text slots.
        /// </summary>
        private string CRemark1;
        private string CRemark2;
        private string CRemark3;
        /// <summary>
        /// BUsed is an int rather than a bool, so any int, not only 0 or 1, is stored as set.
        /// </summary>
        private int BUsed;
        public string cHomeDelCode
        {
            set
            {
                // The setter keeps null and empty strings distinct.
                this.CHomeDelCode = value;
            }
            get { return this.CHomeDelCode; }
        }
        public string cDeliverMen
        {
            set
            {
                this.CDeliverMen = value;
            }
            get { return this.CDeliverMen; }
        }
        public string cDeliverPhone
        {
            set
            {
                this.CDeliverPhone = value;
            }
            get { return this.CDeliverPhone; }
        }
        public string cDeliverAddress
        {
            set
            {
                this.CDeliverAddress = value;
            }
            get { return this.CDeliverAddress; }
        }
        public string cProName
        {
            set
            {
                this.CProName = value;
            }
            get { return this.CProName; }
        }
        public decimal dEstiWeight
        {
            set
            {
                this.DEstiWeight = value;
            }
            get { return this.DEstiWeight; }
        }
        public DateTime dContactDate
        {
            set
            {
                this.DContactDate = value;
            }
            get { return this.DContactDate; }
        }
        public string cRemark1
        {
            set
            {
                this.CRemark1 = value;
            }
            get { return this.CRemark1; }
        }
        public string cRemark2
        {
            set
            {
                this.CRemark2 = value;
            }
            get { return this.CRemark2; }
        }
        public string cRemark3
        {
            set
            {
                this.CRemark3 = value;
            }
            get { return this.CRemark3; }
        }
        public int bUsed
        {
            set
            {
                this.BUsed = value;
            }
            get { return this.BUsed; }
        }
    }
}
