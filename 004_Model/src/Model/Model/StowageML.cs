/*
 * Holds one stowage record for an order at an operating dot. It carries the bOwn and bCarrier int
 * flags, phone and carrier strings, a driver and vehicle strings, and three stages (Sto, Start and
 * Arrival), each with its own date, worker, remark and flag. It also holds start and arrival
 * counts, a next dot with three dot-kind flags, a weight, a cube and a code. Thirty-four private
 * fields sit behind get/set properties whose names differ only by a lowercase first letter, and
 * nothing is validated or derived.
 */
using System;

namespace Model
{
    public class StowageML
    {
        private string CDotOperCode;
        private string CPOrderCode;
        private string COperDot;
        /// <summary>
        /// The b-prefixed fields here (BOwn, BCarrier, BArrival, BStart, BSto, BStartDot,
        /// BChangedDot, BEndDot) are ints that start at 0 and accept any integer. A test like
        /// bArrival == 1 therefore behaves differently from bArrival != 0 when a value such as 2 is
        /// stored.
        /// </summary>
        private int BOwn;
        private int BCarrier;
        private string CDriver;
        private string COwnPhone;
        private string CCarrierName;
        private string CCarrierMen;
        private string CCarrierPhone;
        private DateTime DStoDate;
        private string CCarCode;
        private string Clicense;
        private int BArrival;
        private DateTime DArrivalDate;
        private int BStart;
        private string CStartBatch;
        private DateTime DStartDate;
        private int BSto;
        private string CArrivalWorker;
        private int IArrivalNum;
        private string CStoWorker;
        private string CStartWorker;
        /// <summary>
        /// CStartNum is an int despite its c prefix, the same type as IArrivalNum, so the two can
        /// be compared without parsing.
        /// </summary>
        private int CStartNum;
        private string CStartRemark;
        private string CArrivalRemark;
        private string CNextDot;
        private int BStartDot;
        private int BChangedDot;
        private int BEndDot;
        private string CStoRemark;
        /// <summary>
        /// DWeight and DCube are decimals, whereas DStoDate, DArrivalDate and DStartDate are
        /// DateTime values.
        /// </summary>
        private decimal DWeight;
        private decimal DCube;
        private string CTSCode;

        public string cDotOperCode
        {
            get { return CDotOperCode; }
            set { CDotOperCode = value; }
        }

        public string cPOrderCode
        {
            get { return CPOrderCode; }
            set { CPOrderCode = value; }
        }

        public string cOperDot
        {
            get { return COperDot; }
            set { COperDot = value; }
        }

        public int bOwn
        {
            get { return BOwn; }
            set { BOwn = value; }
        }

        public int bCarrier
        {
            get { return BCarrier; }
            set { BCarrier = value; }
        }

        public string cDriver
        {
            get { return CDriver; }
            set { CDriver = value; }
        }

        public string cOwnPhone
        {
            get { return COwnPhone; }
            set { COwnPhone = value; }
        }

        public string cCarrierName
        {
            get { return CCarrierName; }
            set { CCarrierName = value; }
        }

        public string cCarrierMen
        {
            get { return CCarrierMen; }
            set { CCarrierMen = value; }
        }

        public string cCarrierPhone
        {
            get { return CCarrierPhone; }
            set { CCarrierPhone = value; }
        }

        public DateTime dStoDate
        {
            get { return DStoDate; }
            set { DStoDate = value; }
        }

        public string cCarCode
        {
            get { return CCarCode; }
            set { CCarCode = value; }
        }

        public string clicense
        {
            get { return Clicense; }
            set { Clicense = value; }
        }

        /// <summary>
        /// Setting bArrival does not touch dArrivalDate, iArrivalNum or cArrivalWorker. Each
        /// stage's flag, date, count and worker are written independently, so a caller must update
        /// them together to keep a stage consistent.
        /// </summary>
        public int bArrival
        {
            get { return BArrival; }
            set { BArrival = value; }
        }

        public DateTime dArrivalDate
        {
            get { return DArrivalDate; }
            set { DArrivalDate = value; }
        }

        /// <summary>
        /// bStart and dStartDate also change separately. On a record where they were never set,
        /// bStart reads 0 and dStartDate reads DateTime.MinValue.
        /// </summary>
        public int bStart
        {
            get { return BStart; }
            set { BStart = value; }
        }

        /// <summary>
        /// cStartBatch is a string with no format check. ShippingMain_Model and Shipping_Model have
        /// a property of the same name, but this class holds no reference to either.
        /// </summary>
        public string cStartBatch
        {
            get { return CStartBatch; }
            set { CStartBatch = value; }
        }

        public DateTime dStartDate
        {
            get { return DStartDate; }
            set { DStartDate = value; }
        }

        public int bSto
        {
            get { return BSto; }
            set { BSto = value; }
        }

        public string cArrivalWorker
        {
            get { return CArrivalWorker; }
            set { CArrivalWorker = value; }
        }

        public int iArrivalNum
        {
            get { return IArrivalNum; }
            set { IArrivalNum = value; }
        }

        public string cStoWorker
        {
            get { return CStoWorker; }
            set { CStoWorker = value; }
        }

        public string cStartWorker
        {
            get { return CStartWorker; }
            set { CStartWorker = value; }
        }

        public int cStartNum
        {
            get { return CStartNum; }
            set { CStartNum = value; }
        }

        public string cStartRemark
        {
            get { return CStartRemark; }
            set { CStartRemark = value; }
        }

        public string cArrivalRemark
        {
            get { return CArrivalRemark; }
            set { CArrivalRemark = value; }
        }

        /// <summary>
        /// cNextDot is one string. Nothing here checks it against cOperDot or against the
        /// bStartDot, bChangedDot and bEndDot flags, which can all be nonzero at the same time.
        /// </summary>
        public string cNextDot
        {
            get { return CNextDot; }
            set { CNextDot = value; }
        }

        public int bStartDot
        {
            get { return BStartDot; }
            set { BStartDot = value; }
        }

        public int bChangedDot
        {
            get { return BChangedDot; }
            set { BChangedDot = value; }
        }

        public int bEndDot
        {
            get { return BEndDot; }
            set { BEndDot = value; }
        }

        public string cStoRemark
        {
            get { return CStoRemark; }
            set { CStoRemark = value; }
        }

        /// <summary>
        /// dWeight and dCube are independent decimals, so no ratio or total is derived; values like
        /// 12.5m and 0.8m are stored exactly as given.
        /// </summary>
        public decimal dWeight
        {
            get { return DWeight; }
            set { DWeight = value; }
        }

        public decimal dCube
        {
            get { return DCube; }
            set { DCube = value; }
        }

        public string cTSCode
        {
            get { return CTSCode; }
            set { CTSCode = value; }
        }


    }

}
