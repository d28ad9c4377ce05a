/*
 * Carries one tracking entry as auto-properties: an ID, an int Type, a DealTime, action, note and
 * remark strings, a WaybillNO, and an int Iindex.
 */
using System;

namespace Model
{
    public class TrackingRecord_Model
    {
        public int ID
        {
            get;
            set;
        }
        public int Type
        {
            get;
            set;
        }
        public DateTime DealTime
        {
            get;
            set;
        }
        public string DealAction
        {
            get;
            set;
        }
        public string DealNote
        {
            get;
            set;
        }
        public string Remark
        {
            get;
            set;
        }
        public string WaybillNO
        {
            get;
            set;
        }
        /// <summary>
        /// Iindex is a plain int with no ordering rule here, and several entries can share the same
        /// WaybillNO and Iindex.
        /// </summary>
        public int Iindex
        {
            get;
            set;
        }
    }
}
