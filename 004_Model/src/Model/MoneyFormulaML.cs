/*
 * Holds a formula text, its name and four parameter strings in private fields behind plain
 * properties whose names flip the first letter's case.
 */
namespace Model
{
    public class MoneyFormulaML
    {
        /// <summary>
        /// Formula is only stored; this class does not evaluate or parse it.
        /// </summary>
        private string Formula;
        private string FormulaName;
        /// <summary>
        /// Parameter1 to Parameter4 are all strings, so a number such as 1.5 arrives as text and
        /// must be parsed by the caller.
        /// </summary>
        private string Parameter1;
        private string Parameter2;
        private string Parameter3;
        private string Parameter4;
        public string formula
        {
            set
            {
                this.Formula = value;
            }
            get { return this.Formula; }
        }
        public string formulaName
        {
            set
            {
                this.FormulaName = value;
            }
            get { return this.FormulaName; }
        }
        public string parameter1
        {
            set
            {
                this.Parameter1 = value;
            }
            get { return this.Parameter1; }
        }
        public string parameter2
        {
            set
            {
                this.Parameter2 = value;
            }
            get { return this.Parameter2; }
        }
        public string parameter3
        {
            set
            {
                this.Parameter3 = value;
            }
            get { return this.Parameter3; }
        }
        public string parameter4
        {
            set
            {
                this.Parameter4 = value;
            }
            get { return this.Parameter4; }
        }
    }
}
