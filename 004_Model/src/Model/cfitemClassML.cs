/*
 * Holds one record with the strings cItemCcode and cItemCname and the ints id, iItemCgrade and
 * bItemCend, each through a plain get/set property.
 */
namespace Model
{
    public class cfitemClassML
    {
        private string CItemCcode;
        private int Id;
        /// <summary>
        /// cItemCname has the same name and type as in cfitemPlusML, so values can be assigned
        /// between the two classes directly.
        /// </summary>
        private string CItemCname;
        private int IItemCgrade;
        /// <summary>
        /// bItemCend is an int, so it accepts any integer. Like iItemCgrade and id, it starts at 0.
        /// </summary>
        private int BItemCend;

        public string cItemCcode
        {
            get
            {
                return this.CItemCcode;
            }
            set
            {
                this.CItemCcode = value;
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

        public int bItemCend
        {
            get
            {
                return this.BItemCend;
            }
            set
            {
                this.BItemCend = value;
            }
        }

        public int id
        {
            get
            {
                return this.Id;
            }
            set
            {
                this.Id = value;
            }
        }

        public int iItemCgrade
        {
            get
            {
                return this.IItemCgrade;
            }
            set
            {
                this.IItemCgrade = value;
            }
        }
    }
}
