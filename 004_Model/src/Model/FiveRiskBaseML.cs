/*
 * Holds two ints behind plain properties; both read 0 until set, and any int value is accepted.
 */
namespace Model
{
    public class FiveRiskBaseML
    {
        private int BBasic;
        private int BFull;
        public int bBasic
        {
            set
            {
                this.BBasic = value;
            }
            get { return this.BBasic; }
        }
        public int bFull
        {
            set
            {
                this.BFull = value;
            }
            get { return this.BFull; }
        }
    }
}
