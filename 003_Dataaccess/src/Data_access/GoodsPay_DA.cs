/*
 * Runs SQL text against the GoodsPay table, whose rows are addressed by an integer ID and hold
 * cPOrderCode, a group of Recover… and …R columns, a matching group of Give… and …G columns, and
 * Remark1 and Remark2. The list and count splice in a caller-written WHERE clause, while save,
 * update and delete bind every value as a parameter. Error handling differs by method: the list
 * and delete rethrow, save and update return -1 without logging, and the count returns -1.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using DataAccess.Common;

namespace Data_access
{
    public class GoodsPay_DA: BaseDataAccess
    {
        public GoodsPay_DA(string dbConnString)
            : base(dbConnString)
        { }
        public GoodsPay_DA()
            : base(string.Empty)
        { }
        public List<GoodsPay_Model> GetGoodsPayList(string where)
        {
            // The list is returned only when the whole read succeeds; any exception is rethrown
            // unchanged by the catch below.
            List<GoodsPay_Model> gs = new List<GoodsPay_Model>();
            try
            {
                // where is placed before the ORDER BY, so it must be empty or a full clause
                // beginning with WHERE; ordering by ID desc puts the highest ID first.
                string sqltxt = string.Format(@"select * from GoodsPay  {0}   order by ID desc  ", where);
                DbCommand cmd = DbObject.GetSqlStringCommand(sqltxt);
                using (IDataReader reader = DbObject.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        // All 18 columns are mapped by name; PayTypeR, PayBankR, PayTypeG and
                        // PayBankG are read as integers, and the two dates as DateTime.
                        GoodsPay_Model mdl = new GoodsPay_Model();
                        mdl.ID = DbFieldHelper.GetInt(reader, "ID");
                        mdl.cPOrderCode = DbFieldHelper.GetString(reader, "cPOrderCode");
                        mdl.RecoverMan = DbFieldHelper.GetString(reader, "RecoverMan");
                        mdl.RecoverDate = DbFieldHelper.GetDateTime(reader, "RecoverDate");
                        mdl.RecoverSaleman = DbFieldHelper.GetString(reader, "RecoverSaleman");
                        mdl.PayTypeR = DbFieldHelper.GetInt(reader, "PayTypeR");
                        mdl.PayNOR = DbFieldHelper.GetString(reader, "PayNOR");
                        mdl.PayBankR = DbFieldHelper.GetInt(reader, "PayBankR");
                        mdl.PayNoteR = DbFieldHelper.GetString(reader, "PayNoteR");
                        mdl.GiveMan = DbFieldHelper.GetString(reader, "GiveMan");
                        mdl.GiveDate = DbFieldHelper.GetDateTime(reader, "GiveDate");
                        mdl.GiveSaleman = DbFieldHelper.GetString(reader, "GiveSaleman");
                        mdl.PayTypeG = DbFieldHelper.GetInt(reader, "PayTypeG");
                        mdl.PayNOG = DbFieldHelper.GetString(reader, "PayNOG");
                        mdl.PayBankG = DbFieldHelper.GetInt(reader, "PayBankG");
                        mdl.PayNoteG = DbFieldHelper.GetString(reader, "PayNoteG");
                        mdl.Remark1 = DbFieldHelper.GetString(reader, "Remark1");
                        mdl.Remark2 = DbFieldHelper.GetString(reader, "Remark2");
                       
                        gs.Add(mdl);

                    }
                }
            }
            catch (Exception ex)
            { throw; }
            return gs;
        }
        public int SaveGoodsPay(GoodsPay_Model entity)
        {
            // -1 is returned if any step throws; otherwise the value is whatever
            // ExecuteReturnValue gives for the insert.
            int i = -1;
            try
            {
                // ID is not in the column list, so the database must supply it. Each of the other
                // 17 columns is written from the entity with no skipping of unset values, unlike
                // the stored-procedure inserts in the other access classes.
                string sqltxt = string.Format(@"insert into GoodsPay(cPOrderCode,RecoverMan,RecoverDate,RecoverSaleman,PayTypeR,PayNOR,PayBankR,PayNoteR,GiveMan,GiveDate,GiveSaleman,PayTypeG,PayNOG,PayBankG,PayNoteG,Remark1,Remark2)values(@cPOrderCode,@RecoverMan,@RecoverDate,@RecoverSaleman,@PayTypeR,@PayNOR,@PayBankR,@PayNoteR,@GiveMan,@GiveDate,@GiveSaleman,@PayTypeG,@PayNOG,@PayBankG,@PayNoteG,@Remark1,@Remark2)");
                DbCommand cmd = DbObject.GetSqlStringCommand(sqltxt);
                DbObject.AddInParameter(cmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                DbObject.AddInParameter(cmd, "@RecoverMan", DbType.String, entity.RecoverMan);
                DbObject.AddInParameter(cmd, "@RecoverDate", DbType.DateTime, entity.RecoverDate);
                DbObject.AddInParameter(cmd, "@RecoverSaleman", DbType.String, entity.RecoverSaleman);
                DbObject.AddInParameter(cmd, "@PayTypeR", DbType.Int32, entity.PayTypeR);
                DbObject.AddInParameter(cmd, "@PayNOR", DbType.String, entity.PayNOR);
                DbObject.AddInParameter(cmd, "@PayBankR", DbType.Int32, entity.PayBankR);
                DbObject.AddInParameter(cmd, "@PayNoteR", DbType.String, entity.PayNoteR);
                DbObject.AddInParameter(cmd, "@GiveMan", DbType.String, entity.GiveMan);
                DbObject.AddInParameter(cmd, "@GiveDate", DbType.DateTime, entity.GiveDate);
                DbObject.AddInParameter(cmd, "@GiveSaleman", DbType.String, entity.GiveSaleman);
                DbObject.AddInParameter(cmd, "@PayTypeG", DbType.Int32, entity.PayTypeG);
                DbObject.AddInParameter(cmd, "@PayNOG", DbType.String, entity.PayNOG);
                DbObject.AddInParameter(cmd, "@PayBankG", DbType.Int32, entity.PayBankG);
                DbObject.AddInParameter(cmd, "@PayNoteG", DbType.String, entity.PayNoteG);
                DbObject.AddInParameter(cmd, "@Remark1", DbType.String, entity.Remark1);
                DbObject.AddInParameter(cmd, "@Remark2", DbType.String, entity.Remark2);
                // The catch below discards the exception without logging, so -1 is the only sign
                // of failure.
                i = ExecuteReturnValue(cmd);
            }
            catch (Exception ex)
            { }
            return i;
        }
        public void DeleteGoodsPay(int ID)
        {
            try
            {
                // Removes the row with this ID; nothing is returned, so failure is visible only
                // through the exception rethrown below.
                string sqltxt = string.Format(@"delete from GoodsPay where ID=@ID");
                DbCommand cmd = DbObject.GetSqlStringCommand(sqltxt);
                DbObject.AddInParameter(cmd, "@ID", DbType.Int32, ID);
                int i = ExecuteReturnValue(cmd);
            }
            catch (Exception ex)
            { throw; }
        }
        public int UpdateGoodsPay(GoodsPay_Model entity)
        {
            // Same -1 convention as SaveGoodsPay: -1 if anything throws, otherwise the helper's
            // result.
            int i = -1;
            try
            {
                // Overwrites every column of the row whose ID matches entity.ID, so the entity
                // must carry current values for fields meant to stay unchanged; an ID that matches
                // no row changes nothing.
                string sqltxt = string.Format(@"update GoodsPay set cPOrderCode=@cPOrderCode,RecoverMan=@RecoverMan,RecoverDate=@RecoverDate,RecoverSaleman=@RecoverSaleman,PayTypeR=@PayTypeR,PayNOR=@PayNOR,PayBankR=@PayBankR,PayNoteR=@PayNoteR,GiveMan=@GiveMan,GiveDate=@GiveDate,GiveSaleman=@GiveSaleman,PayTypeG=@PayTypeG,PayNOG=@PayNOG,PayBankG=@PayBankG,PayNoteG=@PayNoteG,Remark1=@Remark1,Remark2=@Remark2  where ID = @ID");
                DbCommand cmd = DbObject.GetSqlStringCommand(sqltxt);
                DbObject.AddInParameter(cmd, "@ID", DbType.Int32, entity.ID);
                DbObject.AddInParameter(cmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
                DbObject.AddInParameter(cmd, "@RecoverMan", DbType.String, entity.RecoverMan);
                DbObject.AddInParameter(cmd, "@RecoverDate", DbType.DateTime, entity.RecoverDate);
                DbObject.AddInParameter(cmd, "@RecoverSaleman", DbType.String, entity.RecoverSaleman);
                DbObject.AddInParameter(cmd, "@PayTypeR", DbType.Int32, entity.PayTypeR);
                DbObject.AddInParameter(cmd, "@PayNOR", DbType.String, entity.PayNOR);
                DbObject.AddInParameter(cmd, "@PayBankR", DbType.Int32, entity.PayBankR);
                DbObject.AddInParameter(cmd, "@PayNoteR", DbType.String, entity.PayNoteR);
                DbObject.AddInParameter(cmd, "@GiveMan", DbType.String, entity.GiveMan);
                DbObject.AddInParameter(cmd, "@GiveDate", DbType.DateTime, entity.GiveDate);
                DbObject.AddInParameter(cmd, "@GiveSaleman", DbType.String, entity.GiveSaleman);
                DbObject.AddInParameter(cmd, "@PayTypeG", DbType.Int32, entity.PayTypeG);
                DbObject.AddInParameter(cmd, "@PayNOG", DbType.String, entity.PayNOG);
                DbObject.AddInParameter(cmd, "@PayBankG", DbType.Int32, entity.PayBankG);
                DbObject.AddInParameter(cmd, "@PayNoteG", DbType.String, entity.PayNoteG);
                DbObject.AddInParameter(cmd, "@Remark1", DbType.String, entity.Remark1);
                DbObject.AddInParameter(cmd, "@Remark2", DbType.String, entity.Remark2);
                // Any exception is dropped in the catch below, and -1 is returned.
                i = ExecuteReturnValue(cmd);
            }
            catch (Exception ex)
            { }
            return i;
        }
       
        public int GetCounts(string where)
        {
            try
            {
                // where follows the table name verbatim: empty counts all rows, otherwise it must
                // start with WHERE. The same string can be given to GetGoodsPayList to count the
                // rows it lists.
                string sqltxt = string.Format(@"select count(*) as counts from GoodsPay {0}", where);
                DbCommand cmd = DbObject.GetSqlStringCommand(sqltxt);
                // Convert.ToInt32 turns the COUNT(*) scalar into an int.
                int counts = Convert.ToInt32(DbObject.ExecuteScalar(cmd));
                return counts;
            }
            catch (Exception ex)
            {
                // -1 marks a failed query, distinct from a real count of 0; the exception itself
                // is not kept.
                return -1;
            }
        }
    }
}
