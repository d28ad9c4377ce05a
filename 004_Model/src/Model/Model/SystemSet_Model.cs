/*
 * Keeps one settings row in auto-properties: an ID, localVersion, a lastUdpate time, secretKey,
 * number1, number2 and three remarks. Nothing is validated. number1 and number2 are strings, so
 * numeric use needs parsing, and lastUdpate reads DateTime.MinValue until it is assigned.
 */
using System;

namespace Model
{
    public class SystemSet_Model
    {
        public int ID
        {
            get;
            set;
        }
        public string localVersion
        {
            get;
            set;
        }
        public DateTime lastUdpate
        {
            get;
            set;
        }
        public string secretKey
        {
            get;
            set;
        }
        public string number1
        {
            get;
            set;
        }
        public string number2
        {
            get;
            set;
        }
        public string remark
        {
            get;
            set;
        }
        public string remark1
        {
            get;
            set;
        }
        public string remark2
        {
            get;
            set;
        }
    }
}
