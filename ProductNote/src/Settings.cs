/*
 * Stores application preferences as name/value rows in a SQL Server Compact table named Settings
 * and exposes each one as a typed static property. The first property access loads every row into
 * a static dictionary keyed by SettingName through GetAll, which builds one Settings instance per
 * row from a data reader. Getters convert the cached string to int, bool, Color or plain text, and
 * fall back to a compiled default when the name is absent. Setters change the cached string and
 * write that row back by id through Update, but only when the row already exists and the new value
 * differs. Reload drops the cache, Insert adds rows without touching it, and SetDefault pushes
 * every default through the setters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Drawing;

namespace ProductNote
{
    /// <summary>
    /// Each instance mirrors one row of the Settings table, and the static members hold the shared
    /// cache of those rows. All constructors are private, so rows enter the cache only through
    /// GetAll reading the database.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// These numbers are what the Type column holds. The reader constructor casts the stored
        /// Int32 straight to this enum, so renumbering a member would misread existing rows. An
        /// integer with no member here still casts, giving an unnamed value.
        /// </summary>
        public enum ValueType { String = 1, Integer = 2, Boolean = 3, Byte = 4 }

      #region Cортировка дерева mainForm

        // Параметр сортировки дерева.
        // Пока сделано 2 : "name", "date"
        private const string DefaultTreeSortingParameter = "";

        // сортировка дерева mainForm (asc, desc)
        private const string DefaultTreeSortingAscDesc = "";

        // Cортировка по возрастанию, убыванию, не определенна
        private const string DefaultGridBlogSortingAscDesc = "";

        // Единица открытых записей в GridBlog
        private const string DefaultGridBlogData = "";

        // Свойства дерева разделов
        private const string DefaultCurrentTreeStyle = "";

      #endregion Cортировка дерева mainForm

      #region Сетка записей - блог

        // Варианты отоборажения представления заметок в GridBlog
        private const string DefaultGridBlogViewMode = "Big";

        // Сколько записей отображать на одной странице
        private const int DefaultCountItemsOnPage = 50;

      #endregion Сетка записей - блог

      #region Цвета

        /// <summary>
        /// These HTML color strings are parsed with ColorTranslator.FromHtml whenever a color row
        /// is missing. SetDefault also feeds them through the color setters, so each one must be a
        /// string FromHtml accepts.
        /// </summary>
        public const string DefaultColorFonSplitter = "#D4D0C8";
        public const string DefaultColorFonTitleBox = "#FFFFFF";
        public const string DefaultColorFonTagsBox = "#FFFACD";
        public const string DefaultColorFonNoteBox = "#FFFFFF";
        public const string DefaultColorText = "#000000";
        public const string DefaultColorLinkText = "#FFFFFF";

        /// <summary>
        /// Colors for selection and editing states in the tree and the blog grid, returned by their
        /// getters when no row with the matching name exists.
        /// </summary>
        public const string DefaultColorSelectedTreeNode = "#b1b1b1";
        public const string DefaultColorSelectedTitleGridBlogItem = "#7c9dcc";
        public const string DefaultColorEditableTitleGridBlogItem = "#5f5f5f";
        public const string DefaultColorPanelTitleGridBlogItem = "#3b5894";

      #endregion Цвета

      #region Шрифты

        /// <summary>
        /// Returned by FontFamily when no "FontFamily" row exists, and written by SetDefault.
        /// </summary>
        private const string DefaultFontFamily = "Microsoft Sans Serif";

        // В points (стандарт аналогично Ворду). Не десятичный
        // (points это стандарт типографских милиметров/миллиметр или 1/72-1/80 дюйма(0.353мм(1/72), 0.445мм(1/80)))
        private const int DefaultFontSize = 8;

      #endregion Шрифты

      #region Положения компонентов, размеры формы

        /// <summary>
        /// The main form's fallback geometry in pixels, used only when the matching row is missing
        /// from the table.
        /// </summary>
        private const int DefaultPositionMainForm_Y = 200;
        private const int DefaultPositionMainForm_X = 300;

        private const int DefaultSizeMainForm_Width = 800;
        private const int DefaultSizeMainForm_Height = 537;

        /// <summary>
        /// Fallback heights of the top and bottom containers, used by their getters when the rows
        /// are absent.
        /// </summary>
        private const int DefaultPanelTopContainer_Height = 178;
        private const int DefaultPanelBottomContainer_Height = 239;

        /// <summary>
        /// Bool defaults are stored through value.ToString() as "True" or "False" when SetDefault
        /// writes them, and Convert.ToBoolean reads them back.
        /// </summary>
        private const bool DefaultPanelBottomContainer_Collaps = false;
        private const bool DefaultPanelLeftConteiner_Collaps = false;

        private const int DefaultPanelLeftConteiner_Width = 223;
        private const int DefaultPanelCenter_Width = 561;

        // Свернуто ли верхнее меню
        private const bool DefaultTopMenuCollapse = false;

        // Состояние панели ToolBox блога
        private const bool DefaultrtbToolBoxState = true;

        // Максимизация формы главной
        private const bool DefaultMaximizedMainForm = false;

        // Язык
        private const string DefaultLanguage = "EN";

      #endregion Положения компонентов, размеры формы

        /// <summary>
        /// Backing fields for one row. The id stays 0 when the reader has no id column or the value
        /// is null, and Update then targets WHERE id=0.
        /// </summary>
        private int id;
        private string settingName;
        private ValueType type;
        /// <summary>
        /// The raw text of the Value column. Every typed property converts from this string on each
        /// read, so nothing but text is cached.
        /// </summary>
        private string value_;

 #region Свойства формы

        /// <summary>
        /// Loads every row once, on first use, and keeps them until Reload (when another data file
        /// opens). Rows changed in the table from outside this class, including rows added through
        /// Insert, are not seen until then. If GetAll throws, the field stays null and the next
        /// access tries the load again.
        /// </summary>
        public static void Reload()
        {
            // No query runs here. The next read or write of any setting pays for the reload
            // through the AllSettings getter.
            settings = null;
        }

        /// <summary>
        /// Lazy cache entry point. Every property goes through it first, which is what guarantees
        /// the settings field is non-null by the time a setter indexes it directly.
        /// </summary>
        public static Dictionary<string, Settings> AllSettings
        {
            get
            {
                if (settings != null) return settings;

                // If GetAll throws, the assignment never happens and the exception reaches
                // whichever property triggered the load.
                settings = GetAll();

                return settings;
            }
        }

        // Язык приложения
        public static string CurrentLanguage
        {
            get
            {
                // Keys are matched case-sensitively against SettingName as stored, so a row must
                // carry exactly this spelling to be seen.
                if (AllSettings.ContainsKey("CurrentLanguage"))
                {
                    return AllSettings["CurrentLanguage"].Value;
                }

                // Reached when the table has no "CurrentLanguage" row. The default is returned but
                // not stored, so the next read gives the same fallback.
                return DefaultLanguage;
            }
            set
            {
                // When the row is missing, the setter silently does nothing. Nothing creates the
                // row here, because only Insert adds rows.
                if (AllSettings.ContainsKey("CurrentLanguage"))
                {
                    // Skipping unchanged values avoids a database round trip. Each Update opens
                    // and closes its own connection.
                    if (value == AllSettings["CurrentLanguage"].Value) return;

                    // The cached object changes before the write. If Update fails, the cache still
                    // holds the new value until the next Reload.
                    AllSettings["CurrentLanguage"].Value = value;
                    // The bare field is safe to index here because the AllSettings call above
                    // already filled it.
                    Update(settings["CurrentLanguage"]);
                }
            }
        }

        // Координата Y cформы главной
        public static int PositionMainForm_Y
        {
            get
            {
                if (AllSettings.ContainsKey("PositionMainForm_Y"))
                {
                    // Convert.ToInt32 on a string throws FormatException for non-numeric text and
                    // returns 0 for a null Value, which happens when the row's Value column was
                    // NULL.
                    return Convert.ToInt32(AllSettings["PositionMainForm_Y"].Value);
                }

                // Example: with no "PositionMainForm_Y" row, this returns 200, and the setter will
                // not store anything for that name.
                return DefaultPositionMainForm_Y;
            }
            set
            {
                if (AllSettings.ContainsKey("PositionMainForm_Y"))
                {
                    // Example: the cached "200" converts to 200. Setting 250 differs, so Value
                    // becomes "250" and that row is updated by its id. Setting 200 returns at
                    // once.
                    if (value == Convert.ToInt32(AllSettings["PositionMainForm_Y"].Value)) return;

                    // The int is stored as its decimal text, so the getter's Convert.ToInt32 reads
                    // it back unchanged.
                    AllSettings["PositionMainForm_Y"].Value = value.ToString();
                    Update(settings["PositionMainForm_Y"]);
                }
            }
        }

        // Координата X cформы главной
        public static int PositionMainForm_X
        {
            get
            {
                if (AllSettings.ContainsKey("PositionMainForm_X"))
                {
                    return Convert.ToInt32(AllSettings["PositionMainForm_X"].Value);
                }

                return DefaultPositionMainForm_X;
            }
            set
            {
                if (AllSettings.ContainsKey("PositionMainForm_X"))
                {
                    if (value == Convert.ToInt32(AllSettings["PositionMainForm_X"].Value)) return;

                    AllSettings["PositionMainForm_X"].Value = value.ToString();
                    Update(settings["PositionMainForm_X"]);
                }
            }
        }

        // сохр форма ШИРИНА
        public static int SizeMainForm_Width
        {
            get
            {
                if (AllSettings.ContainsKey("SizeMainForm_Width"))
                {
                    return Convert.ToInt32(AllSettings["SizeMainForm_Width"].Value);
                }

                return DefaultSizeMainForm_Width;
            }
            set
            {
                if (AllSettings.ContainsKey("SizeMainForm_Width"))
                {
                    if (value == Convert.ToInt32(AllSettings["SizeMainForm_Width"].Value)) return;

                    AllSettings["SizeMainForm_Width"].Value = value.ToString();
                    Update(settings["SizeMainForm_Width"]);
                }
            }
        }

        // сохр форма высота
        public static int SizeMainForm_Height
        {
            get
            {
                if (AllSettings.ContainsKey("SizeMainForm_Height"))
                {
                    return Convert.ToInt32(AllSettings["SizeMainForm_Height"].Value);
                }

                return DefaultSizeMainForm_Height;
            }
            set
            {
                if (AllSettings.ContainsKey("SizeMainForm_Height"))
                {
                    if (value == Convert.ToInt32(AllSettings["SizeMainForm_Height"].Value)) return;

                    AllSettings["SizeMainForm_Height"].Value = value.ToString();
                    Update(settings["SizeMainForm_Height"]);
                }
            }
        }

        // Высота PanelTopContainer
        public static int PanelTopContainer_Height
        {
            get
            {
                if (AllSettings.ContainsKey("PanelTopContainer_Height"))
                {
                    return Convert.ToInt32(AllSettings["PanelTopContainer_Height"].Value);
                }

                return DefaultPanelTopContainer_Height;
            }
            set
            {
                if (AllSettings.ContainsKey("PanelTopContainer_Height"))
                {
                    if (value == Convert.ToInt32(AllSettings["PanelTopContainer_Height"].Value)) return;

                    AllSettings["PanelTopContainer_Height"].Value = value.ToString();
                    Update(settings["PanelTopContainer_Height"]);
                }
            }
        }

        // Высота нижнего редактора
        public static int PanelBottomContainer_Height
        {
            get
            {
                if (AllSettings.ContainsKey("PanelBottomContainer_Height"))
                {
                    return Convert.ToInt32(AllSettings["PanelBottomContainer_Height"].Value);
                }

                return DefaultPanelBottomContainer_Height;
            }
            set
            {
                if (AllSettings.ContainsKey("PanelBottomContainer_Height"))
                {
                    if (value == Convert.ToInt32(AllSettings["PanelBottomContainer_Height"].Value)) return;

                    AllSettings["PanelBottomContainer_Height"].Value = value.ToString();
                    Update(settings["PanelBottomContainer_Height"]);
                }
            }
        }

        // состояние PanelBottomContainer (collaps/expant)
        public static bool PanelBottomContainer_Collaps
        {
            get
            {
                if (AllSettings.ContainsKey("PanelBottomContainer_Collaps"))
                {
                    // Convert.ToBoolean accepts "True" or "False" in any letter case and throws
                    // FormatException for other text. A null Value yields false.
                    return Convert.ToBoolean(AllSettings["PanelBottomContainer_Collaps"].Value);
                }

                return DefaultPanelBottomContainer_Collaps;
            }
            set
            {
                if (AllSettings.ContainsKey("PanelBottomContainer_Collaps"))
                {
                    if (value == Convert.ToBoolean(AllSettings["PanelBottomContainer_Collaps"].Value)) return;

                    // Stored as "True" or "False", the same form the getter and SetDefault rely
                    // on.
                    AllSettings["PanelBottomContainer_Collaps"].Value = value.ToString();
                    Update(settings["PanelBottomContainer_Collaps"]);
                }
            }
        }

        // Ширина PanelLeftConteiner
        public static int PanelLeftConteiner_Width
        {
            get
            {
                // The stored key starts with a lowercase p, unlike the property name. A row named
                // with an uppercase P would not be found.
                if (AllSettings.ContainsKey("panelLeftConteiner_Width"))
                {
                    return Convert.ToInt32(AllSettings["panelLeftConteiner_Width"].Value);
                }

                return DefaultPanelLeftConteiner_Width;
            }
            set
            {
                if (AllSettings.ContainsKey("panelLeftConteiner_Width"))
                {
                    if (value == Convert.ToInt32(AllSettings["panelLeftConteiner_Width"].Value)) return;

                    AllSettings["panelLeftConteiner_Width"].Value = value.ToString();
                    Update(settings["panelLeftConteiner_Width"]);
                }
            }
        }

        // panelCenter_Width
        public static int PanelCenter_Width
        {
            get
            {
                // This key is also lowercase-first, matching the row name rather than the property
                // name.
                if (AllSettings.ContainsKey("panelCenter_Width"))
                {
                    return Convert.ToInt32(AllSettings["panelCenter_Width"].Value);
                }

                return DefaultPanelCenter_Width;
            }
            set
            {
                if (AllSettings.ContainsKey("panelCenter_Width"))
                {
                    if (value == Convert.ToInt32(AllSettings["panelCenter_Width"].Value)) return;

                    AllSettings["panelCenter_Width"].Value = value.ToString();
                    Update(settings["panelCenter_Width"]);
                }
            }
        }

        // состояние PanelLeftConteiner (collaps/expant)
        public static bool PanelLeftConteiner_Collaps
        {
            get
            {
                // This key is lowercase-first as well. Any stored name that differs in case falls
                // back to the default.
                if (AllSettings.ContainsKey("panelLeftConteiner_Collaps"))
                {
                    return Convert.ToBoolean(AllSettings["panelLeftConteiner_Collaps"].Value);
                }

                return DefaultPanelLeftConteiner_Collaps;
            }
            set
            {
                if (AllSettings.ContainsKey("panelLeftConteiner_Collaps"))
                {
                    if (value == Convert.ToBoolean(AllSettings["panelLeftConteiner_Collaps"].Value)) return;

                    AllSettings["panelLeftConteiner_Collaps"].Value = value.ToString();
                    Update(settings["panelLeftConteiner_Collaps"]);
                }
            }
        }

 #endregion Свойства формы

 #region Цвета

        // Цвет разделителя прогграмм
        public static Color ColorFonSplitter
        {
            get
            {
                if (AllSettings.ContainsKey("ColorFonSplitter"))
                {
                    // Each read parses the string again. Text that FromHtml cannot parse makes the
                    // getter throw.
                    return GetColorByString(AllSettings["ColorFonSplitter"].Value);
                }

                // The default string is parsed on every read. Nothing is cached as a Color.
                return GetColorByString(DefaultColorFonSplitter);
            }
            set
            {
                if (AllSettings.ContainsKey("ColorFonSplitter"))
                {
                    // Color's == compares more than the ARGB value, including whether the color is
                    // named, so a value that looks equal can still lead to a write.
                    if (value == GetColorByString(AllSettings["ColorFonSplitter"].Value)) return;

                    // Stored through ColorTranslator.ToHtml, so the text written back may differ
                    // in form from the original string while still parsing to the same color.
                    AllSettings["ColorFonSplitter"].Value = GetStringFromColor(value);
                    Update(settings["ColorFonSplitter"]);
                }
            }
        }

        // Цвет фона заголовка заметки.
        public static Color ColorFonTitleBox
        {
            get
            {
                if (AllSettings.ContainsKey("ColorFonTitleBox"))
                {
                    return GetColorByString(AllSettings["ColorFonTitleBox"].Value);
                }

                return GetColorByString(DefaultColorFonTitleBox);
            }
            set
            {
                if (AllSettings.ContainsKey("ColorFonTitleBox"))
                {
                    if (value == GetColorByString(AllSettings["ColorFonTitleBox"].Value)) return;

                    AllSettings["ColorFonTitleBox"].Value = GetStringFromColor(value);
                    Update(settings["ColorFonTitleBox"]);
                }
            }
        }

        // Цвет фона TagBox-а
        public static Color ColorFonTagsBox
        {
            get
            {
                if (AllSettings.ContainsKey("ColorFonTagsBox"))
                {
                    return GetColorByString(AllSettings["ColorFonTagsBox"].Value);
                }

                return GetColorByString(DefaultColorFonTagsBox);
            }
            set
            {
                if (AllSettings.ContainsKey("ColorFonTagsBox"))
                {
                    if (value == GetColorByString(AllSettings["ColorFonTagsBox"].Value)) return;

                    AllSettings["ColorFonTagsBox"].Value = GetStringFromColor(value);
                    Update(settings["ColorFonTagsBox"]);
                }
            }
        }

        // Цвет фона заметки.
        public static Color ColorFonNoteBox
        {
            get
            {
                if (AllSettings.ContainsKey("ColorFonNoteBox"))
                {
                    return GetColorByString(AllSettings["ColorFonNoteBox"].Value);
                }

                return GetColorByString(DefaultColorFonNoteBox);
            }
            set
            {
                if (AllSettings.ContainsKey("ColorFonNoteBox"))
                {
                    if (value == GetColorByString(AllSettings["ColorFonNoteBox"].Value)) return;

                    AllSettings["ColorFonNoteBox"].Value = GetStringFromColor(value);
                    Update(settings["ColorFonNoteBox"]);
                }
            }
        }

        // Цвет текста заметки
        public static Color ColorText
        {
            get
            {
                if (AllSettings.ContainsKey("ColorText"))
                {
                    return GetColorByString(AllSettings["ColorText"].Value);
                }

                return GetColorByString(DefaultColorText);
            }
            set
            {
                if (AllSettings.ContainsKey("ColorText"))
                {
                    if (value == GetColorByString(AllSettings["ColorText"].Value)) return;

                    AllSettings["ColorText"].Value = GetStringFromColor(value);
                    Update(settings["ColorText"]);
                }
            }
        }

        // Цвет ссылки в заметке
        public static Color ColorLinkText
        {
            get
            {
                if (AllSettings.ContainsKey("ColorLinkText"))
                {
                    return GetColorByString(AllSettings["ColorLinkText"].Value);
                }

                return GetColorByString(DefaultColorLinkText);
            }
            set
            {
                if (AllSettings.ContainsKey("ColorLinkText"))
                {
                    if (value == GetColorByString(AllSettings["ColorLinkText"].Value)) return;

                    AllSettings["ColorLinkText"].Value = GetStringFromColor(value);
                    Update(settings["ColorLinkText"]);
                }
            }
        }

        // Цвет выбранного узла дерева разделов
        public static Color ColorSelectedTreeNode
        {
            get
            {
                if (AllSettings.ContainsKey("ColorSelectedTreeNode"))
                {
                    return GetColorByString(AllSettings["ColorSelectedTreeNode"].Value);
                }

                return GetColorByString(DefaultColorSelectedTreeNode);
            }
            set
            {
                if (AllSettings.ContainsKey("ColorSelectedTreeNode"))
                {
                    if (value == GetColorByString(AllSettings["ColorSelectedTreeNode"].Value)) return;

                    AllSettings["ColorSelectedTreeNode"].Value = GetStringFromColor(value);
                    Update(settings["ColorSelectedTreeNode"]);
                }
            }
        }

        // Цвет выбранного Title-а item-а Grid-а GridBlog-а
        public static Color ColorSelectedTitleGridBlogItem
        {
            get
            {
                if (AllSettings.ContainsKey("ColorSelectedTitleGridBlogItem"))
                {
                    return GetColorByString(AllSettings["ColorSelectedTitleGridBlogItem"].Value);
                }

                return GetColorByString(DefaultColorSelectedTitleGridBlogItem);
            }
            set
            {
                if (AllSettings.ContainsKey("ColorSelectedTitleGridBlogItem"))
                {
                    if (value == GetColorByString(AllSettings["ColorSelectedTitleGridBlogItem"].Value)) return;

                    AllSettings["ColorSelectedTitleGridBlogItem"].Value = GetStringFromColor(value);
                    Update(settings["ColorSelectedTitleGridBlogItem"]);
                }
            }
        }

        // Цвет Title-а item-а Grid-а GridBlog-а который в данный момент становится редактируемым
        public static Color ColorEditableTitleGridBlogItem
        {
            get
            {
                if (AllSettings.ContainsKey("ColorEditableTitleGridBlogItem"))
                {
                    return GetColorByString(AllSettings["ColorEditableTitleGridBlogItem"].Value);
                }

                return GetColorByString(DefaultColorEditableTitleGridBlogItem);
            }
            set
            {
                if (AllSettings.ContainsKey("ColorEditableTitleGridBlogItem"))
                {
                    if (value == GetColorByString(AllSettings["ColorEditableTitleGridBlogItem"].Value)) return;

                    AllSettings["ColorEditableTitleGridBlogItem"].Value = GetStringFromColor(value);
                    Update(settings["ColorEditableTitleGridBlogItem"]);
                }
            }
        }

        // Цвет title-а item-а blog-а GridBlog-а если он находится внутри разворачивающейся панельки
        public static Color ColorPanelTitleGridBlogItem
        {
            get
            {
                if (AllSettings.ContainsKey("ColorPanelTitleGridBlogItem"))
                {
                    return GetColorByString(AllSettings["ColorPanelTitleGridBlogItem"].Value);
                }

                return GetColorByString(DefaultColorPanelTitleGridBlogItem);
            }
            set
            {
                if (AllSettings.ContainsKey("ColorPanelTitleGridBlogItem"))
                {
                    if (value == GetColorByString(AllSettings["ColorPanelTitleGridBlogItem"].Value)) return;

                    AllSettings["ColorPanelTitleGridBlogItem"].Value = GetStringFromColor(value);
                    Update(settings["ColorPanelTitleGridBlogItem"]);
                }
            }
        }

 #endregion Цвета



 #region Шрифты

        /// <summary>
        /// Font size in whole points, kept as decimal text like the other int settings.
        /// </summary>
        public static int FontSize
        {
            get
            {
                if (AllSettings.ContainsKey("FontSize"))
                {
                    return Convert.ToInt32(AllSettings["FontSize"].Value);
                }

                return DefaultFontSize;
            }
            set
            {
                if (AllSettings.ContainsKey("FontSize"))
                {
                    if (value == Convert.ToInt32(AllSettings["FontSize"].Value)) return;

                    AllSettings["FontSize"].Value = value.ToString();
                    Update(settings["FontSize"]);
                }
            }
        }

        /// <summary>
        /// The family name is passed through as text. No check is made that such a font exists.
        /// </summary>
        public static string FontFamily
        {
            get
            {
                if (AllSettings.ContainsKey("FontFamily"))
                {
                    return AllSettings["FontFamily"].Value;
                }

                return DefaultFontFamily;
            }
            set
            {
                if (AllSettings.ContainsKey("FontFamily"))
                {
                    if (value == AllSettings["FontFamily"].Value) return;

                    AllSettings["FontFamily"].Value = value;
                    Update(settings["FontFamily"]);
                }
            }
        }

 #endregion Шрифты

        // Свернуто ли верхнее меню
        public static bool TopMenuCollapse
        {
            get
            {
                if (AllSettings.ContainsKey("TopMenuCollapse"))
                {
                    return Convert.ToBoolean(AllSettings["TopMenuCollapse"].Value);
                }

                return DefaultTopMenuCollapse;
            }
            set
            {
                if (AllSettings.ContainsKey("TopMenuCollapse"))
                {
                    if (value == Convert.ToBoolean(AllSettings["TopMenuCollapse"].Value)) return;

                    AllSettings["TopMenuCollapse"].Value = value.ToString();
                    Update(settings["TopMenuCollapse"]);
                }
            }
        }

        // Варианты отоборажения представления заметок в GridBlog
        public static string GridBlogViewMode
        {
            get
            {
                // Text settings return the stored string as is, including null when the Value
                // column was NULL.
                if (AllSettings.ContainsKey("GridBlogViewMode"))
                {
                    return AllSettings["GridBlogViewMode"].Value;
                }

                return DefaultGridBlogViewMode;
            }
            set
            {
                if (AllSettings.ContainsKey("GridBlogViewMode"))
                {
                    // The string == compares by value, so writing the same text again does not
                    // touch the database.
                    if (value == AllSettings["GridBlogViewMode"].Value) return;

                    AllSettings["GridBlogViewMode"].Value = value;
                    Update(settings["GridBlogViewMode"]);
                }
            }
        }

        // Состояние панелли ToolBox блога
        public static bool rtbToolBoxState
        {
            get
            {
                // The name is case-sensitive and begins with lowercase letters, matching the
                // property name exactly.
                if (AllSettings.ContainsKey("rtbToolBoxState"))
                {
                    return Convert.ToBoolean(AllSettings["rtbToolBoxState"].Value);
                }

                return DefaultrtbToolBoxState;
            }
            set
            {
                if (AllSettings.ContainsKey("rtbToolBoxState"))
                {
                    if (value == Convert.ToBoolean(AllSettings["rtbToolBoxState"].Value)) return;

                    AllSettings["rtbToolBoxState"].Value = value.ToString();
                    Update(settings["rtbToolBoxState"]);
                }
            }
        }

        // Максимизация формы главной
        public static bool MaximizedMainForm
        {
            get
            {
                if (AllSettings.ContainsKey("MaximizedMainForm"))
                {
                    return Convert.ToBoolean(AllSettings["MaximizedMainForm"].Value);
                }

                return DefaultMaximizedMainForm;
            }
            set
            {
                if (AllSettings.ContainsKey("MaximizedMainForm"))
                {
                    if (value == Convert.ToBoolean(AllSettings["MaximizedMainForm"].Value)) return;

                    AllSettings["MaximizedMainForm"].Value = value.ToString();
                    Update(settings["MaximizedMainForm"]);
                }
            }
        }

 #region Cортировка дерева mainForm

        // Параметр сортировки дерева.
        public static string TreeSortingParameter
        {
            get
            {
                if (AllSettings.ContainsKey("TreeSortingParameter"))
                {
                    // Sorting and grid-state settings below are plain strings with no validation.
                    // Whatever text is stored is returned unchanged.
                    return AllSettings["TreeSortingParameter"].Value;
                }

                return DefaultTreeSortingParameter;
            }
            set
            {
                if (AllSettings.ContainsKey("TreeSortingParameter"))
                {
                    if (value == AllSettings["TreeSortingParameter"].Value) return;

                    AllSettings["TreeSortingParameter"].Value = value;
                    Update(settings["TreeSortingParameter"]);
                }
            }
        }

        // Сортировка дерева.
        public static string TreeSortingAscDesc
        {
            get
            {
                if (AllSettings.ContainsKey("TreeSortingAscDesc"))
                {
                    return AllSettings["TreeSortingAscDesc"].Value;
                }

                return DefaultTreeSortingAscDesc;
            }
            set
            {
                if (AllSettings.ContainsKey("TreeSortingAscDesc"))
                {
                    if (value == AllSettings["TreeSortingAscDesc"].Value) return;

                    AllSettings["TreeSortingAscDesc"].Value = value;
                    Update(settings["TreeSortingAscDesc"]);
                }
            }
        }

        // Cортировка по возрастанию, убыванию, не определенна
        public static string GridBlogSortingAscDesc
        {
            get
            {
                if (AllSettings.ContainsKey("GridBlogSortingAscDesc"))
                {
                    return AllSettings["GridBlogSortingAscDesc"].Value;
                }

                return DefaultGridBlogSortingAscDesc;
            }
            set
            {
                if (AllSettings.ContainsKey("GridBlogSortingAscDesc"))
                {
                    if (value == AllSettings["GridBlogSortingAscDesc"].Value) return;

                    AllSettings["GridBlogSortingAscDesc"].Value = value;
                    Update(settings["GridBlogSortingAscDesc"]);
                }
            }
        }

        // Единица открытых записей в GridBlog
        public static string GridBlogData
        {
            get
            {
                if (AllSettings.ContainsKey("GridBlogData"))
                {
                    return AllSettings["GridBlogData"].Value;
                }

                return DefaultGridBlogData;
            }
            set
            {
                if (AllSettings.ContainsKey("GridBlogData"))
                {
                    if (value == AllSettings["GridBlogData"].Value) return;

                    AllSettings["GridBlogData"].Value = value;
                    Update(settings["GridBlogData"]);
                }
            }
        }

        // Свойства дерева разделов
        public static string CurrentTreeStyle
        {
            get
            {
                if (AllSettings.ContainsKey("CurrentTreeStyle"))
                {
                    return AllSettings["CurrentTreeStyle"].Value;
                }

                return DefaultCurrentTreeStyle;
            }
            set
            {
                if (AllSettings.ContainsKey("CurrentTreeStyle"))
                {
                    if (value == AllSettings["CurrentTreeStyle"].Value) return;

                    AllSettings["CurrentTreeStyle"].Value = value;
                    Update(settings["CurrentTreeStyle"]);
                }
            }
        }

 #endregion Cортировка дерева mainForm

 #region Сетка записей - блог

        // Сколько записей отображать на одной странице
        public static int CountItemsOnPage
        {
            get
            {
                // Falls back to 50 items when the row is absent. Stored text that is not an
                // integer makes this throw.
                if (AllSettings.ContainsKey("CountItemsOnPage"))
                {
                    return Convert.ToInt32(AllSettings["CountItemsOnPage"].Value);
                }

                return DefaultCountItemsOnPage;
            }
            set
            {
                if (AllSettings.ContainsKey("CountItemsOnPage"))
                {
                    if (value == Convert.ToInt32(AllSettings["CountItemsOnPage"].Value)) return;

                    AllSettings["CountItemsOnPage"].Value = value.ToString();
                    Update(settings["CountItemsOnPage"]);
                }
            }
        }

 #endregion Сетка записей - блог

        /// <summary>
        /// Unused inside this class. Instances come only from the reader constructor.
        /// </summary>
        private Settings()
        {
            // empty constructor
        }

        /// <summary>
        /// Builds a row object directly from values. Within this class, rows are created only by
        /// the reader constructor.
        /// </summary>
        private Settings(int id, string settingName, ValueType type, string value_)
        {
            this.id = id;
            this.settingName = settingName;
            this.type = type;
            this.value_ = value_;
        }

        /// <summary>
        /// Fills only the columns the reader actually has and that are not NULL. Missing or NULL
        /// ones keep the field defaults: 0 for id, null for the strings, and 0 for Type.
        /// </summary>
        private Settings(SqlCeDataReader reader)
        {
            if (reader != null & !reader.IsClosed)
            {
                // HasColumn costs a GetOrdinal call that may throw. The ordinal is looked up again
                // below, so each present column is resolved twice.
                if (HasColumn(reader, "id"))
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("id")))
                    {
                        id = reader.GetInt32(reader.GetOrdinal("id"));
                    }
                }

                if (HasColumn(reader, "SettingName"))
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("SettingName")))
                    {
                        // Goes through the private setter. A NULL SettingName leaves the field
                        // null, and that later makes GetAll's dictionary Add throw.
                        SettingName = reader.GetString(reader.GetOrdinal("SettingName"));
                    }
                }

                if (HasColumn(reader, "Type"))
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("Type")))
                    {
                        // The stored Int32 is cast without a range check. Values outside 1 to 4
                        // become unnamed enum values.
                        Type = (ValueType)reader.GetInt32(reader.GetOrdinal("Type"));
                    }
                }

                if (HasColumn(reader, "Value"))
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("Value")))
                    {
                        // Values are read as strings whatever the Type column says. Conversion
                        // happens later in each typed property.
                        Value = reader.GetString(reader.GetOrdinal("Value"));
                    }
                }
            }
        }

        /// <summary>
        /// Probes for a column by asking for its ordinal. GetOrdinal throws when the name is
        /// absent, and any exception is treated as "no such column".
        /// </summary>
        private static bool HasColumn(SqlCeDataReader reader, string strColumnName)
        {
            bool b = true;

            try
            {
                reader.GetOrdinal(strColumnName);
            }
            catch
            {
                b = false;
            }

            return b;
        }

  #region Свойства

        /// <summary>
        /// Read-only outside the class. Update uses it as the WHERE key for the row.
        /// </summary>
        public int Id
        {
            get { return id; }
            private set { id = value; }
        }

        public string SettingName
        {
            get { return settingName; }
            private set { settingName = value; }
        }

        /// <summary>
        /// Publicly settable, and Update writes this back as the Type column. The typed properties
        /// in this class never change it.
        /// </summary>
        public ValueType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Public setter, so a caller can change a cached row's text without the database being
        /// written. Only the static properties follow a change with Update.
        /// </summary>
        public string Value
        {
            get { return value_; }
            set { value_ = value; }
        }

  #endregion Свойства

        // Sql-запрос в БД
        public static void Insert(string SettingName, ValueType Type, string Value, SqlCeConnection scon)
        {
            // The id column is not supplied, so the database must generate it for the new row to
            // be addressable by Update.
            string sql = "INSERT INTO Settings(SettingName,Type,Value) VALUES (@p1,@p2,@p3)";
            SqlCeCommand cmd = new SqlCeCommand(sql);

            cmd.Parameters.Add(new SqlCeParameter("@p1", SettingName));
            cmd.Parameters.Add(new SqlCeParameter("@p2", Type));
            cmd.Parameters.Add(new SqlCeParameter("@p3", Value));
            // Uses the caller's connection rather than BigForm.ConnectionString. The connection
            // must be closed on entry, because Open on an already open connection throws.
            cmd.Connection = scon;
            // Open runs before the try, so an open failure leaves nothing to close.
            cmd.Connection.Open();

            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                // The caller's connection is always closed on the way out, even when the insert
                // throws.
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// Reads the whole table into a new dictionary keyed by SettingName, opening its own
        /// connection from BigForm.ConnectionString.
        /// </summary>
        private static Dictionary<string, Settings> GetAll()
        {
            Dictionary<string, Settings> lst = new Dictionary<string, Settings>();
            SqlCeConnection scon = new SqlCeConnection(BigForm.ConnectionString);

            try
            {
                scon.Open();
                SqlCeCommand cmd = scon.CreateCommand();
                // SELECT * lets the reader constructor pick up whatever columns exist, through
                // HasColumn.
                cmd.CommandText = "SELECT * FROM Settings";

                SqlCeDataReader reader = cmd.ExecuteReader();

                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        // Rows arrive in whatever order the database returns. The dictionary does
                        // not depend on order.
                        while (reader.Read())
                        {
                            Settings r = new Settings(reader);
                            // Add throws on a duplicate or null SettingName. The exception escapes
                            // after finally closes the connection, and AllSettings is left
                            // unfilled.
                            lst.Add(r.SettingName, r);
                        }
                    }
                }

                // An empty table gives an empty dictionary, so every getter returns its default
                // and every setter does nothing.
                return lst;
            }
            finally
            {
                // Runs on success and on failure, so the connection is never left open.
                scon.Close();
            }
        }

        /// <summary>
        /// Writes one cached row back to the database, matched by Id. It is called only by the
        /// property setters after they change Value.
        /// </summary>
        private static void Update(Settings newSetting)
        {
            // Matching by id means a row loaded without an id column, or with a NULL id, updates
            // whatever row has id 0, if any.
            string sql = "Update Settings SET Type=@p1,Value=@p2 WHERE id=@id";
            SqlCeConnection scon = new SqlCeConnection(BigForm.ConnectionString);
            SqlCeCommand cmd = new SqlCeCommand(sql);

            // Type is written back unchanged, because the setters only ever alter Value.
            cmd.Parameters.Add(new SqlCeParameter("@p1", newSetting.Type));
            cmd.Parameters.Add(new SqlCeParameter("@p2", newSetting.Value));
            cmd.Parameters.Add(new SqlCeParameter("@id", newSetting.Id));

            cmd.Connection = scon;

            try
            {
                // Open sits inside the try, so a failure to connect is caught the same way as a
                // failure to execute.
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
            finally
            {
                // Closing runs even after a caught exception. Each Update uses a fresh connection.
                cmd.Connection.Close();
            }
        }

        /// <summary>
        /// The shared row cache. It is null until the first AllSettings read and set back to null
        /// by Reload. Setters index it directly only after AllSettings has filled it.
        /// </summary>
        private static Dictionary<string, Settings> settings = null;

        // сброс значения настроек по умолчанию
        public static void SetDefault()
        {
            // язык
            CurrentLanguage = DefaultLanguage;

            // положения компонентов, размеры формы
            PositionMainForm_Y = DefaultPositionMainForm_Y;
            // Every default goes through its property setter, so only rows that exist and differ
            // from the default are written, each with its own connection. Missing rows stay
            // missing.
            PositionMainForm_X = DefaultPositionMainForm_X;
            SizeMainForm_Width = DefaultSizeMainForm_Width;
            SizeMainForm_Height = DefaultSizeMainForm_Height;

            PanelTopContainer_Height = DefaultPanelTopContainer_Height;
            PanelBottomContainer_Height = DefaultPanelBottomContainer_Height;
            PanelBottomContainer_Collaps = DefaultPanelBottomContainer_Collaps;
            PanelLeftConteiner_Width = DefaultPanelLeftConteiner_Width;
            PanelCenter_Width = DefaultPanelCenter_Width;
            PanelLeftConteiner_Collaps = DefaultPanelLeftConteiner_Collaps;

            // цвета
            ColorFonSplitter = GetColorByString(DefaultColorFonSplitter);
            // Colors are parsed from their default strings first, then written back through
            // ToHtml, so the stored text may take a different form from the constant.
            ColorFonTitleBox = GetColorByString(DefaultColorFonTitleBox);
            ColorFonTagsBox = GetColorByString(DefaultColorFonTagsBox);
            ColorFonNoteBox = GetColorByString(DefaultColorFonNoteBox);
            ColorText = GetColorByString(DefaultColorText);
            ColorLinkText = GetColorByString(DefaultColorLinkText);
            ColorSelectedTreeNode = GetColorByString(DefaultColorSelectedTreeNode);
            ColorSelectedTitleGridBlogItem = GetColorByString(DefaultColorSelectedTitleGridBlogItem);
            ColorEditableTitleGridBlogItem = GetColorByString(DefaultColorEditableTitleGridBlogItem);
            ColorPanelTitleGridBlogItem = GetColorByString(DefaultColorPanelTitleGridBlogItem);

            // Варианты отоборажения представления заметок в GridBlog
            GridBlogViewMode = DefaultGridBlogViewMode;

            // шрифты
            FontFamily = DefaultFontFamily;
            // FontFamily and FontSize reset through the same setters as the other settings, so
            // each writes only if its row exists and differs.
            FontSize = DefaultFontSize;

            // Bools reset to their defaults are written as "True" or "False" when they differ.
            TopMenuCollapse = DefaultTopMenuCollapse;
            rtbToolBoxState = DefaultrtbToolBoxState;
            MaximizedMainForm = DefaultMaximizedMainForm;

            // Cортировка дерева mainForm
            TreeSortingParameter = DefaultTreeSortingParameter;
            // The sorting and grid-state strings reset to their compiled defaults through the same
            // compare-then-update path.
            TreeSortingAscDesc = DefaultTreeSortingAscDesc;

            // Cортировка по возрастанию, убыванию, не определенна
            GridBlogSortingAscDesc = DefaultGridBlogSortingAscDesc;

            // Единица открытых записей в GridBlog
            GridBlogData = DefaultGridBlogData;

            // Свойства дерева разделов
            CurrentTreeStyle = DefaultCurrentTreeStyle;

            // Сколько записей отображать на одной странице
            CountItemsOnPage = DefaultCountItemsOnPage;
        }

        // Получает Color из string
        private static Color GetColorByString(string colorString)
        {
            // Example: "#FFFACD" parses to red 255, green 250, blue 205. Text FromHtml cannot
            // parse throws instead of returning a fallback.
            return ColorTranslator.FromHtml(colorString);
        }

        private static string GetStringFromColor(Color color)
        {
            // Produces the text form stored by the color setters, which GetColorByString must be
            // able to parse back.
            return ColorTranslator.ToHtml(color);
        }
    }
}
