/*
 * Stores and queries rows of the OneYearExpire table through the database object inherited from
 * BaseDataAccess. Insert and update call stored procedures. Delete, the paged list, the single-row
 * lookup and the count use SQL text, with the code bound as a parameter when it is used. Every
 * method except getCounts logs any exception under a fixed category and returns a default result
 * instead of throwing.
 */
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using DataAccess.Common;

namespace Data_access
{
    public class OneYearExpireDA : BaseDataAccess
    {
        public OneYearExpireDA(string dbConnString) : base(dbConnString)
        {
        }
         public OneYearExpireDA() : base(string.Empty)
        {
        }
        /// <summary>
        /// Builds the AddOneYearExpire call from the entity. Success means ExecuteReturnValue
        /// returned 0, and any exception, including one from a null entity, is logged and gives
        /// false.
        /// </summary>
        public bool CreateOneYearExpire(OneYearExpireML entity)
        {
            bool resu = false;
            try
            {
                System.Data.Common.DbCommand dbCommand = this.DbObject.GetStoredProcCommand("AddOneYearExpire");

                if (entity.cOneYECode != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cOneYECode", DbType.String, entity.cOneYECode);
                }

                // rType, the amount and iMonths are always sent, so a zero in any of them reaches
                // the procedure as a real value.
                this.DbObject.AddInParameter(dbCommand, "@rType", DbType.Int32, entity.rType);

                this.DbObject.AddInParameter(dbCommand, "@mm", DbType.Decimal, entity.mm);

                // Both dates are sent only when they differ from default(DateTime). An unset date
                // leaves that parameter out instead of passing DateTime.MinValue.
                if (entity.dBeginDate != default(DateTime))
                    this.DbObject.AddInParameter(dbCommand, "@dBeginDate", DbType.DateTime, entity.dBeginDate);

                this.DbObject.AddInParameter(dbCommand, "@iMonths", DbType.Int32, entity.iMonths);

                if (entity.dEnd != default(DateTime))
                    this.DbObject.AddInParameter(dbCommand, "@dEnd", DbType.DateTime, entity.dEnd);

                  resu =  this.ExecuteReturnValue(dbCommand)== 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("一年内到期的非流动资产、负债", "新增一年内到期的非流动资产、负债 ", ex.Message);
            }

            return resu;
        }

        /// <summary>
        /// Uses the same parameters and skip rules as the insert but calls UpdateOneYearExpire. The
        /// two parameter lists must stay aligned.
        /// </summary>
        public bool updateOneYearExpire(OneYearExpireML entity)
        {
            bool resu = false;
            try
            {
                System.Data.Common.DbCommand dbCommand = this.DbObject.GetStoredProcCommand("UpdateOneYearExpire");

                if (entity.cOneYECode != null)
                {
                    this.DbObject.AddInParameter(dbCommand, "@cOneYECode", DbType.String, entity.cOneYECode);
                }

                this.DbObject.AddInParameter(dbCommand, "@rType", DbType.Int32, entity.rType);

                this.DbObject.AddInParameter(dbCommand, "@mm", DbType.Decimal, entity.mm);

                if (entity.dBeginDate != default(DateTime))
                    this.DbObject.AddInParameter(dbCommand, "@dBeginDate", DbType.DateTime, entity.dBeginDate);
                this.DbObject.AddInParameter(dbCommand, "@iMonths", DbType.Int32, entity.iMonths);

                if (entity.dEnd != default(DateTime))
                    this.DbObject.AddInParameter(dbCommand, "@dEnd", DbType.DateTime, entity.dEnd);

                  resu =  this.ExecuteReturnValue(dbCommand)== 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("一年内到期的非流动资产、负债", "修改一年内到期的非流动资产、负债 ", ex.Message);
            }

            return resu;
        }

        /// <summary>
        /// Deletes the row matching the code through a parameterized statement. The code is bound
        /// even when null. Returns true only when ExecuteReturnValue gives 0.
        /// </summary>
        public bool DeleteOneYearExpire(OneYearExpireML entity)
        {
             bool resu = false;
            try
            {

                string strSql = "delete from OneYearExpire where cOneYECode=@cOneYECode";
                System.Data.Common.DbCommand dbCommand = this.DbObject.GetSqlStringCommand(strSql);
                this.DbObject.AddInParameter(dbCommand, "@cOneYECode", DbType.String, entity.cOneYECode);


                  resu =  this.ExecuteReturnValue(dbCommand)== 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("一年内到期的非流动资产、负债", "删除一年内到期的非流动资产、负债 ", ex.Message);
            }

            return resu;
        }

