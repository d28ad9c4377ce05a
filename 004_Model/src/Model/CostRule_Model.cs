/*
 * Holds the name, the int settings CountType, ellipsisType and ObjectType, and the strings Dots
 * and Customers, all as auto-properties. Dots and Customers are stored unparsed.
 */
namespace Model
{
    public class CostRule_Model
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int CountType { get; set; }
        public int ellipsisType { get; set; }
        public int ObjectType { get; set; }
        public string Dots { get; set; }
        public string Customers { get; set; }
        public string Remark1 { get; set; }
        public string Remark2 { get; set; }
       
    }
}
