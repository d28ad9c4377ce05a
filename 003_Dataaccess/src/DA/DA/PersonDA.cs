/*
 * Reads and writes employee records in the Person table, each public method building one database
 * command through the DbObject inherited from BaseDataAccess. Create and update hand the entity's
 * fields to stored procedures, while the login-flag update, delete, list, detail and count methods
 * run SQL text directly. Every method except getCounts catches its own exceptions, logs them
 * through PublicExe and returns a default (false, an empty list or an empty PersonML).
 * updateEmployee calls updateBeState after a successful procedure run, and paging callers are
 * expected to pair getEmployeeList with getCounts using the same filter text.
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
    /// <summary>
    /// Holds no fields of its own; all database access goes through the DbObject and
    /// ExecuteReturnValue members supplied by BaseDataAccess.
    /// </summary>
    public class PersonDA : BaseDataAccess
    {
        public PersonDA(string dbConnString)
            : base(dbConnString)
        {
        }
        /// <summary>
        /// Passes an empty string as the connection string to the base class.
        /// </summary>
        public PersonDA()
            : base(string.Empty)
        {
        }
        /// <summary>
        /// 新增档案
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CreateEmployee(PersonML entity)
        {
            // Stays false unless the procedure runs to completion and returns 0, so any exception
            // along the way also yields false.
            bool Result = false;
            try
            {
                // Only non-null fields are added as parameters, so a field the caller left unset
                // is absent from the command rather than sent as a null value.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("AddPerson");
                // If entity itself is null, every check fails and the procedure is called with no
                // parameters at all.
                if (entity != null && entity.cPsn_Num != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsn_Num", DbType.String, entity.cPsn_Num);
                }
                if (entity != null && entity.cPsn_Name != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsn_Name", DbType.String, entity.cPsn_Name);
                }
                if (entity != null && entity.cDept_num != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDept_num", DbType.String, entity.cDept_num);
                }
                if (entity != null && entity.rSex != null)
                {
                    DbObject.AddInParameter(dbCommand, "@rSex", DbType.String, entity.rSex);
                }
                // DateTime.MinValue, the default of an unassigned DateTime, is treated as "no
                // date" and left out, as null is for the string fields.
                if (entity != null && entity.dBirthDate != System.DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCommand, "@dBirthDate", DbType.DateTime, entity.dBirthDate);
                }
				// rIDType is sent here but not by updateEmployee, so an update never passes it to
				// UpdatePerson.
				if (entity != null && entity.rIDType != null)
                {
                    DbObject.AddInParameter(dbCommand, "@rIDType", DbType.String, entity.rIDType);
                }
                if (entity != null && entity.vIDNo != null)
                {
                    DbObject.AddInParameter(dbCommand, "@vIDNo", DbType.String, entity.vIDNo);
                }
                if (entity != null && entity.dEnterDate != System.DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCommand, "@dEnterDate", DbType.DateTime, entity.dEnterDate);
                }
                if (entity != null && entity.cPsn_NameEN != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsn_NameEN", DbType.String, entity.cPsn_NameEN);
                }
                if (entity != null && entity.rEmployState != null)
                {
                    DbObject.AddInParameter(dbCommand, "@rEmployState", DbType.String, entity.rEmployState);
                }
                if (entity != null && entity.cJobCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cJobCode", DbType.String, entity.cJobCode);
                }
                if (entity != null && entity.cPsnBankCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsnBankCode", DbType.String, entity.cPsnBankCode);
                }
                if (entity != null && entity.cPsnAccount != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsnAccount", DbType.String, entity.cPsnAccount);
                }
                if (entity != null && entity.cPsnMobilePhone != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsnMobilePhone", DbType.String, entity.cPsnMobilePhone);
                }
                if (entity != null && entity.cPsnEmail != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsnEmail", DbType.String, entity.cPsnEmail);
                }
                if (entity != null && entity.cAccumulationFund != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cAccumulationFund", DbType.String, entity.cAccumulationFund);
                }
                if (entity != null && entity.cSchool != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cSchool", DbType.String, entity.cSchool);
                }
                if (entity != null && entity.cProfessional != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cProfessional", DbType.String, entity.cProfessional);
                }
                if (entity != null && entity.cWage != null)
                {
                    // The wage is the only field sent as a decimal.
                    DbObject.AddInParameter(dbCommand, "@cWage", DbType.Decimal, entity.cWage);
                }
                if (entity != null && entity.remark1 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@remark1", DbType.String, entity.remark1);
                }
                if (entity != null && entity.remark2 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@remark2", DbType.String, entity.remark2);
                }
                if (entity != null && entity.remark3 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@remark3", DbType.String, entity.remark3);
                }
                if (entity != null && entity.cPsnPostAddr != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsnPostAddr", DbType.String, entity.cPsnPostAddr);
                }
                // The flag is added only when true, so a false value is never sent on create;
                // updateEmployee, by contrast, sends it whenever the entity exists.
                if (entity != null && entity.beSystemUser)
                {
                    DbObject.AddInParameter(dbCommand, "@beSystemUser", DbType.Boolean, entity.beSystemUser);
                }
                if (entity != null && entity.psd != null)
                {
                    DbObject.AddInParameter(dbCommand, "@psd", DbType.String, entity.psd);
                }
                // A return value of 0 from the procedure means success; any other value, for
                // example 1, makes the method return false.
                Result = ExecuteReturnValue(dbCommand) == 0 ? true : false;

            }
            catch (Exception e)
            {
                // The exception is logged with a module label, an action label and the message,
                // then swallowed so the caller only sees false.
                PublicExe.createErrorLog("员工档案", "新增员工档案 ", e.Message);
            }
            return Result;
        }

        /// <summary>
        /// 修改档案
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updateEmployee(PersonML entity)
        {
            // Same contract as CreateEmployee: false on a non-zero return value or on any
            // exception.
            bool Result = false;
            try
            {
                // Parameters follow the create rules, null strings and MinValue dates omitted,
                // except that rIDType is never sent.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("UpdatePerson");
                if (entity != null && entity.cPsn_Num != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsn_Num", DbType.String, entity.cPsn_Num);
                }
                if (entity != null && entity.cPsn_Name != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsn_Name", DbType.String, entity.cPsn_Name);
                }
                if (entity != null && entity.cDept_num != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cDept_num", DbType.String, entity.cDept_num);
                }
                if (entity != null && entity.rSex != null)
                {
                    DbObject.AddInParameter(dbCommand, "@rSex", DbType.String, entity.rSex);
                }
                if (entity != null && entity.dBirthDate != System.DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCommand, "@dBirthDate", DbType.DateTime, entity.dBirthDate);
                }
               
                if (entity != null && entity.vIDNo != null)
                {
                    DbObject.AddInParameter(dbCommand, "@vIDNo", DbType.String, entity.vIDNo);
                }
                if (entity != null && entity.dEnterDate != System.DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCommand, "@dEnterDate", DbType.DateTime, entity.dEnterDate);
                }
                if (entity != null && entity.cPsn_NameEN != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsn_NameEN", DbType.String, entity.cPsn_NameEN);
                }
                if (entity != null && entity.rEmployState != null)
                {
                    DbObject.AddInParameter(dbCommand, "@rEmployState", DbType.String, entity.rEmployState);
                }
                if (entity != null && entity.cJobCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cJobCode", DbType.String, entity.cJobCode);
                }
                if (entity != null && entity.cPsnBankCode != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsnBankCode", DbType.String, entity.cPsnBankCode);
                }
                if (entity != null && entity.cPsnAccount != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsnAccount", DbType.String, entity.cPsnAccount);
                }
                if (entity != null && entity.cPsnMobilePhone != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsnMobilePhone", DbType.String, entity.cPsnMobilePhone);
                }
                if (entity != null && entity.cPsnEmail != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsnEmail", DbType.String, entity.cPsnEmail);
                }
                if (entity != null && entity.cAccumulationFund != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cAccumulationFund", DbType.String, entity.cAccumulationFund);
                }
                if (entity != null && entity.cSchool != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cSchool", DbType.String, entity.cSchool);
                }
                if (entity != null && entity.cProfessional != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cProfessional", DbType.String, entity.cProfessional);
                }
                if (entity != null && entity.cWage != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cWage", DbType.Decimal, entity.cWage);
                }
                if (entity != null && entity.remark1 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@remark1", DbType.String, entity.remark1);
                }
                if (entity != null && entity.remark2 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@remark2", DbType.String, entity.remark2);
                }
                if (entity != null && entity.remark3 != null)
                {
                    DbObject.AddInParameter(dbCommand, "@remark3", DbType.String, entity.remark3);
                }
                if (entity != null && entity.cPsnPostAddr != null)
                {
                    DbObject.AddInParameter(dbCommand, "@cPsnPostAddr", DbType.String, entity.cPsnPostAddr);
                }
                // Unlike create, the flag is sent whenever the entity is present, so false can be
                // written by an update.
                if (entity != null)
                {
                    DbObject.AddInParameter(dbCommand, "@beSystemUser", DbType.Boolean, entity.beSystemUser);
                }
                if (entity != null && entity.psd != null)
                {
                    DbObject.AddInParameter(dbCommand, "@psd", DbType.String, entity.psd);
                }
                // A procedure return value of 0 counts as success, the same rule as create.
                Result = ExecuteReturnValue(dbCommand) == 0 ? true : false;
                if (Result)
                {
                    // After a successful update the login flag is written again by direct SQL; its
                    // result is ignored, so the method's return value reflects only the stored
                    // procedure.
                    updateBeState(entity.beSystemUser, entity.cPsn_Num);
                }
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("员工档案", "修改员工档案 ", e.Message);
            }
            return Result;
        }
        /// <summary>
        /// 修改是否系统登录状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="cPsn_Num"></param>
        /// <returns></returns>
        public bool updateBeState(bool state,string cPsn_Num)
        {
            // Returns true only when at least one row was changed, so a cPsn_Num with no matching
            // row gives false.
            bool Result = false;
            try
            {

                // Writes only the beSystemUser column of the rows whose cPsn_Num matches, without
                // the stored procedure.
                DbCommand dbCommand = DbObject.GetSqlStringCommand("update Person set beSystemUser=@beSystemUser  where cPsn_Num=@cPsn_Num");
                DbObject.AddInParameter(dbCommand, "@beSystemUser", DbType.Boolean, state);
                DbObject.AddInParameter(dbCommand, "@cPsn_Num", DbType.String, cPsn_Num);
                // ExecuteNonQuery returns the affected row count, for example 1 for one matching
                // employee and 0 for none.
                Result = DbObject.ExecuteNonQuery(dbCommand) > 0 ? true : false;
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, leaving the result false.
                PublicExe.createErrorLog("员工档案", "删除员工档案 ", e.Message);
            }
            return Result;
        }
        /// <summary>
        /// Deletes every Person row with the entity's cPsn_Num and returns true when at least one
        /// row was removed; a null entity ends in the catch block and returns false.
        /// </summary>
        public bool DeleteEmployee(PersonML entity)
        {
            bool Result = false;
            try
            {

                DbCommand dbCommand = DbObject.GetSqlStringCommand("delete from Person where cPsn_Num=@cPsn_Num");
                DbObject.AddInParameter(dbCommand, "@cPsn_Num", DbType.String, entity.cPsn_Num);
                Result = DbObject.ExecuteNonQuery(dbCommand) > 0 ? true : false;
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("员工档案", "删除员工档案 ", e.Message);
            }
            return Result;
        }
        /// <summary>
        /// 获取员工档案列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="swhere"></param>
        /// <param name="pageinfo"></param>
        /// <returns></returns>
        public List<PersonML> getEmployeeList(PersonML entity, string swhere, PageInfo pageinfo)
        {
            // Returned empty, never null, when no rows match or when any step throws.
            List<PersonML> Result = new List<PersonML>();
            try
            {

                string fields = "*";
                string tables = "Person";
                string where = "";
                // With no caller filter, the where text starts from 1=1 so that optional "and"
                // clauses can be appended; a non-empty swhere replaces the whole clause, including
                // its WHERE keyword, and no parameter is bound for it.
                if (string.IsNullOrEmpty(swhere))
                {
                    where = "  where 1=1  ";
                    if (entity != null && !string.IsNullOrEmpty(entity.cDept_num))
                    {
                        where += "  and cDept_num=@cDept_num";
                    }
                }
                else
                {
                    where = swhere;
                }
                // ROW_NUMBER numbers the filtered rows by cPsn_Num and the outer query keeps
                // PageSize rows after the skipped pages; with PageSize 10 and PageIndex 3 it keeps
                // RowNumber > 10*(3-1) = 20, giving rows 21 to 30, and PageIndex 1 gives rows 1 to
                // 10. A null pageinfo throws here and yields an empty list.
                string sqlString = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY cPsn_Num) AS RowNumber,* FROM {2}  {3}) A WHERE RowNumber > {0}*({4}-1) ORDER BY RowNumber", pageinfo.PageSize, fields, tables, where, pageinfo.PageIndex);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlString);
                // This condition must match the one that added "@cDept_num" to the text, otherwise
                // the command names a parameter it does not bind or binds one it does not use.
                if (string.IsNullOrEmpty(swhere) && entity != null && !string.IsNullOrEmpty(entity.cDept_num))
                {
                    DbObject.AddInParameter(dbCommand, "@cDept_num", DbType.String, entity.cDept_num);
                }
                // The reader is disposed by the using block even if mapping a row throws.
                using (IDataReader reader = DbObject.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        // A new object per row; rIDType is not read back, so it stays at its
                        // default in the listed entities.
                        PersonML VEmp = new PersonML();
                        VEmp.cPsn_Num = DbFieldHelper.GetString(reader, "cPsn_Num");
                        VEmp.cPsn_Name = DbFieldHelper.GetString(reader, "cPsn_Name");
                        VEmp.cDept_num = DbFieldHelper.GetString(reader, "cDept_num");
                        VEmp.rSex = DbFieldHelper.GetString(reader, "rSex");
                        VEmp.dBirthDate = DbFieldHelper.GetDateTime(reader, "dBirthDate");
                        VEmp.vIDNo = DbFieldHelper.GetString(reader, "vIDNo");
                        VEmp.dEnterDate = DbFieldHelper.GetDateTime(reader, "dEnterDate");
                        VEmp.cPsn_NameEN = DbFieldHelper.GetString(reader, "cPsn_NameEN");
                        VEmp.rEmployState = DbFieldHelper.GetString(reader, "rEmployState");
                        VEmp.cJobCode = DbFieldHelper.GetString(reader, "cJobCode");
                        VEmp.cPsnBankCode = DbFieldHelper.GetString(reader, "cPsnBankCode");
                        VEmp.cPsnAccount = DbFieldHelper.GetString(reader, "cPsnAccount");
                        VEmp.cPsnMobilePhone = DbFieldHelper.GetString(reader, "cPsnMobilePhone");
                        VEmp.cPsnEmail = DbFieldHelper.GetString(reader, "cPsnEmail");
                        VEmp.cAccumulationFund = DbFieldHelper.GetString(reader, "cAccumulationFund");
                        VEmp.cSchool = DbFieldHelper.GetString(reader, "cSchool");
                        VEmp.cProfessional = DbFieldHelper.GetString(reader, "cProfessional");
                        VEmp.cWage = DbFieldHelper.GetDecimal(reader, "cWage");
                        VEmp.remark1 = DbFieldHelper.GetString(reader, "remark1");
                        VEmp.remark2 = DbFieldHelper.GetString(reader, "remark2");
                        VEmp.remark3 = DbFieldHelper.GetString(reader, "remark3");
                        VEmp.cPsnPostAddr = DbFieldHelper.GetString(reader, "cPsnPostAddr");
                        // beSystemUser and psd are read only here; the detail methods leave them
                        // at their defaults.
                        VEmp.beSystemUser = DbFieldHelper.GetBoolean(reader, "beSystemUser");
                        VEmp.psd = DbFieldHelper.GetString(reader, "psd");
                        Result.Add(VEmp);
                    }
                }
            }
            catch (Exception e)
            {
                // On failure the rows mapped so far are discarded and an empty list is returned,
                // since Result is created before the try.
                PublicExe.createErrorLog("员工档案", "获取员工档案分类列表 ", e.Message);
            }
            return Result;
        }
        /// <summary>
        /// 获取一条数据 不带 where 条件
        /// </summary>
        /// <param name="cPsn_Num"></param>
        /// <returns></returns>
        public PersonML getEmployeeDetailEasy(string cPsn_Num)
        {
            // Returned even when no row matches, so callers get an empty PersonML rather than null
            // and must check a field such as cPsn_Num to tell.
            PersonML Result = new PersonML();
            try
            {
                string sqlString = "select * from Person  where cPsn_Num=@cPsn_Num";
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlString);
                // A null number is sent as an empty string so the parameter always has a value.
                DbObject.AddInParameter(dbCommand, "@cPsn_Num", DbType.String, cPsn_Num ?? string.Empty);
                using (IDataReader reader = DbObject.ExecuteReader(dbCommand))
                {
                    // Each row overwrites the same object, so if several rows shared the number
                    // the last one read would win.
                    while (reader.Read())
                    {
                        Result.cPsn_Num = DbFieldHelper.GetString(reader, "cPsn_Num");
                        Result.cPsn_Name = DbFieldHelper.GetString(reader, "cPsn_Name");
                        Result.cDept_num = DbFieldHelper.GetString(reader, "cDept_num");
                        Result.rSex = DbFieldHelper.GetString(reader, "rSex");
                        Result.dBirthDate = DbFieldHelper.GetDateTime(reader, "dBirthDate");
                        Result.vIDNo = DbFieldHelper.GetString(reader, "vIDNo");
                        Result.dEnterDate = DbFieldHelper.GetDateTime(reader, "dEnterDate");
                        Result.cPsn_NameEN = DbFieldHelper.GetString(reader, "cPsn_NameEN");
                        Result.rEmployState = DbFieldHelper.GetString(reader, "rEmployState");
                        Result.cJobCode = DbFieldHelper.GetString(reader, "cJobCode");
                        Result.cPsnBankCode = DbFieldHelper.GetString(reader, "cPsnBankCode");
                        Result.cPsnAccount = DbFieldHelper.GetString(reader, "cPsnAccount");
                        Result.cPsnMobilePhone = DbFieldHelper.GetString(reader, "cPsnMobilePhone");
                        Result.cPsnEmail = DbFieldHelper.GetString(reader, "cPsnEmail");
                        Result.cAccumulationFund = DbFieldHelper.GetString(reader, "cAccumulationFund");
                        Result.cSchool = DbFieldHelper.GetString(reader, "cSchool");
                        Result.cProfessional = DbFieldHelper.GetString(reader, "cProfessional");
                        Result.cWage = DbFieldHelper.GetDecimal(reader, "cWage");
                        Result.remark1 = DbFieldHelper.GetString(reader, "remark1");
                        Result.remark2 = DbFieldHelper.GetString(reader, "remark2");
                        Result.remark3 = DbFieldHelper.GetString(reader, "remark3");
                        Result.cPsnPostAddr = DbFieldHelper.GetString(reader, "cPsnPostAddr");
                    }
                }
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("员工档案", "获取员工档案 ", e.Message);
            }
            return Result;
        }
        /// <summary>
        /// 获取一条数据
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public PersonML getEmployeeDetail(PersonML entity, string swhere = "")
        {
            // Like getEmployeeDetailEasy, returns an empty PersonML rather than null when nothing
            // matches or an exception occurs.
            PersonML Result = new PersonML();
            try
            {
                string fields = " *";
                string tables = "Person";
                // The default filter selects by cPsn_Num; a non-empty swhere replaces the whole
                // clause, so it must include its own WHERE keyword.
                string where = " WHERE 1=1";
                if (string.IsNullOrEmpty(swhere))
                {
                    where += " and  cPsn_Num = @cPsn_Num ";
                }
                else
                {
                    where = swhere;
                }
                // TOP 1 limits the result to one row, and the NOLOCK table hint reads without
                // waiting for locks held by other transactions.
                string sqlString = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields, tables, where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlString);
                if (string.IsNullOrEmpty(swhere))
                {
                    // Bound only when the default filter is used, matching the text built above; a
                    // null entity throws here and leaves the result empty.
                    DbObject.AddInParameter(dbCommand, "@cPsn_Num", DbType.String, entity.cPsn_Num ?? string.Empty);
                }
                using (IDataReader reader = DbObject.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        Result.cPsn_Num = DbFieldHelper.GetString(reader, "cPsn_Num");
                        Result.cPsn_Name = DbFieldHelper.GetString(reader, "cPsn_Name");
                        Result.cDept_num = DbFieldHelper.GetString(reader, "cDept_num");
                        Result.rSex = DbFieldHelper.GetString(reader, "rSex");
                        Result.dBirthDate = DbFieldHelper.GetDateTime(reader, "dBirthDate");
                        Result.vIDNo = DbFieldHelper.GetString(reader, "vIDNo");
                        Result.dEnterDate = DbFieldHelper.GetDateTime(reader, "dEnterDate");
                        Result.cPsn_NameEN = DbFieldHelper.GetString(reader, "cPsn_NameEN");
                        Result.rEmployState = DbFieldHelper.GetString(reader, "rEmployState");
                        Result.cJobCode = DbFieldHelper.GetString(reader, "cJobCode");
                        Result.cPsnBankCode = DbFieldHelper.GetString(reader, "cPsnBankCode");
                        Result.cPsnAccount = DbFieldHelper.GetString(reader, "cPsnAccount");
                        Result.cPsnMobilePhone = DbFieldHelper.GetString(reader, "cPsnMobilePhone");
                        Result.cPsnEmail = DbFieldHelper.GetString(reader, "cPsnEmail");
                        Result.cAccumulationFund = DbFieldHelper.GetString(reader, "cAccumulationFund");
                        Result.cSchool = DbFieldHelper.GetString(reader, "cSchool");
                        Result.cProfessional = DbFieldHelper.GetString(reader, "cProfessional");
                        Result.cWage = DbFieldHelper.GetDecimal(reader, "cWage");
                        Result.remark1 = DbFieldHelper.GetString(reader, "remark1");
                        Result.remark2 = DbFieldHelper.GetString(reader, "remark2");
                        Result.remark3 = DbFieldHelper.GetString(reader, "remark3");
                        Result.cPsnPostAddr = DbFieldHelper.GetString(reader, "cPsnPostAddr");
                    }
                }
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("员工档案", "获取员工档案 ", e.Message);
            }
            return Result;
        }
        /// <summary>
        /// 获取列表记录数
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string where)
        {
            // Unlike the other methods there is no try/catch, so database errors reach the caller.
            int Result = 0;
            // The where text is inserted as given, so it must be empty or begin with WHERE, the
            // same form getEmployeeList accepts in swhere.
            string sqlString = string.Format("select COUNT(0) as counts from Person  {0}", @where);
            DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlString);
            Result = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));
            return Result;
        }
    }
}
