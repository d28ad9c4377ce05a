/*
 * Reads, inserts, updates, deletes and counts rows of the CostWriteOff table, mapping each row to
 * a CostWriteOff_Model made of an order code, many paired boolean flags, two integer type fields
 * and several strings. All SQL runs through DbObject and ExecuteReturnValue from BaseDataAccess,
 * so an instance needs its connection string from the constructor before any call. The list and
 * count queries paste a caller-supplied SQL tail into the statement text, while insert, update and
 * delete bind every value as a named parameter. Error handling differs: the list and delete calls
 * rethrow, while save, update and count return -1 instead.
 */
using System;
using DataAccess.Common;
using Model;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
namespace Data_access
{
	/// <summary>
	/// Keeps no state of its own beyond what BaseDataAccess holds; each method builds, runs and
	/// drops a fresh command.
	/// </summary>
	public class CostWriteOff_DA : BaseDataAccess
	{
		/// <summary>
		/// Passes the connection string to BaseDataAccess, which owns the DbObject that every
		/// method below uses to build and run commands.
		/// </summary>
		public CostWriteOff_DA(string dbConnString) : base(dbConnString)
		{
		}
		public CostWriteOff_DA() : base(string.Empty)
		{
		}

		/// <summary>
		/// Returns every matching row, newest ID first. The where argument is copied into the SQL
		/// text as is, so it must be empty or a full clause beginning with the keyword, e.g. "where
		/// POrderCode='A1'".
		/// </summary>
		public List<CostWriteOff_Model> GetCostWriteOffList(string where)
		{
			List<CostWriteOff_Model> list = new List<CostWriteOff_Model>();
			try
			{
				// With where = "where ID>5" the text becomes "select * from CostWriteOff  where
				// ID>5   order by ID desc  "; an empty where selects the whole table.
				string sqlcmd = string.Format("select * from CostWriteOff  {0}   order by ID desc  ", where);
				DbCommand cmd = this.DbObject.GetSqlStringCommand(sqlcmd);
				// The using block closes the reader even when mapping a row throws, so the
				// connection is not held open by a failed read.
				using (IDataReader dr = this.DbObject.ExecuteReader(cmd))
				{
					while (dr.Read())
					{
						// Each column is fetched by name through DbFieldHelper, so the column
						// order that select * yields does not matter here.
						CostWriteOff_Model cr = new CostWriteOff_Model();
						cr.ID = DbFieldHelper.GetInt(dr, "ID");
						cr.POrderCode = DbFieldHelper.GetString(dr, "POrderCode");
						cr.BePayment = DbFieldHelper.GetBoolean(dr, "BePayment");
						cr.BeHasPayment = DbFieldHelper.GetBoolean(dr, "BeHasPayment");
						cr.BeHasXF = DbFieldHelper.GetBoolean(dr, "BeHasXF");
						cr.BeXF = DbFieldHelper.GetBoolean(dr, "BeXF");
						cr.BeHasTF = DbFieldHelper.GetBoolean(dr, "BeHasTF");
						cr.BeHasYJ = DbFieldHelper.GetBoolean(dr, "BeHasYJ");
						cr.BeYJ = DbFieldHelper.GetBoolean(dr, "BeYJ");
						cr.BeHasHDF = DbFieldHelper.GetBoolean(dr, "BeHasHDF");
						cr.BeHDF = DbFieldHelper.GetBoolean(dr, "BeHDF");
						cr.BeHasHKK = DbFieldHelper.GetBoolean(dr, "BeHasHKK");
						cr.BeHKK = DbFieldHelper.GetBoolean(dr, "BeHKK");
						cr.BeHasYWF = DbFieldHelper.GetBoolean(dr, "BeHasYWF");
						cr.BeDF = DbFieldHelper.GetBoolean(dr, "BeDF");
						cr.BeHasDF = DbFieldHelper.GetBoolean(dr, "BeHasDF");
						cr.BeSHF = DbFieldHelper.GetBoolean(dr, "BeSHF");
						cr.BeHasSHF = DbFieldHelper.GetBoolean(dr, "BeHasSHF");
						cr.BeZZF = DbFieldHelper.GetBoolean(dr, "BeZZF");
						cr.BeHasZZF = DbFieldHelper.GetBoolean(dr, "BeHasZZF");
						cr.BeJHF = DbFieldHelper.GetBoolean(dr, "BeJHF");
						cr.BeHasJHF = DbFieldHelper.GetBoolean(dr, "BeHasJHF");
						cr.BeCFYF = DbFieldHelper.GetBoolean(dr, "BeCFYF");
						cr.BeHasCFYF = DbFieldHelper.GetBoolean(dr, "BeHasCFYF");
						cr.BeCFDF = DbFieldHelper.GetBoolean(dr, "BeCFDF");
						cr.BeHasCFDF = DbFieldHelper.GetBoolean(dr, "BeHasCFDF");
						cr.BeCFHF = DbFieldHelper.GetBoolean(dr, "BeCFHF");
						cr.BeHasCFHF = DbFieldHelper.GetBoolean(dr, "BeHasCFHF");
						cr.BeHKSH = DbFieldHelper.GetBoolean(dr, "BeHKSH");
						cr.BeHasHKSH = DbFieldHelper.GetBoolean(dr, "BeHasHKSH");
						cr.BeHKFF = DbFieldHelper.GetBoolean(dr, "BeHKFF");
						cr.BeHasHKFF = DbFieldHelper.GetBoolean(dr, "BeHasHKFF");
						cr.Beywyjk = DbFieldHelper.GetBoolean(dr, "Beywyjk");
						cr.BeHasywyjk = DbFieldHelper.GetBoolean(dr, "BeHasywyjk");
						// cStartBatch and the hkff and hksh text fields are read as strings, while
						// hkffType and hkshType are read as integers, matching the DbTypes used
						// when saving and updating.
						cr.cStartBatch = DbFieldHelper.GetString(dr, "cStartBatch");
						cr.hkffType = DbFieldHelper.GetInt(dr, "hkffType");
						cr.hkffjybm = DbFieldHelper.GetString(dr, "hkffjybm");
						cr.hkffsm = DbFieldHelper.GetString(dr, "hkffsm");
						cr.hkshType = DbFieldHelper.GetInt(dr, "hkshType");
						cr.hkshjybm = DbFieldHelper.GetString(dr, "hkshjybm");
						cr.hkshsm = DbFieldHelper.GetString(dr, "hkshsm");
						cr.BeTF = DbFieldHelper.GetBoolean(dr, "BeTF");
						cr.BeYWF = DbFieldHelper.GetBoolean(dr, "BeYWF");

						cr.BeYJ = DbFieldHelper.GetBoolean(dr, "BeYJ");
						cr.BeHasYJ = DbFieldHelper.GetBoolean(dr, "BeHasYJ");
						// Rows are appended in reader order, so the list keeps the descending ID
						// order from the query.
						list.Add(cr);
					}
				}
			}
			catch (Exception ex)
			{
				// A bare throw keeps the original stack trace; the partly filled list is discarded
				// and the caller gets the exception itself.
				throw;
			}
			// When no row matches, the result is an empty list rather than null.
			return list;
		}



