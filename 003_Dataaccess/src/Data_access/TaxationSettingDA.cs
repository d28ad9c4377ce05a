 /*
  * Maps the TaxationSetting table, with code, name and percent columns, to TaxationSettingML
  * objects. Create and update call stored procedures, leaving out a code or name that is null but
  * always sending iPercent. Delete works by cTaxCode, and the list and detail queries filter on
  * cTaxCode only when the entity carries one, adding the parameter under the same test. Every
  * method except getCounts catches exceptions, logs the message and returns its default result.
  */
 using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DataAccess.Common;
using System.Data.Common;//使用sql语句作为参数命令事使用
using Model.Common;
using Model;

namespace Data_access
{
    /// <summary>
    ///  税费利率设置数据访问类
    /// </summary>
    public class TaxationSettingDA : BaseDataAccess
    {
        public TaxationSettingDA(string dbConnString)
            : base(dbConnString)
        { }

        /// <summary>
        /// Passes an empty string to the base constructor in place of a connection string;
        /// BaseDataAccess decides what that means.
        /// </summary>
        public TaxationSettingDA()
            : base(string.Empty)
        {
        }

        /// <summary>
        /// 新增税费利率设置
        /// </summary>
        /// <param name="entity">实体层</param>
        /// <returns></returns>
        public bool CreateTaxationSetting(TaxationSettingML entity)
        {
            // Starts as false so that any exception before the assignment returns false.
            bool result = false;

            try
            {
                DbCommand dbCmd = DbObject.GetStoredProcCommand("AddTaxationSetting");
                // A null code or name is left off the command, while an empty string is still
                // sent.
                if (entity.cTaxCode != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cTaxCode", System.Data.DbType.String, entity.cTaxCode);
                }
                if (entity.cTaxName != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cTaxName", System.Data.DbType.String, entity.cTaxName);
                }
                // iPercent is an integer that is added on every call, so 0 reaches
                // AddTaxationSetting as 0 rather than being omitted.
                DbObject.AddInParameter(dbCmd, "@iPercent", System.Data.DbType.Int32, entity.iPercent);
              
             
                // True only when ExecuteReturnValue returns exactly 0.
                result = (this.ExecuteReturnValue(dbCmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("税费利率设置 ", "新增税费利率设置 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 修改税费利率设置
        /// </summary>
        /// <param name="entity">实体层</param>
        /// <returns></returns>
        public bool updateTaxationSetting(TaxationSettingML entity)
        {
            bool result = false;

            try
            {
                // The same parameter rules as create apply when calling UpdateTaxationSetting.
                DbCommand dbCmd = DbObject.GetStoredProcCommand("UpdateTaxationSetting");
                if (entity.cTaxCode != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cTaxCode", System.Data.DbType.String, entity.cTaxCode);
                }
                if (entity.cTaxName != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cTaxName", System.Data.DbType.String, entity.cTaxName);
                }
                // Always sent, so an update can set the percent to 0.
                DbObject.AddInParameter(dbCmd, "@iPercent", System.Data.DbType.Int32, entity.iPercent);
              
             
                result = (this.ExecuteReturnValue(dbCmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("税费利率设置 ", "修改税费利率设置 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 删除税费利率设置
        /// </summary>
        /// <param name="entity">税费利率设置实体类</param>
        /// <returns></returns>
        public bool DeleteTaxationSetting(TaxationSettingML entity)
        {
            bool result = false;

            try
            {
                // Deletes the rows whose cTaxCode equals the entity's code exactly. A null entity
                // throws here and the exception is logged.
                DbCommand dbCmd = DbObject.GetSqlStringCommand("delete from TaxationSetting where cTaxCode=@cTaxCode");
                DbObject.AddInParameter(dbCmd, "@cTaxCode", System.Data.DbType.String, entity.cTaxCode);
              
              
                // Only a return of 0 counts as success.
                result = (this.ExecuteReturnValue(dbCmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("税费利率设置 ", "删除税费利率设置 ", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 获取分类列表税费利率设置
        /// </summary>
        /// <param name="entity">税费利率设置实体</param>
        /// <param name="pageinfo">页面</param>
        /// <returns></returns>
        public List<TaxationSettingML> getTaxationSettingList(TaxationSettingML entity, PageInfo pageinfo)
        {
            List<TaxationSettingML> datas = new List<TaxationSettingML>();

            try
            {
                //分页＋排序
                string fields = "*";
                string tables = "TaxationSetting";
                // 1=1 lets the optional code condition be appended with "and".
                string where = " WHERE 1=1 ";
                string order = "cTaxCode";
                // Filters only on a non-empty cTaxCode, and the same test guards the parameter
                // below so text and parameters match.
                if (entity != null && !string.IsNullOrEmpty(entity.cTaxCode))
                {
                    where += " and  cTaxCode = @cTaxCode ";
                }
                // Orders by cTaxCode, then pages. For example, PageSize 10 and PageIndex 1 keep
                // RowNumber 1 to 10, because the condition becomes RowNumber > 0.
                string sql = string.Format("SELECT TOP  {0} {1}" +
                                " FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber," +
                                "* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",

                                pageinfo.PageSize, //每页显示记录数
                                fields, //显示字段
                                order,//排序
                                tables, //表名
                                where, //检索条件
                                pageinfo.PageIndex //当前页
                                );
                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);

                if (entity != null && !string.IsNullOrEmpty(entity.cTaxCode))
                {
                    DbObject.AddInParameter(dbCmd, "@cTaxCode", System.Data.DbType.String, entity.cTaxCode);
                }

                //返回表中记录
                using (IDataReader idr = DbObject.ExecuteReader(dbCmd))
                {
                    // Each row becomes a new item, and no rows give an empty list.
                    while (idr.Read())
                    {
                        TaxationSettingML item = new TaxationSettingML();
                        item.cTaxCode = DbFieldHelper.GetString(idr, "cTaxCode");
                        item.cTaxName = DbFieldHelper.GetString(idr, "cTaxName");
                        item.iPercent = DbFieldHelper.GetInt(idr, "iPercent");

                        datas.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows read before a failure remain in the returned list.
                PublicExe.createErrorLog("税费利率设置 ", "获取税费利率设置分类列表 ", ex.Message);
            }
            return datas;
        }

        /// <summary>
        /// 获取当前税费利率设置
        /// </summary>
        /// <param name="entity">税费利率设置实体类</param>
        /// <returns></returns>
        public TaxationSettingML getTaxationSettingDetail(TaxationSettingML entity )
        {
            // Returned even when no row matches, never null.
            TaxationSettingML Return = new TaxationSettingML();

            try
            {
                string fields = " *";
                string tables = "TaxationSetting";
                string wheres = " WHERE 1=1";
               
                // Without a code there is no filter, so TOP 1 returns whichever row the server
                // yields first.
                if (entity != null && !string.IsNullOrEmpty(entity.cTaxCode))
                {
                    wheres += " and  cTaxCode = @cTaxCode ";
                }
                // Reads with NOLOCK, so uncommitted changes may be seen.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields, tables, wheres);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                if (entity != null && !string.IsNullOrEmpty(entity.cTaxCode))
                {
                    DbObject.AddInParameter(dbCmd, "@cTaxCode", System.Data.DbType.String, entity.cTaxCode);
                }

                //返回表中记录
                using (IDataReader idr = DbObject.ExecuteReader(dbCmd))
                {
                    // Runs at most once because of TOP 1, filling the prepared object.
                    while (idr.Read())
                    {
                        Return.cTaxCode = DbFieldHelper.GetString(idr, "cTaxCode");
                        Return.cTaxName = DbFieldHelper.GetString(idr, "cTaxName");
                        Return.iPercent = DbFieldHelper.GetInt(idr, "iPercent");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("税费利率设置 ", "获取税费利率设置 ", ex.Message);
            }
            // On failure the object comes back as it was at the moment of the error.
            return Return;
        }


        /// <summary>
        /// 获取税费利率设置的总数量
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string where)
        {
            int Return = 0;

            // The where text is inserted verbatim and must be empty or begin with WHERE, and a
            // null formats as nothing.
            string sql = string.Format("select COUNT(0) as counts from TaxationSetting  {0}", where);

            DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);

            // The COUNT result is converted with Convert.ToInt32. With no try block here, SQL
            // errors reach the caller.
            Return = Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));

            return Return;
        }
    }
}
