/*
 * Stores one system user record in thirteen private fields behind get/set properties. It holds id,
 * name and password strings, an iAdmin int, department and group strings, an int state, email and
 * hand strings, login-flag and error-count ints, a creation date and a user type. Every value is
 * kept exactly as assigned and starts at null, 0 or DateTime.MinValue.
 */
using System;

namespace Model
{
    public class SystemUserML
    {
        private string CUser_Id;
        private string CUser_Name;
        private string CPassword;
        /// <summary>
        /// IAdmin is an int, not a bool, so any integer is accepted. Tests like iAdmin == 1 and
        /// iAdmin != 0 give different results when a value such as 2 is stored.
        /// </summary>
        private int IAdmin;
        private string CDept;
        private string CBelongGrp;
        private int IState;
        private string CUserEmail;
        private string CUserHand;
        /// <summary>
        /// BLogined is an int flag with no link to iErrorCount or iState, so setting one leaves the
        /// others unchanged.
        /// </summary>
        private int BLogined;
        /// <summary>
        /// IErrorCount is an int. Incrementing it with ++ in C#'s default unchecked context wraps
        /// from 2147483647 to -2147483648 instead of throwing.
        /// </summary>
        private int IErrorCount;
        /// <summary>
        /// DCrDate is not set on construction, so it reads DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime DCrDate;
        /// <summary>
        /// IUserType and IState accept any integer; no allowed values are defined here.
        /// </summary>
        private int IUserType;

        public string cUser_Id
        {
            get
            {
                return CUser_Id;
            }
            set
            {
                CUser_Id = value;
            }
        }

        public string cUser_Name
        {
            get
            {
                return CUser_Name;
            }
            set
            {
                CUser_Name = value;
            }
        }

        public string cPassword
        {
            get
            {
                return CPassword;
            }
            set
            {
                CPassword = value;
            }
        }

        public int iAdmin
        {
            get
            {
                return IAdmin;
            }
            set
            {
                IAdmin = value;
            }
        }

        public string cDept
        {
            get
            {
                return CDept;
            }
            set
            {
                CDept = value;
            }
        }

        public string cBelongGrp
        {
            get
            {
                return CBelongGrp;
            }
            set
            {
                CBelongGrp = value;
            }
        }

        public int iState
        {
            get
            {
                return IState;
            }
            set
            {
                IState = value;
            }
        }

        public string cUserEmail
        {
            get
            {
                return CUserEmail;
            }
            set
            {
                CUserEmail = value;
            }
        }

        public string cUserHand
        {
            get
            {
                return CUserHand;
            }
            set
            {
                CUserHand = value;
            }
        }

        public int bLogined
        {
            get
            {
                return BLogined;
            }
            set
            {
                BLogined = value;
            }
        }

        public int iErrorCount
        {
            get
            {
                return IErrorCount;
            }
            set
            {
                IErrorCount = value;
            }
        }

        public DateTime dCrDate
        {
            get
            {
                return DCrDate;
            }
            set
            {
                DCrDate = value;
            }
        }

        public int iUserType
        {
            get
            {
                return IUserType;
            }
            set
            {
                IUserType = value;
            }
        }
    }

}
