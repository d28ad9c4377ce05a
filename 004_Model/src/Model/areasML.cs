/*
 * Holds an int id and three strings, including cityid, as auto-properties.
 */
namespace Model
{
    public class areasML
    {
        public int id { get; set; }
        public string areaid { get; set; }
        public string area { get; set; }
        public string cityid { get; set; }
    }
}
