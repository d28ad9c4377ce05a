/*
 * Holds one tax setting: a code string, a name string and an int iPercent, each behind a get/set
 * property.
 */
namespace Model
{
    public class TaxationSettingML
    {
        private string CTaxCode;
        private string CTaxName;
        /// <summary>
        /// IPercent is an int, so 13 can be stored but 13.5 cannot, and no range check keeps it
        /// between 0 and 100.
        /// </summary>
        private int IPercent;

        public string cTaxCode
        {
            get
            {
                return CTaxCode;
            }
            set
            {
                CTaxCode = value;
            }
        }

        public string cTaxName
        {
            get
            {
                return CTaxName;
            }
            set
            {
                CTaxName = value;
            }
        }

        public int iPercent
        {
            get
            {
                return IPercent;
            }
            set
            {
                IPercent = value;
            }
        }
    }
}
