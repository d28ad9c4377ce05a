/*
 * Maps rows of the CostSA table to and from CostSAML objects through the Enterprise Library
 * Database object held by BaseDataAccess. Inserts and updates go through the AddCostSA and
 * UpdateCostSA stored procedures. Deletes, paged lists, the distinct list, the single-row lookup
 * and the count are built as SQL text. Every write method returns true only when
 * ExecuteReturnValue gives back 0. All methods except getCounts catch exceptions and log them with
 * PublicExe.createErrorLog under the same module name, then return their default result (false, an
 * empty or partly filled list, or a blank entity) instead of throwing.
 */
using DataAccess.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Model.Common;
namespace Data_access
{
    /// <summary>
    /// Data access for amortization and accrual records. DbObject and ExecuteReturnValue come from
    /// BaseDataAccess, and the class keeps no state of its own beyond what the base constructor
    /// sets up.
    /// </summary>
    public class CostSADA : BaseDataAccess
    {
        /// <summary>
        /// Passes the caller's connection string straight to the base class.
        /// </summary>
        public CostSADA(string dbConnString) : base(dbConnString) { }
        /// <summary>
        /// Hands string.Empty to the base constructor; which connection that leads to is decided by
        /// BaseDataAccess.
        /// </summary>
        public CostSADA() : base(string.Empty) { }
        /// <summary>
        /// 新增费用摊销和预提
        /// </summary>
        /// <param name="entity">费用摊销和预提实体</param>
        /// <returns></returns>
        public bool CreateCostSA(CostSAML entity)
        {
            // Starts false so that any exception before the execute line leaves the method
            // reporting failure.
            bool result = false;

            try
            {
                // Parameters are added by name, so the order of the AddInParameter calls below
                // does not have to match the procedure's parameter list.
                DbCommand dbCmd = this.DbObject.GetStoredProcCommand("AddCostSA");
                
                 
                // A null string field is left off the command entirely rather than sent as DBNull,
                // so AddCostSA receives only the text fields the caller filled in.
                if(entity.cSACode!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cSACode", DbType.String, entity.cSACode);
                } 
                
                if(entity.csign!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@csign", DbType.String, entity.csign);
                } 
                
                if(entity.cdigest!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cdigest", DbType.String, entity.cdigest);
                } 
                
                if(entity.cVouch!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cVouch", DbType.String, entity.cVouch);
                } 
                
                if(entity.cSACcode!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cSACcode", DbType.String, entity.cSACcode);
                } 
                
                if(entity.cSAAux!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cSAAux", DbType.String, entity.cSAAux);
                } 
                
                // The numeric fields mAll, iNum, mm, iHadNum, bEnd, rType and mIn are always sent,
                // so an entity that never set them inserts 0 for each.
                this.DbObject.AddInParameter(dbCmd, "@mAll", DbType.Decimal, entity.mAll);

                this.DbObject.AddInParameter(dbCmd, "@iNum", DbType.Int32, entity.iNum);

                this.DbObject.AddInParameter(dbCmd, "@mm", DbType.Decimal, entity.mm);

                
                if(entity.cBill!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cBill", DbType.String, entity.cBill);
                } 
                
                if(entity.cInCcode!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cInCcode", DbType.String, entity.cInCcode);
                } 
                
                if(entity.cInAux!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cInAux", DbType.String, entity.cInAux);
                } 
                
                this.DbObject.AddInParameter(dbCmd, "@iHadNum", DbType.Int32, entity.iHadNum);

                this.DbObject.AddInParameter(dbCmd, "@bEnd", DbType.Int32, entity.bEnd);

                this.DbObject.AddInParameter(dbCmd, "@rType", DbType.Int32, entity.rType);

                
                if(entity.cSADirection!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cSADirection", DbType.String, entity.cSADirection);
                } 
                
                if(entity.chCode!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@chCode", DbType.String, entity.chCode);
                } 
                
                this.DbObject.AddInParameter(dbCmd, "@mIn", DbType.Decimal, entity.mIn);

                // Success means the call returned 0; any nonzero value, for example 1, makes the
                // method return false.
                result = this.ExecuteReturnValue(dbCmd)!=0?false:true;
            }
            catch (Exception e)
            {
                // The exception message is logged and the exception is swallowed, so the caller
                // only sees false.
                PublicExe.createErrorLog("费用摊销和预提", "新增费用摊销和预提", e.Message);
            }
            return result;
        }
        
