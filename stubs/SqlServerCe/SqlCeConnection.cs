// Stand-in for SQL Server Compact's SqlCeConnection, written from this project's callers.
// One SQLite file per Data Source, as an .sdf is; the Password of the connection string is
// enforced against the one kept in the file (see SqlCeEngine), as SQL Server Compact does.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        private SqliteConnection inner;

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }

        public string DataSource
        {
            get { return ReadKey(ConnectionString, "Data Source"); }
        }

        public ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        internal SqliteConnection Inner
        {
            get { return inner; }
        }

        public void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            string path = DataSource;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + path + " ]");
            SqliteConnection conn = OpenSqlite(path);
            try
            {
                if (!SqlCeEngine.PasswordMatches(conn, ReadKey(ConnectionString, "Password")))
                    throw new SqlCeException("The specified password does not match the database password. [ Data Source = " + path + " ]");
            }
            catch (SqliteException ex)
            {
                conn.Dispose();
                throw new SqlCeException("The database file may be corrupted. " + ex.Message);
            }
            catch
            {
                conn.Dispose();
                throw;
            }
            inner = conn;
        }

        public void Close()
        {
            if (inner != null)
            {
                inner.Dispose();
                inner = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        public SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand(null, this);
        }

        internal static SqliteConnection OpenSqlite(string path)
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + path + ";Version=3;FailIfMissing=True;Default Timeout=30");
            conn.Open();
            return conn;
        }

        internal static string ReadKey(string connectionString, string key)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            object value;
            if (builder.TryGetValue(key, out value)) return Convert.ToString(value);
            if (key == "Password" && builder.TryGetValue("pwd", out value)) return Convert.ToString(value);
            return key == "Password" ? string.Empty : null;
        }
    }
}
