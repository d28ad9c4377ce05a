/*
 * Stores one road-toll record in nineteen private fields behind get/set properties named like the
 * fields but with a lowercase first letter. Compared with RepairML, it adds three code-and-name
 * pairs: rTransSecCode with cTransSecName, cPsnCode with cPsnName, and cDepCode with cDepName. It
 * also drops cNotes and cBillType. No value is checked or derived, and each starts at its type
 * default.
 */
using System;

namespace Model
{
    public class RoadTollML
    {
        private string CRoadTCode;
        private decimal Mm;
        private string RPayType;
        private string CLicensePL;
        private string CBillNO;
        private string RTransSecCode;
        private string CTransSecName;
        private string CPsnCode;
        private string CPsnName;
        private string CDepCode;
        private string CDepName;
        private DateTime DCreateDate;
        private string CRemark1;
        private string CRemark2;
        private string CRemark3;
        private string CYPeriod;
        private int BVouch;
        private string Csup_id;
        private int Idoc;

        public string cRoadTCode
        {
            get { return CRoadTCode; }
            set { CRoadTCode = value; }
        }

        /// <summary>
        /// mm is decimal, so an amount like 12.35m is kept exactly, and negatives are accepted as
        /// well.
        /// </summary>
        public decimal mm
        {
            get { return Mm; }
            set { Mm = value; }
        }

        public string rPayType
        {
            get { return RPayType; }
            set { RPayType = value; }
        }

        public string cLicensePL
        {
            get { return CLicensePL; }
            set { CLicensePL = value; }
        }

        public string cBillNO
        {
            get { return CBillNO; }
            set { CBillNO = value; }
        }

        /// <summary>
        /// Each code in a code-and-name pair is written independently of its name. Changing
        /// rTransSecCode, cPsnCode or cDepCode leaves the matching name unchanged, so a caller that
        /// wants them to agree must set both.
        /// </summary>
        public string rTransSecCode
        {
            get { return RTransSecCode; }
            set { RTransSecCode = value; }
        }

        public string cTransSecName
        {
            get { return CTransSecName; }
            set { CTransSecName = value; }
        }

        public string cPsnCode
        {
            get { return CPsnCode; }
            set { CPsnCode = value; }
        }

        public string cPsnName
        {
            get { return CPsnName; }
            set { CPsnName = value; }
        }

        public string cDepCode
        {
            get { return CDepCode; }
            set { CDepCode = value; }
        }

        public string cDepName
        {
            get { return CDepName; }
            set { CDepName = value; }
        }

        /// <summary>
        /// dCreateDate is not filled in on construction; it reads DateTime.MinValue until assigned.
        /// </summary>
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
        /// bVouch is an int, so any integer passes, not just 0 and 1.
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
        /// idoc starts at 0, and an explicit 0 looks the same as a value that was never set.
        /// </summary>
        public int idoc
        {
            get { return Idoc; }
            set { Idoc = value; }
        }
    }

}
