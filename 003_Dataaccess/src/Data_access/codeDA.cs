/*
 * Reads and writes rows of the code table through the DbObject and ExecuteReturnValue members
 * inherited from BaseDataAccess. Writes either call the Addcode and Updatecode stored procedures
 * or run SQL text directly. Reads build SQL text, bind parameters, and map reader columns into
 * Model.codeML objects. Every method catches any exception, logs it through
 * PublicExe.createErrorLog, and returns its starting value: false, an empty list, a blank entity,
 * zero or "". Callers therefore cannot tell a failure from an empty result. The int fields of a
 * codeML use -1 or 0 as "not supplied", and each method decides per field which value skips the
 * parameter or filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataAccess.Common;

namespace Data_access
{
    /// <summary>
    /// Each method builds its own command and leaves no state on the instance besides what the base
    /// class holds, so one instance can serve calls in any order.
    /// </summary>
    public class codeDA : BaseDataAccess
    {
        /// <summary>
        /// Passes the given connection string straight to BaseDataAccess, which owns the database
        /// object that every method here uses.
        /// </summary>
        public codeDA(string dbConnString)
            : base(dbConnString)
        { }

        /// <summary>
        /// Hands an empty connection string to the base constructor; what connection results
        /// depends entirely on how BaseDataAccess treats an empty string.
        /// </summary>
        public codeDA()
            : base(string.Empty)
        {
        }

        /// <summary>
        /// 新增会计科目档案
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>true/false</returns>
        public bool Createcode(Model.codeML entity)
        {
            // Stays false unless the procedure call completes and reports zero, so a logged
            // exception also comes back as false.
            bool flag = false;

            try
            {
                // The new row's values go to the Addcode stored procedure as named parameters; any
                // parameter left out below is simply absent from the call.
                var cmd = this.DbObject.GetStoredProcCommand("Addcode");

                // String fields are bound only when non-null and non-empty, so an empty string and
                // null are treated the same and both leave the parameter out. If entity itself is
                // null, every check fails and Addcode is called with no parameters.
                if (entity != null && !string.IsNullOrEmpty(entity.cclass))
                {
                    this.DbObject.AddInParameter(cmd, "@cclass", System.Data.DbType.String, entity.cclass);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.cclass_engl))
                {
                    this.DbObject.AddInParameter(cmd, "@cclass_engl", System.Data.DbType.String, entity.cclass_engl);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    this.DbObject.AddInParameter(cmd, "@ccode", System.Data.DbType.String, entity.ccode);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.ccode_name))
                {
                    this.DbObject.AddInParameter(cmd, "@ccode_name", System.Data.DbType.String, entity.ccode_name);
                }

                // igrade must be strictly positive to be sent, unlike the flag fields below, which
                // are sent whenever they are -1 or above; a grade of 0 is therefore never passed.
                if (entity != null && entity.igrade > 0)
                {
                    this.DbObject.AddInParameter(cmd, "@igrade", System.Data.DbType.Int32, entity.igrade);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.idirection))
                {
                    this.DbObject.AddInParameter(cmd, "@idirection", System.Data.DbType.String, entity.idirection);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.cbook_type))
                {
                    this.DbObject.AddInParameter(cmd, "@cbook_type", System.Data.DbType.String, entity.cbook_type);
                }

                // For the int flags, -1 acts as "not supplied": a value of 0 or 1 is bound, and -1
                // or anything lower is left out.
                if (entity != null && entity.bperson > -1 )
                {
                    this.DbObject.AddInParameter(cmd, "@bperson", System.Data.DbType.Int32, entity.bperson);
                }

                if (entity != null && entity.bcus > -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bcus", System.Data.DbType.Int32, entity.bcus);
                }

                if (entity != null && entity.bsup > -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bsup", System.Data.DbType.Int32, entity.bsup);
                }

                if (entity != null && entity.bdept > -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bdept", System.Data.DbType.Int32, entity.bdept);
                }

                if (entity != null && entity.bitem > -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bitem", System.Data.DbType.Int32, entity.bitem);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.cass_item))
                {
                    this.DbObject.AddInParameter(cmd, "@cass_item", System.Data.DbType.String, entity.cass_item);
                }

                if (entity != null && entity.br > -1)
                {
                    this.DbObject.AddInParameter(cmd, "@br", System.Data.DbType.Int32, entity.br);
                }

                if (entity != null && entity.be > -1 )
                {
                    this.DbObject.AddInParameter(cmd, "@be", System.Data.DbType.Int32, entity.be);
                }

                if (entity != null && entity.bend > -1 )
                {
                    this.DbObject.AddInParameter(cmd, "@bend", System.Data.DbType.Int32, entity.bend);
                }

                if (entity != null && entity.bexchange > -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bexchange", System.Data.DbType.Int32, entity.bexchange);
                }

                if (entity != null && entity.bcash > -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bcash", System.Data.DbType.Int32, entity.bcash);
                }

                if (entity != null && entity.bbank > -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bbank", System.Data.DbType.Int32, entity.bbank);
                }

                if (entity != null && entity.bcDefine1 > -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bcDefine1", System.Data.DbType.Int32, entity.bcDefine1);
                }

                if (entity != null && entity.bcDefine2 > -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bcDefine2", System.Data.DbType.Int32, entity.bcDefine2);
                }

                if (entity != null && entity.bcDefine3 > -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bcDefine3", System.Data.DbType.Int32, entity.bcDefine3);
                }

                // iyear uses the same -1 threshold as the flags, so an iyear of 0 is bound and
                // reaches the procedure as 0.
                if (entity != null && entity.iyear > -1)
                {
                    this.DbObject.AddInParameter(cmd, "@iyear", System.Data.DbType.Int32, entity.iyear);
                }
                // Success means the value reported by ExecuteReturnValue is exactly 0; any other
                // value, positive or negative, yields false.
                flag = (this.ExecuteReturnValue(cmd) == 0 ? true : false);

            }
            catch (Exception ex)
            {
                // Only the exception message is logged, with fixed module and action labels; the
                // stack trace and the entity's values are not recorded.
                PublicExe.createErrorLog("会计科目档案", "新增会计科目档案", ex.Message);

            }
            return flag;
        }

        /// <summary>
        /// 修改会计科目档案
        /// </summary>
        /// <param name="entity">实体对象</param>
        /// <returns>true/false</returns>
        public bool updatecode(Model.codeML entity)
        {
            // Same false-on-failure pattern as Createcode; the success test at the end differs,
            // though.
            bool flag = false;

            try
            {
                // Changes go to the Updatecode stored procedure, and each field is bound only when
                // it carries a value. igrade is never sent here, so this call cannot change a
                // grade.
                var cmd = this.DbObject.GetStoredProcCommand("Updatecode");

                // Null or empty strings are left out, so this method cannot set a text column to
                // an empty value.
                if (entity != null && !string.IsNullOrEmpty(entity.cclass))
                {
                    this.DbObject.AddInParameter(cmd, "@cclass", System.Data.DbType.String, entity.cclass);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.cclass_engl))
                {
                    this.DbObject.AddInParameter(cmd, "@cclass_engl", System.Data.DbType.String, entity.cclass_engl);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    this.DbObject.AddInParameter(cmd, "@ccode", System.Data.DbType.String, entity.ccode);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.ccode_name))
                {
                    this.DbObject.AddInParameter(cmd, "@ccode_name", System.Data.DbType.String, entity.ccode_name);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.idirection))
                {
                    this.DbObject.AddInParameter(cmd, "@idirection", System.Data.DbType.String, entity.idirection);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.cbook_type))
                {
                    this.DbObject.AddInParameter(cmd, "@cbook_type", System.Data.DbType.String, entity.cbook_type);
                }

                // Here flags are skipped only when exactly -1, so 0, 1 and also values such as -2
                // are all bound. Create skips every value below 0 instead.
                if (entity != null && entity.bperson !=-1)
                {
                    this.DbObject.AddInParameter(cmd, "@bperson", System.Data.DbType.Int32, entity.bperson);
                }

                if (entity != null && entity.bcus !=-1 )
                {
                    this.DbObject.AddInParameter(cmd, "@bcus", System.Data.DbType.Int32, entity.bcus);
                }

                if (entity != null && entity.bsup != -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bsup", System.Data.DbType.Int32, entity.bsup);
                }

                if (entity != null && entity.bdept != -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bdept", System.Data.DbType.Int32, entity.bdept);
                }

                if (entity != null && entity.bitem != -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bitem", System.Data.DbType.Int32, entity.bitem);
                }

                if (entity != null && !string.IsNullOrEmpty(entity.cass_item))
                {
                    this.DbObject.AddInParameter(cmd, "@cass_item", System.Data.DbType.String, entity.cass_item);
                }

                if (entity != null && entity.br != -1)
                {
                    this.DbObject.AddInParameter(cmd, "@br", System.Data.DbType.Int32, entity.br);
                }

                if (entity != null && entity.be != -1 )
                {
                    this.DbObject.AddInParameter(cmd, "@be", System.Data.DbType.Int32, entity.be);
                }

                if (entity != null && entity.bend != -1 )
                {
                    this.DbObject.AddInParameter(cmd, "@bend", System.Data.DbType.Int32, entity.bend);
                }

                if (entity != null && entity.bexchange != -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bexchange", System.Data.DbType.Int32, entity.bexchange);
                }

                if (entity != null && entity.bcash != -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bcash", System.Data.DbType.Int32, entity.bcash);
                }

                if (entity != null && entity.bbank != -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bbank", System.Data.DbType.Int32, entity.bbank);
                }

                if (entity != null && entity.bcDefine1 != -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bcDefine1", System.Data.DbType.Int32, entity.bcDefine1);
                }

                if (entity != null && entity.bcDefine2 != -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bcDefine2", System.Data.DbType.Int32, entity.bcDefine2);
                }

                if (entity != null && entity.bcDefine3 != -1)
                {
                    this.DbObject.AddInParameter(cmd, "@bcDefine3", System.Data.DbType.Int32, entity.bcDefine3);
                }

                // iyear is skipped when 0 here, whereas Createcode skips it only when below 0; a
                // caller passing the same entity to both can send different iyear values.
                if (entity != null && entity.iyear !=0)
                {
                    this.DbObject.AddInParameter(cmd, "@iyear", System.Data.DbType.Int32, entity.iyear);
                }

                // Success is any value of zero or below. For example, 0 or -1 give true and 1
                // gives false, which is looser than the == 0 test in Createcode.
                flag = (this.ExecuteReturnValue(cmd) > 0 ? false : true);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("会计科目档案", "修改会计科目档案", ex.Message);

            }
            return flag;
        }
        /// <summary>
        /// Removes the rows matching both ccode and iyear with a plain DELETE statement rather than
        /// a stored procedure.
        /// </summary>
        public bool Deletecode(Model.codeML entity)
        {
            // Returns false on any exception or on a nonzero value from ExecuteReturnValue.
            bool flag = false;
            try
            {
                // Both @ccode and @iyear appear in the statement text, and each is bound only when
                // the entity supplies a non-empty code or a nonzero year.
                var cmd = this.DbObject.GetSqlStringCommand("delete from code where ccode=@ccode and iyear=@iyear");
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    this.DbObject.AddInParameter(cmd, "@ccode", System.Data.DbType.String, entity.ccode);
                }
                if (entity != null && entity.iyear != 0)
                {
                    this.DbObject.AddInParameter(cmd, "@iyear", System.Data.DbType.Int32, entity.iyear);
                }
                // The same rule as Createcode applies: true only when ExecuteReturnValue reports
                // exactly 0.
                flag = (this.ExecuteReturnValue(cmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("会计科目档案", "删除会计科目档案", ex.Message);

            }
            return flag;
        }

        /// <summary>
        /// 获取会计科目档案分类列表
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="pageinfo">分页信息</param>
        /// <returns>会计科目档案分类列表</returns>
        public List<Model.codeML> getcodeList(Model.codeML entity, Model.Common.PageInfo pageinfo)
        {
            // An empty list is returned both when nothing matches and when the query throws.
            List<Model.codeML> entitylist = new List<Model.codeML>();
            try
            {
                // Fields, table, filter and sort are kept as separate fragments so the shared
                // ROW_NUMBER paging template below can splice them in.
                var fields_sql = "*";
                var table_sql = "code";
                // The constant "1=1" lets every later condition start with " and " no matter which
                // ones are appended.
                var where_sql = " WHERE 1=1 ";
                var orderby_sql = "ccode";
                  
                // Each condition added here needs a matching AddInParameter further down under the
                // same test; the two blocks must be changed together.
                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    where_sql += " and  ccode = @ccode ";
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cclass_engl))
                {
                    where_sql += " and  cclass_engl = @cclass_engl ";
                }
                if (entity != null && !string.IsNullOrEmpty(entity.ccode_name))
                {
                    // Prefix search: the bound name is concatenated with '%' in SQL, so "Cash"
                    // matches "Cash", "Cash at bank" and so on.
                    where_sql += " and  ccode_name like  @ccode_name + '%' ";
                }
                // From here on the checks dereference entity without a null test; those early null
                // checks only guard the first three filters.
                if (!string.IsNullOrEmpty(entity.idirection))
                {
                    where_sql += " and  idirection = @idirection ";
                }
                if (entity.igrade > 0)
                {
                    // igrade is written into the SQL as a quoted literal instead of a parameter,
                    // so it needs no AddInParameter below.
                    where_sql += string.Format(" and  igrade = '{0}' ", entity.igrade);
                }
                // For these flags the filter switches on when the value is above 0. A caller asks
                // for 0 by passing 2, and the parameter block below rewrites 2 to 0.
                if (entity.bCashItem > 0)
                {
                    where_sql += " and  bCashItem =@bCashItem ";
                }
                if (entity.bcash > 0)
                {
                    where_sql += " and  bcash = @bcash ";
                }
                if (entity.bbank > 0)
                {
                    where_sql += " and  bbank =@bbank ";
                }
                if (entity.iyear > 0)
                {
                    // Like igrade, iyear is embedded as a quoted literal, and only a positive year
                    // adds the filter.
                    where_sql += string.Format(" and  iyear = '{0}' ", entity.iyear);
                }
                if (entity.bend > 0)
                {
                    where_sql += " and  bend =@bend ";
                }
               

                //查询分页语句
                var cmdText = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, fields_sql, orderby_sql, table_sql, where_sql, pageinfo.PageIndex);
           
                // Rows are numbered by ccode, and the page is TOP PageSize rows past
                // PageSize*(PageIndex-1). For PageSize 20 and PageIndex 3, rows 41 to 60 come
                // back; a PageIndex of 1 starts at row 1.
                var cmd = this.DbObject.GetSqlStringCommand(cmdText);

                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    this.DbObject.AddInParameter(cmd, "@ccode", System.Data.DbType.String, entity.ccode);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.cclass_engl))
                {
                    this.DbObject.AddInParameter(cmd, "@cclass_engl", System.Data.DbType.String, entity.cclass_engl);
                }
                if (entity != null && !string.IsNullOrEmpty(entity.ccode_name))
                {
                    this.DbObject.AddInParameter(cmd, "@ccode_name", System.Data.DbType.String, entity.ccode_name);
                }
                if (!string.IsNullOrEmpty(entity.idirection))
                {
                    this.DbObject.AddInParameter(cmd, "@idirection", System.Data.DbType.String, entity.idirection);
                }
                                  
                // Maps the "2 means 0" convention: for example, bCashItem 2 becomes 0 and binds
                // @bCashItem = 0, while 1 binds 1. The change is written back into the caller's
                // entity, so its bCashItem reads 0 after the call.
                if (entity.bCashItem > 0)
                {
                    if (entity.bCashItem == 2)
                    {
                        entity.bCashItem = 0;
                    }
                    this.DbObject.AddInParameter(cmd, "@bCashItem", System.Data.DbType.Int32, entity.bCashItem);

                }
                // Same 2-to-0 rewrite for bcash, also left on the caller's object.
                if (entity.bcash > 0)
                {
                    if (entity.bcash == 2)
                    {
                        entity.bcash = 0;
                    }
                    this.DbObject.AddInParameter(cmd, "@bcash", System.Data.DbType.Int32, entity.bcash);

                }
                // Same 2-to-0 rewrite for bbank.
                if (entity.bbank > 0)
                {
                    if (entity.bbank == 2)
                    {
                        entity.bbank = 0;
                    }
                    this.DbObject.AddInParameter(cmd, "@bbank", System.Data.DbType.Int32, entity.bbank);

                }
                // Same 2-to-0 rewrite for bend; a repeat call with the same entity then skips this
                // filter, since bend is now 0.
                if (entity.bend > 0)
                {
                    if (entity.bend == 2)
                    {
                        entity.bend = 0;
                    }
                    this.DbObject.AddInParameter(cmd, "@bend", System.Data.DbType.Int32, entity.bend);

                }

                // The reader is disposed when the block ends, even if a row mapping throws,
                // because of the using statement.
                using (var sdr = this.DbObject.ExecuteReader(cmd))
                {
                    while (sdr.Read())
                    {
                        // Each row gets its own entity, with every column the model carries
                        // copied, including i_id into id. The inner braces are just a scope block.
                        var emptyEntity = new Model.codeML();
                        {
                            emptyEntity.id = DbFieldHelper.GetInt(sdr, "i_id");
                            emptyEntity.cclass = DbFieldHelper.GetString(sdr, "cclass");
                            emptyEntity.cclass_engl = DbFieldHelper.GetString(sdr, "cclass_engl");
                            emptyEntity.ccode = DbFieldHelper.GetString(sdr, "ccode");
                            emptyEntity.ccode_name = DbFieldHelper.GetString(sdr, "ccode_name");
                            emptyEntity.igrade = DbFieldHelper.GetInt(sdr, "igrade");
                            emptyEntity.idirection = DbFieldHelper.GetString(sdr, "idirection");
                            emptyEntity.cbook_type = DbFieldHelper.GetString(sdr, "cbook_type");
                            emptyEntity.bperson = DbFieldHelper.GetInt(sdr, "bperson");
                            emptyEntity.bcus = DbFieldHelper.GetInt(sdr, "bcus");
                            emptyEntity.bsup = DbFieldHelper.GetInt(sdr, "bsup");
                            emptyEntity.bdept = DbFieldHelper.GetInt(sdr, "bdept");
                            emptyEntity.bitem = DbFieldHelper.GetInt(sdr, "bitem");
                            emptyEntity.cass_item = DbFieldHelper.GetString(sdr, "cass_item");
                            emptyEntity.br = DbFieldHelper.GetInt(sdr, "br");
                            emptyEntity.be = DbFieldHelper.GetInt(sdr, "be");
                            emptyEntity.bend = DbFieldHelper.GetInt(sdr, "bend");
                            emptyEntity.bexchange = DbFieldHelper.GetInt(sdr, "bexchange");
                            emptyEntity.bcash = DbFieldHelper.GetInt(sdr, "bcash");
                            emptyEntity.bbank = DbFieldHelper.GetInt(sdr, "bbank");
                            emptyEntity.bcDefine1 = DbFieldHelper.GetInt(sdr, "bcDefine1");
                            emptyEntity.bcDefine2 = DbFieldHelper.GetInt(sdr, "bcDefine2");
                            emptyEntity.bcDefine3 = DbFieldHelper.GetInt(sdr, "bcDefine3");
                            emptyEntity.iyear = DbFieldHelper.GetInt(sdr, "iyear");
                            // bCashItem is read from the row here, so the table is expected to
                            // have that column, as the filter above also assumes.
                            emptyEntity.bCashItem = DbFieldHelper.GetInt(sdr, "bCashItem");

                        }
                        entitylist.Add(emptyEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("会计科目档案", "获取会计科目档案分类列表", ex.Message);
            }
            return entitylist;
        }

        /// <summary>
        /// 获取下级会计科目档案分类列表
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="pageinfo">分页信息</param>
        /// <returns>会计科目档案分类列表</returns>
        public List<Model.codeML> getLowCodeList(Model.codeML entity, Model.Common.PageInfo pageinfo)
        {
            // Lists codes that start with the given code and sit below grade 1, one page at a
            // time.
            List<Model.codeML> entitylist = new List<Model.codeML>();
            try
            {
                var fields_sql = "*";
                var table_sql = "code";
                var where_sql = " WHERE 1=1 ";
                var orderby_sql = "ccode";

                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    // Prefix match plus igrade>1. For ccode "1002", "100201" is included, while a
                    // grade-1 row "1002" itself is excluded. With no ccode, both conditions are
                    // dropped and every row is paged.
                    where_sql += " and  ccode like  @ccode + '%'  and igrade>1 ";
                }
                //查询分页语句
                var cmdText = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, fields_sql, orderby_sql, table_sql, where_sql, pageinfo.PageIndex);

                var cmd = this.DbObject.GetSqlStringCommand(cmdText);

                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    this.DbObject.AddInParameter(cmd, "@ccode", System.Data.DbType.String, entity.ccode);
                }

                using (var sdr = this.DbObject.ExecuteReader(cmd))
                {
                    while (sdr.Read())
                    {
                        // Only ccode is filled in; every other field keeps the default a new
                        // codeML gives it.
                        var emptyEntity = new Model.codeML();
                        {
                            emptyEntity.ccode = DbFieldHelper.GetString(sdr, "ccode");
                           
                        }
                        entitylist.Add(emptyEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("会计科目档案", "获取下级会计科目档案分类列表", ex.Message);
            }
            return entitylist;
        }
        /// <summary>
        /// 获取会计科目档案分类列表（收付款单据选择参照）
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <param name="pageinfo">分页信息</param>
        /// <returns>会计科目档案分类列表</returns>
        public List<Model.codeML> getCodeListForRef(Model.codeML entity, Model.Common.PageInfo pageinfo)
        {
            // Paged lookup that returns code and name only, filtered by code prefix, grade and
            // year.
            List<Model.codeML> entitylist = new List<Model.codeML>();
            try
            {
                var fields_sql = "*";
                var table_sql = "code";
                var where_sql = " WHERE 1=1 ";
                var orderby_sql = "ccode";

                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    where_sql += " and  ccode like  @ccode + '%'  ";
                }
                // A grade of 0 means "any grade". A nonzero grade is written into the SQL as an
                // unquoted number, so no parameter is bound for it.
                if (entity!=null&&entity.igrade!=0)
                {
                    where_sql += string.Format("  and igrade={0} ", entity.igrade);
                }
                // A year of 0 means "any year"; otherwise it is embedded as an unquoted number in
                // the same way.
                if (entity != null && entity.iyear != 0)
                {
                    where_sql += string.Format("  and iyear={0} ", entity.iyear);
                }
                //查询分页语句
                var cmdText = string.Format(@"SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, fields_sql, orderby_sql, table_sql, where_sql, pageinfo.PageIndex);

                var cmd = this.DbObject.GetSqlStringCommand(cmdText);

                if (entity != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    this.DbObject.AddInParameter(cmd, "@ccode", System.Data.DbType.String, entity.ccode);
                }
               
                using (var sdr = this.DbObject.ExecuteReader(cmd))
                {
                    while (sdr.Read())
                    {
                        // Only ccode and ccode_name are mapped for each result.
                        var emptyEntity = new Model.codeML();
                        {
                            emptyEntity.ccode = DbFieldHelper.GetString(sdr, "ccode");
                            emptyEntity.ccode_name = DbFieldHelper.GetString(sdr, "ccode_name");

                        }
                        entitylist.Add(emptyEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                // The log action label is the same text used by getLowCodeList, so log entries
                // from the two methods look alike.
                PublicExe.createErrorLog("会计科目档案", "获取下级会计科目档案分类列表", ex.Message);
            }
            return entitylist;
        }
        /// <summary>
        /// 获取某科目类别下的科目
        /// </summary>
        public List<Model.codeML> getCodeListByClass(string cclass_engl,string iyear)
        {
            List<Model.codeML> entitylist = new List<Model.codeML>();
            try
            {
                
                var where_sql = "  where 1=1  ";
                // The class, grade-1 and year filters are all added together, and only when
                // cclass_engl is non-empty. With an empty class, every row of every grade and year
                // is returned.
                if (!string.IsNullOrEmpty(cclass_engl))
                {
                    where_sql += " and  cclass_engl=@cclass_engl  and igrade=1  and iyear=@iyear ";
                }
                
                var cmdText = string.Format(@"select ccode ,ccode_name from code   {0}", where_sql);

                var cmd = this.DbObject.GetSqlStringCommand(cmdText);

                if (!string.IsNullOrEmpty(cclass_engl))
                {
                    this.DbObject.AddInParameter(cmd, "@cclass_engl", System.Data.DbType.String, cclass_engl);
                    // iyear is bound as a string, and a null year becomes an empty string; the
                    // conversion to the column's type is left to the database.
                    this.DbObject.AddInParameter(cmd, "@iyear", System.Data.DbType.String, iyear ?? string.Empty);
                }
              
                using (var sdr = this.DbObject.ExecuteReader(cmd))
                {
                    while (sdr.Read())
                    {
                        // Only code and name are mapped for each row.
                        var emptyEntity = new Model.codeML();
                        {
                            emptyEntity.ccode = DbFieldHelper.GetString(sdr, "ccode");
                            emptyEntity.ccode_name = DbFieldHelper.GetString(sdr, "ccode_name");
                        }
                        entitylist.Add(emptyEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("会计科目档案", "获取项目大类下的科目", ex.Message);
            }
            return entitylist;
        }

        /// <summary>
        /// 获取末级会计科目档案分类列表
        /// </summary>
        /// <param name="ccode">科目编码</param>
        /// <returns>会计科目档案分类列表</returns>
        public List<Model.codeML> getFinalCodeList(string ccode)
        {
            // Lists the codes under a prefix whose bend flag is 1.
            List<Model.codeML> entitylist = new List<Model.codeML>();
            try
            {
                var where_sql = "  where 1=1  ";
                // The null test is already covered by IsNullOrEmpty. With a null or empty prefix,
                // both the prefix and bend filters are dropped and every ccode in the table is
                // returned.
                if (ccode != null && !string.IsNullOrEmpty(ccode))
                {
                    // For example, prefix "1002" returns "100201" and "100202" when those rows
                    // have bend=1, and also "1002" itself if its own bend is 1.
                    where_sql += " and  ccode like  @ccode + '%'  and bend=1 ";
                }
                var cmdText = string.Format(@"select ccode from code   {0}", where_sql);

                var cmd = this.DbObject.GetSqlStringCommand(cmdText);

                if (ccode != null && !string.IsNullOrEmpty(ccode))
                {
                    this.DbObject.AddInParameter(cmd, "@ccode", System.Data.DbType.String, ccode);
                }

                using (var sdr = this.DbObject.ExecuteReader(cmd))
                {
                    while (sdr.Read())
                    {
                        var emptyEntity = new Model.codeML();
                        {
                            // Only ccode is mapped.
                            emptyEntity.ccode = DbFieldHelper.GetString(sdr, "ccode");
                           
                        }
                        entitylist.Add(emptyEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("会计科目档案", "获取末级会计科目档案分类列表", ex.Message);
            }
            return entitylist;
        }

        /// <summary>
        /// 获取会计科目档案详情
        /// </summary>
        /// <param name="entity">实体类</param>
        /// <returns>会计科目档案实体类对象</returns>
        public Model.codeML getcodeDetail(Model.codeML entity)
        {
            // Starts blank and is returned as is when no row matches or the query fails, so
            // callers have to check a field such as ccode to detect "not found".
            Model.codeML emptyEntity = new Model.codeML();
            try
            {
                var fields_sql = " *";
                var table_sql = "code";
                var where_sql = " WHERE 1=1";

                // With no ccode, no code filter is added, and the TOP 1 below returns whichever
                // row the server yields first.
                if (entity != null && entity.ccode != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    where_sql += " and  ccode = @ccode ";
                }
                // The year filter depends on ccode being non-null, though not non-empty; it is
                // embedded as a quoted literal rather than bound.
                if (entity != null && entity.ccode != null && entity.iyear!=0)
                {
                    where_sql += string.Format(" and  iyear = '{0}' ", entity.iyear);
                }
                //查询语句
                var cmdText = string.Format(@"SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", fields_sql, table_sql, where_sql);

                var cmd = this.DbObject.GetSqlStringCommand(cmdText);

                if (entity != null && entity.ccode != null && !string.IsNullOrEmpty(entity.ccode))
                {
                    this.DbObject.AddInParameter(cmd, "@ccode", System.Data.DbType.String, entity.ccode);
                }

                using (var sdr = this.DbObject.ExecuteReader(cmd))
                {
                    // Runs at most once because of TOP 1. Unlike getcodeList, the i_id column is
                    // not copied into id here.
                    while (sdr.Read())
                    {
                        emptyEntity.cclass = DbFieldHelper.GetString(sdr, "cclass");
                        emptyEntity.cclass_engl = DbFieldHelper.GetString(sdr, "cclass_engl");
                        emptyEntity.ccode = DbFieldHelper.GetString(sdr, "ccode");
                        emptyEntity.ccode_name = DbFieldHelper.GetString(sdr, "ccode_name");
                        emptyEntity.igrade = DbFieldHelper.GetInt(sdr, "igrade");
                        emptyEntity.idirection = DbFieldHelper.GetString(sdr, "idirection");
                        emptyEntity.cbook_type = DbFieldHelper.GetString(sdr, "cbook_type");
                        emptyEntity.bperson = DbFieldHelper.GetInt(sdr, "bperson");
                        emptyEntity.bcus = DbFieldHelper.GetInt(sdr, "bcus");
                        emptyEntity.bsup = DbFieldHelper.GetInt(sdr, "bsup");
                        emptyEntity.bdept = DbFieldHelper.GetInt(sdr, "bdept");
                        emptyEntity.bitem = DbFieldHelper.GetInt(sdr, "bitem");
                        emptyEntity.cass_item = DbFieldHelper.GetString(sdr, "cass_item");
                        emptyEntity.br = DbFieldHelper.GetInt(sdr, "br");
                        emptyEntity.be = DbFieldHelper.GetInt(sdr, "be");
                        emptyEntity.bend = DbFieldHelper.GetInt(sdr, "bend");
                        emptyEntity.bexchange = DbFieldHelper.GetInt(sdr, "bexchange");
                        emptyEntity.bcash = DbFieldHelper.GetInt(sdr, "bcash");
                        emptyEntity.bbank = DbFieldHelper.GetInt(sdr, "bbank");
                        emptyEntity.bcDefine1 = DbFieldHelper.GetInt(sdr, "bcDefine1");
                        emptyEntity.bcDefine2 = DbFieldHelper.GetInt(sdr, "bcDefine2");
                        emptyEntity.bcDefine3 = DbFieldHelper.GetInt(sdr, "bcDefine3");
                        emptyEntity.iyear = DbFieldHelper.GetInt(sdr, "iyear");
                        emptyEntity.bCashItem = DbFieldHelper.GetInt(sdr, "bCashItem");
                    
                    }
                }
                //返回实体
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("会计科目档案", "获取会计科目档案", ex.Message);
            }
            return emptyEntity;
        }
        /// <summary>
        /// 返回符合条件的会计科目档案数量
        /// </summary>
        /// <param name="where">条件</param>
        /// <returns>符合条件的会计科目档案数量</returns>
        public int getCounts(string where)
        {
            // Stays 0 when the query fails, which looks the same as no matching rows.
            int counts = 0;
            try
            {
                // The argument is inserted verbatim after the table name, so it must carry its own
                // WHERE keyword, for example " where iyear=2020". An empty string counts every
                // row.
                var cmdText = string.Format(@"select COUNT(0) as counts from code  {0}", where);
                var cmd = this.DbObject.GetSqlStringCommand(cmdText);
                // COUNT always yields one row, so ExecuteScalar returns a value here whenever the
                // query succeeds.
                counts = Convert.ToInt32(this.DbObject.ExecuteScalar(cmd));
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("会计科目档案", "返回数据数量", ex.Message);
            }
            return counts;
        }
        /// <summary>
        /// 根据科目编码查询科目所属类
        /// </summary>
        /// <param name="ccode">科目编码</param>
        /// <returns>科目所属类</returns>
        public string getCclass(string ccode)
        {
            string counts = "";
            try
            {
                var cmdText = @"select  cclass_engl from code   where ccode=@ccode";
                var cmd = this.DbObject.GetSqlStringCommand(cmdText);
                // A null code is bound as an empty string, so it simply matches nothing instead of
                // raising an error.
                this.DbObject.AddInParameter(cmd, "@ccode", System.Data.DbType.String, ccode ?? string.Empty);
                // When no row matches, ExecuteScalar gives null, and Convert.ToString turns null
                // and DBNull into "", so a missing code returns "".
                counts =Convert.ToString(this.DbObject.ExecuteScalar(cmd));
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("会计科目档案", "根据科目编码查询所属大类", ex.Message);
            }
            return counts;
        }

        /// <summary>
        /// 根据科目编码返回余额方向
        /// </summary>
        /// <param name="ccode">科目编码</param>
        /// <returns>余额方向</returns>
        public string getDirection(string ccode)
        {
            string direction = "";
            try
            {
                var cmdText = @"select  idirection from code   where ccode=@ccode";
                var cmd = this.DbObject.GetSqlStringCommand(cmdText);
                this.DbObject.AddInParameter(cmd, "@ccode", System.Data.DbType.String, ccode ?? string.Empty);
                // The direction is returned as the raw column text; this method does not interpret
                // it.
                direction = Convert.ToString(this.DbObject.ExecuteScalar(cmd));
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("会计科目档案", "根据科目编码查询余额方向", ex.Message);
            }
            return direction;
        }
        /// <summary>
        /// 根据科目编码返回科目名称
        /// </summary>
        /// <param name="ccode">科目编码</param>
        /// <returns>科目名称</returns>
        public string getCcodeName(string ccode)
        {
            string name = "";
            try
            {
                var cmdText = @"select  ccode_name from code   where ccode=@ccode";
                var cmd = this.DbObject.GetSqlStringCommand(cmdText);
                this.DbObject.AddInParameter(cmd, "@ccode", System.Data.DbType.String, ccode ?? string.Empty);
                name = Convert.ToString(this.DbObject.ExecuteScalar(cmd));
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("会计科目档案", "根据科目编码查询科目名称", ex.Message);
            }
            return name;
        }
     
        /// <summary>
        /// 获取科目类列表
        /// </summary>
        /// <returns>科目类列表</returns>
        public List<Model.codeML> getCclass()
        {
            List<Model.codeML> entitylist = new List<Model.codeML>();
            try
            {
                var cmdText = string.Format(@"select distinct cclass,cclass_engl from code");

                var cmd = this.DbObject.GetSqlStringCommand(cmdText);

                using (var sdr = this.DbObject.ExecuteReader(cmd))
                {
                    while (sdr.Read())
                    {
                        // Only cclass and cclass_engl are mapped; other fields keep their
                        // defaults.
                        var emptyEntity = new Model.codeML();
                        {
                            emptyEntity.cclass = DbFieldHelper.GetString(sdr, "cclass");
                            emptyEntity.cclass_engl = DbFieldHelper.GetString(sdr, "cclass_engl");
                           
                        }
                        entitylist.Add(emptyEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("会计科目档案", "获取科目类列表", ex.Message);
            }
            return entitylist;
        }

        /// <summary>
        /// 获取带辅助项的科目列表
        /// </summary>
        /// <returns>带辅助项的科目列表</returns>
        public List<Model.codeML> getAUXCcode(string iyear)
        {
            List<Model.codeML> entitylist = new List<Model.codeML>();
            try
            {
                var cmdText = @"select * from code  where (bcus=1 or bdept=1 or bperson=1 or bsup=1)  and  iyear=@iyear";

                var cmd = this.DbObject.GetSqlStringCommand(cmdText);
                // As in getCodeListByClass, the year is bound as a string and a null year becomes
                // "".
                this.DbObject.AddInParameter(cmd, "@iyear", System.Data.DbType.String, iyear ?? string.Empty);

                using (var sdr = this.DbObject.ExecuteReader(cmd))
                {
                    while (sdr.Read())
                    {
                        // Only code and name are returned; the caller cannot see from the result
                        // which flag made a code qualify.
                        var emptyEntity = new Model.codeML();
                        {
                            emptyEntity.ccode = DbFieldHelper.GetString(sdr, "ccode");
                            emptyEntity.ccode_name = DbFieldHelper.GetString(sdr, "ccode_name");

                        }
                        entitylist.Add(emptyEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("会计科目档案", "获取带辅助项的科目列表", ex.Message);
            }
            return entitylist;
        }

        /// <summary>
        /// 更改指定科目为现金、银行科目、日记账、带银行账的状态
        /// </summary>
        public bool updateAppointSubject(string ccode, string business, int state)
        {
            bool isSucess = false;
            try
            {
                // The column name cannot be a parameter, so it is wrapped in brackets with any "]"
                // doubled, which keeps it a single identifier. For example, "bcash" gives "update
                // code set [bcash] =1". state is an int and is formatted as a plain number.
                var cmdText = string.Format(@"update code set [{0}] ={1} where ccode=@ccode ", (business ?? string.Empty).Replace("]", "]]"), state);

                var cmd = this.DbObject.GetSqlStringCommand(cmdText);
                this.DbObject.AddInParameter(cmd, "@ccode", System.Data.DbType.String, ccode ?? string.Empty);
                // The same rule as Createcode applies: true only when ExecuteReturnValue reports
                // exactly 0, and false on any exception.
                isSucess = (this.ExecuteReturnValue(cmd) == 0 ? true : false);
            }
            catch (Exception ex)
            {
                PublicExe.createErrorLog("会计科目档案", "更改指定科目状态", ex.Message);
            }
            return isSucess;
        }
    }
}
