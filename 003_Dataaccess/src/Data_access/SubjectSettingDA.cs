/*
 * Reads and writes rows of the SubjectSetting table, keyed by cBusType, through the database
 * object inherited from BaseDataAccess. Inserts and updates go through the AddSubjectSetting and
 * UpdateSubjectSetting stored procedures, while deletes and reads use inline SQL. Every method
 * except getCounts catches its own exceptions, logs them with PublicExe.createErrorLog and returns
 * a default value: false, the list built so far, or an entity with default fields. Callers
 * therefore learn of a failure only through the return value. getCounts takes a ready-made WHERE
 * clause, so a caller paging through getSubjectSettingList must build a matching clause to get a
 * consistent total.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model;
using Model.Common;
using System.Data.Common;

namespace Data_access
{
    public class SubjectSettingDA : DataAccess.Common.BaseDataAccess
    {
        #region Constructors
        public SubjectSettingDA(string dbConnString) : base(dbConnString) { }
        /// <summary>
        /// Passes string.Empty to the base constructor, and BaseDataAccess decides which connection
        /// that selects.
        /// </summary>
        public SubjectSettingDA() : base(string.Empty) { }
        #endregion


        #region 费用科目设置
        /// <summary>
        /// A parameter is added only when its field is non-null. A null field is left for the
        /// stored procedure to handle, while an empty string is still sent as a value.
        /// </summary>
        public bool CreateSubjectSetting(SubjectSettingML entity)
        {
            bool IsSuccess = false;
            try
            {
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("AddSubjectSetting");
                if (entity.cBusType != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cBusType", DbType.String, entity.cBusType);
                }
                if (entity.cReadySign != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cReadySign", DbType.String, entity.cReadySign);
                }
                if (entity.cReadyDebit != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cReadyDebit", DbType.String, entity.cReadyDebit);
                }
                if (entity.cReadyCredit != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cReadyCredit", DbType.String, entity.cReadyCredit);
                }
                if (entity.cPayDebit != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cPayDebit", DbType.String, entity.cPayDebit);
                }
                if (entity.cPayCredit != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cPayCredit", DbType.String, entity.cPayCredit);
                }
                if (entity.cPaySign != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cPaySign", DbType.String, entity.cPaySign);
                }
                if (entity.cCashItem != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cCashItem", DbType.String, entity.cCashItem);
                }
                // Only a result of 0 from ExecuteReturnValue counts as success. Any other value,
                // or an exception caught below, leaves IsSuccess false.
                IsSuccess = this.ExecuteReturnValue(dbCommand) != 0 ? false : true;
            }
            catch (Exception er)
            {

                PublicExe.createErrorLog("费用科目设置 ", "新增费用科目设置 ", er.Message);
            }
            return IsSuccess;

        }

         /// <summary>
         /// Sends the same parameters under the same null rule to UpdateSubjectSetting. A null
         /// field is not passed at all, so what happens to its stored value is up to that
         /// procedure.
         /// </summary>
         public bool updateSubjectSetting(SubjectSettingML entity)
        {
            bool IsSuccess = false;
            try
            {
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("UpdateSubjectSetting");
                if (entity.cBusType != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cBusType", DbType.String, entity.cBusType);
                }
                if (entity.cReadySign != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cReadySign", DbType.String, entity.cReadySign);
                }
                if (entity.cReadyDebit != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cReadyDebit", DbType.String, entity.cReadyDebit);
                }
                if (entity.cReadyCredit != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cReadyCredit", DbType.String, entity.cReadyCredit);
                }
                if (entity.cPayDebit != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cPayDebit", DbType.String, entity.cPayDebit);
                }
                if (entity.cPayCredit != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cPayCredit", DbType.String, entity.cPayCredit);
                }
                if (entity.cPaySign != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cPaySign", DbType.String, entity.cPaySign);
                }
                if (entity.cCashItem != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cCashItem", DbType.String, entity.cCashItem);
                }
                IsSuccess = this.ExecuteReturnValue(dbCommand) != 0 ? false : true;
            }
            catch (Exception er)
            {

                PublicExe.createErrorLog("费用科目设置 ", "修改费用科目设置 ", er.Message);
            }
            return IsSuccess;
        }

         /// <summary>
         /// Deletes every row whose cBusType equals the entity's cBusType, and no other field is
         /// used. Success is judged by the same zero test as the insert.
         /// </summary>
         public bool DeleteSubjectSetting(SubjectSettingML entity)
        {
            bool IsSuccess = false;
            try
            {
                string Proc_Sql = "delete from SubjectSetting where cBusType=@cBusType";
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(Proc_Sql);
                this.DbObject.AddInParameter(dbCommand, "@cBusType", DbType.String, entity.cBusType);
                IsSuccess = this.ExecuteReturnValue(dbCommand) != 0 ? false : true;
            }
            catch (Exception er)
            {

                PublicExe.createErrorLog("费用科目设置 ", "删除费用科目设置 ", er.Message);
            }
            return IsSuccess;
        }

         /// <summary>
         /// Returns one page of rows ordered by cBusType, filtered to a single cBusType when one is
         /// given. If pageinfo is null, reading PageSize throws, the error is logged and an empty
         /// list comes back.
         /// </summary>
         public List<SubjectSettingML> getSubjectSettingList(SubjectSettingML entity, PageInfo pageinfo)
        {
            // The list exists before the try, so an error while reading still returns the rows
            // already added.
            List<SubjectSettingML> entityList = new List<SubjectSettingML>(); ;

            try
            {
                string colkey = "*";
                string colSource = "SubjectSetting";
                // The 1=1 base lets the optional filter be appended with a leading and, whether or
                // not a filter is present.
                string where = " WHERE 1=1 ";
                string orderColumn = "cBusType";
             
                if (entity != null && !string.IsNullOrEmpty(entity.cBusType))
                {
                    where += " and  cBusType = @cBusType ";
                }
                // ROW_NUMBER numbers the filtered rows by cBusType, and the outer query keeps
                // PageSize rows after skipping PageSize*(PageIndex-1) of them. With PageSize 10
                // and PageIndex 3 the condition is RowNumber > 20, giving rows 21 to 30. PageIndex
                // 1 gives RowNumber > 0, the first page.
                string Proc_Sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, colkey, orderColumn, colSource, where, pageinfo.PageIndex);
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(Proc_Sql);

                // This test must stay identical to the one that put @cBusType into the WHERE text.
                // Otherwise the SQL names a parameter the command lacks, or the command carries
                // one the SQL never uses.
                if (entity != null && !string.IsNullOrEmpty(entity.cBusType))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cBusType", DbType.String, entity.cBusType);
                }

                using (IDataReader reader = this.DbObject.ExecuteReader(dbCommand))
                {

                    while (reader.Read())
                    {
                        SubjectSettingML result = new SubjectSettingML();
                       
                            // Columns are read by name, so these names must match what select *
                            // returns from SubjectSetting.
                            result.cBusType = DataAccess.Common.DbFieldHelper.GetString(reader, "cBusType");
                            result.cReadySign = DataAccess.Common.DbFieldHelper.GetString(reader, "cReadySign");
                            result.cReadyDebit = DataAccess.Common.DbFieldHelper.GetString(reader, "cReadyDebit");
                            result.cReadyCredit = DataAccess.Common.DbFieldHelper.GetString(reader, "cReadyCredit");
                            result.cPayDebit = DataAccess.Common.DbFieldHelper.GetString(reader, "cPayDebit");
                            result.cPayCredit = DataAccess.Common.DbFieldHelper.GetString(reader, "cPayCredit");
                            result.cPaySign = DataAccess.Common.DbFieldHelper.GetString(reader, "cPaySign");
                            result.cCashItem = DataAccess.Common.DbFieldHelper.GetString(reader, "cCashItem");
                       

                        entityList.Add(result);
                    }
                }
            }
            catch (Exception er)
            {

                PublicExe.createErrorLog("费用科目设置 ", "获取费用科目设置分类列表 ", er.Message);
            }
            return entityList;
        }

         /// <summary>
         /// Returns the first row matching cBusType; when entity is null or cBusType is empty, it
         /// returns the table's first row in no set order. With no match the result is a new
         /// SubjectSettingML with default fields rather than null, so a caller must check its
         /// fields to detect absence.
         /// </summary>
         public SubjectSettingML getSubjectSettingDetail(SubjectSettingML entity)
        {
            SubjectSettingML detail = new SubjectSettingML();
            try
            {

                string colkey = " *";
                string colSource = "SubjectSetting";
                string where = " WHERE 1=1";
               

                if (entity != null && !string.IsNullOrEmpty(entity.cBusType))
                {
                    where += " and  cBusType = @cBusType ";
                }


                // TOP 1 limits the loop below to at most one pass. NOLOCK reads without waiting on
                // other transactions' locks, so changes they have not yet committed can be
                // returned.
                string Proc_Sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}"
                     , colkey, colSource, where);
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(Proc_Sql);

                if (entity != null && !string.IsNullOrEmpty(entity.cBusType))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cBusType", DbType.String, entity.cBusType);
                }

                using (IDataReader reader = this.DbObject.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        detail.cBusType = DataAccess.Common.DbFieldHelper.GetString(reader, "cBusType");
                        detail.cReadySign = DataAccess.Common.DbFieldHelper.GetString(reader, "cReadySign");
                        detail.cReadyDebit = DataAccess.Common.DbFieldHelper.GetString(reader, "cReadyDebit");
                        detail.cReadyCredit = DataAccess.Common.DbFieldHelper.GetString(reader, "cReadyCredit");
                        detail.cPayDebit = DataAccess.Common.DbFieldHelper.GetString(reader, "cPayDebit");
                        detail.cPayCredit = DataAccess.Common.DbFieldHelper.GetString(reader, "cPayCredit");
                        detail.cPaySign = DataAccess.Common.DbFieldHelper.GetString(reader, "cPaySign");
                        detail.cCashItem = DataAccess.Common.DbFieldHelper.GetString(reader, "cCashItem");
                    }
                }
            }
            catch (Exception er)
            {

                PublicExe.createErrorLog("费用科目设置 ", "获取费用科目设置 ", er.Message);
            }
            return detail;
        }
         /// <summary>
         /// where is appended unchanged after the table name, so it must carry its own WHERE
         /// keyword, or be empty to count every row. No parameters are bound, so the clause may
         /// contain only literal values. Unlike the other methods there is no try/catch here, so
         /// database errors reach the caller.
         /// </summary>
         public int getCounts(string where)
        {
            int count = 0;
            string sql = string.Format("select COUNT(0) as counts from SubjectSetting  {0}", where);
            DbCommand cmd = this.DbObject.GetSqlStringCommand(sql);
            count = Convert.ToInt32(this.DbObject.ExecuteScalar(cmd));
            return count;
        }
        #endregion
    }
}
