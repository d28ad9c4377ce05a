/*
 * Maps one cBusType string to seven more strings: the cReadySign, cReadyDebit and cReadyCredit
 * values, the cPaySign, cPayDebit and cPayCredit values, and a cCashItem. Each value sits in a
 * private field behind a get/set property. All start as null, and none is checked.
 */
namespace Model
{
    public class SubjectSettingML
    {
        private string CBusType;
        private string CReadySign;
        private string CReadyDebit;
        private string CReadyCredit;
        private string CPayDebit;
        private string CPayCredit;
        private string CPaySign;
        private string CCashItem;

        /// <summary>
        /// cBusType has no uniqueness rule here, so two instances may carry the same value.
        /// </summary>
        public string cBusType
        {
            get { return CBusType; }
            set { CBusType = value; }
        }

        public string cReadySign
        {
            get { return CReadySign; }
            set { CReadySign = value; }
        }

        /// <summary>
        /// Debit and credit strings are kept separately and never compared, so nothing stops
        /// cReadyDebit and cReadyCredit from holding the same value.
        /// </summary>
        public string cReadyDebit
        {
            get { return CReadyDebit; }
            set { CReadyDebit = value; }
        }

        public string cReadyCredit
        {
            get { return CReadyCredit; }
            set { CReadyCredit = value; }
        }

        public string cPayDebit
        {
            get { return CPayDebit; }
            set { CPayDebit = value; }
        }

        public string cPayCredit
        {
            get { return CPayCredit; }
            set { CPayCredit = value; }
        }

        public string cPaySign
        {
            get { return CPaySign; }
            set { CPaySign = value; }
        }

        public string cCashItem
        {
            get { return CCashItem; }
            set { CCashItem = value; }
        }


    }

}
