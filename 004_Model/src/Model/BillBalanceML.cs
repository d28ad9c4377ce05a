/*
 * Groups nine values, mostly in pairs (iYPeriod1/iYPeriod2, c_code1/c_code2 and n_jc1/n_jc2), plus
 * ibk, isend and kmlx. Each value sits behind a get/set property with no checks. Nothing here
 * relates the first and second member of a pair, so the class accepts them in either order.
 */
namespace Model
{
   public class BillBalanceML
    {
        /// <summary>
        /// Both iYPeriod fields are strings, so comparing them directly compares text: for example,
        /// "10" sorts before "9" under ordinal string comparison.
        /// </summary>
        private string IYPeriod1;

        private string IYPeriod2;

        private int Ibk;

        private string C_code1;

        private string C_code2;

        /// <summary>
        /// n_jc1 and n_jc2 are ints that default to 0 when they are not assigned.
        /// </summary>
        private int N_jc1;

        private int N_jc2;

        /// <summary>
        /// isend is an int, so values other than 0 and 1 are accepted.
        /// </summary>
        private int Isend;

        private string Kmlx;

        public string iYPeriod1
        {
            get
            {
                return this.IYPeriod1;
            }
            set
            {
                this.IYPeriod1 = value;
            }
        }

        public string iYPeriod2
        {
            get
            {
                return this.IYPeriod2;
            }
            set
            {
                this.IYPeriod2 = value;
            }
        }

        public int ibk
        {
            get
            {
                return this.Ibk;
            }
            set
            {
                this.Ibk = value;
            }
        }

        public string c_code1
        {
            get
            {
                return this.C_code1;
            }
            set
            {
                this.C_code1 = value;
            }
        }

        public string c_code2
        {
            get
            {
                return this.C_code2;
            }
            set
            {
                this.C_code2 = value;
            }
        }

        public int n_jc1
        {
            get
            {
                return this.N_jc1;
            }
            set
            {
                this.N_jc1 = value;
            }
        }

        public int n_jc2
        {
            get
            {
                return this.N_jc2;
            }
            set
            {
                this.N_jc2 = value;
            }
        }

        public int isend
        {
            get
            {
                return this.Isend;
            }
            set
            {
                this.Isend = value;
            }
        }

        public string kmlx
        {
            get
            {
                return this.Kmlx;
            }
            set
            {
                this.Kmlx = value;
            }
        }
    }
}
