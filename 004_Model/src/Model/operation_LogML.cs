/*
 * Holds one log entry as properties over private fields. It repeats error_logML's userName,
 * opr_time, opr_ip and fun_module with the same types, and adds id, opr_button, result, action,
 * dot and waybill. Neither class derives from the other.
 */
using System;

namespace Model
{
    public class operation_LogML
    {
        /// <summary>
        /// id starts at zero, and nothing here assigns or checks it.
        /// </summary>
        private int Id;

        public int id
        {
            get { return Id; }
            set { Id = value; }
        }
        private string UserName;

        public string userName
        {
            get { return UserName; }
            set { UserName = value; }
        }
        private DateTime Opr_time;

        public DateTime opr_time
        {
            get { return Opr_time; }
            set { Opr_time = value; }
        }
        private string Opr_ip;

        public string opr_ip
        {
            get { return Opr_ip; }
            set { Opr_ip = value; }
        }
        private string Fun_module;

        public string fun_module
        {
            get { return Fun_module; }
            set { Fun_module = value; }
        }
        private string Opr_button;

        public string opr_button
        {
            get { return Opr_button; }
            set { Opr_button = value; }
        }
        private string Result;

        public string result
        {
            get { return Result; }
            set { Result = value; }
        }
        private string Action;

        public string action
        {
            get { return Action; }
            set { Action = value; }
        }
        /// <summary>
        /// dot is an int here, while PrintOrderML keeps its dot members, such as cCurrentDot, as
        /// strings.
        /// </summary>
        private int Dot;

        public int dot
        {
            get { return Dot; }
            set { Dot = value; }
        }
        private string Waybill;

        public string waybill
        {
            get { return Waybill; }
            set { Waybill = value; }
        }

    }
}
