/*
 * Stores rows of the PrintTemplate table. Each row carries text and value columns, a font size,
 * X/Y coordinates, a column type, line and template dimensions, and a ptCode. GetPrintTemplateList
 * returns full rows filtered by a caller-built where string. GetPrintTemplateListClass collapses
 * rows into one entry per ptCode, TemplateName and Remark combination. Save, update and delete
 * each act on a single row through typed parameters. GetCounts counts rows under the same kind of
 * filter as the list.
 */
using DataAccess.Common;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Data_access
{
    public class PrintTemplate_DA : BaseDataAccess
    {
        public PrintTemplate_DA(string dbConnString) : base(dbConnString) { }
        public PrintTemplate_DA() : base(string.Empty) { }

        /// <summary>
        /// where is inserted verbatim between the table name and ORDER BY ID desc, so it must be
        /// empty or a complete clause such as WHERE ID = 5. Rows come back highest ID first.
        /// </summary>
        public List<PrintTemplate_Model> GetPrintTemplateList(string where)
        {
            List<PrintTemplate_Model> list = new List<PrintTemplate_Model>();
            try
            {
                string sql = string.Format(@"select * from PrintTemplate  {0}   order by ID desc  ", where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);

                // The using block closes the reader even when mapping a row throws.
                using (IDataReader dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        PrintTemplate_Model model = new PrintTemplate_Model();
                        model.ID = DbFieldHelper.GetInt(dataReader, "ID");
                        model.TemplateName = DbFieldHelper.GetString(dataReader, "TemplateName");
                        model.Remark = DbFieldHelper.GetString(dataReader, "Remark");
                        model.ColumnText = DbFieldHelper.GetString(dataReader, "ColumnText");
                        model.ColumnValue = DbFieldHelper.GetString(dataReader, "ColumnValue");
                        // FontSize is read as a decimal and narrowed to float with
                        // Convert.ToSingle, matching the DbType.Single used when saving. For
                        // example, 10.5 becomes 10.5f.
                        model.FontSize =Convert.ToSingle( DbFieldHelper.GetDecimal(dataReader, "FontSize"));
                        model.X = DbFieldHelper.GetInt(dataReader, "X");
                        model.Y = DbFieldHelper.GetInt(dataReader, "Y");
                        model.ColumnType = DbFieldHelper.GetInt(dataReader, "ColumnType");
                        model.LineDirection = DbFieldHelper.GetInt(dataReader, "LineDirection");
                        model.LineLength = DbFieldHelper.GetInt(dataReader, "LineLength");
                        model.LineWidth = DbFieldHelper.GetInt(dataReader, "LineWidth");
                        model.TemplateWidth = DbFieldHelper.GetInt(dataReader, "TemplateWidth");
                        model.TemplateHeight = DbFieldHelper.GetInt(dataReader, "TemplateHeight");
                        list.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrows the original exception, so connection, query and conversion errors
                // reach the caller unchanged.
                throw;
            }
            return list;
        }
        /// <summary>
        /// GROUP BY on ptCode, TemplateName and Remark yields one row per distinct combination. For
        /// example, three rows sharing ptCode A with the same name and remark, plus one row with
        /// ptCode B, give a list of two. Only these three properties are filled; the others keep
        /// their defaults, including ID = 0. There is no ORDER BY, so list order is whatever the
        /// database returns.
        /// </summary>
        public List<PrintTemplate_Model> GetPrintTemplateListClass()
        {
            List<PrintTemplate_Model> list = new List<PrintTemplate_Model>();
            try
            {
                string sql = string.Format(@"select ptCode,TemplateName,Remark from PrintTemplate  group by ptCode,TemplateName,Remark ");
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);

                using (IDataReader dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        PrintTemplate_Model model = new PrintTemplate_Model();
                        model.TemplateName = DbFieldHelper.GetString(dataReader, "TemplateName");
                        model.Remark = DbFieldHelper.GetString(dataReader, "Remark");
                        model.ptCode = DbFieldHelper.GetString(dataReader, "ptCode");
                        list.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return list;
        }
        /// <summary>
        /// ID is not in the column list, so it is not supplied by this method. ptCode is written
        /// here, which places the row in a template group for GetPrintTemplateListClass. Returns
        /// ExecuteReturnValue's result, or -1 when any step throws, because the catch discards the
        /// exception.
        /// </summary>
        public   int SavePrintTemplate(PrintTemplate_Model entity)
        {
            int result = -1;
            try
            {
                    string sql = string.Format(@"insert into PrintTemplate(TemplateName,Remark,ColumnText,ColumnValue,FontSize,X,Y,ColumnType,LineDirection,LineLength,LineWidth,TemplateWidth,TemplateHeight,ptCode)values(@TemplateName,@Remark,@ColumnText,@ColumnValue,@FontSize,@X,@Y,@ColumnType,@LineDirection,@LineLength,@LineWidth,@TemplateWidth,@TemplateHeight,@ptCode)");
                    DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCommand, "@TemplateName", System.Data.DbType.String, entity.TemplateName);
                DbObject.AddInParameter(dbCommand, "@Remark", System.Data.DbType.String, entity.Remark);
                DbObject.AddInParameter(dbCommand, "@ColumnText", System.Data.DbType.String, entity.ColumnText);
                DbObject.AddInParameter(dbCommand, "@ColumnValue", System.Data.DbType.String, entity.ColumnValue);
                // FontSize goes in as DbType.Single to match the float the model holds and the
                // decimal-to-float conversion on read.
                DbObject.AddInParameter(dbCommand, "@FontSize", System.Data.DbType.Single, entity.FontSize);
                DbObject.AddInParameter(dbCommand, "@X", System.Data.DbType.Int32, entity.X);
                DbObject.AddInParameter(dbCommand, "@Y", System.Data.DbType.Int32, entity.Y);
                DbObject.AddInParameter(dbCommand, "@ColumnType", System.Data.DbType.Int32, entity.ColumnType);
                DbObject.AddInParameter(dbCommand, "@LineDirection", System.Data.DbType.Int32, entity.LineDirection);
                DbObject.AddInParameter(dbCommand, "@LineLength", System.Data.DbType.Int32, entity.LineLength);
                DbObject.AddInParameter(dbCommand, "@LineWidth", System.Data.DbType.Int32, entity.LineWidth);
                DbObject.AddInParameter(dbCommand, "@TemplateWidth", System.Data.DbType.Int32, entity.TemplateWidth);
                DbObject.AddInParameter(dbCommand, "@TemplateHeight", System.Data.DbType.Int32, entity.TemplateHeight);
                DbObject.AddInParameter(dbCommand, "@ptCode", System.Data.DbType.String, entity.ptCode);
                result = ExecuteReturnValue(dbCommand);
                  
            }
            catch (Exception ex)
            {

            }
            return result;
        }
        /// <summary>
        /// Deletes only the one row with this ID, not every row sharing its ptCode. The
        /// ExecuteReturnValue result is not used, and any exception is rethrown to the caller.
        /// </summary>
        public   void  DeletePrintTemplate(int ID)
        {
            try
            {
                string sql = string.Format(@"delete from PrintTemplate where ID=@ID"); 
                    DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                    DbObject.AddInParameter(dbCommand, "@ID", System.Data.DbType.Int32, ID);
                    int  result = ExecuteReturnValue(dbCommand);
                     
            }
            catch (Exception ex)
            {

                throw;
            }
        }
        /// <summary>
        /// Rewrites every layout column of the row whose ID equals entity.ID. ptCode is not in the
        /// SET list, so the row stays in its existing template group. Returns ExecuteReturnValue's
        /// result, or -1 when any step throws.
        /// </summary>
        public  int UpdatePrintTemplate(PrintTemplate_Model entity)
        {
            int result = -1;
            try
            {
                   string sql = string.Format(@"update PrintTemplate set TemplateName=@TemplateName,Remark=@Remark,ColumnText=@ColumnText,ColumnValue=@ColumnValue,FontSize=@FontSize,X=@X,Y=@Y,ColumnType=@ColumnType,LineDirection=@LineDirection,LineLength=@LineLength,LineWidth=@LineWidth,TemplateWidth=@TemplateWidth,TemplateHeight=@TemplateHeight  where ID = @ID"); 
                    DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                // @ID feeds only the WHERE clause that picks the row; the other parameters supply
                // the new column values.
                DbObject.AddInParameter(dbCommand, "@ID", System.Data.DbType.Int32, entity.ID);
                DbObject.AddInParameter(dbCommand, "@TemplateName", System.Data.DbType.String, entity.TemplateName);
                DbObject.AddInParameter(dbCommand, "@Remark", System.Data.DbType.String, entity.Remark);
                DbObject.AddInParameter(dbCommand, "@ColumnText", System.Data.DbType.String, entity.ColumnText);
                DbObject.AddInParameter(dbCommand, "@ColumnValue", System.Data.DbType.String, entity.ColumnValue);
                DbObject.AddInParameter(dbCommand, "@FontSize", System.Data.DbType.Single, entity.FontSize);
                DbObject.AddInParameter(dbCommand, "@X", System.Data.DbType.Int32, entity.X);
                DbObject.AddInParameter(dbCommand, "@Y", System.Data.DbType.Int32, entity.Y);
                DbObject.AddInParameter(dbCommand, "@ColumnType", System.Data.DbType.Int32, entity.ColumnType);
                DbObject.AddInParameter(dbCommand, "@LineDirection", System.Data.DbType.Int32, entity.LineDirection);
                DbObject.AddInParameter(dbCommand, "@LineLength", System.Data.DbType.Int32, entity.LineLength);
                DbObject.AddInParameter(dbCommand, "@LineWidth", System.Data.DbType.Int32, entity.LineWidth);
                DbObject.AddInParameter(dbCommand, "@TemplateWidth", System.Data.DbType.Int32, entity.TemplateWidth);
                DbObject.AddInParameter(dbCommand, "@TemplateHeight", System.Data.DbType.Int32, entity.TemplateHeight);
                result = ExecuteReturnValue(dbCommand); 

                   
            }
            catch (Exception ex)
            {

            }
            return result;
        }


         
        /// <summary>
        /// where is appended verbatim after the table name, following the same rules as
        /// GetPrintTemplateList. Any exception yields -1 rather than a count, so callers must treat
        /// negative values as failure.
        /// </summary>
        public    int GetCounts(string where)
        {
            string sql = "";
            try
            {
                sql = string.Format(@"select count(*) as counts from PrintTemplate {0}", where);
                DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
                int count = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));
                return count;
            }
            catch (Exception ex)
            {
                return -1;
            }
        }    
    }
}