        /// <summary>
        /// 修改费用摊销和预提
        /// </summary>
        /// <param name="entity">费用摊销和预提实体</param>
        /// <returns></returns>
        public bool updateCostSA(CostSAML entity)
        {
            bool result = false;

            try
            {
                // Uses the same parameter set as CreateCostSA, but here zero numeric values are
                // also left out.
                DbCommand dbCmd = this.DbObject.GetStoredProcCommand("UpdateCostSA");
                
                
                if(entity.cSACode!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cSACode", DbType.String, entity.cSACode);
                } 
                
                if(entity.csign!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@csign", DbType.String, entity.csign);
                } 
                
                if(entity.cdigest!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cdigest", DbType.String, entity.cdigest);
                } 
                
                if(entity.cVouch!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cVouch", DbType.String, entity.cVouch);
                } 
                
                if(entity.cSACcode!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cSACcode", DbType.String, entity.cSACcode);
                } 
                
                if(entity.cSAAux!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cSAAux", DbType.String, entity.cSAAux);
                } 
                
                // Unlike the insert, 0 counts as not supplied: with mAll = 0M the @mAll parameter
                // is never added, so this method cannot pass an explicit zero for any numeric
                // field.
                if (entity.mAll != 0M)
                {
                    this.DbObject.AddInParameter(dbCmd, "@mAll", DbType.Decimal, entity.mAll);
                }

                if (entity.iNum != 0)
                {
                    this.DbObject.AddInParameter(dbCmd, "@iNum", DbType.Int32, entity.iNum);
                }

                if (entity.mm != 0M)
                {
                    this.DbObject.AddInParameter(dbCmd, "@mm", DbType.Decimal, entity.mm);
                }

                if(entity.cBill!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cBill", DbType.String, entity.cBill);
                } 
                
                if(entity.cInCcode!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cInCcode", DbType.String, entity.cInCcode);
                } 
                
                if(entity.cInAux!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cInAux", DbType.String, entity.cInAux);
                } 
                
                // iHadNum, bEnd and rType follow the same rule: only nonzero values reach
                // UpdateCostSA.
                if(entity.iHadNum!=0)
                {
                    this.DbObject.AddInParameter(dbCmd, "@iHadNum", DbType.Int32, entity.iHadNum);
                } 
                
                if(entity.bEnd!=0)
                {
                    this.DbObject.AddInParameter(dbCmd, "@bEnd", DbType.Int32, entity.bEnd);
                } 
                
                if(entity.rType!=0)
                { 
                     this.DbObject.AddInParameter(dbCmd, "@rType", DbType.Int32, entity.rType);
                } 

                if(entity.cSADirection!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cSADirection", DbType.String, entity.cSADirection);
                } 
                
                if(entity.chCode!=null)
                {
                    this.DbObject.AddInParameter(dbCmd, "@chCode", DbType.String, entity.chCode);
                } 
                
                if (entity.mIn != 0M)
                {
                    this.DbObject.AddInParameter(dbCmd, "@mIn", DbType.Decimal, entity.mIn);
                }

                // Same convention as the insert: 0 from ExecuteReturnValue means success.
                result = this.ExecuteReturnValue(dbCmd) != 0 ? false : true;
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("费用摊销和预提", "修改费用摊销和预提", e.Message);
            }
            return result;
        }
        
        /// <summary>
        /// 删除费用摊销和预提
        /// </summary>
        /// <param name="entity">费用摊销和预提实体</param>
        /// <returns></returns>
        public bool DeleteCostSA(CostSAML entity)
        {
            bool result = false;

            try
            {
                // Deletes by chCode alone, so every CostSA row sharing that chCode is removed in
                // one statement, and all other entity fields are ignored.
                DbCommand dbCmd = this.DbObject.GetSqlStringCommand(
                    "delete from CostSA where chCode=@chCode  ");
                this.DbObject.AddInParameter(dbCmd, "@chCode", DbType.String, entity.chCode);

                // The result is read with the same zero-means-success rule as the stored procedure
                // calls.
                result = this.ExecuteReturnValue(dbCmd) != 0 ? false : true;
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("费用摊销和预提", "删除费用摊销和预提", e.Message);
            }
            return result;
        }

