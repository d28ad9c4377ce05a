 /*
  * Reads and writes the SystemStart table, whose only mapped column is dStartDate, as
  * SystemStartML objects. Create and update call stored procedures, while delete, list, detail and
  * count build SQL text through DbObject. Create leaves dStartDate out when it holds
  * DateTime.MinValue, whereas update and delete always send it. The list and detail queries apply
  * no filter and never read the entity argument. Every method except getCounts catches exceptions,
  * logs the message and returns its default result.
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
    ///  系统启动数据访问类
    /// </summary>
    public class SystemStartDA : BaseDataAccess
    {
        public SystemStartDA(string dbConnString)
            : base(dbConnString)
        { }

        public SystemStartDA()
            : base(string.Empty)
        {
        }

        /// <summary>
        /// 新增系统启动
        /// </summary>
        /// <param name="entity">实体层</param>
        /// <returns></returns>
        public bool CreateSystemStart(SystemStartML entity)
        {
            bool result = false;

            try
            {
                DbCommand dbCmd = DbObject.GetStoredProcCommand("AddSystemStart");
                // DateTime.MinValue is treated as "not set", and the parameter is then left off
                // the AddSystemStart call.
                if (entity.dStartDate != DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCmd, "@dStartDate", System.Data.DbType.DateTime, entity.dStartDate);
                }
              
             
                // True only when ExecuteReturnValue returns exactly 0.
                result = (this.ExecuteReturnValue(dbCmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("系统启动 ", "新增系统启动 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 修改系统启动
        /// </summary>
        /// <param name="entity">实体层</param>
        /// <returns></returns>
        public bool updateSystemStart(SystemStartML entity)
        {
            bool result = false;

            try
            {
                DbCommand dbCmd = DbObject.GetStoredProcCommand("UpdateSystemStart");

                // Unlike create, the date is added unconditionally, so a MinValue date is passed
                // through to UpdateSystemStart as is.
                DbObject.AddInParameter(dbCmd, "@dStartDate", System.Data.DbType.DateTime, entity.dStartDate);
               
             
                result = (this.ExecuteReturnValue(dbCmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("系统启动 ", "修改系统启动 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 删除系统启动
        /// </summary>
        /// <param name="entity">系统启动实体类</param>
        /// <returns></returns>
        public bool DeleteSystemStart(SystemStartML entity)
        {
            bool result = false;

            try
            {
                // Deletes rows whose dStartDate equals the entity's value exactly, compared as
                // DbType.DateTime, so the date and the time must both match.
                DbCommand dbCmd = DbObject.GetSqlStringCommand("delete from SystemStart where dStartDate=@dStartDate");
                DbObject.AddInParameter(dbCmd, "@dStartDate", System.Data.DbType.DateTime, entity.dStartDate);
              
              
                // As in the other writers, only a return value of 0 counts as success.
                result = (this.ExecuteReturnValue(dbCmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("系统启动 ", "删除系统启动 ", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 获取分类列表系统启动
        /// </summary>
        /// <param name="entity">系统启动实体</param>
        /// <param name="pageinfo">页面</param>
        /// <returns></returns>
        public List<SystemStartML> getSystemStartList(SystemStartML entity, PageInfo pageinfo)
        {
            List<SystemStartML> datas = new List<SystemStartML>();

            try
            {
                //分页＋排序
                string fields = "*";
                string tables = "SystemStart";
                // The condition stays fixed at 1=1, so the entity argument has no effect on which
                // rows are listed.
                string where = " WHERE 1=1 ";
                string order = "dStartDate";
                // Orders by dStartDate before paging. For example, PageSize 5 and PageIndex 2
                // return RowNumber 6 to 10.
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

              

                //返回表中记录
                using (IDataReader idr = DbObject.ExecuteReader(dbCmd))
                {
                    while (idr.Read())
                    {
                        SystemStartML item = new SystemStartML();
                        // Only dStartDate is mapped from each row, and any other column selected
                        // by * is ignored.
                        item.dStartDate = DbFieldHelper.GetDateTime(idr, "dStartDate");

                        datas.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // If reading fails partway, the rows already added stay in the list that is
                // returned below.
                PublicExe.createErrorLog("系统启动 ", "获取系统启动分类列表 ", ex.Message);
            }
            return datas;
        }

        /// <summary>
        /// 获取当前系统启动
        /// </summary>
        /// <param name="entity">系统启动实体类</param>
        /// <returns></returns>
        public SystemStartML getSystemStartDetail(SystemStartML entity )
        {
            SystemStartML Return = new SystemStartML();

            try
            {
                string fields = " *";
                string tables = "SystemStart";
                string wheres = " WHERE 1=1";
               
                // Has no filter and no ORDER BY, so the single row returned is whichever the
                // server yields first, read with NOLOCK.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields, tables, wheres);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
               

                //返回表中记录
                using (IDataReader idr = DbObject.ExecuteReader(dbCmd))
                {
                    while (idr.Read())
                    {
                        // TOP 1 means at most one pass. If the table is empty, the object keeps
                        // its initial dStartDate.
                        Return.dStartDate = DbFieldHelper.GetDateTime(idr, "dStartDate");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("系统启动 ", "获取系统启动 ", ex.Message);
            }
            return Return;
        }


        /// <summary>
        /// 获取系统启动的总数量
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string where)
        {
            int Return = 0;

            // The where text is inserted verbatim, so it must be empty or start with WHERE. This
            // method does not catch errors.
            string sql = string.Format("select COUNT(0) as counts from SystemStart  {0}", where);

            DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);

            Return = Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));

            return Return;
        }
    }
}
