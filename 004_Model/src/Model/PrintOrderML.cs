/*
 * Holds one order record. Its backing fields are declared together at the top, and each named
 * property below reads and writes exactly one of them with no validation, conversion or side
 * effect. Four members are auto-properties with no declared field, and iReturnNumber's field sits
 * beside its property. No value is derived from another, so totals, state codes and flags stay as
 * the caller set them. Strings start null, numbers at zero, booleans at false and DateTime members
 * at DateTime.MinValue.
 */
using System;

namespace Model
{
    /// <summary>
    /// cPOrderCode, cProName, iNumber, dWeight, dCube, cPacking, cInsured, iReturnNumber and
    /// cReturnAsk have the same names and types as in PrintOrdersML, but this class holds no
    /// reference to a PrintOrdersML object or to any list of them.
    /// </summary>
    public class PrintOrderML
    {
        /// <summary>
        /// Each field here is private and reached only through its matching property, so renaming a
        /// field also means updating that property's body.
        /// </summary>
        private string CPOrderCode;
        private string CPiaohao;
        private string CConsignee;
        private string CConsigneePhone;
        private string CConsigneeHand;
        private string CConAddress;
        private string CProName;
        /// <summary>
        /// INumber is Int32, the same type as int, so it holds whole numbers only.
        /// </summary>
        private Int32 INumber;
        private decimal DWeight;
        private decimal DCube;
        private string CPacking;
        /// <summary>
        /// CInsured is a decimal despite its c prefix, and so is CPaymentGoods; code that shows
        /// either as text has to format it.
        /// </summary>
        private decimal CInsured;
        private decimal MFreight;
        private decimal MPaidFreight;
        private decimal MInsurance;
        private decimal Mydfh;
        private int RfhPayType;
        private decimal Mshf;
        private decimal Mdf;
        /// <summary>
        /// Mdfxf and Mhksxfdf are bool, while the b-prefixed BHomePickup, Binvoice, BHomeDeli and
        /// BEntrust are Int32, so those four accept any integer rather than just two states.
        /// </summary>
        private bool Mdfxf;
        private decimal Mywf;
        private decimal Mjhf;
        private decimal Mbf;
        private decimal Mgbf;
        private decimal Mhksxf;
        private bool Mhksxfdf;
        private decimal Mqtfy;
        private decimal Mqtdk;
        /// <summary>
        /// MSum is stored, not computed: setting any other decimal field leaves it unchanged, so it
        /// matches them only if the caller sets it that way.
        /// </summary>
        private decimal MSum;
        /// <summary>
        /// RPayType is an int here, while OilCardML and ParkingRateML declare rPayType as a string,
        /// so copying the value between these classes needs a conversion.
        /// </summary>
        private int RPayType;
        private int RDelType;
        /// <summary>
        /// DCongiDate, DEntrustDate, Dt_date and CMakeDate default to DateTime.MinValue, and a
        /// caller cannot tell that apart from a date deliberately set to that value.
        /// </summary>
        private DateTime DCongiDate;
        private string CDeliverMen;
        private string CDeliverPhone;
        private string CRemark1;
        private string CRemark2;
        private string CRemark3;
        private Int32 BHomePickup;
        private Int32 Binvoice;
        private string CCurrentDot;
        private string CStartDot;
        private Int32 BHomeDeli;
        private string CHomeDelCode;
        private Int32 BEntrust;
        private string CEntrustName;
        private string CEntrust_NO;
        private DateTime DEntrustDate;
        private string Csettle;
        private string Cn_id;
        private DateTime Dt_date;
        private string CEndDot;
        private int Idoc;
        private string CCusCode;
        private string CDeliverID;
        /// <summary>
        /// ContractualCustomer is an int, so any integer is stored as set.
        /// </summary>
        private int ContractualCustomer;
        private string CConsigneeID;
        private string Cdestination;
        private string CConsigneeDot;
        private decimal CPaymentGoods;
        private string CPaymentGoodsType;
        private string CCardholder;
        private string CBank;
        private string CCardNumber;
        private string CReceivingDriver;
        private string CRecording;
        private DateTime CMakeDate;
        private string CDeliverAddr;
        private string Ctfyf;
        private string Cdskh;
        private string Cbljg;
        /// <summary>
        /// WaybillState, TransportState and HkState are plain ints; this class enforces no allowed
        /// values and no order of change between them.
        /// </summary>
        private int WaybillState;
        private int TransportState;
        private int IStock;
        private string Csalesman;
        private int HkState;
        private string CVenCode;
        private string CVenAbbName;
        private string CReturnAsk;

