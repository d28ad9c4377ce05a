/*
 * Holds one person record in properties that each read and write one private field, plus two
 * auto-properties at the end. No property validates or derives anything: the two DateTime members
 * start at DateTime.MinValue, cWage at zero, beSystemUser at false and every string at null until
 * set. Related values such as cPsn_Name and cPsn_NameEN, or cPsnBankCode and cPsnAccount, are
 * stored independently, so setting one never fills in or checks the other.
 */
using System;

namespace Model
{
    public class PersonML
    {
        private string CPsn_Num;

        public string cPsn_Num
        {
            get { return CPsn_Num; }
            set { CPsn_Num = value; }
        }
        private string CPsn_Name;

        public string cPsn_Name
        {
            get { return CPsn_Name; }
            set { CPsn_Name = value; }
        }
        private string CDept_num;

        public string cDept_num
        {
            get { return CDept_num; }
            set { CDept_num = value; }
        }
        /// <summary>
        /// rSex, rIDType and rEmployState are strings, so any text is accepted; no list of allowed
        /// values is enforced here.
        /// </summary>
        private string RSex;

        public string rSex
        {
            get { return RSex; }
            set { RSex = value; }
        }
        private DateTime DBirthDate;

        public DateTime dBirthDate
        {
            get { return DBirthDate; }
            set { DBirthDate = value; }
        }
        private string RIDType;

        public string rIDType
        {
            get { return RIDType; }
            set { RIDType = value; }
        }
        /// <summary>
        /// vIDNo is kept as given, with no format or checksum test, whatever rIDType holds.
        /// </summary>
        private string VIDNo;

        public string vIDNo
        {
            get { return VIDNo; }
            set { VIDNo = value; }
        }
        private DateTime DEnterDate;

        public DateTime dEnterDate
        {
            get { return DEnterDate; }
            set { DEnterDate = value; }
        }
        private string CPsn_NameEN;

        public string cPsn_NameEN
        {
            get { return CPsn_NameEN; }
            set { CPsn_NameEN = value; }
        }
        private string REmployState;

        public string rEmployState
        {
            get { return REmployState; }
            set { REmployState = value; }
        }
        private string CJobCode;

        public string cJobCode
        {
            get { return CJobCode; }
            set { CJobCode = value; }
        }
        private string CPsnBankCode;

        public string cPsnBankCode
        {
            get { return CPsnBankCode; }
            set { CPsnBankCode = value; }
        }
        private string CPsnAccount;

        public string cPsnAccount
        {
            get { return CPsnAccount; }
            set { CPsnAccount = value; }
        }
        private string CPsnMobilePhone;

        public string cPsnMobilePhone
        {
            get { return CPsnMobilePhone; }
            set { CPsnMobilePhone = value; }
        }
        private string CPsnEmail;

        public string cPsnEmail
        {
            get { return CPsnEmail; }
            set { CPsnEmail = value; }
        }
        private string CAccumulationFund;

        public string cAccumulationFund
        {
            get { return CAccumulationFund; }
            set { CAccumulationFund = value; }
        }
        private string CSchool;

        public string cSchool
        {
            get { return CSchool; }
            set { CSchool = value; }
        }
        private string CProfessional;

        public string cProfessional
        {
            get { return CProfessional; }
            set { CProfessional = value; }
        }
        /// <summary>
        /// cWage is a decimal despite its c prefix, so code that fills it from text has to parse
        /// the value first.
        /// </summary>
        private decimal CWage;

        public decimal cWage
        {
            get { return CWage; }
            set { CWage = value; }
        }
        /// <summary>
        /// The remark properties here are named remark1 to remark3, without the c prefix that the
        /// remark members of the other record classes use.
        /// </summary>
        private string Remark1;

        public string remark1
        {
            get { return Remark1; }
            set { Remark1 = value; }
        }
        private string CPsnPostAddr;

        public string cPsnPostAddr
        {
            get { return CPsnPostAddr; }
            set { CPsnPostAddr = value; }
        }
        private string Remark2;

        public string remark2
        {
            get { return Remark2; }
            set { Remark2 = value; }
        }
        private string Remark3;

        public string remark3
        {
            get { return Remark3; }
            set { Remark3 = value; }
        }

        /// <summary>
        /// beSystemUser and psd are independent: psd can be set while beSystemUser is false, and
        /// the other way round.
        /// </summary>
        public bool beSystemUser { get; set; }

        /// <summary>
        /// psd is stored exactly as given; the class applies no transformation to it.
        /// </summary>
        public string psd { get; set; }

    }
}
