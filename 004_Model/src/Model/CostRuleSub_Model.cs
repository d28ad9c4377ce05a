/*
 * Holds the auto-properties FID, CostStart, CostEnd and CostValue. The class accepts any pair of
 * start and end values.
 */
namespace Model
{
    public class CostRuleSub_Model
    {
        public int ID { get; set; }
        public int FID { get; set; }
        public decimal CostStart { get; set; }
        public decimal CostEnd { get; set; }
        public decimal CostValue { get; set; }
        public string Remark1 { get; set; }
        public string Remark2 { get; set; }
        
    }
}
