/*
 * Holds one row of six values: the strings cVouchType, cBusinessType, cField, cFld and
 * cActuralResult, and the int iSort. Each public property reads and writes its own private field
 * with no checks, so nulls and any integer pass through unchanged.
 */
namespace Model
{
    /// <summary>
    /// Public names start lowercase and the private fields use the capitalized forms. C# names are
    /// case-sensitive, so cVouchType and CVouchType are different members, and only the lowercase
    /// ones are visible outside the class.
    /// </summary>
    public class AbstractML
    {
        private string CVouchType;

        private string CBusinessType;

        private string CField;

        private string CFld;

        private int ISort;

        private string CActuralResult;

        public string cVouchType
        {
            get
            {
                return this.CVouchType;
            }
            set
            {
                this.CVouchType = value;
            }
        }

        public string cBusinessType
        {
            get
            {
                return this.CBusinessType;
            }
            set
            {
                this.CBusinessType = value;
            }
        }

        public string cField
        {
            get
            {
                return this.CField;
            }
            set
            {
                this.CField = value;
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

        public int iSort
        {
            get
            {
                return this.ISort;
            }
            set
            {
                this.ISort = value;
            }
        }

        public string cActuralResult
        {
            get
            {
                return this.CActuralResult;
            }
            set
            {
                this.CActuralResult = value;
            }
        }
    }
}
