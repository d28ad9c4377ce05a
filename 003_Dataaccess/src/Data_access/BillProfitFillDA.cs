/*
 * Reads and writes rows of BillProfitFill, whose SQL key is the string iYPeriod, together with
 * rType and the decimal amounts md and mc. Create and update pass those four values to the stored
 * procedures AddBillProfitFill and UpdateBillProfitFill. Delete, paged list, single-row detail and
 * count run SQL text on the DbObject inherited from BaseDataAccess. All methods except getCounts
 * trap exceptions, log them through PublicExe.createErrorLog, and return false, an empty list or
 * an empty entity.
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
	/// 联营、合营单位投资收益填写
	/// </summary>
	public class BillProfitFillDA : BaseDataAccess
	{
	
	
		public BillProfitFillDA(string dbConnString) : base(dbConnString)
		{
		}
		public BillProfitFillDA() : base(string.Empty)
		{
		}
	
	
		/// <summary>
		/// 创建联营、合营单位投资收益填写
		/// </summary>
		/// <param name="entity">联营、合营单位投资收益填写模型对象</param>
		/// <returns>成功返回true,失败返回false</returns>
		public bool CreateBillProfitFill(BillProfitFillML entity)
		{
			// Stays false when an exception is caught, so a thrown error and a non-zero procedure
			// result look the same to the caller.
			bool returnValue = false;
			try
			{			
				DbCommand dbCommond = this.DbObject.GetStoredProcCommand("AddBillProfitFill");
			
				// Null properties are skipped, so the procedure receives only the parameters that
				// have values.
				if (entity.iYPeriod!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@iYPeriod",DbType.String, entity.iYPeriod);
				}
			
				if (entity.rType!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@rType",DbType.Int32, entity.rType);
				}
			
				if (entity.md!=null)
				{
					// md and mc are sent as DbType.Decimal; the list and detail methods read them
					// back through DbFieldHelper.GetDecimal.
					this.DbObject.AddInParameter(dbCommond,"@md",DbType.Decimal, entity.md);
				}
			
				if (entity.mc!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@mc",DbType.Decimal, entity.mc);
				}
			

				// Success means ExecuteReturnValue gave 0. The ternary turns 0 into 1 and anything
				// else into 0 before Convert.ToBoolean.
				returnValue = Convert.ToBoolean(this.ExecuteReturnValue(dbCommond) == 0 ? 1 : 0);
			}
			catch (Exception ex)
			{
                PublicExe.createErrorLog("联营、合营单位投资收益填写", "新增联营、合营单位投资收益填写", ex.Message);
			}
			return returnValue;
		}
		

	
		/// <summary>
		/// 修改联营、合营单位投资收益填写
		/// </summary>
		/// <param name="entity">联营、合营单位投资收益填写模型对象</param>
		/// <returns>成功返回true,失败返回false</returns>
		public bool updateBillProfitFill(BillProfitFillML entity)
		{
			bool returnValue = false;
			try
			{
				// Sends the same four optional parameters as CreateBillProfitFill, so any column
				// added to the entity needs the same change in both methods.
				DbCommand dbCommond = this.DbObject.GetStoredProcCommand("UpdateBillProfitFill");
			
				if (entity.iYPeriod!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@iYPeriod",DbType.String, entity.iYPeriod);
				}
			
				if (entity.rType!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@rType",DbType.Int32, entity.rType);
				}
			
				if (entity.md!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@md",DbType.Decimal, entity.md);
				}
			
				if (entity.mc!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@mc",DbType.Decimal, entity.mc);
				}
			

				returnValue = Convert.ToBoolean(this.ExecuteReturnValue(dbCommond) == 0 ? 1 : 0);
			}
			catch (Exception ex)
			{
                PublicExe.createErrorLog("联营、合营单位投资收益填写", "修改联营、合营单位投资收益填写", ex.Message);
			}
			return returnValue;
		}
		

	
		/// <summary>
		/// 删除联营、合营单位投资收益填写
		/// </summary>
		/// <param name="entity">联营、合营单位投资收益填写模型对象</param>
		/// <returns>成功返回true,失败返回false</returns>
		public bool DeleteBillProfitFill(BillProfitFillML entity)
		{
			bool returnValue = false;
			try
			{
				// Removes every row whose iYPeriod matches, so all rows sharing that period are
				// deleted together.
				DbCommand dbCommand = this.DbObject.GetSqlStringCommand("delete from BillProfitFill where iYPeriod=@iYPeriod");
			
				this.DbObject.AddInParameter(dbCommand,"@iYPeriod", DbType.String,entity.iYPeriod);

				returnValue = Convert.ToBoolean(this.ExecuteReturnValue(dbCommand) == 0 ? 1 : 0);
			}
			catch (Exception ex)
			{
                PublicExe.createErrorLog("联营、合营单位投资收益填写", "删除联营、合营单位投资收益填写", ex.Message);
			}
			return returnValue;
		}
		

	
		/// <summary>
		/// 获取联营、合营单位投资收益填写列表
		/// </summary>
		/// <param name="entity">联营、合营单位投资收益填写模型对象</param>
		/// <param name="pageinfo">联营、合营单位投资收益填写分页信息</param>
		/// <returns>联营、合营单位投资收益填写列表</returns>
		public List<BillProfitFillML> getBillProfitFillList(BillProfitFillML entity, PageInfo pageinfo)
		{
			List<BillProfitFillML> returnValue = new List<BillProfitFillML>();

			try
			{
				string columns = "*"; 

				string tableName = "BillProfitFill";

				// Starting from "1=1" lets the optional iYPeriod test be appended with "and".
				string where =" WHERE 1=1 ";

				string order = "iYPeriod";

                // The same condition guards the parameter below. If only one of them changed, the
                // SQL would reference @iYPeriod without a value or carry an unused parameter.
                if (entity != null && !string.IsNullOrEmpty(entity.iYPeriod))
				{
					where += " and  iYPeriod = @iYPeriod "; 
				}

				// Rows are numbered in iYPeriod order, and the outer query skips
				// PageSize*(PageIndex-1) of them before taking PageSize. For example, PageSize 20
				// and PageIndex 2 keep RowNumber 21 to 40. PageIndex and PageSize are formatted
				// into the SQL text.
				string selectSql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",pageinfo.PageSize,columns,order,tableName,where,pageinfo.PageIndex);
				
				DbCommand dbCommond = this.DbObject.GetSqlStringCommand(selectSql);
				if (entity != null && !string.IsNullOrEmpty(entity.iYPeriod))
				{
					this.DbObject.AddInParameter(dbCommond,"@iYPeriod", DbType.String,entity.iYPeriod);
				}

				using (IDataReader reader = this.DbObject.ExecuteReader(dbCommond))
				{
					while (reader.Read())
					{
						// A new entity is created per row. The RowNumber column from the inner
						// query is present in the result but never read.
						BillProfitFillML objReader=new BillProfitFillML();
					
						objReader.iYPeriod = DbFieldHelper.GetString(reader,"iYPeriod");
					
						objReader.rType = DbFieldHelper.GetInt(reader,"rType");
					
						objReader.md = DbFieldHelper.GetDecimal(reader,"md");
					
						objReader.mc = DbFieldHelper.GetDecimal(reader,"mc");
					
						returnValue.Add(objReader);
					}
				}
			}
			catch (Exception ex)
			{
				PublicExe.createErrorLog("联营、合营单位投资收益填写", "获取联营、合营单位投资收益填写分类列表 ", ex.Message);
			}
			return returnValue;
		}
		
	
	
		/// <summary>
		/// 获取联营、合营单位投资收益填写详细
		/// </summary>
		/// <param name="entity">联营、合营单位投资收益填写模型对象</param>
		/// <returns>联营、合营单位投资收益填写详细</returns>
		public BillProfitFillML getBillProfitFillDetail(BillProfitFillML entity)
		{
			// Returned unchanged, with default values, when no row is found or an exception is
			// caught.
			BillProfitFillML returnValue = new BillProfitFillML();

			try
			{
				string columns = " *"; 

				string tableName = "BillProfitFill";

				string where =" WHERE 1=1";
				// With no period given the query has no filter, and TOP 1 returns whichever single
				// row the server reads first.
				if (entity != null && !string.IsNullOrEmpty(entity.iYPeriod))
				{
					where += " and  iYPeriod = @iYPeriod "; 
				}


				string selectSql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}",columns,tableName,where);
				
				DbCommand dbCommond = this.DbObject.GetSqlStringCommand(selectSql);
				if (entity != null && !string.IsNullOrEmpty(entity.iYPeriod))
				{
					this.DbObject.AddInParameter(dbCommond,"@iYPeriod", DbType.String,entity.iYPeriod);
				}

				using (IDataReader reader = this.DbObject.ExecuteReader(dbCommond))
				{
					// TOP 1 means at most one row arrives, so the loop body runs zero times or
					// once.
					while (reader.Read())
					{
					
						returnValue.iYPeriod = DbFieldHelper.GetString(reader,"iYPeriod");
					
						returnValue.rType = DbFieldHelper.GetInt(reader,"rType");
					
						returnValue.md = DbFieldHelper.GetDecimal(reader,"md");
					
						returnValue.mc = DbFieldHelper.GetDecimal(reader,"mc");
					}
				}
			}
			catch (Exception ex)
			{
                PublicExe.createErrorLog("联营、合营单位投资收益填写", "获取联营、合营单位投资收益填写", ex.Message);
			}
			return returnValue;
		}
		

		/// <summary>
		/// 获取数据总数
		/// </summary>
		/// <param name="where">条件</param>		
		/// <returns>联营、合营单位投资收益填写数据总数</returns>
		public int getCounts(string where)
		{
			int returnValue = 0;
			// where is inserted verbatim after the table name. Pass an empty string to count every
			// row, or a full clause starting with WHERE.
			string selectSql = string.Format("select COUNT(0) as counts from BillProfitFill  {0}",where);
			DbCommand dbCommand = this.DbObject.GetSqlStringCommand(selectSql);
			// There is no exception handling here, so errors from ExecuteScalar propagate to the
			// caller.
			returnValue =Convert.ToInt32( this.DbObject.ExecuteScalar(dbCommand)); 
			return returnValue;
		}
		
	}
}