        /// <summary>
        /// 获取费用摊销和预提分类列表
        /// </summary>
        /// <param name="entity">费用摊销和预提实体</param>
        /// <returns></returns>
        public List<CostSAML> getCostSAList(CostSAML entity, string swhere, PageInfo pageinfo)
        {
            // The list is created before the try, so the method returns an empty list rather than
            // null when the query fails.
            List<CostSAML> rslist = new List<CostSAML>();
            try
            {

                // Selects every column of the paged subquery, which also includes the computed
                // RowNumber column.
                string filed = "*";
                string tablename = "CostSA";
                string strwhere = "";
                // Column used for the ROW_NUMBER ordering; page boundaries follow the sort order
                // of cSACode values.
                string indexkey = "cSACode";
                bool useCodeParam = false;
                // A non-empty swhere replaces the filter built from entity completely. It must
                // therefore begin with WHERE itself, and entity.cSACode, rType and bEnd are then
                // ignored.
                if (string.IsNullOrEmpty(swhere))
                {
                    // 1=1 lets each optional condition below be appended with a leading "and"
                    // whether or not earlier ones were added.
                    strwhere = " WHERE 1=1 ";
                    if (entity != null && !string.IsNullOrEmpty(entity.cSACode))
                    {
                        // cSACode goes in as a named parameter, and useCodeParam records that so
                        // the parameter is bound only when the text refers to it.
                        strwhere += " and  cSACode = @cSACode ";
                        useCodeParam = true;
                    }
                    if (entity != null && entity.rType != 0)
                    {
                        // rType and bEnd are written into the text as quoted literals; for
                        // example, rType 2 gives " and rType = '2' ". A value of 0 adds no
                        // condition.
                        strwhere += $" and  rType = '{entity.rType}' ";
                    }
                    if (entity != null && entity.bEnd != 0)
                    {
                        strwhere += $" and  bEnd = '{entity.bEnd}' ";
                    }
                }
                else
                {
                    strwhere = swhere;
                }

                // Numbers the filtered rows by cSACode, then keeps those past the previous pages.
                // With PageSize 20 and PageIndex 3 the filter is RowNumber > 20*(3-1) = 40 with
                // TOP 20, which gives rows 41 to 60. PageIndex is 1-based: PageIndex 1 gives
                // RowNumber > 0, the first page. A null pageinfo throws inside the try and yields
                // an empty list.
                string sql = $"SELECT TOP  {pageinfo.PageSize} {filed} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {indexkey}) AS RowNumber,* FROM {tablename}  {strwhere}) A WHERE RowNumber > {pageinfo.PageSize}*({pageinfo.PageIndex}-1) ORDER BY RowNumber";
                DbCommand dbCmd = this.DbObject.GetSqlStringCommand(sql);
                if (useCodeParam)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cSACode", DbType.String, entity.cSACode);
                }

                using (IDataReader reader = this.DbObject.ExecuteReader(dbCmd))
                {
                    while (reader.Read())
                    {
                        // A fresh model is created per row; rType is not read back, so it keeps
                        // its default in every returned entity.
                        CostSAML model = new CostSAML();




                        model.cSACode = DbFieldHelper.GetString(reader, "cSACode");

                        model.csign = DbFieldHelper.GetString(reader, "csign");

                        model.cdigest = DbFieldHelper.GetString(reader, "cdigest");

                        model.cVouch = DbFieldHelper.GetString(reader, "cVouch");

                        model.cSACcode = DbFieldHelper.GetString(reader, "cSACcode");

                        model.cSAAux = DbFieldHelper.GetString(reader, "cSAAux");

                        model.mAll = DbFieldHelper.GetDecimal(reader, "mAll");

                        model.iNum = DbFieldHelper.GetInt(reader, "iNum");

                        model.mm = DbFieldHelper.GetDecimal(reader, "mm");

                        model.cBill = DbFieldHelper.GetString(reader, "cBill");

                        model.cInCcode = DbFieldHelper.GetString(reader, "cInCcode");

                        model.cInAux = DbFieldHelper.GetString(reader, "cInAux");

                        model.iHadNum = DbFieldHelper.GetInt(reader, "iHadNum");

                        model.bEnd = DbFieldHelper.GetInt(reader, "bEnd");
                        
                        model.mIn = DbFieldHelper.GetDecimal(reader, "mIn");

                        model.chCode = DbFieldHelper.GetString(reader, "chCode");

                        model.cSADirection = DbFieldHelper.GetString(reader, "cSADirection");
                        
                        rslist.Add(model);
                    }
                }
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("费用摊销和预提", "获取费用摊销和预提分类列表", e.Message);
            }
                
            
            return rslist;
        }

