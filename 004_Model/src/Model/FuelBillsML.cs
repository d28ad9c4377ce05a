/*
 * Holds one record in private fields behind public properties whose names flip the case of the
 * first letter. Each getter returns its field and each setter stores the value unchanged. Strings
 * start null, numbers start at 0, and the DateTime starts at DateTime.MinValue. Code and name
 * pairs, such as cPsnCode with cPsnName and cDepCode with cDepName, are stored independently.
 */
using System;
namespace Model
{
    public class FuelBillsML
    {
        private string CFuelCode;
        /// <summary>
        /// Mm is decimal, so an amount such as 199.99 is held exactly.
        /// </summary>
        private decimal Mm;
        private string CBillNO;
        private string CPayType;
        /// <summary>
        /// Code and name are set separately, and changing CPsnCode does not refresh CPsnName, so
        /// the caller must keep them matching.
        /// </summary>
        private string CPsnCode;
        private string CPsnName;
        /// <summary>
        /// As with the pair above, CDepCode and CDepName do not update each other.
        /// </summary>
        private string CDepCode;
        private string CDepName;
        private string CLicensePL;
        /// <summary>
        /// DateTime cannot be null, so an unset creation date reads DateTime.MinValue.
        /// </summary>
        private DateTime DCreateDate;
        private string CRemark1;
        private string CRemark2;
        private string CRemark3;
        /// <summary>
        /// CYPeriod is a string, so no format is checked here.
        /// </summary>
        private string CYPeriod;
        /// <summary>
        /// BVouch and Idoc are ints rather than bools, so values other than 0 and 1 are kept as
        /// set.
        /// </summary>
        private int BVouch;
        /// <summary>
        /// Csup_id is a plain string with no lookup or check.
        /// </summary>
        private string Csup_id;
        private int Idoc;
        public string cFuelCode
        {
            set
            {
                this.CFuelCode = value;
            }
            get { return this.CFuelCode; }
        }
        public decimal mm
        {
            set
            {
                this.Mm = value;
            }
            get { return this.Mm; }
        }
        public string cBillNO
        {
            set
            {
                this.CBillNO = value;
            }
            get { return this.CBillNO; }
        }
        public string cPayType
        {
            set
            {
                this.CPayType = value;
            }
            get { return this.CPayType; }
        }
        public string cPsnCode
        {
            set
            {
                this.CPsnCode = value;
            }
            get { return this.CPsnCode; }
        }
        public string cPsnName
        {
            set
            {
                this.CPsnName = value;
            }
            get { return this.CPsnName; }
        }
        public string cDepCode
        {
            set
            {
                this.CDepCode = value;
            }
            get { return this.CDepCode; }
        }
        public string cDepName
        {
            set
            {
                this.CDepName = value;
            }
            get { return this.CDepName; }
        }
        public string cLicensePL
        {
            set
            {
                this.CLicensePL = value;
            }
            get { return this.CLicensePL; }
        }
        public DateTime dCreateDate
        {
            set
            {
                this.DCreateDate = value;
            }
            get { return this.DCreateDate; }
        }
        /// <summary>
        /// cRemark1 to cRemark3 are three free-text slots with identical plain accessors.
        /// </summary>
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
        public string cYPeriod
        {
            set
            {
                this.CYPeriod = value;
            }
            get { return this.CYPeriod; }
        }
        public int bVouch
        {
            set
            {
                this.BVouch = value;
            }
            get { return this.BVouch; }
        }
        public string csup_id
        {
            set
            {
                this.Csup_id = value;
            }
            get { return this.Csup_id; }
        }
        public int idoc
        {
            set
            {
                this.Idoc = value;
            }
            get { return this.Idoc; }
        }
    }
}
