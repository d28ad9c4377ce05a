/*
 * Holds the four strings ctran_id, ctext, csign and exeIYPeriod, each passed straight through a
 * get/set property. These four match the BautotranML members of the same names and types, so
 * values can be assigned across without conversion.
 */
namespace Model
{
   public class CarryoverCatalogML
    {
        private string Ctran_id;

        private string Ctext;

        private string Csign;

        /// <summary>
        /// exeIYPeriod is a string here, not an int, so any comparison on it is a text comparison.
        /// </summary>
        private string ExeIYPeriod;

        public string ctran_id
        {
            get
            {
                return this.Ctran_id;
            }
            set
            {
                this.Ctran_id = value;
            }
        }

        public string ctext
        {
            get
            {
                return this.Ctext;
            }
            set
            {
                this.Ctext = value;
            }
        }

        public string csign
        {
            get
            {
                return this.Csign;
            }
            set
            {
                this.Csign = value;
            }
        }

        public string exeIYPeriod
        {
            get
            {
                return this.ExeIYPeriod;
            }
            set
            {
                this.ExeIYPeriod = value;
            }
        }

    }
}
