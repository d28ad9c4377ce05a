/*
 * Carries one record of twenty-two values tied to cPOrderCode: worker names, remarks, dates,
 * decimal amounts and int flags. These fall into supplier, supplier-return, supplier-pay and
 * collection groups. Every property is a direct get/set over a private field, so no amount is
 * computed and no date is checked against another. The class is marked [Serializable], so
 * field-based runtime serialization records the private field names rather than the property
 * names.
 */
namespace Model
{
    using System;

    /// <summary>
    /// Serializers that honor [Serializable] write each private field by name. Renaming or retyping
    /// a field such as MSupplier therefore changes the stored form and can break reading data
    /// written before the change.
    /// </summary>
    [Serializable]
    public class CarrierML
    {
        /// <summary>
        /// cPOrderCode is a string with the same name and type as in CostB_Model, so values can be
        /// copied between the two classes directly.
        /// </summary>
        private string CPOrderCode;
        /// <summary>
        /// cConsigneePhone is text, so formatting characters and leading zeros are kept as entered.
        /// </summary>
        private string CConsigneePhone;
        private string CVenCode;
        /// <summary>
        /// The DateTime fields are non-nullable structs, so an unset date reads as
        /// DateTime.MinValue rather than null. Code that needs to represent "no date" must test for
        /// that value.
        /// </summary>
        private DateTime DSupperDate;
        /// <summary>
        /// cCarrierWorker and the other worker fields store text only. Nothing here resolves them
        /// to another record.
        /// </summary>
        private string CCarrierWorker;
        private string CCarrierRemark;
        /// <summary>
        /// bSupplier, bSupplierReturn, bSupplierPay and bCollection are ints, so they accept any
        /// integer and start at 0.
        /// </summary>
        private int BSupplier;
        private string CSupplierNumber;
        private int BSupplierReturn;
        /// <summary>
        /// cSupplierReturnCode is text kept separate from cSupplierNumber, and the class does not
        /// tie one to the other.
        /// </summary>
        private string CSupplierReturnCode;
        /// <summary>
        /// dSupplierReturnDate and dSupplierPayDate are not compared with dSupperDate, so any order
        /// of dates is accepted.
        /// </summary>
        private DateTime DSupplierReturnDate;
        private string CSupplierReturnWorker;
        private string CSupplierReturnRemark;
        private int BSupplierPay;
        private DateTime DSupplierPayDate;
        private string CSupplierPayWorker;
        private string CSupplierPayRemark;
        /// <summary>
        /// mSupplier and mPaidSupplier are separate decimals, and no remaining balance is derived
        /// from them. For amounts of 100 and 40, a caller must compute the 60 itself.
        /// </summary>
        private decimal MSupplier;
        private decimal MPaidSupplier;
        /// <summary>
        /// cSupplierDot is a string, whereas CostB_Model stores DealDot as an int.
        /// </summary>
        private string CSupplierDot;
        private int BCollection;
        /// <summary>
        /// mCollection is independent of bCollection; setting one does not change the other.
        /// </summary>
        private decimal MCollection;

        public string cCarrierRemark
        {
            get
            {
                return this.CCarrierRemark;
            }
            set
            {
                this.CCarrierRemark = value;
            }
        }

        public string cCarrierWorker
        {
            get
            {
                return this.CCarrierWorker;
            }
            set
            {
                this.CCarrierWorker = value;
            }
        }

        public string cConsigneePhone
        {
            get
            {
                return this.CConsigneePhone;
            }
            set
            {
                this.CConsigneePhone = value;
            }
        }

        public string cPOrderCode
        {
            get
            {
                return this.CPOrderCode;
            }
            set
            {
                this.CPOrderCode = value;
            }
        }

        public string cSupplierDot
        {
            get
            {
                return this.CSupplierDot;
            }
            set
            {
                this.CSupplierDot = value;
            }
        }

        public string cSupplierNumber
        {
            get
            {
                return this.CSupplierNumber;
            }
            set
            {
                this.CSupplierNumber = value;
            }
        }

        public string cSupplierPayRemark
        {
            get
            {
                return this.CSupplierPayRemark;
            }
            set
            {
                this.CSupplierPayRemark = value;
            }
        }

        public string cSupplierPayWorker
        {
            get
            {
                return this.CSupplierPayWorker;
            }
            set
            {
                this.CSupplierPayWorker = value;
            }
        }

        public string cSupplierReturnCode
        {
            get
            {
                return this.CSupplierReturnCode;
            }
            set
            {
                this.CSupplierReturnCode = value;
            }
        }

        public string cSupplierReturnRemark
        {
            get
            {
                return this.CSupplierReturnRemark;
            }
            set
            {
                this.CSupplierReturnRemark = value;
            }
        }

        public string cSupplierReturnWorker
        {
            get
            {
                return this.CSupplierReturnWorker;
            }
            set
            {
                this.CSupplierReturnWorker = value;
            }
        }

        public string cVenCode
        {
            get
            {
                return this.CVenCode;
            }
            set
            {
                this.CVenCode = value;
            }
        }

        public decimal mCollection
        {
            get
            {
                return this.MCollection;
            }
            set
            {
                this.MCollection = value;
            }
        }

        public decimal mPaidSupplier
        {
            get
            {
                return this.MPaidSupplier;
            }
            set
            {
                this.MPaidSupplier = value;
            }
        }

        public decimal mSupplier
        {
            get
            {
                return this.MSupplier;
            }
            set
            {
                this.MSupplier = value;
            }
        }

        public int bCollection
        {
            get
            {
                return this.BCollection;
            }
            set
            {
                this.BCollection = value;
            }
        }

        public int bSupplier
        {
            get
            {
                return this.BSupplier;
            }
            set
            {
                this.BSupplier = value;
            }
        }

        public int bSupplierPay
        {
            get
            {
                return this.BSupplierPay;
            }
            set
            {
                this.BSupplierPay = value;
            }
        }

        public int bSupplierReturn
        {
            get
            {
                return this.BSupplierReturn;
            }
            set
            {
                this.BSupplierReturn = value;
            }
        }

        public DateTime dSupperDate
        {
            get
            {
                return this.DSupperDate;
            }
            set
            {
                this.DSupperDate = value;
            }
        }

        public DateTime dSupplierPayDate
        {
            get
            {
                return this.DSupplierPayDate;
            }
            set
            {
                this.DSupplierPayDate = value;
            }
        }

        public DateTime dSupplierReturnDate
        {
            get
            {
                return this.DSupplierReturnDate;
            }
            set
            {
                this.DSupplierReturnDate = value;
            }
        }
    }
}
