/*
 * Holds an int ID and six strings, such as Name, LogoPic and Phone, as auto-properties with no
 * checks.
 */
namespace Model
{
    public class companyInfoML
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string LogoPic { get; set; }
        public string ShortName { get; set; }
        public string Culture { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
    }
}
