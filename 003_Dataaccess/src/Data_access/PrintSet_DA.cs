/*
 * Maintains print setting rows in the PrintSet table using plain SQL text. It offers a filtered
 * list ordered by descending ID, an insert, a delete and update by ID, and a row count. Insert,
 * update and delete bind every value as a parameter, while the list and count splice a
 * caller-supplied condition into the statement. The list and delete rethrow exceptions, while
 * save, update and count swallow them and return -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using Model.Common;
using DataAccess.Common;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Data_access 
{
    /// <summary>
    /// 打印设置
    /// </summary>
	public  class PrintSet_DA:BaseDataAccess
    {
       public PrintSet_DA(string dbConnString)
            : base(dbConnString)
        {
        }
        public PrintSet_DA()
            : base(string.Empty)
        {
        }

       #region 获取
       public List<PrintSet_Model> GetPrintSetList(string where)
       {
           List<PrintSet_Model> list = new List<PrintSet_Model>();
           try
           {
               // The condition sits between the table name and the ORDER BY. It must therefore be
               // empty or start with WHERE, for example "where PrintMode=1", and it must not carry
               // its own ORDER BY.
               string strSql = string.Format("select * from PrintSet  {0}   order by ID desc  ", where);
               DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strSql);


               using (IDataReader idataReader = this.DbObject.ExecuteReader(dbCommand))
               {
                   while (idataReader.Read())
                   {
                       PrintSet_Model entitylist = new PrintSet_Model();
                       entitylist.ID = DbFieldHelper.GetInt(idataReader, "ID");
                       entitylist.Name = DbFieldHelper.GetString(idataReader, "Name");
                       entitylist.printer = DbFieldHelper.GetString(idataReader, "printer");
                       entitylist.PrintMode = DbFieldHelper.GetInt(idataReader, "PrintMode");
                       entitylist.PrintTemplateID = DbFieldHelper.GetInt(idataReader, "PrintTemplateID");
                       entitylist.PrintDirection = DbFieldHelper.GetInt(idataReader, "PrintDirection");
                       entitylist.Pages = DbFieldHelper.GetInt(idataReader, "Pages");
                       entitylist.Remark = DbFieldHelper.GetString(idataReader, "Remark");
                       list.Add(entitylist);
                   }
               }
           }
           catch (Exception ex)
           {
               // A bare throw rethrows the same exception with its original stack trace, so
               // callers see the real failure and get no partial list.
               throw;
           }
           return list;
       }
       #endregion

       #region 保存
       public int SavePrintSet(Model.PrintSet_Model entity)
       {
           // -1 stays as the result when an exception is swallowed below, so callers can check for
           // it.
           int effectRow = -1;
               try
               {
                   string sql = string.Format("insert into PrintSet" +
                                    "(Name,printer,PrintMode,PrintTemplateID,PrintDirection,Pages,Remark)" +
                                   "values" +
                                    "(@Name,@printer,@PrintMode,@PrintTemplateID,@PrintDirection,@Pages,@Remark)");
                   DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sql);

                   // All seven columns are always bound, with no skipping of null or zero values
                   // as PrintOrdersDA does. ID is not supplied, so the database must assign it.
                   this.DbObject.AddInParameter(dbCommand, "@Name", DbType.String, entity.Name);
                   this.DbObject.AddInParameter(dbCommand, "@printer", DbType.String, entity.printer);
                   this.DbObject.AddInParameter(dbCommand, "@PrintMode", DbType.Int32, entity.PrintMode);
                   this.DbObject.AddInParameter(dbCommand, "@PrintTemplateID", DbType.Int32, entity.PrintTemplateID);
                   this.DbObject.AddInParameter(dbCommand, "@PrintDirection", DbType.Int32, entity.PrintDirection);
                   this.DbObject.AddInParameter(dbCommand, "@Pages", DbType.Int32, entity.Pages);
                   this.DbObject.AddInParameter(dbCommand, "@Remark", DbType.String, entity.Remark);

                   // The raw ExecuteReturnValue result is returned as-is, not compared with 0 as
                   // it is in the other classes.
                   effectRow = this.ExecuteReturnValue(dbCommand);
               }
               catch (Exception ex)
               {

               }

               return effectRow;
       }
       #endregion

       #region 删除
       public void DeletePrintSet(int ID)
       {
           try
           {
               // ID is bound as a parameter, so only the row with that exact ID is targeted.
               string sql = string.Format("delete from PrintSet where ID=@ID");
               DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sql);

               this.DbObject.AddInParameter(dbCommand, "@ID", DbType.Int32, ID);

               // The returned value is discarded, so callers cannot learn how many rows were
               // removed. Only an exception signals failure.
               int effectRow = this.ExecuteReturnValue(dbCommand);
           }
           catch (Exception ex)
           {
               throw;
           }

       }
       #endregion

       #region 更新
       public int UpdatePrintSet(Model.PrintSet_Model entity)
       {
           int effectRow = -1;
           try
           {
               // Every column is overwritten from entity on each call. ID appears only in the
               // WHERE clause and is never changed.
               string sql = string.Format("update PrintSet set Name=@Name,printer=@printer,PrintMode=@PrintMode,PrintTemplateID=@PrintTemplateID,PrintDirection=@PrintDirection,Pages=@Pages,Remark=@Remark " +
                                          " where ID = @ID");
               DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sql);

               this.DbObject.AddInParameter(dbCommand, "@ID", DbType.Int32, entity.ID);
               this.DbObject.AddInParameter(dbCommand, "@Name", DbType.String, entity.Name);
               this.DbObject.AddInParameter(dbCommand, "@printer", DbType.String, entity.printer);
               this.DbObject.AddInParameter(dbCommand, "@PrintMode", DbType.Int32, entity.PrintMode);
               this.DbObject.AddInParameter(dbCommand, "@PrintTemplateID", DbType.Int32, entity.PrintTemplateID);
               this.DbObject.AddInParameter(dbCommand, "@PrintDirection", DbType.Int32, entity.PrintDirection);
               this.DbObject.AddInParameter(dbCommand, "@Pages", DbType.Int32, entity.Pages);
               this.DbObject.AddInParameter(dbCommand, "@Remark", DbType.String, entity.Remark);

               effectRow = this.ExecuteReturnValue(dbCommand);
           }
           catch (Exception ex)
           {

           }

           // Returns -1 if the update threw, otherwise whatever ExecuteReturnValue produced.
           return effectRow;
       }
       #endregion

       #region 获取记录数量
       public int GetCounts(string where)
       {
           try
           {
               // The condition follows the table name directly, so it must be empty (which counts
               // all rows) or begin with WHERE.
               string strsql = string.Format("select count(*) as counts from PrintSet {0}", where);
               DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strsql);
               int counts =Convert.ToInt32(this.DbObject.ExecuteScalar(dbCommand));

               return counts;
           }
           catch (Exception ex)
           {
               
           }
           // Reached only when the count failed. -1 keeps a failure distinct from a real count of
           // 0.
           return -1;
        }
       #endregion
   }
}
