/*
 * Maintains the ProfitLossProfit table, whose rows pair a dsign key with a ccode and an update
 * date. Create and update call the AddProfitLossProfit and UpdateProfitLossProfit stored
 * procedures and send only fields that are non-empty. Delete, paged listing and single-row lookup
 * build SQL text with an optional @dsign parameter. Every method except getCounts catches its
 * exceptions and writes them through PublicExe.createErrorLog. In that case it returns false, the
 * rows read so far, or an empty model instead of throwing. Write methods report success only when
 * ExecuteReturnValue returns 0.
 */
using DataAccess.Common;
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
namespace Data_access
{
    public class ProfitLossProfitDA : BaseDataAccess
    {
        public ProfitLossProfitDA(string dbConnString) : base(dbConnString) { }
        public ProfitLossProfitDA() : base(string.Empty) { }
        #region 期间损益结转利润科目指定
        /// <summary>
        /// 新增 期间损益结转利润科目指定
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CreateProfitLossProfit(ProfitLossProfitML entity)
        {
            bool result = false;
            try
            {
                // Each of the four parameters is sent only when the entity is non-null and that
                // field is non-empty. The procedure therefore receives only the values present,
                // and a null entity still calls it with no parameters.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("AddProfitLossProfit");

                if (entity != null && !string.IsNullOrEmpty(entity.dsign))
                {
                    DbObject.AddInParameter(dbCommand, "@dsign", DbType.String, entity.dsign);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.updateDate))
                {
                    DbObject.AddInParameter(dbCommand, "@updateDate", DbType.String, entity.updateDate);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.exeIYPeriod))
                {
                    DbObject.AddInParameter(dbCommand, "@exeIYPeriod", DbType.String, entity.exeIYPeriod);
                }

                // true only when ExecuteReturnValue returns 0. Any other value, or an exception
                // logged below, leaves result false.
                result = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("期间损益结转利润科目指定", "新增期间损益结转利润科目指定 ", ex.Message);
            }

