/*
 * Reads columns of a data record by name and returns a type default for DBNull: an empty string,
 * 0, 0m, DateTime.MinValue or false. Output parameters follow the same rule, with a default the
 * caller supplies.
 */
using System;
using System.Data;
using System.Data.Common;

namespace DataAccess.Common
{
    /// <summary>
    /// 读取字段值，空值取类型默认值
    /// </summary>
    public static class DbFieldHelper
    {
        public static string GetString(IDataRecord reader, string column)
        {
            object value = reader[column];
            return value == DBNull.Value ? string.Empty : Convert.ToString(value);
        }

        public static int GetInt(IDataRecord reader, string column)
        {
            object value = reader[column];
            // Convert.ToInt32 rounds fractional values to even, so 2.5m gives 2 and 3.5m gives 4.
            // Values outside the Int32 range throw OverflowException.
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        public static int GetInt32(IDataRecord reader, string column)
        {
            return GetInt(reader, column);
        }

        public static decimal GetDecimal(IDataRecord reader, string column)
        {
            object value = reader[column];
            return value == DBNull.Value ? 0m : Convert.ToDecimal(value);
        }

        public static DateTime GetDateTime(IDataRecord reader, string column)
        {
            object value = reader[column];
            // DateTime.MinValue stands for a null date, so callers have to compare against it
            // rather than test for null.
            return value == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(value);
        }

        public static bool GetBoolean(IDataRecord reader, string column)
        {
            object value = reader[column];
            // Convert.ToBoolean takes numbers, where any nonzero value is true, and the strings
            // "True" and "False"; any other string throws FormatException.
            return value != DBNull.Value && Convert.ToBoolean(value);
        }

        /// <summary>
        /// 读取输出参数，空值取默认值
        /// </summary>
        public static T GetOutPutParam<T>(DbParameter parameter, T defaultValue)
        {
            if (parameter == null || parameter.Value == null || parameter.Value == DBNull.Value)
                return defaultValue;
            // Convert.ChangeType needs an IConvertible value and throws InvalidCastException when
            // T is a Nullable type, such as int?.
            return (T)Convert.ChangeType(parameter.Value, typeof(T));
        }
    }
}
