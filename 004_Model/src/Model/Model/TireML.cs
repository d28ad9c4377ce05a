/*
 * Keeps one tire record in eighteen private fields behind get/set properties with lowercase-first
 * names. It holds a code, a decimal mm, a position string, bill number and type, pay type, idoc,
 * person code and name, a creation date, three remarks, cLicensePL, an isum int, a period, bVouch
 * and csup_id. It shares many member names with RepairML and RoadTollML but no base type.
 */
using System;

namespace Model
{
    public class TireML
    {
        private string CTireCode;
        /// <summary>
        /// mm and isum are set separately. Changing isum from 2 to 4 leaves mm as it was, because
        /// no total is recomputed.
        /// </summary>
        private decimal Mm;
        private string CTirePos;
        private string CBillNO;
        private string CBillType;
        private string RPayType;
        private int Idoc;
        private string CPsnCode;
        private string CPsnName;
        private DateTime DCreateDate;
        private string CRemark1;
        private string CRemark2;
        private string CRemark3;
        private string CLicensePL;
        private int Isum;
        private string CYPeriod;
        private int BVouch;
        private string Csup_id;

        public string cTireCode
        {
            get { return CTireCode; }
            set { CTireCode = value; }
        }

        public decimal mm
        {
            get { return Mm; }
            set { Mm = value; }
        }

        public string cTirePos
        {
            get { return CTirePos; }
            set { CTirePos = value; }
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

        /// <summary>
        /// idoc starts at 0, so a value that was never set and an assigned 0 look the same.
        /// </summary>
        public int idoc
        {
            get { return Idoc; }
            set { Idoc = value; }
        }

        /// <summary>
        /// cPsnCode and cPsnName are stored independently, so changing the code does not refresh
        /// the name.
        /// </summary>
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

        public string cLicensePL
        {
            get { return CLicensePL; }
            set { CLicensePL = value; }
        }

        public int isum
        {
            get { return Isum; }
            set { Isum = value; }
        }

        public string cYPeriod
        {
            get { return CYPeriod; }
            set { CYPeriod = value; }
        }

        /// <summary>
        /// bVouch is an int, so any integer is accepted, not just 0 and 1.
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
    }

}
