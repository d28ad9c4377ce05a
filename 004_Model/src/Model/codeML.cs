/*
 * Describes one record of twenty-five values. Seven are strings, including ccode, ccode_name and
 * cclass, and eighteen are ints, fifteen of them b-named. Every public property reads and writes
 * its own private field with no checks or derived values. Settings that depend on each other must
 * therefore be kept consistent by the code that fills the object.
 */
namespace Model
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Public names are lowercase and private fields are capitalized. For example, bcash and Bcash
    /// are distinct members, and only bcash is visible outside the class.
    /// </summary>
    public class codeML
    {
        /// <summary>
        /// id is an int key that starts at 0, and no uniqueness is enforced here.
        /// </summary>
        private int Id;
        private string Cclass;
        /// <summary>
        /// cclass_engl is stored apart from cclass, and the class does not derive one from the
        /// other.
        /// </summary>
        private string Cclass_engl;
        /// <summary>
        /// ccode has the same name and type as ccode in CodeSetML, BillDownCodeML, BautotranML and
        /// cashTableML.
        /// </summary>
        private string Ccode;
        private string Ccode_name;
        /// <summary>
        /// igrade is an int that starts at 0. Nothing here relates it to the length or structure of
        /// ccode.
        /// </summary>
        private int Igrade;
        /// <summary>
        /// idirection is a string even though it is i-named like the int fields, so assigning an
        /// int needs a conversion.
        /// </summary>
        private string Idirection;
        /// <summary>
        /// cbook_type is stored as free text.
        /// </summary>
        private string Cbook_type;
        private int Bperson;
        private int Bcus;
        private int Bsup;
        private int Bdept;
        private int Bitem;
        /// <summary>
        /// cass_item is a separate string from the bitem flag, and setting one leaves the other
        /// unchanged.
        /// </summary>
        private string Cass_item;
        /// <summary>
        /// Each b-named field is an int rather than a bool, so values such as 2 or -1 are stored as
        /// given. Every one of them starts at 0.
        /// </summary>
        private int Br;
        private int Be;
        private int Bend;
        private int Bexchange;
        /// <summary>
        /// bcash and bbank are separate ints, and the class does not prevent both from being set at
        /// once.
        /// </summary>
        private int Bcash;
        private int Bbank;
        /// <summary>
        /// bcDefine1, bcDefine2 and bcDefine3 are three independent ints with no shared logic.
        /// </summary>
        private int BcDefine1;
        private int BcDefine2;
        private int BcDefine3;
        /// <summary>
        /// iyear is an int that defaults to 0 and matches cashTableML's iyear in name and type.
        /// </summary>
        private int Iyear;
        /// <summary>
        /// bCashItem is distinct from bcash: C# names are case-sensitive, and the two are backed by
        /// separate fields.
        /// </summary>
        private int BCashItem;

        public string cass_item
        {
            get
            {
                return this.Cass_item;
            }
            set
            {
                this.Cass_item = value;
            }
        }

        public string cbook_type
        {
            get
            {
                return this.Cbook_type;
            }
            set
            {
                this.Cbook_type = value;
            }
        }

        public string cclass
        {
            get
            {
                return this.Cclass;
            }
            set
            {
                this.Cclass = value;
            }
        }

        public string cclass_engl
        {
            get
            {
                return this.Cclass_engl;
            }
            set
            {
                this.Cclass_engl = value;
            }
        }

        public string ccode
        {
            get
            {
                return this.Ccode;
            }
            set
            {
                this.Ccode = value;
            }
        }

        public string ccode_name
        {
            get
            {
                return this.Ccode_name;
            }
            set
            {
                this.Ccode_name = value;
            }
        }

        public string idirection
        {
            get
            {
                return this.Idirection;
            }
            set
            {
                this.Idirection = value;
            }
        }

        public int bbank
        {
            get
            {
                return this.Bbank;
            }
            set
            {
                this.Bbank = value;
            }
        }
        public int bcash
        {
            get
            {
                return this.Bcash;
            }
            set
            {
                this.Bcash = value;
            }
        }

        public int id
        {
            get
            {
                return this.Id;
            }
            set
            {
                this.Id = value;
            }
        }

        public int igrade
        {
            get
            {
                return this.Igrade;
            }
            set
            {
                this.Igrade = value;
            }
        }

        public int bcDefine1
        {
            get
            {
                return this.BcDefine1;
            }
            set
            {
                this.BcDefine1 = value;
            }
        }
        public int bcDefine2
        {
            get
            {
                return this.BcDefine2;
            }
            set
            {
                this.BcDefine2 = value;
            }
        }

        public int bcDefine3
        {
            get
            {
                return this.BcDefine3;
            }
            set
            {
                this.BcDefine3 = value;
            }
        }
        public int bCashItem
        {
            get
            {
                return this.BCashItem;
            }
            set
            {
                this.BCashItem = value;
            }
        }

        public int bcus
        {
            get
            {
                return this.Bcus;
            }
            set
            {
                this.Bcus = value;
            }
        }
        public int bdept
        {
            get
            {
                return this.Bdept;
            }
            set
            {
                this.Bdept = value;
            }
        }

        public int be
        {
            get
            {
                return this.Be;
            }
            set
            {
                this.Be = value;
            }
        }
        public int bend
        {
            get
            {
                return this.Bend;
            }
            set
            {
                this.Bend = value;
            }
        }

        public int bexchange
        {
            get
            {
                return this.Bexchange;
            }
            set
            {
                this.Bexchange = value;
            }
        }
        public int bitem
        {
            get
            {
                return this.Bitem;
            }
            set
            {
                this.Bitem = value;
            }
        }

        public int bperson
        {
            get
            {
                return this.Bperson;
            }
            set
            {
                this.Bperson = value;
            }
        }

        public int br
        {
            get
            {
                return this.Br;
            }
            set
            {
                this.Br = value;
            }
        }

        public int bsup
        {
            get
            {
                return this.Bsup;
            }
            set
            {
                this.Bsup = value;
            }
        }
        public int iyear
        {
            get
            {
                return this.Iyear;
            }
            set
            {
                this.Iyear = value;
            }
        }
    }
}