		/// <summary>
		/// Inserts one record built from every field of entity and returns what ExecuteReturnValue
		/// reports, or -1 when anything throws.
		/// </summary>
		public int SaveCostWriteOff(CostWriteOff_Model entity)
		{
			int counts = -1;
			try
			{
				// ID is left out of the column list, so its value comes from the database side,
				// not from entity.ID. string.Format has no placeholders here and returns the text
				// unchanged.
				string sqlcmd = string.Format("insert into CostWriteOff(POrderCode,BePayment,BeHasPayment,BeHasXF,BeXF,BeHasTF,BeHasYJ,BeYJ,BeHasHDF,BeHDF,BeHasHKK,BeHKK,BeHasYWF,BeDF,BeHasDF,BeSHF,BeHasSHF,BeZZF,BeHasZZF,BeJHF,BeHasJHF,BeCFYF,BeHasCFYF,BeCFDF,BeHasCFDF,BeCFHF,BeHasCFHF,BeHKSH,BeHasHKSH,BeHKFF,BeHasHKFF,cStartBatch,Beywyjk,BeHasywyjk,hkffType,hkffjybm,hkshType,hkshjybm,hkshsm,hkffsm,BeTF,BeYWF)values(@POrderCode,@BePayment,@BeHasPayment,@BeHasXF,@BeXF,@BeHasTF,@BeHasYJ,@BeYJ,@BeHasHDF,@BeHDF,@BeHasHKK,@BeHKK,@BeHasYWF,@BeDF,@BeHasDF,@BeSHF,@BeHasSHF,@BeZZF,@BeHasZZF,@BeJHF,@BeHasJHF,@BeCFYF,@BeHasCFYF,@BeCFDF,@BeHasCFDF,@BeCFHF,@BeHasCFHF,@BeHKSH,@BeHasHKSH,@BeHKFF,@BeHasHKFF,@cStartBatch,@Beywyjk,@BeHasywyjk,@hkffType,@hkffjybm,@hkshType,@hkshjybm,@hkshsm,@hkffsm,@BeTF,@BeYWF)");
				DbCommand cmd = this.DbObject.GetSqlStringCommand(sqlcmd);
				// Each value goes in as a named parameter, so text in POrderCode or the note
				// fields is never spliced into the SQL.
				this.DbObject.AddInParameter(cmd, "@POrderCode", DbType.String, entity.POrderCode);
				this.DbObject.AddInParameter(cmd, "@BePayment", DbType.Boolean, entity.BePayment);
				this.DbObject.AddInParameter(cmd, "@BeHasPayment", DbType.Boolean, entity.BeHasPayment);
				this.DbObject.AddInParameter(cmd, "@BeHasXF", DbType.Boolean, entity.BeHasXF);
				this.DbObject.AddInParameter(cmd, "@BeXF", DbType.Boolean, entity.BeXF);
				this.DbObject.AddInParameter(cmd, "@BeHasTF", DbType.Boolean, entity.BeHasTF);
				this.DbObject.AddInParameter(cmd, "@BeHasYJ", DbType.Boolean, entity.BeHasYJ);
				this.DbObject.AddInParameter(cmd, "@BeYJ", DbType.Boolean, entity.BeYJ);
				this.DbObject.AddInParameter(cmd, "@BeHasHDF", DbType.Boolean, entity.BeHasHDF);
				this.DbObject.AddInParameter(cmd, "@BeHDF", DbType.Boolean, entity.BeHDF);
				this.DbObject.AddInParameter(cmd, "@BeHasHKK", DbType.Boolean, entity.BeHasHKK);
				this.DbObject.AddInParameter(cmd, "@BeHKK", DbType.Boolean, entity.BeHKK);
				this.DbObject.AddInParameter(cmd, "@BeHasYWF", DbType.Boolean, entity.BeHasYWF);
				this.DbObject.AddInParameter(cmd, "@BeDF", DbType.Boolean, entity.BeDF);
				this.DbObject.AddInParameter(cmd, "@BeHasDF", DbType.Boolean, entity.BeHasDF);
				this.DbObject.AddInParameter(cmd, "@BeSHF", DbType.Boolean, entity.BeSHF);
				this.DbObject.AddInParameter(cmd, "@BeHasSHF", DbType.Boolean, entity.BeHasSHF);
				this.DbObject.AddInParameter(cmd, "@BeZZF", DbType.Boolean, entity.BeZZF);
				this.DbObject.AddInParameter(cmd, "@BeHasZZF", DbType.Boolean, entity.BeHasZZF);
				this.DbObject.AddInParameter(cmd, "@BeJHF", DbType.Boolean, entity.BeJHF);
				this.DbObject.AddInParameter(cmd, "@BeHasJHF", DbType.Boolean, entity.BeHasJHF);
				this.DbObject.AddInParameter(cmd, "@BeCFYF", DbType.Boolean, entity.BeCFYF);
				this.DbObject.AddInParameter(cmd, "@BeHasCFYF", DbType.Boolean, entity.BeHasCFYF);
				this.DbObject.AddInParameter(cmd, "@BeCFDF", DbType.Boolean, entity.BeCFDF);
				this.DbObject.AddInParameter(cmd, "@BeHasCFDF", DbType.Boolean, entity.BeHasCFDF);
				this.DbObject.AddInParameter(cmd, "@BeCFHF", DbType.Boolean, entity.BeCFHF);
				this.DbObject.AddInParameter(cmd, "@BeHasCFHF", DbType.Boolean, entity.BeHasCFHF);
				this.DbObject.AddInParameter(cmd, "@BeHKSH", DbType.Boolean, entity.BeHKSH);
				this.DbObject.AddInParameter(cmd, "@BeHasHKSH", DbType.Boolean, entity.BeHasHKSH);
				this.DbObject.AddInParameter(cmd, "@BeHKFF", DbType.Boolean, entity.BeHKFF);
				this.DbObject.AddInParameter(cmd, "@BeHasHKFF", DbType.Boolean, entity.BeHasHKFF);
				this.DbObject.AddInParameter(cmd, "@cStartBatch", DbType.String, entity.cStartBatch);
				this.DbObject.AddInParameter(cmd, "@Beywyjk", DbType.Boolean, entity.Beywyjk);
				this.DbObject.AddInParameter(cmd, "@BeHasywyjk", DbType.Boolean, entity.BeHasywyjk);
				// The two type fields are bound as Int32 and the remaining non-flag fields as
				// strings, mirroring how GetCostWriteOffList reads them back.
				this.DbObject.AddInParameter(cmd, "@hkffType", DbType.Int32, entity.hkffType);
				this.DbObject.AddInParameter(cmd, "@hkffjybm", DbType.String, entity.hkffjybm);
				this.DbObject.AddInParameter(cmd, "@hkffsm", DbType.String, entity.hkffsm);
				this.DbObject.AddInParameter(cmd, "@hkshType", DbType.Int32, entity.hkshType);
				this.DbObject.AddInParameter(cmd, "@hkshjybm", DbType.String, entity.hkshjybm);
				this.DbObject.AddInParameter(cmd, "@hkshsm", DbType.String, entity.hkshsm);
				this.DbObject.AddInParameter(cmd, "@BeTF", DbType.Boolean, entity.BeTF);
				this.DbObject.AddInParameter(cmd, "@BeYWF", DbType.Boolean, entity.BeYWF);
				// counts holds whatever ExecuteReturnValue returns for this command; this method
				// adds no meaning of its own to the number.
				counts = this.ExecuteReturnValue(cmd);
			}
			catch (Exception ex)
			{
			}
			// If any step above throws, the empty catch leaves counts at its starting -1, so
			// callers can only detect a failure through this value.
			return counts;
		}


