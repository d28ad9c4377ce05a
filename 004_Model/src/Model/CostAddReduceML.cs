/*
 * Holds an int rCostType, a decimal mUnitPrice and a string cUnit, each behind a plain get/set
 * property.
 */
namespace Model
{
   public class CostAddReduceML
    {
        private int RCostType;

        /// <summary>
        /// mUnitPrice is a decimal that starts at 0, and no total is computed from it here.
        /// </summary>
        private decimal MUnitPrice;

        private string CUnit;

        public int rCostType
        {
            get
            {
                return this.RCostType;
            }
            set
            {
                this.RCostType = value;
            }
        }

        public decimal mUnitPrice
        {
            get
            {
                return this.MUnitPrice;
            }
            set
            {
                this.MUnitPrice = value;
            }
        }

        public string cUnit
        {
            get
            {
                return this.CUnit;
            }
            set
            {
                this.CUnit = value;
            }
        }


    }
}
