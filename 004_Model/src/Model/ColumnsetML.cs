/*
 * Holds the three strings cKey, cFld and cCaption, each exposed through a get/set property over a
 * private field with no checks.
 */
namespace Model
{
    public class ColumnsetML
    {
        private string CKey;

        /// <summary>
        /// cFld has the same name and type as AbstractML.cFld.
        /// </summary>
        private string CFld;

        private string CCaption;

        public string cKey
        {
            get
            {
                return this.CKey;
            }
            set
            {
                this.CKey = value;
            }
        }

        public string cFld
        {
            get
            {
                return this.CFld;
            }
            set
            {
                this.CFld = value;
            }
        }

        public string cCaption
        {
            get
            {
                return this.CCaption;
            }
            set
            {
                this.CCaption = value;
            }
        }
    }
}
