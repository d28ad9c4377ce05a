/*
 * Maps rows of the cities table to citiesML objects and back, running every statement through the
 * DbObject inherited from BaseDataAccess. The list and count methods paste the caller's where text
 * straight into the SQL, so it must be a complete clause including the WHERE keyword, or empty for
 * no filter. Insert and update bind every field as a parameter and return -1 if the command
 * throws. Listing and deleting rethrow errors to the caller.
 */
using DataAccess.Common;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Data_access
{
    /// <summary>
    /// 省市
    /// </summary>
    public class citiesDA:BaseDataAccess
    {
         
        public citiesDA(string dbConnString) : base( dbConnString){ }

        public citiesDA(): base(string.Empty) { }

        public List<citiesML> GetcitiesList(string where)
        {
            List<citiesML> list = new List<citiesML>();
            try
            {
                // The where text sits between the table name and the ordering, so "where
                // provinceid='x'" yields "select * from cities where provinceid='x' order by ID
                // desc"; a null or empty value leaves the table unfiltered, newest ID first.
                var commandText = string.Format("select * from cities  {0}   order by ID desc  ", where);
                var command = DbObject.GetSqlStringCommand(commandText);
                using (IDataReader reader = DbObject.ExecuteReader(command))
                {
                    while (reader.Read())
                    {
                        citiesML citiesML = new citiesML();
                        // Columns are read by name, with id as an int and the other three as
                        // strings, so a renamed column breaks this mapping.
                        citiesML.id = DbFieldHelper.GetInt(reader, "id");
						citiesML.cityid = DbFieldHelper.GetString(reader, "cityid");
						citiesML.city = DbFieldHelper.GetString(reader, "city");
						citiesML.provinceid = DbFieldHelper.GetString(reader, "provinceid");
						list.Add(citiesML);
                    }
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, so the caller sees the database
                // error rather than an empty list.
                throw;
            }
            return list;
        }

        public int Savecities(citiesML entity)
        {
            // Stays -1 unless ExecuteReturnValue completes, because the empty catch below leaves
            // it untouched.
            int result = -1;
            try
            {
                var commandText = string.Format("insert into cities(id,cityid,city,provinceid)values(@id,@cityid,@city,@provinceid)");
                var command = DbObject.GetSqlStringCommand(commandText);
				DbObject.AddInParameter(command, "@id", DbType.Int32, entity.id);
				DbObject.AddInParameter(command, "@cityid", DbType.String, entity.cityid);
				DbObject.AddInParameter(command, "@city", DbType.String, entity.city);
				DbObject.AddInParameter(command, "@provinceid", DbType.String, entity.provinceid);
				result = ExecuteReturnValue(command);
            }
            catch (Exception)
            {
            }
            return result;
        }
        public void Deletecities(int ID)
        {
            try
            {
                // Deletes by ID only, so at most the rows sharing that ID are removed.
                var commandText = string.Format("delete from cities where ID=@ID");
                var command = DbObject.GetSqlStringCommand(commandText);
                DbObject.AddInParameter(command, "@ID", DbType.Int32, ID);
                int returnValue = ExecuteReturnValue(command);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public int Updatecities(citiesML entity)
        {
            int result = -1;
            try
            {
                var commandText = string.Format("update cities set id=@id,cityid=@cityid,city=@city,provinceid=@provinceid  where ID = @ID");
                var command = DbObject.GetSqlStringCommand(commandText);
				DbObject.AddInParameter(command, "@id", DbType.Int32, entity.id);
				DbObject.AddInParameter(command, "@cityid", DbType.String, entity.cityid);
				DbObject.AddInParameter(command, "@city", DbType.String, entity.city);
				DbObject.AddInParameter(command, "@provinceid", DbType.String, entity.provinceid);
				result = ExecuteReturnValue(command);
            }
            catch (Exception)
            {
            }
            return result;
        }
        public int GetCounts(string where)
        {
            try
            {
                var sql = string.Format("select count(*) as counts from cities {0}", where);
                var command = DbObject.GetSqlStringCommand(sql);
                // ExecuteScalar returns the single count(*) value, which Convert.ToInt32 turns
                // into an int.
                int vol = Convert.ToInt32(DbObject.ExecuteScalar(command));
                return vol;
            }
            catch(Exception)
            {
                // Returning -1 on any failure keeps errors apart from a real count of zero, so
                // callers must check for a negative value.
                return -1;
            }

        }




    }
}
