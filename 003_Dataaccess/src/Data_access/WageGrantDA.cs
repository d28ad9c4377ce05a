/*
 * Reads and writes the WageGrant table, whose rows are filtered, ordered and deleted by the
 * iYPeriod string and carry two integer flags, bAccrued and bGrant. Inserts and updates run the
 * AddWageGrant and UpdateWageGrant stored procedures and report true only when ExecuteReturnValue
 * yields 0. Deletes and reads use inline SQL through the inherited DbObject. Every method except
 * getCounts catches and logs exceptions via PublicExe.createErrorLog and then returns false, an
 * empty list or a blank model. Paging uses the same ROW_NUMBER scheme as the Wage listing, with
 * getCounts supplying the total.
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
    /// <summary>
    /// 描  述:工资发放记录数据访问类
    /// </summary>
    public class WageGrantDA : BaseDataAccess
    {
        #region  构造函数

        /// <summary>
        /// 带参数的构造函数
        /// </summary>
        /// <param name="dbConnString">数据库连接字符串</param>
        public WageGrantDA(string dbConnString) : base(dbConnString) { }

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public WageGrantDA() : base(string.Empty) { }

        #endregion

        #region 数据操作方法

        #region 1、添加、修改、删除基本方法

        /// <summary>
        /// 添加工资发放记录
        /// </summary>
        /// <param name="entity">关联实体类</param>
        /// <returns>返回true或false,成功则返回true否则返回false</returns>
        public bool CreateWageGrant(WageGrantML entity)
        {
            bool bResult = false;

            try
            {
                DbCommand cmd = DbObject.GetStoredProcCommand("AddWageGrant");
                // iYPeriod is left out of the call when null, while both flags are always sent,
                // even when they are 0.
                if (entity.iYPeriod != null) { DbObject.AddInParameter(cmd, "@iYPeriod", DbType.String, entity.iYPeriod); }
                DbObject.AddInParameter(cmd, "@bAccrued", DbType.Int32, entity.bAccrued);
                DbObject.AddInParameter(cmd, "@bGrant", DbType.Int32, entity.bGrant);

                // Success is decided only by ExecuteReturnValue yielding 0; any other value or an
                // exception leaves the result false.
                bResult = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资发放记录 ", "新增工资发放记录", ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// 修改工资发放记录
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>成功则返回true否则返回false</returns>
        public bool updateWageGrant(WageGrantML entity)
        {
            bool bResult = false;

            try
            {
                DbCommand cmd = DbObject.GetStoredProcCommand("UpdateWageGrant");
                // Binds the same three parameters as the insert, and likewise leaves a null
                // iYPeriod out of the call.
                if (entity.iYPeriod != null) { DbObject.AddInParameter(cmd, "@iYPeriod", DbType.String, entity.iYPeriod); }
                DbObject.AddInParameter(cmd, "@bAccrued", DbType.Int32, entity.bAccrued);
                DbObject.AddInParameter(cmd, "@bGrant", DbType.Int32, entity.bGrant);

                bResult = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资发放记录 ", "修改工资发放记录", ex.Message);
            }

            return bResult;
        }

        /// <summary>
        /// 删除工资发放记录表
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>成功则返回true否则返回false</returns>
        public bool DeleteWageGrant(WageGrantML entity)
        {
            bool bResult = false;

            try
            {
                // Removes every WageGrant row with this iYPeriod, not just one. A null entity
                // throws inside the try block, which makes the method return false.
                DbCommand cmd = DbObject.GetSqlStringCommand("delete from WageGrant where iYPeriod=@iYPeriod");
                DbObject.AddInParameter(cmd, "@iYPeriod", DbType.String, entity.iYPeriod);
                bResult = ExecuteReturnValue(cmd) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资发放记录 ", "删除工资发放记录", ex.Message);
            }

            return bResult;
        }

        #endregion

        #region 2、获取 工资发放记录分类 列表和工资发放记录详细分类信息

        /// <summary>
        /// 获取工资发放记录分类列表
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="pageinfo">分页信息pageinfo</param>
        /// <returns>实体集合</returns>
        public List<WageGrantML> getWageGrantList(WageGrantML entity, PageInfo pageinfo)
        {
            List<WageGrantML> list = new List<WageGrantML>();
            try
            {
                string strCols = "*";//列为*，获取全部
                string strTables = "WageGrant";//默认表为实体类，可在这儿更改自定义的表
                string strWhere = " WHERE 1=1 "; //条件语句

                // Pages are cut from rows numbered in iYPeriod order.
                string orderByColumn = "iYPeriod";
                //加载条件
                if (null != entity && !string.IsNullOrEmpty(entity.iYPeriod)) { strWhere += " and  iYPeriod = @iYPeriod "; }


                // Example: PageSize 10 and PageIndex 2 give RowNumber > 10, which returns rows
                // 11–20 of the filtered set. A null pageinfo throws here, is logged, and leaves
                // the list empty.
                string cmdText = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                                            pageinfo.PageSize, strCols, orderByColumn, strTables, strWhere, pageinfo.PageIndex); //极速获取分页数据
                DbCommand cmd = DbObject.GetSqlStringCommand(cmdText);
                // Kept in step with the filter above, so @iYPeriod is bound exactly when the query
                // refers to it.
                if (null != entity && !string.IsNullOrEmpty(entity.iYPeriod)) { DbObject.AddInParameter(cmd, "@iYPeriod", DbType.String, entity.iYPeriod); }

                using (IDataReader dataReader = DbObject.ExecuteReader(cmd))
                {
                    while (dataReader.Read())
                    {
                        // A new model is created for each row; only the three known columns are
                        // copied, and the extra RowNumber column is ignored.
                        WageGrantML model = new WageGrantML();
                        model.iYPeriod = DbFieldHelper.GetString(dataReader, "iYPeriod");
                        model.bAccrued = DbFieldHelper.GetInt(dataReader, "bAccrued");
                        model.bGrant = DbFieldHelper.GetInt(dataReader, "bGrant");
                        list.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资发放记录 ", "获取工资发放记录分类列表", ex.Message);
            }

            return list;
        }

        /// <summary>
        /// 获取工资发放记录某一条记录
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>实体类对象</returns>
        public WageGrantML getWageGrantDetail(WageGrantML entity)
        {
            // A blank model is returned when nothing matches or the query fails; the method never
            // returns null.
            WageGrantML model = new WageGrantML();

            try
            {
                string strFileds = " *";//这儿实体类中用到的列，可根据情况更改
                string strTable = "WageGrant";//默认表为实体类
                string strWhere = " WHERE 1=1";//加载条件

                // With no period given, TOP 1 without ORDER BY returns whichever row the server
                // yields first. NOLOCK may also expose data that has not been committed.
                if (null != entity && !string.IsNullOrEmpty(entity.iYPeriod)) { strWhere += " and  iYPeriod = @iYPeriod "; }

                string cmdText = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", strFileds, strTable, strWhere);
                DbCommand cmd = DbObject.GetSqlStringCommand(cmdText);
                if (null != entity && !string.IsNullOrEmpty(entity.iYPeriod)) { DbObject.AddInParameter(cmd, "@iYPeriod", DbType.String, entity.iYPeriod); }

                using (IDataReader dataReader = DbObject.ExecuteReader(cmd))
                {
                    while (dataReader.Read())
                    {
                        model.iYPeriod = DbFieldHelper.GetString(dataReader, "iYPeriod");
                        model.bAccrued = DbFieldHelper.GetInt(dataReader, "bAccrued");
                        model.bGrant = DbFieldHelper.GetInt(dataReader, "bGrant");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("工资发放记录 ", "获取工资发放记录", ex.Message);
            }

            return model;
        }

        /// <summary>
        /// 分页的记录数
        /// </summary>
        public int getCounts(string where)
        {
            int iResult = 0;
            // The where text is appended verbatim and must carry its own WHERE keyword, while an
            // empty string counts all rows. Errors are not caught here and reach the caller.
            string strSql = string.Format(@"select COUNT(0) as counts from WageGrant  {0}", where);
            DbCommand cmd = DbObject.GetSqlStringCommand(strSql);
            iResult = Convert.ToInt32(DbObject.ExecuteScalar(cmd));
            return iResult;
        }

        #endregion 
        #endregion
    }
}
