/*
 * Stores one row of eleven values: codes such as cVouchType, cBusinessType and ccode; the
 * companion strings cVouchTypeName, cBusinessTypeName and ccodeName; a direction, a sign, a
 * cash-flow item and ccode_equal; and the int iseq. Each property is set on its own, so nothing
 * keeps a code and its companion name string in step.
 */
namespace Model
{
    public class CodeSetML
    {
        /// <summary>
        /// cVouchType and cBusinessType have the same names and types as in AbstractML, so both
        /// classes can carry the same pair of values.
        /// </summary>
        private string CVouchType;

        private string CBusinessType;

        /// <summary>
        /// cDirection is a string here, as it is in cfitemML and cfitemPlusML, not a numeric flag.
        /// </summary>
        private string CDirection;

        private string Ccode;

        /// <summary>
        /// This member is spelled cSign, with a capital S, but csign in BautotranML and
        /// cashTableML. C# names are case-sensitive, so mapping code must use each exact spelling.
        /// </summary>
        private string CSign;

        /// <summary>
        /// cCashFlowItem is text only; the class does not resolve it against cfitemML.
        /// </summary>
        private string CCashFlowItem;

        private string CVouchTypeName;

        private string CBusinessTypeName;

        /// <summary>
        /// ccode_equal is a separate string from ccode. The class does not compare them or copy one
        /// into the other.
        /// </summary>
        private string Ccode_equal;

        private string CcodeName;

        /// <summary>
        /// iseq is an int that starts at 0, and the class neither assigns nor checks it.
        /// </summary>
        private int Iseq;

        public string cVouchType
        {
            get
            {
                return this.CVouchType;
            }
            set
            {
                this.CVouchType = value;
            }
        }

        public string cBusinessType
        {
            get
            {
                return this.CBusinessType;
            }
            set
            {
                this.CBusinessType = value;
            }
        }

        public string cDirection
        {
            get
            {
                return this.CDirection;
            }
            set
            {
                this.CDirection = value;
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

        public string cSign
        {
            get
            {
                return this.CSign;
            }
            set
            {
                this.CSign = value;
            }
        }

        public string cCashFlowItem
        {
            get
            {
                return this.CCashFlowItem;
            }
            set
            {
                this.CCashFlowItem = value;
            }
        }

        public string cVouchTypeName
        {
            get
            {
                return this.CVouchTypeName;
            }
            set
            {
                this.CVouchTypeName = value;
            }
        }

        public string cBusinessTypeName
        {
            get
            {
                return this.CBusinessTypeName;
            }
            set
            {
                this.CBusinessTypeName = value;
            }
        }

        public string ccode_equal
        {
            get
            {
                return this.Ccode_equal;
            }
            set
            {
                this.Ccode_equal = value;
            }
        }

        public string ccodeName
        {
            get
            {
                return this.CcodeName;
            }
            set
            {
                this.CcodeName = value;
            }
        }

        public int iseq
        {
            get
            {
                return this.Iseq;
            }
            set
            {
                this.Iseq = value;
            }
        }
    }
}
