/*
 * Combines cfitemML's four string members with cItemCname from cfitemClassML, leaving out i_id.
 * All five are exposed through plain get/set properties.
 */
namespace Model
{
    public class cfitemPlusML
    {
        /// <summary>
        /// All five fields are strings and start as null until assigned.
        /// </summary>
        private string Citemcode;
        private string Citemname;
        private string Citemccode;
        /// <summary>
        /// cItemCname is filled separately from citemccode. The class does not look one up from the
        /// other, so the two can disagree.
        /// </summary>
        private string CItemCname;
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

        public string cItemCname
        {
            get
            {
                return this.CItemCname;
            }
            set
            {
                this.CItemCname = value;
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
    }
}
