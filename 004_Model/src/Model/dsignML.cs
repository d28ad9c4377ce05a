/*
 * Holds two strings and three ints in private fields behind plain properties whose names flip the
 * first letter's case.
 */
namespace Model
{
    public class dsignML
    {
        private string Csign;
        /// <summary>
        /// I_id and Isignseq are independent ints, and a new instance reads 0 for both.
        /// </summary>
        private int I_id;
        private int Isignseq;
        private string Ctext;
        /// <summary>
        /// Used is an int, not a bool, so any value set is kept.
        /// </summary>
        private int Used;
        public string csign
        {
            set
            {
                this.Csign = value;
            }
            get { return this.Csign; }
        }
        public int i_id
        {
            set
            {
                this.I_id = value;
            }
            get { return this.I_id; }
        }
        public int isignseq
        {
            set
            {
                this.Isignseq = value;
            }
            get { return this.Isignseq; }
        }
        public string ctext
        {
            set
            {
                this.Ctext = value;
            }
            get { return this.Ctext; }
        }
        public int used
        {
            set
            {
                this.Used = value;
            }
            get { return this.Used; }
        }
    }
}
