using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// Checks that the open data file has the schema this program writes.
    /// </summary>
    public static class VerificationDBVersion
    {
        public static void Verification(SqlCeConnection conn)
        {
            object version;
            try
            {
                version = DataBaseService.Scalar(conn, "SELECT Version FROM DBVersion");
            }
            catch (SqlCeException)
            {
                version = null;
            }
            if (Convert.ToString(version) == DataBaseService.SchemaVersion) return;
            MessageBox.Show(Dictionary.GetPhraseByKey("The data file was made by another version of the program.") + "\n" + conn.DataSource,
                Dictionary.GetPhraseByKey("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            Environment.Exit(0);
        }
    }
}