        /// <summary>
        /// 获取唯一费用摊销和预提分类列表
        /// </summary>
        /// <param name="entity">费用摊销和预提实体</param>
        /// <returns></returns>
        public List<CostSAML> getDistinctCostSAList(CostSAML entity, string swhere, PageInfo pageinfo)
        {
            // Created before the try so failures still return an empty list.
            List<CostSAML> rslist = new List<CostSAML>();
            try
            {

                // The same column list is used twice. Inside SELECT distinct, rows equal in all
                // ten columns collapse to one. In the outer SELECT, it limits the reader to these
                // columns.
                string filed = " cSACode,csign,cdigest,cVouch,cSACcode,cSAAux,iHadNum,mm,cBill,cSADirection ";
                string tablename = "CostSA";
                string strwhere = "";
                string indexkey = "cSACode";
                bool useCodeParam = false;
                // Filter construction matches getCostSAList. The conditions apply to the raw table
                // inside the distinct subquery, so rType and bEnd can filter even though they are
                // not selected.
                if (string.IsNullOrEmpty(swhere))
                {
                    strwhere = " WHERE 1=1 ";
                    if (entity != null && !string.IsNullOrEmpty(entity.cSACode))
                    {
                        strwhere += " and  cSACode = @cSACode ";
                        useCodeParam = true;
                    }
                    if (entity != null && entity.rType != 0)
                    {
                        strwhere += $" and  rType = '{entity.rType}' ";
                    }
                    if (entity != null && entity.bEnd != 0)
                    {
                        strwhere += $" and  bEnd = '{entity.bEnd}' ";
                    }
                }
                else
                {
                    strwhere = swhere;
                }

                // Distinct rows are computed first, then numbered by cSACode and paged exactly as
                // in getCostSAList. mAll, iNum, cInCcode, cInAux, bEnd, mIn, chCode and rType are
                // not part of the result.
                string sql = $"SELECT TOP  {pageinfo.PageSize} {filed} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {indexkey}) AS RowNumber,* FROM (SELECT distinct {filed} FROM {tablename}  {strwhere}) D) A WHERE RowNumber > {pageinfo.PageSize}*({pageinfo.PageIndex}-1) ORDER BY RowNumber";
                DbCommand dbCmd = this.DbObject.GetSqlStringCommand(sql);
                if (useCodeParam)
                {
                    this.DbObject.AddInParameter(dbCmd, "@cSACode", DbType.String, entity.cSACode);
                }

                using (IDataReader reader = this.DbObject.ExecuteReader(dbCmd))
                {
                    while (reader.Read())
                    {
                        // Only the ten selected columns are mapped; the other properties keep
                        // their defaults.
                        CostSAML model = new CostSAML();




                        model.cSACode = DbFieldHelper.GetString(reader, "cSACode");

                        model.csign = DbFieldHelper.GetString(reader, "csign");

                        model.cdigest = DbFieldHelper.GetString(reader, "cdigest");

                        model.cVouch = DbFieldHelper.GetString(reader, "cVouch");

                        model.cSACcode = DbFieldHelper.GetString(reader, "cSACcode");

                        model.cSAAux = DbFieldHelper.GetString(reader, "cSAAux");

                        model.iHadNum = DbFieldHelper.GetInt(reader, "iHadNum");

                        model.mm = DbFieldHelper.GetDecimal(reader, "mm");

                        model.cBill = DbFieldHelper.GetString(reader, "cBill");

                        model.cSADirection = DbFieldHelper.GetString(reader, "cSADirection");

                        rslist.Add(model);
                    }
                }
            }
            catch (Exception e)
            {
                PublicExe.createErrorLog("费用摊销和预提", "获取唯一费用摊销和预提分类列表", e.Message);
            }


            return rslist;
        }
        /// <summary>
        /// 获取费用摊销和预提
        /// </summary>
        /// <param name="entity">费用摊销和预提实体</param>
        /// <returns></returns>
        public CostSAML getCostSADetail(CostSAML entity)
        {
            // Returned as is when no row matches, so a caller gets an empty entity rather than
            // null and has to inspect its fields, such as cSACode, to detect a miss.
            CostSAML model = new CostSAML();
            try
            {

                string filed = " *";
                string tablename = "CostSA";
                // Unlike the list methods, there is no swhere and no bEnd filter. With a null
                // entity, or an empty cSACode and rType 0, the query has no conditions and returns
                // whichever row comes first.
                string strwhere = " WHERE 1=1";
                if (entity != null && !string.IsNullOrEmpty(entity.cSACode))
                {
                    strwhere += " and  cSACode = @cSACode ";
                }
                if (entity != null && entity.rType != 0)
                {
                    strwhere += $" and  rType = '{entity.rType}' ";
                }

                // TOP 1 without ORDER BY means that when several rows match, which one is returned
                // is not fixed. WITH (NOLOCK) reads without shared locks, so uncommitted data can
                // be returned.
                string sql = $"SELECT TOP 1 {filed} FROM {tablename} WITH (NOLOCK) {strwhere}";
                DbCommand dbCmd = this.DbObject.GetSqlStringCommand(sql);
                // Repeats the cSACode test from above so the parameter is added exactly when the
                // text contains @cSACode.
                if (entity != null && !string.IsNullOrEmpty(entity.cSACode))
                {
                    this.DbObject.AddInParameter(dbCmd, "@cSACode", DbType.String, entity.cSACode);
                }
                using (IDataReader reader = this.DbObject.ExecuteReader(dbCmd))
                {
                    // With TOP 1 the loop body runs at most once, and it fills the model created
                    // before the try; rType is not mapped back.
                    while (reader.Read())
                    {
                        
                        model.cSACode = DbFieldHelper.GetString(reader, "cSACode");

                        model.csign = DbFieldHelper.GetString(reader, "csign");

                        model.cdigest = DbFieldHelper.GetString(reader, "cdigest");

                        model.cVouch = DbFieldHelper.GetString(reader, "cVouch");

                        model.cSACcode = DbFieldHelper.GetString(reader, "cSACcode");

                        model.cSAAux = DbFieldHelper.GetString(reader, "cSAAux");

                        model.mAll = DbFieldHelper.GetDecimal(reader, "mAll");

                        model.iNum = DbFieldHelper.GetInt(reader, "iNum");

                        model.mm = DbFieldHelper.GetDecimal(reader, "mm");

                        model.cBill = DbFieldHelper.GetString(reader, "cBill");

                        model.cInCcode = DbFieldHelper.GetString(reader, "cInCcode");

                        model.cInAux = DbFieldHelper.GetString(reader, "cInAux");

                        model.iHadNum = DbFieldHelper.GetInt(reader, "iHadNum");

                        model.bEnd = DbFieldHelper.GetInt(reader, "bEnd");

                        model.mIn = DbFieldHelper.GetDecimal(reader, "mIn");

                        model.chCode = DbFieldHelper.GetString(reader, "chCode");

                        model.cSADirection = DbFieldHelper.GetString(reader, "cSADirection");
                        

                    }
                }
            }
            catch (Exception e)
            {
                // If the error comes during mapping, the returned model may be partly filled.
                PublicExe.createErrorLog("费用摊销和预提", "获取费用摊销和预提", e.Message);
            }
            return model;
        }

