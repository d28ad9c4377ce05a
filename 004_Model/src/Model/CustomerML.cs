/*
 * Holds one record in private fields behind public properties whose names flip the case of the
 * first letter. Getters return the field and setters store the value as passed, with no checks.
 * Strings therefore start as null, and the single DateTime member starts at DateTime.MinValue.
 */
using System;
namespace Model
{
    public class CustomerML
    {
        /// <summary>
        /// Each field and its property differ only in first-letter case, so a setter that assigned
        /// to the property name would recurse without end; keep the capitalised field on the left
        /// of each assignment.
        /// </summary>
        private string CCusCode;
        private string CCusName;
        private string CCusAbbName;
        private string CCusPerson;
        private string CEmail;
        private string CCusPhone;
        private string CCusHand;
        /// <summary>
        /// DateTime is a value type and cannot be null, so an unset date reads as
        /// DateTime.MinValue; code that needs "no date" must test for that value.
        /// </summary>
        private DateTime DCusCreateDatetime;
        private string CCusDefine1;
        private string CCusDefine2;
        private string CCusDefine3;
        private string CAddress;
        private string CUseDot;
        private string CIDs;
        public string cCusCode
        {
            set
            {
                this.CCusCode = value;
            }
            get { return this.CCusCode; }
        }
        public string cCusName
        {
            set
            {
                this.CCusName = value;
            }
            get { return this.CCusName; }
        }
        public string cCusAbbName
        {
            set
            {
                this.CCusAbbName = value;
            }
            get { return this.CCusAbbName; }
        }
        public string cCusPerson
        {
            set
            {
                this.CCusPerson = value;
            }
            get { return this.CCusPerson; }
        }
        /// <summary>
        /// The setter keeps the text as given, so no format check happens here.
        /// </summary>
        public string cEmail
        {
            set
            {
                this.CEmail = value;
            }
            get { return this.CEmail; }
        }
        public string cCusPhone
        {
            set
            {
                this.CCusPhone = value;
            }
            get { return this.CCusPhone; }
        }
        public string cCusHand
        {
            set
            {
                this.CCusHand = value;
            }
            get { return this.CCusHand; }
        }
        public DateTime dCusCreateDatetime
        {
            set
            {
                this.DCusCreateDatetime = value;
            }
            get { return this.DCusCreateDatetime; }
        }
        /// <summary>
        /// cCusDefine1 to cCusDefine3 are three independent string slots with identical plain
        /// accessors.
        /// </summary>
        public string cCusDefine1
        {
            set
            {
                this.CCusDefine1 = value;
            }
            get { return this.CCusDefine1; }
        }
        public string cCusDefine2
        {
            set
            {
                this.CCusDefine2 = value;
            }
            get { return this.CCusDefine2; }
        }
        public string cCusDefine3
        {
            set
            {
                this.CCusDefine3 = value;
            }
            get { return this.CCusDefine3; }
        }
        public string cAddress
        {
            set
            {
                this.CAddress = value;
            }
            get { return this.CAddress; }
        }
        public string cUseDot
        {
            set
            {
                this.CUseDot = value;
            }
            get { return this.CUseDot; }
        }
        /// <summary>
        /// cIDs is a single string, not a collection, so whatever the caller puts in it is stored
        /// whole.
        /// </summary>
        public string cIDs
        {
            set
            {
                this.CIDs = value;
            }
            get { return this.CIDs; }
        }
    }
}
