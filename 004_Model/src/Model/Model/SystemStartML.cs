/*
 * Holds a single start date, dStartDate, which reads DateTime.MinValue until a caller assigns it.
 */
using System;

namespace Model
{
    public class SystemStartML
    {
        private DateTime DStartDate;

        public DateTime dStartDate
        {
            get
            {
                return DStartDate;
            }
            set
            {
                DStartDate = value;
            }
        }

    }

}
