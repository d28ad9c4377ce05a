/*
 * Fetches balance-sheet rows for a period by running the stored procedure
 * PROC_Bill_AssetsAndLiabilities. Each result row is mapped into a Bill_BalanceSheetML, using the
 * same six columns that Bill_BalanceSheetDA maps from its table. An error is logged, and the list
 * is returned holding only the rows added before it occurred.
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
	public class Bill_FinanceDA : BaseDataAccess
	{
	
	
		public Bill_FinanceDA(string dbConnString) : base(dbConnString)
		{
		}
		public Bill_FinanceDA() : base(string.Empty)
		{
		}
	
	
		/// <summary>
		/// 资产负债表
		/// </summary>
		/// <returns>资产负债表列表</returns>
		public List<Bill_BalanceSheetML> getBill_BalanceSheetList(string iYPeriod)
		{
			List<Bill_BalanceSheetML> returnValue = new List<Bill_BalanceSheetML>();

			try
			{
                DbCommand dbCommond = this.DbObject.GetStoredProcCommand("PROC_Bill_AssetsAndLiabilities");

                // A null or empty period leaves @iYPeriod off the call entirely instead of sending
                // it as empty.
                if (!string.IsNullOrEmpty(iYPeriod))
				{
					this.DbObject.AddInParameter(dbCommond,"@iYPeriod", DbType.String,iYPeriod);
				}

				// Each result row becomes a new entity; any columns beyond the six named ones are
				// ignored.
				using (IDataReader reader = this.DbObject.ExecuteReader(dbCommond))
				{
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
				PublicExe.createErrorLog("资产负债表分类列表", "获取资产负债表分类列表 ", ex.Message);
			}
			return returnValue;
		}
		
	}
}
