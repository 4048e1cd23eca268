// Part of the SQL Server stand-in: runs T-SQL on a SQLite file. Only what SQLite reads otherwise is
// rewritten: top N, isnull, len, @@identity, lock hints, the isnull(..,'')+ concatenation, identity columns,
// and text columns compared without case; stored procedures from the schema script are kept and run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public enum SqlType { Int, BigInt, Bit, Float, DateTime, Decimal, Binary, Text }

    public class SqlColumn
    {
        public string Name;
        public SqlType Type;
        public int Scale;
    }

    public class SqlResult
    {
        public List<SqlColumn> Columns;
        public List<object[]> Rows = new List<object[]>();
        public int RecordsAffected;
    }

    public class SqlEngine : IDisposable
    {
        /// <summary>A parameter that the client sent without a value (a null, not DBNull).</summary>
        public static readonly object NotSupplied = new object();
        readonly Server server;
        readonly string loginFile;
        string currentFile;
        SqliteConnection connection;
        bool inTransaction;

        public SqlEngine(Server server, string file)
        {
            this.server = server;
            loginFile = file;
            Open(file);
        }

        /// <summary>A pooled connection taken again: no transaction, back in the login's database.</summary>
        public void Reset()
        {
            Rollback();
            if (currentFile != loginFile)
            {
                connection.Dispose();
                Open(loginFile);
            }
        }

        void Open(string file)
        {
            currentFile = file;
            connection = new SqliteConnection("Data Source=" + file);
            connection.Open();
            NonQuery("pragma busy_timeout=30000; " +
                "create table if not exists standin_procedure(name text primary key collate nocase, parameters text, body text)");
        }

        public void Dispose()
        {
            Rollback();
            connection.Dispose();
        }

        void NonQuery(string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, connection))
                cmd.ExecuteNonQuery();
        }

        public void Begin()
        {
            // BEGIN IMMEDIATE takes SQLite's write lock on the whole file at once, so a second
            // writing transaction waits up to the 30000 ms busy timeout instead of locking only
            // the rows it touches as SQL Server does.
            NonQuery("begin immediate");
            inTransaction = true;
        }

        public void Commit()
        {
            if (inTransaction) NonQuery("commit");
            inTransaction = false;
        }

        public void Rollback()
        {
            if (inTransaction)
            {
                try { NonQuery("rollback"); } catch (SqliteException) { }
            }
            inTransaction = false;
        }

        /// <summary>Runs a script whose batches are separated by GO lines.</summary>
        public void RunScript(string script)
        {
            foreach (string batch in TSql.Batches(script))
            {
                // A CREATE PROCEDURE batch is only stored as text, split by this pattern into
                // name, parameter list and body, so mistakes in the body show only when the
                // procedure is called, whereas SQL Server parses the body when the procedure is
                // created.
                Match proc = Regex.Match(batch, @"^(?:\s*--[^\n]*\n)*\s*create\s+proc(?:edure)?\s+(\w+)(.*?)\bas\b(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                if (proc.Success)
                {
                    using (SqliteCommand cmd = new SqliteCommand("insert or replace into standin_procedure values(@n,@p,@b)", connection))
                    {
                        cmd.Parameters.Add(new SqliteParameter("@n", proc.Groups[1].Value));
                        cmd.Parameters.Add(new SqliteParameter("@p", proc.Groups[2].Value.Trim()));
                        cmd.Parameters.Add(new SqliteParameter("@b", proc.Groups[3].Value));
                        cmd.ExecuteNonQuery();
                    }
                }
                else if (batch.Trim() != "")
                    Execute(batch, new Dictionary<string, object>());
            }
        }

        /// <summary>An RPC: sp_executesql or a stored procedure of the schema.</summary>
        public List<SqlResult> Call(string name, List<KeyValuePair<string, object>> arguments)
        {
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                // The parameter definitions in the second argument are never read, so the types
                // declared there are not applied to the values as SQL Server applies them.
                for (int i = 2; i < arguments.Count; i++) values[arguments[i].Key] = arguments[i].Value;
                return Execute((string)arguments[0].Value, values);
            }
            if (name.Equals("sp_attach_db", StringComparison.OrdinalIgnoreCase))
            {
                server.Attach((string)Argument(arguments, "@dbname"), (string)Argument(arguments, "@filename1"));
                return new List<SqlResult>();
            }
            if (name.Equals("sp_detach_db", StringComparison.OrdinalIgnoreCase))
            {
                server.Detach((string)Argument(arguments, "@dbname"));
                return new List<SqlResult>();
            }
            string parameters = null, body = null;
            using (SqliteCommand cmd = new SqliteCommand("select parameters, body from standin_procedure where name=@n", connection))
            {
                cmd.Parameters.Add(new SqliteParameter("@n", name));
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read()) { parameters = reader.GetString(0); body = reader.GetString(1); }
                }
            }
            if (body == null)
                throw new ApplicationException("Could not find stored procedure '" + name + "'.");
            foreach (Match declared in Regex.Matches(parameters, @"(@\w+)[^,=]*(?:=\s*([^,]+))?"))
            {
                string def = declared.Groups[2].Value.Trim();
                // A default is kept as the text written in the script with its quotes trimmed, so
                // a numeric default reaches SQLite as a string, where SQL Server converts it to
                // the parameter's declared type.
                values[declared.Groups[1].Value] = def == "" || def.Equals("null", StringComparison.OrdinalIgnoreCase) ? DBNull.Value : (object)def.Trim('\'');
            }
            foreach (KeyValuePair<string, object> argument in arguments)
            {
                if (!values.ContainsKey(argument.Key))
                    throw new ApplicationException(argument.Key + " is not a parameter for procedure " + name + ".");
                if (argument.Value != NotSupplied) values[argument.Key] = argument.Value;
            }
            return Execute(body, values);
        }

        static object Argument(List<KeyValuePair<string, object>> arguments, string name)
        {
            foreach (KeyValuePair<string, object> argument in arguments)
                if (argument.Key.Equals(name, StringComparison.OrdinalIgnoreCase)) return argument.Value;
            throw new ApplicationException("Procedure expects parameter '" + name + "', which was not supplied.");
        }

        /// <summary>
        /// use, backup database, restore database and the list of databases: the server's own
        /// statements. Null for any other statement.
        /// </summary>
        SqlResult Admin(string sql, IDictionary<string, object> parameters)
        {
            const RegexOptions I = RegexOptions.IgnoreCase;
            if (Regex.IsMatch(sql, @"^\s*select\s+name\s+from\s+(master\.dbo\.)?sysdatabases\s*$", I))
            {
                SqlResult list = new SqlResult { Columns = new List<SqlColumn> { new SqlColumn { Name = "name", Type = SqlType.Text } } };
                foreach (string name in server.Databases()) list.Rows.Add(new object[] { name });
                return list;
            }
            Match m = Regex.Match(sql, @"^\s*use\s+\[?(\w+)\]?\s*$", I);
            if (m.Success)
            {
                string file = server.FileOf(m.Groups[1].Value);
                Rollback();
                connection.Dispose();
                Open(file);
                return new SqlResult();
            }
            m = Regex.Match(sql, @"^\s*(backup|restore)\s+database\s+(@\w+|\[?\w+\]?)\s+(to|from)\s+disk\s*=\s*(@\w+|'(?:[^']|'')*')(\s+with\s+replace)?\s*$", I);
            if (!m.Success)
                return null;
            string database = Value(m.Groups[2].Value, parameters), disk = Value(m.Groups[4].Value, parameters);
            if (m.Groups[1].Value.Equals("backup", StringComparison.OrdinalIgnoreCase))
                server.Backup(database, disk);
            else
                server.Restore(database, disk);
            return new SqlResult();
        }

        static string Value(string token, IDictionary<string, object> parameters)
        {
            if (token.StartsWith("@"))
            {
                object value;
                if (!parameters.TryGetValue(token, out value))
                    throw new ApplicationException("Must declare the scalar variable \"" + token + "\".");
                return System.Convert.ToString(value);
            }
            if (token.StartsWith("'")) return token.Substring(1, token.Length - 2).Replace("''", "'");
            return token.Trim('[', ']');
        }

        /// <summary>Runs a T-SQL batch, statement by statement.</summary>
        public List<SqlResult> Execute(string sql, IDictionary<string, object> parameters)
        {
            List<SqlResult> results = new List<SqlResult>();
            foreach (string statement in TSql.Split(sql))
            {
                SqlResult result = Admin(statement, parameters) ?? Run(TSql.Rewrite(statement), parameters);
                if (result != null) results.Add(result);
            }
            return results;
        }

        SqlResult Run(string sql, IDictionary<string, object> parameters)
        {
            // Every SET statement, such as SET NOCOUNT ON, is dropped without effect and gives no
            // result, unlike SQL Server, which applies the option to the session.
            if (Regex.IsMatch(sql, @"^\s*set\s", RegexOptions.IgnoreCase))
                return null;
            using (SqliteCommand cmd = new SqliteCommand(sql, connection))
            {
                HashSet<string> bound = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (Match m in Regex.Matches(Regex.Replace(sql, @"'(?:[^']|'')*'", "''"), @"(?<!@)@\w+"))
                {
                    if (!bound.Add(m.Value)) continue;
                    object value;
                    if (!parameters.TryGetValue(m.Value, out value))
                        throw new ApplicationException("Must declare the scalar variable \"" + m.Value + "\".");
                    if (value == NotSupplied)
                        throw new ApplicationException("The parameterized query expects the parameter '" + m.Value + "', which was not supplied.");
                    cmd.Parameters.Add(new SqliteParameter(m.Value, ToSqlite(value)));
                }
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.FieldCount == 0)
                        return new SqlResult { RecordsAffected = Math.Max(reader.RecordsAffected, 0) };
                    SqlResult result = new SqlResult { Columns = new List<SqlColumn>() };
                    string[] declared = new string[reader.FieldCount];
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        try { declared[i] = reader.GetDataTypeName(i); } catch (Exception) { declared[i] = ""; }
                        result.Columns.Add(new SqlColumn { Name = reader.GetName(i) });
                    }
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                        {
                            try { row[i] = reader.GetValue(i); }
                            catch (Exception)
                            {
                                try { row[i] = reader.GetString(i); } catch (Exception) { row[i] = DBNull.Value; }
                            }
                        }
                        result.Rows.Add(row);
                    }
                    for (int i = 0; i < result.Columns.Count; i++) Type(result, i, declared[i] ?? "");
                    return result;
                }
            }
        }

        static object ToSqlite(object value)
        {
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (value is decimal || value is float) return System.Convert.ToDouble(value);
            if (value is bool) return (bool)value ? 1L : 0L;
            if (value is byte || value is short || value is int) return System.Convert.ToInt64(value);
            if (value is Guid || value is TimeSpan) return value.ToString();
            return value;
        }

        /// <summary>Gives a result column its SQL Server type and converts its values to it.</summary>
        static void Type(SqlResult result, int i, string declared)
        {
            SqlColumn column = result.Columns[i];
            string d = declared.ToLowerInvariant();
            if (d.Contains("int")) column.Type = SqlType.Int;
            else if (d.Contains("decimal") || d.Contains("numeric") || d.Contains("money"))
            {
                column.Type = SqlType.Decimal;
                Match scale = Regex.Match(d, @",\s*(\d+)");
                column.Scale = scale.Success ? int.Parse(scale.Groups[1].Value) : d.Contains("money") ? 4 : 0;
            }
            else if (d.Contains("real") || d.Contains("float") || d.Contains("double")) column.Type = SqlType.Float;
            else if (d.Contains("date") || d.Contains("time")) column.Type = SqlType.DateTime;
            else if (d.Contains("bit") || d.Contains("bool")) column.Type = SqlType.Bit;
            else if (d.Contains("blob") || d.Contains("binary") || d.Contains("image")) column.Type = SqlType.Binary;
            else if (d.Contains("char") || d.Contains("text") || d.Contains("clob")) column.Type = SqlType.Text;
            else
            {
                // No declared type (an expression): the values decide.
                bool any = false, integers = true, numbers = true;
                foreach (object[] row in result.Rows)
                {
                    object v = row[i];
                    if (v == null || v == DBNull.Value) continue;
                    any = true;
                    if (v is byte[]) { column.Type = SqlType.Binary; break; }
                    if (!(v is long || v is int)) integers = false;
                    if (!(v is long || v is int || v is double || v is decimal)) numbers = false;
                }
                // A column with no declared type is typed from the values it returns, so one whose
                // rows are all null reaches the client as nvarchar, whereas SQL Server types it
                // from the expression.
                if (column.Type != SqlType.Binary)
                    column.Type = !any ? SqlType.Text : integers ? SqlType.Int : numbers ? SqlType.Float : SqlType.Text;
            }
            if (column.Type == SqlType.Int)
            {
                foreach (object[] row in result.Rows)
                {
                    object v = Convert(row[i], SqlType.BigInt);
                    if (v is long && ((long)v > int.MaxValue || (long)v < int.MinValue)) column.Type = SqlType.BigInt;
                }
            }
            foreach (object[] row in result.Rows) row[i] = Convert(row[i], column.Type);
        }

        static object Convert(object v, SqlType type)
        {
            if (v == null || v == DBNull.Value) return DBNull.Value;
            CultureInfo inv = CultureInfo.InvariantCulture;
            try
            {
                switch (type)
                {
                    case SqlType.Int: return System.Convert.ToInt32(v is string ? decimal.Parse((string)v, inv) : v, inv);
                    case SqlType.BigInt: return System.Convert.ToInt64(v is string ? decimal.Parse((string)v, inv) : v, inv);
                    case SqlType.Float: return System.Convert.ToDouble(v, inv);
                    case SqlType.Decimal: return System.Convert.ToDecimal(v is double ? (decimal)(double)v : v, inv);
                    case SqlType.Bit: return v is string ? ((string)v == "1" || ((string)v).Equals("true", StringComparison.OrdinalIgnoreCase)) : System.Convert.ToInt64(v) != 0;
                    case SqlType.DateTime: return v is DateTime ? v : DateTime.Parse(v.ToString(), inv);
                    case SqlType.Binary: return v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString());
                    default:
                        if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", inv);
                        if (v is bool) return (bool)v ? "1" : "0";
                        return System.Convert.ToString(v, inv);
                }
            }
            catch (Exception)
            {
                return DBNull.Value;
            }
        }
    }
}
