/*
 * Keeps one supplier record in eighteen private fields, behind get/set properties with the same
 * names and a lowercase first letter. It holds code and naming strings, registered-fund text, bank
 * and account strings, an int tax rate, contact strings, an int type, a creation date, three
 * define strings, ctransSectionId and cUseDot. Values are stored exactly as assigned, with no
 * validation or derivation, and they start at null, 0 or DateTime.MinValue.
 */
using System;

namespace Model
{
    public class SupplierML
    {
        private string CVenCode;
        private string CVenName;
        private string CVenAbbName;
        /// <summary>
        /// FRegistFund is a string, so an amount stored here keeps its text form, such as
        /// "500000.00". A caller must parse it before doing any arithmetic.
        /// </summary>
        private string FRegistFund;
        private string CVenBank;
        private string CVenAccount;
        /// <summary>
        /// IVenTaxRate is an int, so it holds whole numbers only. A fractional rate such as 6.5
        /// cannot be stored unless the caller rounds it first.
        /// </summary>
        private int IVenTaxRate;
        private string CVenBankCode;
        private string CVenPerson;
        /// <summary>
        /// RType is an int with no range check, so any integer, including negatives, is kept.
        /// </summary>
        private int RType;
        private string CVenPhone;
        private string CVenHand;
        private DateTime DVenCreateDatetime;
        /// <summary>
        /// The three define strings are independent slots that this class gives no meaning to.
        /// </summary>
        private string CVenDefine1;
        private string CVenDefine2;
        private string CVenDefine3;
        private string CtransSectionId;
        private string CUseDot;


        /// <summary>
        /// cVenCode is set apart from cVenName and cVenAbbName. Changing the code leaves the names
        /// untouched, and no uniqueness is enforced across instances.
        /// </summary>
        public string cVenCode
        {
            get
            {
                return CVenCode;
            }
            set
            {
                CVenCode = value;
            }
        }

        public string cVenName
        {
            get
            {
                return CVenName;
            }
            set
            {
                CVenName = value;
            }
        }

        public string cVenAbbName
        {
            get
            {
                return CVenAbbName;
            }
            set
            {
                CVenAbbName = value;
            }
        }

        public string fRegistFund
        {
            get
            {
                return FRegistFund;
            }
            set
            {
                FRegistFund = value;
            }
        }

        public string cVenBank
        {
            get
            {
                return CVenBank;
            }
            set
            {
                CVenBank = value;
            }
        }

        public string cVenAccount
        {
            get
            {
                return CVenAccount;
            }
            set
            {
                CVenAccount = value;
            }
        }

        public int iVenTaxRate
        {
            get
            {
                return IVenTaxRate;
            }
            set
            {
                IVenTaxRate = value;
            }
        }

        public string cVenBankCode
        {
            get
            {
                return CVenBankCode;
            }
            set
            {
                CVenBankCode = value;
            }
        }

        public string cVenPerson
        {
            get
            {
                return CVenPerson;
            }
            set
            {
                CVenPerson = value;
            }
        }

        public int rType
        {
            get
            {
                return RType;
            }
            set
            {
                RType = value;
            }
        }

        public string cVenPhone
        {
            get
            {
                return CVenPhone;
            }
            set
            {
                CVenPhone = value;
            }
        }

        public string cVenHand
        {
            get
            {
                return CVenHand;
            }
            set
            {
                CVenHand = value;
            }
        }

        /// <summary>
        /// dVenCreateDatetime is not filled in on construction; until assigned it reads
        /// DateTime.MinValue rather than the current time.
        /// </summary>
        public DateTime dVenCreateDatetime
        {
            get
            {
                return DVenCreateDatetime;
            }
            set
            {
                DVenCreateDatetime = value;
            }
        }

        public string cVenDefine1
        {
            get
            {
                return CVenDefine1;
            }
            set
            {
                CVenDefine1 = value;
            }
        }

        public string cVenDefine2
        {
            get
            {
                return CVenDefine2;
            }
            set
            {
                CVenDefine2 = value;
            }
        }

        public string cVenDefine3
        {
            get
            {
                return CVenDefine3;
            }
            set
            {
                CVenDefine3 = value;
            }
        }

        /// <summary>
        /// ctransSectionId and cUseDot are plain strings with no format check.
        /// </summary>
        public string ctransSectionId
        {
            get
            {
                return CtransSectionId;
            }
            set
            {
                CtransSectionId = value;
            }
        }

        public string cUseDot
        {
            get
            {
                return CUseDot;
            }
            set
            {
                CUseDot = value;
            }
        }
    }

}
