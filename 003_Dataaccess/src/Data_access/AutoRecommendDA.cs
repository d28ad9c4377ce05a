/*
 * Reads and writes AutoRecommend table rows as AutoRecommendML objects, using the DbObject and
 * ExecuteReturnValue members inherited from BaseDataAccess. Inserts and updates run the
 * AddAutoRecommend and UpdateAutoRecommend stored procedures. Delete, the paged list, the
 * single-row detail and the count build SQL text directly. Every method except getCounts catches
 * its own exceptions and passes the message to PublicExe.createErrorLog. It then returns a
 * default: false, an empty or partial list, or an empty object. getCounts takes a full WHERE
 * clause, so it can give the row total for a filter that getAutoRecommendList pages through.
 */
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using DataAccess.Common;

namespace Data_access
{
    public class AutoRecommendDA : BaseDataAccess
    {
        public AutoRecommendDA(string dbConnString)
            : base(dbConnString)
        {

        }

        public AutoRecommendDA()
            : base(string.Empty)
        {
        }

        #region 新增自动推荐功能

        /// <summary>
        /// 新增自动推荐功能
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CreateAutoRecommend(AutoRecommendML entity)
        {
            // Stays false unless the procedure call finishes and returns 0, so a thrown exception
            // also ends as false.
            bool isSuccess = false;


            try
            {

                DbCommand cmd = DbObject.GetStoredProcCommand("AddAutoRecommend");

                // Each parameter is added only when its field is not null, so a null field is left
                // out of the procedure call instead of being sent with a value.
                if (entity.cAutoReCode != null)
                {
                    DbObject.AddInParameter(cmd, "@cAutoReCode", DbType.String, entity.cAutoReCode);

                }

                if (entity.cTypeName != null)
                {
                    DbObject.AddInParameter(cmd, "@cTypeName", DbType.String, entity.cTypeName);

                }

                if (entity.iClick != null)
                {
                    DbObject.AddInParameter(cmd, "@iClick", DbType.Int32, entity.iClick);

                }

                if (entity.cUser != null)
                {
                    DbObject.AddInParameter(cmd, "@cUser", DbType.String, entity.cUser);

                }

                if (entity.cTypeText != null)
                {
                    DbObject.AddInParameter(cmd, "@cTypeText", DbType.String, entity.cTypeText);

                }

                if (entity.cClass != null)
                {
                    DbObject.AddInParameter(cmd, "@cClass", DbType.String, entity.cClass);

                }

                // Success means ExecuteReturnValue gives exactly 0. Any other value returns false
                // and, unlike an exception, is not logged.
                isSuccess = (ExecuteReturnValue(cmd) == 0) ? true : false;

            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, so the stack trace is not kept, and the caller sees
                // nothing but the false result.
                PublicExe.createErrorLog("自动推荐功能", "新增自动推荐功能 ", ex.Message);
            }
            return isSuccess;
        }

        #endregion

        #region 修改自动推荐功能

        /// <summary>
        /// 修改自动推荐功能
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updateAutoRecommend(AutoRecommendML entity)
        {
            bool isSuccess = false;



            try
            {
                DbCommand cmd = DbObject.GetStoredProcCommand("UpdateAutoRecommend");

                // Builds the same parameter set under the same null rules as CreateAutoRecommend;
                // only the procedure name differs.
                if (entity.cAutoReCode != null)
                {
                    DbObject.AddInParameter(cmd, "@cAutoReCode", DbType.String, entity.cAutoReCode);

                }

                if (entity.cTypeName != null)
                {
                    DbObject.AddInParameter(cmd, "@cTypeName", DbType.String, entity.cTypeName);

                }

                if (entity.iClick != null)
                {
                    DbObject.AddInParameter(cmd, "@iClick", DbType.Int32, entity.iClick);

                }

                if (entity.cUser != null)
                {
                    DbObject.AddInParameter(cmd, "@cUser", DbType.String, entity.cUser);

                }

                if (entity.cTypeText != null)
                {
                    DbObject.AddInParameter(cmd, "@cTypeText", DbType.String, entity.cTypeText);

                }

                if (entity.cClass != null)
                {
                    DbObject.AddInParameter(cmd, "@cClass", DbType.String, entity.cClass);

                }

                isSuccess = (ExecuteReturnValue(cmd) == 0) ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("自动推荐功能", "修改自动推荐功能 ", ex.Message);
            }
            return isSuccess;
        }

        #endregion

        #region 删除自动推荐功能

        /// <summary>
        /// 删除自动推荐功能
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool DeleteAutoRecommend(AutoRecommendML entity)
        {
            bool isSuccess = false;


            try
            {
                // Removes every row whose cAutoReCode matches. If entity is null, reading its
                // cAutoReCode throws inside the try, and the method logs and returns false.
                DbCommand cmd = DbObject.GetSqlStringCommand("delete from AutoRecommend where cAutoReCode=@cAutoReCode");

DbObject.AddInParameter(cmd, "@cAutoReCode", DbType.String, entity.cAutoReCode);

                isSuccess = (ExecuteReturnValue(cmd) == 0) ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("自动推荐功能", "删除自动推荐功能 ", ex.Message);
            }
            return isSuccess;
        }
        #endregion

        #region  获取自动推荐功能列表

