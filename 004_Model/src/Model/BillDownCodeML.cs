/*
 * Carries one record's cBillDownCode, cCodeName and ccode strings, plus the ints rType and igrade,
 * all as plain get/set properties over private fields.
 */
namespace Model
{
    public class BillDownCodeML
    {
        private string CBillDownCode;

        /// <summary>
        /// rType and igrade start at 0, and the class places no bound on either value.
        /// </summary>
        private int RType;

        private string CCodeName;

        /// <summary>
        /// ccode here has the same name and type as ccode in codeML, CodeSetML and BautotranML.
        /// </summary>
        private string Ccode;

        private int Igrade;

        public string cBillDownCode
        {
            get
            {
                return this.CBillDownCode;
            }
            set
            {
                this.CBillDownCode = value;
            }
        }

        public int rType
        {
            get
            {
                return this.RType;
            }
            set
            {
                this.RType = value;
            }
        }

        public string cCodeName
        {
            get
            {
                return this.CCodeName;
            }
            set
            {
                this.CCodeName = value;
            }
        }

        public string ccode
        {
            get
            {
                return this.Ccode;
            }
            set
            {
                this.Ccode = value;
            }
        }

        public int igrade
        {
            get
            {
                return this.Igrade;
            }
            set
            {
                this.Igrade = value;
            }
        }
    }
}
