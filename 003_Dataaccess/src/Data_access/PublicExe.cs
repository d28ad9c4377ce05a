/*
 * Saves an error-log record built from the given module, object id and message, adding this host's
 * address, the local time and a fixed user name, through error_logDA on "CubeConn".
 */
using Data_access;
using Model;
using System;
using System.Net;

namespace Data_access
{
    public class PublicExe
    {
        public static void createErrorLog(String fun_module,String obj_id,String erro_text)
        {
            error_logDA error_log_DA = new error_logDA("CubeConn");
            error_logML error_log_model = new error_logML();
            error_log_model.erro_text = erro_text;
            error_log_model.fun_module = fun_module;
            error_log_model.obj_id = obj_id;
            IPHostEntry IPhost = Dns.GetHostEntry(Dns.GetHostName());
            // With two or more resolved addresses the second is used, otherwise the first; an
            // empty list throws.
            string ipaddress = IPhost.AddressList[IPhost.AddressList.Length > 1 ? 1 : 0].ToString();
            error_log_model.opr_ip = ipaddress;
            error_log_model.opr_time = DateTime.Now;
            error_log_model.userName = "DEMO";
            bool flag= error_log_DA.Createerror_log(error_log_model);
        }
    }
}
