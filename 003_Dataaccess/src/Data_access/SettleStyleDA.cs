/*
 * Reads and writes rows of the SettleStyle table, keyed by cSSCode, through the database object
 * inherited from BaseDataAccess. Create and update pass only the fields that are set to stored
 * procedures, where a null or empty string, or an int value of -1, both count as unset. The list
 * query filters either by a cSSCode prefix and an iSSGrade value or by raw where text, and
 * updateISSGrade writes an iSSGrade of 0 for one code. Every method except getCounts logs
 * exceptions through PublicExe.createErrorLog and returns false, an empty list or a blank entity.
 */
using DataAccess.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Data_access
{
	/// <summary>
	/// 结算方式档案
	/// </summary>
	public class SettleStyleDA : BaseDataAccess
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SettleStyleDA"/> class.
        /// </summary>
        /// <param name="dbConnString">The database connection string 连接字符串 </param>
        public SettleStyleDA(string dbConnString) : base(dbConnString)
        {

        }

        /// <summary>2
        /// Initializes a new instance of the <see cref="SettleStyleDA"/> class.
        /// </summary>
        public SettleStyleDA() : base(string.Empty)
        {
        }

        /// <summary>   
        /// 创建一个新的结算方式档案
        /// </summary>
        /// <returns>
        /// true:成功，false:失败
        /// </returns>
        public bool CreateSettleStyle(SettleStyleML entity)
        {
            // Stays false unless the procedure call returns exactly 0; a caught exception also
            // leaves it false.
            bool result = false;

            try
            {
                DbCommand dbCmd = DbObject.GetStoredProcCommand("AddSettleStyle");

                
                // Null and empty codes are both skipped, so unlike the RoadToll and SendMsgContent
                // procedures, an empty string is never sent.
                if (entity.cSSCode !=null && (!string.IsNullOrEmpty(entity.cSSCode)))
                {
                    DbObject.AddInParameter(dbCmd, "@cSSCode", DbType.String, entity.cSSCode);
                }
                if (entity.cSSName != null && (!string.IsNullOrEmpty(entity.cSSName)))
                {
                    DbObject.AddInParameter(dbCmd, "@cSSName", DbType.String, entity.cSSName);
                }
                // -1 marks an unset int field; every other value, 0 included, is sent.
                if (entity.bSSFlag !=-1 )
                {
                    DbObject.AddInParameter(dbCmd, "@bSSFlag", DbType.Int32, entity.bSSFlag);
                }
                if (entity.iSSGrade !=-1)
                {
                    DbObject.AddInParameter(dbCmd, "@iSSGrade", DbType.Int32, entity.iSSGrade);
                }
                if (entity.bSSEnd != -1)
                {
                    DbObject.AddInParameter(dbCmd, "@bSSEnd", DbType.Int32, entity.bSSEnd);
                }
                if (entity.iSSBillType != null && (!string.IsNullOrEmpty(entity.iSSBillType)))
                {
                    DbObject.AddInParameter(dbCmd, "@iSSBillType", DbType.String, entity.iSSBillType);
                }
                
                // Success means ExecuteReturnValue gave exactly 0.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("结算方式档案 ", "新增结算方式档案 ", ee.Message);
            }

            return result;
        }

        /// <summary>   
        /// 修改结算方式档案数据
        /// </summary>
        /// <returns>
        /// true:成功，false:失败
        /// </returns>
        public bool updateSettleStyle(SettleStyleML entity)
        {
            bool result = false;

            try
            {
                // Applies the same null, empty and -1 rules as CreateSettleStyle; only the
                // procedure name differs.
                DbCommand dbCmd = DbObject.GetStoredProcCommand("UpdateSettleStyle");

                if (entity.cSSCode != null && (!string.IsNullOrEmpty(entity.cSSCode)))
                {
                    DbObject.AddInParameter(dbCmd, "@cSSCode", DbType.String, entity.cSSCode);
                }
                if (entity.cSSName != null && (!string.IsNullOrEmpty(entity.cSSName)))
                {
                    DbObject.AddInParameter(dbCmd, "@cSSName", DbType.String, entity.cSSName);
                }
                if (entity.bSSFlag != -1)
                {
                    DbObject.AddInParameter(dbCmd, "@bSSFlag", DbType.Int32, entity.bSSFlag);
                }
                if (entity.iSSGrade != -1)
                {
                    DbObject.AddInParameter(dbCmd, "@iSSGrade", DbType.Int32, entity.iSSGrade);
                }
                if (entity.bSSEnd != -1)
                {
                    DbObject.AddInParameter(dbCmd, "@bSSEnd", DbType.Int32, entity.bSSEnd);
                }
                if (entity.iSSBillType != null && (!string.IsNullOrEmpty(entity.iSSBillType)))
                {
                    DbObject.AddInParameter(dbCmd, "@iSSBillType", DbType.String, entity.iSSBillType);
                }

                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("结算方式档案 ", "修改结算方式档案 ", ee.Message);
            }

            return result;
        }

        /// <summary>   
        /// 删除结算方式档案
        /// </summary>
        /// <returns>
        /// true:成功，false:失败
        /// </returns>
        public bool DeleteSettleStyle(SettleStyleML entity)
        {
            bool result = false;

            try
            {
                // A null cSSCode binds a null parameter that matches no row through '='. A null
                // entity throws, is logged, and gives false.
                DbCommand dbCmd = DbObject.GetSqlStringCommand("delete from SettleStyle where cSSCode=@cSSCode");
                DbObject.AddInParameter(dbCmd, "@cSSCode", DbType.String, entity.cSSCode);

                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("结算方式档案 ", "删除结算方式档案 ", ee.Message);
            }

            return result;
        }

        /// <summary>
        /// 获取结算方式档案列表
        /// </summary>
        public List<SettleStyleML> getSettleStyleList(SettleStyleML entity,string swhere, PageInfo pageinfo)
        {
            List<SettleStyleML> itemlist = new List<SettleStyleML>();

            try
            {
                string cfiels = "*";
                string ctable = "SettleStyle";
                string cwhere = "" ;
                string cordercloumn = "cSSCode";
                // Records whether the @cSSCode placeholder went into the SQL, so the parameter is
                // bound only in that case. The grade filter needs no parameter.
                bool byCode = false;
                if (string.IsNullOrEmpty(swhere) )
                {
                    cwhere = " WHERE 1=1 ";
                    if (entity != null && !string.IsNullOrEmpty(entity.cSSCode))
                    {
                        // Prefix match: a cSSCode of '01' matches '01', '0101' and '0102'. Any %
                        // or _ inside the value also acts as a LIKE wildcard.
                        cwhere += " and  cSSCode like  @cSSCode + '%' ";
                        byCode = true;
                    }
                    // Only grades above 0 filter, so 0 or a negative value lists every grade. The
                    // grade is an int, so it is formatted straight into the SQL as digits.
                    if (entity != null && entity.iSSGrade>0)
                        cwhere += string.Format(" and  iSSGrade = {0} ", entity.iSSGrade);
                }
                else
                {
                    // Raw where text replaces the whole clause and must begin with WHERE. byCode
                    // stays false in this branch, so the text cannot use @cSSCode.
                    cwhere = swhere;
                }
                

                // Example: PageSize 15 and PageIndex 1 give RowNumber > 15*(1-1) = 0, the first 15
                // rows in cSSCode order; PageIndex 2 gives rows 16 to 30.
                string cCmdText = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, cfiels, cordercloumn, ctable, cwhere, pageinfo.PageIndex);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(cCmdText);

                if (byCode)
                {
                    DbObject.AddInParameter(dbCmd, "@cSSCode", DbType.String, entity.cSSCode);
                }

                using (var reader = DbObject.ExecuteReader(dbCmd))
                {
                    while (reader.Read())
                    {
                        // A new object for each row, so list entries do not share state.
                        SettleStyleML item = new SettleStyleML();

                        item.cSSCode = DbFieldHelper.GetString(reader, "cSSCode");
						item.cSSName = DbFieldHelper.GetString(reader, "cSSName");
						item.bSSFlag = DbFieldHelper.GetInt(reader, "bSSFlag");
						item.iSSGrade = DbFieldHelper.GetInt(reader, "iSSGrade");
						item.bSSEnd = DbFieldHelper.GetInt(reader, "bSSEnd");
						item.iSSBillType = DbFieldHelper.GetString(reader, "iSSBillType");

                        itemlist.Add(item);
                    }
                }
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("结算方式档案 ", "获取结算方式档案分类列表 ", ee.Message);
            }

            return itemlist;
        }

        /// <summary>
        /// 获取指定的结算方式档案信息
        /// </summary>
        public SettleStyleML getSettleStyleDetail(SettleStyleML entity)
        {
            // Never null: when nothing matches, or on failure, this blank object comes back, so
            // callers must check cSSCode to tell whether a row was found.
            SettleStyleML item = new SettleStyleML();

            try
            {
                string cfiels = " *";
                string ctable = "SettleStyle";
                string cwhere = " WHERE 1=1";

                // Exact match here, whereas the list uses a prefix match. With no code there is no
                // filter, so TOP 1 returns an arbitrary row.
                if ((entity != null) && !string.IsNullOrEmpty(entity.cSSCode))
                    cwhere += " and  cSSCode = @cSSCode ";

                // NOLOCK reads without shared locks and may return uncommitted data.
                string cCmdText = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", cfiels, ctable, cwhere);
                DbCommand dbCmd = DbObject.GetSqlStringCommand(cCmdText);

                if ((entity != null) && !string.IsNullOrEmpty(entity.cSSCode))
                {
                    DbObject.AddInParameter(dbCmd, "@cSSCode", DbType.String, entity.cSSCode);
                }

                using (var reader = DbObject.ExecuteReader(dbCmd))
                {
                    while (reader.Read())
                    {
                        item.cSSCode = DbFieldHelper.GetString(reader, "cSSCode");
						item.cSSName = DbFieldHelper.GetString(reader, "cSSName");
						item.bSSFlag = DbFieldHelper.GetInt(reader, "bSSFlag");
						item.iSSGrade = DbFieldHelper.GetInt(reader, "iSSGrade");
						item.bSSEnd = DbFieldHelper.GetInt(reader, "bSSEnd");
						item.iSSBillType = DbFieldHelper.GetString(reader, "iSSBillType");
                    }
                }
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("结算方式档案 ", "获取结算方式档案 ", ee.Message);
            }

            return item;
        }

        /// <summary>
        /// where goes in verbatim after the table name and must be empty or begin with WHERE.
        /// Errors are not caught here and reach the caller.
        /// </summary>
        public  int getCounts(string where)
        {
            int num = 0;
            string cCmdText = string.Format("select COUNT(0) as counts from SettleStyle  {0}", where);
            DbCommand dbCmd = DbObject.GetSqlStringCommand(cCmdText);
            num = Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));
            return num;
        }

        /// <summary>
        /// Sets iSSGrade to 0 for the given code only. Because of the grade &gt; 0 rule in
        /// getSettleStyleList, such a row is then returned only by entity-based lists that set no
        /// grade.
        /// </summary>
        public bool updateISSGrade(string cSSCode)
        {
            bool result = false;

            try
            {
                // Changes no other column, and a null cSSCode matches no row through '='.
                string strsql = "update SettleStyle set iSSGrade=0 where cSSCode=@cSSCode";
                DbCommand dbCmd = DbObject.GetSqlStringCommand(strsql);
                DbObject.AddInParameter(dbCmd, "@cSSCode", DbType.String, cSSCode);

                // true only when ExecuteReturnValue gives 0; exceptions are logged and give false.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("结算方式档案 ", "更新上级是否末级 ", ee.Message);
            }

            return result;
        }
    }
}
