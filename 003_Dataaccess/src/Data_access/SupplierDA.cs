/*
 * Maintains the Supplier table, keyed by cVenCode, in the same pattern as the subject-setting
 * class. Writes go through the AddSupplier and UpdateSupplier stored procedures, while delete,
 * paged list, single-row detail and count use inline SQL. The write methods send only fields that
 * carry a value, judged by a sentinel per type: a null or empty string, an iVenTaxRate of -1,
 * DateTime.MinValue, or an rType of 0 each mean not set. getSupplierList filters either from the
 * entity or from a whole WHERE clause supplied by the caller, and getCounts takes a raw clause, so
 * the caller builds paging totals. Errors are logged and turned into default results everywhere
 * except getCounts.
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
    public class SupplierDA : DataAccess.Common.BaseDataAccess
    {
        #region Constructors
        public SupplierDA(string dbConnString) : base(dbConnString) { }
        /// <summary>
        /// Passes string.Empty to the base constructor, which decides the connection used.
        /// </summary>
        public SupplierDA() : base(string.Empty) { }
        #endregion


        #region 供应商档案
        /// <summary>
        /// Unlike SubjectSettingDA, strings are skipped when empty as well as when null, so this
        /// method never sends an empty string as a value.
        /// </summary>
        public bool CreateSupplier(SupplierML entity)
        {
            bool IsSuccess = false;
            try
            {
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("AddSupplier");
                if (!string.IsNullOrEmpty(entity.cVenCode))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenCode", DbType.String, entity.cVenCode);
                }
                if (!string.IsNullOrEmpty(entity.cVenName))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenName", DbType.String, entity.cVenName);
                }
                if (!string.IsNullOrEmpty(entity.cVenAbbName))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenAbbName", DbType.String, entity.cVenAbbName);
                }
                // fRegistFund is held and sent as a string, not as a number.
                if (!string.IsNullOrEmpty(entity.fRegistFund))
                {
                    this.DbObject.AddInParameter(dbCommand, "@fRegistFund", DbType.String, entity.fRegistFund);
                }
                if (!string.IsNullOrEmpty(entity.cVenBank))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenBank", DbType.String, entity.cVenBank);
                }
                if (!string.IsNullOrEmpty(entity.cVenAccount))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenAccount", DbType.String, entity.cVenAccount);
                }
                // -1 marks an unset tax rate, so a rate of 0 is still sent.
                if (entity.iVenTaxRate != -1)
                {
                    this.DbObject.AddInParameter(dbCommand, "@iVenTaxRate", DbType.Int32, entity.iVenTaxRate);
                }
                if (!string.IsNullOrEmpty(entity.cVenBankCode))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenBankCode", DbType.String, entity.cVenBankCode);
                }
                if (!string.IsNullOrEmpty(entity.cVenPerson))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenPerson", DbType.String, entity.cVenPerson);
                }
                if (!string.IsNullOrEmpty(entity.cVenPhone))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenPhone", DbType.String, entity.cVenPhone);
                }
                if (!string.IsNullOrEmpty(entity.cVenHand))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenHand", DbType.String, entity.cVenHand);
                }
                // DateTime.MinValue is the default of an unassigned DateTime, so an entity whose
                // creation time was never set sends no @dVenCreateDatetime.
                if (entity.dVenCreateDatetime != DateTime.MinValue)
                {
                    this.DbObject.AddInParameter(dbCommand, "@dVenCreateDatetime", DbType.DateTime, entity.dVenCreateDatetime);
                }
                if (!string.IsNullOrEmpty(entity.cVenDefine1))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenDefine1", DbType.String, entity.cVenDefine1);
                }
                if (!string.IsNullOrEmpty(entity.cVenDefine2))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenDefine2", DbType.String, entity.cVenDefine2);
                }
                if (!string.IsNullOrEmpty(entity.cVenDefine3))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenDefine3", DbType.String, entity.cVenDefine3);
                }
                // rType 0 counts as unset, so 0 cannot be stored through this parameter.
                if (entity.rType != 0)
                {
                    this.DbObject.AddInParameter(dbCommand, "@rType", DbType.Int32, entity.rType);
                }
                if (!string.IsNullOrEmpty(entity.cUseDot))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cUseDot", DbType.String, entity.cUseDot);
                }
                // True only when ExecuteReturnValue yields 0. A non-zero result, or an exception
                // that is logged below, gives false.
                IsSuccess = this.ExecuteReturnValue(dbCommand) != 0 ? false : true;
            }
            catch (Exception er)
            {

                PublicExe.createErrorLog("供应商档案 ", "新增供应商档案 ", er.Message);
            }
            return IsSuccess;

        }

        /// <summary>
        /// Sends the same parameter set to UpdateSupplier under the same sentinel rules. A field at
        /// its sentinel is simply not passed, so this call cannot set a string to empty, rType to 0
        /// or the tax rate to -1.
        /// </summary>
        public bool updateSupplier(SupplierML entity)
        {
            bool IsSuccess = false;
            try
            {
                DbCommand dbCommand = this.DbObject.GetStoredProcCommand("UpdateSupplier");
                // An empty or null cVenCode is not passed either, so UpdateSupplier then receives
                // no key value.
                if (!string.IsNullOrEmpty(entity.cVenCode))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenCode", DbType.String, entity.cVenCode);
                }
                if (!string.IsNullOrEmpty(entity.cVenName))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenName", DbType.String, entity.cVenName);
                }
                if (!string.IsNullOrEmpty(entity.cVenAbbName))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenAbbName", DbType.String, entity.cVenAbbName);
                }
                if (!string.IsNullOrEmpty(entity.fRegistFund))
                {
                    this.DbObject.AddInParameter(dbCommand, "@fRegistFund", DbType.String, entity.fRegistFund);
                }
                if (!string.IsNullOrEmpty(entity.cVenBank))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenBank", DbType.String, entity.cVenBank);
                }
                if (!string.IsNullOrEmpty(entity.cVenAccount))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenAccount", DbType.String, entity.cVenAccount);
                }
                if (entity.iVenTaxRate != -1)
                {
                    this.DbObject.AddInParameter(dbCommand, "@iVenTaxRate", DbType.Int32, entity.iVenTaxRate);
                }
                if (!string.IsNullOrEmpty(entity.cVenBankCode))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenBankCode", DbType.String, entity.cVenBankCode);
                }
                if (!string.IsNullOrEmpty(entity.cVenPerson))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenPerson", DbType.String, entity.cVenPerson);
                }
                if (!string.IsNullOrEmpty(entity.cVenPhone))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenPhone", DbType.String, entity.cVenPhone);
                }
                if (!string.IsNullOrEmpty(entity.cVenHand))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenHand", DbType.String, entity.cVenHand);
                }
                if (entity.dVenCreateDatetime != DateTime.MinValue)
                {
                    this.DbObject.AddInParameter(dbCommand, "@dVenCreateDatetime", DbType.DateTime, entity.dVenCreateDatetime);
                }
                if (!string.IsNullOrEmpty(entity.cVenDefine1))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenDefine1", DbType.String, entity.cVenDefine1);
                }
                if (!string.IsNullOrEmpty(entity.cVenDefine2))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenDefine2", DbType.String, entity.cVenDefine2);
                }
                if (!string.IsNullOrEmpty(entity.cVenDefine3))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenDefine3", DbType.String, entity.cVenDefine3);
                }
                if (entity.rType != 0)
                {
                    this.DbObject.AddInParameter(dbCommand, "@rType", DbType.Int32, entity.rType);
                }
                if (!string.IsNullOrEmpty(entity.cUseDot))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cUseDot", DbType.String, entity.cUseDot);
                }
                IsSuccess = this.ExecuteReturnValue(dbCommand) != 0 ? false : true;
            }
            catch (Exception er)
            {

                PublicExe.createErrorLog("供应商档案 ", "修改供应商档案 ", er.Message);
            }
            return IsSuccess;
        }

        /// <summary>
        /// Deletes every Supplier row with the given cVenCode. Success uses the same zero test as
        /// the writes.
        /// </summary>
        public bool DeleteSupplier(SupplierML entity)
        {
            bool IsSuccess = false;
            try
            {
                string Proc_Sql = "delete from Supplier where cVenCode=@cVenCode";
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(Proc_Sql);
                this.DbObject.AddInParameter(dbCommand, "@cVenCode", DbType.String, entity.cVenCode);
                IsSuccess = this.ExecuteReturnValue(dbCommand) != 0 ? false : true;
            }
            catch (Exception er)
            {

                PublicExe.createErrorLog("供应商档案 ", "删除供应商档案 ", er.Message);
            }
            return IsSuccess;
        }

        /// <summary>
        /// Returns one page of suppliers ordered by cVenCode. If swhere is null or empty, the
        /// filter is built from entity. Otherwise swhere replaces the filter entirely and must
        /// include its own WHERE keyword, and the entity plays no part in filtering.
        /// </summary>
        public List<SupplierML> getSupplierList(SupplierML entity, string swhere, PageInfo pageinfo)
        {
            // The list exists before the try, so a failure partway through reading returns the
            // suppliers already added.
            List<SupplierML> entityList = new List<SupplierML>(); ;

            try
            {
                string colkey = "*";
                string colSource = "Supplier";                
                 string where = "";
                string orderColumn = "cVenCode";
                if (string.IsNullOrEmpty(swhere))
                {
                    where = " WHERE 1=1 ";
                    if (entity != null && !string.IsNullOrEmpty(entity.cVenCode))
                {
                    where += " and  cVenCode = @cVenCode ";
                }
                // rType is formatted straight into the SQL text, so only cVenCode needs a bound
                // parameter. With cVenCode V01 and rType 2 the clause becomes " WHERE 1=1  and
                // cVenCode = @cVenCode  and  rType = 2".
                if (entity != null && entity.rType != 0)
                {
                    where += string.Format(" and  rType = {0}", entity.rType);
                }
                }
                else
                {
                    where = swhere;
                }
               
                // Uses the same ROW_NUMBER paging as the subject-setting list: PageSize 20 with
                // PageIndex 2 keeps RowNumber 21 to 40. The clause sits inside the inner query, so
                // it filters rows before they are numbered.
                string Proc_Sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, colkey, orderColumn, colSource, where, pageinfo.PageIndex);
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(Proc_Sql);

                // Repeats both conditions that put @cVenCode into the text. When swhere is used no
                // parameter is added, so a swhere naming @cVenCode fails at execution and the
                // caller gets an empty list.
                if (string.IsNullOrEmpty(swhere) && entity != null && !string.IsNullOrEmpty(entity.cVenCode))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenCode", DbType.String, entity.cVenCode);
                }

                using (IDataReader reader = this.DbObject.ExecuteReader(dbCommand))
                {

                    while (reader.Read())
                    {
                        SupplierML result = new SupplierML();
                       
                        // Columns are read by name, so these names must match what select *
                        // returns from Supplier.
                        result.cVenCode = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenCode");
                        result.cVenName = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenName");
                        result.cVenAbbName = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenAbbName");
                        result.fRegistFund = DataAccess.Common.DbFieldHelper.GetString(reader, "fRegistFund");
                        result.cVenBank = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenBank");
                        result.cVenAccount = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenAccount");
                        result.iVenTaxRate = DataAccess.Common.DbFieldHelper.GetInt(reader, "iVenTaxRate");
                        result.cVenBankCode = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenBankCode");
                        result.cVenPerson = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenPerson");
                        result.cVenPhone = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenPhone");
                        result.cVenHand = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenHand");
                        result.dVenCreateDatetime = DataAccess.Common.DbFieldHelper.GetDateTime(reader, "dVenCreateDatetime");
                        result.cVenDefine1 = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenDefine1");
                        result.cVenDefine2 = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenDefine2");
                        result.cVenDefine3 = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenDefine3");
                        result.rType = DataAccess.Common.DbFieldHelper.GetInt(reader, "rType");
                        result.cUseDot = DataAccess.Common.DbFieldHelper.GetString(reader, "cUseDot");
                       

                        entityList.Add(result);
                    }
                }
            }
            catch (Exception er)
            {

                PublicExe.createErrorLog("供应商档案 ", "获取供应商档案分类列表 ", er.Message);
            }
            return entityList;
        }

        /// <summary>
        /// Returns the first Supplier row with the given cVenCode; when no code is given, it
        /// returns the table's first row in no set order. A missing row or a logged error yields a
        /// new SupplierML with default values, not null.
        /// </summary>
        public SupplierML getSupplierDetail(SupplierML entity)
        {
            SupplierML detail = new SupplierML();
            try
            {

                string colkey = " *";
                string colSource = "Supplier";
                string where = " WHERE 1=1";
               

                if (entity != null && !string.IsNullOrEmpty(entity.cVenCode))
                {
                    where += " and  cVenCode = @cVenCode ";
                }
               

                // TOP 1 means at most one pass of the loop below. NOLOCK lets the read proceed
                // past other transactions' locks and may return data they have not committed.
                string Proc_Sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}"
                     , colkey, colSource, where);
                DbCommand dbCommand = this.DbObject.GetSqlStringCommand(Proc_Sql);

                if (entity != null && !string.IsNullOrEmpty(entity.cVenCode))
                {
                    this.DbObject.AddInParameter(dbCommand, "@cVenCode", DbType.String, entity.cVenCode);
                }              

                using (IDataReader reader = this.DbObject.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        detail.cVenCode = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenCode");
                        detail.cVenName = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenName");
                        detail.cVenAbbName = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenAbbName");
                        detail.fRegistFund = DataAccess.Common.DbFieldHelper.GetString(reader, "fRegistFund");
                        detail.cVenBank = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenBank");
                        detail.cVenAccount = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenAccount");
                        detail.iVenTaxRate = DataAccess.Common.DbFieldHelper.GetInt(reader, "iVenTaxRate");
                        detail.cVenBankCode = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenBankCode");
                        detail.cVenPerson = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenPerson");
                        detail.cVenPhone = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenPhone");
                        detail.cVenHand = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenHand");
                        detail.dVenCreateDatetime = DataAccess.Common.DbFieldHelper.GetDateTime(reader, "dVenCreateDatetime");
                        detail.cVenDefine1 = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenDefine1");
                        detail.cVenDefine2 = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenDefine2");
                        detail.cVenDefine3 = DataAccess.Common.DbFieldHelper.GetString(reader, "cVenDefine3");
                        detail.rType = DataAccess.Common.DbFieldHelper.GetInt(reader, "rType");
                        detail.cUseDot = DataAccess.Common.DbFieldHelper.GetString(reader, "cUseDot");
                    }
                }
            }
            catch (Exception er)
            {

                PublicExe.createErrorLog("供应商档案 ", "获取供应商档案 ", er.Message);
            }
            return detail;
        }
        public int getCounts(string where)
        {
            int count = 0;
            string sql = string.Format("select COUNT(0) as counts from Supplier  {0}", where);
            DbCommand cmd = this.DbObject.GetSqlStringCommand(sql);
            count = Convert.ToInt32(this.DbObject.ExecuteScalar(cmd));
            return count;
        }
        #endregion
    }
}