		/// <summary>
		/// Removes the row whose ID matches; any exception reaches the caller, but the returned
		/// count in ret is never checked, so a missing ID goes unreported here.
		/// </summary>
		public void DeleteCostWriteOff(int ID)
		{
			try
			{
				// The ID is bound as an Int32 parameter rather than pasted into the text.
				string sqlcmd = string.Format("delete from CostWriteOff where ID=@ID");
				DbCommand cmd = this.DbObject.GetSqlStringCommand(sqlcmd);
				this.DbObject.AddInParameter(cmd, "@ID", DbType.Int32, ID);
				int ret = this.ExecuteReturnValue(cmd);
			}
			catch (Exception ex)
			{
				throw;
			}
		}


		/// <summary>
		/// Overwrites every column of the row whose ID equals entity.ID, so a model carrying only
		/// some changed values resets all other columns to whatever the model holds. Returns the
		/// ExecuteReturnValue result, or -1 on any exception.
		/// </summary>
		public int UpdateCostWriteOff(CostWriteOff_Model entity)
		{
			int counts = -1;
			try
			{
				// The column list matches the insert statement, with ID only in the where clause,
				// so the key itself is never changed by an update.
				string sqlcmd = string.Format("update CostWriteOff set POrderCode=@POrderCode,BePayment=@BePayment,BeHasPayment=@BeHasPayment,BeHasXF=@BeHasXF,BeXF=@BeXF,BeHasTF=@BeHasTF,BeHasYJ=@BeHasYJ,BeYJ=@BeYJ,BeHasHDF=@BeHasHDF,BeHDF=@BeHDF,BeHasHKK=@BeHasHKK,BeHKK=@BeHKK,BeHasYWF=@BeHasYWF,BeDF=@BeDF,BeHasDF=@BeHasDF,BeSHF=@BeSHF,BeHasSHF=@BeHasSHF,BeZZF=@BeZZF,BeHasZZF=@BeHasZZF,BeJHF=@BeJHF,BeHasJHF=@BeHasJHF,BeCFYF=@BeCFYF,BeHasCFYF=@BeHasCFYF,BeCFDF=@BeCFDF,BeHasCFDF=@BeHasCFDF,BeCFHF=@BeCFHF,BeHasCFHF=@BeHasCFHF,BeHKSH=@BeHKSH,BeHasHKSH=@BeHasHKSH,BeHKFF=@BeHKFF,BeHasHKFF=@BeHasHKFF,hkffType=@hkffType,hkffjybm=@hkffjybm,hkffsm=@hkffsm,hkshType=@hkshType,hkshjybm=@hkshjybm,hkshsm=@hkshsm,cStartBatch=@cStartBatch,Beywyjk=@Beywyjk,BeHasywyjk=@BeHasywyjk,BeTF=@BeTF,BeYWF=@BeYWF  where ID = @ID");
				DbCommand cmd = this.DbObject.GetSqlStringCommand(sqlcmd);
				// @ID is added first but is matched to the where clause by its name, like every
				// other parameter.
				this.DbObject.AddInParameter(cmd, "@ID", DbType.Int32, entity.ID);
				this.DbObject.AddInParameter(cmd, "@POrderCode", DbType.String, entity.POrderCode);
				this.DbObject.AddInParameter(cmd, "@BePayment", DbType.Boolean, entity.BePayment);
				this.DbObject.AddInParameter(cmd, "@BeHasPayment", DbType.Boolean, entity.BeHasPayment);
				this.DbObject.AddInParameter(cmd, "@BeHasXF", DbType.Boolean, entity.BeHasXF);
				this.DbObject.AddInParameter(cmd, "@BeXF", DbType.Boolean, entity.BeXF);
				this.DbObject.AddInParameter(cmd, "@BeHasTF", DbType.Boolean, entity.BeHasTF);
				this.DbObject.AddInParameter(cmd, "@BeHasYJ", DbType.Boolean, entity.BeHasYJ);
				this.DbObject.AddInParameter(cmd, "@BeYJ", DbType.Boolean, entity.BeYJ);
				this.DbObject.AddInParameter(cmd, "@BeHasHDF", DbType.Boolean, entity.BeHasHDF);
				this.DbObject.AddInParameter(cmd, "@BeHDF", DbType.Boolean, entity.BeHDF);
				this.DbObject.AddInParameter(cmd, "@BeHasHKK", DbType.Boolean, entity.BeHasHKK);
				this.DbObject.AddInParameter(cmd, "@BeHKK", DbType.Boolean, entity.BeHKK);
				this.DbObject.AddInParameter(cmd, "@BeHasYWF", DbType.Boolean, entity.BeHasYWF);
				this.DbObject.AddInParameter(cmd, "@BeDF", DbType.Boolean, entity.BeDF);
				this.DbObject.AddInParameter(cmd, "@BeHasDF", DbType.Boolean, entity.BeHasDF);
				this.DbObject.AddInParameter(cmd, "@BeSHF", DbType.Boolean, entity.BeSHF);
				this.DbObject.AddInParameter(cmd, "@BeHasSHF", DbType.Boolean, entity.BeHasSHF);
				this.DbObject.AddInParameter(cmd, "@BeZZF", DbType.Boolean, entity.BeZZF);
				this.DbObject.AddInParameter(cmd, "@BeHasZZF", DbType.Boolean, entity.BeHasZZF);
				this.DbObject.AddInParameter(cmd, "@BeJHF", DbType.Boolean, entity.BeJHF);
				this.DbObject.AddInParameter(cmd, "@BeHasJHF", DbType.Boolean, entity.BeHasJHF);
				this.DbObject.AddInParameter(cmd, "@BeCFYF", DbType.Boolean, entity.BeCFYF);
				this.DbObject.AddInParameter(cmd, "@BeHasCFYF", DbType.Boolean, entity.BeHasCFYF);
				this.DbObject.AddInParameter(cmd, "@BeCFDF", DbType.Boolean, entity.BeCFDF);
				this.DbObject.AddInParameter(cmd, "@BeHasCFDF", DbType.Boolean, entity.BeHasCFDF);
				this.DbObject.AddInParameter(cmd, "@BeCFHF", DbType.Boolean, entity.BeCFHF);
				this.DbObject.AddInParameter(cmd, "@BeHasCFHF", DbType.Boolean, entity.BeHasCFHF);
				this.DbObject.AddInParameter(cmd, "@BeHKSH", DbType.Boolean, entity.BeHKSH);
				this.DbObject.AddInParameter(cmd, "@BeHasHKSH", DbType.Boolean, entity.BeHasHKSH);
				this.DbObject.AddInParameter(cmd, "@BeHKFF", DbType.Boolean, entity.BeHKFF);
				this.DbObject.AddInParameter(cmd, "@BeHasHKFF", DbType.Boolean, entity.BeHasHKFF);
				this.DbObject.AddInParameter(cmd, "@cStartBatch", DbType.String, entity.cStartBatch);
				this.DbObject.AddInParameter(cmd, "@Beywyjk", DbType.Boolean, entity.Beywyjk);
				this.DbObject.AddInParameter(cmd, "@BeHasywyjk", DbType.Boolean, entity.BeHasywyjk);
				this.DbObject.AddInParameter(cmd, "@hkffType", DbType.Int32, entity.hkffType);
				this.DbObject.AddInParameter(cmd, "@hkffjybm", DbType.String, entity.hkffjybm);
				this.DbObject.AddInParameter(cmd, "@hkffsm", DbType.String, entity.hkffsm);
				this.DbObject.AddInParameter(cmd, "@hkshType", DbType.Int32, entity.hkshType);
				this.DbObject.AddInParameter(cmd, "@hkshjybm", DbType.String, entity.hkshjybm);
				this.DbObject.AddInParameter(cmd, "@hkshsm", DbType.String, entity.hkshsm);
				this.DbObject.AddInParameter(cmd, "@BeTF", DbType.Boolean, entity.BeTF);
				this.DbObject.AddInParameter(cmd, "@BeYWF", DbType.Boolean, entity.BeYWF);
				// counts keeps its starting -1 if building or running the command throws, because
				// the catch below is empty.
				counts = this.ExecuteReturnValue(cmd);
			}
			catch (Exception ex)
			{
			}
			// Callers must check for -1 here, since exceptions never leave this method.
			return counts;
		}


		/// <summary>
		/// Counts the rows matching the caller's SQL tail, using the same where rules as
		/// GetCostWriteOffList, and returns -1 on failure. An empty where counts the whole table.
		/// </summary>
		public int GetCounts(string where)
		{
			int result;
			try
			{
				// The where text is interpolated directly; e.g. "where BeXF=1" gives "select
				// count(*) as counts from CostWriteOff where BeXF=1".
				string sqlcmd = $"select count(*) as counts from CostWriteOff {where}";
				DbCommand cmd = this.DbObject.GetSqlStringCommand(sqlcmd);
				// count(*) yields one row with one value, which ExecuteScalar returns and
				// Convert.ToInt32 turns into an int.
				int counts = Convert.ToInt32(this.DbObject.ExecuteScalar(cmd));
				result = counts;
			}
			catch (Exception ex)
			{
				// Any failure, whether a bad where clause or a lost connection, is reported only
				// as -1.
				result = -1;
			}
			return result;
		}
	}
}