        /// <summary>
        /// cPOrderCode has no uniqueness or format check, so two objects can carry the same code.
        /// </summary>
        public string cPOrderCode
        {
            get { return CPOrderCode; }
            set { CPOrderCode = value; }
        }
        public string cPiaohao
        {
            get { return CPiaohao; }
            set { CPiaohao = value; }
        }
        public string cConsignee
        {
            get { return CConsignee; }
            set { CConsignee = value; }
        }
        public string cConsigneePhone
        {
            get { return CConsigneePhone; }
            set { CConsigneePhone = value; }
        }
        public string cConsigneeHand
        {
            get { return CConsigneeHand; }
            set { CConsigneeHand = value; }
        }
        public string cConAddress
        {
            get { return CConAddress; }
            set { CConAddress = value; }
        }
        public string cProName
        {
            get { return CProName; }
            set { CProName = value; }
        }
        /// <summary>
        /// iNumber is stored independently of dWeight and dCube; none of the three is derived from
        /// another.
        /// </summary>
        public Int32 iNumber
        {
            get { return INumber; }
            set { INumber = value; }
        }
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
        public string cPacking
        {
            get { return CPacking; }
            set { CPacking = value; }
        }
        public decimal cInsured
        {
            get { return CInsured; }
            set { CInsured = value; }
        }
        /// <summary>
        /// mFreight and mPaidFreight are separate values: nothing here limits mPaidFreight to at
        /// most mFreight or keeps any balance between them.
        /// </summary>
        public decimal mFreight
        {
            get { return MFreight; }
            set { MFreight = value; }
        }
        public decimal mPaidFreight
        {
            get { return MPaidFreight; }
            set { MPaidFreight = value; }
        }
        public decimal mInsurance
        {
            get { return MInsurance; }
            set { MInsurance = value; }
        }
        public decimal mydfh
        {
            get { return Mydfh; }
            set { Mydfh = value; }
        }
        public int rfhPayType
        {
            get { return RfhPayType; }
            set { RfhPayType = value; }
        }
        public decimal mshf
        {
            get { return Mshf; }
            set { Mshf = value; }
        }
        public decimal mdf
        {
            get { return Mdf; }
            set { Mdf = value; }
        }
        public bool mdfxf
        {
            get { return Mdfxf; }
            set { Mdfxf = value; }
        }
        public decimal mywf
        {
            get { return Mywf; }
            set { Mywf = value; }
        }
        public decimal mjhf
        {
            get { return Mjhf; }
            set { Mjhf = value; }
        }
        public decimal mbf
        {
            get { return Mbf; }
            set { Mbf = value; }
        }
        public decimal mgbf
        {
            get { return Mgbf; }
            set { Mgbf = value; }
        }
        public decimal mhksxf
        {
            get { return Mhksxf; }
            set { Mhksxf = value; }
        }
        public bool mhksxfdf
        {
            get { return Mhksxfdf; }
            set { Mhksxfdf = value; }
        }
        public decimal mqtfy
        {
            get { return Mqtfy; }
            set { Mqtfy = value; }
        }
        public decimal mqtdk
        {
            get { return Mqtdk; }
            set { Mqtdk = value; }
        }
        /// <summary>
        /// Returns MSum as last set, with no recalculation on read.
        /// </summary>
        public decimal mSum
        {
            get { return MSum; }
            set { MSum = value; }
        }
        /// <summary>
        /// Returned as a bare int with no mapping to names; callers interpret the number.
        /// </summary>
        public int rPayType
        {
            get { return RPayType; }
            set { RPayType = value; }
        }
        public int rDelType
        {
            get { return RDelType; }
            set { RDelType = value; }
        }
        public DateTime dCongiDate
        {
            get { return DCongiDate; }
            set { DCongiDate = value; }
        }
        public string cDeliverMen
        {
            get { return CDeliverMen; }
            set { CDeliverMen = value; }
        }
        public string cDeliverPhone
        {
            get { return CDeliverPhone; }
            set { CDeliverPhone = value; }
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
        /// <summary>
        /// Returns BHomePickup as stored. Because it is not a bool, a caller that tests it as a
        /// flag has to compare the number.
        /// </summary>
        public Int32 bHomePickup
        {
            get { return BHomePickup; }
            set { BHomePickup = value; }
        }
        public Int32 binvoice
        {
            get { return Binvoice; }
            set { Binvoice = value; }
        }
        /// <summary>
        /// cCurrentDot, cStartDot, cEndDot and cConsigneeDot are separate strings; setting one
        /// neither moves nor checks the others.
        /// </summary>
        public string cCurrentDot
        {
            get { return CCurrentDot; }
            set { CCurrentDot = value; }
        }
        public string cStartDot
        {
            get { return CStartDot; }
            set { CStartDot = value; }
        }
        public Int32 bHomeDeli
        {
            get { return BHomeDeli; }
            set { BHomeDeli = value; }
        }
        public string cHomeDelCode
        {
            get { return CHomeDelCode; }
            set { CHomeDelCode = value; }
        }
        /// <summary>
        /// bEntrust, cEntrustName, cEntrust_NO and dEntrustDate are stored independently, so the
        /// name, number and date can be set while bEntrust is zero.
        /// </summary>
        public Int32 bEntrust
        {
            get { return BEntrust; }
            set { BEntrust = value; }
        }
        public string cEntrustName
        {
            get { return CEntrustName; }
            set { CEntrustName = value; }
        }
        public string cEntrust_NO
        {
            get { return CEntrust_NO; }
            set { CEntrust_NO = value; }
        }
        public DateTime dEntrustDate
        {
            get { return DEntrustDate; }
            set { DEntrustDate = value; }
        }
        public string csettle
        {
            get { return Csettle; }
            set { Csettle = value; }
        }
        public string cn_id
        {
            get { return Cn_id; }
            set { Cn_id = value; }
        }
        public DateTime dt_date
        {
            get { return Dt_date; }
            set { Dt_date = value; }
        }
        public string cEndDot
        {
            get { return CEndDot; }
            set { CEndDot = value; }
        }

        /// <summary>
        /// idoc has the same name and int type as idoc in OilCardML and ParkingRateML.
        /// </summary>
        public int idoc
        {
            get { return Idoc; }
            set { Idoc = value; }
        }

        public string cCusCode
        {
            get { return CCusCode; }
            set { CCusCode = value; }
        }
        public string cDeliverID
        {
            get { return CDeliverID; }
            set { CDeliverID = value; }
        }
        public int contractualCustomer
        {
            get { return ContractualCustomer; }
            set { ContractualCustomer = value; }
        }
        public string cConsigneeID
        {
            get { return CConsigneeID; }
            set { CConsigneeID = value; }
        }
        public string cdestination
        {
            get { return Cdestination; }
            set { Cdestination = value; }
        }
        public string cConsigneeDot
        {
            get { return CConsigneeDot; }
            set { CConsigneeDot = value; }
        }
        /// <summary>
        /// cPaymentGoods is a decimal while cPaymentGoodsType is a string; neither constrains the
        /// other.
        /// </summary>
        public decimal cPaymentGoods
        {
            get { return CPaymentGoods; }
            set { CPaymentGoods = value; }
        }
        public string cPaymentGoodsType
        {
            get { return CPaymentGoodsType; }
            set { CPaymentGoodsType = value; }
        }
        public string cCardholder
        {
            get { return CCardholder; }
            set { CCardholder = value; }
        }
        public string cBank
        {
            get { return CBank; }
            set { CBank = value; }
        }
        /// <summary>
        /// cCardholder, cBank and cCardNumber are kept as given, with no format check on the
        /// number.
        /// </summary>
        public string cCardNumber
        {
            get { return CCardNumber; }
            set { CCardNumber = value; }
        }
        public string cReceivingDriver
        {
            get { return CReceivingDriver; }
            set { CReceivingDriver = value; }
        }
        public string cRecording
        {
            get { return CRecording; }
            set { CRecording = value; }
        }
        public DateTime cMakeDate
        {
            get { return CMakeDate; }
            set { CMakeDate = value; }
        }
        public string cDeliverAddr
        {
            get { return CDeliverAddr; }
            set { CDeliverAddr = value; }
        }
        public string ctfyf
        {
            get { return Ctfyf; }
            set { Ctfyf = value; }
        }
        /// <summary>
        /// The property cdshk reads and writes the field Cdskh.
        /// </summary>
        public string cdshk
        {
            get { return Cdskh; }
            set { Cdskh = value; }
        }
        public string cbljg
        {
            get { return Cbljg; }
            set { Cbljg = value; }
        }
        /// <summary>
        /// Returns the stored int as it is; no order of states is enforced on set.
        /// </summary>
        public int waybillState
        {
            get { return WaybillState; }
            set { WaybillState = value; }
        }
        public int transportState
        {
            get { return TransportState; }
            set { TransportState = value; }
        }
        /// <summary>
        /// iStock is a plain int with no bounds, so negative values are kept.
        /// </summary>
        public Int32 iStock
        {
            get { return IStock; }
            set { IStock = value; }
        }
        public string csalesman
        {
            get { return Csalesman; }
            set { Csalesman = value; }
        }
        public Int32 hkState
        {
            get { return HkState; }
            set { HkState = value; }
        }
        public string cVenCode
        {
            get { return CVenCode; }
            set { CVenCode = value; }
        }
        public string cVenAbbName
        {
            get { return CVenAbbName; }
            set { CVenAbbName = value; }
        }
        /// <summary>
        /// receiptState and mhdf are auto-properties, so they have no field in the block above;
        /// both default to zero.
        /// </summary>
        public Int32 receiptState { get; set; }
        public decimal mhdf { get; set; }
        /// <summary>
        /// IReturnNumber is declared here beside its property, not with the other fields at the
        /// top.
        /// </summary>
        private int IReturnNumber;
        public int iReturnNumber
        {
            get { return IReturnNumber; }
            set { IReturnNumber = value; }
        }

        /// <summary>
        /// cReturnAsk wraps CReturnAsk from the field block; unlike iReturnNumber, its field is
        /// declared at the top.
        /// </summary>
        public string cReturnAsk
        {
            get { return CReturnAsk; }
            set { CReturnAsk = value; }
        }
        
        /// <summary>
        /// Defaults to null, and nothing here checks that it names another order.
        /// </summary>
        public string motherOrderCode { get; set; } //母运单
        /// <summary>
        /// Defaults to false when it is never set.
        /// </summary>
        public bool beTransport { get; set; } //是否允许更改转运信息
    }
}
