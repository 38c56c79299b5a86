using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// A text of a language (the Dictionary table): IdText is its key, an English phrase or the
    /// name of a button whose hint it is. The texts of the current language translate the program.
    /// </summary>
    public class Dictionary
    {
        /// <summary>
        /// The English text each translated control or menu item had, so that it can be
        /// translated again into another language.
        /// </summary>
        private static readonly ConditionalWeakTable<object, string> originalTexts = new ConditionalWeakTable<object, string>();

        public string IdText { get; set; }
        public string Text { get; set; }
        public int IdLanguage { get; set; }

        /// <summary>
        /// The texts of the current language by IdText; BigForm loads it at start.
        /// </summary>
        public static Dictionary<string, Dictionary> CurrentDictionary { get; set; } = new Dictionary<string, Dictionary>();

        /// <summary>
        /// The current language's text for the key, or the key itself where there is none.
        /// </summary>
        public static string GetPhraseByKey(string key)
        {
            Dictionary entry;
            if (key != null && CurrentDictionary != null && CurrentDictionary.TryGetValue(key, out entry) && !string.IsNullOrEmpty(entry.Text))
                return entry.Text;
            return key;
        }

        /// <summary>
        /// Sets the texts of the controls, their children and their menus from the dictionary,
        /// which is keyed by the English texts they were made with.
        /// </summary>
        public static void SetAllTextsOnFormFromCurrentDictionary(Dictionary<string, Dictionary> dictionary, params Control[] controls)
        {
            foreach (Control control in controls)
            {
                if (control == null) continue;
                control.Text = Translate(control, control.Text, dictionary);
                if (control is ToolStrip)
                    SetTexts(((ToolStrip)control).Items, dictionary);
                if (control.ContextMenuStrip != null)
                    SetTexts(control.ContextMenuStrip.Items, dictionary);
                foreach (Control child in control.Controls)
                    SetAllTextsOnFormFromCurrentDictionary(dictionary, child);
            }
        }

        private static void SetTexts(ToolStripItemCollection items, Dictionary<string, Dictionary> dictionary)
        {
            foreach (ToolStripItem item in items)
            {
                item.Text = Translate(item, item.Text, dictionary);
                if (item is ToolStripDropDownItem)
                    SetTexts(((ToolStripDropDownItem)item).DropDownItems, dictionary);
            }
        }

        private static string Translate(object owner, string text, Dictionary<string, Dictionary> dictionary)
        {
            string original;
            if (!originalTexts.TryGetValue(owner, out original))
            {
                original = text;
                originalTexts.Add(owner, original);
            }
            Dictionary entry;
            if (!string.IsNullOrEmpty(original) && dictionary != null && dictionary.TryGetValue(original, out entry) && !string.IsNullOrEmpty(entry.Text))
                return entry.Text;
            return original;
        }

        /// <summary>
        /// All texts of the language with the alias, by IdText.
        /// </summary>
        public static Dictionary<string, Dictionary> GetAllTextsOnForms(string languageAlias, SqlCeConnection conn)
        {
            Dictionary<string, Dictionary> texts = new Dictionary<string, Dictionary>();
            foreach (Dictionary d in DataBaseService.Query(conn, r => new Dictionary { IdText = r.GetString(0), Text = DataBaseService.Text(r, "Text"), IdLanguage = r.GetInt32(2) },
                "SELECT d.IdText, d.Text, d.IdLanguage FROM Dictionary d INNER JOIN Languages l ON l.Id = d.IdLanguage WHERE l.Alias=@p0 ORDER BY d.Id", languageAlias))
                texts[d.IdText] = d;
            return texts;
        }

        public static void Insert(List<Dictionary> entries, SqlCeConnection conn)
        {
            DataBaseService.Use(conn, delegate
            {
                foreach (Dictionary d in entries) Insert(d.IdText, d.Text, d.IdLanguage, conn);
                return 0;
            });
        }

        public static void Insert(string idText, string text, int idLanguage, SqlCeConnection conn)
        {
            DataBaseService.Execute(conn, "INSERT INTO Dictionary (IdText, Text, IdLanguage) VALUES (@p0, @p1, @p2)", idText, text, idLanguage);
        }

        public static void Update(Dictionary oldEntry, Dictionary newEntry, SqlCeConnection conn)
        {
            DataBaseService.Execute(conn, "UPDATE Dictionary SET IdText=@p0, Text=@p1 WHERE IdText=@p2 AND IdLanguage=@p3",
                newEntry.IdText, newEntry.Text, oldEntry.IdText, oldEntry.IdLanguage);
        }
    }
}
