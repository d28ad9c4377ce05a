/*
 * Maps the Bautotran table to BautotranML objects through the DbObject helpers inherited from
 * BaseDataAccess. Create and update run the AddBautotran and UpdateBautotran stored procedures.
 * These send only the fields holding a non-zero number or a non-empty string. Delete and detail
 * select a row by the integer key i_id. The list pages through every row ordered by i_id.
 * getCtranList and getCsign both query only rows with itype = 10, and getCsign takes a ctran_id
 * from such a row. The write and read methods log exceptions through PublicExe.createErrorLog and
 * return defaults. getCounts and getCsign let errors propagate.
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
    public class BautotranDA : BaseDataAccess
    {
        public BautotranDA(string dbConnString)
            : base(dbConnString)
        {

        }

        public BautotranDA()
            : base(string.Empty)
        {
        }

        #region 新增总账自动结转定义表

        /// <summary>
        /// 新增总账自动结转定义表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool CreateBautotran(BautotranML entity)
        {
            // Stays false unless the procedure returns 0. A null entity sends no parameters at
            // all, because every test below starts with entity != null.
            bool isSuccess = false;


            try
            {

                DbCommand cmd = DbObject.GetStoredProcCommand("AddBautotran");

                // Numbers are sent only when non-zero. This method therefore cannot pass an
                // explicit 0 for i_id, itype or idoc; the parameter is simply absent from the
                // call.
                if (entity != null && entity.i_id != 0)
                {
                    DbObject.AddInParameter(cmd, "@i_id", DbType.Int32, entity.i_id);
                }

                if (entity != null && entity.itype != 0)
                {
                    DbObject.AddInParameter(cmd, "@itype", DbType.Int32, entity.itype);
                }

                // Strings are sent only when non-empty, so both null and "" leave the parameter
                // out of the call.
                if (entity != null && !string.IsNullOrEmpty(entity.ctran_id))
                {
                    DbObject.AddInParameter(cmd, "@ctran_id", DbType.String, entity.ctran_id);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.csign))
                {
                    DbObject.AddInParameter(cmd, "@csign", DbType.String, entity.csign);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.ctext))
                {
                    DbObject.AddInParameter(cmd, "@ctext", DbType.String, entity.ctext);
                }

                if (entity != null && entity.idoc != 0)
                {
                    DbObject.AddInParameter(cmd, "@idoc", DbType.Int32, entity.idoc);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    DbObject.AddInParameter(cmd, "@ccode", DbType.String, entity.ccode);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.cdigest))
                {
                    DbObject.AddInParameter(cmd, "@cdigest", DbType.String, entity.cdigest);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.ccus_id))
                {
                    DbObject.AddInParameter(cmd, "@ccus_id", DbType.String, entity.ccus_id);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.cdept_id))
                {
                    DbObject.AddInParameter(cmd, "@cdept_id", DbType.String, entity.cdept_id);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.cperson_id))
                {
                    DbObject.AddInParameter(cmd, "@cperson_id", DbType.String, entity.cperson_id);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.csup_id))
                {
                    DbObject.AddInParameter(cmd, "@csup_id", DbType.String, entity.csup_id);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.bd_c))
                {
                    DbObject.AddInParameter(cmd, "@bd_c", DbType.String, entity.bd_c);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.cformula))
                {
                    DbObject.AddInParameter(cmd, "@cformula", DbType.String, entity.cformula);
                }

                // The same zero rule covers the decimal rate: a rate of 0 or 0.00 is not sent. A
                // rate of 0.5 goes out as DbType.Decimal.
                if (entity != null && entity.rate != 0)
                {
                    DbObject.AddInParameter(cmd, "@rate", DbType.Decimal, entity.rate);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.exeIYPeriod))
                {
                    DbObject.AddInParameter(cmd, "@exeIYPeriod", DbType.String, entity.exeIYPeriod);
                }


                // Only a return value of 0 counts as success. Any other value gives false without
                // a log entry.
                isSuccess = (ExecuteReturnValue(cmd) == 0) ? true : false;

            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the caller just receives false.
                PublicExe.createErrorLog("总账自动结转定义表", "新增总账自动结转定义表 ", ex.Message);
            }
            return isSuccess;
        }

        #endregion

        #region 修改总账自动结转定义表

        /// <summary>
        /// 修改总账自动结转定义表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool updateBautotran(BautotranML entity)
        {
            bool isSuccess = false;



            try
            {
                DbCommand cmd = DbObject.GetStoredProcCommand("UpdateBautotran");

                // Uses the same parameter names and the same zero and empty skipping as
                // CreateBautotran. A field cannot be set to 0 or "" through this method, because
                // such values are never sent.
                if (entity != null && entity.i_id != 0)
                {
                    DbObject.AddInParameter(cmd, "@i_id", DbType.Int32, entity.i_id);
                }

                if (entity != null && entity.itype != 0)
                {
                    DbObject.AddInParameter(cmd, "@itype", DbType.Int32, entity.itype);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.ctran_id))
                {
                    DbObject.AddInParameter(cmd, "@ctran_id", DbType.String, entity.ctran_id);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.csign))
                {
                    DbObject.AddInParameter(cmd, "@csign", DbType.String, entity.csign);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.ctext))
                {
                    DbObject.AddInParameter(cmd, "@ctext", DbType.String, entity.ctext);
                }

                if (entity != null && entity.idoc != 0)
                {
                    DbObject.AddInParameter(cmd, "@idoc", DbType.Int32, entity.idoc);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    DbObject.AddInParameter(cmd, "@ccode", DbType.String, entity.ccode);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.cdigest))
                {
                    DbObject.AddInParameter(cmd, "@cdigest", DbType.String, entity.cdigest);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.ccus_id))
                {
                    DbObject.AddInParameter(cmd, "@ccus_id", DbType.String, entity.ccus_id);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.cdept_id))
                {
                    DbObject.AddInParameter(cmd, "@cdept_id", DbType.String, entity.cdept_id);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.cperson_id))
                {
                    DbObject.AddInParameter(cmd, "@cperson_id", DbType.String, entity.cperson_id);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.csup_id))
                {
                    DbObject.AddInParameter(cmd, "@csup_id", DbType.String, entity.csup_id);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.bd_c))
                {
                    DbObject.AddInParameter(cmd, "@bd_c", DbType.String, entity.bd_c);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.cformula))
                {
                    DbObject.AddInParameter(cmd, "@cformula", DbType.String, entity.cformula);
                }

                if (entity != null && entity.rate != 0)
                {
                    DbObject.AddInParameter(cmd, "@rate", DbType.Decimal, entity.rate);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.exeIYPeriod))
                {
                    DbObject.AddInParameter(cmd, "@exeIYPeriod", DbType.String, entity.exeIYPeriod);
                }

                // The same success rule as the insert: only a return value of 0 is true.
                isSuccess = (ExecuteReturnValue(cmd) == 0) ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("总账自动结转定义表", "修改总账自动结转定义表 ", ex.Message);
            }
            return isSuccess;
        }

        #endregion

        #region 删除总账自动结转定义表

        /// <summary>
        /// 删除总账自动结转定义表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool DeleteBautotran(BautotranML entity)
        {
            bool isSuccess = false;


            try
            {
                // Deletes by i_id alone. The other fields of entity are not read.
                DbCommand cmd = DbObject.GetSqlStringCommand("delete from Bautotran where i_id=@i_id");

// No null check: a null entity throws here, and the method logs and returns false.
DbObject.AddInParameter(cmd, "@i_id", DbType.Int32, entity.i_id);

                isSuccess = (ExecuteReturnValue(cmd) == 0) ? true : false;
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("总账自动结转定义表", "删除总账自动结转定义表 ", ex.Message);
            }
            return isSuccess;
        }
        #endregion

        #region  获取总账自动结转定义表列表

        /// <summary>
        ///  获取总账自动结转定义表列表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public List<BautotranML> getBautotranList(BautotranML entity, PageInfo pageinfo)
        {

            List<BautotranML > list = new List<BautotranML>();
            try
            {

                string attrs = "*";


                string tbname = "Bautotran";


                // The list has no filter, so every row of the table is paged. The entity argument
                // is not used by this method.
                string where = " WHERE 1=1 ";
                // Ascending i_id gives a stable page order when i_id values are unique.
                string orderby = "i_id";








                // Example: PageSize 20 and PageIndex 2 give RowNumber > 20*(2-1) = 20 with TOP 20,
                // which is rows 21 to 40. A PageIndex of 0 gives RowNumber > -20, which still
                // returns the first page.
                string sqlStr = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, attrs, orderby, tbname, where, pageinfo.PageIndex);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);


                // The using block disposes the reader even when mapping a row throws.
                using (IDataReader dr = DbObject.ExecuteReader(dbCommand))
                {

                    while (dr.Read())
                    {
                        // Fifteen columns are copied into each object; exeIYPeriod is among the
                        // parameters the procedures accept but is not read here.
                        BautotranML rowInfo = new BautotranML();
                        rowInfo.i_id = DbFieldHelper.GetInt(dr, "i_id");
                        rowInfo.itype = DbFieldHelper.GetInt(dr, "itype");
                        rowInfo.ctran_id = DbFieldHelper.GetString(dr, "ctran_id");
                        rowInfo.csign = DbFieldHelper.GetString(dr, "csign");
                        rowInfo.ctext = DbFieldHelper.GetString(dr, "ctext");
                        rowInfo.idoc = DbFieldHelper.GetInt(dr, "idoc");
                        rowInfo.ccode = DbFieldHelper.GetString(dr, "ccode");
                        rowInfo.cdigest = DbFieldHelper.GetString(dr, "cdigest");
                        rowInfo.ccus_id = DbFieldHelper.GetString(dr, "ccus_id");
                        rowInfo.cdept_id = DbFieldHelper.GetString(dr, "cdept_id");
                        rowInfo.cperson_id = DbFieldHelper.GetString(dr, "cperson_id");
                        rowInfo.csup_id = DbFieldHelper.GetString(dr, "csup_id");
                        rowInfo.bd_c = DbFieldHelper.GetString(dr, "bd_c");
                        rowInfo.cformula = DbFieldHelper.GetString(dr, "cformula");
                        rowInfo.rate = DbFieldHelper.GetDecimal(dr, "rate");
                        list.Add(rowInfo);
                    }
                }


            }
            catch (Exception ex)
            {
                // The list is declared outside the try, so rows mapped before an error are still
                // returned.
                PublicExe.createErrorLog("总账自动结转定义表", "获取总账自动结转定义表分类列表 ", ex.Message);

            }
            return list;
        }

        #endregion

        #region   获取转账凭证编码

        /// <summary>
        /// 获取转账凭证编码
        /// </summary>
        /// <returns></returns>
        public List<BautotranML> getCtranList()
        {

            List<BautotranML> list = new List<BautotranML>();
            try
            {
                // DISTINCT collapses rows that share the same ctran_id and ctext pair. The itype =
                // 10 filter matches the one in getCsign.
                string sqlStr = "select distinct ctran_id,ctext  from Bautotran  where itype=10";

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);


                using (IDataReader dr = DbObject.ExecuteReader(dbCommand))
                {

                    while (dr.Read())
                    {
                        // Only ctran_id and ctext are filled. Every other field of each returned
                        // object keeps its default value.
                        BautotranML rowInfo = new BautotranML();
                        rowInfo.ctran_id = DbFieldHelper.GetString(dr, "ctran_id");
                        rowInfo.ctext = DbFieldHelper.GetString(dr, "ctext");
                        list.Add(rowInfo);
                    }
                }


            }
            catch (Exception ex)
            {
                // On error the list holds whatever pairs were read before the failure.
                PublicExe.createErrorLog("总账自动结转定义表", "获取总账自动结转定义表转账凭证编码列表 ", ex.Message);

            }
            return list;
        }

        #endregion

        #region  获取总账自动结转定义表信息

        /// <summary>
        ///  获取总账自动结转定义表信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public BautotranML getBautotranDetail(BautotranML entity)
        {
            // Returned as is when no row matches or an error occurs, so callers get an object with
            // default fields, never null.
            BautotranML rowInfo = new BautotranML();
            try
            {

                string attrs = " *";


                string tbname = "Bautotran";


                // The key filter is always present, unlike the optional filters in the other
                // detail methods.
                string where = " WHERE 1=1 and i_id=@i_id";






                string sqlStr = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", attrs, tbname, where);

                DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlStr);
                // A null entity throws on this line. The catch logs it and an empty BautotranML is
                // returned.
                DbObject.AddInParameter(dbCommand, "@i_id", DbType.Int32, entity.i_id);

                using (IDataReader dr = DbObject.ExecuteReader(dbCommand))
                {

                    // TOP 1 limits this loop to at most one pass.
                    while (dr.Read())
                    {
                        rowInfo.i_id = DbFieldHelper.GetInt(dr, "i_id");
                        rowInfo.itype = DbFieldHelper.GetInt(dr, "itype");
                        rowInfo.ctran_id = DbFieldHelper.GetString(dr, "ctran_id");
                        rowInfo.csign = DbFieldHelper.GetString(dr, "csign");
                        rowInfo.ctext = DbFieldHelper.GetString(dr, "ctext");
                        rowInfo.idoc = DbFieldHelper.GetInt(dr, "idoc");
                        rowInfo.ccode = DbFieldHelper.GetString(dr, "ccode");
                        rowInfo.cdigest = DbFieldHelper.GetString(dr, "cdigest");
                        rowInfo.ccus_id = DbFieldHelper.GetString(dr, "ccus_id");
                        rowInfo.cdept_id = DbFieldHelper.GetString(dr, "cdept_id");
                        rowInfo.cperson_id = DbFieldHelper.GetString(dr, "cperson_id");
                        rowInfo.csup_id = DbFieldHelper.GetString(dr, "csup_id");
                        rowInfo.bd_c = DbFieldHelper.GetString(dr, "bd_c");
                        rowInfo.cformula = DbFieldHelper.GetString(dr, "cformula");
                        rowInfo.rate = DbFieldHelper.GetDecimal(dr, "rate");
                    }
                }


            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("总账自动结转定义表", "获取总账自动结转定义表 ", ex.Message);

            }
            // An i_id of 0 on the result is how a caller can tell that no row was loaded, provided
            // no stored row uses 0.
            return rowInfo;
        }
        #endregion

        #region  获取Bautotran表的总数

        /// <summary>
        ///  获取Bautotran表的总数
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        public int getCounts(string @where)
        {

            int counts = 0;
            // @where is inserted as plain text, so it must contain the WHERE keyword. An empty
            // string counts every row.
            string sqlCmd = string.Format("select COUNT(0) as counts from Bautotran  {0}", @where);

            DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlCmd);

            // There is no try/catch, so errors propagate to the caller.
            counts = Convert.ToInt32(DbObject.ExecuteScalar(dbCommand));


            return counts;
        }
        #endregion
        /// <summary>
        /// 获取凭证类别字
        /// </summary>
        /// <param name="ctran_id"></param>
        /// <returns></returns>
        public string getCsign(string ctran_id)
        {

            string ccsign = "";
            // DISTINCT can still yield several csign values for one ctran_id. ExecuteScalar keeps
            // only the first column of the first row.
            string sqlCmd = "select distinct csign  from Bautotran  where itype=10  and  ctran_id=@ctran_id";

            DbCommand dbCommand = DbObject.GetSqlStringCommand(sqlCmd);
            DbObject.AddInParameter(dbCommand, "@ctran_id", DbType.String, ctran_id);

            // Convert.ToString turns both a null result (no row) and DBNull into an empty string,
            // so "not found" comes back as "".
            ccsign = Convert.ToString(DbObject.ExecuteScalar(dbCommand));


            return ccsign;
        }
        
    }
}
