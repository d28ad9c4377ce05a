/*
 * Holds one record as auto-implemented properties: an int ID, a POrderCode string, bool flags in
 * BeX and BeHasX pairs, and a few int and string values, each with a plain get and set.
 */
namespace Model
{
    public class CostWriteOff_Model
    {
        public int ID { get; set; }
        public string POrderCode { get; set; }
        /// <summary>
        /// Every flag starts false on a new instance. The two flags of a pair are independent
        /// properties, so nothing stops BeX being true while BeHasX is false, or the reverse.
        /// </summary>
        public bool BePayment { get; set; }
        public bool BeHasPayment { get; set; }
        public bool BeHasXF { get; set; }
        public bool BeXF { get; set; }
        public bool BeHasTF { get; set; }
        public bool BeTF { get; set; }
        public bool BeHasYJ { get; set; }
        public bool BeYJ { get; set; }
        public bool BeHasHDF { get; set; }
        public bool BeHDF { get; set; }
        public bool BeHasHKK { get; set; }
        public bool BeHKK { get; set; }
        public bool BeYWF { get; set; }
        public bool BeHasYWF { get; set; }
        public bool BeDF { get; set; }
        public bool BeHasDF { get; set; }
        public bool BeSHF { get; set; }
        public bool BeHasSHF { get; set; }
        public bool BeZZF { get; set; }
        public bool BeHasZZF { get; set; }
        public bool BeJHF { get; set; }
        public bool BeHasJHF { get; set; }
        public bool BeCFYF { get; set; }
        public bool BeHasCFYF { get; set; }
        public bool BeCFDF { get; set; }
        public bool BeHasCFDF { get; set; }
        public bool BeCFHF { get; set; }
        public bool BeHasCFHF { get; set; }
        public bool BeHKSH { get; set; }
        public bool BeHasHKSH { get; set; }
        public bool BeHKFF { get; set; }
        public bool BeHasHKFF { get; set; }
        public bool Beywyjk { get; set; }
        public bool BeHasywyjk { get; set; }
        public string cStartBatch { get; set; }
        /// <summary>
        /// hkffType and hkshType are ints that default to 0, each sitting beside its own pair of
        /// strings; no rule here ties the int to those strings.
        /// </summary>
        public int hkffType { get; set; }
        public string hkffjybm { get; set; }
        public string hkffsm { get; set; }
        public int hkshType { get; set; }
        public string hkshjybm { get; set; }
        public string hkshsm { get; set; }
        public bool BeCFYJ { get; set; }
        public bool BeHasCFYJ { get; set; }


    }
}
