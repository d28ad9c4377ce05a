/*
 * Holds a company record as twelve string properties, each reading and writing its own private
 * field with no trimming, format check or length limit; each starts null until set.
 */
namespace Model
{
    public class OwnCompanyML
    {
        private string COwnCompName;

        public string cOwnCompName
        {
            get { return COwnCompName; }
            set { COwnCompName = value; }
        }
        private string COwnCompAbbName;

        public string cOwnCompAbbName
        {
            get { return COwnCompAbbName; }
            set { COwnCompAbbName = value; }
        }
        private string CLegalPerson;

        public string cLegalPerson
        {
            get { return CLegalPerson; }
            set { CLegalPerson = value; }
        }
        /// <summary>
        /// The phone, fax and e-mail values are plain strings, so any text is accepted, including
        /// empty strings.
        /// </summary>
        private string CHeadPhone;

        public string cHeadPhone
        {
            get { return CHeadPhone; }
            set { CHeadPhone = value; }
        }
        private string CEmail;

        public string cEmail
        {
            get { return CEmail; }
            set { CEmail = value; }
        }
        private string CFax;

        public string cFax
        {
            get { return CFax; }
            set { CFax = value; }
        }
        private string CAddress;

        public string cAddress
        {
            get { return CAddress; }
            set { CAddress = value; }
        }
        /// <summary>
        /// cRoadTransOperateNum and cVenRegCode are strings as well, so leading zeros and letters
        /// are kept exactly as set.
        /// </summary>
        private string CRoadTransOperateNum;

        public string cRoadTransOperateNum
        {
            get { return CRoadTransOperateNum; }
            set { CRoadTransOperateNum = value; }
        }
        private string CVenRegCode;

        public string cVenRegCode
        {
            get { return CVenRegCode; }
            set { CVenRegCode = value; }
        }
        /// <summary>
        /// The three remark properties behave the same: nothing in the class gives any of them
        /// different rules.
        /// </summary>
        private string CRemark1;

        public string cRemark1
        {
            get { return CRemark1; }
            set { CRemark1 = value; }
        }
        private string CRemark2;

        public string cRemark2
        {
            get { return CRemark2; }
            set { CRemark2 = value; }
        }
        private string CRemark3;

        public string cRemark3
        {
            get { return CRemark3; }
            set { CRemark3 = value; }
        }

    }
}
