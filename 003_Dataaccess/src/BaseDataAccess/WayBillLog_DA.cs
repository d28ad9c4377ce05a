/*
 * Reads and writes change-log rows in the WayBillLog table, each tied to a cPOrderCode and
 * identified by an integer ID, using SQL text through the inherited DbObject. Error handling
 * differs by method: the list and delete methods rethrow, save and update swallow exceptions and
 * return -1, and GetCounts returns -1 on failure. Filters reach the list and count methods as a
 * where string that is placed into the SQL text as given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DataAccess.Common;
using Model;

namespace Data_access
{
	public class WayBillLog_DA : BaseDataAccess
	{
		public WayBillLog_DA(string dbConnString)
			: base(dbConnString)
		{
		}

		public WayBillLog_DA()
			: base(string.Empty)
		{
		}

		public List<WayBillLog_Model> GetWayBillLogList(string where)
		{
			List<WayBillLog_Model> list = new List<WayBillLog_Model>();
			try
			{
				// The where text goes before a fixed "order by ID desc", so it must not carry its
				// own ORDER BY. The highest IDs come first.
				string strSqlString = string.Format("select * from WayBillLog  {0}   order by ID desc  ", where);
				DbCommand sqlStringCommand = base.DbObject.GetSqlStringCommand(strSqlString);
				using (IDataReader dataReader = base.DbObject.ExecuteReader(sqlStringCommand))
				{
					while (dataReader.Read())
					{
						// CheckState is read as a boolean. All the other columns map one-to-one
						// onto properties of the same name.
						WayBillLog_Model item = new WayBillLog_Model
						{
							ID = DbFieldHelper.GetInt(dataReader, "ID"),
							cPOrderCode = DbFieldHelper.GetString(dataReader, "cPOrderCode"),
							DealDot = DbFieldHelper.GetString(dataReader, "DealDot"),
							LogType = DbFieldHelper.GetInt(dataReader, "LogType"),
							ChangeNote = DbFieldHelper.GetString(dataReader, "ChangeNote"),
							ChangeBefore = DbFieldHelper.GetString(dataReader, "ChangeBefore"),
							ChangeAfter = DbFieldHelper.GetString(dataReader, "ChangeAfter"),
							DealMan = DbFieldHelper.GetString(dataReader, "DealMan"),
							DealDate = DbFieldHelper.GetDateTime(dataReader, "DealDate"),
							Remark = DbFieldHelper.GetString(dataReader, "Remark"),
							CheckState = DbFieldHelper.GetBoolean(dataReader, "CheckState"),
							action = DbFieldHelper.GetString(dataReader, "action")
						};
						list.Add(item);
					}
				}
			}
			catch
			{
				// throw; rethrows the original exception with its stack trace. Nothing is logged
				// on the way out.
				throw;
			}
			return list;
		}

		public int SaveWayBillLog(WayBillLog_Model entity)
		{
			// Returns -1 if building or running the insert throws. Otherwise whatever
			// ExecuteReturnValue yields is passed back unchanged.
			int result = -1;
			try
			{
				// ID is left out of the column list and is not set by this insert. string.Format
				// has no placeholders here and returns the text as it is.
				string strSqlString = string.Format("insert into WayBillLog(cPOrderCode,DealDot,LogType,ChangeNote,ChangeBefore,ChangeAfter,DealMan,DealDate,Remark,CheckState,action)values(@cPOrderCode,@DealDot,@LogType,@ChangeNote,@ChangeBefore,@ChangeAfter,@DealMan,@DealDate,@Remark,@CheckState,@action)");
				DbCommand sqlStringCommand = base.DbObject.GetSqlStringCommand(strSqlString);
				base.DbObject.AddInParameter(sqlStringCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
				base.DbObject.AddInParameter(sqlStringCommand, "@DealDot", DbType.String, entity.DealDot);
				base.DbObject.AddInParameter(sqlStringCommand, "@LogType", DbType.Int32, entity.LogType);
				base.DbObject.AddInParameter(sqlStringCommand, "@ChangeNote", DbType.String, entity.ChangeNote);
				base.DbObject.AddInParameter(sqlStringCommand, "@ChangeBefore", DbType.String, entity.ChangeBefore);
				base.DbObject.AddInParameter(sqlStringCommand, "@ChangeAfter", DbType.String, entity.ChangeAfter);
				base.DbObject.AddInParameter(sqlStringCommand, "@DealMan", DbType.String, entity.DealMan);
				base.DbObject.AddInParameter(sqlStringCommand, "@DealDate", DbType.DateTime, entity.DealDate);
				base.DbObject.AddInParameter(sqlStringCommand, "@Remark", DbType.String, entity.Remark);
				base.DbObject.AddInParameter(sqlStringCommand, "@CheckState", DbType.Boolean, entity.CheckState);
				base.DbObject.AddInParameter(sqlStringCommand, "@action", DbType.String, entity.action);
				result = base.ExecuteReturnValue(sqlStringCommand);
				return result;
			}
			catch
			{
				return result;
			}
		}

		public void DeleteWayBillLog(int ID)
		{
			try
			{
				DbCommand sqlStringCommand = base.DbObject.GetSqlStringCommand("delete from WayBillLog where ID=@ID");
				base.DbObject.AddInParameter(sqlStringCommand, "@ID", DbType.Int32, ID);
				// The result is stored but not used, so the caller learns nothing about how many
				// rows were removed. Errors are rethrown.
				int num = base.ExecuteReturnValue(sqlStringCommand);
			}
			catch
			{
				throw;
			}
		}

		public int UpdateWayBillLog(WayBillLog_Model entity)
		{
			// Returns -1 on any exception, otherwise the value ExecuteReturnValue yields.
			int result = -1;
			try
			{
				// Overwrites every column except ID and action from the entity. The stored action
				// value stays as it was.
				string strSqlString = string.Format("update WayBillLog set cPOrderCode=@cPOrderCode,DealDot=@DealDot,LogType=@LogType,ChangeNote=@ChangeNote,ChangeBefore=@ChangeBefore,ChangeAfter=@ChangeAfter,DealMan=@DealMan,DealDate=@DealDate,Remark=@Remark,CheckState=@CheckState  where ID = @ID");
				DbCommand sqlStringCommand = base.DbObject.GetSqlStringCommand(strSqlString);
				// @ID selects the row to change. An ID with no matching row updates nothing and
				// raises no error here.
				base.DbObject.AddInParameter(sqlStringCommand, "@ID", DbType.Int32, entity.ID);
				base.DbObject.AddInParameter(sqlStringCommand, "@cPOrderCode", DbType.String, entity.cPOrderCode);
				base.DbObject.AddInParameter(sqlStringCommand, "@DealDot", DbType.String, entity.DealDot);
				base.DbObject.AddInParameter(sqlStringCommand, "@LogType", DbType.Int32, entity.LogType);
				base.DbObject.AddInParameter(sqlStringCommand, "@ChangeNote", DbType.String, entity.ChangeNote);
				base.DbObject.AddInParameter(sqlStringCommand, "@ChangeBefore", DbType.String, entity.ChangeBefore);
				base.DbObject.AddInParameter(sqlStringCommand, "@ChangeAfter", DbType.String, entity.ChangeAfter);
				base.DbObject.AddInParameter(sqlStringCommand, "@DealMan", DbType.String, entity.DealMan);
				base.DbObject.AddInParameter(sqlStringCommand, "@DealDate", DbType.DateTime, entity.DealDate);
				base.DbObject.AddInParameter(sqlStringCommand, "@Remark", DbType.String, entity.Remark);
				base.DbObject.AddInParameter(sqlStringCommand, "@CheckState", DbType.Boolean, entity.CheckState);
				result = base.ExecuteReturnValue(sqlStringCommand);
				return result;
			}
			catch
			{
				return result;
			}
		}

		public int GetCounts(string where)
		{
			try
			{
				string strSqlString = string.Format("select count(*) as counts from WayBillLog {0}", where);
				DbCommand sqlStringCommand = base.DbObject.GetSqlStringCommand(strSqlString);
				// Returns the count, or -1 if anything throws. Callers can tell a failure apart
				// from a real count of 0.
				int result = Convert.ToInt32(base.DbObject.ExecuteScalar(sqlStringCommand));
				return result;
			}
			catch
			{
			}
			return -1;
		}
	}
}
