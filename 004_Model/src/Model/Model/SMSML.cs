/*
 * Bundles one set of service-provider settings: a code and a name, a cUser/cPassword pair, a
 * cAPIName/cAPIPassword pair, and an int state. Each value sits in a private field behind a
 * get/set property. The setters store what they receive without trimming or checking it, and every
 * string starts as null.
 */
namespace Model
{
    public class SMSML
    {
        private string CServiceProCode;
        private string CServiceProName;
        private string CUser;
        private string CPassword;
        private string CAPIName;
        private string CAPIPassword;
        private int State;

        public string cServiceProCode
        {
            get
            {
                return CServiceProCode;
            }
            set
            {
                CServiceProCode = value;
            }
        }

        public string cServiceProName
        {
            get
            {
                return CServiceProName;
            }
            set
            {
                CServiceProName = value;
            }
        }

        public string cUser
        {
            get
            {
                return CUser;
            }
            set
            {
                CUser = value;
            }
        }

        /// <summary>
        /// cPassword and cAPIPassword are separate fields. Assigning one never affects the other,
        /// and neither is derived from cUser or cAPIName.
        /// </summary>
        public string cPassword
        {
            get
            {
                return CPassword;
            }
            set
            {
                CPassword = value;
            }
        }

        public string cAPIName
        {
            get
            {
                return CAPIName;
            }
            set
            {
                CAPIName = value;
            }
        }

        public string cAPIPassword
        {
            get
            {
                return CAPIPassword;
            }
            set
            {
                CAPIPassword = value;
            }
        }

        /// <summary>
        /// state is an int with no range check, so any integer is kept. It reads 0 until assigned.
        /// </summary>
        public int state
        {
            get
            {
                return State;
            }
            set
            {
                State = value;
            }
        }

    }

}
