// Stand-in for SQL Server Compact's SqlCeDataReader, written from this project's callers; it
// reads through SQLite's reader. GetOrdinal throws for a column that the row lacks.
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;
        private readonly SqliteCommand command;

        internal SqlCeDataReader(SqliteDataReader inner, SqliteCommand command)
        {
            this.inner = inner;
            this.command = command;
        }

        public bool IsClosed
        {
            get { return inner.IsClosed; }
        }

        public object this[string name]
        {
            get { return inner.GetValue(GetOrdinal(name)); }
        }

        public bool Read()
        {
            return inner.Read();
        }

        public int GetOrdinal(string name)
        {
            for (int i = 0; i < inner.FieldCount; i++)
                if (string.Equals(inner.GetName(i), name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        public bool IsDBNull(int ordinal)
        {
            return inner.IsDBNull(ordinal);
        }

        public int GetInt32(int ordinal)
        {
            return Convert.ToInt32(inner.GetValue(ordinal));
        }

        public string GetString(int ordinal)
        {
            return Convert.ToString(inner.GetValue(ordinal));
        }

        public bool GetBoolean(int ordinal)
        {
            return Convert.ToBoolean(inner.GetValue(ordinal));
        }

        public DateTime GetDateTime(int ordinal)
        {
            return inner.GetDateTime(ordinal);
        }

        public double GetDouble(int ordinal)
        {
            return Convert.ToDouble(inner.GetValue(ordinal));
        }

        public object GetValue(int ordinal)
        {
            return inner.GetValue(ordinal);
        }

        public void Close()
        {
            inner.Close();
            command.Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
