/*
 * Maintains rows of the MoneyFormula table, keyed by formula, through the inherited DbObject
 * helper. Stored procedures add and update rows, while delete, paging, single-row lookup and count
 * use SQL text built here. The add and update methods bind all six fields every time, null or not,
 * and report true only when ExecuteReturnValue yields 0. The list and detail queries append an
 * optional "formula =" test to a WHERE 1=1 clause and then, in a second step under the same
 * condition, bind @formula. Apart from getCounts, every method logs any exception through
 * PublicExe.createErrorLog and returns false, an empty list or a blank entity instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using DataAccess.Common;
using Model.Common;
using Model;

namespace Data_access
{
	/// <summary>
	/// Data access for MoneyFormula rows on top of BaseDataAccess, which supplies DbObject and
	/// ExecuteReturnValue.
	/// </summary>
	public class MoneyFormulaDA : BaseDataAccess
	{
        public MoneyFormulaDA(string dbConnString)
            : base(dbConnString)
        {
        }

        public MoneyFormulaDA()
            : base(String.Empty)
        {
        }

        /// <summary>
        /// Inserts through AddMoneyFormula; unlike the other writers here, every parameter is added
        /// even when its value is null, so the procedure always receives all six.
        /// </summary>
        public Boolean CreateMoneyFormula(MoneyFormulaML entity)
        {
            Boolean bResult = false;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("AddMoneyFormula");
                DbObject.AddInParameter(dbCommand, "@formula", DbType.String, entity.formula);
                DbObject.AddInParameter(dbCommand, "@formulaName", DbType.String, entity.formulaName);
                DbObject.AddInParameter(dbCommand, "@parameter1", DbType.String, entity.parameter1);
                DbObject.AddInParameter(dbCommand, "@parameter2", DbType.String, entity.parameter2);
                DbObject.AddInParameter(dbCommand, "@parameter3", DbType.String, entity.parameter3);
                DbObject.AddInParameter(dbCommand, "@parameter4", DbType.String, entity.parameter4);

                // The result is true only when ExecuteReturnValue returns 0; a non-zero value and
                // a caught exception both give false.
                bResult = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("金额公式","新增金额公式 ", ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// Sends the same six parameters as CreateMoneyFormula to UpdateMoneyFormula; which row
        /// changes is decided inside that procedure.
        /// </summary>
        public Boolean updateMoneyFormula(MoneyFormulaML entity)
        {
            Boolean bResult = false;
            try
            {
                DbCommand dbCommand = DbObject.GetStoredProcCommand("UpdateMoneyFormula");
                DbObject.AddInParameter(dbCommand, "@formula", DbType.String, entity.formula);
                DbObject.AddInParameter(dbCommand, "@formulaName", DbType.String, entity.formulaName);
                DbObject.AddInParameter(dbCommand, "@parameter1", DbType.String, entity.parameter1);
                DbObject.AddInParameter(dbCommand, "@parameter2", DbType.String, entity.parameter2);
                DbObject.AddInParameter(dbCommand, "@parameter3", DbType.String, entity.parameter3);
                DbObject.AddInParameter(dbCommand, "@parameter4", DbType.String, entity.parameter4);

                bResult = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("金额公式", "修改金额公式 ", ex.Message);
            }

            return bResult;
        }
        
        /// <summary>
        /// Removes rows whose formula equals entity.formula; a null entity throws, is logged and
        /// returns false.
        /// </summary>
        public Boolean DeleteMoneyFormula(MoneyFormulaML entity)
        {
            Boolean bResult = false;
            try
            {
                DbCommand dbCommand = DbObject.GetSqlStringCommand("delete from MoneyFormula where formula=@formula");
                                DbObject.AddInParameter(dbCommand, "@formula", DbType.String, entity.formula);
          
                bResult = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("金额公式", "删除金额公式 ", ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// Returns one page of formulas in ascending formula order, optionally limited to one
        /// formula value. With PageSize 20 and PageIndex 2, the outer filter keeps RowNumber above
        /// 20 and TOP returns rows 21 to 40.
        /// </summary>
        public List<MoneyFormulaML> getMoneyFormulaList(MoneyFormulaML entity, PageInfo pageinfo)
        {
            List<MoneyFormulaML> list = new List<MoneyFormulaML>();

            try
            {
                string fieldsName = "*";
                string tableName = "MoneyFormula";
                string swhere = " WHERE 1=1 ";
                string sOrderby = "formula";
                if (entity != null)
                {                    
                    // This test and the binding of @formula below are guarded by the same check,
                    // so changing one without the other breaks the query.
                    if (!String.IsNullOrEmpty(entity.formula))
                    {
                        swhere += " and  formula = @formula ";
                    }
                }

                string sql = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                    pageinfo.PageSize, fieldsName, sOrderby, tableName, swhere, pageinfo.PageIndex);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                
                if (entity != null)
                {
                    if (!String.IsNullOrEmpty(entity.formula))
                    {
                        DbObject.AddInParameter(dbCommand, "@formula", DbType.String, entity.formula);
                    }
                }
                                
                // Each row becomes a new entity with all six columns copied; an empty result gives
                // an empty list.
                using (IDataReader reader = DbObject.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        MoneyFormulaML moneyFormulaStateInfo = new MoneyFormulaML();

                        moneyFormulaStateInfo.formula = DbFieldHelper.GetString(reader, "formula");
                        moneyFormulaStateInfo.formulaName = DbFieldHelper.GetString(reader, "formulaName");
                        moneyFormulaStateInfo.parameter1 = DbFieldHelper.GetString(reader, "parameter1");
                        moneyFormulaStateInfo.parameter2 = DbFieldHelper.GetString(reader, "parameter2");
                        moneyFormulaStateInfo.parameter3 = DbFieldHelper.GetString(reader, "parameter3");
                        moneyFormulaStateInfo.parameter4 = DbFieldHelper.GetString(reader, "parameter4");
                        list.Add(moneyFormulaStateInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("金额公式", "获取金额公式分类列表 ", ex.Message);
            }

            return list;
        }

        /// <summary>
        /// Looks up one formula; when entity or entity.formula is empty the filter is just 1=1, and
        /// with no ORDER BY, which row comes back is left to SQL Server.
        /// </summary>
        public MoneyFormulaML getMoneyFormulaDetail(MoneyFormulaML entity)
        {
            MoneyFormulaML moneyFormulaStateInfo = new MoneyFormulaML();
            
            try
            {
                string fieldsName = " *";
                string tableName = "MoneyFormula";
                string Where = " WHERE 1=1";
              
                if (entity != null)
                {
                    if (!String.IsNullOrEmpty(entity.formula))
                    {
                        Where += " and  formula = @formula ";
                    }
                }

                // The NOLOCK hint lets the read run without shared locks, so it may see
                // uncommitted data.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}",
                    fieldsName, tableName, Where);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);

                if (entity != null)
                {
                    if (!String.IsNullOrEmpty(entity.formula))
                    {
                        DbObject.AddInParameter(dbCommand, "@formula", DbType.String, entity.formula);
                    }
                }
                
                // TOP 1 limits this loop to one pass; with no match, the blank entity created
                // above is returned.
                using (IDataReader reader = DbObject.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                        moneyFormulaStateInfo.formula = DbFieldHelper.GetString(reader, "formula");
                        moneyFormulaStateInfo.formulaName = DbFieldHelper.GetString(reader, "formulaName");
                        moneyFormulaStateInfo.parameter1 = DbFieldHelper.GetString(reader, "parameter1");
                        moneyFormulaStateInfo.parameter2 = DbFieldHelper.GetString(reader, "parameter2");
                        moneyFormulaStateInfo.parameter3 = DbFieldHelper.GetString(reader, "parameter3");
                        moneyFormulaStateInfo.parameter4 = DbFieldHelper.GetString(reader, "parameter4");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("金额公式", "获取金额公式 ", ex.Message);
            }
            return moneyFormulaStateInfo;
        }
        
        /// <summary>
        /// Counts MoneyFormula rows for a where text placed verbatim after the table name, so it
        /// must be empty or begin with WHERE; errors are not caught here.
        /// </summary>
        public int getCounts(string where)
        {
            int counts = 0;

            string sql = string.Format("select COUNT(0) as counts from MoneyFormula  {0}", where);

            DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);

            counts = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));

            return counts;
        }
    }
}
