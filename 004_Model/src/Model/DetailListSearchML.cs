/*
 * Carries search inputs in private fields behind properties whose names flip the first letter's
 * case, each with a plain get and set.
 */
namespace Model
{
    public class DetailListSearchML
    {
        private string Ccode;
        /// <summary>
        /// The begin and end dates are strings, so nothing here parses them or checks that begin
        /// comes before end.
        /// </summary>
        private string CBeginDate;
        private string CEndDate;
        /// <summary>
        /// Ibook starts at 0 until it is set.
        /// </summary>
        private int Ibook;
        public string ccode
        {
            set
            {
                this.Ccode = value;
            }
            get { return this.Ccode; }
        }
        public string cBeginDate
        {
            set
            {
                this.CBeginDate = value;
            }
            get { return this.CBeginDate; }
        }
        public string cEndDate
        {
            set
            {
                this.CEndDate = value;
            }
            get { return this.CEndDate; }
        }
        public int ibook
        {
            set
            {
                this.Ibook = value;
            }
            get { return this.Ibook; }
        }
    }
}
