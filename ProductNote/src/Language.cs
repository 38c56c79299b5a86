using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace ProductNote
{
    /// <summary>
    /// A language of the program's texts (Languages); Alias names it, as Settings.CurrentLanguage
    /// does.
    /// </summary>
    public class Language
    {
        private static Dictionary<string, Language> languages;

        public int Id { get; set; }
        public string Name { get; set; }
        public string Alias { get; set; }

        /// <summary>
        /// The languages of the open data file by alias, read once until ReloadLanguages.
        /// </summary>
        public static Dictionary<string, Language> Languages
        {
            get
            {
                if (languages == null) ReloadLanguages();
                return languages;
            }
        }

        public static void ReloadLanguages()
        {
            Dictionary<string, Language> all = new Dictionary<string, Language>();
            foreach (Language l in DataBaseService.Query(BigForm.Connection,
                r => new Language { Id = r.GetInt32(0), Name = r.GetString(1), Alias = r.GetString(2) }, "SELECT Id, Name, Alias FROM Languages ORDER BY Id"))
                all[l.Alias] = l;
            languages = all;
        }

        /// <summary>
        /// Adds a language and returns its id.
        /// </summary>
        public static int Insert(string name, string alias, SqlCeConnection conn)
        {
            return DataBaseService.Insert(conn, "INSERT INTO Languages (Name, Alias) VALUES (@p0, @p1)", name, alias);
        }
    }
}
