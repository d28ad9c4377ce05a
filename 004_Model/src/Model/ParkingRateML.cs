/*
 * Holds one record as plain properties over private fields, with no checks or derived values.
 * Strings start null, decimals and ints at zero and dCreateDate at DateTime.MinValue. cBillNO,
 * rPayType, cYPeriod, bVouch, csup_id and idoc have the same names and types as in OilCardML. The
 * two classes share no base type or interface, so code that works on those members has to handle
 * each class separately.
 */
using System;

namespace Model
{
    public class ParkingRateML
    {
        private string CParRaCode;

        public string cParRaCode
        {
            get { return CParRaCode; }
            set { CParRaCode = value; }
        }
        private decimal Mm;

        public decimal mm
        {
            get { return Mm; }
            set { Mm = value; }
        }
        private string CNotes;

        public string cNotes
        {
            get { return CNotes; }
            set { CNotes = value; }
        }
        private string CBillNO;

        public string cBillNO
        {
            get { return CBillNO; }
            set { CBillNO = value; }
        }
        /// <summary>
        /// cBillType and rPayType are strings, so any text is accepted; no set of allowed values is
        /// enforced here.
        /// </summary>
        private string CBillType;

        public string cBillType
        {
            get { return CBillType; }
            set { CBillType = value; }
        }
        private string RPayType;

        public string rPayType
        {
            get { return RPayType; }
            set { RPayType = value; }
        }
        /// <summary>
        /// cPsnCode and cPsnName are stored independently: setting one does not fill in or check
        /// the other.
        /// </summary>
        private string CPsnCode;

        public string cPsnCode
        {
            get { return CPsnCode; }
            set { CPsnCode = value; }
        }
        private string CPsnName;

        public string cPsnName
        {
            get { return CPsnName; }
            set { CPsnName = value; }
        }
        private DateTime DCreateDate;

        public DateTime dCreateDate
        {
            get { return DCreateDate; }
            set { DCreateDate = value; }
        }
        private string CRemark1;

        public string cRemark1
        {
            get { return CRemark1; }
            set { CRemark1 = value; }
        }
        private string CRemark2;

        public string cRemark2
        {
            get { return CRemark2; }
            set { CRemark2 = value; }
        }
        private string CRemark3;

        public string cRemark3
        {
            get { return CRemark3; }
            set { CRemark3 = value; }
        }
        /// <summary>
        /// cLicensePL is kept exactly as given, with no normalising of case or spaces.
        /// </summary>
        private string CLicensePL;

        public string cLicensePL
        {
            get { return CLicensePL; }
            set { CLicensePL = value; }
        }
        private string CYPeriod;

        public string cYPeriod
        {
            get { return CYPeriod; }
            set { CYPeriod = value; }
        }
        private int BVouch;

        public int bVouch
        {
            get { return BVouch; }
            set { BVouch = value; }
        }
        private string Csup_id;

        public string csup_id
        {
            get { return Csup_id; }
            set { Csup_id = value; }
        }
        private int Idoc;

        public int idoc
        {
            get { return Idoc; }
            set { Idoc = value; }
        }

    }
}
