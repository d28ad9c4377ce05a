/*
 * Holds one row of values in properties over private fields, with no checks or derived values;
 * strings start null and numbers at zero.
 */
namespace Model
{
    public class PrintOrdersML
    {
        private string CPrintsOrder;

        public string cPrintsOrder
        {
            get { return CPrintsOrder; }
            set { CPrintsOrder = value; }
        }
        private string CProName;

        public string cProName
        {
            get { return CProName; }
            set { CProName = value; }
        }
        private int INumber;

        public int iNumber
        {
            get { return INumber; }
            set { INumber = value; }
        }
        private decimal DWeight;

        public decimal dWeight
        {
            get { return DWeight; }
            set { DWeight = value; }
        }
        private decimal DCube;

        public decimal dCube
        {
            get { return DCube; }
            set { DCube = value; }
        }
        /// <summary>
        /// inid is an int stored as given, and nothing here makes it unique.
        /// </summary>
        private int Inid;

        public int inid
        {
            get { return Inid; }
            set { Inid = value; }
        }
        /// <summary>
        /// cPOrderCode has the same name and type as PrintOrderML's, but this class holds no
        /// reference to a PrintOrderML object.
        /// </summary>
        private string CPOrderCode;

        public string cPOrderCode
        {
            get { return CPOrderCode; }
            set { CPOrderCode = value; }
        }
        private string CPacking;

        public string cPacking
        {
            get { return CPacking; }
            set { CPacking = value; }
        }
        /// <summary>
        /// cInsured is a decimal despite its c prefix, matching PrintOrderML's cInsured.
        /// </summary>
        private decimal CInsured;

        public decimal cInsured
        {
            get { return CInsured; }

            set { CInsured = value; }
        }
        /// <summary>
        /// iReturnNumber and iNumber are independent; nothing requires one to be at most the other.
        /// </summary>
        private int IReturnNumber;

        public int iReturnNumber
        {
            get { return IReturnNumber; }
            set { IReturnNumber = value; }
        }
        private string CReturnAsk;

        public string cReturnAsk
        {
            get { return CReturnAsk; }
            set { CReturnAsk = value; }
        }
        private string CRemark;

        public string cRemark
        {
            get { return CRemark; }
            set { CRemark = value; }
        }

    }
}
