/*
 * Holds four strings in private fields behind plain properties whose names flip the first letter's
 * case, with no checks.
 */
namespace Model
{
    public class HoldAuthML
    {
        private string CAcc_Id;
        /// <summary>
        /// IYear is typed string, so any text is accepted and nothing parses it as a number.
        /// </summary>
        private string IYear;
        private string CUser_Id;
        /// <summary>
        /// All four members start null until they are set.
        /// </summary>
        private string CAuth_Id;
        public string cAcc_Id
        {
            set
            {
                this.CAcc_Id = value;
            }
            get { return this.CAcc_Id; }
        }
        public string iYear
        {
            set
            {
                this.IYear = value;
            }
            get { return this.IYear; }
        }
        public string cUser_Id
        {
            set
            {
                this.CUser_Id = value;
            }
            get { return this.CUser_Id; }
        }
        public string cAuth_Id
        {
            set
            {
                this.CAuth_Id = value;
            }
            get { return this.CAuth_Id; }
        }
    }
}