            return result;
        }
        /// <summary>
        /// 修改 期间损益结转利润科目指定
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updateProfitLossProfit(ProfitLossProfitML entity)
        {
            bool result = false;
            try
            {
                // Follows the same optional-parameter rule as create. Empty fields such as
                // exeIYPeriod are left out of the call rather than sent as empty strings.
                DbCommand dbCommand = DbObject.GetStoredProcCommand("UpdateProfitLossProfit");

                if (entity != null && !string.IsNullOrEmpty(entity.dsign))
                {
                    DbObject.AddInParameter(dbCommand, "@dsign", DbType.String, entity.dsign);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    DbObject.AddInParameter(dbCommand, "@ccode", DbType.String, entity.ccode);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.updateDate))
                {
                    DbObject.AddInParameter(dbCommand, "@updateDate", DbType.String, entity.updateDate);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.exeIYPeriod))
                {
                    DbObject.AddInParameter(dbCommand, "@exeIYPeriod", DbType.String, entity.exeIYPeriod);
                }

                result = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("期间损益结转利润科目指定", "修改期间损益结转利润科目指定 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// 删除 期间损益结转利润科目指定
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool DeleteProfitLossProfit(ProfitLossProfitML entity)
        {
            bool result = false;
            try
            {
                // Removes every row whose dsign matches. A null entity throws when reading
                // entity.dsign; the catch logs it and the method returns false.
                DbCommand dbCommand = DbObject.GetSqlStringCommand("delete from ProfitLossProfit where dsign=@dsign");

                DbObject.AddInParameter(dbCommand, "@dsign", DbType.String, entity.dsign);

                result = ExecuteReturnValue(dbCommand) == 0 ? true : false;
            }
            catch (Exception ex)
            {

                PublicExe.createErrorLog("期间损益结转利润科目指定", "删除期间损益结转利润科目指定 ", ex.Message);
            }

            return result;
        }
        /// <summary>
        ///  获取期间损益结转利润科目指定列表
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="pageinfo"></param>
        /// <returns></returns>
        public List<ProfitLossProfitML> getProfitLossProfitList(ProfitLossProfitML entity, PageInfo pageinfo)
        {
            List<ProfitLossProfitML> list = new List<ProfitLossProfitML>();
            try
            {
                string columns = "*";
                string tables_ = "ProfitLossProfit";

                // WHERE 1=1 lets the optional dsign condition be appended with a leading "and"
                // whether or not it is present.
                string swhere = " WHERE 1=1 ";

                string soderby = "dsign";

                if (entity != null && !string.IsNullOrEmpty(entity.dsign))
                {
                    swhere += " and  dsign = @dsign ";
                }

                // ROW_NUMBER ordered by dsign numbers the filtered rows. The outer query then
                // takes PageSize rows after the first PageSize*(PageIndex-1). With PageSize 10 and
                // PageIndex 3 it skips 20 and returns rows 21 to 30, so PageIndex is 1-based. A
                // null pageinfo throws here, is logged, and yields an empty list.
                string sqlquery = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber"
                    , pageinfo.PageSize //0
                    , columns //1
                    , soderby //2
                    , tables_ //3
                    , swhere
                    , pageinfo.PageIndex);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlquery);

                // The parameter is added under the same test that appended the condition, so the
                // SQL text and its parameters always agree.
                if (entity != null && !string.IsNullOrEmpty(entity.dsign))
                {
                    DbObject.AddInParameter(dbCommand, "@dsign", DbType.String, entity.dsign);
                }

                using (IDataReader dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        ProfitLossProfitML model = new ProfitLossProfitML();

                        model.dsign = DbFieldHelper.GetString(dataReader, "dsign");
                        model.ccode = DbFieldHelper.GetString(dataReader, "ccode");
                        model.updateDate = DbFieldHelper.GetString(dataReader, "updateDate");
                        list.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {
                // The list is returned even after an error, holding only the rows added before the
                // failure; the log entry is the only trace.
                PublicExe.createErrorLog("期间损益结转利润科目指定", "获取期间损益结转利润科目指定分类列表 ", ex.Message);
            }
            return list;
        }
        /// <summary>
        ///  获取期间损益结转利润科目指定
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="swhere"></param>
        /// <returns></returns>
        public ProfitLossProfitML getProfitLossProfitDetail(ProfitLossProfitML entity,string swhere)
        {

            ProfitLossProfitML model = new ProfitLossProfitML();

            try
            {
                string columns = " *";
                string tables_ = "ProfitLossProfit";
                string swhere1 = "";
                bool useDsign = false;
                // A non-empty swhere replaces the built clause entirely and is used verbatim, so
                // it must carry its own WHERE keyword, and the entity is then ignored. Only when
                // swhere is empty does the dsign filter from the entity apply.
                if (string.IsNullOrEmpty(swhere))
                {
                    swhere1 = " WHERE 1=1";
                    if (entity != null && !string.IsNullOrEmpty(entity.dsign))
                    {
                        swhere1 += " and  dsign = @dsign ";
                        useDsign = true;
                    }
                }
                else
                {
                    swhere1 = swhere;
                    
                }
                

                // TOP 1 returns at most one row. NOLOCK reads without taking shared locks, so
                // uncommitted changes can be seen. With no ORDER BY, which matching row is picked
                // is not fixed.
                string sqlquery = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}"
                    , columns //0
                    , tables_ //1
                    , swhere1
                    );

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlquery);

                // useDsign records whether @dsign was written into the SQL, since a
                // caller-supplied swhere gets no parameters.
                if (useDsign)
                {
                    DbObject.AddInParameter(dbCommand, "@dsign", DbType.String, entity.dsign);
                }
                 
                using (IDataReader dataReader = DbObject.ExecuteReader(dbCommand))
                {
                    while (dataReader.Read())
                    {
                        model.dsign = DbFieldHelper.GetString(dataReader, "dsign");
                        model.ccode = DbFieldHelper.GetString(dataReader, "ccode");
                        model.updateDate = DbFieldHelper.GetString(dataReader, "updateDate");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("期间损益结转利润科目指定", "获取期间损益结转利润科目指定 ", ex.Message);
            }
            // The model is created before the query, so a missing row or a logged error returns an
            // empty model, never null. Callers must check its fields, such as dsign, to tell
            // whether a row was found.
            return model;
        }

        /// <summary>
        /// There is no try/catch here, so unlike the other methods a failure propagates to the
        /// caller. where is appended verbatim after the table name and must be empty or a complete
        /// clause.
        /// </summary>
        public  int getCounts(string where)
        {
            int result = 0;

            string sql = string.Format(@"select COUNT(0) as counts from ProfitLossProfit  {0}", where);
            DbCommand dbCommand = DbObject.GetSqlStringCommand(sql);
            result = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));

            return result;
        }
        #endregion
    }
}