        /// <summary>
        ///  获取自动推荐功能列表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public List<AutoRecommendML> getAutoRecommendList(AutoRecommendML entity, string swhere, PageInfo pageinfo)
        {

            List<AutoRecommendML > list = new List<AutoRecommendML>();
            try
            {

                string attrs = "*";


                string tbname = "AutoRecommend";


                // The 1=1 term lets optional filters be appended, each beginning with and.
                string where = " WHERE 1=1 ";
                // Rows are numbered by iClick in descending order, so page 1 holds the highest
                // iClick values. Rows with equal iClick have no fixed order between pages.
                string orderby = " iClick ";
                // A non-empty swhere replaces the whole clause, so it must include the WHERE
                // keyword itself, and the entity filter is then ignored.
                if (string.IsNullOrEmpty(swhere))
                {
                    if (entity != null)
                    {


                        if (!string.IsNullOrEmpty(entity.cAutoReCode))
                        {
                            where += " and  cAutoReCode = @cAutoReCode ";
                        }
                    }
                }
                else
                {
                    where = swhere;
                }







                // Example: PageSize 10 and PageIndex 3 give RowNumber > 10*(3-1) = 20 and TOP 10,
                // which is rows 21 to 30. PageIndex 1 gives RowNumber > 0, the first page.
                string sqlStr = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2} DESC ) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, attrs, orderby, tbname, where, pageinfo.PageIndex);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);
                // This test must match the one that added the cAutoReCode filter. The command then
                // has the @cAutoReCode parameter exactly when the SQL names it.
                if (string.IsNullOrEmpty(swhere) && entity != null && !string.IsNullOrEmpty(entity.cAutoReCode))
                {
                    DbObject.AddInParameter(dbCommand, "@cAutoReCode", DbType.String, entity.cAutoReCode);
                }

                using (IDataReader dr = DbObject.ExecuteReader(dbCommand))
                {

                    while (dr.Read())
                    {
                        // The outer SELECT * also returns the RowNumber column, which this mapping
                        // ignores.
                        AutoRecommendML rowInfo = new AutoRecommendML();
                        rowInfo.cAutoReCode = DbFieldHelper.GetString(dr, "cAutoReCode");
                        rowInfo.cTypeName = DbFieldHelper.GetString(dr, "cTypeName");
                        rowInfo.iClick = DbFieldHelper.GetInt(dr, "iClick");
                        rowInfo.cUser = DbFieldHelper.GetString(dr, "cUser");
                        rowInfo.cTypeText = DbFieldHelper.GetString(dr, "cTypeText");
                        rowInfo.cClass = DbFieldHelper.GetString(dr, "cClass");

                        list.Add(rowInfo);
                    }
                }


            }
            catch (Exception ex)
            {
                // Rows read before a failure stay in the list, so an error can return a partial
                // page instead of an empty one.
                PublicExe.createErrorLog("自动推荐功能", "获取自动推荐功能分类列表 ", ex.Message);

            }
            return list;
        }

        #endregion

        #region  获取自动推荐功能信息

        /// <summary>
        ///  获取自动推荐功能信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public AutoRecommendML getAutoRecommendDetail(AutoRecommendML entity)
        {
            AutoRecommendML rowInfo = new AutoRecommendML();
            try
            {

                string attrs = " *";


                string tbname = "AutoRecommend";


                // With a null entity or an empty cAutoReCode the clause stays WHERE 1=1, and TOP 1
                // then returns whichever row the server reads first.
                string where = " WHERE 1=1";
                if (entity != null)
                {

                    if (!string.IsNullOrEmpty(entity.cAutoReCode))
                    {
                        where += " and  cAutoReCode = @cAutoReCode ";
                    }
                }






                // WITH (NOLOCK) reads without taking shared locks, so the row may reflect
                // uncommitted changes.
                string sqlStr = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", attrs, tbname, where);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);
                if (entity != null)
                {

                    if (!string.IsNullOrEmpty(entity.cAutoReCode))
                    {
                        DbObject.AddInParameter(dbCommand, "@cAutoReCode", DbType.String, entity.cAutoReCode);
                    }
                }

                using (IDataReader dr = DbObject.ExecuteReader(dbCommand))
                {

                    // TOP 1 allows at most one pass. With no match, rowInfo stays a new
                    // AutoRecommendML with default fields, so the result is never null.
                    while (dr.Read())
                    {
                        rowInfo.cAutoReCode = DbFieldHelper.GetString(dr, "cAutoReCode");
                        rowInfo.cTypeName = DbFieldHelper.GetString(dr, "cTypeName");
                        rowInfo.iClick = DbFieldHelper.GetInt(dr, "iClick");
                        rowInfo.cUser = DbFieldHelper.GetString(dr, "cUser");
                        rowInfo.cTypeText = DbFieldHelper.GetString(dr, "cTypeText");
                        rowInfo.cClass = DbFieldHelper.GetString(dr, "cClass");

                    }
                }


            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("自动推荐功能", "获取自动推荐功能 ", ex.Message);

            }
            return rowInfo;
        }
        #endregion

        #region  获取AutoRecommend表的总数

        /// <summary>
        ///  获取AutoRecommend表的总数
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string @where)
        {

            int counts = 0;
            // @where is placed into the SQL as plain text. Pass a complete clause such as " WHERE
            // iClick > 0", or an empty string to count every row.
            string sqlCmd = string.Format("select COUNT(0) as counts from AutoRecommend  {0}", @where);

            DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlCmd);

            // There is no try/catch here, so database errors reach the caller instead of being
            // logged.
            counts = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));


            return counts;
        }
        #endregion
    }
}
