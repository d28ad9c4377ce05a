/*
 * Carries filter values, mostly as Begin and End pairs (cYperod, dDate, ccode, cDep, cPsn, cCus,
 * cSup, cItemclass and cItem), plus cYear and ibook. Each sits in a private field behind a
 * property whose name flips the first letter's case. Accessors only read or write their field, so
 * no pair is checked for Begin coming before End.
 */
using System;
namespace Model
{
    public class MAASSearchML
    {
        /// <summary>
        /// CYear and the period bounds are strings, so nothing parses them as numbers, and "2" and
        /// "02" are different values here.
        /// </summary>
        private string CYear;
        private string CYperodBegin;
        private string CYperodEnd;
        /// <summary>
        /// The two DateTime bounds cannot be null, so either one left unset reads
        /// DateTime.MinValue.
        /// </summary>
        private DateTime DDateBegin;
        private DateTime DDateEnd;
        /// <summary>
        /// The code bounds are strings, and text compared ordinally puts "10" before "9".
        /// </summary>
        private string CcodeBegin;
        private string CcodeEnd;
        /// <summary>
        /// Each Begin and End string is independent: setting CDepBegin leaves CDepEnd null on a new
        /// object.
        /// </summary>
        private string CDepBegin;
        private string CDepEnd;
        private string CPsnBegin;
        private string CPsnEnd;
        private string CCusBegin;
        private string CCusEnd;
        private string CSupBegin;
        private string CSupEnd;
        /// <summary>
        /// CItemclassBegin and CItemclassEnd form a separate pair from CItemBegin and CItemEnd
        /// below, and setting one pair does not touch the other.
        /// </summary>
        private string CItemclassBegin;
        private string CItemclassEnd;
        private string CItemBegin;
        private string CItemEnd;
        /// <summary>
        /// Ibook is an int that reads 0 until it is set.
        /// </summary>
        private int Ibook;
        public string cYear
        {
            set
            {
                this.CYear = value;
            }
            get { return this.CYear; }
        }
        /// <summary>
        /// cYperodBegin keeps the exact text given, with no trimming.
        /// </summary>
        public string cYperodBegin
        {
            set
            {
                this.CYperodBegin = value;
            }
            get { return this.CYperodBegin; }
        }
        public string cYperodEnd
        {
            set
            {
                this.CYperodEnd = value;
            }
            get { return this.CYperodEnd; }
        }
        /// <summary>
        /// The value is stored as given, including its Kind, and no conversion to local or UTC time
        /// happens.
        /// </summary>
        public DateTime dDateBegin
        {
            set
            {
                this.DDateBegin = value;
            }
            get { return this.DDateBegin; }
        }
        public DateTime dDateEnd
        {
            set
            {
                this.DDateEnd = value;
            }
            get { return this.DDateEnd; }
        }
        /// <summary>
        /// The setter keeps null and empty strings distinct.
        /// </summary>
        public string ccodeBegin
        {
            set
            {
                this.CcodeBegin = value;
            }
            get { return this.CcodeBegin; }
        }
        public string ccodeEnd
        {
            set
            {
                this.CcodeEnd = value;
            }
            get { return this.CcodeEnd; }
        }
        public string cDepBegin
        {
            set
            {
                this.CDepBegin = value;
            }
            get { return this.CDepBegin; }
        }
        public string cDepEnd
        {
            set
            {
                this.CDepEnd = value;
            }
            get { return this.CDepEnd; }
        }
        public string cPsnBegin
        {
            set
            {
                this.CPsnBegin = value;
            }
            get { return this.CPsnBegin; }
        }
        public string cPsnEnd
        {
            set
            {
                this.CPsnEnd = value;
            }
            get { return this.CPsnEnd; }
        }
        public string cCusBegin
        {
            set
            {
                this.CCusBegin = value;
            }
            get { return this.CCusBegin; }
        }
        public string cCusEnd
        {
            set
            {
                this.CCusEnd = value;
            }
            get { return this.CCusEnd; }
        }
        public string cSupBegin
        {
            set
            {
                this.CSupBegin = value;
            }
            get { return this.CSupBegin; }
        }
        public string cSupEnd
        {
            set
            {
                this.CSupEnd = value;
            }
            get { return this.CSupEnd; }
        }
        public string cItemclassBegin
        {
            set
            {
                this.CItemclassBegin = value;
            }
            get { return this.CItemclassBegin; }
        }
        public string cItemclassEnd
        {
            set
            {
                this.CItemclassEnd = value;
            }
            get { return this.CItemclassEnd; }
        }
        public string cItemBegin
        {
            set
            {
                this.CItemBegin = value;
            }
            get { return this.CItemBegin; }
        }
        public string cItemEnd
        {
            set
            {
                this.CItemEnd = value;
            }
            get { return this.CItemEnd; }
        }
        /// <summary>
        /// No range is enforced on ibook, so negative values are kept.
        /// </summary>
        public int ibook
        {
            set
            {
                this.Ibook = value;
            }
            get { return this.Ibook; }
        }
    }
}
