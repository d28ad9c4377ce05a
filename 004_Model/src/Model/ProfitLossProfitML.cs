/*
 * Holds four string properties over private fields. updateDate and exeIYPeriod are strings, so any
 * text is stored without parsing, and dsign is a string too despite its d prefix.
 */
namespace Model
{
    public class ProfitLossProfitML
    {
        private string Dsign;

        public string dsign
        {
            get { return Dsign; }
            set { Dsign = value; }
        }
        private string Ccode;

        public string ccode
        {
            get { return Ccode; }
            set { Ccode = value; }
        }
        private string UpdateDate;

        public string updateDate
        {
            get { return UpdateDate; }
            set { UpdateDate = value; }
        }
        private string ExeIYPeriod;

        public string exeIYPeriod
        {
            get { return ExeIYPeriod; }
            set { ExeIYPeriod = value; }
        }

    }
}
