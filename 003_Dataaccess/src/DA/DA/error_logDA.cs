/*
 * Reads and writes error_log rows through the DbObject inherited from BaseDataAccess: create and
 * update call stored procedures, while delete, list, detail and count run SQL text that filters on
 * userName. Every method except getCounts catches exceptions and discards them without logging,
 * returning false, an empty list or an empty error_logML. The list and count methods follow the
 * same paging and filter conventions as PersonDA.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataAccess.Common;
using System.Data;
using System.Data.SqlClient;
using Model;
using Model.Common;
using System.Data.Common;
namespace Data_access
{
    public class error_logDA : BaseDataAccess
    {
        public error_logDA(string dbConnString)
            : base(dbConnString)
        {
        }
        public error_logDA()
            : base(string.Empty)
        {
        }
        public bool Createerror_log(error_logML entity)
        {
            bool Result = false;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("Adderror_log");
                // All six fields are sent with no null checks, so a null entity throws and the
                // method returns false.
                DbObject.AddInParameter(dbCommand, "@userName", DbType.String, entity.userName);
                DbObject.AddInParameter(dbCommand, "@opr_time", DbType.DateTime, entity.opr_time);
                DbObject.AddInParameter(dbCommand, "@fun_module", DbType.String, entity.fun_module);
                DbObject.AddInParameter(dbCommand, "@obj_id", DbType.String, entity.obj_id);
                DbObject.AddInParameter(dbCommand, "@erro_text", DbType.String, entity.erro_text);
                DbObject.AddInParameter(dbCommand, "@opr_ip", DbType.String, entity.opr_ip);

                // A procedure return value of 0 means success; any other value, or any exception,
                // gives false.
                Result = ExecuteReturnValue(dbCommand) == 0 ? true : false;

            }
            catch (Exception e)
            {

            }
            return Result;
        }
        public bool updateerror_log(error_logML entity)
        {
            bool Result = false;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("Updateerror_log");
                DbObject.AddInParameter(dbCommand, "@userName", DbType.String, entity.userName);
                DbObject.AddInParameter(dbCommand, "@opr_time", DbType.DateTime, entity.opr_time);
                DbObject.AddInParameter(dbCommand, "@fun_module", DbType.String, entity.fun_module);
                DbObject.AddInParameter(dbCommand, "@obj_id", DbType.String, entity.obj_id);
                DbObject.AddInParameter(dbCommand, "@erro_text", DbType.String, entity.erro_text);
                DbObject.AddInParameter(dbCommand, "@opr_ip", DbType.String, entity.opr_ip);

                // Same success rule as Createerror_log: true only for a return value of 0.
                Result = ExecuteReturnValue(dbCommand) == 0 ? true : false;

            }
            catch (Exception e)
            {
            }
            return Result;
        }
        public bool Deleteerror_log(error_logML entity)
        {
            bool Result = false;
            try
            {

                // Removes every log entry of the given userName, not a single entry.
                DbCommand dbCommand = DbObject.GetSqlStringCommand("delete from error_log where userName=@userName");
                DbObject.AddInParameter(dbCommand, "@userName", DbType.String, entity.userName);

                // The result is taken from ExecuteReturnValue compared with 0, not from a row
                // count.
                Result = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception e)
            {
            }
            return Result;
        }
        public List<error_logML> geterror_logList(error_logML entity, string swhere, PageInfo pageinfo)
        {
            List<error_logML> Result = new List<error_logML>();
            try
            {

                string fields = "*";
                string tables = "error_log";
                // Starts from 1=1 so the optional userName clause can be appended with "and"; a
                // non-empty swhere replaces the whole clause.
                string where = " WHERE 1=1 ";
                string OrderbyField="opr_time";
                if (string.IsNullOrEmpty(swhere))
                {

                    if (entity != null && !string.IsNullOrEmpty(entity.userName))
                    {
                        where += " and  userName = @userName ";
                    }
                }
                else
                {
                    where = swhere;
                }
                // Pages are numbered by opr_time ascending; with PageSize 20 and PageIndex 2 the
                // query keeps RowNumber > 20, giving rows 21 to 40.
                string sqlString = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, fields, OrderbyField, tables, where, pageinfo.PageIndex);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlString);
                // Mirrors the condition that added "@userName" to the text, so the parameter is
                // bound exactly when it is referenced.
                if (string.IsNullOrEmpty(swhere) && entity != null && !string.IsNullOrEmpty(entity.userName))
                {
                    DbObject.AddInParameter(dbCommand, "@userName", DbType.String, entity.userName);
                }
                using (IDataReader reader = DbObject.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        error_logML VEmp = new error_logML();
                        VEmp.userName = DbFieldHelper.GetString(reader, "userName");
                        VEmp.opr_time = DbFieldHelper.GetDateTime(reader, "opr_time");
                        VEmp.fun_module = DbFieldHelper.GetString(reader, "fun_module");
                        VEmp.obj_id = DbFieldHelper.GetString(reader, "obj_id");
                        VEmp.erro_text = DbFieldHelper.GetString(reader, "erro_text");
                        VEmp.opr_ip = DbFieldHelper.GetString(reader, "opr_ip");
                        Result.Add(VEmp);
                    }
                }
            }
            catch (Exception e)
            {
            }
            return Result;
        }
        public error_logML geterror_logDetail(error_logML entity)
        {
            // Returned empty, not null, when nothing matches or an exception occurs.
            error_logML Result = new error_logML();
            try
            {

                string fields = " *";
                string tables = "error_log";
                string where = " WHERE 1=1";
                // Result was just created above, so this condition holds and the userName filter
                // is always applied.
                if (Result != null)
                {
                    where += " and  userName = @userName ";
                }
                // With TOP 1 and no ORDER BY, the query does not fix which of several entries for
                // the same userName comes back.
                string sqlString = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields, tables, where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlString);
                DbObject.AddInParameter(dbCommand, "@userName", DbType.String, entity.userName);
                using (IDataReader reader = DbObject.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        Result.userName = DbFieldHelper.GetString(reader, "userName");
                        Result.opr_time = DbFieldHelper.GetDateTime(reader, "opr_time");
                        Result.fun_module = DbFieldHelper.GetString(reader, "fun_module");
                        Result.obj_id = DbFieldHelper.GetString(reader, "obj_id");
                        Result.erro_text = DbFieldHelper.GetString(reader, "erro_text");
                        Result.opr_ip = DbFieldHelper.GetString(reader, "opr_ip");
                    }
                }
            }
            catch (Exception e)
            {
            }
            return Result;
        }
        public int getCounts(string where)
        {
            int Result = 0;
            // The where text is inserted as given and must be empty or start with WHERE; errors
            // are not caught here.
            string sqlString = string.Format("select COUNT(0) as counts from error_log  {0}", @where);
            DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlString);
            Result = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));
            return Result;
        }
    }
}
