/*
 * Reads and writes rows of the voucher table for the rest of the program. Inserts and updates go
 * through the Addvoucher and Updatevoucher stored procedures. Their parameter lists are built from
 * a voucherML, and any field holding its "unset" value is left out. Deletes, reversing a check or
 * a book step, paged searches and aggregates run as SQL text built here, with some conditions
 * bound as parameters and some written straight into the text. A few methods run SQL supplied by
 * the caller. All of them use the DbObject and ExecuteReturnValue inherited from BaseDataAccess,
 * and any method can be called on its own, in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DataAccess.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Model.Common;
namespace Data_access
{
        /// <summary>
        /// Keeps no per-instance state apart from what BaseDataAccess holds, so each call builds,
        /// runs and discards its own DbCommand. Every query method except getCounts catches every
        /// exception, logs it through PublicExe.createErrorLog, and then returns its default result
        /// (false, 0, an empty string, an empty list or a blank voucherML) instead of throwing.
        /// </summary>
        public class voucherDA:BaseDataAccess
    {
            /// <summary>
            /// Shared text passed as the first argument of every error log written here, so all
            /// failures in this class are logged under one label. The create, update, delete and
            /// single-row read paths also append it to their own operation label.
            /// </summary>
            private const string log1 = "凭证及明细账 ";
            /// <summary>
            /// Hands the connection string to BaseDataAccess, which builds the DbObject that every
            /// method here uses.
            /// </summary>
            public voucherDA(string dbConnString): base(dbConnString) { }
            /// <summary>
            /// Passes an empty string to BaseDataAccess, so which database is used depends on how
            /// the base class treats an empty connection string.
            /// </summary>
            public voucherDA () : base(string.Empty) { }
            public bool Createvoucher(Model.voucherML entity)
            {
                 // Starts as false and stays false if anything below throws, so callers see
                 // failure and success only through this flag.
                 bool IsCreate = false;  
                 try  
                 {  
                     // The procedure name is looked up on the server. The parameter names added
                     // below must match the procedure's declared names, or the call fails and is
                     // logged.
                     DbCommand dbCmd = DbObject.GetStoredProcCommand("Addvoucher");
                        // Every int field here uses -1 (or any lower number) as its "unset"
                        // marker. A value of 0 is real and is sent, so a caller that wants a field
                        // omitted has to store -1 in it, not 0.
                        if (entity !=null && entity.iperiod>-1)
                        {
                            // i_id is not sent anywhere in this method, so any identity value for
                            // the new row comes from the procedure or the table, not from the
                            // entity.
                            DbObject.AddInParameter(dbCmd, "@iperiod", DbType.Int32, entity.iperiod);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.csign))
                        {
                            DbObject.AddInParameter(dbCmd, "@csign", DbType.String, entity.csign);
                        }
                        if (entity !=null && entity.isignseq>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@isignseq", DbType.Int32, entity.isignseq);
                        }
                        if (entity !=null && entity.ino_id>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@ino_id", DbType.Int32, entity.ino_id);
                        }
                        if (entity !=null && entity.inid>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@inid", DbType.Int32, entity.inid);
                        }
                        // DateTime.MinValue is the "unset" marker for dates, which is also the
                        // default of a DateTime field that was never assigned. A voucherML whose
                        // dbill_date was never set therefore sends no @dbill_date.
                        if (entity !=null && entity.dbill_date!= DateTime.MinValue)
                        {
                            DbObject.AddInParameter(dbCmd, "@dbill_date", DbType.DateTime, entity.dbill_date);
                        }
                        if (entity !=null && entity.idoc>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@idoc", DbType.Int32, entity.idoc);
                        }
                        // An empty string counts as unset just like null, so there is no way to
                        // send an empty string on purpose for cbill or the other string fields.
                        if (entity !=null && !string.IsNullOrEmpty(entity.cbill))
                        {
                            DbObject.AddInParameter(dbCmd, "@cbill", DbType.String, entity.cbill);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.ccheck))
                        {
                            DbObject.AddInParameter(dbCmd, "@ccheck", DbType.String, entity.ccheck);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cbook))
                        {
                            DbObject.AddInParameter(dbCmd, "@cbook", DbType.String, entity.cbook);
                        }
                        if (entity !=null && entity.ibook>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@ibook", DbType.Int32, entity.ibook);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.ccashier))
                        {
                            DbObject.AddInParameter(dbCmd, "@ccashier", DbType.String, entity.ccashier);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cdigest))
                        {
                            DbObject.AddInParameter(dbCmd, "@cdigest", DbType.String, entity.cdigest);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.ccode))
                        {
                            DbObject.AddInParameter(dbCmd, "@ccode", DbType.String, entity.ccode);
                        }
                        // Bound on every call, whatever the entity holds. The entity's own
                        // cexch_name is never sent, so the stored value is always this literal.
                        DbObject.AddInParameter(dbCmd, "@cexch_name", DbType.String,"人民币");
                        // Amounts are decimals but share the -1 rule. For example, 0 and -0.5 are
                        // sent, while -1 and -250 are dropped as if unset.
                        if (entity !=null && entity.md>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@md", DbType.Decimal, entity.md);
                        }
                        if (entity !=null && entity.mc>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@mc", DbType.Decimal, entity.mc);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.csettle))
                        {
                            DbObject.AddInParameter(dbCmd, "@csettle", DbType.String, entity.csettle);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cn_id))
                        {
                            DbObject.AddInParameter(dbCmd, "@cn_id", DbType.String, entity.cn_id);
                        }
                        if (entity !=null && entity.dt_date!= DateTime.MinValue)
                        {
                            DbObject.AddInParameter(dbCmd, "@dt_date", DbType.DateTime, entity.dt_date);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cdept_id))
                        {
                            DbObject.AddInParameter(dbCmd, "@cdept_id", DbType.String, entity.cdept_id);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cperson_id))
                        {
                            DbObject.AddInParameter(dbCmd, "@cperson_id", DbType.String, entity.cperson_id);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.ccus_id))
                        {
                            DbObject.AddInParameter(dbCmd, "@ccus_id", DbType.String, entity.ccus_id);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.csup_id))
                        {
                            DbObject.AddInParameter(dbCmd, "@csup_id", DbType.String, entity.csup_id);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.citem_id))
                        {
                            DbObject.AddInParameter(dbCmd, "@citem_id", DbType.String, entity.citem_id);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.citem_class))
                        {
                            DbObject.AddInParameter(dbCmd, "@citem_class", DbType.String, entity.citem_class);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cname))
                        {
                            DbObject.AddInParameter(dbCmd, "@cname", DbType.String, entity.cname);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.ccode_equal))
                        {
                            DbObject.AddInParameter(dbCmd, "@ccode_equal", DbType.String, entity.ccode_equal);
                        }
                        if (entity !=null && entity.iflagbank>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@iflagbank", DbType.Int32, entity.iflagbank);
                        }
                        if (entity !=null && entity.iflagPerson>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@iflagPerson", DbType.Int32, entity.iflagPerson);
                        }
                        if (entity !=null && entity.bdelete>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@bdelete", DbType.Int32, entity.bdelete);
                        }
                        if (entity !=null && entity.ssxznum>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@ssxznum", DbType.Int32, entity.ssxznum);
                        }
                        if (entity !=null && entity.iyear>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@iyear", DbType.Int32, entity.iyear);
                        }
                        if (entity !=null && entity.iYPeriod>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@iYPeriod", DbType.Int32, entity.iYPeriod);
                        }
                        if (entity !=null && entity.daudit_date!= DateTime.MinValue)
                        {
                            DbObject.AddInParameter(dbCmd, "@daudit_date", DbType.DateTime, entity.daudit_date);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cErrReason))
                        {
                            DbObject.AddInParameter(dbCmd, "@cErrReason", DbType.String, entity.cErrReason);
                        }
                        if (entity !=null && entity.wllqDate!= DateTime.MinValue)
                        {
                            DbObject.AddInParameter(dbCmd, "@wllqDate", DbType.DateTime, entity.wllqDate);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cblueoutno_id))
                        {
                            DbObject.AddInParameter(dbCmd, "@cblueoutno_id", DbType.String, entity.cblueoutno_id);
                        }
                     // ExecuteReturnValue comes from BaseDataAccess. Only a result of exactly 0
                     // counts as success, so any other value the procedure produces makes the
                     // method return false even when no exception was thrown.
                     int ire = ExecuteReturnValue(dbCmd);
                     IsCreate = ire == 0 ? true : false;
                 }  
                 catch (Exception ex)  
                 {
                     // The message text is all that reaches the log. The exception's type and
                     // stack are not passed on, and the caller only sees false.
                     PublicExe.createErrorLog(log1, "新增" + log1, ex.Message);
                 }  
                 return IsCreate;
             }

            /// <summary>
            /// Changes a voucher row through the Updatevoucher stored procedure. The parameters are
            /// built by exactly the same rules as in Createvoucher: ints above -1, non-empty
            /// strings, and dates other than DateTime.MinValue. i_id is not sent, so the procedure
            /// has to find the target row from the fields that are passed, such as ino_id, inid,
            /// csign and iYPeriod. Fields left out are simply not passed, and the procedure decides
            /// what happens to their columns. The method returns true only when ExecuteReturnValue
            /// returns 0.
            /// </summary>
            public bool updatevoucher(Model.voucherML entity)
            {
                bool IsUpdate=false;  
                 try  
                 {  
                     DbCommand dbCmd = DbObject.GetStoredProcCommand("Updatevoucher");
                        // Same -1 "unset" rule as in Createvoucher. Any change to which fields are
                        // optional should be made in both methods, and kept in line with both
                        // procedures' parameter lists.
                        if (entity !=null && entity.iperiod>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@iperiod", DbType.Int32, entity.iperiod);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.csign))
                        {
                            DbObject.AddInParameter(dbCmd, "@csign", DbType.String, entity.csign);
                        }
                        if (entity !=null && entity.isignseq>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@isignseq", DbType.Int32, entity.isignseq);
                        }
                        if (entity !=null && entity.ino_id>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@ino_id", DbType.Int32, entity.ino_id);
                        }
                        if (entity !=null && entity.inid>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@inid", DbType.Int32, entity.inid);
                        }
                        if (entity !=null && entity.dbill_date!= DateTime.MinValue)
                        {
                            DbObject.AddInParameter(dbCmd, "@dbill_date", DbType.DateTime, entity.dbill_date);
                        }
                        if (entity !=null && entity.idoc>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@idoc", DbType.Int32, entity.idoc);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cbill))
                        {
                            DbObject.AddInParameter(dbCmd, "@cbill", DbType.String, entity.cbill);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.ccheck))
                        {
                            DbObject.AddInParameter(dbCmd, "@ccheck", DbType.String, entity.ccheck);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cbook))
                        {
                            DbObject.AddInParameter(dbCmd, "@cbook", DbType.String, entity.cbook);
                        }
                        if (entity !=null && entity.ibook>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@ibook", DbType.Int32, entity.ibook);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.ccashier))
                        {
                            DbObject.AddInParameter(dbCmd, "@ccashier", DbType.String, entity.ccashier);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cdigest))
                        {
                            DbObject.AddInParameter(dbCmd, "@cdigest", DbType.String, entity.cdigest);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.ccode))
                        {
                            DbObject.AddInParameter(dbCmd, "@ccode", DbType.String, entity.ccode);
                        }
                        // The same fixed literal is bound on every update, so an update also
                        // resets cexch_name to this value whatever the entity holds.
                        DbObject.AddInParameter(dbCmd, "@cexch_name", DbType.String,"人民币");
                        if (entity !=null && entity.md>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@md", DbType.Decimal, entity.md);
                        }
                        if (entity !=null && entity.mc>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@mc", DbType.Decimal, entity.mc);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.csettle))
                        {
                            DbObject.AddInParameter(dbCmd, "@csettle", DbType.String, entity.csettle);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cn_id))
                        {
                            DbObject.AddInParameter(dbCmd, "@cn_id", DbType.String, entity.cn_id);
                        }
                        if (entity !=null && entity.dt_date!= DateTime.MinValue)
                        {
                            DbObject.AddInParameter(dbCmd, "@dt_date", DbType.DateTime, entity.dt_date);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cdept_id))
                        {
                            DbObject.AddInParameter(dbCmd, "@cdept_id", DbType.String, entity.cdept_id);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cperson_id))
                        {
                            DbObject.AddInParameter(dbCmd, "@cperson_id", DbType.String, entity.cperson_id);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.ccus_id))
                        {
                            DbObject.AddInParameter(dbCmd, "@ccus_id", DbType.String, entity.ccus_id);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.csup_id))
                        {
                            DbObject.AddInParameter(dbCmd, "@csup_id", DbType.String, entity.csup_id);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.citem_id))
                        {
                            DbObject.AddInParameter(dbCmd, "@citem_id", DbType.String, entity.citem_id);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.citem_class))
                        {
                            DbObject.AddInParameter(dbCmd, "@citem_class", DbType.String, entity.citem_class);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cname))
                        {
                            DbObject.AddInParameter(dbCmd, "@cname", DbType.String, entity.cname);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.ccode_equal))
                        {
                            DbObject.AddInParameter(dbCmd, "@ccode_equal", DbType.String, entity.ccode_equal);
                        }
                        if (entity !=null && entity.iflagbank>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@iflagbank", DbType.Int32, entity.iflagbank);
                        }
                        if (entity !=null && entity.iflagPerson>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@iflagPerson", DbType.Int32, entity.iflagPerson);
                        }
                        if (entity !=null && entity.bdelete>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@bdelete", DbType.Int32, entity.bdelete);
                        }
                        if (entity !=null && entity.ssxznum>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@ssxznum", DbType.Int32, entity.ssxznum);
                        }
                        if (entity !=null && entity.iyear>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@iyear", DbType.Int32, entity.iyear);
                        }
                        if (entity !=null && entity.iYPeriod>-1)
                        {
                            DbObject.AddInParameter(dbCmd, "@iYPeriod", DbType.Int32, entity.iYPeriod);
                        }
                        if (entity !=null && entity.daudit_date!= DateTime.MinValue)
                        {
                            DbObject.AddInParameter(dbCmd, "@daudit_date", DbType.DateTime, entity.daudit_date);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cErrReason))
                        {
                            DbObject.AddInParameter(dbCmd, "@cErrReason", DbType.String, entity.cErrReason);
                        }
                        if (entity !=null && entity.wllqDate!= DateTime.MinValue)
                        {
                            DbObject.AddInParameter(dbCmd, "@wllqDate", DbType.DateTime, entity.wllqDate);
                        }
                        if (entity !=null && !string.IsNullOrEmpty(entity.cblueoutno_id))
                        {
                            DbObject.AddInParameter(dbCmd, "@cblueoutno_id", DbType.String, entity.cblueoutno_id);
                        }
                     // Success is judged only by ExecuteReturnValue returning 0, exactly as for
                     // inserts.
                     int ire = ExecuteReturnValue(dbCmd);
                     IsUpdate = ire == 0 ? true : false;
                 }  
                 catch (Exception ex)  
                 {
                     PublicExe.createErrorLog(log1, "修改" + log1, ex.Message);
                 }  
                 return IsUpdate;
             }

            /// <summary>
            /// Deletes voucher rows, either by a WHERE clause the caller supplies (swhere) or by
            /// filters taken from the entity. swhere wins whenever it is non-empty, and the entity
            /// is then ignored completely. Without swhere, ino_id and iYPeriod are used when they
            /// are above -1, and csign when it is non-empty. If none of these is set, the clause
            /// becomes "where 1=2", so nothing is deleted. The method returns true only when
            /// ExecuteReturnValue returns 0.
            /// </summary>
            public bool Deletevoucher(Model.voucherML entity, string swhere)
            {
                bool IsDel = false;  
                 try  
                 {
                     // Holds the whole WHERE clause, including the keyword, because it is appended
                     // straight after the table name in the delete statement.
                     string sEntity = "";
                     // Collects the parameter values for the conditions that use placeholders. It
                     // is filled only on the entity path, so a caller's swhere cannot refer to
                     // @csign or any other placeholder.
                     Dictionary<string, object> sParams = new Dictionary<string, object>();
                     if (string.IsNullOrEmpty(swhere))
                     {
                         // The "1=1" start lets every optional condition below begin with "and",
                         // whether or not an earlier one was added.
                         sEntity = "  where 1=1 ";
                         if (entity != null && entity.ino_id > -1)
                         {
                             // The int is formatted into a quoted literal rather than bound. For
                             // example, ino_id 12 adds "and ino_id='12'", and the server converts
                             // the text to compare it with the column.
                             sEntity += string.Format("  and  ino_id='{0}'", entity.ino_id);
                         }
                         if (entity != null && !string.IsNullOrEmpty(entity.csign))
                         {
                             // csign is a free string, so it goes through the @csign placeholder
                             // and its value is added to sParams for binding further down.
                             sEntity += "  and  csign=@csign";
                             sParams.Add("@csign", entity.csign);
                         }
                         if (entity != null && entity.iYPeriod > -1)
                         {
                             // Like ino_id, iYPeriod is written into the text as a quoted literal,
                             // for example "and iYPeriod='5'" for a value of 5.
                             sEntity += string.Format("  and  iYPeriod='{0}'", entity.iYPeriod);
                         }
                         // If no filter was appended, the clause is still exactly the starting
                         // text. It is then swapped for an always-false condition, so an empty
                         // entity or a null entity deletes nothing instead of emptying the table.
                         if (sEntity == "  where 1=1 ")
                         {
                             sEntity = "  where 1=2 ";
                         }
                     }
                     else
                     {
                         // Used verbatim, so the caller must include the WHERE keyword. An swhere
                         // of "where i_id=7" runs "delete from voucher where i_id=7".
                         sEntity = swhere;
                     }
                     DbCommand dbCmd = DbObject.GetSqlStringCommand(string.Format("delete from voucher  {0}",sEntity));
                     // Each collected value is bound as DbType.String under the same name used in
                     // the SQL text. Names therefore have to match exactly between the clause and
                     // the dictionary key.
                     foreach (KeyValuePair<string, object> sParam in sParams)
                     {
                         DbObject.AddInParameter(dbCmd, sParam.Key, DbType.String, sParam.Value);
                     }
                    
                     int ire = ExecuteReturnValue(dbCmd);
                     // As with the procedure calls, only a result of 0 from ExecuteReturnValue
                     // makes the method return true.
                     IsDel = ire == 0 ? true : false;
                 }  
                 catch (Exception ex)  
                 {
                     PublicExe.createErrorLog(log1, "删除" + log1, ex.Message);
                 }  
                 return IsDel;
             }
            /// <summary>
            /// Clears the check state of matching voucher rows by setting bcheck to 0 and blanking
            /// ccheck and daudit_date. Rows are chosen by ino_id, iYPeriod and csign, each added
            /// when its value is not null. With a null entity, only "where 1=1" remains, so the
            /// update applies to every row in voucher. Unlike Deletevoucher, there is no
            /// always-false guard here. The method returns true only when ExecuteReturnValue
            /// returns 0.
            /// </summary>
            public bool updateVoucherCheck(Model.voucherML entity)
            {
                bool Ischeck=false;
                 try  
                 {
                     // Starts with an always-true condition, so the optional "and" filters can be
                     // appended in any combination.
                     string sEntity = "     where 1=1   ";
                     Dictionary<string, object> sParams = new Dictionary<string, object>();
                     if (entity != null && entity.ino_id != null)
                     {
                         // Written into the SQL as a quoted literal, so a value of 12 becomes "and
                         // ino_id='12'".
                         sEntity += string.Format("   and  ino_id='{0}'", entity.ino_id);

                     }
                     if (entity != null && entity.iYPeriod != null)
                     {
                         sEntity += string.Format("   and  iYPeriod='{0}'", entity.iYPeriod);

                     }
                     // Only null is tested here, not empty. An empty csign still adds
                     // "csign=@csign" and so matches only rows whose csign is an empty string.
                     if (entity != null && entity.csign != null)
                     {
                         sEntity += "   and  csign=@csign";
                         sParams.Add("@csign", entity.csign);

                     }
                     // The SET list is fixed. Only the WHERE part changes from call to call.
                     DbCommand dbCmd = DbObject.GetSqlStringCommand(string.Format("update voucher set bcheck=0,ccheck=null,daudit_date=null  {0}",sEntity));
                     // Only the csign value is ever in sParams, so at most one parameter is bound.
                     foreach (KeyValuePair<string, object> sParam in sParams)
                     {
                         DbObject.AddInParameter(dbCmd, sParam.Key, DbType.String, sParam.Value);
                     }
                     
                     int ire = ExecuteReturnValue(dbCmd);
                     // The caller sees true only when ExecuteReturnValue returns 0.
                     Ischeck = ire == 0 ? true : false;
                 }  
                 catch (Exception ex)  
                 {
                     PublicExe.createErrorLog(log1, "取消审核 ", ex.Message);
                 }
                 return Ischeck;
             }
            /// <summary>
            /// Clears the book state of matching voucher rows by setting ibook to 0 and cbook to
            /// null. It picks rows with the same three conditions as updateVoucherCheck: ino_id and
            /// iYPeriod as quoted literals, and csign bound as a parameter. A null entity leaves
            /// only "where 1=1", which applies the update to the whole table. The method returns
            /// true only when ExecuteReturnValue returns 0.
            /// </summary>
            public bool updateVoucherBook(Model.voucherML entity)
            {
                bool IsDelbook =false;
                 try  
                 {
                     // Same always-true start as updateVoucherCheck, so each filter can be
                     // appended with a leading "and".
                     string sEntity = "     where 1=1   ";
                     Dictionary<string, object> sParams = new Dictionary<string, object>();
                     if (entity != null && entity.ino_id != null)
                     {
                         sEntity += string.Format("   and  ino_id='{0}'", entity.ino_id);

                     }
                     if (entity != null && entity.iYPeriod != null)
                     {
                         sEntity += string.Format("   and  iYPeriod='{0}'", entity.iYPeriod);

                     }
                     // As in updateVoucherCheck, an empty csign is still applied as a filter,
                     // because only null skips this condition.
                     if (entity != null && entity.csign != null)
                     {
                         sEntity += "   and  csign=@csign";
                         sParams.Add("@csign", entity.csign);

                     }
                     // Leaves bcheck, ccheck and daudit_date untouched. Undoing a check is done
                     // separately by updateVoucherCheck.
                     DbCommand dbCmd = DbObject.GetSqlStringCommand(string.Format("update voucher set ibook=0,cbook=null  {0}",sEntity));
                     foreach (KeyValuePair<string, object> sParam in sParams)
                     {
                         DbObject.AddInParameter(dbCmd, sParam.Key, DbType.String, sParam.Value);
                     }
                     
                     int ire = ExecuteReturnValue(dbCmd);
                     // Returns true only when ExecuteReturnValue returns 0.
                     IsDelbook = ire == 0 ? true : false;
                 }  
                 catch (Exception ex)  
                 {
                     PublicExe.createErrorLog(log1, "取消记账 ", ex.Message);
                 }
                 return IsDelbook;
             }
            /// <summary>
            /// Returns one page of full voucher rows, ordered by ino_id. The filter is either the
            /// caller's swhere, used verbatim, or one built from the entity's iYPeriod, ibook and
            /// ccode. Every column is copied into each voucherML, including iflag. A null pageinfo,
            /// a failed query or a missing column ends in the catch, which logs the error and
            /// returns whatever rows were already added.
            /// </summary>
            public List<Model.voucherML> getvoucherList(Model.voucherML entity, string swhere, Model.Common.PageInfo pageinfo)
            {
                 List<Model.voucherML> Modelvoucher = new List<Model.voucherML>();  
                 try  
                 { 
                     string sField = "*";
                     string sTable = "voucher";
                     string sEntity = "";
                     // ROW_NUMBER is numbered by this column. Rows that share an ino_id can come
                     // back in a different relative order from one run to the next, and so move
                     // across page borders.
                     string sOrderColumn = "ino_id"; 
                     Dictionary<string, object> sParams = new Dictionary<string, object>();
                     // swhere must include the WHERE keyword, because it is placed right after the
                     // table name inside the inner SELECT. No parameters are bound on this path.
                     if (!string.IsNullOrEmpty(swhere))
                     {
                         sEntity = swhere; 
                     }
                     else
                     {
                         sEntity = "  where 1=1 ";
                         // Unset markers differ from Createvoucher here. iYPeriod is skipped when
                         // it is 0, while ibook is skipped when it is -1. An ibook of 0 is
                         // therefore applied as a filter, "and ibook='0'".
                         if (entity != null && entity.iYPeriod != 0)
                         {
                             sEntity += string.Format("  and  iYPeriod='{0}'", entity.iYPeriod);
                         }
                         if (entity != null && entity.ibook != -1)
                         {
                             sEntity += string.Format("  and  ibook='{0}'", entity.ibook);
                         }
                         if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                         {
                             // ccode is bound as the @ccode parameter. iYPeriod and ibook above
                             // are written in as quoted literals.
                             sEntity += "  and  ccode=@ccode";
                             sParams.Add("@ccode", entity.ccode);
                         }
                     }
                     // Takes the first PageSize rows after skipping PageSize*(PageIndex-1)
                     // numbered rows. With PageSize 20 and PageIndex 3, the condition is RowNumber
                     // > 40, and TOP 20 returns rows 41 to 60. PageIndex 1 gives RowNumber > 0,
                     // which is the first page. Both values are formatted straight into the text.
                     string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                        pageinfo.PageSize, sField, sOrderColumn, sTable, sEntity, pageinfo.PageIndex);
                     DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                     foreach (KeyValuePair<string, object> sParam in sParams)
                     {
                         DbObject.AddInParameter(dbCmd, sParam.Key, DbType.String, sParam.Value);
                     }
                     // The using block closes the reader, and with it the data stream, even when a
                     // field read throws part-way through a row.
                     using (IDataReader reader = DbObject.ExecuteReader(dbCmd))
                     {
                         while (reader.Read())
                         {
                             // A fresh voucherML is made for each row, so no values carry over
                             // from one row to the next. Field reads go through DbFieldHelper,
                             // which decides how nulls become default values.
                             Model.voucherML vouc = new Model.voucherML();
                             vouc.i_id = DbFieldHelper.GetInt(reader, "i_id");
                             vouc.iperiod= DbFieldHelper.GetInt(reader, "iperiod");
                                vouc.csign = DbFieldHelper.GetString(reader,"csign");
                                vouc.isignseq = DbFieldHelper.GetInt(reader, "isignseq");
                                vouc.ino_id = DbFieldHelper.GetInt(reader, "ino_id");
                                vouc.inid = DbFieldHelper.GetInt(reader, "inid");

                                vouc.dbill_date = DbFieldHelper.GetDateTime(reader, "dbill_date");
                                vouc.idoc = DbFieldHelper.GetInt(reader, "idoc");
                                vouc.cbill = DbFieldHelper.GetString(reader,"cbill");
                                vouc.ccheck = DbFieldHelper.GetString(reader,"ccheck");
                                vouc.cbook = DbFieldHelper.GetString(reader,"cbook");
                                vouc.ibook = DbFieldHelper.GetInt(reader, "ibook");
                                vouc.ccashier = DbFieldHelper.GetString(reader,"ccashier");
                                vouc.cdigest = DbFieldHelper.GetString(reader,"cdigest");
                                vouc.ccode = DbFieldHelper.GetString(reader,"ccode");
                                vouc.cexch_name = DbFieldHelper.GetString(reader,"cexch_name");
                                vouc.md = DbFieldHelper.GetDecimal(reader, "md");
                                vouc.mc = DbFieldHelper.GetDecimal(reader, "mc");
                                vouc.csettle = DbFieldHelper.GetString(reader,"csettle");
                                vouc.cn_id = DbFieldHelper.GetString(reader,"cn_id");
                                vouc.dt_date = DbFieldHelper.GetDateTime(reader, "dt_date");
                                vouc.cdept_id = DbFieldHelper.GetString(reader,"cdept_id");
                                vouc.cperson_id = DbFieldHelper.GetString(reader,"cperson_id");
                                vouc.ccus_id = DbFieldHelper.GetString(reader,"ccus_id");
                                vouc.csup_id = DbFieldHelper.GetString(reader,"csup_id");
                                vouc.citem_id = DbFieldHelper.GetString(reader,"citem_id");
                                vouc.citem_class = DbFieldHelper.GetString(reader,"citem_class");
                                vouc.cname = DbFieldHelper.GetString(reader,"cname");
                                vouc.ccode_equal = DbFieldHelper.GetString(reader,"ccode_equal");
                                vouc.iflagbank = DbFieldHelper.GetInt(reader, "iflagbank");
                                vouc.iflagPerson = DbFieldHelper.GetInt(reader, "iflagPerson");
                                vouc.bdelete = DbFieldHelper.GetInt(reader, "bdelete");
                                vouc.ssxznum = DbFieldHelper.GetInt(reader, "ssxznum");
                                vouc.iyear = DbFieldHelper.GetInt(reader, "iyear");
                                vouc.iYPeriod = DbFieldHelper.GetInt(reader,"iYPeriod");
                                vouc.daudit_date = DbFieldHelper.GetDateTime(reader, "daudit_date");
                                vouc.cErrReason = DbFieldHelper.GetString(reader,"cErrReason");
                                vouc.wllqDate = DbFieldHelper.GetDateTime(reader, "wllqDate");
                                vouc.cblueoutno_id = DbFieldHelper.GetString(reader,"cblueoutno_id");
                                vouc.iflag = DbFieldHelper.GetInt(reader,"iflag");

                             Modelvoucher.Add(vouc);
                         }
                     }
                 }
                 catch (Exception ex)  
                { 
                     Data_access.PublicExe.createErrorLog(log1, "获取凭证及明细账分类列表 ", ex.Message);  
                 }
                 // On failure, this still returns the list built so far, so a caller cannot tell a
                 // short page from an error.
                 return Modelvoucher; 
             }
         /// <summary>
         /// 获取最新凭证号列表
         /// </summary>
         /// <param name="iYPeriod"></param>
         /// <param name="csign"></param>
         /// <returns></returns>
            public List<string> getDistinctVoucherList(string iYPeriod, string csign)
            {
                 // Stays empty unless both arguments are non-empty and the query succeeds. Errors
                 // are logged and give an empty list, not an exception.
                 List<string> Modelvoucher = new List<string>();  
                 try  
                 {  
                    // Both values are required. If either is missing, no query runs and an empty
                    // list is returned.
                    if (!string.IsNullOrEmpty(iYPeriod) && !string.IsNullOrEmpty(csign))
                     {
                         

                         // Returns each distinct ino_id for the period and csign in ascending
                         // order. Both values are bound as strings, and the server converts them
                         // against the column types.
                         string sql = "select distinct ino_id from voucher where iYPeriod=@iYPeriod and csign=@csign order by ino_id";
                        
                         DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                         DbObject.AddInParameter(dbCmd, "@iYPeriod", DbType.String, iYPeriod);
                         DbObject.AddInParameter(dbCmd, "@csign", DbType.String, csign);
                         using (IDataReader reader = DbObject.ExecuteReader(dbCmd))
                         {
                             while (reader.Read())
                             {
                                  
                                // Each ino_id is read as an int and then turned into its decimal
                                // text, so 7 becomes "7".
                                int ino_id= DbFieldHelper.GetInt(reader, "ino_id");
                                Modelvoucher.Add(ino_id.ToString());
                             }
                         }  
                     }
                 }
                 catch (Exception ex)  
                 { 
                     Data_access.PublicExe.createErrorLog(log1, "获取整合凭证号列表 ", ex.Message);  
                 }
                 return Modelvoucher; 
             }
            /// <summary>
            /// Returns one page of voucher rows filtered by ccode, an iYPeriod range built from the
            /// begin and end date strings, and ibook. Rows are ordered by i_id and paged with the
            /// same ROW_NUMBER scheme as getvoucherList. Only iperiod, csign, ino_id, dbill_date,
            /// cdigest, ccode, md, mc, iyear, iflag and iYPeriod are copied. Every other field of
            /// each voucherML keeps its default value.
            /// </summary>
            public List<Model.voucherML> getvoucherListForDetail(Model.DetailListSearchML entity, Model.Common.PageInfo pageinfo)
            {
                List<Model.voucherML> Modelvoucher = new List<Model.voucherML>();
                try
                {
                    string sField = "*";
                    string sTable = "voucher";
                    // The clause starts already holding WHERE and an always-true condition, so
                    // every filter below is appended with a leading "and".
                    string sEntity = " WHERE 1=1 ";
                    string sOrderColumn = "i_id";  
                    Dictionary<string, object> sParams = new Dictionary<string, object>();
                    // ccode must match exactly and is bound as the @ccode parameter.
                    if (entity  != null  && !string.IsNullOrEmpty(entity.ccode))
                     {
                         sEntity += "  and ccode=@ccode";
                         sParams.Add("@ccode", entity.ccode);
                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cBeginDate))
                     {
                         sEntity += "  and iYPeriod>=@cBeginDate";
                         // Takes characters 0 to 3 and 5 to 6 of the date string, so text shaped
                         // like yyyy-MM-dd turns into yyyyMM and is compared with iYPeriod. A
                         // string shorter than seven characters throws
                         // ArgumentOutOfRangeException, which is caught and logged, and an empty
                         // list is returned.
                         sParams.Add("@cBeginDate", entity.cBeginDate.Substring(0, 4) + entity.cBeginDate.Substring(5, 2));
                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cEndDate))
                     {
                         sEntity += "  and iYPeriod<=@cEndDate";
                         // The end bound is built the same way and is inclusive. A begin and end
                         // in the same month therefore select exactly that one iYPeriod.
                         sParams.Add("@cEndDate", entity.cEndDate.Substring(0, 4) + entity.cEndDate.Substring(5, 2));
                     }
                    // Here -1 means no ibook filter. Any other value, 0 included, is written in as
                    // a quoted literal.
                    if (entity!=null && entity.ibook !=-1)
                    {
                        sEntity +=string.Format("  and ibook='{0}'", entity.ibook);  
                    }
                    // Same paging arithmetic as getvoucherList. For example, PageSize 50 and
                    // PageIndex 2 give rows 51 to 100, ordered by i_id.
                    string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                       pageinfo.PageSize, sField,sOrderColumn,sTable,sEntity,pageinfo.PageIndex); 
                    DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                    foreach (KeyValuePair<string, object> sParam in sParams)
                    {
                        DbObject.AddInParameter(dbCmd, sParam.Key, DbType.String, sParam.Value);
                    }
                    using (IDataReader reader = DbObject.ExecuteReader(dbCmd))
                    {
                         while (reader.Read())
                         {
                             // Only the columns listed below are read. Fields such as i_id, cbill
                             // and ibook remain at the defaults that voucherML gives them.
                             Model.voucherML vouc = new Model.voucherML();  
                                vouc.iperiod = DbFieldHelper.GetInt(reader, "iperiod");
                                vouc.csign = DbFieldHelper.GetString(reader,"csign");
                                vouc.ino_id = DbFieldHelper.GetInt(reader, "ino_id");
                                vouc.dbill_date = DbFieldHelper.GetDateTime(reader, "dbill_date");
                                vouc.cdigest = DbFieldHelper.GetString(reader,"cdigest");
                                vouc.ccode = DbFieldHelper.GetString(reader,"ccode");
                                vouc.md = DbFieldHelper.GetDecimal(reader, "md");
                                vouc.mc = DbFieldHelper.GetDecimal(reader, "mc");
                                vouc.iyear = DbFieldHelper.GetInt(reader, "iyear");
                                vouc.iflag = DbFieldHelper.GetInt(reader, "iflag");
                                vouc.iYPeriod = DbFieldHelper.GetInt(reader,"iYPeriod");

                             Modelvoucher.Add(vouc);
                         }
                     }
                 }
                 catch (Exception ex)  
                { 
                     Data_access.PublicExe.createErrorLog(log1, "获取" + "明细表" + "列表 ", ex.Message);  
                 }
                 return Modelvoucher; 
             }
            /// <summary>
            /// Returns one page of voucher rows matching the journal search. The filters cover a
            /// date range, account codes, csign, a debit or credit side, a digest substring, ibook,
            /// an ino_id range, an amount range, several id fields, dt_date, cbill and ccheck.
            /// String values are bound as parameters. Dates and numbers are written into the text.
            /// The query result is ordered by i_id. Each returned voucherML holds only iperiod,
            /// csign, ino_id, dbill_date, cdigest, ccode, md, mc, iyear and iYPeriod.
            /// </summary>
            public List<Model.voucherML> getvoucherListForJournal(Model.JournalSearchML entity, Model.Common.PageInfo pageinfo)
            {
                 List<Model.voucherML> Modelvoucher = new List<Model.voucherML>();  
                 try  
                 {  
                     
                     string sField = "*";
                     string sTable = "voucher";
                     string sEntity = " WHERE 1=1 ";
                     string sOrderColumn = "i_id";  
                     Dictionary<string, object> sParams = new Dictionary<string, object>();
                     // The DateTime is turned into text with its default ToString, which follows
                     // the current thread culture. It is then quoted, so the server has to be able
                     // to parse that text as a date.
                     if (entity != null && entity.dBeginDate!= null)
                     {
                         sEntity += string.Format("  and dbill_date >='{0}' ", entity.dBeginDate);

                     }
                     // dEndDate is skipped only when it equals DateTime.MinValue. The bound is
                     // inclusive, so a date with a midnight time excludes later times on that same
                     // day.
                     if (entity != null && entity.dEndDate != DateTime.MinValue)
                     {
                         sEntity += string.Format("  and dbill_date <='{0}' " , entity.dEndDate);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                     {
                         sEntity += "  and ccode=@ccode";
                         sParams.Add("@ccode", entity.ccode);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.ccode_equal))
                     {
                         sEntity += "  and ccode_equal=@ccode_equal";
                         sParams.Add("@ccode_equal", entity.ccode_equal);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.csign))
                     {
                         sEntity += "  and csign=@csign";
                         sParams.Add("@csign", entity.csign);

                     }
                     // Only two exact direction strings are recognised. The first keeps rows whose
                     // mc is zero, and the second keeps rows whose md is zero. Any other non-empty
                     // value adds no condition.
                     if (entity != null && !string.IsNullOrEmpty(entity.direction))
                     {
                         if (entity.direction == "借")
                         {
                             sEntity += string.Format("  and mc='{0}'", 0);
                         }
                         else if (entity.direction == "贷")
                         {
                             sEntity += string.Format("  and md='{0}'", 0);
                         }

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cdigest))
                     {
                         // The bound value is wrapped in % on the server side, so it matches
                         // anywhere in cdigest. Any % or _ in the input acts as a LIKE wildcard.
                         sEntity += "  and cdigest like '%'+@cdigest+'%'";
                         sParams.Add("@cdigest", entity.cdigest);
                     }
                     // For this search, ibook 0 means no filter, unlike getvoucherList where -1
                     // does. Any other value is written in as a quoted literal.
                     if (entity != null && entity.ibook != 0)
                     {
                         sEntity += string.Format("  and ibook='{0}'", entity.ibook);
                     }
                     // Zero marks either end of the ino_id range as open. Begin 10 and end 0 keep
                     // every ino_id of 10 or more.
                     if (entity != null && entity.ino_idBegin != 0)
                     {
                         sEntity += string.Format("  and ino_id   >='{0}'", entity.ino_idBegin);

                     }
                     if (entity != null && entity.ino_idEnd != 0)
                     {
                         sEntity += string.Format("  and ino_id <='{0}'", entity.ino_idEnd);

                     } 
                     if (entity != null && entity.mmBegin != 0)
                     {
                         // The row passes when either side meets the bound. With mmBegin 100, a
                         // row with md 150 and mc 0 passes because md is at least 100. The number
                         // is written in without quotes.
                         sEntity += string.Format("  and (mc>={0}"+" or md>={0})",entity.mmBegin);

                     }
                     if (entity != null && entity.mmEnd != 0)
                     {
                         // The upper amount bound uses the same either-side test, so a row passes
                         // when mc or md is at or below mmEnd.
                         sEntity += string.Format("  and (mc<={0}"+" or md<={0})",entity.mmEnd);

                     }
                     // Each of these id filters is an exact match, bound as its own parameter, and
                     // added only when the entity's value is non-empty.
                     if (entity != null && !string.IsNullOrEmpty(entity.ccus_id))
                     {
                         sEntity += "  and ccus_id=@ccus_id";
                         sParams.Add("@ccus_id", entity.ccus_id);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cdept_id))
                     {
                         sEntity += "  and cdept_id=@cdept_id";
                         sParams.Add("@cdept_id", entity.cdept_id);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cperson_id))
                     {
                         sEntity += "  and cperson_id=@cperson_id";
                         sParams.Add("@cperson_id", entity.cperson_id);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.csup_id))
                     {
                         sEntity += "  and csup_id=@csup_id";
                         sParams.Add("@csup_id", entity.csup_id);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.csettle))
                     {
                         sEntity += "  and csettle=@csettle";
                         sParams.Add("@csettle", entity.csettle);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cn_id))
                     {
                         sEntity += "  and cn_id=@cn_id";
                         sParams.Add("@cn_id", entity.cn_id);

                     }
                     // Compares dt_date for equality with the culture-formatted text of the
                     // DateTime, time part included.
                     if (entity != null && entity.dt_date != DateTime.MinValue)
                     {
                         sEntity += string.Format("  and dt_date='{0}'", entity.dt_date);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cbill))
                     {
                         sEntity += "  and cbill =@cbill";
                         sParams.Add("@cbill", entity.cbill);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.ccheck))
                     {
                         sEntity += "  and ccheck =@ccheck";
                         sParams.Add("@ccheck", entity.ccheck);

                     }
                     // Same ROW_NUMBER paging as the other searches, ordered by i_id.
                     string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                        pageinfo.PageSize, sField,sOrderColumn,sTable,sEntity,pageinfo.PageIndex); 
                     DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                     foreach (KeyValuePair<string, object> sParam in sParams)
                     {
                         DbObject.AddInParameter(dbCmd, sParam.Key, DbType.String, sParam.Value);
                     }
                     using (IDataReader reader = DbObject.ExecuteReader(dbCmd))
                     {
                         while (reader.Read())
                         {
                             // This search reads fewer columns than getvoucherListForDetail.
                             // iflag, for example, is not read and stays at its default.
                             Model.voucherML vouc = new Model.voucherML();  
                                     vouc.iperiod = DbFieldHelper.GetInt(reader, "iperiod");
                                vouc.csign = DbFieldHelper.GetString(reader,"csign");
                                vouc.ino_id = DbFieldHelper.GetInt(reader, "ino_id");
                                
                                vouc.dbill_date = DbFieldHelper.GetDateTime(reader, "dbill_date");
                                
                                
                                vouc.cdigest = DbFieldHelper.GetString(reader,"cdigest");
                                vouc.ccode = DbFieldHelper.GetString(reader,"ccode");
                                vouc.md = DbFieldHelper.GetDecimal(reader, "md");
                                vouc.mc = DbFieldHelper.GetDecimal(reader, "mc");
                                vouc.iyear = DbFieldHelper.GetInt(reader, "iyear");
                                vouc.iYPeriod = DbFieldHelper.GetInt(reader,"iYPeriod");

                             Modelvoucher.Add(vouc);
                         }
                     }
                 }
                 catch (Exception ex)  
                { 
                     Data_access.PublicExe.createErrorLog(log1, "获取" + "序时账" + "列表 ", ex.Message);  
                 }
                 return Modelvoucher; 
             }
            /// <summary>
            /// Returns one page of voucher rows for a multi-range search. It supports an iYPeriod
            /// range, a dbill_date range, and inclusive begin and end bounds on ccode, cdept_id,
            /// cperson_id, ccus_id and csup_id. Either end of any range can be given alone. Rows
            /// are ordered by i_id, and only iperiod, csign, ino_id, dbill_date, cdigest, ccode,
            /// md, mc and iyear are copied into each result.
            /// </summary>
            public List<Model.voucherML> getvoucherListForMAAS(Model.MAASSearchML entity, Model.Common.PageInfo pageinfo)
            {
                List<Model.voucherML> Modelvoucher = new List<Model.voucherML>();
                try
                {

                    string sField = "*";
                    string sTable = "voucher";
                    string sEntity = " WHERE 1=1 ";
                    string sOrderColumn = "i_id";  
                    Dictionary<string, object> sParams = new Dictionary<string, object>();
                    // The period bounds are tested only for null and are bound as string
                    // parameters, while the dates below are written into the text. An empty period
                    // string would still add a bound.
                    if (entity != null && entity.cYperodBegin!= null)
                     {
                         sEntity += "  and iYPeriod >=@cYperodBegin";
                         sParams.Add("@cYperodBegin", entity.cYperodBegin);

                     }
                     if (entity != null && entity.cYperodEnd != null)
                     {
                         sEntity += "  and iYPeriod <=@cYperodEnd";
                         sParams.Add("@cYperodEnd", entity.cYperodEnd);

                     }
                     // The date bounds are written into the SQL as quoted text in the current
                     // culture's format. They are tested only against null.
                     if (entity != null && entity.dDateBegin != null)
                    {
                        sEntity += string.Format("  and dbill_date >='{0}'",entity.dDateBegin );

                    }
                     if (entity != null && entity.dDateEnd != null)
                    {
                        sEntity += string.Format("  and dbill_date <='{0}'", entity.dDateEnd);

                    }
                     // The code ranges are inclusive on both ends and are bound as string
                     // parameters. With ccodeBegin alone, every code from that value upward in the
                     // server's ordering is kept.
                     if (entity != null && !string.IsNullOrEmpty(entity.ccodeBegin))
                     {
                         sEntity += "  and ccode >=@ccodeBegin";
                         sParams.Add("@ccodeBegin", entity.ccodeBegin);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.ccodeEnd))
                     {
                         sEntity += "  and ccode <=@ccodeEnd";
                         sParams.Add("@ccodeEnd", entity.ccodeEnd);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cDepBegin))
                     {
                         sEntity += "  and cdept_id >=@cDepBegin";
                         sParams.Add("@cDepBegin", entity.cDepBegin);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cDepEnd))
                     {
                         sEntity += "  and cdept_id <=@cDepEnd";
                         sParams.Add("@cDepEnd", entity.cDepEnd);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cPsnBegin))
                     {
                         sEntity += "  and cperson_id >=@cPsnBegin";
                         sParams.Add("@cPsnBegin", entity.cPsnBegin);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cPsnEnd))
                     {
                         sEntity += "  and cperson_id <=@cPsnEnd";
                         sParams.Add("@cPsnEnd", entity.cPsnEnd);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cCusBegin))
                     {
                         sEntity += "  and ccus_id >=@cCusBegin";
                         sParams.Add("@cCusBegin", entity.cCusBegin);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cCusEnd))
                     {
                         sEntity += "  and ccus_id <=@cCusEnd";
                         sParams.Add("@cCusEnd", entity.cCusEnd);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cSupBegin))
                     {
                         sEntity += "  and csup_id >=@cSupBegin";
                         sParams.Add("@cSupBegin", entity.cSupBegin);

                     }
                     if (entity != null && !string.IsNullOrEmpty(entity.cSupEnd))
                     {
                         sEntity += "  and csup_id <=@cSupEnd";
                         sParams.Add("@cSupEnd", entity.cSupEnd);

                     }
                    // Same paging arithmetic as the other searches: TOP PageSize rows after
                    // skipping PageSize*(PageIndex-1) rows.
                    string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                       pageinfo.PageSize, sField,sOrderColumn,sTable,sEntity,pageinfo.PageIndex); 
                    DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                    foreach (KeyValuePair<string, object> sParam in sParams)
                    {
                        DbObject.AddInParameter(dbCmd, sParam.Key, DbType.String, sParam.Value);
                    }
                    using (IDataReader reader = DbObject.ExecuteReader(dbCmd))
                    {
                         while (reader.Read())
                         {
                             // iYPeriod and iflag are not read here, so both stay at their
                             // defaults in the returned objects.
                             Model.voucherML vouc = new Model.voucherML();                                 
                             vouc.iperiod = DbFieldHelper.GetInt(reader, "iperiod");
                             vouc.csign = DbFieldHelper.GetString(reader, "csign");
                             vouc.ino_id = DbFieldHelper.GetInt(reader, "ino_id");
                             vouc.dbill_date = DbFieldHelper.GetDateTime(reader, "dbill_date");
                             vouc.cdigest = DbFieldHelper.GetString(reader,"cdigest");
                             vouc.ccode = DbFieldHelper.GetString(reader,"ccode");
                             vouc.md = DbFieldHelper.GetDecimal(reader, "md");
                             vouc.mc = DbFieldHelper.GetDecimal(reader, "mc");
                             vouc.iyear = DbFieldHelper.GetInt(reader, "iyear");


                             Modelvoucher.Add(vouc);
                         }
                     }

                 }
                 catch (Exception ex)  
                { 
                     Data_access.PublicExe.createErrorLog(log1, "获取" + "多辅助核算汇总" + "列表 ", ex.Message);
                 }
                 return Modelvoucher;
             }
            /// <summary>
            /// Returns a single voucher row chosen by the entity's i_id, with every column copied.
            /// If no row matches, or the read fails, the voucherML created at the start comes back
            /// with all of its fields at their defaults. The caller has to check a field such as
            /// i_id to tell "not found" from a real row.
            /// </summary>
            public Model.voucherML getvoucherDetail(Model.voucherML entity)
            {
                 Model.voucherML vouc = new Model.voucherML();  
                 try  
                 {  
                     string sField = " *";
                     string sTable = "voucher";
                     // With a null entity, no i_id condition is added and TOP 1 returns whichever
                     // row the server reads first.
                     string sEntity = " WHERE 1=1";
                    if (entity!=null)
                     {
                         sEntity += " and  i_id = @i_id ";

                     }
                     // WITH (NOLOCK) lets the read ignore other sessions' locks, so it can see
                     // changes from transactions that have not yet committed.
                     string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}",
                         sField,sTable,sEntity);
                     DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);


                    // Binds @i_id only when the condition was added above, so the placeholder and
                    // its value always appear together.
                    if (entity!=null)
                    {
                        DbObject.AddInParameter(dbCmd, "@i_id", DbType.Int32, entity.i_id);
                    }
                     using (IDataReader reader = DbObject.ExecuteReader(dbCmd))
                     {
                         // TOP 1 means this loop runs at most once, filling the single object made
                         // before the try.
                         while (reader.Read())
                         {

                             vouc.i_id = DbFieldHelper.GetInt(reader, "i_id");
                             vouc.iperiod= DbFieldHelper.GetInt(reader, "iperiod");
                                vouc.csign = DbFieldHelper.GetString(reader,"csign");
                                vouc.isignseq = DbFieldHelper.GetInt(reader, "isignseq");
                                vouc.ino_id = DbFieldHelper.GetInt(reader, "ino_id");
                                vouc.inid = DbFieldHelper.GetInt(reader, "inid");

                                vouc.dbill_date = DbFieldHelper.GetDateTime(reader, "dbill_date");
                                vouc.idoc = DbFieldHelper.GetInt(reader, "idoc");
                                vouc.cbill = DbFieldHelper.GetString(reader,"cbill");
                                vouc.ccheck = DbFieldHelper.GetString(reader,"ccheck");
                                vouc.cbook = DbFieldHelper.GetString(reader,"cbook");
                                vouc.ibook = DbFieldHelper.GetInt(reader, "ibook");
                                vouc.ccashier = DbFieldHelper.GetString(reader,"ccashier");
                                vouc.cdigest = DbFieldHelper.GetString(reader,"cdigest");
                                vouc.ccode = DbFieldHelper.GetString(reader,"ccode");
                                vouc.cexch_name = DbFieldHelper.GetString(reader,"cexch_name");
                                vouc.md = DbFieldHelper.GetDecimal(reader, "md");
                                vouc.mc = DbFieldHelper.GetDecimal(reader, "mc");
                                vouc.csettle = DbFieldHelper.GetString(reader,"csettle");
                                vouc.cn_id = DbFieldHelper.GetString(reader,"cn_id");
                                vouc.dt_date = DbFieldHelper.GetDateTime(reader, "dt_date");
                                vouc.cdept_id = DbFieldHelper.GetString(reader,"cdept_id");
                                vouc.cperson_id = DbFieldHelper.GetString(reader,"cperson_id");
                                vouc.ccus_id = DbFieldHelper.GetString(reader,"ccus_id");
                                vouc.csup_id = DbFieldHelper.GetString(reader,"csup_id");
                                vouc.citem_id = DbFieldHelper.GetString(reader,"citem_id");
                                vouc.citem_class = DbFieldHelper.GetString(reader,"citem_class");
                                vouc.cname = DbFieldHelper.GetString(reader,"cname");
                                vouc.ccode_equal = DbFieldHelper.GetString(reader,"ccode_equal");
                                vouc.iflagbank = DbFieldHelper.GetInt(reader, "iflagbank");
                                vouc.iflagPerson = DbFieldHelper.GetInt(reader, "iflagPerson");
                                vouc.bdelete = DbFieldHelper.GetInt(reader, "bdelete");
                                vouc.ssxznum = DbFieldHelper.GetInt(reader, "ssxznum");
                                vouc.iyear = DbFieldHelper.GetInt(reader, "iyear");
                                vouc.iYPeriod = DbFieldHelper.GetInt(reader,"iYPeriod");
                                vouc.daudit_date = DbFieldHelper.GetDateTime(reader, "daudit_date");
                                vouc.cErrReason = DbFieldHelper.GetString(reader,"cErrReason");
                                vouc.wllqDate = DbFieldHelper.GetDateTime(reader, "wllqDate");
                                vouc.cblueoutno_id = DbFieldHelper.GetString(reader,"cblueoutno_id");

                         }
                     }
                 }
                 catch (Exception ex)  
                 { 
                     Data_access.PublicExe.createErrorLog(log1, "获取" + log1, ex.Message);  
                 }  
                 return vouc;
             }

            /// <summary>
            /// Counts voucher rows matching a caller-supplied clause, which is appended verbatim
            /// and so must start with WHERE or be empty. Unlike the other methods, it has no try
            /// block, so a bad clause or a failed connection throws to the caller.
            /// </summary>
            public int getCounts(string where)
        {
            int iresult = 0;
            // An empty where counts the whole table. COUNT(0) counts every row, whatever the
            // column values are.
            string sql = string.Format("select COUNT(0) as counts from voucher  {0}",where);
            DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
            // Convert.ToInt32 of a null scalar gives 0, but the COUNT query always returns exactly
            // one row.
            iresult = Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));
            return iresult;
        }
        /// <summary>
        /// 返回指定科目和包括年的会计期间合计值
        /// </summary>
        /// <param name="iYPeriod"></param>
        /// <param name="ccode"></param>
        /// <returns></returns>
        public decimal getSumByCI(string iYPeriod,string ccode)
        {
            // Stays 0 when no rows match or when the query fails. The caller cannot tell these two
            // cases apart.
            decimal iresult = 0;
            try
            {
                // Gives debits minus credits for one account code in one period. With md values of
                // 500 and 200 and an mc of 300, it returns 400. Grouping by the single filtered
                // ccode produces one row or none.
                string sql = "select (SUM(md)-SUM(mc)) as mo  from voucher  where iYPeriod=@iYPeriod and  ccode=@ccode  group by ccode";
                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCmd, "@iYPeriod", DbType.String, iYPeriod);
                DbObject.AddInParameter(dbCmd, "@ccode", DbType.String, ccode);
                // If no rows match, ExecuteScalar returns null and Convert.ToDecimal turns that
                // into 0. If the sums themselves are NULL, the DBNull conversion throws, and the
                // error is caught and logged.
                iresult = Convert.ToDecimal(DbObject.ExecuteScalar(dbCmd));
            }
            catch (Exception ex)
            {
                Data_access.PublicExe.createErrorLog(log1, "返回指定科目和包括年的会计期间合计值 ", ex.Message);
            }
            return iresult;
        }
        /// <summary>
        /// 返回指定会计期间内的最大凭证号
        /// </summary>
        /// <param name="iYPeriod"></param>
        /// <param name="csign"></param>
        /// <returns></returns>
        public string getMaxIno_id(string iYPeriod,string csign)
        {
            // Returned as is when the query fails, so callers get an empty string instead of a
            // number on error.
            string sresult = "";
            try
            {
                // For a period and csign with no vouchers, this yields 1. If the highest existing
                // ino_id is 17, it yields 18.
                string sql = "select ISNULL(MAX(ino_id),0)+1 as ino_id from voucher where iYPeriod=@iYPeriod and csign=@csign";//凭证号为月内最大凭证号+1
                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCmd, "@iYPeriod", DbType.String, iYPeriod);
                DbObject.AddInParameter(dbCmd, "@csign", DbType.String, csign);
                // The scalar is turned into its text form, so callers get something like "18"
                // rather than an int.
                sresult =Convert.ToString(DbObject.ExecuteScalar(dbCmd));
            }
            catch (Exception ex)
            {
                Data_access.PublicExe.createErrorLog(log1, "返回指定会计期间内的最大凭证号 ", ex.Message);
            }
            return sresult;
        }
        /// <summary>
        /// 执行sql语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public bool ExeVoucher(string sql)
        {
            // Runs any SQL text given by the caller, unchanged and without parameters. The result
            // is true only when ExecuteReturnValue returns 0.
            bool IsFlag=false;
                 try  
                 {  
                    // A null or empty statement skips the database call and returns false.
                    if (!string.IsNullOrEmpty(sql))
                     {
                         DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                         int ire = ExecuteReturnValue(dbCmd);
                         IsFlag = ire == 0 ? true : false;  
                     }
                 }
                 catch (Exception ex)  
                 { 
                     Data_access.PublicExe.createErrorLog(log1, "执行sql语句 ", ex.Message);
                 }
                 return IsFlag;  
        }
            
        /// <summary>
        /// 返回执行sql语句数量
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int getSqlCounts(string sql)
        {
            // Runs caller SQL and returns the first column of the first row as an int. Empty SQL,
            // or any error, gives 0.
            int iresult = 0;
            try
            {
                if (!string.IsNullOrEmpty(sql))
                {
                    DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                    // A query with no rows gives a null scalar, which Convert.ToInt32 turns into
                    // 0. A non-numeric value throws and is logged.
                    iresult = Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));
                }
            }
            catch (Exception ex)
            {
                Data_access.PublicExe.createErrorLog(log1, "返回执行sql语句数量 ", ex.Message);
            }
            return iresult;
        }
        /// <summary>
        /// 获取根据sql语句列表
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<Model.voucherML> getSQLVoucherList(string sql,int type)
        {
            // Runs caller SQL and maps each row to a voucherML. Nine columns are always read:
            // iperiod, csign, ino_id, dbill_date, cbill, cdigest, md, mc and iyear. type then adds
            // extra columns: 1 reads bcheck and ccheck, 2 reads ibook and cbook, and 3 reads
            // ccheck, daudit_date and cbook. Any other type reads only the nine. The query
            // therefore has to return every column the chosen type reads.
            List<Model.voucherML> Modelvoucher = new List<Model.voucherML>();
            try
            {
                // With null or empty SQL, nothing runs and the method returns an empty list.
                if (!string.IsNullOrEmpty(sql))
                {


                    DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                    using (IDataReader reader = DbObject.ExecuteReader(dbCmd))
                    {
                        while (reader.Read())
                        {
                            Model.voucherML vouc = new Model.voucherML();
                            vouc.iperiod = DbFieldHelper.GetInt(reader, "iperiod");
                            vouc.csign = DbFieldHelper.GetString(reader, "csign");
                            vouc.ino_id = DbFieldHelper.GetInt(reader, "ino_id");
                            vouc.dbill_date = DbFieldHelper.GetDateTime(reader, "dbill_date");
                            vouc.cbill = DbFieldHelper.GetString(reader, "cbill");
                            vouc.cdigest = DbFieldHelper.GetString(reader, "cdigest");
                            vouc.md = DbFieldHelper.GetDecimal(reader, "md");
                            vouc.mc = DbFieldHelper.GetDecimal(reader, "mc");
                            vouc.iyear = DbFieldHelper.GetInt(reader, "iyear");
                            // Each type reads its extra columns by name, so the caller's SQL has
                            // to select them. A query built for type 1 has to include bcheck and
                            // ccheck.
                            if (type == 1)
                            {
                                vouc.bcheck = DbFieldHelper.GetInt(reader, "bcheck");
                                vouc.ccheck = DbFieldHelper.GetString(reader, "ccheck");
                            }
                            else if (type == 2)
                            {
                                vouc.ibook = DbFieldHelper.GetInt(reader, "ibook");
                                vouc.cbook = DbFieldHelper.GetString(reader, "cbook");
                            }
                            else if (type == 3)
                            {
                                vouc.cbill = DbFieldHelper.GetString(reader, "cbill");
                                vouc.ccheck = DbFieldHelper.GetString(reader, "ccheck");
                                vouc.daudit_date = DbFieldHelper.GetDateTime(reader, "daudit_date");
                                vouc.cbook = DbFieldHelper.GetString(reader, "cbook");
                            }

                            // Any error while reading a row goes to the catch. The rows already
                            // added are still returned.
                            Modelvoucher.Add(vouc);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Data_access.PublicExe.createErrorLog(log1, "获取根据sql语句列表", ex.Message);
            }
            return Modelvoucher;  
        }
            
        /// <summary>
        ///  获取根据sql语句人员列表
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="type"> 1制单人  2审核人 3记账人 4年份 5期间</param>
        /// <returns></returns>
        public List<string> getSQLPsnList(string sql, int type)
        {
            // Runs caller SQL and returns one string per row, taken from the column that type
            // selects, as the existing summary lists. Duplicates are kept unless the SQL itself
            // uses DISTINCT. A type outside 1 to 5 reads rows but adds nothing, so the list comes
            // back empty.
            List<string> Modelvoucher = new List<string>();
            try
            {
                if (!string.IsNullOrEmpty(sql))
                {


                    DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                    using (IDataReader reader = DbObject.ExecuteReader(dbCmd))
                    {
                        while (reader.Read())
                        {
                            // The column chosen by type has to be in the caller's result set. For
                            // example, type 3 needs a cbook column.
                            if (type == 1)
                            {
                                string cbill = DbFieldHelper.GetString(reader, "cbill");
                                Modelvoucher.Add(cbill);
                            }
                            else if (type == 2)
                            {
                                string ccheck = DbFieldHelper.GetString(reader, "ccheck");
                                Modelvoucher.Add(ccheck);

                            }
                            else if (type == 3)
                            {
                                string cbook = DbFieldHelper.GetString(reader, "cbook");
                                Modelvoucher.Add(cbook);

                            }
                            else if (type == 4)
                            {
                                // Year and period are read as ints and turned into text, so 5
                                // becomes "5". Types 1 to 3 are read straight as strings.
                                string iyear = DbFieldHelper.GetInt32(reader, "iyear").ToString();
                                Modelvoucher.Add(iyear);

                            }
                            else if (type == 5)
                            {
                                string iYPeriod = DbFieldHelper.GetInt32(reader, "iYPeriod").ToString();
                                Modelvoucher.Add(iYPeriod);

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Data_access.PublicExe.createErrorLog(log1, "获取根据sql语句人员列表 ", ex.Message);
            }
            return Modelvoucher;  
        }
            
        /// <summary>
        /// 获取凭证里面已经发生的年、月，作为查询条件
        /// </summary>
        /// <param name="type"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public List<string> getYearAndMonth(int type,string year)
        {
            // Returns the distinct values already present in voucher, to be used as search
            // choices. Type 1 gives every iyear. Type 2 gives every iperiod within the given year.
            // Any other type runs no query and returns an empty list.
            List<string> ResultList = new List<string>();
            try
            {
                string sql = "";
                // Type 1 ignores the year argument completely.
                if (type == 1)
                {
                    sql = "select distinct iyear from voucher ";
                }
                else if (type == 2)
                {
                    sql = "select distinct iperiod from voucher  where iyear=@iyear";
                }
                // sql stays empty for an unknown type, which skips the query entirely.
                if (!string.IsNullOrEmpty(sql))
                {
                    DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                    if (type == 2)
                    {
                        // The year is bound as a string only for type 2, because only that
                        // statement uses the @iyear placeholder.
                        DbObject.AddInParameter(dbCmd, "@iyear", DbType.String, year);
                    }
                    using (IDataReader reader = DbObject.ExecuteReader(dbCmd))
                    {
                        while (reader.Read())
                        {
                            // Both columns are read through DbFieldHelper.GetString, and the
                            // values are added in whatever order the server returns them, since
                            // neither query has an ORDER BY.
                            if (type == 1)
                            {
                                string iyear= DbFieldHelper.GetString(reader, "iyear");
                                ResultList.Add(iyear);
                            }
                            else if(type == 2)
                            {
                                string iPeriod = DbFieldHelper.GetString(reader, "iperiod");
                                ResultList.Add(iPeriod);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Data_access.PublicExe.createErrorLog(log1, "获取凭证里面已经发生的年、月，作为查询条件 ", ex.Message);
            }
            return ResultList;  
        }

        /// <summary>
        /// 根据凭证号和行号查询摘要
        /// </summary>
        /// <param name="ino_id"></param>
        /// <param name="inid"></param>
        /// <returns></returns>
        public string getCdigest(string ino_id, string inid)
        {
            // Returns the cdigest of the row with the given ino_id and inid. It returns an empty
            // string when either argument is missing, when no row matches, or when the query
            // fails.
            string iresult = "";
            try
            {
                // Both keys are required. If either is null or empty, no query runs.
                if (!string.IsNullOrEmpty(ino_id) && !string.IsNullOrEmpty(inid))
                {

                    string sql = "  select cdigest from voucher where ino_id=@ino_id and inid=@inid";
                    DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                    DbObject.AddInParameter(dbCmd, "@ino_id", DbType.String, ino_id);
                    DbObject.AddInParameter(dbCmd, "@inid", DbType.String, inid);
                    // ExecuteScalar gives null when no row matches, which leaves the empty default
                    // in place.
                    if (DbObject.ExecuteScalar(dbCmd) != null)
                    {
                        iresult = DbObject.ExecuteScalar(dbCmd).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Data_access.PublicExe.createErrorLog(log1, "根据凭证号和行号查询摘要", ex.Message);
            }
            return iresult;
        }
    }
}
