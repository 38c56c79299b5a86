// Stand-in for SQL Server Compact's SqlCeEngine, written from this project's callers: it creates
// a data file and changes its password. SQLite knows no password, so the file keeps a hash of it
// in a table of its own that the project's SQL never reads.
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine : IDisposable
    {
        private const string PasswordTable = "__SqlCeEngine";

        public SqlCeEngine(string connectionString)
        {
            LocalConnectionString = connectionString;
        }

        public string LocalConnectionString { get; set; }

        /// <summary>Creates the file named by Data Source; an existing file is an error.</summary>
        public void CreateDatabase()
        {
            string path = SqlCeConnection.ReadKey(LocalConnectionString, "Data Source");
            if (File.Exists(path))
                throw new SqlCeException("File already exists. Try using a different database name. [ File name = " + path + " ]");
            SqliteConnection.CreateFile(path);
            using (SqliteConnection conn = SqlCeConnection.OpenSqlite(path))
            {
                Execute(conn, "CREATE TABLE " + PasswordTable + " (Hash TEXT NOT NULL)", null);
                Execute(conn, "INSERT INTO " + PasswordTable + " (Hash) VALUES (@h)", Hash(SqlCeConnection.ReadKey(LocalConnectionString, "Password")));
            }
        }

        /// <summary>
        /// Rewrites the file in place; the password of the given connection string (when it names
        /// one) becomes the file's password. The file must open with LocalConnectionString first.
        /// </summary>
        public void Compact(string destConnection)
        {
            using (SqlCeConnection source = new SqlCeConnection(LocalConnectionString))
            {
                source.Open();
                if (destConnection != null)
                    Execute(source.Inner, "UPDATE " + PasswordTable + " SET Hash=@h", Hash(SqlCeConnection.ReadKey(destConnection, "Password")));
                Execute(source.Inner, "VACUUM", null);
            }
        }

        public void Dispose()
        {
        }

        internal static bool PasswordMatches(SqliteConnection conn, string password)
        {
            using (SqliteCommand cmd = new SqliteCommand("SELECT Hash FROM " + PasswordTable, conn))
            {
                return Hash(password) == Convert.ToString(cmd.ExecuteScalar());
            }
        }

        private static void Execute(SqliteConnection conn, string sql, string hash)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                if (hash != null) cmd.Parameters.AddWithValue("@h", hash);
                cmd.ExecuteNonQuery();
            }
        }

        private static string Hash(string password)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes("SqlCe:" + (password ?? string.Empty))));
            }
        }
    }
}
