/*
 * Holds four strings for a system user: cPersonEN, cPassword, cRoleCode and cDataPower. Each sits
 * in a private field behind a get/set property, and all are null until set.
 */
namespace Model
{
    public class SysUserML
    {
        private string CPersonEN;
        private string CPassword;
        private string CRoleCode;
        private string CDataPower;

        public string cPersonEN
        {
            get { return CPersonEN; }
            set { CPersonEN = value; }
        }

        /// <summary>
        /// The setter stores cPassword as given, and the class performs no comparison of its own.
        /// </summary>
        public string cPassword
        {
            get { return CPassword; }
            set { CPassword = value; }
        }

        public string cRoleCode
        {
            get { return CRoleCode; }
            set { CRoleCode = value; }
        }

        public string cDataPower
        {
            get { return CDataPower; }
            set { CDataPower = value; }
        }
    }

}
