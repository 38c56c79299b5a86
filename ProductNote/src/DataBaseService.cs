using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// The data file: creates it with its schema and first rows, empties it, opens it (asking for
    /// its password when the one given does not open it) and changes its password.
    /// </summary>
    public static class DataBaseService
    {
        /// <summary>
        /// The version of the schema that CreateSDFfile writes; VerificationDBVersion checks it.
        /// </summary>
        public const string SchemaVersion = "1.1";

        /// <summary>
        /// The password of a file that has none.
        /// </summary>
        public const string DefaultPassword = "PortableV1";

        private static readonly string[] Schema =
        {
            "CREATE TABLE DBVersion (Version nvarchar(20) NOT NULL)",
            "CREATE TABLE Notes (Id int IDENTITY(1,1) PRIMARY KEY, Title nvarchar(4000), NoteText ntext, ShortText ntext, CreateDate datetime NOT NULL, UpdateDate datetime NOT NULL, Encrypted bit NOT NULL)",
            "CREATE TABLE Tags (Id int IDENTITY(1,1) PRIMARY KEY, Text nvarchar(4000) NOT NULL, MarkColor nvarchar(20))",
            "CREATE TABLE NotesTags (NoteId int NOT NULL, TagId int NOT NULL, Position int NOT NULL)",
            "CREATE TABLE BinaryFiles (Id int IDENTITY(1,1) PRIMARY KEY, Data image)",
            "CREATE TABLE OtherFiles (FileId int IDENTITY(1,1) PRIMARY KEY, FileName nvarchar(4000), FileExt nvarchar(255), BinaryFileId int, Size float, isInnerFile bit NOT NULL, NoteId int NOT NULL)",
            "CREATE TABLE Events (IdNote int NOT NULL PRIMARY KEY, SelectDateTime datetime, CreateDate datetime, UseOnce bit, DelAfterUseOnce bit, DelAfterUseOnceEventOnly bit, EventMode tinyint, DayOfWeek tinyint, DayOfMonth tinyint, MonthOfYear tinyint, UseReminder bit, CountHourReminder int, RepeatReminder bit, CountHourRepeatReminder int, EventType nchar(1))",
            "CREATE TABLE ShedulerTable (Id int IDENTITY(1,1) PRIMARY KEY, IdEvent int NOT NULL, Type nchar(1) NOT NULL, DateTimeReminder datetime NOT NULL)",
            "CREATE TABLE Birthdays (IdEvent int NOT NULL PRIMARY KEY, FirstName nvarchar(255), LastName nvarchar(255), Note ntext, Date datetime)",
            "CREATE TABLE Settings (id int IDENTITY(1,1) PRIMARY KEY, SettingName nvarchar(100) NOT NULL, Type int NOT NULL, Value nvarchar(4000))",
            "CREATE TABLE Languages (Id int IDENTITY(1,1) PRIMARY KEY, Name nvarchar(100) NOT NULL, Alias nvarchar(20) NOT NULL)",
            "CREATE TABLE Dictionary (Id int IDENTITY(1,1) PRIMARY KEY, IdText nvarchar(4000) NOT NULL, Text ntext, IdLanguage int NOT NULL)"
        };

        /// <summary>
        /// The rows Settings reads by name, in this order (Settings updates a row by its id), with
        /// the values its getters fall back to.
        /// </summary>
        private static readonly object[][] DefaultSettings =
        {
            new object[] { "CurrentLanguage", Settings.ValueType.String, "EN" },
            new object[] { "PositionMainForm_Y", Settings.ValueType.Integer, "200" },
            new object[] { "PositionMainForm_X", Settings.ValueType.Integer, "300" },
            new object[] { "SizeMainForm_Width", Settings.ValueType.Integer, "800" },
            new object[] { "SizeMainForm_Height", Settings.ValueType.Integer, "537" },
            new object[] { "PanelTopContainer_Height", Settings.ValueType.Integer, "178" },
            new object[] { "PanelBottomContainer_Height", Settings.ValueType.Integer, "239" },
            new object[] { "PanelBottomContainer_Collaps", Settings.ValueType.Boolean, "False" },
            new object[] { "panelLeftConteiner_Width", Settings.ValueType.Integer, "223" },
            new object[] { "panelCenter_Width", Settings.ValueType.Integer, "561" },
            new object[] { "panelLeftConteiner_Collaps", Settings.ValueType.Boolean, "False" },
            new object[] { "ColorFonSplitter", Settings.ValueType.String, Settings.DefaultColorFonSplitter },
            new object[] { "ColorFonTitleBox", Settings.ValueType.String, Settings.DefaultColorFonTitleBox },
            new object[] { "ColorFonTagsBox", Settings.ValueType.String, Settings.DefaultColorFonTagsBox },
            new object[] { "ColorFonNoteBox", Settings.ValueType.String, Settings.DefaultColorFonNoteBox },
            new object[] { "ColorText", Settings.ValueType.String, Settings.DefaultColorText },
            new object[] { "ColorLinkText", Settings.ValueType.String, Settings.DefaultColorLinkText },
            new object[] { "ColorSelectedTreeNode", Settings.ValueType.String, Settings.DefaultColorSelectedTreeNode },
            new object[] { "ColorSelectedTitleGridBlogItem", Settings.ValueType.String, Settings.DefaultColorSelectedTitleGridBlogItem },
            new object[] { "ColorEditableTitleGridBlogItem", Settings.ValueType.String, Settings.DefaultColorEditableTitleGridBlogItem },
            new object[] { "ColorPanelTitleGridBlogItem", Settings.ValueType.String, Settings.DefaultColorPanelTitleGridBlogItem },
            new object[] { "FontSize", Settings.ValueType.Integer, "8" },
            new object[] { "FontFamily", Settings.ValueType.String, "Microsoft Sans Serif" },
            new object[] { "TopMenuCollapse", Settings.ValueType.Boolean, "False" },
            new object[] { "GridBlogViewMode", Settings.ValueType.String, "Big" },
            new object[] { "rtbToolBoxState", Settings.ValueType.Boolean, "True" },
            new object[] { "MaximizedMainForm", Settings.ValueType.Boolean, "False" },
            new object[] { "TreeSortingParameter", Settings.ValueType.String, "" },
            new object[] { "TreeSortingAscDesc", Settings.ValueType.String, "" },
            new object[] { "GridBlogSortingAscDesc", Settings.ValueType.String, "" },
            new object[] { "GridBlogData", Settings.ValueType.String, "" },
            new object[] { "CurrentTreeStyle", Settings.ValueType.String, "" },
            new object[] { "CountItemsOnPage", Settings.ValueType.Integer, "50" }
        };

        /// <summary>
        /// The English hints that a right click on a main button shows, keyed by the button's name
        /// ("\r\n" written out where a line breaks).
        /// </summary>
        private static readonly string[][] ButtonHints =
        {
            new[] { "bNew", "Clears the editor\\r\\nfor a new note." },
            new[] { "bSave", "Saves the note\\r\\nof the editor." },
            new[] { "bKey", "Encrypts the note with a key,\\r\\nor decrypts it." },
            new[] { "btEncrypt", "Encrypts the note with a key,\\r\\nor decrypts it." },
            new[] { "btAdvanced", "Shows the editor alone,\\r\\nor everything again." },
            new[] { "btInfoEvent", "This note has an event:\\r\\nclick to see or change it." },
            new[] { "btSortByName", "Orders the tags by name;\\r\\nagain turns the order round." },
            new[] { "btSortByCount", "Orders the tags by their count\\r\\nof notes." },
            new[] { "btColorSort", "Orders the tags by colour." },
            new[] { "btCollapseAll", "Closes every tag of the tree." },
            new[] { "btShowMode", "Changes how the notes show:\\r\\nshort, standard, full or grid." },
            new[] { "btTimer", "Starts a countdown timer." },
            new[] { "btCreateBirthday", "Makes the note a birthday\\r\\nthat reminds you every year." },
            new[] { "btShowPnCreateEvent", "Makes an event that reminds\\r\\nyou of the note." },
            new[] { "btShowCalendarForm", "Shows the calendar of events\\r\\nand birthdays." },
            new[] { "btSearchOpen", "Searches the notes by words\\r\\nand by tags." }
        };

        /// <summary>
        /// Creates a new data file, protected with the default password, with the whole schema.
        /// </summary>
        public static void CreateSDFfile(string fileName)
        {
            using (SqlCeEngine engine = new SqlCeEngine(string.Format(BigForm.connStrDefault, fileName, DefaultPassword)))
            {
                engine.CreateDatabase();
            }
            SqlCeConnection conn = new SqlCeConnection(string.Format(BigForm.connStrDefault, fileName, DefaultPassword));
            Use(conn, delegate
            {
                foreach (string sql in Schema) Execute(conn, sql);
                Execute(conn, "INSERT INTO DBVersion (Version) VALUES (@p0)", SchemaVersion);
                return 0;
            });
        }

        /// <summary>
        /// Empties a data file and gives it the rows the program reads at start: the settings with
        /// their defaults and the language English with its button hints.
        /// </summary>
        public static void ClearDatabase(SqlCeConnection conn)
        {
            Use(conn, delegate
            {
                foreach (string table in new[] { "Notes", "Tags", "NotesTags", "BinaryFiles", "OtherFiles", "Events", "ShedulerTable", "Birthdays", "Settings", "Languages", "Dictionary" })
                    Execute(conn, "DELETE FROM " + table);
                foreach (object[] row in DefaultSettings)
                    Execute(conn, "INSERT INTO Settings (SettingName, Type, Value) VALUES (@p0, @p1, @p2)", row);
                int english = Insert(conn, "INSERT INTO Languages (Name, Alias) VALUES (@p0, @p1)", "English", "EN");
                foreach (string[] hint in ButtonHints)
                    Dictionary.Insert(hint[0], hint[1], english, conn);
                return 0;
            });
        }

        /// <summary>
        /// Tries the data file with the password. Returns true when the caller may go on: the file
        /// opened (isCanceledOrFailed false), or it can't be opened and the user gave up
        /// (isCanceledOrFailed true). Returns false when the user typed another password to try.
        /// </summary>
        /// <param name="askPassword">Ask for another password when this one does not open the file.</param>
        /// <param name="createIfMissing">A missing file is created with this password.</param>
        public static bool TestStateDatabase(ref bool isCanceledOrFailed, string filePath, ref string password, bool askPassword, bool createIfMissing)
        {
            isCanceledOrFailed = false;
            try
            {
                if (!File.Exists(filePath))
                {
                    if (!createIfMissing)
                    {
                        MessageBox.Show(Dictionary.GetPhraseByKey("File not found!") + "\n" + filePath, Dictionary.GetPhraseByKey("Error"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        isCanceledOrFailed = true;
                        return true;
                    }
                    CreateSDFfile(filePath);
                    ClearDatabase(new SqlCeConnection(string.Format(BigForm.connStrDefault, filePath, DefaultPassword)));
                    if (password != DefaultPassword)
                        ChangePasswordForDataBase(string.Format(BigForm.connStrDefault, filePath, DefaultPassword),
                            string.Format(BigForm.connStrDefault, filePath, password));
                }
                SqlCeConnection conn = new SqlCeConnection(string.Format(BigForm.connStrDefault, filePath, password));
                conn.Open();
                conn.Close();
                return true;
            }
            catch (SqlCeException ex)
            {
                bool wrongPassword = File.Exists(filePath) && ex.Message.Contains("password");
                if (askPassword && wrongPassword)
                {
                    using (UsePasswordForm form = new UsePasswordForm())
                    {
                        form.Text = Path.GetFileName(filePath);
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            password = ((TextBox)form.Controls.Find("tbPass", true)[0]).Text.Trim();
                            if (password.Length == 0) password = DefaultPassword;
                            return false;
                        }
                    }
                }
                else if (!wrongPassword)
                {
                    MessageBox.Show(ex.Message, Dictionary.GetPhraseByKey("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                isCanceledOrFailed = true;
                return true;
            }
        }

        /// <summary>
        /// Changes the password of the open data file; BigForm.Password then holds the new one.
        /// </summary>
        public static void ChangePasswordForDataBase(string newPassword)
        {
            ChangePasswordForDataBase(BigForm.ConnectionString,
                string.Format(BigForm.connStrDefault, BigForm.FileDBPath, newPassword));
            BigForm.Password = newPassword;
        }

        /// <summary>
        /// Gives the file of the first connection string the password of the second.
        /// </summary>
        public static void ChangePasswordForDataBase(string oldConnectionString, string newConnectionString)
        {
            using (SqlCeEngine engine = new SqlCeEngine(oldConnectionString))
            {
                engine.Compact(newConnectionString);
            }
        }

        #region Helpers of the data classes

        /// <summary>
        /// Runs work on the connection, opening it first and closing it after when it was closed.
        /// </summary>
        internal static T Use<T>(SqlCeConnection conn, Func<T> work)
        {
            bool open = conn.State != ConnectionState.Open;
            if (open) conn.Open();
            try
            {
                return work();
            }
            finally
            {
                if (open) conn.Close();
            }
        }

        /// <summary>
        /// A command whose parameters @p0, @p1, ... take the values in order.
        /// </summary>
        internal static SqlCeCommand Command(SqlCeConnection conn, string sql, params object[] values)
        {
            SqlCeCommand cmd = new SqlCeCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.Add(new SqlCeParameter("@p" + i, values[i] ?? DBNull.Value));
            return cmd;
        }

        internal static int Execute(SqlCeConnection conn, string sql, params object[] values)
        {
            return Use(conn, () => Command(conn, sql, values).ExecuteNonQuery());
        }

        internal static object Scalar(SqlCeConnection conn, string sql, params object[] values)
        {
            return Use(conn, () => Command(conn, sql, values).ExecuteScalar());
        }

        /// <summary>
        /// Inserts a row and returns the identity it was given.
        /// </summary>
        internal static int Insert(SqlCeConnection conn, string sql, params object[] values)
        {
            return Use(conn, delegate
            {
                Command(conn, sql, values).ExecuteNonQuery();
                return Convert.ToInt32(Command(conn, "SELECT @@IDENTITY").ExecuteScalar());
            });
        }

        internal static List<T> Query<T>(SqlCeConnection conn, Func<SqlCeDataReader, T> read, string sql, params object[] values)
        {
            return Use(conn, delegate
            {
                List<T> list = new List<T>();
                using (SqlCeDataReader reader = Command(conn, sql, values).ExecuteReader())
                {
                    while (reader.Read()) list.Add(read(reader));
                }
                return list;
            });
        }

        /// <summary>
        /// The ids of a comma-separated list as parameters: "(@p0,@p1)" for the values it adds.
        /// </summary>
        internal static string InList(string idsCsv, List<object> values)
        {
            List<string> names = new List<string>();
            foreach (string id in idsCsv.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                names.Add("@p" + values.Count);
                values.Add(Convert.ToInt32(id.Trim()));
            }
            return names.Count == 0 ? "(NULL)" : "(" + string.Join(",", names) + ")";
        }

        internal static string Text(SqlCeDataReader reader, string column)
        {
            int i = reader.GetOrdinal(column);
            return reader.IsDBNull(i) ? null : reader.GetString(i);
        }

        internal static int Int(SqlCeDataReader reader, string column)
        {
            int i = reader.GetOrdinal(column);
            return reader.IsDBNull(i) ? -1 : reader.GetInt32(i);
        }

        internal static bool Bool(SqlCeDataReader reader, string column)
        {
            int i = reader.GetOrdinal(column);
            return !reader.IsDBNull(i) && reader.GetBoolean(i);
        }

        internal static DateTime Date(SqlCeDataReader reader, string column)
        {
            int i = reader.GetOrdinal(column);
            return reader.IsDBNull(i) ? DateTime.MinValue : reader.GetDateTime(i);
        }

        #endregion
    }
}
