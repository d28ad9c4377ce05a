/*
 * Reads, inserts, updates, deletes and counts rows of the Peers table, mapping each row to and
 * from a Peers_Model. Every method follows the same path: build SQL text, wrap it in a command
 * from the base class's DbObject, attach typed parameters where needed, then execute it through
 * either DbObject or the base helper ExecuteReturnValue. The list and count queries splice a
 * caller-supplied clause into the SQL text, while the write methods bind entity fields as
 * parameters. Failures are handled unevenly: list and delete rethrow, whereas save, update and
 * count return -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DataAccess.Common;
using Model;

namespace Data_access
{
    public class Peers_DA : BaseDataAccess
    {
        /// <summary>
        /// Passes the connection string straight to BaseDataAccess, which owns the database object
        /// used by every method here.
        /// </summary>
        public Peers_DA(string dbConnString) : base(dbConnString)
        {

        }
        public Peers_DA() : base(string.Empty)
        {

        }

        /// <summary>
        /// 获取往来业务单位信息列表
        /// </summary>
        public List<Peers_Model> GetPeersList(string where)
        {
            // Created before the query runs, so when no rows match, the caller gets an empty list
            // rather than null.
            List<Peers_Model> resList = new List<Peers_Model>();
            try
            {
                // The caller must supply the whole clause, including the where keyword, because it
                // is placed between the table name and the order by. For example, "where
                // BelongDot='A'" yields "select * from Peers where BelongDot='A' order by ID
                // desc". An empty string or null adds nothing and returns every row, newest ID
                // first.
                string sql = string.Format(@"select * from Peers  {0}   order by ID desc  ", where);
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);
                // The using block closes the reader even if mapping a row throws partway through
                // the loop.
                using (IDataReader reader = base.DbObject.ExecuteReader(cmd))
                {
                    while (reader.Read())
                    {
                        // A fresh model per row keeps each list entry independent of the others.
                        Peers_Model model = new Peers_Model();

                        // Columns are read by name, so their order in the table does not matter,
                        // but each named column must exist in the select * result.
                        model.ID = DbFieldHelper.GetInt(reader, "ID");
                        model.Name = DbFieldHelper.GetString(reader, "Name");
                        model.WeightUnit = DbFieldHelper.GetDecimal(reader, "WeightUnit");
                        model.VolumeUnit = DbFieldHelper.GetDecimal(reader, "VolumeUnit");
                        model.NumberUnit = DbFieldHelper.GetDecimal(reader, "NumberUnit");
                        model.BelongDot = DbFieldHelper.GetString(reader, "BelongDot");
                        model.LocalMan = DbFieldHelper.GetString(reader, "LocalMan");
                        model.LocalPhone = DbFieldHelper.GetString(reader, "LocalPhone");
                        model.ArriveMan = DbFieldHelper.GetString(reader, "ArriveMan");
                        model.ArrivePhone = DbFieldHelper.GetString(reader, "ArrivePhone");
                        model.LocalAddress = DbFieldHelper.GetString(reader, "LocalAddress");
                        model.ArriveAddress = DbFieldHelper.GetString(reader, "ArriveAddress");
                        model.DeliveryRatio = DbFieldHelper.GetDecimal(reader, "DeliveryRatio");
                        model.FreightRatio = DbFieldHelper.GetDecimal(reader, "FreightRatio");
                        model.Remark1 = DbFieldHelper.GetString(reader, "Remark1");
                        model.Remark2 = DbFieldHelper.GetString(reader, "Remark2");

                        resList.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {
                // A bare throw passes the original exception and its stack trace to the caller.
                throw;
            }

            return resList;
        }

        /// <summary>
        /// 保存往来业务单位信息
        /// </summary>
        public int SavePeers(Peers_Model entity)
        {
            // Stays -1 if anything in the try block throws, because the catch is empty and does
            // not rethrow.
            int resInt = -1;
            try
            {
                // ID is absent from the column list, so its value comes from the table rather than
                // from the entity.
                string sql = string.Format(@"insert into Peers(Name,WeightUnit,VolumeUnit,NumberUnit,BelongDot,LocalMan,LocalPhone,ArriveMan,ArrivePhone,LocalAddress,ArriveAddress,DeliveryRatio,FreightRatio,Remark1,Remark2)values(@Name,@WeightUnit,@VolumeUnit,@NumberUnit,@BelongDot,@LocalMan,@LocalPhone,@ArriveMan,@ArrivePhone,@LocalAddress,@ArriveAddress,@DeliveryRatio,@FreightRatio,@Remark1,@Remark2)");
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);

                // Each parameter name must match a placeholder in the SQL text exactly. The DbType
                // given here decides how the value is sent, such as strings for names and decimals
                // for units and ratios.
                base.DbObject.AddInParameter(cmd, "@Name", DbType.String, entity.Name);
                base.DbObject.AddInParameter(cmd, "@WeightUnit", DbType.Decimal, entity.WeightUnit);
                base.DbObject.AddInParameter(cmd, "@VolumeUnit", DbType.Decimal, entity.VolumeUnit);
                base.DbObject.AddInParameter(cmd, "@NumberUnit", DbType.Decimal, entity.NumberUnit);
                base.DbObject.AddInParameter(cmd, "@BelongDot", DbType.String, entity.BelongDot);
                base.DbObject.AddInParameter(cmd, "@LocalMan", DbType.String, entity.LocalMan);
                base.DbObject.AddInParameter(cmd, "@LocalPhone", DbType.String, entity.LocalPhone);
                base.DbObject.AddInParameter(cmd, "@ArriveMan", DbType.String, entity.ArriveMan);
                base.DbObject.AddInParameter(cmd, "@ArrivePhone", DbType.String, entity.ArrivePhone);
                base.DbObject.AddInParameter(cmd, "@LocalAddress", DbType.String, entity.LocalAddress);
                base.DbObject.AddInParameter(cmd, "@ArriveAddress", DbType.String, entity.ArriveAddress);
                base.DbObject.AddInParameter(cmd, "@DeliveryRatio", DbType.Decimal, entity.DeliveryRatio);
                base.DbObject.AddInParameter(cmd, "@FreightRatio", DbType.Decimal, entity.FreightRatio);
                base.DbObject.AddInParameter(cmd, "@Remark1", DbType.String, entity.Remark1);
                base.DbObject.AddInParameter(cmd, "@Remark2", DbType.String, entity.Remark2);

                // Whatever the base helper returns is passed back unchanged.
                resInt = base.ExecuteReturnValue(cmd);
            }
            catch (Exception ex)
            {

            }
            return resInt;
        }

        /// <summary>
        /// 删除往来业务单位信息
        /// </summary>
        /// <param name="ID">往来业务单位ID</param>
        public void DeletePeers(int ID)
        {
            try
            {
                // With no format arguments, string.Format returns the text unchanged, and the ID
                // is bound as a parameter.
                string sql = string.Format(@"delete from Peers where ID=@ID");
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);

                base.DbObject.AddInParameter(cmd, "@ID", DbType.Int32, ID);
                // The result is not used. A caller only learns of failure through the rethrown
                // exception, not through a return value.
                int res = base.ExecuteReturnValue(cmd);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// 更新往来业务单位信息
        /// </summary>
        /// <param name="entity">往来业务单位信息实例</param>
        public int UpdatePeers(Peers_Model entity)
        {
            int resInt = -1;
            try
            {
                // ID appears only in the where clause, so the update never changes an ID. If no
                // row has that ID, no row is modified.
                string sql = string.Format(@"update Peers set Name=@Name,WeightUnit=@WeightUnit,VolumeUnit=@VolumeUnit,NumberUnit=@NumberUnit,BelongDot=@BelongDot,LocalMan=@LocalMan,LocalPhone=@LocalPhone,ArriveMan=@ArriveMan,ArrivePhone=@ArrivePhone,LocalAddress=@LocalAddress,ArriveAddress=@ArriveAddress,DeliveryRatio=@DeliveryRatio,FreightRatio=@FreightRatio,Remark1=@Remark1,Remark2=@Remark2  where ID = @ID");
                DbCommand cmd = base.DbObject.GetSqlStringCommand(sql);

                // Parameters can be added in any order relative to the SQL because they are
                // matched by name.
                base.DbObject.AddInParameter(cmd, "@ID", DbType.Int32, entity.ID);
                base.DbObject.AddInParameter(cmd, "@Name", DbType.String, entity.Name);
                base.DbObject.AddInParameter(cmd, "@WeightUnit", DbType.Decimal, entity.WeightUnit);
                base.DbObject.AddInParameter(cmd, "@VolumeUnit", DbType.Decimal, entity.VolumeUnit);
                base.DbObject.AddInParameter(cmd, "@NumberUnit", DbType.Decimal, entity.NumberUnit);
                base.DbObject.AddInParameter(cmd, "@BelongDot", DbType.String, entity.BelongDot);
                base.DbObject.AddInParameter(cmd, "@LocalMan", DbType.String, entity.LocalMan);
                base.DbObject.AddInParameter(cmd, "@LocalPhone", DbType.String, entity.LocalPhone);
                base.DbObject.AddInParameter(cmd, "@ArriveMan", DbType.String, entity.ArriveMan);
                base.DbObject.AddInParameter(cmd, "@ArrivePhone", DbType.String, entity.ArrivePhone);
                base.DbObject.AddInParameter(cmd, "@LocalAddress", DbType.String, entity.LocalAddress);
                base.DbObject.AddInParameter(cmd, "@ArriveAddress", DbType.String, entity.ArriveAddress);
                base.DbObject.AddInParameter(cmd, "@DeliveryRatio", DbType.Decimal, entity.DeliveryRatio);
                base.DbObject.AddInParameter(cmd, "@FreightRatio", DbType.Decimal, entity.FreightRatio);
                base.DbObject.AddInParameter(cmd, "@Remark1", DbType.String, entity.Remark1);
                base.DbObject.AddInParameter(cmd, "@Remark2", DbType.String, entity.Remark2);

                // As in SavePeers, an exception leaves resInt at -1 instead of reaching the
                // caller.
                resInt = base.ExecuteReturnValue(cmd);
            }
            catch (Exception ex)
            {
            }
            return resInt;
        }
        /// <summary>
        /// 按条件获取记录条数
        /// </summary>
        public int GetCounts(string where)
        {
            try
            {
                // Uses the same caller-supplied clause convention as GetPeersList. The order by is
                // omitted because it has no effect on a count.
                string sql = string.Format(@"select count(*) as counts from Peers {0}", where);
                DbCommand cmd = DbObject.GetSqlStringCommand(sql);

                // The scalar is the single counts value. For example, a table with 12 matching
                // rows returns 12, and no matches returns 0.
                int count = Convert.ToInt32(DbObject.ExecuteScalar(cmd));
                return count;
            }
            catch (Exception ex)
            {

            }
            // Reached only when the query throws, so -1 marks a failure and can never be confused
            // with a real count of zero.
            return -1;

        }
    }
}
