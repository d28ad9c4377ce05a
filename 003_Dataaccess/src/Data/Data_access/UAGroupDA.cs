/*
 * Reads and writes rows of the UAGroup table as UAGroupML objects, keyed by cGroup_Id, using the
 * database object and ExecuteReturnValue from BaseDataAccess. Inserts and updates call stored
 * procedures with only the non-null properties. Deletes and reads use SQL text with cGroup_Id
 * bound as a parameter. Every method except getCounts logs any exception and returns false, a list
 * that is empty or partly filled, or an entity with no fields set. Unlike the transport section
 * class, the paged list cannot take caller-supplied WHERE text; it can filter only by cGroup_Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Model;
using Model.Common;
using DataAccess.Common;


namespace Data_access
{
    public class UAGroupDA : BaseDataAccess
    {
        #region 构造
        /// <summary>
        /// The connection string goes unchanged to BaseDataAccess, which supplies DbObject.
        /// </summary>
        public UAGroupDA(string dbConnString)
            : base(dbConnString)
        {

        }

        public UAGroupDA()
            : base(String.Empty)
        {

        }
        #endregion

        #region 增删改查
        public bool CreateUAGroup(UAGroupML entity)
        {
            bool blnR = false;
            try
            {
                // A null property adds no parameter, so the procedure receives only the fields
                // that are set. An empty string is still sent.
                DbCommand command = this.DbObject.GetStoredProcCommand("AddUAGroup");

                if (entity.cGroup_Id != null)
                {
                    this.DbObject.AddInParameter(command, "@cGroup_Id", DbType.String, entity.cGroup_Id);
                }

                if (entity.cGroup_Name != null)
                {
                    this.DbObject.AddInParameter(command, "@cGroup_Name", DbType.String, entity.cGroup_Name);
                }

                if (entity.cRemark != null)
                {
                    this.DbObject.AddInParameter(command, "@cRemark", DbType.String, entity.cRemark);
                }

                // Success requires ExecuteReturnValue to return exactly 0. Any other value, or an
                // exception, leaves false.
                blnR = this.ExecuteReturnValue(command) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("用户分组表", "新增用户分组表 ", ex.Message);
            }

            return blnR;
        }

        public bool updateUAGroup(UAGroupML entity)
        {
            bool blnR = false;
            try
            {
                // Parameters are added by the same null rule as in CreateUAGroup.
                DbCommand command = this.DbObject.GetStoredProcCommand("UpdateUAGroup");

                if (entity.cGroup_Id != null)
                {
                    this.DbObject.AddInParameter(command, "@cGroup_Id", DbType.String, entity.cGroup_Id);
                }

                if (entity.cGroup_Name != null)
                {
                    this.DbObject.AddInParameter(command, "@cGroup_Name", DbType.String, entity.cGroup_Name);
                }

                if (entity.cRemark != null)
                {
                    this.DbObject.AddInParameter(command, "@cRemark", DbType.String, entity.cRemark);
                }

                // As with the insert, only a return value of 0 counts as a success.
                blnR = this.ExecuteReturnValue(command) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("用户分组表", "修改用户分组表 ", ex.Message);
            }
            return blnR;
        }

        public bool DeleteUAGroup(UAGroupML entity)
        {
            bool blnR = false;
            try
            {
                DbCommand command = this.DbObject.GetSqlStringCommand("delete from UAGroup where cGroup_Id=@cGroup_Id");

                // A null entity throws here; the catch below logs it and the method returns false.
                this.DbObject.AddInParameter(command, "@cGroup_Id", DbType.String, entity.cGroup_Id);

                // Success depends only on ExecuteReturnValue returning 0, not on whether a row was
                // removed.
                blnR = (this.ExecuteReturnValue(command) == 0) ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("用户分组表", "删除用户分组表 ", ex.Message);
            }
            return blnR;
        }

        public List<UAGroupML> getUAGroupList(UAGroupML entity,PageInfo pageinfo)
        {
            List<UAGroupML> llo = new List<UAGroupML>();
            try
            {
                string sField = "*";
                string sTable = "UAGroup";

                string sAnd = " WHERE 1=1 ";
                string sOrderBy = "cGroup_Id"; 
                // Without a cGroup_Id, the filter stays 1=1 and the page covers the whole table,
                // ordered by cGroup_Id.
                if (entity!=null&&!string.IsNullOrEmpty(entity.cGroup_Id))
                {
                    sAnd+=" and  cGroup_Id = @cGroup_Id ";
                }

                // For example, with PageSize 20 and PageIndex 2, rows with RowNumber above
                // 20*(2-1)=20 are kept, and TOP 20 returns rows 21 to 40. A null pageinfo throws
                // and yields an empty list.
                string sql = String.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                    pageinfo.PageSize,
                    sField,
                    sOrderBy,
                    sTable,
                    sAnd,
                    pageinfo.PageIndex);

                DbCommand command = this.DbObject.GetSqlStringCommand(sql);
                // This repeats the check used to build the text, so @cGroup_Id is bound exactly
                // when the SQL refers to it.
                if (entity!=null&&!string.IsNullOrEmpty(entity.cGroup_Id))
                {
                    this.DbObject.AddInParameter(command, "@cGroup_Id", DbType.String, entity.cGroup_Id);
                }

                using (IDataReader dataReader = this.DbObject.ExecuteReader(command))
                {
                    while (dataReader.Read())
                    {
                        UAGroupML lo = new UAGroupML();

                        lo.cGroup_Id = DbFieldHelper.GetString(dataReader, "cGroup_Id");
                        lo.cGroup_Name = DbFieldHelper.GetString(dataReader, "cGroup_Name");
                        lo.cRemark = DbFieldHelper.GetString(dataReader, "cRemark");
                        
                        
                        
                        llo.Add(lo);
                    }
                }
            }
            catch (Exception ex)
            {
                // If reading fails partway, the rows already added stay in the list that is
                // returned.
                PublicExe.createErrorLog("用户分组表", "获取用户分组表分类列表 ", ex.Message);
            }

            return llo;
        }

        public UAGroupML getUAGroupDetail(UAGroupML entity)
        {
            // The object is created before the query runs, so a lookup with no match returns an
            // entity with unset fields instead of null.
            UAGroupML lo = new UAGroupML();

            try
            {
                string sField = " *";
                string sTable = "UAGroup";
                string sAnd = " WHERE 1=1";

                if (entity != null)
                {
                    // With no cGroup_Id, the query has no real filter, and TOP 1 without ORDER BY
                    // returns whichever row the server yields first.
                    if (!String.IsNullOrEmpty(entity.cGroup_Id))
                    {
                        sAnd += " and  cGroup_Id = @cGroup_Id ";
                    }
                }

                // The NOLOCK table hint lets the read see rows that other transactions have not
                // yet committed.
                string sqlR = String.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", sField, sTable, sAnd);
                DbCommand dbCmd = this.DbObject.GetSqlStringCommand(sqlR);

                if (entity != null)
                {
                    if (!String.IsNullOrEmpty(entity.cGroup_Id))
                    {
                        this.DbObject.AddInParameter(dbCmd, "@cGroup_Id", DbType.String, entity.cGroup_Id);
                    }
                }


                using (IDataReader dataReader = this.DbObject.ExecuteReader(dbCmd))
                {
                    // TOP 1 limits the query to a single row, so this loop runs at most once.
                    while (dataReader.Read())
                    {
                        lo.cGroup_Id = DbFieldHelper.GetString(dataReader, "cGroup_Id");
                        lo.cGroup_Name = DbFieldHelper.GetString(dataReader, "cGroup_Name");
                        lo.cRemark = DbFieldHelper.GetString(dataReader, "cRemark");
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("用户分组表", "获取用户分组表 ", ex.Message);
            }
            return lo;
        }

        //得到总数
        public int getCounts(string where)
        {
            int i = 0;
            // where is appended as it stands and must be empty or start with WHERE. Errors are not
            // caught here; they reach the caller.
            string sqlR = string.Format("select COUNT(0) as counts from UAGroup  {0}",where);
            DbCommand dbCmd = this.DbObject.GetSqlStringCommand(sqlR);
            i=Convert.ToInt32(this.DbObject.ExecuteScalar(dbCmd));
            
            return i;
       
        }
        #endregion
    }
}
