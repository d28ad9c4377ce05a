/*
 * Holds one record's values as plain properties, each reading and writing its own private field
 * with no checks, conversion or side effects. Strings start null, decimals and ints at zero and
 * the DateTime at DateTime.MinValue until a caller sets them, so an unset property looks the same
 * as one set to those values. cBillNO, rPayType, cYPeriod, bVouch, csup_id and idoc have the same
 * names and types here as in ParkingRateML.
 */
using System;

namespace Model
{
    public class OilCardML
    {
        private string COilCdCode;

        public string cOilCdCode
        {
            get { return COilCdCode; }
            set { COilCdCode = value; }
        }
        private string CCardNO;

        public string cCardNO
        {
            get { return CCardNO; }
            set { CCardNO = value; }
        }
        private decimal Mm;

        public decimal mm
        {
            get { return Mm; }
            set { Mm = value; }
        }
        private string CBuyCP;

        public string cBuyCP
        {
            get { return CBuyCP; }
            set { CBuyCP = value; }
        }
        private string CBillNO;

        public string cBillNO
        {
            get { return CBillNO; }
            set { CBillNO = value; }
        }
        private string RPayType;

        public string rPayType
        {
            get { return RPayType; }
            set { RPayType = value; }
        }
        private DateTime DBuyDate;

        public DateTime dBuyDate
        {
            get { return DBuyDate; }
            set { DBuyDate = value; }
        }
        /// <summary>
        /// mBalance is stored as given and is not worked out from mm or any other member, so
        /// setting mm leaves it unchanged.
        /// </summary>
        private decimal MBalance;

        public decimal mBalance
        {
            get { return MBalance; }
            set { MBalance = value; }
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
        private string CYPeriod;

        public string cYPeriod
        {
            get { return CYPeriod; }
            set { CYPeriod = value; }
        }
        /// <summary>
        /// bVouch is an int, so any integer is kept as set, not only 0 or 1.
        /// </summary>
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
