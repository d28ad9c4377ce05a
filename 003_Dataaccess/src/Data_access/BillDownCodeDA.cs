/*
 * Reads and writes rows of the BillDownCode table through the DbObject inherited from
 * BaseDataAccess. Create and update hand the entity's five properties to the stored procedures
 * AddBillDownCode and UpdateBillDownCode. Delete, paged list, detail and count build SQL text
 * directly. Every method except getCounts catches exceptions, writes them to
 * PublicExe.createErrorLog and returns its starting value (false, an empty list or an empty
 * entity), so callers see a failure only through that value.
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
	/// 下级科目设置（报表使用）
	/// </summary>
	public class BillDownCodeDA : BaseDataAccess
	{
	
	
		public BillDownCodeDA(string dbConnString) : base(dbConnString)
		{
		}
		public BillDownCodeDA() : base(string.Empty)
		{
		}
	
	
		/// <summary>
		/// 创建下级科目设置（报表使用）
		/// </summary>
		/// <param name="entity">下级科目设置（报表使用）模型对象</param>
		/// <returns>成功返回true,失败返回false</returns>
		public bool CreateBillDownCode(BillDownCodeML entity)
		{
			// Starts as false, so a caught exception leaves the method reporting failure.
			bool returnValue = false;
			try
			{			
				DbCommand dbCommond = this.DbObject.GetStoredProcCommand("AddBillDownCode");
			
				// Each property is added only when non-null. A null property leaves its parameter
				// off the command altogether instead of sending a database null.
				if (entity.cBillDownCode!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@cBillDownCode",DbType.String, entity.cBillDownCode);
				}
			
				if (entity.rType!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@rType",DbType.Int32, entity.rType);
				}
			
				if (entity.cCodeName!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@cCodeName",DbType.String, entity.cCodeName);
				}
			
				if (entity.ccode!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@ccode",DbType.String, entity.ccode);
				}
			
				if (entity.igrade!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@igrade",DbType.Int32, entity.igrade);
				}
			

				// True only when ExecuteReturnValue yields 0. For example, 0 becomes 1 and then
				// true, while 5 becomes 0 and then false.
				returnValue = Convert.ToBoolean(this.ExecuteReturnValue(dbCommond) == 0 ? 1 : 0);
			}
			catch (Exception ex)
			{
                // The error is logged and swallowed, so returnValue keeps the false it started
                // with.
                PublicExe.createErrorLog("下级科目设置（报表使用）", "新增下级科目设置（报表使用） ", ex.Message);
			}
			return returnValue;
		}
		

	
		/// <summary>
		/// 修改下级科目设置（报表使用）
		/// </summary>
		/// <param name="entity">下级科目设置（报表使用）模型对象</param>
		/// <returns>成功返回true,失败返回false</returns>
		public bool updateBillDownCode(BillDownCodeML entity)
		{
			bool returnValue = false;
			try
			{
				// Mirrors CreateBillDownCode parameter for parameter and differs only in the
				// procedure name, so a new column must be added in both methods.
				DbCommand dbCommond = this.DbObject.GetStoredProcCommand("UpdateBillDownCode");
			
				if (entity.cBillDownCode!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@cBillDownCode",DbType.String, entity.cBillDownCode);
				}
			
				if (entity.rType!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@rType",DbType.Int32, entity.rType);
				}
			
				if (entity.cCodeName!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@cCodeName",DbType.String, entity.cCodeName);
				}
			
				if (entity.ccode!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@ccode",DbType.String, entity.ccode);
				}
			
				if (entity.igrade!=null)
				{
					this.DbObject.AddInParameter(dbCommond,"@igrade",DbType.Int32, entity.igrade);
				}
			

				returnValue = Convert.ToBoolean(this.ExecuteReturnValue(dbCommond) == 0 ? 1 : 0);
			}
			catch (Exception ex)
			{
                PublicExe.createErrorLog("下级科目设置（报表使用）", "修改下级科目设置（报表使用） ", ex.Message);
			}
			return returnValue;
		}
		

	
		/// <summary>
		/// 删除下级科目设置（报表使用）
		/// </summary>
		/// <param name="entity">下级科目设置（报表使用）模型对象</param>
		/// <returns>成功返回true,失败返回false</returns>
		public bool DeleteBillDownCode(BillDownCodeML entity)
		{
			bool returnValue = false;
			try
			{
				// Deletes every row whose cBillDownCode equals the entity's. The key is bound
				// unconditionally, unlike the null checks in create and update.
				DbCommand dbCommand = this.DbObject.GetSqlStringCommand("delete from BillDownCode where cBillDownCode=@cBillDownCode");
			
				this.DbObject.AddInParameter(dbCommand,"@cBillDownCode", DbType.String,entity.cBillDownCode);

				// Uses the same 0-means-success convention as create.
				returnValue = Convert.ToBoolean(this.ExecuteReturnValue(dbCommand) == 0 ? 1 : 0);
			}
			catch (Exception ex)
			{
                PublicExe.createErrorLog("下级科目设置（报表使用）", "删除下级科目设置（报表使用） ", ex.Message);
			}
			return returnValue;
		}
		

	
		/// <summary>
		/// 获取下级科目设置（报表使用）列表
		/// </summary>
		/// <param name="entity">下级科目设置（报表使用）模型对象</param>
		/// <param name="pageinfo">下级科目设置（报表使用）分页信息</param>
		/// <returns>下级科目设置（报表使用）列表</returns>
		public List<BillDownCodeML> getBillDownCodeList(BillDownCodeML entity, PageInfo pageinfo)
		{
			List<BillDownCodeML> returnValue = new List<BillDownCodeML>();

			try
			{
				string columns = "*"; 

				string tableName = "BillDownCode";

				// Starting from "1=1" lets each optional filter be appended with a leading "and",
				// whether or not other filters came first.
				string where =" WHERE 1=1 ";

				string order = "cBillDownCode";

                // This check and the one guarding AddInParameter below must stay in step, because
                // the placeholder and its value are added separately.
                if (entity != null && !string.IsNullOrEmpty(entity.cBillDownCode))
				{
					where += " and  cBillDownCode = @cBillDownCode "; 
				}

				// Rows are numbered by cBillDownCode, and the outer query keeps the PageSize rows
				// after the first PageSize*(PageIndex-1). For example, PageSize 10 and PageIndex 3
				// give "TOP 10 ... WHERE RowNumber > 10*(3-1)", which is rows 21 to 30. PageIndex
				// 1 gives RowNumber > 0, the first page. Both numbers go into the SQL text by
				// formatting, not as parameters.
				string selectSql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",pageinfo.PageSize,columns,order,tableName,where,pageinfo.PageIndex);
				
				DbCommand dbCommond = this.DbObject.GetSqlStringCommand(selectSql);
				if (entity != null && !string.IsNullOrEmpty(entity.cBillDownCode))
				{
					this.DbObject.AddInParameter(dbCommond,"@cBillDownCode", DbType.String,entity.cBillDownCode);
				}

				// The extra RowNumber column is returned as well but never mapped. Only the five
				// named columns are copied into each new entity, in query order.
				using (IDataReader reader = this.DbObject.ExecuteReader(dbCommond))
				{
					while (reader.Read())
					{
						BillDownCodeML objReader=new BillDownCodeML();
					
						objReader.cBillDownCode = DbFieldHelper.GetString(reader,"cBillDownCode");
					
						objReader.rType = DbFieldHelper.GetInt(reader,"rType");
					
						objReader.cCodeName = DbFieldHelper.GetString(reader,"cCodeName");
					
						objReader.ccode = DbFieldHelper.GetString(reader,"ccode");
					
						objReader.igrade = DbFieldHelper.GetInt(reader,"igrade");
					
						returnValue.Add(objReader);
					}
				}
			}
			catch (Exception ex)
			{
				PublicExe.createErrorLog("下级科目设置（报表使用）", "获取下级科目设置（报表使用）分类列表 ", ex.Message);
			}
			return returnValue;
		}
		
	
	
		/// <summary>
		/// 获取下级科目设置（报表使用）详细
		/// </summary>
		/// <param name="entity">下级科目设置（报表使用）模型对象</param>
		/// <returns>下级科目设置（报表使用）详细</returns>
		public BillDownCodeML getBillDownCodeDetail(BillDownCodeML entity)
		{
			// If no row matches, this fresh entity is returned with its default property values
			// rather than null.
			BillDownCodeML returnValue = new BillDownCodeML();

			try
			{
				string columns = " *"; 

				string tableName = "BillDownCode";

				string where =" WHERE 1=1";
				// Without a key, no filter is added, and TOP 1 with no ORDER BY returns whichever
				// row the server reads first.
				if (entity != null && !string.IsNullOrEmpty(entity.cBillDownCode))
				{
					where += " and  cBillDownCode = @cBillDownCode "; 
				}


				// WITH (NOLOCK) reads without taking shared locks, so the row may reflect
				// uncommitted changes.
				string selectSql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}",columns,tableName,where);
				
				DbCommand dbCommond = this.DbObject.GetSqlStringCommand(selectSql);
				if (entity != null && !string.IsNullOrEmpty(entity.cBillDownCode))
				{
					this.DbObject.AddInParameter(dbCommond,"@cBillDownCode", DbType.String,entity.cBillDownCode);
				}

				using (IDataReader reader = this.DbObject.ExecuteReader(dbCommond))
				{
					// TOP 1 limits this loop to at most one pass.
					while (reader.Read())
					{
					
						returnValue.cBillDownCode = DbFieldHelper.GetString(reader,"cBillDownCode");
					
						returnValue.rType = DbFieldHelper.GetInt(reader,"rType");
					
						returnValue.cCodeName = DbFieldHelper.GetString(reader,"cCodeName");
					
						returnValue.ccode = DbFieldHelper.GetString(reader,"ccode");
					
						returnValue.igrade = DbFieldHelper.GetInt(reader,"igrade");
					}
				}
			}
			catch (Exception ex)
			{
                PublicExe.createErrorLog("下级科目设置（报表使用）", "获取下级科目设置（报表使用） ", ex.Message);
			}
			return returnValue;
		}
		

		/// <summary>
		/// 获取数据总数
		/// </summary>
		/// <param name="where">条件</param>		
		/// <returns>下级科目设置（报表使用）数据总数</returns>
		public int getCounts(string where)
		{
			int returnValue = 0;
			// The caller's text is placed after the table name as-is. It must be empty or a
			// complete clause beginning with WHERE; an empty string counts the whole table.
			string selectSql = string.Format("select COUNT(0) as counts from BillDownCode  {0}",where);
			DbCommand dbCommand = this.DbObject.GetSqlStringCommand(selectSql);
			// Unlike the other methods there is no try/catch here, so a database error reaches the
			// caller.
			returnValue =Convert.ToInt32( this.DbObject.ExecuteScalar(dbCommand)); 
			return returnValue;
		}
		
	}
}
