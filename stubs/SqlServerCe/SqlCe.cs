// Stand-in for SQL Server Compact (outside code that can't be had here): the classes and members of
// System.Data.SqlServerCe that the program calls, over a SQLite file through Mono.Data.Sqlite, with
// the SQL Server stand-in's rewrites (stubs/SqlServerStandIn/TSql.cs). A database file that does
// not exist yet is created from the schema script beside it (DB\ScanCheck.sdf from DB\ScanCheck.sql).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;
using SqlServerStandIn;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection sqlite;
        readonly string file;

        public SqlCeConnection(string connectionString)
        {
            Match source = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
            file = source.Groups[1].Value.Trim().Replace('\\', Path.DirectorySeparatorChar);
            sqlite = new SqliteConnection("Data Source=" + file);
        }

        /// <summary>
        /// SQL Server Compact's Open fails when the database file does not exist; this stub instead
        /// creates the file and runs the .sql script of the same name beside it.
        /// </summary>
        public void Open()
        {
            bool create = !File.Exists(file);
            sqlite.Open();
            if (!create) return;
            string script = Path.ChangeExtension(file, ".sql");
            foreach (string batch in TSql.Batches(File.ReadAllText(script)))
                foreach (string statement in TSql.Split(batch))
                    using (SqliteCommand cmd = new SqliteCommand(TSql.Rewrite(statement), sqlite))
                        cmd.ExecuteNonQuery();
        }

        public void Close() { sqlite.Close(); }

        public SqlCeCommand CreateCommand() { return new SqlCeCommand(null, this); }

        public void Dispose() { sqlite.Dispose(); }
    }

    public class SqlCeParameter
    {
        public string ParameterName;
        public SqlDbType SqlDbType;
        public int Size;
        public string SourceColumn;
        public object Value;
    }

    public class SqlCeParameterCollection : List<SqlCeParameter>
    {
        public SqlCeParameter Add(string parameterName, SqlDbType type, int size, string sourceColumn)
        {
            SqlCeParameter parameter = new SqlCeParameter { ParameterName = parameterName, SqlDbType = type, Size = size, SourceColumn = sourceColumn };
            Add(parameter);
            return parameter;
        }
    }

    public class SqlCeCommand : IDisposable
    {
        public string CommandText;
        public CommandType CommandType = CommandType.Text;
        public SqlCeConnection Connection;
        public SqlCeParameterCollection Parameters = new SqlCeParameterCollection();

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        SqliteCommand Statement(string statement)
        {
            SqliteCommand cmd = new SqliteCommand(TSql.Rewrite(statement), Connection.sqlite);
            foreach (SqlCeParameter p in Parameters)
                if (statement.IndexOf(p.ParameterName, StringComparison.OrdinalIgnoreCase) >= 0)
                    cmd.Parameters.Add(new SqliteParameter(p.ParameterName, Value(p)));
            return cmd;
        }

        static object Value(SqlCeParameter p)
        {
            if (p.Value == null || p.Value == DBNull.Value) return DBNull.Value;
            switch (p.SqlDbType)
            {
                case SqlDbType.Int: return Convert.ToInt64(p.Value);
                case SqlDbType.Decimal: return Convert.ToDouble(p.Value);
                case SqlDbType.DateTime: return Convert.ToDateTime(p.Value).ToString("yyyy-MM-dd HH:mm:ss.fff");
                default: return Convert.ToString(p.Value);
            }
        }

        /// <summary>
        /// Splits the text into several statements, runs each and adds up the changed rows, whereas
        /// SQL Server Compact runs one statement per command.
        /// </summary>
        public int ExecuteNonQuery()
        {
            int count = 0;
            foreach (string statement in TSql.Split(CommandText))
                using (SqliteCommand cmd = Statement(statement))
                    count += Math.Max(cmd.ExecuteNonQuery(), 0);
            return count;
        }

        public SqlCeDataReader ExecuteReader()
        {
            return new SqlCeDataReader(Statement(CommandText).ExecuteReader());
        }

        /// <summary>
        /// Does nothing in this stub; the real SqlCeCommand releases its resources on Dispose.
        /// </summary>
        public void Dispose() { }
    }

    public class SqlCeDataReader : IDisposable
    {
        readonly SqliteDataReader reader;

        internal SqlCeDataReader(SqliteDataReader reader) { this.reader = reader; }

        public bool HasRows { get { return reader.HasRows; } }
        public bool Read() { return reader.Read(); }
        public object this[int i] { get { return reader.GetValue(i); } }
        public object this[string name] { get { return reader[name]; } }
        internal bool Declared(int i) { return reader.GetDataTypeName(i) != ""; }
        public void Close() { reader.Close(); }
        public void Dispose() { reader.Dispose(); }

        /// <summary>One row a column, ColumnName first and DataType at index 12, as SqlClient's.</summary>
        public DataTable GetSchemaTable()
        {
            DataTable schema = new DataTable("SchemaTable");
            foreach (string name in new[] { "ColumnName", "ColumnOrdinal", "ColumnSize", "NumericPrecision", "NumericScale", "IsUnique",
                "IsKey", "BaseServerName", "BaseCatalogName", "BaseColumnName", "BaseSchemaName", "BaseTableName" })
                schema.Columns.Add(name);
            schema.Columns.Add("DataType", typeof(Type));
            // Only ColumnName, ColumnOrdinal and DataType are filled and the other schema columns
            // stay empty, unlike the real schema table, which fills them.
            for (int i = 0; i < reader.FieldCount; i++)
            {
                DataRow row = schema.NewRow();
                row["ColumnName"] = reader.GetName(i);
                row["ColumnOrdinal"] = i;
                row["DataType"] = reader.GetFieldType(i);
                schema.Rows.Add(row);
            }
            return schema;
        }
    }

    public class SqlCeDataAdapter
    {
        public SqlCeCommand SelectCommand;
        public SqlCeCommand InsertCommand;

        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection connection)
        {
            SelectCommand = new SqlCeCommand(selectCommandText, connection);
        }

        public int Fill(DataSet dataSet)
        {
            // Fills the first table the DataSet already has, whatever its name, while the real
            // adapter fills the table named Table through its default mapping.
            DataTable table = dataSet.Tables.Count > 0 ? dataSet.Tables[0] : dataSet.Tables.Add("Table");
            return Fill(table);
        }

        public int Fill(DataTable dataTable)
        {
            int before = dataTable.Rows.Count;
            using (SqlCeDataReader reader = SelectCommand.ExecuteReader())
            {
                DataTable schema = reader.GetSchemaTable();
                List<object[]> rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] values = new object[schema.Rows.Count];
                    for (int i = 0; i < values.Length; i++) values[i] = reader[i];
                    rows.Add(values);
                }
                for (int i = 0; i < schema.Rows.Count; i++)
                    if (!dataTable.Columns.Contains((string)schema.Rows[i]["ColumnName"]))
                        dataTable.Columns.Add((string)schema.Rows[i]["ColumnName"], reader.Declared(i) ? (Type)schema.Rows[i]["DataType"]
                            : ValueType(rows.Select(r => r[i]), (Type)schema.Rows[i]["DataType"]));
                foreach (object[] values in rows)
                {
                    DataRow row = dataTable.NewRow();
                    for (int i = 0; i < values.Length; i++)
                        row[(string)schema.Rows[i]["ColumnName"]] = values[i];
                    dataTable.Rows.Add(row);
                }
            }
            dataTable.AcceptChanges();
            return dataTable.Rows.Count - before;
        }

        /// <summary>
        /// The type of a column with no declared type (an expression), which SQLite guesses from the
        /// first row: the one type of all its values, a double for integers mixed with reals, else text.
        /// </summary>
        static Type ValueType(IEnumerable<object> values, Type guessed)
        {
            Type[] types = values.Where(v => v != null && v != DBNull.Value).Select(v => v.GetType()).Distinct().ToArray();
            if (types.Length < 2) return types.Length == 0 ? guessed : types[0];
            return types.All(t => t == typeof(long) || t == typeof(double)) ? typeof(double) : typeof(string);
        }

        /// <summary>Inserts the table's added rows with InsertCommand, each parameter taking its SourceColumn.</summary>
        public int Update(DataTable dataTable)
        {
            int count = 0;
            foreach (DataRow row in dataTable.Rows)
            {
                // Only added rows are written, unlike the real adapter, which also runs commands
                // for modified and deleted rows; AcceptChanges below still marks those rows
                // unchanged.
                if (row.RowState != DataRowState.Added) continue;
                foreach (SqlCeParameter p in InsertCommand.Parameters)
                    p.Value = row[p.SourceColumn];
                count += InsertCommand.ExecuteNonQuery();
            }
            dataTable.AcceptChanges();
            return count;
        }
    }
}
