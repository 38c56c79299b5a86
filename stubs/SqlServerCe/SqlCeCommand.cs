// Stand-in for SQL Server Compact's SqlCeCommand, written from this project's callers. The
// project's SQL is written for SQL Server Compact; the spellings that SQLite writes otherwise
// (an IDENTITY column, @@IDENTITY) are mapped here, and no other.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : IDisposable
    {
        private static readonly Regex Identity = new Regex(@"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s*(NOT\s+NULL\s+)?PRIMARY\s+KEY", RegexOptions.IgnoreCase);
        private static readonly Regex LastIdentity = new Regex(@"@@IDENTITY", RegexOptions.IgnoreCase);

        public SqlCeCommand()
        {
            Parameters = new SqlCeParameterCollection();
        }

        public SqlCeCommand(string commandText) : this()
        {
            CommandText = commandText;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection) : this(commandText)
        {
            Connection = connection;
        }

        public string CommandText { get; set; }

        public SqlCeConnection Connection { get; set; }

        public SqlCeParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Build())
            {
                return Run(() => cmd.ExecuteNonQuery());
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = Build())
            {
                return Run(() => cmd.ExecuteScalar());
            }
        }

        public SqlCeDataReader ExecuteReader()
        {
            SqliteCommand cmd = Build();
            return new SqlCeDataReader(Run(() => cmd.ExecuteReader()), cmd);
        }

        public void Dispose()
        {
        }

        private SqliteCommand Build()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader and ExecuteNonQuery require an open and available connection.");
            string sql = LastIdentity.Replace(Identity.Replace(CommandText, "INTEGER PRIMARY KEY AUTOINCREMENT"), "last_insert_rowid()");
            SqliteCommand cmd = new SqliteCommand(sql, Connection.Inner);
            foreach (SqlCeParameter p in Parameters)
            {
                object value = p.Value;
                if (value != null && value.GetType().IsEnum)
                    value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
                cmd.Parameters.AddWithValue(p.ParameterName, value ?? DBNull.Value);
            }
            return cmd;
        }

        private static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex.Message);
            }
        }
    }

    public sealed class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    public sealed class SqlCeParameterCollection : List<SqlCeParameter>
    {
        public new SqlCeParameter Add(SqlCeParameter parameter)
        {
            base.Add(parameter);
            return parameter;
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlCeParameter(parameterName, value));
        }
    }

    public class SqlCeException : Data.Common.DbException
    {
        public SqlCeException(string message) : base(message)
        {
        }
    }
}
