/*
 * Reads and writes rows of the SendMsgContent table, keyed by cSendMsgCtCode, through the database
 * object inherited from BaseDataAccess. Create and update send whichever of the three fields are
 * not null to stored procedures. Delete, list and detail build SQL text with a @cSendMsgCtCode
 * placeholder, and list and detail copy the three columns into SendMsgContentML objects. Each
 * method except getCounts logs exceptions through PublicExe.createErrorLog and returns false, an
 * empty list or a blank entity instead of throwing.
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
	/// 发送信息内容
	/// </summary>
	public class SendMsgContentDA : BaseDataAccess
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SendMsgContentDA"/> class.
        /// </summary>
        /// <param name="dbConnString">The database connection string 连接字符串 </param>
        public SendMsgContentDA(string dbConnString) : base(dbConnString)
        {

        }

        /// <summary>2
        /// Initializes a new instance of the <see cref="SendMsgContentDA"/> class.
        /// </summary>
        public SendMsgContentDA() : base(string.Empty)
        {
        }

        /// <summary>   
        /// 创建一个新的发送信息内容
        /// </summary>
        /// <returns>
        /// true:成功，false:失败
        /// </returns>
        public bool CreateSendMsgContent(SendMsgContentML entity)
        {
            // Stays false unless the procedure runs and ExecuteReturnValue gives exactly 0; a
            // caught exception also leaves it false.
            bool result = false;

            try
            {
                DbCommand dbCmd = DbObject.GetStoredProcCommand("AddSendMsgContent");

                // Null fields are left off the command rather than sent as database nulls, while
                // an empty string is still sent.
                if (entity.cSendMsgCtCode != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cSendMsgCtCode", DbType.String, entity.cSendMsgCtCode);
                }
                if (entity.cSendMsgCtName != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cSendMsgCtName", DbType.String, entity.cSendMsgCtName);
                }
                if (entity.cSendMsgCtDesp != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cSendMsgCtDesp", DbType.String, entity.cSendMsgCtDesp);
                }

                // Success means a return value of exactly 0; any other value gives false.
                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("发送信息内容 ", "新增发送信息内容 ", ee.Message);
            }

            return result;
        }

        /// <summary>   
        /// 修改发送信息内容数据
        /// </summary>
        /// <returns>
        /// true:成功，false:失败
        /// </returns>
        public bool updateSendMsgContent(SendMsgContentML entity)
        {
            bool result = false;

            try
            {
                // Uses the same parameter rules as CreateSendMsgContent; only the procedure name
                // differs.
                DbCommand dbCmd = DbObject.GetStoredProcCommand("UpdateSendMsgContent");
                if (entity.cSendMsgCtCode != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cSendMsgCtCode", DbType.String, entity.cSendMsgCtCode);
                }
                if (entity.cSendMsgCtName != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cSendMsgCtName", DbType.String, entity.cSendMsgCtName);
                }
                if (entity.cSendMsgCtDesp != null)
                {
                    DbObject.AddInParameter(dbCmd, "@cSendMsgCtDesp", DbType.String, entity.cSendMsgCtDesp);
                }

                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("发送信息内容 ", "修改发送信息内容 ", ee.Message);
            }

            return result;
        }

        /// <summary>   
        /// 删除发送信息内容
        /// </summary>
        /// <returns>
        /// true:成功，false:失败
        /// </returns>
        public bool DeleteSendMsgContent(SendMsgContentML entity)
        {
            bool result = false;

            try
            {
                // A null cSendMsgCtCode binds a null parameter, which matches no row through '='.
                // A null entity throws on the next line and is logged, giving false.
                DbCommand dbCmd = DbObject.GetSqlStringCommand("delete from SendMsgContent where cSendMsgCtCode=@cSendMsgCtCode");
                DbObject.AddInParameter(dbCmd, "@cSendMsgCtCode", DbType.String, entity.cSendMsgCtCode);

                result = ExecuteReturnValue(dbCmd) == 0 ? true : false;
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("发送信息内容 ", "删除发送信息内容 ", ee.Message);
            }

            return result;
        }

        /// <summary>
        /// 获取发送信息内容列表
        /// </summary>
        public List<SendMsgContentML> getSendMsgContentList(SendMsgContentML entity, PageInfo pageinfo)
        {
            List<SendMsgContentML> itemlist = new List<SendMsgContentML>();

            try
            {
                string cfiels = "*";
                string ctable = "SendMsgContent";
                // Unlike the RoadToll and SettleStyle lists, this one takes no raw where argument.
                // The only filter is an exact code match, and '1=1' lets it begin with 'and'.
                string cwhere = " WHERE 1=1 ";
                string cordercloumn = "cSendMsgCtCode";
                if (entity != null && !string.IsNullOrEmpty(entity.cSendMsgCtCode))
                    cwhere += " and  cSendMsgCtCode = @cSendMsgCtCode ";

                // Example: PageSize 10 and PageIndex 2 select rows with RowNumber above 10*(2-1),
                // i.e. the 11th to 20th codes in cSendMsgCtCode order. A null pageinfo throws and
                // yields an empty list.
                string cCmdText = string.Format("SELECT TOP  {0} {1} FROM ( SELECT ROW_NUMBER() OVER (ORDER BY {2}) AS RowNumber,* FROM {3}  {4}) A WHERE RowNumber > {0}*({5}-1) ORDER BY RowNumber", pageinfo.PageSize, cfiels, cordercloumn, ctable, cwhere, pageinfo.PageIndex);

                DbCommand dbCmd = DbObject.GetSqlStringCommand(cCmdText);


                // Bound under the same test that added the placeholder, so the SQL text and the
                // parameter list agree.
                if ((entity != null) && !string.IsNullOrEmpty(entity.cSendMsgCtCode))
                {
                    DbObject.AddInParameter(dbCmd, "@cSendMsgCtCode", DbType.String, entity.cSendMsgCtCode);
                }

                using (var reader = DbObject.ExecuteReader(dbCmd))
                {
                    while (reader.Read())
                    {
                        // A new object for each row, so every list entry holds its own values.
                        SendMsgContentML item = new SendMsgContentML();

                        item.cSendMsgCtCode = DbFieldHelper.GetString(reader, "cSendMsgCtCode");
						item.cSendMsgCtName = DbFieldHelper.GetString(reader, "cSendMsgCtName");
						item.cSendMsgCtDesp = DbFieldHelper.GetString(reader, "cSendMsgCtDesp");

                        itemlist.Add(item);
                    }
                }
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("发送信息内容 ", "获取发送信息内容分类列表 ", ee.Message);
            }

            return itemlist;
        }

        /// <summary>
        /// 获取指定的发送信息内容信息
        /// </summary>
        public SendMsgContentML getSendMsgContentDetail(SendMsgContentML entity)
        {
            // Never null: when nothing matches, its fields keep the values of a new
            // SendMsgContentML, which callers must read as not found.
            SendMsgContentML item = new SendMsgContentML();

            try
            {
                string cfiels = " *";
                string ctable = "SendMsgContent";
                string cwhere = " WHERE 1=1";

                // With no code there is no filter, so TOP 1 returns whichever row the server
                // yields first.
                if ((entity != null) && !string.IsNullOrEmpty(entity.cSendMsgCtCode))
                    cwhere += " and  cSendMsgCtCode = @cSendMsgCtCode ";

                // NOLOCK skips shared locks, so uncommitted data from other transactions may be
                // read.
                string cCmdText = string.Format("SELECT TOP 1 {0} FROM {1} WITH (NOLOCK) {2}", cfiels, ctable, cwhere);
                DbCommand dbCmd = DbObject.GetSqlStringCommand(cCmdText);

                if ((entity != null) && !string.IsNullOrEmpty(entity.cSendMsgCtCode))
                {
                    DbObject.AddInParameter(dbCmd, "@cSendMsgCtCode", DbType.String, entity.cSendMsgCtCode);
                }

                using (var reader = DbObject.ExecuteReader(dbCmd))
                {
                    while (reader.Read())
                    {
                        item.cSendMsgCtCode = DbFieldHelper.GetString(reader, "cSendMsgCtCode");
						item.cSendMsgCtName = DbFieldHelper.GetString(reader, "cSendMsgCtName");
						item.cSendMsgCtDesp = DbFieldHelper.GetString(reader, "cSendMsgCtDesp");
                    }
                }
            }
            catch (Exception ee)
            {
                PublicExe.createErrorLog("发送信息内容 ", "获取发送信息内容 ", ee.Message);
            }

            return item;
        }


        /// <summary>
        /// The where text is inserted as is and must be empty or begin with WHERE. There is no
        /// try/catch, so errors propagate to the caller.
        /// </summary>
        public int getCounts(string where)
        {
            int num = 0;
            string cCmdText = string.Format("select COUNT(0) as counts from SendMsgContent  {0}", where);
            DbCommand dbCmd = DbObject.GetSqlStringCommand(cCmdText);
            num = Convert.ToInt32(DbObject.ExecuteScalar(dbCmd));
            return num;
        }
    }
}
