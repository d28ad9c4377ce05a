 /*
  * Maps the SystemUser table, with thirteen columns, to SystemUserML objects. Create and update
  * call stored procedures with a parameter only for each string that is not null, each integer
  * that is not 0, and a dCrDate other than DateTime.MinValue. The list and detail queries default
  * to filtering on cUser_Id but accept a swhere string that replaces the whole WHERE clause. Two
  * lookup methods match one value against the id, name, email and cUserHand columns and return a
  * single column. Errors are logged and the default result is returned, except in getCounts, which
  * does not catch.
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
    ///  操作员表数据访问类
    /// </summary>
    public class SystemUserDA : BaseDataAccess
    {
        public SystemUserDA(string dbConnString)
            : base(dbConnString)
        { }

        public SystemUserDA()
            : base(string.Empty)
        {
        }

        /// <summary>
        /// 新增操作员表
        /// </summary>
        /// <param name="entity">实体层</param>
        /// <returns></returns>
        public bool CreateSystemUser(SystemUserML entity)
        {
            bool result = false;

            try
            {
                // Each optional property is checked on its own before it is added, so the
                // parameter set sent to AddSystemUser varies from call to call.
                DbCommand dbCmd = DbObject.GetStoredProcCommand("AddSystemUser");
                // A null string is omitted rather than sent as NULL, and an empty string is still
                // sent.
                if (entity.cUser_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cUser_Id", System.Data.DbType.String, entity.cUser_Id);
                }
                if (entity.cUser_Name != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cUser_Name", System.Data.DbType.String, entity.cUser_Name);
                }
                if (entity.cPassword != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cPassword", System.Data.DbType.String, entity.cPassword);
                }
                // Zero stands for "not set" in each integer property, so iAdmin, iState, bLogined,
                // iErrorCount and iUserType are never sent with the value 0.
                if (entity.iAdmin != 0)
                {
                    DbObject.AddInParameter(dbCmd, "@iAdmin", System.Data.DbType.Int32, entity.iAdmin);
                }
                if (entity.cDept != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cDept", System.Data.DbType.String, entity.cDept);
                }
                if (entity.cBelongGrp != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cBelongGrp", System.Data.DbType.String, entity.cBelongGrp);
                }
                if (entity.iState != 0)
                {
                    DbObject.AddInParameter(dbCmd, "@iState", System.Data.DbType.Int32, entity.iState);
                }
                if (entity.cUserEmail != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cUserEmail", System.Data.DbType.String, entity.cUserEmail);
                }
                if (entity.cUserHand != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cUserHand", System.Data.DbType.String, entity.cUserHand);
                }
                if (entity.bLogined != 0)
                {
                    // bLogined is sent as Int32 and read back with GetInt, so it is handled as a
                    // number rather than a bool.
                    DbObject.AddInParameter(dbCmd, "@bLogined", System.Data.DbType.Int32, entity.bLogined);
                }
                if (entity.iErrorCount != 0)
                {
                    DbObject.AddInParameter(dbCmd, "@iErrorCount", System.Data.DbType.Int32, entity.iErrorCount);
                }
                // DateTime.MinValue is the "not set" marker for dCrDate.
                if (entity.dCrDate != DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCmd, "@dCrDate", System.Data.DbType.DateTime, entity.dCrDate);
                }
                if (entity.iUserType != 0)
                {
                    DbObject.AddInParameter(dbCmd, "@iUserType", System.Data.DbType.Int32, entity.iUserType);
                }
                // Success means ExecuteReturnValue returned exactly 0, and anything else yields
                // false.
                result = (this.ExecuteReturnValue(dbCmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                // Logs the message only, and the caller receives false.
                PublicExe.createErrorLog("操作员表", "新增操作员表 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 修改操作员表
        /// </summary>
        /// <param name="entity">实体层</param>
        /// <returns></returns>
        public bool updateSystemUser(SystemUserML entity)
        {
            bool result = false;

            try
            {
                // Applies the same omission rules as create, so through this method a column
                // cannot be given 0, MinValue or null.
                DbCommand dbCmd = DbObject.GetStoredProcCommand("UpdateSystemUser");
                if (entity.cUser_Id != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cUser_Id", System.Data.DbType.String, entity.cUser_Id);
                }
                if (entity.cUser_Name != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cUser_Name", System.Data.DbType.String, entity.cUser_Name);
                }
                if (entity.cPassword != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cPassword", System.Data.DbType.String, entity.cPassword);
                }
                if (entity.iAdmin != 0)
                {
                    DbObject.AddInParameter(dbCmd, "@iAdmin", System.Data.DbType.Int32, entity.iAdmin);
                }
                if (entity.cDept != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cDept", System.Data.DbType.String, entity.cDept);
                }
                if (entity.cBelongGrp != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cBelongGrp", System.Data.DbType.String, entity.cBelongGrp);
                }
                if (entity.iState != 0)
                {
                    DbObject.AddInParameter(dbCmd, "@iState", System.Data.DbType.Int32, entity.iState);
                }
                if (entity.cUserEmail != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cUserEmail", System.Data.DbType.String, entity.cUserEmail);
                }
                if (entity.cUserHand != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cUserHand", System.Data.DbType.String, entity.cUserHand);
                }
                if (entity.bLogined != 0)
                {
                    DbObject.AddInParameter(dbCmd, "@bLogined", System.Data.DbType.Int32, entity.bLogined);
                }
                if (entity.iErrorCount != 0)
                {
                    DbObject.AddInParameter(dbCmd, "@iErrorCount", System.Data.DbType.Int32, entity.iErrorCount);
                }
                if (entity.dCrDate != DateTime.MinValue)
                {
                    DbObject.AddInParameter(dbCmd, "@dCrDate", System.Data.DbType.DateTime, entity.dCrDate);
                }
                if (entity.iUserType != 0)
                {
                    DbObject.AddInParameter(dbCmd, "@iUserType", System.Data.DbType.Int32, entity.iUserType);
                }
                // As in create, true only on a return value of 0.
                result = (this.ExecuteReturnValue(dbCmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("操作员表", "修改操作员表 ", ex.Message);
            }
            return result;
        }
        /// <summary>
        /// 删除操作员表
        /// </summary>
        /// <param name="entity">操作员表实体类</param>
        /// <returns></returns>
        public bool DeleteSystemUser(SystemUserML entity)
        {
            bool result = false;

            try
            {
                // Deletes by exact cUser_Id. A null entity throws here and is logged by the catch
                // below.
                DbCommand dbCmd = DbObject.GetSqlStringCommand("delete from SystemUser where cUser_Id=@cUser_Id");
                DbObject.AddInParameter(dbCmd, "@cUser_Id", System.Data.DbType.String, entity.cUser_Id);
              
              
                result = (this.ExecuteReturnValue(dbCmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("操作员表", "删除操作员表 ", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 获取分类列表操作员表
        /// </summary>
        /// <param name="entity">操作员表实体</param>
        /// <param name="swhere">检索条件</param>
        /// <param name="pageinfo">页面</param>
        /// <returns></returns>
        public List<SystemUserML> getSystemUserList(SystemUserML entity,string swhere, PageInfo pageinfo)
        {
            List<SystemUserML> datas = new List<SystemUserML>();

            try
            {
                //分页＋排序
                string fields = "*";
                string tables = "SystemUser";
                // 1=1 lets the optional cUser_Id condition be appended with "and".
                string where = " WHERE 1=1 ";
                string order = "cUser_Id";
                // A non-empty swhere replaces the whole clause, including WHERE 1=1, so it must
                // supply its own WHERE keyword, and the entity is then ignored.
                if (string.IsNullOrEmpty(swhere))
                {
                    if (entity != null && !string.IsNullOrEmpty(entity.cUser_Id))
                    {
                        where += " and  cUser_Id = @cUser_Id ";
                    }
                }
                else
                    where = swhere;
                // Pages over rows numbered by cUser_Id. The condition sits inside the inner select
                // on SystemUser, so swhere can only name that table's columns. For example,
                // PageSize 20 and PageIndex 2 give RowNumber 21 to 40.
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
                // Repeats both tests from above, so @cUser_Id is added only when the default
                // filter refers to it.
                if (string.IsNullOrEmpty(swhere) && entity != null && !string.IsNullOrEmpty(entity.cUser_Id))
                {
                    DbObject.AddInParameter(dbCmd, "@cUser_Id", System.Data.DbType.String, entity.cUser_Id);
                }

                //返回表中记录
                using (IDataReader idr = DbObject.ExecuteReader(dbCmd))
                {
                    while (idr.Read())
                    {
                        // Fills every mapped column. GetInt and GetDateTime supply the integer and
                        // date fields.
                        SystemUserML item = new SystemUserML();
                        item.cUser_Id = DbFieldHelper.GetString(idr, "cUser_Id");
                        item.cUser_Name = DbFieldHelper.GetString(idr, "cUser_Name");
                        item.cPassword = DbFieldHelper.GetString(idr, "cPassword");
                        item.iAdmin = DbFieldHelper.GetInt(idr, "iAdmin");
                        item.cDept = DbFieldHelper.GetString(idr, "cDept");
                        item.cBelongGrp = DbFieldHelper.GetString(idr, "cBelongGrp");
                        item.iState = DbFieldHelper.GetInt(idr, "iState");
                        item.cUserEmail = DbFieldHelper.GetString(idr, "cUserEmail");
                        item.cUserHand = DbFieldHelper.GetString(idr, "cUserHand");
                        item.bLogined = DbFieldHelper.GetInt(idr, "bLogined");
                        item.iErrorCount = DbFieldHelper.GetInt(idr, "iErrorCount");
                        item.dCrDate = DbFieldHelper.GetDateTime(idr, "dCrDate");
                        item.iUserType = DbFieldHelper.GetInt(idr, "iUserType");

                        datas.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged. Any rows read before the failure stay in the returned list.
                PublicExe.createErrorLog("操作员表", "获取操作员表分类列表 ", ex.Message);
            }
            return datas;
        }

        /// <summary>
        /// 获取当前操作员表
        /// </summary>
        /// <param name="entity">操作员表实体类</param>
        /// <param name="swhere">检索条件</param>
        /// <returns></returns>
        public SystemUserML getSystemUserDetail(SystemUserML entity,string swhere)
        {
            // Returned even when nothing matches, so the caller never receives null from this
            // method.
            SystemUserML Return = new SystemUserML();

            try
            {
                string fields = " *";
                string tables = "SystemUser";
                string wheres = " WHERE 1=1";
               
                // Same rule as the list: a non-empty swhere replaces the default clause and must
                // begin with WHERE.
                if (string.IsNullOrEmpty(swhere))
                {
                    if (entity != null && !string.IsNullOrEmpty(entity.cUser_Id))
                    {
                        wheres +=  " and  cUser_Id = @cUser_Id ";
                    }
                }
                else
                    wheres = swhere;
                // TOP 1 with NOLOCK, and no ORDER BY, so a broad swhere returns whichever matching
                // row comes first.
                string sql = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields, tables, wheres);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                // Unlike the list method, this adds @cUser_Id whenever the entity has one, even
                // when swhere has replaced the clause, so a swhere may refer to @cUser_Id.
                if (entity != null && !string.IsNullOrEmpty(entity.cUser_Id))
                {
                    DbObject.AddInParameter(dbCmd, "@cUser_Id", System.Data.DbType.String, entity.cUser_Id);
                }

                //返回表中记录
                using (IDataReader idr = DbObject.ExecuteReader(dbCmd))
                {
                    // At most one pass because of TOP 1. The prepared object is filled in place.
                    while (idr.Read())
                    {
                        Return.cUser_Id = DbFieldHelper.GetString(idr, "cUser_Id");
                        Return.cUser_Name = DbFieldHelper.GetString(idr, "cUser_Name");
                        Return.cPassword = DbFieldHelper.GetString(idr, "cPassword");
                        Return.iAdmin = DbFieldHelper.GetInt(idr, "iAdmin");
                        Return.cDept = DbFieldHelper.GetString(idr, "cDept");
                        Return.cBelongGrp = DbFieldHelper.GetString(idr, "cBelongGrp");
                        Return.iState = DbFieldHelper.GetInt(idr, "iState");
                        Return.cUserEmail = DbFieldHelper.GetString(idr, "cUserEmail");
                        Return.cUserHand = DbFieldHelper.GetString(idr, "cUserHand");
                        Return.bLogined = DbFieldHelper.GetInt(idr, "bLogined");
                        Return.iErrorCount = DbFieldHelper.GetInt(idr, "iErrorCount");
                        Return.dCrDate = DbFieldHelper.GetDateTime(idr, "dCrDate");
                        Return.iUserType = DbFieldHelper.GetInt(idr, "iUserType");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("操作员表", "获取操作员表 ", ex.Message);
            }
            return Return;
        }


        /// <summary>
        /// 获取操作员表的总数量
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string where)
        {
            int Return = 0;

            // The where text is inserted verbatim and must be empty or start with WHERE.
            // Exceptions propagate because there is no catch.
            string sql = string.Format("select COUNT(0) as counts from SystemUser  {0}", where);

            DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);

            Return = Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));

            return Return;
        }
        /// <summary>
        /// 根据编码或邮箱或电话查询用户名
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string getcUser_Name(string value)
        {
            // Stays an empty string when no row matches or when the query fails.
            string Return = "";

            try
            {
                // One value is compared against four columns. If several rows match, the scalar is
                // the name from whichever row the server returns first.
                string sql = "select cUser_Name from SystemUser  where cUser_Id=@value or cUser_Name=@value or cUserEmail=@value or cUserHand=@value";

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                // A null argument becomes an empty string, so it matches only rows whose compared
                // column is an empty string.
                DbObject.AddInParameter(dbCmd, "@value", System.Data.DbType.String, value ?? string.Empty);
                // The query runs once to test for a row, then runs again to read it. A matching
                // row whose cUser_Name is NULL gives DBNull, which turns into an empty string.
                if (DbObject.ExecuteScalar(dbCmd) != null)
                {
                    Return = DbObject.ExecuteScalar(dbCmd).ToString();
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("操作员表", "根据编码或邮箱或电话查询用户名 ", ex.Message);
            }
            return Return;
        }
        /// <summary>
        /// 根据编码或邮箱或电话查询部门
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public string getcUserDot(string value)
        {
            // Same lookup as getcUser_Name but returns cDept, and it likewise falls back to an
            // empty string.
            string Return = "";

            try
            {
                string sql = "select cDept from SystemUser  where cUser_Id=@value or cUser_Name=@value or cUserEmail=@value or cUserHand=@value";

                DbCommand dbCmd = DbObject.GetSqlStringCommand(sql);
                DbObject.AddInParameter(dbCmd, "@value", System.Data.DbType.String, value ?? string.Empty);
                if (DbObject.ExecuteScalar(dbCmd) != null)
                {
                    // Reruns the query to read the value. A NULL cDept comes back as DBNull and
                    // turns into an empty string.
                    Return = DbObject.ExecuteScalar(dbCmd).ToString();
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("操作员表", "根据编码或邮箱或电话查询手机号 ", ex.Message);
            }
            return Return;
        }
    }
}
