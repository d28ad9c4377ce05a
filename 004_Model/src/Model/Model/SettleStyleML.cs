/*
 * Describes one settle-style entry as six private fields behind get/set properties: a code and a
 * name string, three ints, and a string iSSBillType. No value is checked or derived; strings start
 * as null and ints start at 0.
 */
namespace Model
{
    public class SettleStyleML
    {
        private string CSSCode;
        private string CSSName;
        private int BSSFlag;
        private int ISSGrade;
        private int BSSEnd;
        private string ISSBillType;

        public string cSSCode
        {
            get
            {
                return CSSCode;
            }
            set
            {
                CSSCode = value;
            }
        }

        public string cSSName
        {
            get
            {
                return CSSName;
            }
            set
            {
                CSSName = value;
            }
        }

        /// <summary>
        /// bSSFlag and bSSEnd are ints, so any integer passes, not just 0 and 1.
        /// </summary>
        public int bSSFlag
        {
            get
            {
                return BSSFlag;
            }
            set
            {
                BSSFlag = value;
            }
        }

        public int iSSGrade
        {
            get
            {
                return ISSGrade;
            }
            set
            {
                ISSGrade = value;
            }
        }

        public int bSSEnd
        {
            get
            {
                return BSSEnd;
            }
            set
            {
                BSSEnd = value;
            }
        }

        /// <summary>
        /// iSSBillType stores a string despite its i prefix, so a caller must parse it before doing
        /// any arithmetic with it.
        /// </summary>
        public string iSSBillType
        {
            get
            {
                return ISSBillType;
            }
            set
            {
                ISSBillType = value;
            }
        }
    }

}
