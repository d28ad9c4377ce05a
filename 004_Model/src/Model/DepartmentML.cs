/*
 * Holds one record in private fields behind public properties whose names flip the case of the
 * first letter. Each accessor only reads or writes its field. The documented code sets for bDepEnd
 * and rDepType are not enforced, so any int is accepted, and a new instance reads 0 for both, a
 * value neither list defines.
 */
using System;
namespace Model
{
    public class DepartmentML
    {
        /// <summary>
        /// Fields and properties differ only by first-letter case, so writing the property name
        /// inside its own setter would recurse until the stack overflows.
        /// </summary>
        private string CDepCode;
        /// <summary>
        /// Stored as is: setting 3 keeps 3, and nothing maps it onto 1 or 2.
        /// </summary>
        private int BDepEnd;
        private string CDepName;
        /// <summary>
        /// iDepGrade and iFatherGrade are separate ints, and nothing here keeps them consistent
        /// with each other.
        /// </summary>
        private int IDepGrade;
        private string CDepPerson;
        private string CDepPhone;
        private string CDepAddress;
        /// <summary>
        /// DateTime cannot be null, so an unset begin date reads DateTime.MinValue.
        /// </summary>
        private DateTime DDepBeginDate;
        private string CDepFax;
        private string CDepEmail;
        private string CDepNameEn;
        /// <summary>
        /// cRemark1 to cRemark3 are independent free-text slots with identical plain accessors.
        /// </summary>
        private string CRemark1;
        private string CRemark2;
        private string CRemark3;
        /// <summary>
        /// A value such as 6, outside the codes listed on rDepType, is stored unchanged.
        /// </summary>
        private int RDepType;
        private int IFatherGrade;
        /// <summary>
        /// cProvice, cTity and cArea are three independent strings, and nothing checks them against
        /// each other.
        /// </summary>
        private string CProvice;
        private string CTity;
        private string CArea;
        /// <summary>
        /// 门店代码
        /// </summary>	
        public string cDepCode
        {
            set
            {
                this.CDepCode = value;
            }
            get { return this.CDepCode; }
        }
        /// <summary>
        /// 是否末级 1:是末级 2：非末级
        /// </summary>	
        public int bDepEnd
        {
            set
            {
                this.BDepEnd = value;
            }
            get { return this.BDepEnd; }
        }
        /// <summary>
        /// The setter keeps null and empty strings distinct, and no trimming happens.
        /// </summary>
        public string cDepName
        {
            set
            {
                this.CDepName = value;
            }
            get { return this.CDepName; }
        }
        public int iDepGrade
        {
            set
            {
                this.IDepGrade = value;
            }
            get { return this.IDepGrade; }
        }
        public string cDepPerson
        {
            set
            {
                this.CDepPerson = value;
            }
            get { return this.CDepPerson; }
        }
        public string cDepPhone
        {
            set
            {
                this.CDepPhone = value;
            }
            get { return this.CDepPhone; }
        }
        public string cDepAddress
        {
            set
            {
                this.CDepAddress = value;
            }
            get { return this.CDepAddress; }
        }
        public DateTime dDepBeginDate
        {
            set
            {
                this.DDepBeginDate = value;
            }
            get { return this.DDepBeginDate; }
        }
        public string cDepFax
        {
            set
            {
                this.CDepFax = value;
            }
            get { return this.CDepFax; }
        }
        public string cDepEmail
        {
            set
            {
                this.CDepEmail = value;
            }
            get { return this.CDepEmail; }
        }
        /// <summary>
        /// cDepNameEn is stored apart from cDepName, so changing one leaves the other as it was.
        /// </summary>
        public string cDepNameEn
        {
            set
            {
                this.CDepNameEn = value;
            }
            get { return this.CDepNameEn; }
        }
        public string cRemark1
        {
            set
            {
                this.CRemark1 = value;
            }
            get { return this.CRemark1; }
        }
        public string cRemark2
        {
            set
            {
                this.CRemark2 = value;
            }
            get { return this.CRemark2; }
        }
        public string cRemark3
        {
            set
            {
                this.CRemark3 = value;
            }
            get { return this.CRemark3; }
        }
        /// <summary>
        /// 1:总公司,2:分公司,3:车队,4:车辆,5:货场
        /// </summary>	
        public int rDepType
        {
            set
            {
                this.RDepType = value;
            }
            get { return this.RDepType; }
        }
        public int iFatherGrade
        {
            set
            {
                this.IFatherGrade = value;
            }
            get { return this.IFatherGrade; }
        }
        public string cProvice
        {
            set
            {
                this.CProvice = value;
            }
            get { return this.CProvice; }
        }
        public string cTity
        {
            set
            {
                this.CTity = value;
            }
            get { return this.CTity; }
        }
        public string cArea
        {
            set
            {
                this.CArea = value;
            }
            get { return this.CArea; }
        }
    }
}
