/*
 * Holds an int id and the strings cityid, city and provinceid as auto-properties.
 */
namespace Model
{
    public class citiesML
    {
        public int id { get; set; }
        public string cityid { get; set; }
        public string city { get; set; }
        public string provinceid { get; set; }
    }
}