        /// <summary>
        /// Counts CostSA rows matching a caller-supplied clause, for example the total behind a
        /// paged list. The clause is appended verbatim after the table name, so it must start with
        /// WHERE or be empty.
        /// </summary>
        public int getCounts(string where) {
			int count = 0;
			string sql = $@"select COUNT(0) as counts from CostSA  {where}";
			DbCommand dbCmd = this.DbObject.GetSqlStringCommand(sql);
				// There is no try/catch here, so a database error propagates to the caller instead
				// of being logged as in the other methods.
				count = Convert.ToInt32(this.DbObject.ExecuteScalar(dbCmd));

			return count;
		}
        public bool ExeSql(string sql)
        {
            // Runs the given SQL text as is, with no parameters, and reports success by the same
            // zero-return convention; errors are logged and become false.
            bool result = false;

            try
            {
                DbCommand dbCmd = this.DbObject.GetSqlStringCommand(sql);

                result = this.ExecuteReturnValue(dbCmd) != 0 ? false : true;
            }
            catch (Exception e)
            {
                // Logs under the same module name as the other methods, so entries from this
                // arbitrary statement are not distinguished by the SQL they ran.
                PublicExe.createErrorLog("费用摊销和预提", "执行sql语句 ", e.Message);
            }
            return result;
        }
    }
}
