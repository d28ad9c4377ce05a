/*
 * Holds one row of five strings in private fields behind plain properties whose names flip the
 * first letter's case.
 */
namespace Model
{
    public class MultiColumnDetailML
    {
        private string CMuDeCode;
        /// <summary>
        /// The class holds no reference to a MultiColumnListML, so any link to one goes only
        /// through this string value.
        /// </summary>
        private string CMultiCoCode;
        /// <summary>
        /// CDirection and Coutput are free strings, and no allowed values are enforced here.
        /// </summary>
        private string CDirection;
        private string Ccode;
        private string Coutput;
        public string cMuDeCode
        {
            set
            {
                this.CMuDeCode = value;
            }
            get { return this.CMuDeCode; }
        }
        public string cMultiCoCode
        {
            set
            {
                this.CMultiCoCode = value;
            }
            get { return this.CMultiCoCode; }
        }
        public string cDirection
        {
            set
            {
                this.CDirection = value;
            }
            get { return this.CDirection; }
        }
        public string ccode
        {
            set
            {
                this.Ccode = value;
            }
            get { return this.Ccode; }
        }
        public string coutput
        {
            set
            {
                this.Coutput = value;
            }
            get { return this.Coutput; }
        }
    }
}
