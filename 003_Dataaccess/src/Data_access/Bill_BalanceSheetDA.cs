/*
 * Maintains rows of Bill_BalanceSheet, each pairing an asset label and its year-begin and final
 * amounts with a liability label and its two amounts. Create and update send these six values to
 * AddBill_BalanceSheet and UpdateBill_BalanceSheet. Delete, paged list, detail and count build SQL
 * on the inherited DbObject. The filters differ by method: delete keys on assets plus an optional
 * iyperiod, the list filters on iyperiod and orders by iseq, and detail looks up by assets. Except
 * in getCounts, errors are logged through PublicExe.createErrorLog and turn into false, an empty
 * list or an empty entity.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Text;
using Model;
using DataAccess.Common;
using Model.Common;
using DataAccess;


namespace Data_access
{	
	/// <summary>
	/// 资产负债表
	/// </summary>
	public class Bill_BalanceSheetDA : BaseDataAccess
	{
	
	
		public Bill_BalanceSheetDA(string dbConnString) : base(dbConnString)
		{
		}
		public Bill_BalanceSheetDA() : base(string.Empty)
		{
		}
	
	
		/// <summary>
		/// 创建资产负债表
		/// </summary>
		/// <param name="entity">资产负债表模型对象</param>
		/// <returns>成功返回true,失败返回false</returns>
		public bool CreateBill_BalanceSheet(Bill_BalanceSheetML entity)
		{
			// The result is false whenever the procedure does not report 0 or an exception is
			// caught.
			bool returnValue = false;
			try
			{			
				DbCommand dbCommond = this.DbObject.GetStoredProcCommand("AddBill_BalanceSheet");
			
				// Only non-null properties become parameters. The two labels go as strings and the
				// four amounts as decimals.
				if (entity.assets!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@assets",DbType.String, entity.assets);
				}
			
				if (entity.mAssYearBegin!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@mAssYearBegin",DbType.Decimal, entity.mAssYearBegin);
				}
			
				if (entity.mAssFinal!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@mAssFinal",DbType.Decimal, entity.mAssFinal);
				}
			
				if (entity.liabilities!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@liabilities",DbType.String, entity.liabilities);
				}
			
				if (entity.mLiaYearBegin!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@mLiaYearBegin",DbType.Decimal, entity.mLiaYearBegin);
				}
			
				if (entity.mLiaFinal!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@mLiaFinal",DbType.Decimal, entity.mLiaFinal);
				}
			

				// A 0 from ExecuteReturnValue maps to true. For example, a return of 1 becomes 0
				// and then false.
				returnValue = Convert.ToBoolean(this.ExecuteReturnValue(dbCommond) == 0 ? 1 : 0);
			}
			catch (Exception ex)
			{
                PublicExe.createErrorLog("资产负债表", "新增资产负债表 ", ex.Message);
			}
			return returnValue;
		}
		

	
		/// <summary>
		/// 修改资产负债表
		/// </summary>
		/// <param name="entity">资产负债表模型对象</param>
		/// <returns>成功返回true,失败返回false</returns>
		public bool updateBill_BalanceSheet(Bill_BalanceSheetML entity)
		{
			bool returnValue = false;
			try
			{
				// Uses the same six optional parameters as CreateBill_BalanceSheet, so a new
				// column has to be added to both methods.
				DbCommand dbCommond = this.DbObject.GetStoredProcCommand("UpdateBill_BalanceSheet");
			
				if (entity.assets!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@assets",DbType.String, entity.assets);
				}
			
				if (entity.mAssYearBegin!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@mAssYearBegin",DbType.Decimal, entity.mAssYearBegin);
				}
			
				if (entity.mAssFinal!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@mAssFinal",DbType.Decimal, entity.mAssFinal);
				}
			
				if (entity.liabilities!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@liabilities",DbType.String, entity.liabilities);
				}
			
				if (entity.mLiaYearBegin!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@mLiaYearBegin",DbType.Decimal, entity.mLiaYearBegin);
				}
			
				if (entity.mLiaFinal!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@mLiaFinal",DbType.Decimal, entity.mLiaFinal);
				}
			

				returnValue = Convert.ToBoolean(this.ExecuteReturnValue(dbCommond) == 0 ? 1 : 0);
			}
			catch (Exception ex)
			{
                PublicExe.createErrorLog("资产负债表", "修改资产负债表 ", ex.Message);
			}
			return returnValue;
		}
		

	
		/// <summary>
		/// 删除资产负债表
		/// </summary>
		/// <param name="entity">资产负债表模型对象</param>
		/// <returns>成功返回true,失败返回false</returns>
		public bool DeleteBill_BalanceSheet(Bill_BalanceSheetML entity)
		{
			bool returnValue = false;
			try
			{
				// The SQL text and the parameter list are built from the same test on iyperiod.
				// For example, assets "A" with an empty iyperiod deletes every row labelled "A" in
				// any period. With iyperiod set, it deletes only that period's rows.
				DbCommand dbCommand = this.DbObject.GetSqlStringCommand("delete from Bill_BalanceSheet where assets=@assets" + (string.IsNullOrEmpty(entity.iyperiod) ? "" : " and iyperiod=@iyperiod"));
			
				this.DbObject.AddInParameter(dbCommand,"@assets", DbType.String,entity.assets);
				// Must match the condition used in the SQL text above, or the command would
				// reference @iyperiod with no value.
				if (!string.IsNullOrEmpty(entity.iyperiod))
				{
					this.DbObject.AddInParameter(dbCommand,"@iyperiod", DbType.String,entity.iyperiod);
				}

				returnValue = Convert.ToBoolean(this.ExecuteReturnValue(dbCommand) == 0 ? 1 : 0);
			}
			catch (Exception ex)
			{
                PublicExe.createErrorLog("资产负债表", "删除资产负债表 ", ex.Message);
			}
			return returnValue;
		}
		

	
		/// <summary>
		/// 获取资产负债表列表
		/// </summary>
		/// <param name="entity">资产负债表模型对象</param>
		/// <param name="pageinfo">资产负债表分页信息</param>
		/// <returns>资产负债表列表</returns>
		public List<Bill_BalanceSheetML> getBill_BalanceSheetList(Bill_BalanceSheetML entity, PageInfo pageinfo)
		{
			List<Bill_BalanceSheetML> returnValue = new List<Bill_BalanceSheetML>();

			try
			{
				string columns = "*"; 

				string tableName = "Bill_BalanceSheet";

				string where =" WHERE 1=1 ";

				// Rows are numbered by iseq, so pages follow that column rather than the asset
				// label.
				string order = "iseq";

                // Filtering is by period only; an assets value set on the entity has no effect
                // here.
                if (entity != null && !string.IsNullOrEmpty(entity.iyperiod))
				{
                    where += " and  iyperiod = @iyperiod ";
				}

				// Keeps the PageSize rows whose RowNumber is above PageSize*(PageIndex-1). For
				// example, PageSize 15 and PageIndex 2 return rows 16 to 30, and PageIndex 1
				// starts at row 1.
				string selectSql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",pageinfo.PageSize,columns,order,tableName,where,pageinfo.PageIndex);
				
				DbCommand dbCommond = this.DbObject.GetSqlStringCommand(selectSql);
				if (entity != null && !string.IsNullOrEmpty(entity.iyperiod))
				{
					this.DbObject.AddInParameter(dbCommond,"@iyperiod", DbType.String,entity.iyperiod);
				}

				using (IDataReader reader = this.DbObject.ExecuteReader(dbCommond))
				{
					// Only the six label and amount columns are mapped; iyperiod, iseq and
					// RowNumber are left unread.
					while (reader.Read())
					{
						Bill_BalanceSheetML objReader=new Bill_BalanceSheetML();
					
						objReader.assets = DbFieldHelper.GetString(reader,"assets");
					
						objReader.mAssYearBegin = DbFieldHelper.GetDecimal(reader,"mAssYearBegin");
					
						objReader.mAssFinal = DbFieldHelper.GetDecimal(reader,"mAssFinal");
					
						objReader.liabilities = DbFieldHelper.GetString(reader,"liabilities");
					
						objReader.mLiaYearBegin = DbFieldHelper.GetDecimal(reader,"mLiaYearBegin");
					
						objReader.mLiaFinal = DbFieldHelper.GetDecimal(reader,"mLiaFinal");
					
						returnValue.Add(objReader);
					}
				}
			}
			catch (Exception ex)
			{
				PublicExe.createErrorLog("资产负债表", "获取资产负债表分类列表 ", ex.Message);
			}
			return returnValue;
		}
		
	
	
		/// <summary>
		/// 获取资产负债表详细
		/// </summary>
		/// <param name="entity">资产负债表模型对象</param>
		/// <returns>资产负债表详细</returns>
		public Bill_BalanceSheetML getBill_BalanceSheetDetail(Bill_BalanceSheetML entity)
		{
			// Comes back with default values, never null, when nothing matches or an error is
			// caught.
			Bill_BalanceSheetML returnValue = new Bill_BalanceSheetML();

			try
			{
				string columns = " *"; 

				string tableName = "Bill_BalanceSheet";

				string where =" WHERE 1=1";
				// Detail searches by assets, not by period. A label present in several periods
				// therefore yields whichever matching row TOP 1 reads first.
				if (entity != null && !string.IsNullOrEmpty(entity.assets))
				{
					where += " and  assets = @assets "; 
				}


				// NOLOCK lets the read proceed without shared locks, so it may return uncommitted
				// data.
				string selectSql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}",columns,tableName,where);
				
				DbCommand dbCommond = this.DbObject.GetSqlStringCommand(selectSql);
				if (entity != null && !string.IsNullOrEmpty(entity.assets))
				{
					this.DbObject.AddInParameter(dbCommond,"@assets", DbType.String,entity.assets);
				}

				using (IDataReader reader = this.DbObject.ExecuteReader(dbCommond))
				{
					while (reader.Read())
					{
					
						returnValue.assets = DbFieldHelper.GetString(reader,"assets");
					
						returnValue.mAssYearBegin = DbFieldHelper.GetDecimal(reader,"mAssYearBegin");
					
						returnValue.mAssFinal = DbFieldHelper.GetDecimal(reader,"mAssFinal");
					
						returnValue.liabilities = DbFieldHelper.GetString(reader,"liabilities");
					
						returnValue.mLiaYearBegin = DbFieldHelper.GetDecimal(reader,"mLiaYearBegin");
					
						returnValue.mLiaFinal = DbFieldHelper.GetDecimal(reader,"mLiaFinal");
					}
				}
			}
			catch (Exception ex)
			{
                PublicExe.createErrorLog("资产负债表", "获取资产负债表 ", ex.Message);
			}
			return returnValue;
		}
		

		/// <summary>
		/// 获取数据总数
		/// </summary>
		/// <param name="where">条件</param>		
		/// <returns>资产负债表数据总数</returns>
		public int getCounts(string where)
		{
			int returnValue = 0;
			// The caller's where text follows the table name unchanged, so it must be empty or a
			// full WHERE clause.
			string selectSql = string.Format("select COUNT(0) as counts from Bill_BalanceSheet  {0}",where);
			DbCommand dbCommand = this.DbObject.GetSqlStringCommand(selectSql);
			// Database errors are not caught here and reach the caller.
			returnValue =Convert.ToInt32( this.DbObject.ExecuteScalar(dbCommand)); 
			return returnValue;
		}
		
	}
}
