// STAND-IN: not Microsoft's Enterprise Library. This small replacement for
// Microsoft.Practices.EnterpriseLibrary.Data.Database (and for SQL Server behind it) holds only the
// members that this project calls. It runs the project's T-SQL on a SQLite file through Mono.Data.Sqlite,
// adapting the few T-SQL forms that the data access code and Database/Cube.sql use (see DESIGN.md).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// A database named by a connection string; every call opens its own SQLite connection.
    /// Commands are handed out as SqlCommand, as for SQL Server, and only carry the text and parameters.
    /// </summary>
    public class Database
    {
        /// <summary>The form in which DateTime values are stored and compared.</summary>
        const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        readonly string connectionString;

        /// <summary>
        /// Enterprise Library's Database is abstract and is built from a connection string and a
        /// DbProviderFactory. This stub is concrete, takes only the connection string, and uses it
        /// to open a SQLite file.
        /// </summary>
        public Database(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            return new SqlCommand(storedProcedureName) { CommandType = CommandType.StoredProcedure };
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            return new SqlCommand(query);
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            AddParameter(command, name, dbType, ParameterDirection.Input, value);
        }

        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            AddParameter(command, name, dbType, ParameterDirection.Output, DBNull.Value).Size = size;
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            int rows = 0;
            Run(command, false, cmd => { rows += cmd.ExecuteNonQuery(); return null; });
            return rows;
        }

        public object ExecuteScalar(DbCommand command)
        {
            return Run(command, true, cmd => cmd.ExecuteScalar());
        }

        public IDataReader ExecuteReader(DbCommand command)
        {
            return (IDataReader)Run(command, true, cmd => cmd.ExecuteReader(CommandBehavior.CloseConnection), true);
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            DataSet dataSet = new DataSet();
            DataTable table = dataSet.Tables.Add("Table");
            using (IDataReader reader = ExecuteReader(command))
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    string name = reader.GetName(i);
                    for (int n = 1; table.Columns.Contains(name); n++) name = reader.GetName(i) + n;
                    // Every column is typed object here. The DataAdapter fill that Enterprise
                    // Library uses gives each column its field's type instead.
                    table.Columns.Add(name, typeof(object));
                }
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
            }
            return dataSet;
        }

        static DbParameter AddParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Direction = direction;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Runs a command: a script (batches split at GO), a SQL text, or a stored procedure kept in the
        /// database. The last statement that gives rows runs through <paramref name="last"/> when
        /// <paramref name="wantRows"/>; every other statement runs as a non-query.
        /// </summary>
        object Run(DbCommand command, bool wantRows, Func<SqliteCommand, object> last, bool keepOpen = false)
        {
            // As SQL Server (error 8143), a parameter may be supplied only once.
            foreach (var name in command.Parameters.Cast<DbParameter>().GroupBy(p => p.ParameterName, StringComparer.OrdinalIgnoreCase))
                if (name.Count() > 1) throw new InvalidOperationException("Parameter '" + name.Key + "' was supplied multiple times.");
            // As SqlCommand, a command without a text is refused.
            if (string.IsNullOrEmpty(command.CommandText)) throw new InvalidOperationException("CommandText property has not been initialized.");
            SqliteConnection connection = new SqliteConnection(connectionString);
            connection.Open();
            bool handedOn = false;
            try
            {
                object result;
                if (command.CommandType == CommandType.StoredProcedure)
                {
                    // Stored procedures are read from the sys_procedures table, which
                    // SaveProcedure fills from CREATE PROCEDURE batches, rather than kept by a
                    // server. A missing procedure throws InvalidOperationException, where
                    // SqlClient throws SqlException.
                    result = RunProcedure(connection, command, wantRows, last);
                }
                else
                {
                    Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    foreach (DbParameter parameter in command.Parameters)
                        if (parameter.Direction != ParameterDirection.ReturnValue) values[parameter.ParameterName] = parameter.Value;
                    // Scripts are split at GO lines here, whereas SqlCommand sends GO to SQL
                    // Server, which rejects it as a syntax error.
                    List<string> batches = SplitBatches(command.CommandText);
                    result = null;
                    for (int i = 0; i < batches.Count; i++)
                    {
                        if (Regex.IsMatch(batches[i], @"^\s*CREATE\s+PROC(EDURE)?\s", RegexOptions.IgnoreCase))
                            SaveProcedure(connection, batches[i]);
                        else if (i == batches.Count - 1)
                            result = last(NewCommand(connection, Translate(batches[i]), values));
                        else
                            NewCommand(connection, Translate(batches[i]), values).ExecuteNonQuery();
                    }
                }
                // Return-value parameters are always set to 0 in this stub, whereas SQL Server
                // hands back the procedure's RETURN value.
                foreach (DbParameter parameter in command.Parameters)
                    if (parameter.Direction == ParameterDirection.ReturnValue) parameter.Value = 0;
                handedOn = keepOpen && result != null;
                return result;
            }
            finally
            {
                if (!handedOn) connection.Dispose();
            }
        }

        object RunProcedure(SqliteConnection connection, DbCommand command, bool wantRows, Func<SqliteCommand, object> last)
        {
            SqliteCommand find = NewCommand(connection, "SELECT params, body FROM sys_procedures WHERE name = @name",
                new Dictionary<string, object> { { "@name", command.CommandText } });
            string parameterText, body;
            using (IDataReader reader = find.ExecuteReader())
            {
                if (!reader.Read()) throw new InvalidOperationException("Could not find stored procedure '" + command.CommandText + "'.");
                parameterText = reader.GetString(0);
                body = reader.GetString(1);
            }
            // Declared parameters: those the caller did not add are NULL, or their default.
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (string declared in SplitOutside(parameterText, ','))
            {
                Match match = Regex.Match(declared, @"^\s*(@\w+)\s+[\w]+(\s*\([^)]*\))?\s*(=\s*(?<default>('[^']*'|[-\w.]+)))?", RegexOptions.IgnoreCase);
                if (!match.Success) continue;
                string text = match.Groups["default"].Value;
                values[match.Groups[1].Value] = text == "" || text.Equals("NULL", StringComparison.OrdinalIgnoreCase)
                    ? (object)DBNull.Value : text.StartsWith("'") ? (object)text.Trim('\'') : text;
            }
            foreach (DbParameter parameter in command.Parameters)
                if (parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput)
                    values[parameter.ParameterName] = parameter.Value;

            List<string> statements = SplitOutside(body, ';').Where(s => s.Trim().Length > 0).ToList();
            int resultIndex = wantRows ? statements.FindLastIndex(s => !Assignment.IsMatch(s)) : -1;
            object result = null;
            for (int i = 0; i < statements.Count; i++)
            {
                string statement = statements[i].Trim();
                Match assignment = Assignment.Match(statement);
                Match exec = Regex.Match(statement, @"^EXEC(UTE)?\s*\((.*)\)\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (assignment.Success)
                {
                    string query = "SELECT " + assignment.Groups[1].Value + statement.Substring(assignment.Length);
                    values[assignment.Groups[2].Value] = NewCommand(connection, Translate(query), values).ExecuteScalar() ?? DBNull.Value;
                    continue;
                }
                if (exec.Success)
                    statement = Convert.ToString(NewCommand(connection, Translate("SELECT " + exec.Groups[2].Value), values).ExecuteScalar());
                SqliteCommand sqlite = NewCommand(connection, Translate(statement), values);
                if (i == resultIndex) result = last(sqlite);
                else if (wantRows) sqlite.ExecuteNonQuery();
                else last(sqlite);
            }
            foreach (DbParameter parameter in command.Parameters)
                if ((parameter.Direction == ParameterDirection.Output || parameter.Direction == ParameterDirection.InputOutput)
                    && values.ContainsKey(parameter.ParameterName))
                    parameter.Value = values[parameter.ParameterName];
            return result;
        }

        /// <summary>SELECT [TOP n] @p = expr ...: sets the variable @p.</summary>
        static readonly Regex Assignment = new Regex(@"^\s*SELECT\s+(TOP\s+\d+\s+)?(@\w+)\s*=\s*", RegexOptions.IgnoreCase);

        /// <summary>
        /// Keeps CREATE PROCEDURE name @p type [= default] [OUTPUT], ... AS body in the table sys_procedures.
        /// </summary>
        static void SaveProcedure(SqliteConnection connection, string batch)
        {
            Match match = Regex.Match(batch, @"^\s*CREATE\s+PROC(EDURE)?\s+(\[?dbo\]?\.)?\[?(?<name>\w+)\]?(?<params>.*?)\bAS\b(?<body>.*)$",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!match.Success) throw new InvalidOperationException("Incorrect syntax near CREATE PROCEDURE.");
            string body = Regex.Replace(match.Groups["body"].Value.Trim(), @"^BEGIN\b(.*)\bEND$", "$1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            new SqliteCommand("CREATE TABLE IF NOT EXISTS sys_procedures (name TEXT PRIMARY KEY, params TEXT, body TEXT)", connection).ExecuteNonQuery();
            NewCommand(connection, "INSERT OR REPLACE INTO sys_procedures (name, params, body) VALUES (@name, @params, @body)",
                new Dictionary<string, object> { { "@name", match.Groups["name"].Value }, { "@params", match.Groups["params"].Value.Trim().Trim('(', ')') }, { "@body", body } })
                .ExecuteNonQuery();
        }

        static SqliteCommand NewCommand(SqliteConnection connection, string sql, IDictionary<string, object> values)
        {
            // T-SQL parameter names are case-insensitive; SQLite's are not: each is written as it was added.
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            foreach (KeyValuePair<string, object> value in values)
            {
                Regex name = new Regex(Regex.Escape(value.Key) + @"\b", RegexOptions.IgnoreCase);
                if (!name.IsMatch(sql)) continue;
                sql = name.Replace(sql, value.Key.Replace("$", "$$"));
                parameters.Add(new SqliteParameter(value.Key, ToSqlite(value.Value)));
            }
            SqliteCommand command = new SqliteCommand(sql, connection);
            command.Parameters.AddRange(parameters.ToArray());
            return command;
        }

        /// <summary>
        /// Parameter values as SQLite keeps them: SqlTypes as SqlClient takes them, dates in DateFormat.
        /// </summary>
        static object ToSqlite(object value)
        {
            if (value == null || value == DBNull.Value) return DBNull.Value;
            INullable sqlValue = value as INullable;
            if (sqlValue != null)
            {
                if (sqlValue.IsNull) return DBNull.Value;
                value = value.GetType().GetProperty("Value").GetValue(value, null);
            }
            if (value is DateTime) return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            // Decimals go to SQLite as double, so a value with more significant digits than a
            // double holds comes back rounded. SQL Server's decimal columns keep such values
            // exactly.
            if (value is decimal) return (double)(decimal)value;
            if (value is bool) return (bool)value ? 1L : 0L;
            if (value is Enum) return Convert.ToInt64(value);
            return value;
        }

        static List<string> SplitBatches(string script)
        {
            return Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase)
                .Where(batch => batch.Trim().Length > 0).ToList();
        }

        /// <summary>Splits at a separator outside quotes and brackets.</summary>
        static List<string> SplitOutside(string text, char separator)
        {
            List<string> parts = new List<string>();
            StringBuilder part = new StringBuilder();
            bool quoted = false;
            int depth = 0;
            foreach (char c in text)
            {
                if (c == '\'') quoted = !quoted;
                else if (!quoted && c == '(') depth++;
                else if (!quoted && c == ')') depth--;
                if (c == separator && !quoted && depth == 0) { parts.Add(part.ToString()); part.Clear(); }
                else part.Append(c);
            }
            parts.Add(part.ToString());
            return parts;
        }

        static readonly Regex DateLiteral = new Regex(@"^\d{1,4}[-/.]\d{1,2}[-/.]\d{1,4}(\s+\d{1,2}:\d{2}(:\d{2})?(\s*[AaPp][Mm])?)?$");

        /// <summary>
        /// The T-SQL forms that this project uses, as SQLite runs them.
        /// </summary>
        public static string Translate(string sql)
        {
            sql = Regex.Replace(sql, @"\bWITH\s*\(\s*NOLOCK\s*\)", " ", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)", "INTEGER", RegexOptions.IgnoreCase);
            Match top = Regex.Match(sql, @"^\s*SELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+)\s*\)?\s", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = "SELECT " + top.Groups[1].Value + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[2].Value;
            // String literals: '+' beside them concatenates, and dates written by the current culture compare as dates.
            StringBuilder output = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                if (sql[i] == '\'')
                {
                    int end = i + 1;
                    while (end < sql.Length && (sql[end] != '\'' || (end + 1 < sql.Length && sql[end + 1] == '\'')))
                        end += sql[end] == '\'' ? 2 : 1;
                    string content = sql.Substring(i + 1, Math.Min(end, sql.Length) - i - 1);
                    DateTime date;
                    if (DateLiteral.IsMatch(content.Trim())
                        && DateTime.TryParse(content.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                        content = date.ToString(DateFormat, CultureInfo.InvariantCulture);
                    output.Append('\'').Append(content).Append('\'');
                    i = end + 1;
                }
                else if (sql[i] == '+' && (PreviousIsLiteral(output) || NextIsLiteral(sql, i + 1)))
                {
                    output.Append("||");
                    i++;
                }
                else output.Append(sql[i++]);
            }
            return output.ToString();
        }

        static bool PreviousIsLiteral(StringBuilder output)
        {
            for (int i = output.Length - 1; i >= 0; i--)
                if (!char.IsWhiteSpace(output[i])) return output[i] == '\'';
            return false;
        }

        static bool NextIsLiteral(string sql, int from)
        {
            for (int i = from; i < sql.Length; i++)
                if (!char.IsWhiteSpace(sql[i])) return sql[i] == '\'';
            return false;
        }
    }
}
