/*
 * Lists, inserts, updates, deletes and counts rows of the HomeDeli table, mapping each row to a
 * HomeDeli_Model with ID, batch, license, driver, count and amount fields. All SQL is plain text
 * run through the DbObject inherited from BaseDataAccess. The list and count take a caller-built
 * where string that is spliced into the query. Error handling differs by method: list and delete
 * rethrow, while insert, update and count return -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DataAccess.Common;
using Model;


namespace Data_access
{
    /// <summary>
    /// Follows the same two-constructor pattern as the other data-access classes; the parameterless
    /// one passes an empty connection string to BaseDataAccess.
    /// </summary>
    public class HomeDeli_DA : BaseDataAccess
    {
        public HomeDeli_DA(string dbConnString)
            : base(dbConnString)
        { }
        public HomeDeli_DA()
            : base(string.Empty)
        { }
    
        /// <summary>
        /// where is inserted into the SQL unchanged, so it must be empty or a full clause beginning
        /// with WHERE. Rows come back with the highest ID first.
        /// </summary>
        public List<HomeDeli_Model> GetHomeDeliList(string where)
        {
            List<HomeDeli_Model> get = new List<HomeDeli_Model>();
            try
            {
                // The where text sits before the ORDER BY, so it should hold only filter
                // conditions and no ordering of its own.
                string selectsql = string.Format("select * from HomeDeli  {0} "+
                  "  order by ID desc  ",where);   
                DbCommand cmd = DbObject.GetSqlStringCommand(selectsql);               
                using (var reader = DbObject.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        HomeDeli_Model entity = new HomeDeli_Model();
                        // DeliveryDot, yds and hwjs are read as integers and shfhj and shlwf as
                        // decimals, matching the DbType used when Save and Update write them.
                        entity.ID = DbFieldHelper.GetInt(reader, "ID");
                        entity.CstartBacth = DbFieldHelper.GetString(reader, "CstartBacth");
                        entity.License = DbFieldHelper.GetString(reader, "License");
                        entity.DeliveryDot = DbFieldHelper.GetInt(reader, "DeliveryDot");
                        entity.yds = DbFieldHelper.GetInt(reader, "yds");
                        entity.hwjs = DbFieldHelper.GetInt(reader, "hwjs");
                        entity.shfhj = DbFieldHelper.GetDecimal(reader, "shfhj");
                        entity.shlwf = DbFieldHelper.GetDecimal(reader, "shlwf");
                        entity.DealMan = DbFieldHelper.GetString(reader, "DealMan");
                        entity.DealDate = DbFieldHelper.GetDateTime(reader,"DealDate");
                        entity.Remark = DbFieldHelper.GetString(reader,"Remark");
                        entity.Driver = DbFieldHelper.GetString(reader, "Driver");                       
                       
                        get.Add(entity);
                    }
                }
               
            }
            catch (Exception ex)
            {
                // The exception is rethrown unchanged, so a failed query reaches the caller
                // instead of producing a partial list.
                throw;
            }
            return get;
        }

        /// <summary>
        /// Every column is bound on every call, unlike the stored-procedure methods that skip null
        /// fields. ID is not in the column list.
        /// </summary>
        public int SaveHomeDeli(HomeDeli_Model entity)
        {            
            // -1 is what the caller gets if anything in the try throws, because the catch below is
            // empty.
            int bResult = -1;
            try
            {
                string sSql = string.Format("insert into HomeDeli(CstartBacth,License,DeliveryDot,yds,hwjs,shfhj,shlwf,DealMan,DealDate,Remark,Driver)" +
                    "values(@CstartBacth,@License,@DeliveryDot,@yds,@hwjs,@shfhj,@shlwf,@DealMan,@DealDate,@Remark,@Driver)");
                DbCommand cmd = DbObject.GetSqlStringCommand(sSql);
                DbObject.AddInParameter(cmd, "@CstartBacth", DbType.String, entity.CstartBacth);
                DbObject.AddInParameter(cmd, "@License", DbType.String, entity.License);
                DbObject.AddInParameter(cmd, "@DeliveryDot", DbType.Int32, entity.DeliveryDot);
                DbObject.AddInParameter(cmd, "@yds", DbType.Int32, entity.yds);
                DbObject.AddInParameter(cmd, "@hwjs", DbType.Int32, entity.hwjs);
                DbObject.AddInParameter(cmd, "@shfhj", DbType.Decimal, entity.shfhj);
                DbObject.AddInParameter(cmd, "@shlwf", DbType.Decimal, entity.shlwf);
                DbObject.AddInParameter(cmd, "@DealMan", DbType.String, entity.DealMan);
                DbObject.AddInParameter(cmd, "@DealDate", DbType.DateTime, entity.DealDate);
                DbObject.AddInParameter(cmd, "@Remark", DbType.String, entity.Remark);
                DbObject.AddInParameter(cmd, "@Driver", DbType.String, entity.Driver);
                // Returns the value of ExecuteReturnValue as it is, rather than comparing it with
                // 0 as the HoldAuth and HomeDelivery classes do.
                bResult =  this.ExecuteReturnValue(cmd);
            }
            catch (Exception ex)
            {             
            }
           
            return bResult;
        }



        /// <summary>
        /// Deletes the row with the given ID. The execute result is discarded and exceptions are
        /// rethrown, so failure shows only as an exception.
        /// </summary>
        public void DeleteHomeDeli(int ID)
        {
            try
            {
                string sSql = string.Format("delete from HomeDeli where ID=@ID");
                DbCommand cmd = DbObject.GetSqlStringCommand(sSql);
                DbObject.AddInParameter(cmd, "@ID", DbType.Int32, ID);
                
                int bResult = this.ExecuteReturnValue(cmd);
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Overwrites every column of the row whose ID equals entity.ID; an ID with no matching row
        /// changes nothing. Any exception makes the method return -1.
        /// </summary>
        public int UpdateHomeDeli(HomeDeli_Model entity)
        {           
            int bResult = -1;
            try
            {
                string sSql = string.Format("update HomeDeli set CstartBacth=@CstartBacth,License=@License,DeliveryDot=@DeliveryDot,yds=@yds,hwjs=@hwjs,"+
                    "shfhj=@shfhj,shlwf=@shlwf,DealMan=@DealMan,DealDate=@DealDate,Remark=@Remark,Driver=@Driver " +
                    " where ID = @ID");
                DbCommand cmd = DbObject.GetSqlStringCommand(sSql);
                DbObject.AddInParameter(cmd, "@ID", DbType.Int32, entity.ID);

                DbObject.AddInParameter(cmd, "@CstartBacth", DbType.String, entity.CstartBacth);
                DbObject.AddInParameter(cmd, "@License", DbType.String, entity.License);
                DbObject.AddInParameter(cmd, "@DeliveryDot", DbType.Int32, entity.DeliveryDot);
                DbObject.AddInParameter(cmd, "@yds", DbType.Int32, entity.yds);
                DbObject.AddInParameter(cmd, "@hwjs", DbType.Int32, entity.hwjs);
                DbObject.AddInParameter(cmd, "@shfhj", DbType.Decimal, entity.shfhj);
                DbObject.AddInParameter(cmd, "@shlwf", DbType.Decimal, entity.shlwf);
                DbObject.AddInParameter(cmd, "@DealMan", DbType.String, entity.DealMan);
                DbObject.AddInParameter(cmd, "@DealDate", DbType.DateTime, entity.DealDate);
                DbObject.AddInParameter(cmd, "@Remark", DbType.String, entity.Remark);
                DbObject.AddInParameter(cmd, "@Driver", DbType.String, entity.Driver);
                bResult = this.ExecuteReturnValue(cmd);
            }
            catch (Exception ex)
            {              
            }
            return bResult;
        }

        /// <summary>
        /// Counts rows matching where, which must be empty or a full WHERE clause. Returning -1 on
        /// any exception lets callers tell a failure from a real zero count.
        /// </summary>
        public int GetCounts(string where)
        {
            int Counts = 0;
            try
            {
                string selectsql = string.Format("select count(*) as counts from HomeDeli {0}",where);
                DbCommand cmd = DbObject.GetSqlStringCommand(selectsql);
                Counts = Convert.ToInt32(DbObject.ExecuteScalar(cmd));
            }
            catch (Exception ex)
            {
                Counts = -1;
            }
            return Counts;
        }
    }
}
