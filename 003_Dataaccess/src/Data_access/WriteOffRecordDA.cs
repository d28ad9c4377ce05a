/*
 * Handles the WriteOffRecord table with inline SQL: it lists, counts, inserts, updates and deletes
 * records by ID or by condition. The list, count and conditional-delete methods take a
 * caller-built fragment that is appended after the table name, so the caller decides the filter.
 * Inserting ignores the entity's cancel and check dates and stores the smallest SQL datetime in
 * their place. Updating overwrites every column of the row with the given ID. The methods handle
 * failure differently. Listing and deleting pass exceptions to the caller. Saving, updating and
 * counting return -1 instead.
 */
using DataAccess.Common;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Data_access
{
	public class WriteOffRecordDA : BaseDataAccess
	{
		public WriteOffRecordDA(string dbConnString) : base(dbConnString) { }
		public WriteOffRecordDA() : base(string.Empty) { }

		#region 获取列表
		/// <summary>
		/// The "where" text is placed between the table name and "order by ID desc". An empty
		/// string returns every row, newest ID first, and " where BeCancel=0 " returns only the
		/// rows not cancelled.
		/// </summary>
		public List<WriteOffRecordML> GetWriteOffRecordList(string where)
		{
			List<WriteOffRecordML> listEntity = new List<WriteOffRecordML>();
			try
			{
				string sqlStr = string.Format(@"select * from WriteOffRecord  {0}   order by ID desc  ", where);
				DbCommand cmd = DbObject.GetSqlStringCommand(sqlStr);

				using (IDataReader reader = DbObject.ExecuteReader(cmd))
				{
					while (reader.Read())
					{
						WriteOffRecordML entity = new WriteOffRecordML();
						entity.ID = DbFieldHelper.GetInt(reader, "ID");
						entity.Waybills = DbFieldHelper.GetString(reader, "Waybills");
						entity.Voucher = DbFieldHelper.GetString(reader, "Voucher");
						entity.Subject = DbFieldHelper.GetString(reader, "Subject");
						entity.DealMan = DbFieldHelper.GetString(reader, "DealMan");
						entity.DealDate = DbFieldHelper.GetDateTime(reader, "DealDate");
						entity.BeCancel = DbFieldHelper.GetBoolean(reader, "BeCancel");
						entity.CancelMan = DbFieldHelper.GetString(reader, "CancelMan");
						entity.CancelDate = DbFieldHelper.GetDateTime(reader, "CancelDate");
						entity.Remark = DbFieldHelper.GetString(reader, "Remark");
						entity.Title = DbFieldHelper.GetString(reader, "Title");
						entity.WType = DbFieldHelper.GetInt(reader, "WType");
						entity.IDirection = DbFieldHelper.GetInt(reader, "IDirection");
						entity.Entrys = DbFieldHelper.GetInt(reader, "Entrys");
						entity.WriteDot = DbFieldHelper.GetString(reader, "WriteDot");
						entity.Bcheck = DbFieldHelper.GetBoolean(reader, "Bcheck");
						entity.CheckMan = DbFieldHelper.GetString(reader, "CheckMan");
						entity.CheckDate = DbFieldHelper.GetDateTime(reader, "CheckDate");
						entity.CheckDot = DbFieldHelper.GetString(reader, "CheckDot");
						entity.MSum = DbFieldHelper.GetDecimal(reader, "MSum");
						entity.cStartBatch = DbFieldHelper.GetString(reader, "cStartBatch");
						listEntity.Add(entity);
					}
				}
			}
			catch (Exception)
			{
				// Exceptions reach the caller unchanged, so a failed query never comes back as an
				// empty list.
				throw;
			}
			return listEntity;
		}
		#endregion
		#region 新增
		public int SaveWriteOffRecord(WriteOffRecordML entity)
		{
			int isSuccess = -1;
			try
			{
				// ID is not in the column list, so its value for the new row comes from the table
				// definition and is not taken from entity.ID.
				string sqlstr = string.Format(@"insert into WriteOffRecord(Waybills,Voucher,Subject,DealMan,DealDate,BeCancel,CancelMan,CancelDate,Remark,Title,WType,IDirection,Entrys,WriteDot,Bcheck,CheckMan,CheckDate,CheckDot,MSum,cStartBatch)values(@Waybills,@Voucher,@Subject,@DealMan,@DealDate,@BeCancel,@CancelMan,@CancelDate,@Remark,@Title,@WType,@IDirection,@Entrys,@WriteDot,@Bcheck,@CheckMan,@CheckDate,@CheckDot,@MSum,@cStartBatch)");
				DbCommand cmd = base.DbObject.GetSqlStringCommand(sqlstr);
				DbObject.AddInParameter(cmd, "@Waybills", DbType.String, entity.Waybills);
				DbObject.AddInParameter(cmd, "@Voucher", DbType.String, entity.Voucher);
				DbObject.AddInParameter(cmd, "@Subject", DbType.String, entity.Subject);
				DbObject.AddInParameter(cmd, "@DealMan", DbType.String, entity.DealMan);
				DbObject.AddInParameter(cmd, "@DealDate", DbType.DateTime, entity.DealDate);
				DbObject.AddInParameter(cmd, "@BeCancel", DbType.Boolean, entity.BeCancel);
				DbObject.AddInParameter(cmd, "@CancelMan", DbType.String, entity.CancelMan);
				// CancelDate and CheckDate ignore the entity and are set to SqlDateTime.MinValue,
				// the smallest value a SQL Server datetime column accepts. This marks the record
				// as not yet cancelled or checked when it is created.
				DbObject.AddInParameter(cmd, "@CancelDate", DbType.DateTime, System.Data.SqlTypes.SqlDateTime.MinValue);
				DbObject.AddInParameter(cmd, "@Remark", DbType.String, entity.Remark);
				DbObject.AddInParameter(cmd, "@Title", DbType.String, entity.Title);
				DbObject.AddInParameter(cmd, "@WType", DbType.Int32, entity.WType);
				DbObject.AddInParameter(cmd, "@IDirection", DbType.Int32, entity.IDirection);
				DbObject.AddInParameter(cmd, "@Entrys", DbType.Int32, entity.Entrys);
				DbObject.AddInParameter(cmd, "@WriteDot", DbType.String, entity.WriteDot);
				DbObject.AddInParameter(cmd, "@Bcheck", DbType.Boolean, entity.Bcheck);
				DbObject.AddInParameter(cmd, "@CheckMan", DbType.String, entity.CheckMan);
				DbObject.AddInParameter(cmd, "@CheckDate", DbType.DateTime, System.Data.SqlTypes.SqlDateTime.MinValue);
				DbObject.AddInParameter(cmd, "@CheckDot", DbType.String, entity.CheckDot);
				DbObject.AddInParameter(cmd, "@MSum", DbType.Decimal, entity.MSum);
				DbObject.AddInParameter(cmd, "@cStartBatch", DbType.String, entity.cStartBatch);
				
				// The result is whatever ExecuteReturnValue returns. If any exception occurs, it
				// is swallowed and the initial -1 is returned instead.
				isSuccess = this.ExecuteReturnValue(cmd);
			}
			catch (Exception)
			{
			}
			return isSuccess;
		}

		//删除
		public void DeleteWriteOffRecord(int ID)
		{
			try
			{
				string sqlstr = string.Format(@"delete from WriteOffRecord where ID=@ID");
				DbCommand cmd = base.DbObject.GetSqlStringCommand(sqlstr);
				base.DbObject.AddInParameter(cmd, "@ID", DbType.Int32, ID);
				// The outcome is not returned, so a caller learns of a failure only through the
				// exception that is rethrown.
				int intResult = this.ExecuteReturnValue(cmd);
			}
			catch (Exception)
			{
				throw;
			}
		}
        //条件删除
        public void DeleteWriteOffRecord_dd (string where)
        {
            try
            {
                // The fragment is appended as is, so an empty string yields "delete from
                // WriteOffRecord" and removes every row in the table.
                string sqlstr = string.Format(@"delete from WriteOffRecord  {0}", where);
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sqlstr);
                int intResult = this.ExecuteReturnValue(cmd);
            }
            catch (Exception)
            {
                throw;
            }
        }

        //更新
        public int UpdateWriteOffRecord(WriteOffRecordML entity)
		{
			int isSuccess = -1;
			try
			{
				// Every column is written from the entity, including CancelDate and CheckDate,
				// unlike the insert. A partly filled entity therefore overwrites the stored values
				// with its defaults, so callers should start from a record loaded through
				// GetWriteOffRecordList. An ID that matches no row changes nothing.
				string sqlstr = string.Format(@"update WriteOffRecord set Waybills=@Waybills,Voucher=@Voucher,Subject=@Subject,DealMan=@DealMan,DealDate=@DealDate,BeCancel=@BeCancel,CancelMan=@CancelMan,CancelDate=@CancelDate,Remark=@Remark,Title=@Title,WType=@WType,IDirection=@IDirection,Entrys=@Entrys,WriteDot=@WriteDot,Bcheck=@Bcheck,CheckMan=@CheckMan,CheckDate=@CheckDate,CheckDot=@CheckDot,MSum=@MSum,cStartBatch=@cStartBatch  where ID = @ID");
				DbCommand cmd = base.DbObject.GetSqlStringCommand(sqlstr);
				DbObject.AddInParameter(cmd, "@ID", DbType.Int32, entity.ID);
				DbObject.AddInParameter(cmd, "@Waybills", DbType.String, entity.Waybills);
				DbObject.AddInParameter(cmd, "@Voucher", DbType.String, entity.Voucher);
				DbObject.AddInParameter(cmd, "@Subject", DbType.String, entity.Subject);
				DbObject.AddInParameter(cmd, "@DealMan", DbType.String, entity.DealMan);
				DbObject.AddInParameter(cmd, "@DealDate", DbType.DateTime, entity.DealDate);
				DbObject.AddInParameter(cmd, "@BeCancel", DbType.Boolean, entity.BeCancel);
				DbObject.AddInParameter(cmd, "@CancelMan", DbType.String, entity.CancelMan);
				DbObject.AddInParameter(cmd, "@CancelDate", DbType.DateTime, entity.CancelDate);
				DbObject.AddInParameter(cmd, "@Remark", DbType.String, entity.Remark);
				DbObject.AddInParameter(cmd, "@Title", DbType.String, entity.Title);
				DbObject.AddInParameter(cmd, "@WType", DbType.Int32, entity.WType);
				DbObject.AddInParameter(cmd, "@IDirection", DbType.Int32, entity.IDirection);
				DbObject.AddInParameter(cmd, "@Entrys", DbType.Int32, entity.Entrys);
				DbObject.AddInParameter(cmd, "@WriteDot", DbType.String, entity.WriteDot);
				DbObject.AddInParameter(cmd, "@Bcheck", DbType.Boolean, entity.Bcheck);
				DbObject.AddInParameter(cmd, "@CheckMan", DbType.String, entity.CheckMan);
				DbObject.AddInParameter(cmd, "@CheckDate", DbType.DateTime, entity.CheckDate);
				DbObject.AddInParameter(cmd, "@CheckDot", DbType.String, entity.CheckDot);
				DbObject.AddInParameter(cmd, "@MSum", DbType.Decimal, entity.MSum);
				DbObject.AddInParameter(cmd, "@cStartBatch", DbType.String, entity.cStartBatch);
				
				// As in SaveWriteOffRecord, any exception is swallowed and -1 is returned.
				isSuccess = this.ExecuteReturnValue(cmd);
			}
			catch (Exception)
			{
			}
			return isSuccess;
		}
		#endregion

		#region  获取个数
		public int GetCounts(string where)
		{
			try
			{
				// The same fragment rule as GetWriteOffRecordList applies. For example, " where
				// WType=1" counts only the rows with WType 1.
				string sqlStr = string.Format(@"select count(*) as counts from WriteOffRecord {0}", where);
				DbCommand cmd = DbObject.GetSqlStringCommand(sqlStr);
				int count = Convert.ToInt32(DbObject.ExecuteScalar(cmd));
				return count;
			}
			catch (Exception)
			{
				// -1 marks a failed query, so callers can tell it apart from a real count of 0.
				return -1;
			}
		}
		#endregion
		
	}
}
