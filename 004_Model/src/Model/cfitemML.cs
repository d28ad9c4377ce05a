/*
 * Holds four strings and the int i_id for one record, each behind a get/set property that stores
 * exactly what is assigned.
 */
namespace Model
{
    public class cfitemML
    {
        private string Citemcode;
        /// <summary>
        /// i_id is an int that starts at 0; cfitemPlusML has no such member.
        /// </summary>
        private int I_id;
        private string Citemname;
        /// <summary>
        /// citemccode is all lowercase here, while cfitemClassML spells its member cItemCcode. C#
        /// treats these as different names.
        /// </summary>
        private string Citemccode;
        /// <summary>
        /// cDirection is free text, and nothing restricts it to a fixed set of values.
        /// </summary>
        private string CDirection;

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

        public string citemccode
        {
            get
            {
                return this.Citemccode;
            }
            set
            {
                this.Citemccode = value;
            }
        }

        public string citemcode
        {
            get
            {
                return this.Citemcode;
            }
            set
            {
                this.Citemcode = value;
            }
        }

        public string citemname
        {
            get
            {
                return this.Citemname;
            }
            set
            {
                this.Citemname = value;
            }
        }

        public int i_id
        {
            get
            {
                return this.I_id;
            }
            set
            {
                this.I_id = value;
            }
        }
    }
}