        /// <summary>
        /// Returns one page ordered by cOneYECode. Unlike the OilCard list there is no free-text
        /// filter: the only filter is an exact code match, added only when the entity has a
        /// non-empty code.
        /// </summary>
        public  List<OneYearExpireML> getOneYearExpireList(OneYearExpireML entity, PageInfo pageinfo)
        {
                                                          List<OneYearExpireML> result = new List<OneYearExpireML> ();
            try
            {                                           
                string strColumns = "*";
                string strTableName = "OneYearExpire";
                string strWhere = " WHERE 1=1 ";
                string strOrder = "cOneYECode";

                if (entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.cOneYECode))
                    {
                        strWhere += " and  cOneYECode = @cOneYECode ";
                    }
                }


                // Pages with ROW_NUMBER as in OilCardDA. For example, PageSize 20 and PageIndex 2
                // keep rows with RowNumber > 20 and take the next 20, which are rows 21 to 40.
                string sqlQuery = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, strColumns, strOrder, strTableName, strWhere, pageinfo.PageIndex);
                System.Data.Common.DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sqlQuery);
                if (entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.cOneYECode))
                    {
                        this.DbObject.AddInParameter(dbCommand, "@cOneYECode", DbType.String, entity.cOneYECode);
                    }
                }

                using (System.Data.IDataReader reader = this.DbObject.ExecuteReader(dbCommand))
                {

                    while (reader.Read())
                    {
                           							OneYearExpireML info= new OneYearExpireML();
												
											info.cOneYECode = DbFieldHelper.GetString(reader,"cOneYECode");
											
											info.rType = DbFieldHelper.GetInt(reader,"rType");
											
											info.mm = DbFieldHelper.GetDecimal(reader,"mm");
											
											info.dBeginDate = DbFieldHelper.GetDateTime(reader,"dBeginDate");
											
											info.iMonths = DbFieldHelper.GetInt(reader,"iMonths");
											
											info.dEnd = DbFieldHelper.GetDateTime(reader,"dEnd");
											
                         
                                         result.Add(info);
                    }
                }
            }

            catch (Exception ex)
            {
                PublicExe.createErrorLog("一年内到期的非流动资产、负债", "获取一年内到期的非流动资产、负债分类列表 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// Reads at most one row without taking read locks. With no code there is no ORDER BY, so
        /// any row may come back. When nothing matches, a default-valued entity is returned rather
        /// than null.
        /// </summary>
        public  OneYearExpireML getOneYearExpireDetail(OneYearExpireML entity)
        {
                                            OneYearExpireML result = new OneYearExpireML();
            try
            {
                string strColumns = " *";
                string strTableName = "OneYearExpire";
                string strWhere = " WHERE 1=1";
                if (entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.cOneYECode))
                    {
                        strWhere += " and  cOneYECode = @cOneYECode ";
                    }
                }
                string sqlQuery = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", strColumns, strTableName, strWhere);
                System.Data.Common.DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sqlQuery);
                if (entity != null)
                {
                    if (!string.IsNullOrEmpty(entity.cOneYECode))
                    {
                        this.DbObject.AddInParameter(dbCommand, "@cOneYECode", DbType.String, entity.cOneYECode);
                    }
                }


                using (System.Data.IDataReader reader = this.DbObject.ExecuteReader(dbCommand))
                {
                    while (reader.Read())
                    {
                           							result.cOneYECode = DbFieldHelper.GetString(reader,"cOneYECode");
											
											result.rType = DbFieldHelper.GetInt(reader,"rType");
											
											result.mm = DbFieldHelper.GetDecimal(reader,"mm");
											
											result.dBeginDate = DbFieldHelper.GetDateTime(reader,"dBeginDate");
											
											result.iMonths = DbFieldHelper.GetInt(reader,"iMonths");
											
											result.dEnd = DbFieldHelper.GetDateTime(reader,"dEnd");
											
                                        }
                }
            }

            catch (Exception ex)
            {
                PublicExe.createErrorLog("一年内到期的非流动资产、负债", "获取一年内到期的非流动资产、负债 ", ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Counts rows with where inserted exactly as given. It must be empty or begin with WHERE.
        /// Exceptions are not caught here and go to the caller.
        /// </summary>
        public int getCounts(string where)
        {
            int counts = 0;
            string sql = string.Format("select COUNT(0) as counts from OneYearExpire  {0}", where);
            System.Data.Common.DbCommand dbCommand = this.DbObject.GetSqlStringCommand(sql);
            counts = Convert.ToInt32(this.DbObject.ExecuteScalar(dbCommand));
            return counts;
        }

    }
}
