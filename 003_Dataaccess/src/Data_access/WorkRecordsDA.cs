/*
 * Reads and writes rows of the WorkRecords table, keyed by cPOrderCode, through the DbObject
 * supplied by BaseDataAccess. Create and update call the AddWorkRecords and UpdateWorkRecords
 * stored procedures and send only the fields that are set. Delete, the paged list, the
 * single-record detail and the count build their SQL inline. Every method except getCounts catches
 * exceptions, writes the message to the error log and returns its default (false, an empty list or
 * a blank entity); getCounts lets exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DataAccess.Common;
using Model;
using Model.Common;

namespace Data_access
{
	public class WorkRecordsDA : BaseDataAccess
	{
		public WorkRecordsDA(string dbConnString) : base(dbConnString)
		{
		}
		public WorkRecordsDA() : base(string.Empty) { }
		/// <summary>
		/// Returns true only when ExecuteReturnValue yields 0. Null strings and an unset date are
		/// left out of the call, so the procedure receives only the fields the caller filled in.
		/// </summary>
		public bool CreateWorkRecords(WorkRecordsML entity)
		{
			bool isSuccess = false;
			try
			{
				DbCommand dbCmd = this.DbObject.GetStoredProcCommand("AddWorkRecords");
				if (entity.cPOrderCode != null)
				{
					this.DbObject.AddInParameter(dbCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
				}
				if (entity.cdot != null)
				{
					this.DbObject.AddInParameter(dbCmd, "@cdot", DbType.String, entity.cdot);
				}
				// DateTime.MinValue stands for "no date given", since the field is a non-nullable
				// DateTime and cannot be null.
				if (entity.dRunDate != DateTime.MinValue)
				{
					this.DbObject.AddInParameter(dbCmd, "@dRunDate", DbType.DateTime, entity.dRunDate);
				}
				if (entity.cId != null)
				{
					this.DbObject.AddInParameter(dbCmd, "@cId", DbType.String, entity.cId);
				}
				if (entity.clicense != null)
				{
					this.DbObject.AddInParameter(dbCmd, "@clicense", DbType.String, entity.clicense);
				}
				isSuccess = ((this.ExecuteReturnValue(dbCmd) != 0) ? false : true);
			}
			catch (Exception ex)
			{
				// The exception is logged and swallowed, so a database error and a non-zero return
				// both come back to the caller as false.
				PublicExe.createErrorLog("货物运行记录 ", "新增货物运行记录", ex.Message);
			}
			return isSuccess;
		}

		/// <summary>
		/// Builds its parameters exactly as CreateWorkRecords does, so a field left null or at
		/// DateTime.MinValue is not passed to UpdateWorkRecords at all.
		/// </summary>
		public bool updateWorkRecords(WorkRecordsML entity)
		{
			bool isSuccess = false;
			try
			{
				DbCommand dbCmd = this.DbObject.GetStoredProcCommand("UpdateWorkRecords");
				if (entity.cPOrderCode != null)
				{
					this.DbObject.AddInParameter(dbCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
				}
				if (entity.cdot != null)
				{
					this.DbObject.AddInParameter(dbCmd, "@cdot", DbType.String, entity.cdot);
				}
				if (entity.dRunDate != DateTime.MinValue)
				{
					this.DbObject.AddInParameter(dbCmd, "@dRunDate", DbType.DateTime, entity.dRunDate);
				}
				if (entity.cId != null)
				{
					this.DbObject.AddInParameter(dbCmd, "@cId", DbType.String, entity.cId);
				}
				if (entity.clicense != null)
				{
					this.DbObject.AddInParameter(dbCmd, "@clicense", DbType.String, entity.clicense);
				}
				isSuccess = ((this.ExecuteReturnValue(dbCmd) != 0) ? false : true);
			}
			catch (Exception ex)
			{
				PublicExe.createErrorLog("货物运行记录 ", "修改货物运行记录", ex.Message);
			}
			return isSuccess;
		}

		public bool DeleteWorkRecords(WorkRecordsML entity)
		{
			bool isSuccess = false;
			try
			{
				DbCommand dbCmd = this.DbObject.GetSqlStringCommand("delete from WorkRecords where cPOrderCode=@cPOrderCode");
				// Added even when cPOrderCode is null, unlike the optional parameters in create
				// and update.
				this.DbObject.AddInParameter(dbCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
				isSuccess = ((this.ExecuteReturnValue(dbCmd) != 0) ? false : true);
			}
			catch (Exception ex)
			{
				PublicExe.createErrorLog("货物运行记录 ", "删除货物运行记录", ex.Message);
			}
			return isSuccess;
		}

		public List<WorkRecordsML> getWorkRecordsList(WorkRecordsML entity, PageInfo pageinfo)
		{
			List<WorkRecordsML> entityList = new List<WorkRecordsML>();
			try
			{
				string parameters = "*";
				string tables = "WorkRecords";
				// Starting from "1=1" lets each optional filter be appended with a plain "and",
				// whether or not a filter comes before it.
				string where = " WHERE 1=1 ";
				string sortFields = "cPOrderCode";
				if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
				{
					where += " and  cPOrderCode = @cPOrderCode ";
				}
				// For PageSize 20 and PageIndex 3 the inner query numbers every matching row, and
				// the outer query keeps rows with RowNumber > 20*(3-1) = 40, taking TOP 20, which
				// gives rows 41 to 60. PageIndex 1 gives RowNumber > 0, which is the first page.
				string sqlString = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, parameters, sortFields, tables, where, pageinfo.PageIndex);
				DbCommand dbCmd = this.DbObject.GetSqlStringCommand(sqlString);
				// This test must match the one that added "@cPOrderCode" to the WHERE text;
				// otherwise the SQL would name a parameter that was never supplied.
				if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
				{
					this.DbObject.AddInParameter(dbCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
				}
				using (IDataReader reader = this.DbObject.ExecuteReader(dbCmd))
				{
					while (reader.Read())
					{
						WorkRecordsML info = new WorkRecordsML();
						info.cPOrderCode = DbFieldHelper.GetString(reader, "cPOrderCode");
						info.cdot = DbFieldHelper.GetString(reader, "cdot");
						info.dRunDate = DbFieldHelper.GetDateTime(reader, "dRunDate");
						info.cId = DbFieldHelper.GetString(reader, "cId");
						info.clicense = DbFieldHelper.GetString(reader, "clicense");
						entityList.Add(info);
					}
				}
			}
			catch (Exception ex)
			{
				PublicExe.createErrorLog("货物运行记录 ", "获取货物运行记录分类列表", ex.Message);
			}
			return entityList;
		}

		public WorkRecordsML getWorkRecordsDetail(WorkRecordsML entity)
		{
			WorkRecordsML info = new WorkRecordsML();
			try
			{
				string parameters = " *";
				string tables = "WorkRecords";
				string where = " WHERE 1=1";
				if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
				{
					where += " and  cPOrderCode = @cPOrderCode ";
				}
				// With no cPOrderCode filter and no ORDER BY, TOP 1 returns whichever row the
				// server reads first.
				string sqlString = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", parameters, tables, where);
				DbCommand dbCmd = this.DbObject.GetSqlStringCommand(sqlString);
				if (entity != null && !string.IsNullOrEmpty(entity.cPOrderCode))
				{
					this.DbObject.AddInParameter(dbCmd, "@cPOrderCode", DbType.String, entity.cPOrderCode);
				}
				using (IDataReader reader = this.DbObject.ExecuteReader(dbCmd))
				{
					// TOP 1 allows at most one pass of this loop. If no row matches, the caller
					// gets the freshly constructed entity with default field values rather than
					// null.
					while (reader.Read())
					{
						info.cPOrderCode = DbFieldHelper.GetString(reader, "cPOrderCode");
						info.cdot = DbFieldHelper.GetString(reader, "cdot");
						info.dRunDate = DbFieldHelper.GetDateTime(reader, "dRunDate");
						info.cId = DbFieldHelper.GetString(reader, "cId");
						info.clicense = DbFieldHelper.GetString(reader, "clicense");
					}
				}
			}
			catch (Exception ex)
			{
				PublicExe.createErrorLog("货物运行记录 ", "获取货物运行记录", ex.Message);
			}
			return info;
		}

        public int getCounts(string where)
        {
            int counts = 0;
            // The caller's fragment is placed directly after the table name, so it must be empty
            // or start with WHERE. For example, " WHERE cdot='A'" produces "select COUNT(0) as
            // counts from WorkRecords   WHERE cdot='A'".
            string strSql = string.Format("select COUNT(0) as counts from WorkRecords  {0}", where);
            DbCommand cmd = DbObject.GetSqlStringCommand(strSql);
            // This method has no try/catch, so connection or SQL errors reach the caller instead
            // of returning 0.
            counts = Convert.ToInt32(DbObject.ExecuteScalar(cmd));
            return counts;
        }

    }
}
