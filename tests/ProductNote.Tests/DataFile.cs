using System;
using System.Data.SqlServerCe;
using System.IO;
using ProductNote;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ProductNote.Tests
{
    /// <summary>
    /// A new data file in a temporary folder, made as the program makes one and made the open one
    /// (BigForm.FileDBPath), removed after the test.
    /// </summary>
    public sealed class DataFile : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ptn-" + Guid.NewGuid().ToString("N"));
        public readonly string Path_;

        public DataFile()
        {
            Directory.CreateDirectory(Folder);
            Path_ = Path.Combine(Folder, "notes.ptn");
            BigForm.FileDBPath = Path_;
            BigForm.Password = DataBaseService.DefaultPassword;
            bool failed = false;
            string password = BigForm.Password;
            while (!DataBaseService.TestStateDatabase(ref failed, Path_, ref password, false, true)) { }
            if (failed) throw new InvalidOperationException("the data file did not open");
            Settings.Reload();
        }

        public SqlCeConnection Connection
        {
            get { return new SqlCeConnection(string.Format(BigForm.connStrDefault, Path_, DataBaseService.DefaultPassword)); }
        }

        public object Scalar(string sql, params object[] values)
        {
            SqlCeConnection conn = Connection;
            conn.Open();
            try
            {
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                for (int i = 0; i < values.Length; i++) cmd.Parameters.Add(new SqlCeParameter("@p" + i, values[i]));
                return cmd.ExecuteScalar();
            }
            finally
            {
                conn.Close();
            }
        }

        public void Dispose()
        {
            Business_Logic.LockDBFile.UnLock();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
