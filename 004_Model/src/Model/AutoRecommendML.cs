/*
 * Stores six values for one entry: five strings and the int iClick, each behind a get/set property
 * with no checks. A new instance has null strings and iClick at 0.
 */
namespace Model
{
    public class AutoRecommendML
    {
        private string CAutoReCode;

        private string CTypeName;

        private int IClick;

        private string CUser;

        private string CTypeText;

        private string CClass;

        public string cAutoReCode
        {
            get
            {
                return this.CAutoReCode;
            }
            set
            {
                this.CAutoReCode = value;
            }
        }

        public string cTypeName
        {
            get
            {
                return this.CTypeName;
            }
            set
            {
                this.CTypeName = value;
            }
        }

        /// <summary>
        /// iClick is a plain int setter. The class does not increment it, so any counting happens
        /// in code that reads the value, adds to it and writes it back.
        /// </summary>
        public int iClick
        {
            get
            {
                return this.IClick;
            }
            set
            {
                this.IClick = value;
            }
        }

        /// <summary>
        /// cUser is stored exactly as given, with no trimming or case change.
        /// </summary>
        public string cUser
        {
            get
            {
                return this.CUser;
            }
            set
            {
                this.CUser = value;
            }
        }

        public string cTypeText
        {
            get
            {
                return this.CTypeText;
            }
            set
            {
                this.CTypeText = value;
            }
        }

        public string cClass
        {
            get
            {
                return this.CClass;
            }
            set
            {
                this.CClass = value;
            }
        }
    }
}
