/*
 * Carries eight values for one record: the strings cAuth_Id, cAuth_Name, cSub_Id, cSupAuth_Id and
 * cAcc_Id, and the ints iGrade, bEndGrade and iOrder. Every property passes straight through to
 * its private field, with no validation and no derived values.
 */
namespace Model
{
    public class AuthML
    {
        private string CAuth_Id;

        private string CAuth_Name;

        private string CSub_Id;

        private int IGrade;

        private string CSupAuth_Id;

        private int BEndGrade;

        private int IOrder;

        private string CAcc_Id;

        public string cAuth_Id
        {
            get
            {
                return this.CAuth_Id;
            }
            set
            {
                this.CAuth_Id = value;
            }
        }

        public string cAuth_Name
        {
            get
            {
                return this.CAuth_Name;
            }
            set
            {
                this.CAuth_Name = value;
            }
        }

        public string cSub_Id
        {
            get
            {
                return this.CSub_Id;
            }
            set
            {
                this.CSub_Id = value;
            }
        }

        public int iGrade
        {
            get
            {
                return this.IGrade;
            }
            set
            {
                this.IGrade = value;
            }
        }

        /// <summary>
        /// cSupAuth_Id is a string like cAuth_Id. Nothing in this class checks that it matches an
        /// existing record or that it differs from cAuth_Id.
        /// </summary>
        public string cSupAuth_Id
        {
            get
            {
                return this.CSupAuth_Id;
            }
            set
            {
                this.CSupAuth_Id = value;
            }
        }

        /// <summary>
        /// bEndGrade is declared int, so it holds any integer, not only 0 or 1. A new instance
        /// starts it at 0, as it does iGrade and iOrder.
        /// </summary>
        public int bEndGrade
        {
            get
            {
                return this.BEndGrade;
            }
            set
            {
                this.BEndGrade = value;
            }
        }

        public int iOrder
        {
            get
            {
                return this.IOrder;
            }
            set
            {
                this.IOrder = value;
            }
        }

        public string cAcc_Id
        {
            get
            {
                return this.CAcc_Id;
            }
            set
            {
                this.CAcc_Id = value;
            }
        }
    }
}
