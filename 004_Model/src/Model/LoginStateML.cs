/*
 * Holds one record in private fields behind public properties whose names flip the case of the
 * first letter; every accessor only reads or writes its field. Strings start null, RState starts
 * at 0, and DLastLoginDate starts at DateTime.MinValue.
 */
using System;
namespace Model
{
    public class LoginStateML
    {
        private string CLoginCode;
        /// <summary>
        /// CMAC is a plain string, so no format check happens here.
        /// </summary>
        private string CMAC;
        private string CUser;
        private string CPassword;
        /// <summary>
        /// CDot is a string, so nothing checks it against any list.
        /// </summary>
        private string CDot;
        /// <summary>
        /// RState accepts any int; a new instance reads 0.
        /// </summary>
        private int RState;
        /// <summary>
        /// DLastLoginDate cannot be null, so an unset value reads DateTime.MinValue.
        /// </summary>
        private DateTime DLastLoginDate;
        public string cLoginCode
        {
            set
            {
                this.CLoginCode = value;
            }
            get { return this.CLoginCode; }
        }
        public string cMAC
        {
            set
            {
                this.CMAC = value;
            }
            get { return this.CMAC; }
        }
        public string cUser
        {
            set
            {
                this.CUser = value;
            }
            get { return this.CUser; }
        }
        public string cPassword
        {
            set
            {
                this.CPassword = value;
            }
            get { return this.CPassword; }
        }
        public string cDot
        {
            set
            {
                this.CDot = value;
            }
            get { return this.CDot; }
        }
        public int rState
        {
            set
            {
                this.RState = value;
            }
            get { return this.RState; }
        }
        public DateTime dLastLoginDate
        {
            set
            {
                this.DLastLoginDate = value;
            }
            get { return this.DLastLoginDate; }
        }
    }
}
