/*
 * Holds three strings behind public get/set properties that pass values straight to and from
 * private fields, with no checks.
 */
namespace Model
{
    public class SendMsgContentML
    {
        /// <summary>
        /// Unset fields stay null, and each property differs from its field only in the case of its
        /// first letter.
        /// </summary>
        private string CSendMsgCtCode;
        private string CSendMsgCtName;
        private string CSendMsgCtDesp;

        public string cSendMsgCtCode
        {
            get { return CSendMsgCtCode; }
            set { CSendMsgCtCode = value; }
        }

        public string cSendMsgCtName
        {
            get { return CSendMsgCtName; }
            set { CSendMsgCtName = value; }
        }

        public string cSendMsgCtDesp
        {
            get { return CSendMsgCtDesp; }
            set { CSendMsgCtDesp = value; }
        }

    }

}
