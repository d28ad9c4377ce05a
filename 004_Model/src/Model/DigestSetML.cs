/*
 * Holds one record in private fields behind properties whose names flip the first letter's case;
 * every accessor is a plain read or write with no checks.
 */
namespace Model
{
    public class DigestSetML
    {
        private string CbusType;
        /// <summary>
        /// cField and cFieldName are separate strings, so changing one does not update the other.
        /// </summary>
        private string CField;
        private string CFieldName;
        private int Inid;
        /// <summary>
        /// Inid and RState are ints that read 0 on a new instance until they are set.
        /// </summary>
        private int RState;
        public string cbusType
        {
            set
            {
                this.CbusType = value;
            }
            get { return this.CbusType; }
        }
        public string cField
        {
            set
            {
                this.CField = value;
            }
            get { return this.CField; }
        }
        public string cFieldName
        {
            set
            {
                this.CFieldName = value;
            }
            get { return this.CFieldName; }
        }
        public int inid
        {
            set
            {
                this.Inid = value;
            }
            get { return this.Inid; }
        }
        public int rState
        {
            set
            {
                this.RState = value;
            }
            get { return this.RState; }
        }
    }
}
