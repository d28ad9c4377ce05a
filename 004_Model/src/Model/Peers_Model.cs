/*
 * Holds one record in auto-properties with no checks: ID and the decimal members start at zero and
 * the strings at null. DeliveryRatio and FreightRatio are stored as given, so nothing limits them
 * to any range.
 */
namespace Model
{
    public class Peers_Model
    {
        public int  ID{ get; set; }
        public string Name { get; set; }
        public decimal  WeightUnit { get; set; }
        public decimal VolumeUnit { get; set; }
        public decimal NumberUnit { get; set; }
        public string  BelongDot { get; set; }
        public string LocalMan { get; set; }
        public string LocalPhone { get; set; }
        public string ArriveMan { get; set; }
        public string ArrivePhone { get; set; }
        public string LocalAddress { get; set; }
        public string ArriveAddress { get; set; }
        public decimal DeliveryRatio { get; set; }
        public decimal FreightRatio { get; set; }
        public string Remark1 { get; set; }
        public string Remark2 { get; set; }
    }
}
