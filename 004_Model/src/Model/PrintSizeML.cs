/*
 * Holds four int dimensions and a string code in properties over private fields. iLength, iWidth,
 * iPixLength and iPixWidth are set independently, so no ratio is kept between the plain sizes and
 * the pixel sizes, and zero or negative values are accepted.
 */
namespace Model
{
    public class PrintSizeML
    {
        private string CPriSizeCode;

        public string cPriSizeCode
        {
            get { return CPriSizeCode; }
            set { CPriSizeCode = value; }
        }
        private int ILength;

        public int iLength
        {
            get { return ILength; }
            set { ILength = value; }
        }
        private int IWidth;

        public int iWidth
        {
            get { return IWidth; }
            set { IWidth = value; }
        }
        private int IPixLength;

        public int iPixLength
        {
            get { return IPixLength; }
            set { IPixLength = value; }
        }
        private int IPixWidth;

        public int iPixWidth
        {
            get { return IPixWidth; }
            set { IPixWidth = value; }
        }

    }
}
