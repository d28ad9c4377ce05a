/*
 * Holds one log entry as properties over private fields with no checks; opr_time stays at
 * DateTime.MinValue unless set, and the strings stay null.
 */
using System;

namespace Model
{
    public class error_logML
    {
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
        private string Fun_module;

        public string fun_module
        {
            get { return Fun_module; }
            set { Fun_module = value; }
        }
        private string Obj_id;

        public string obj_id
        {
            get { return Obj_id; }
            set { Obj_id = value; }
        }
        /// <summary>
        /// erro_text is kept whole, with no length limit or trimming in this class.
        /// </summary>
        private string Erro_text;

        public string erro_text
        {
            get { return Erro_text; }
            set { Erro_text = value; }
        }
        /// <summary>
        /// opr_ip is a plain string, so no address format is checked.
        /// </summary>
        private string Opr_ip;

        public string opr_ip
        {
            get { return Opr_ip; }
            set { Opr_ip = value; }
        }

    }
}
