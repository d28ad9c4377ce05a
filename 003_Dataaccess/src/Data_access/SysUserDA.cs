 /*
  * Maps rows of the SysUser table to SysUserML objects and back, building every command through
  * DbObject and running create, update and delete through the inherited ExecuteReturnValue. Create
  * and update call stored procedures and add one parameter for each property that is not null.
  * Delete, list, detail and count build SQL text instead. The list and detail queries filter on
  * cPersonEN only when the entity carries one, and they add the matching parameter under the same
  * test so the SQL text and the parameters always agree. Failures are handled differently: create
  * and update log and return false, delete returns false silently, list and detail rethrow, and
  * getCounts does not catch at all.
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
    ///  用户表数据访问类
    /// </summary>
    public class SysUserDA : BaseDataAccess
    {
        public SysUserDA(string dbConnString)
            : base(dbConnString)
        { }

        /// <summary>
        /// Hands an empty string to the base constructor instead of a connection string; how that
        /// is resolved is decided in BaseDataAccess.
        /// </summary>
        public SysUserDA()
            : base(string.Empty)
        {
        }

        /// <summary>
        /// 新增用户表
        /// </summary>
        /// <param name="entity">实体层</param>
        /// <returns></returns>
        public bool CreateSysUser(SysUserML entity)
        {
            // Starts as false so that an exception thrown before the assignment below still yields
            // false.
            bool result = false;

            try
            {
                DbCommand dbCmd = DbObject.GetStoredProcCommand("AddSysUser");
                // A null property is left off the command entirely, so the procedure gets no value
                // for it rather than a database NULL. An empty string is not null and is sent as
                // is.
                if (entity.cPersonEN != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cPersonEN", System.Data.DbType.String, entity.cPersonEN);
                }
                if (entity.cPassword != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cPassword", System.Data.DbType.String, entity.cPassword);
                }
                if (entity.cRoleCode != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cRoleCode", System.Data.DbType.String, entity.cRoleCode);
                }
                if (entity.cDataPower != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cDataPower", System.Data.DbType.String, entity.cDataPower);
                }
              
             
                // True only when ExecuteReturnValue returns exactly 0. Any other value, for
                // example 1 or -1, gives false.
                result = (this.ExecuteReturnValue(dbCmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the caller sees false with no
                // exception.
                PublicExe.createErrorLog("系统启动 ", "获取系统启动 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 修改用户表
        /// </summary>
        /// <param name="entity">实体层</param>
        /// <returns></returns>
        public bool updateSysUser(SysUserML entity)
        {
            bool result = false;

            try
            {
                // Sends the same four optional parameters as CreateSysUser. Which row changes is
                // decided inside UpdateSysUser, and a null cPersonEN is simply not sent.
                DbCommand dbCmd = DbObject.GetStoredProcCommand("UpdateSysUser");
                if (entity.cPersonEN != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cPersonEN", System.Data.DbType.String, entity.cPersonEN);
                }
                if (entity.cPassword != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cPassword", System.Data.DbType.String, entity.cPassword);
                }
                if (entity.cRoleCode != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cRoleCode", System.Data.DbType.String, entity.cRoleCode);
                }
                if (entity.cDataPower != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cDataPower", System.Data.DbType.String, entity.cDataPower);
                }
             
             
                result = (this.ExecuteReturnValue(dbCmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("系统启动 ", "获取系统启动 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 删除用户表
        /// </summary>
        /// <param name="entity">用户表实体类</param>
        /// <returns></returns>
        public bool DeleteSysUser(SysUserML entity)
        {
            bool result = false;

            try
            {
                // Matches on cPersonEN exactly. A null entity throws before the command runs, and
                // the catch below turns that into false.
                DbCommand dbCmd = DbObject.GetSqlStringCommand("delete from SysUser where cPersonEN=@cPersonEN");
                DbObject.AddInParameter(dbCmd, "@cPersonEN", System.Data.DbType.String, entity.cPersonEN);
              
              
                result = (this.ExecuteReturnValue(dbCmd) == 0 ? true : false);
            }
            catch (Exception)
            {
               
            }
            // Unlike create and update, any exception in the delete leaves result false and
            // nothing is logged.
            return result;
        }

        /// <summary>
        /// 获取分类列表用户表
        /// </summary>
        /// <param name="entity">用户表实体</param>
        /// <param name="pageinfo">页面</param>
        /// <returns></returns>
        public List<SysUserML> getSysUserList(SysUserML entity, PageInfo pageinfo)
        {
            List<SysUserML> datas = new List<SysUserML>();

            try
            {
                //分页＋排序
                string fields = "*";
                string tables = "SysUser";
                // Starting with 1=1 lets each optional condition be appended with a leading "and"
                // without checking whether it is the first condition.
                string where = " WHERE 1=1 ";
                string order = "cPersonEN";
                // Filters only on a non-empty cPersonEN. The same test is repeated before the
                // parameter is added, so @cPersonEN exists exactly when the text refers to it.
                if (entity != null && !string.IsNullOrEmpty(entity.cPersonEN))
                {
                    where += " and  cPersonEN = @cPersonEN ";
                }
                // Numbers rows by cPersonEN, then keeps those past PageSize*(PageIndex-1) and
                // takes the next PageSize. For example, PageSize 10 and PageIndex 3 keep RowNumber
                // 21 to 30, and PageIndex 1 starts after row 0.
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

                if (entity != null && !string.IsNullOrEmpty(entity.cPersonEN))
                {
                    DbObject.AddInParameter(dbCmd, "@cPersonEN", System.Data.DbType.String, entity.cPersonEN);
                }

                //返回表中记录
                using (IDataReader idr = DbObject.ExecuteReader(dbCmd))
                {
                    // Each row becomes a new SysUserML. When no row matches, the list comes back
                    // empty rather than null.
                    while (idr.Read())
                    {
                        SysUserML item = new SysUserML();
                        item.cPersonEN = DbFieldHelper.GetString(idr, "cPersonEN");
                        item.cPassword = DbFieldHelper.GetString(idr, "cPassword");
                        item.cRoleCode = DbFieldHelper.GetString(idr, "cRoleCode");
                        item.cDataPower = DbFieldHelper.GetString(idr, "cDataPower");

                        datas.Add(item);
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so errors in list reading reach the
                // caller instead of being logged here.
                throw;
            }
            return datas;
        }

        /// <summary>
        /// 获取当前用户表
        /// </summary>
        /// <param name="entity">用户表实体类</param>
        /// <returns></returns>
        public SysUserML getSysUserDetail(SysUserML entity )
        {
            // A fresh object is returned even when nothing matches, so callers get an instance
            // with unset fields rather than null.
            SysUserML Return = new SysUserML();

            try
            {
                string fields = " *";
                string tables = "SysUser";
                string wheres = " WHERE 1=1";
               
                // Without a cPersonEN the query has no filter. TOP 1 with no ORDER BY then returns
                // whichever row the server yields first.
                if (entity != null && !string.IsNullOrEmpty(entity.cPersonEN))
                {
                    wheres += " and  cPersonEN = @cPersonEN ";
                }
                // The NOLOCK table hint reads without taking shared locks, so the row read may
                // include changes that are not yet committed.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields, tables, wheres);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                if (entity != null && !string.IsNullOrEmpty(entity.cPersonEN))
                {
                    DbObject.AddInParameter(dbCmd, "@cPersonEN", System.Data.DbType.String, entity.cPersonEN);
                }

                //返回表中记录
                using (IDataReader idr = DbObject.ExecuteReader(dbCmd))
                {
                    // TOP 1 limits this loop to at most one pass, which fills the prepared object
                    // in place.
                    while (idr.Read())
                    {
                        Return.cPersonEN = DbFieldHelper.GetString(idr, "cPersonEN");
                        Return.cPassword = DbFieldHelper.GetString(idr, "cPassword");
                        Return.cRoleCode = DbFieldHelper.GetString(idr, "cRoleCode");
                        Return.cDataPower = DbFieldHelper.GetString(idr, "cDataPower");
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return Return;
        }


        /// <summary>
        /// 获取用户表的总数量
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string where)
        {
            int Return = 0;

            // The where argument is inserted verbatim after the table name, so it must be empty or
            // begin with WHERE. A null argument formats as nothing and counts every row.
            string sql = string.Format("select COUNT(0) as counts from SysUser  {0}", where);

            DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);

            // No try block here, so SQL errors from a malformed where string propagate to the
            // caller.
            Return = Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));

            return Return;
        }
        
    }
}
