/*
 * Holds one record in private fields exposed through properties of the same name with the first
 * letter's case flipped, each a plain get and set. Strings start null, decimals and ints start at
 * 0, and the DateTime starts at DateTime.MinValue.
 */
using System;
namespace Model
{
    public class CustomerPayML
    {
        private string CCusPayCode;
        /// <summary>
        /// No check limits the stored value, so 2 or -1 set through rPayType is kept unchanged; a
        /// new instance already reads 0.
        /// </summary>
        private int RPayType;
        private string CCusCode;
        private string CCusName;
        /// <summary>
        /// Mm is decimal, so an amount such as 12.35 is held exactly rather than as a binary
        /// approximation.
        /// </summary>
        private decimal Mm;
        private string CProNot;
        private string CMen;
        private DateTime DDate;
        /// <summary>
        /// cPOrderCode is a plain string, and nothing here checks it against any other record.
        /// </summary>
        private string CPOrderCode;
        private string CPayRemark;
        public string cCusPayCode
        {
            set
            {
                this.CCusPayCode = value;
            }
            get { return this.CCusPayCode; }
        }
        /// <summary>
        /// 0表示收入，1表示付出 
        /// default((0))
        /// </summary>	
        public int rPayType
        {
            set
            {
                this.RPayType = value;
            }
            get { return this.RPayType; }
        }
        public string cCusCode
        {
            set
            {
                this.CCusCode = value;
            }
            get { return this.CCusCode; }
        }
        public string cCusName
        {
            set
            {
                this.CCusName = value;
            }
            get { return this.CCusName; }
        }
        public decimal mm
        {
            set
            {
                this.Mm = value;
            }
            get { return this.Mm; }
        }
        public string cProNot
        {
            set
            {
                this.CProNot = value;
            }
            get { return this.CProNot; }
        }
        public string cMen
        {
            set
            {
                this.CMen = value;
            }
            get { return this.CMen; }
        }
        /// <summary>
        /// dDate cannot be null; an unset value reads DateTime.MinValue.
        /// </summary>
        public DateTime dDate
        {
            set
            {
                this.DDate = value;
            }
            get { return this.DDate; }
        }
        public string cPOrderCode
        {
            set
            {
                this.CPOrderCode = value;
            }
            get { return this.CPOrderCode; }
        }
        public string cPayRemark
        {
            set
            {
                this.CPayRemark = value;
            }
            get { return this.CPayRemark; }
        }
    }
}
