using System;
using System.Data.SqlServerCe;

namespace ProductNote.Business_Logic
{
    /// <summary>
    /// Representsmethods, that allows to lock the open SQL CE DB
    /// </summary>
    public static class LockDBFile
    {
        /// <summary>
        /// Connection to DB for lock File
        /// </summary>
        private static SqlCeConnection blockConnection;

        /// <summary>
        /// Default connection string to DB for lock file
        /// </summary>
        static string blockConnStrDefault = BigForm.connStrDefault;

        /// <summary>
        /// Lock Sql CE DB by creting limit exclusive connection to DB
        /// </summary>
        /// <param name="filePath">Path to database</param>
        /// <param name="password">Password for connection</param>
        /// <returns>true, if opercation succecfully, otherwise false.</returns>
        public static bool Lock(string filePath, string password)
        {
            // Closes a previous lock connection first, so replacing the field never leaves an
            // older open connection unreferenced.
            UnLock();

            // The default string is filled with the path as {0} and the password as {1}.
            string connStr = String.Format(blockConnStrDefault, filePath, password);
            blockConnection = new SqlCeConnection(connStr);
            try
            {
                blockConnection.Open();
                return true;
            }
            catch
            {
                // Any open error is swallowed. The caller only sees false, and the field keeps the
                // unopened connection.
                return false;
            }
        }

        /// <summary>
        /// Close exclusive connection to DB
        /// </summary>
        /// <returns>true, if opercation succecfully, otherwise false.</returns>
        public static bool UnLock()
        {
            try
            {
                // Closes only an open connection. A null or already closed one still counts as
                // success.
                if (blockConnection != null && blockConnection.State == System.Data.ConnectionState.Open)
                    blockConnection.Close();
               return true;
            }
            catch
            {
                return false;
            }
        }

        #region [DBLockCloser Methods]
        /// <summary>
        /// a second connection to force exclusive closure of the open base SQL CE
        /// </summary>
        private static SqlCeConnection additionalBlockConnection;

        /// <summary>
        /// Force exclusive closure of the open base SQL CE
        /// </summary>
        public static bool AdditionalLock(string filePath, string password)
        {
           
            // Works on its own connection and never touches blockConnection, so both locks can be
            // held at once.
            AdditionalUnLock();

            string connStr = String.Format(blockConnStrDefault, filePath, password);
            additionalBlockConnection = new SqlCeConnection(connStr);
            try
            {
                additionalBlockConnection.Open();
                return true;
            }
            catch
            {
                return false;
            } 
        }

        /// <summary>
        /// Close exclusive connection to open SQL CE DB
        /// </summary>
        public static bool AdditionalUnLock()
        {
            try
            {
                // Like UnLock, a missing or closed connection returns true.
                if (additionalBlockConnection != null && additionalBlockConnection.State == System.Data.ConnectionState.Open)
                    additionalBlockConnection.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
