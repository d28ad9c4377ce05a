/*
 * Keeps one repair record in seventeen private fields, each exposed by a get/set property of the
 * same name with a lowercase first letter. Nothing is validated or derived. Values start at null,
 * 0, 0m or DateTime.MinValue and keep whatever a caller assigns. RoadTollML and TireML declare
 * many of the same member names (cBillNO, rPayType, cPsnCode, cYPeriod, bVouch, csup_id, idoc),
 * but the three classes share no base type, so code has to handle each one separately.
 */
using System;

namespace Model
{
    public class RepairML
    {
        private string CRepCode;
        private decimal Mm;
        private string CLicensePL;
        private string CNotes;
        private string CBillNO;
        private string CBillType;
        private string RPayType;
        private string CPsnCode;
        private string CPsnName;
        private DateTime DCreateDate;
        private string CRemark1;
        private string CRemark2;
        private string CRemark3;
        private string CYPeriod;
        private int BVouch;
        private string Csup_id;
        private int Idoc;

        public string cRepCode
        {
            get { return CRepCode; }
            set { CRepCode = value; }
        }

        /// <summary>
        /// mm is a decimal, so base-10 amounts stay exact. For example, 0.1m + 0.2m equals 0.3m,
        /// where double arithmetic gives 0.30000000000000004.
        /// </summary>
        public decimal mm
        {
            get { return Mm; }
            set { Mm = value; }
        }

        public string cLicensePL
        {
            get { return CLicensePL; }
            set { CLicensePL = value; }
        }

        public string cNotes
        {
            get { return CNotes; }
            set { CNotes = value; }
        }

        public string cBillNO
        {
            get { return CBillNO; }
            set { CBillNO = value; }
        }

        public string cBillType
        {
            get { return CBillType; }
            set { CBillType = value; }
        }

        public string rPayType
        {
            get { return RPayType; }
            set { RPayType = value; }
        }

        public string cPsnCode
        {
            get { return CPsnCode; }
            set { CPsnCode = value; }
        }

        /// <summary>
        /// cPsnName is stored apart from cPsnCode; changing the code leaves the name as it was.
        /// </summary>
        public string cPsnName
        {
            get { return CPsnName; }
            set { CPsnName = value; }
        }

        public DateTime dCreateDate
        {
            get { return DCreateDate; }
            set { DCreateDate = value; }
        }

        public string cRemark1
        {
            get { return CRemark1; }
            set { CRemark1 = value; }
        }

        public string cRemark2
        {
            get { return CRemark2; }
            set { CRemark2 = value; }
        }

        public string cRemark3
        {
            get { return CRemark3; }
            set { CRemark3 = value; }
        }

        public string cYPeriod
        {
            get { return CYPeriod; }
            set { CYPeriod = value; }
        }

        /// <summary>
        /// bVouch is an int, not a bool, so values other than 0 and 1 are accepted without
        /// complaint.
        /// </summary>
        public int bVouch
        {
            get { return BVouch; }
            set { BVouch = value; }
        }

        public string csup_id
        {
            get { return Csup_id; }
            set { Csup_id = value; }
        }

        /// <summary>
        /// idoc starts at 0, so this class cannot tell a value that was never set from an assigned
        /// 0.
        /// </summary>
        public int idoc
        {
            get { return Idoc; }
            set { Idoc = value; }
        }
    }


}
