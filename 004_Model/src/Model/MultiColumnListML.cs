/*
 * Holds four strings in private fields behind plain properties whose names flip the first letter's
 * case, each a plain read or write.
 */
namespace Model
{
    public class MultiColumnListML
    {
        /// <summary>
        /// MultiColumnDetailML has a property of the same name, and nothing here checks that this
        /// value is unique.
        /// </summary>
        private string CMultiCoCode;
        private string CMultiName;
        private string Ccode;
        private string CRemark;
        public string cMultiCoCode
        {
            set
            {
                this.CMultiCoCode = value;
            }
            get { return this.CMultiCoCode; }
        }
        public string cMultiName
        {
            set
            {
                this.CMultiName = value;
            }
            get { return this.CMultiName; }
        }
        public string ccode
        {
            set
            {
                this.Ccode = value;
            }
            get { return this.Ccode; }
        }
        public string cRemark
        {
            set
            {
                this.CRemark = value;
            }
            get { return this.CRemark; }
        }
    }
}
