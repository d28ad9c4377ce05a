/*
 * Holds the five string values cBCode, cBAccount, cAccName, cBankCode and comAndper, plus the int
 * bankAccount, for one record. Each value is exposed by a get/set property over a private field.
 */
namespace Model
{
    /// <summary>
    /// The class name is lowercase bankML while the file is named BankML.cs. C# is case-sensitive,
    /// so references must spell it bankML.
    /// </summary>
    public class bankML
    {
        private string CBCode;

        private string CBAccount;

        private string CAccName;

        private string CBankCode;

        private string ComAndper;

        private int BankAccount;
        public string cBCode
        {
            get
            {
                return CBCode;
            }
            set
            {
                CBCode = value;
            }
        }
        public string cBAccount
        {
            get
            {
                return CBAccount;
            }
            set
            {
                CBAccount = value;
            }
        }
        public string cAccName
        {
            get
            {
                return CAccName;
            }
            set
            {
                CAccName = value;
            }
        }

        public string cBankCode
        {
            get
            {
                return CBankCode;
            }
            set
            {
                CBankCode = value;
            }
        }
        public string comAndper
        {
            get
            {
                return ComAndper;
            }
            set
            {
                ComAndper = value;
            }
        }
        /// <summary>
        /// bankAccount is an int even though cBAccount next to it is a string, so the two hold
        /// different kinds of value. bankAccount defaults to 0.
        /// </summary>
        public int bankAccount
        {
            get
            {
                return BankAccount;
            }
            set
            {
                BankAccount = value;
            }
        }
    }
}
