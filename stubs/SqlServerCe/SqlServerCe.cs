// Stand-in for System.Data.SqlServerCe (Microsoft SQL Server Compact), which no package registry
// serves. Only the members the code calls, handed on to Mono.Data.Sqlite (SQLite): the .sdf file
// is an SQLite file. The connection string's Password is ignored and '\' in its path becomes '/'.
// SQL CE's DDL that SQLite rejects is rewritten, ExecuteScalar gives Int32 where SQL CE does, and
// information_schema.tables is read from sqlite_master.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : DbException
    {
        public SqlCeException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class SqlCeInvalidDatabaseFormatException : SqlCeException
    {
        public SqlCeInvalidDatabaseFormatException(string message) : base(message) { }
    }

    public class SqlCeConnectionStringBuilder
    {
        public SqlCeConnectionStringBuilder(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object dataSource;
            if (builder.TryGetValue("Data Source", out dataSource))
                DataSource = dataSource.ToString().Trim().Replace('\\', '/');
        }

        public string DataSource { get; set; }
    }

    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
            DataSource = new SqlCeConnectionStringBuilder(connectionString).DataSource;
            Sqlite = new SqliteConnection("Data Source=" + DataSource + ";FailIfMissing=True;Default Timeout=10");
        }

        public string ConnectionString { get; }
        public string DataSource { get; }
        public ConnectionState State { get { return Sqlite.State; } }

        public void Open()
        {
            // Any SQLite failure while opening comes out here as SQL CE's missing-file exception
            // with this message, whereas SQL CE raises its own distinct errors for other causes.
            try { Sqlite.Open(); }
            catch (SqliteException ex) { throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + DataSource + " ]", ex); }
        }

        public void Close() { Sqlite.Close(); }
        public void Dispose() { Sqlite.Dispose(); }
    }

    public class SqlCeEngine : IDisposable
    {
        private readonly string _connectionString;

        public SqlCeEngine(string connectionString) { _connectionString = connectionString; }

        public void CreateDatabase()
        {
            string path = new SqlCeConnectionStringBuilder(_connectionString).DataSource;
            if (File.Exists(path))
                throw new SqlCeException("The database file already exists. Database : " + path);
            SqliteConnection.CreateFile(path);
        }

        /// <summary>An SQLite file has no older format to upgrade from.</summary>
        public void Upgrade(string destinationConnectionString) { }

        public void Dispose() { }
    }

    public class SqlCeParameter
    {
        public SqlCeParameter() { }
        public SqlCeParameter(string name, object value) { ParameterName = name; Value = value; }

        public string ParameterName { get; set; }
        public object Value { get; set; }
        public DbType? DbType { get; set; }
    }

    public class SqlCeParameterCollection : Collections.Generic.List<SqlCeParameter>
    {
        public new SqlCeParameter Add(SqlCeParameter parameter) { base.Add(parameter); return parameter; }
        public SqlCeParameter Add(string name, object value) { return Add(new SqlCeParameter(name, value)); }
        public SqlCeParameter AddWithValue(string name, object value) { return Add(new SqlCeParameter(name, value)); }
    }

    public class SqlCeCommand : IDisposable
    {
        public SqlCeCommand() { }
        public SqlCeCommand(string commandText) { CommandText = commandText; }
        public SqlCeCommand(string commandText, SqlCeConnection connection) { CommandText = commandText; Connection = connection; }

        public string CommandText { get; set; }
        public SqlCeConnection Connection { get; set; }
        public SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        public int ExecuteNonQuery() { return Run(c => c.ExecuteNonQuery()); }

        /// <summary>SQL CE gives counts and ids as Int32 where SQLite gives Int64.</summary>
        public object ExecuteScalar()
        {
            object value = Run(c => c.ExecuteScalar());
            return value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue ? (object)(int)(long)value : value;
        }

        public SqlCeDataReader ExecuteReader() { return Run(c => new SqlCeDataReader(c.ExecuteReader())); }

        private T Run<T>(Func<SqliteCommand, T> execute)
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            var command = new SqliteCommand(ToSqlite(CommandText), Connection.Sqlite);
            foreach (SqlCeParameter p in Parameters)
            {
                var sp = command.Parameters.AddWithValue(p.ParameterName, p.Value ?? DBNull.Value);
                if (p.DbType.HasValue) sp.DbType = p.DbType.Value;
            }
            try { return execute(command); }
            catch (SqliteException ex) { throw new SqlCeException(ToSqlCeMessage(ex.Message), ex); }
        }

        /// <summary>SQL CE's messages for the errors the code tells apart.</summary>
        private static string ToSqlCeMessage(string message)
        {
            if (message.Contains("duplicate column name"))
                return "A column ID occurred more than once in the specification.";
            if (message.Contains("already exists"))
                return "The specified table already exists.";
            return message;
        }

        private static readonly Regex Identity = new Regex(@"\bint\s+identity(\s*\(\s*\d+\s*,\s*\d+\s*\))?(\s+not\s+null)?(\s+primary\s+key)?", RegexOptions.IgnoreCase);
        private static readonly Regex PrimaryKeyConstraint = new Regex(@",\s*constraint\s+\w+\s+primary\s+key\s*\(\s*\w+\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex TableDdl = new Regex(@"^\s*(create|alter)\s+table\b", RegexOptions.IgnoreCase);
        private static readonly Regex TextType = new Regex(@"\bn?(var)?char\s*\(\s*\d+\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex InformationSchemaTables = new Regex(@"information_schema\.tables", RegexOptions.IgnoreCase);
        private static readonly Regex DoubleParenthesis = new Regex(@"exists\s*\(\s*\((.*)\)\s*\)", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// An IDENTITY column becomes SQLite's INTEGER PRIMARY KEY AUTOINCREMENT (its separate
        /// primary key constraint goes), text columns compare without case as SQL CE's do, and
        /// information_schema.tables is read from sqlite_master.
        /// </summary>
        internal static string ToSqlite(string sql)
        {
            if (sql == null) return null;
            // For example, CREATE TABLE T (Id int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(50))
            // becomes CREATE TABLE T (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name nvarchar(50)
            // COLLATE NOCASE), while SQL CE itself runs such a statement as written.
            if (TableDdl.IsMatch(sql))
                sql = TextType.Replace(sql, "$0 COLLATE NOCASE");
            if (Identity.IsMatch(sql))
                sql = PrimaryKeyConstraint.Replace(Identity.Replace(sql, "INTEGER PRIMARY KEY AUTOINCREMENT"), "");
            if (InformationSchemaTables.IsMatch(sql))
                sql = DoubleParenthesis.Replace(InformationSchemaTables.Replace(sql,
                    "(SELECT name AS table_name, 'TABLE' AS table_type FROM sqlite_master WHERE type = 'table')"), "EXISTS ($1)");
            return sql;
        }

        public void Dispose() { }
    }

    public class SqlCeDataReader : IDisposable
    {
        private readonly SqliteDataReader _reader;

        internal SqlCeDataReader(SqliteDataReader reader) { _reader = reader; }

        public object this[string name] { get { return _reader[name]; } }
        public object this[int ordinal] { get { return _reader[ordinal]; } }

        /// <summary>A reader read to its end lets go of the file, as SQL CE's does.</summary>
        public bool Read()
        {
            if (_reader.IsClosed) return false;
            if (_reader.Read()) return true;
            _reader.Close();
            return false;
        }

        public void Close() { _reader.Close(); }
        public void Dispose() { _reader.Dispose(); }
    }

    public class SqlCeReplication : IDisposable
    {
        public string SubscriberConnectionString { get; set; }
        public void Dispose() { }
    }
}
