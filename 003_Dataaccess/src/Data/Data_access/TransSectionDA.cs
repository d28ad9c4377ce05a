/*
 * Reads and writes rows of the TransSection table as TransSectionML objects, through the database
 * object and ExecuteReturnValue inherited from BaseDataAccess. Inserts and updates call stored
 * procedures and pass only the properties that are set. Deletes and reads build SQL text, bind @id
 * as a parameter, and copy each row back column by column with DbFieldHelper.GetString. Every
 * method except getCounts catches any exception, logs it with PublicExe.createErrorLog and returns
 * a default result: false, a list that is empty or partly filled, or an entity with no fields set.
 * getCounts takes the same kind of raw WHERE text that getTransSectionList accepts through swhere.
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
    /// <summary>
    /// Each method builds its own DbCommand and runs it at once, so an instance keeps no per-call
    /// state between calls.
    /// </summary>
    public class TransSectionDA : BaseDataAccess
    {
        #region 构造
        /// <summary>
        /// The connection string goes unchanged to BaseDataAccess, which supplies DbObject.
        /// </summary>
        public TransSectionDA(string dbConnString)
            : base(dbConnString)
        {

        }

        public TransSectionDA()
            : base(String.Empty)
        {

        }
        #endregion

        #region 增删改查
        public bool CreateTransSection(TransSectionML entity)
        {
            bool blnR = false;
            try
            {
                    // The procedure receives only the parameters added below, so which ones it
                    // gets depends on which properties are not null.
                    DbCommand command = this.DbObject.GetStoredProcCommand("AddTransSection");

                    if (entity.id != null)
                    {
                        this.DbObject.AddInParameter(command, "@id", DbType.String, entity.id);
                    }

                    if (entity.name != null)
                    {
                        this.DbObject.AddInParameter(command, "@name", DbType.String, entity.name);
                    }

                    if (entity.dots != null)
                    {
                        this.DbObject.AddInParameter(command, "@dots", DbType.String, entity.dots);
                    }

                    if (entity.remark1 != null)
                    {
                        this.DbObject.AddInParameter(command, "@remark1", DbType.String, entity.remark1);
                    }

                    if (entity.remark2 != null)
                    {
                        this.DbObject.AddInParameter(command, "@remark2", DbType.String, entity.remark2);
                    }

                    if (entity.remark3 != null)
                    {
                        this.DbObject.AddInParameter(command, "@remark3", DbType.String, entity.remark3);
                    }

                    if (entity.cStartDot != null)
                    {
                        this.DbObject.AddInParameter(command, "@cStartDot", DbType.String, entity.cStartDot);
                    }

                    if (entity.cEndDot != null)
                    {
                        this.DbObject.AddInParameter(command, "@cEndDot", DbType.String, entity.cEndDot);
                    }

                    // Unlike the other fields, id_equal is also left out when it is an empty
                    // string; the others still send an empty string.
                    if (entity.id_equal != null && !string.IsNullOrEmpty(entity.id_equal))
                    {
                        this.DbObject.AddInParameter(command, "@id_equal", DbType.String, entity.id_equal);
                    }

                    // The call counts as a success only when ExecuteReturnValue returns exactly 0.
                    // Any other value leaves blnR false, and so does an exception.
                    blnR = this.ExecuteReturnValue(command) == 0 ? true : false;
             
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller learns of the failure
                // only through the false result.
                PublicExe.createErrorLog("运输区间 ", "新增运输区间 ", ex.Message);
            }

            return blnR;
        }

        public bool updateTransSection(TransSectionML entity)
        {
            bool blnR = false;
            try
            {
                // Parameters follow the same rule as in CreateTransSection: a null property adds
                // no parameter, and id_equal must also be non-empty.
                DbCommand command = this.DbObject.GetStoredProcCommand("UpdateTransSection");

                if (entity.id != null)
                {
                    this.DbObject.AddInParameter(command, "@id", DbType.String, entity.id);
                }

                if (entity.name != null)
                {
                    this.DbObject.AddInParameter(command, "@name", DbType.String, entity.name);
                }

                if (entity.dots != null)
                {
                    this.DbObject.AddInParameter(command, "@dots", DbType.String, entity.dots);
                }

                if (entity.remark1 != null)
                {
                    this.DbObject.AddInParameter(command, "@remark1", DbType.String, entity.remark1);
                }

                if (entity.remark2 != null)
                {
                    this.DbObject.AddInParameter(command, "@remark2", DbType.String, entity.remark2);
                }

                if (entity.remark3 != null)
                {
                    this.DbObject.AddInParameter(command, "@remark3", DbType.String, entity.remark3);
                }

                if (entity.cStartDot != null)
                {
                    this.DbObject.AddInParameter(command, "@cStartDot", DbType.String, entity.cStartDot);
                }

                if (entity.cEndDot != null)
                {
                    this.DbObject.AddInParameter(command, "@cEndDot", DbType.String, entity.cEndDot);
                }

                if (entity.id_equal != null && !string.IsNullOrEmpty(entity.id_equal))
                {
                    this.DbObject.AddInParameter(command, "@id_equal", DbType.String, entity.id_equal);
                }

                // As with the insert, only a return value of 0 is treated as a success.
                blnR = this.ExecuteReturnValue(command) == 0 ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("运输区间 ", "修改运输区间 ", ex.Message);
            }
            return blnR;
        }

        public bool DeleteTransSection(TransSectionML entity)
        {
            bool blnR = false;
            try
            {
                DbCommand command = this.DbObject.GetSqlStringCommand("delete from TransSection where id=@id");

                // entity.id is bound without a null check. A null entity throws here, and the
                // catch below turns that into a logged false.
                this.DbObject.AddInParameter(command, "@id", DbType.String, entity.id);

                // A row count is not checked here; success depends only on ExecuteReturnValue
                // returning 0.
                blnR = (this.ExecuteReturnValue(command) == 0) ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("运输区间 ", "删除运输区间 ", ex.Message);
            }
            return blnR;
        }

        public List<TransSectionML> getTransSectionList(TransSectionML entity, string swhere, PageInfo pageinfo)
        {
            List<TransSectionML> llo = new List<TransSectionML>();
            try
            {
                string sField = "*";
                string sTable = "TransSection";

                string sAnd = "";
                string sOrderBy = "id"; 
                bool blnIdParam = false;
                // An empty swhere means the method builds its own filter from entity. A non-empty
                // swhere replaces that filter entirely.
                if (String.IsNullOrEmpty(swhere))
                {
                    sAnd = " WHERE 1=1 ";

                    if (entity!=null&&!string.IsNullOrEmpty(entity.id))
                    {
                        sAnd += " and  id = @id ";
                        blnIdParam = true;
                    }
                }
                else
                {
                    // swhere is inserted as it stands, so it must start with WHERE itself.
                    // entity.id is then ignored, and no @id parameter is bound.
                    sAnd = swhere;
                }
                // Rows are numbered by id and the page is cut from them. For example, with
                // PageSize 10 and PageIndex 3, rows with RowNumber above 10*(3-1)=20 are kept, and
                // TOP 10 returns rows 21 to 30. A null pageinfo throws here and yields an empty
                // list.
                string sql = String.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber",
                    pageinfo.PageSize,
                    sField,
                    sOrderBy,
                    sTable,
                    sAnd,
                    pageinfo.PageIndex);

                DbCommand command = this.DbObject.GetSqlStringCommand(sql);
                // The parameter is added only when the @id placeholder was written into the text,
                // which keeps the SQL and its parameters in step.
                if (blnIdParam)
                {
                    this.DbObject.AddInParameter(command, "@id", DbType.String, entity.id);
                }

                using (IDataReader dataReader = this.DbObject.ExecuteReader(command))
                {
                    while (dataReader.Read())
                    {
                        // A new object is made for each row, so the list holds no shared
                        // references.
                        TransSectionML lo = new TransSectionML();

                        lo.id = DbFieldHelper.GetString(dataReader, "id");
                        lo.name = DbFieldHelper.GetString(dataReader, "name");
                        lo.dots = DbFieldHelper.GetString(dataReader, "dots");
                        lo.remark1 = DbFieldHelper.GetString(dataReader, "remark1");
                        lo.remark2 = DbFieldHelper.GetString(dataReader, "remark2");
                        lo.remark3 = DbFieldHelper.GetString(dataReader, "remark3");
                        lo.cStartDot = DbFieldHelper.GetString(dataReader, "cStartDot");
                        lo.cEndDot = DbFieldHelper.GetString(dataReader, "cEndDot");
                        lo.id_equal = DbFieldHelper.GetString(dataReader, "id_equal");
                        
                        
                        
                        llo.Add(lo);
                    }
                }
            }
            catch (Exception ex)
            {
                // If reading fails partway, the rows already added stay in the list that is
                // returned.
                PublicExe.createErrorLog("运输区间 ", "获取运输区间分类列表 ", ex.Message);
            }

            return llo;
        }

        public TransSectionML getTransSectionDetail(TransSectionML entity)
        {
            // The object is created before the query runs, so when no row matches, the caller gets
            // an entity with unset fields instead of null.
            TransSectionML lo = new TransSectionML();

            try
            {
                string sField = " *";
                string sTable = "TransSection";
                string sAnd = " WHERE 1=1";

                // With a null entity or an empty id, the filter stays 1=1. TOP 1 with no ORDER BY
                // then returns whichever row the server yields first.
                if (entity != null)
                {
                    if (!String.IsNullOrEmpty(entity.id))
                    {
                        sAnd += " and  id = @id ";
                    }
                }

                // The NOLOCK table hint lets the read see rows that other transactions have not
                // yet committed.
                string sqlR = String.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", sField, sTable, sAnd);
                DbCommand dbCmd = this.DbObject.GetSqlStringCommand(sqlR);

                // This repeats the check that wrote the @id placeholder, so the parameter is bound
                // exactly when the text refers to it.
                if (entity != null)
                {
                    if (!String.IsNullOrEmpty(entity.id))
                    {
                        this.DbObject.AddInParameter(dbCmd, "@id", DbType.String, entity.id);
                    }
                }


                using (IDataReader dataReader = this.DbObject.ExecuteReader(dbCmd))
                {
                    // TOP 1 limits the query to a single row, so this loop fills lo at most once.
                    while (dataReader.Read())
                    {
                        lo.id = DbFieldHelper.GetString(dataReader, "id");
                        lo.name = DbFieldHelper.GetString(dataReader, "name");
                        lo.dots = DbFieldHelper.GetString(dataReader, "dots");
                        lo.remark1 = DbFieldHelper.GetString(dataReader, "remark1");
                        lo.remark2 = DbFieldHelper.GetString(dataReader, "remark2");
                        lo.remark3 = DbFieldHelper.GetString(dataReader, "remark3");
                        lo.cStartDot = DbFieldHelper.GetString(dataReader, "cStartDot");
                        lo.cEndDot = DbFieldHelper.GetString(dataReader, "cEndDot");
                        lo.id_equal = DbFieldHelper.GetString(dataReader, "id_equal");

                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("运输区间 ", "获取运输区间 ", ex.Message);
            }
            return lo;
        }

        //得到总数
        public int getCounts(string where)
        {
            int i = 0;
            // where is appended as it stands, so it must be empty or begin with WHERE. There is no
            // try/catch in this method, so errors reach the caller instead of being logged.
            string sqlR = string.Format("select COUNT(0) as counts from TransSection  {0}",where);
            DbCommand dbCmd = this.DbObject.GetSqlStringCommand(sqlR);
            // COUNT returns a single integer scalar, which Convert.ToInt32 turns into the result.
            i=Convert.ToInt32(this.DbObject.ExecuteScalar(dbCmd));
            
            return i;
       
        }
        #endregion
    }
}
