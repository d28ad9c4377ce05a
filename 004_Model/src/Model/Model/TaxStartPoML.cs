/*
 * Holds one decimal amount, mm, and one date, dDate, each in a private field behind a get/set
 * property. They start at 0m and DateTime.MinValue.
 */
using System;

namespace Model
{
    public class TaxStartPoML
    {
        decimal Mm;
        private DateTime DDate;

        public decimal mm
        {
            get
            {
                return Mm;
            }
            set
            {
                Mm = value;
            }
        }

        public DateTime dDate
        {
            get
            {
                return DDate;
            }
            set
            {
                DDate = value;
            }
        }

    }

}
