using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// The notes of the main window and of SelectedNotes as tiles (GridBlogItemNew, keyed by note
    /// id in gridBlogItems) in a panel, a page of the pager at a time, or as the rows of gridNotes
    /// in the mode Grid. A tile's text is read when it comes into view (ShowActivePart).
    /// </summary>
    public class GridBlogNew
    {
        public enum ShowMode { Small, Medium, Big, Grid }

        public Dictionary<int, GridBlogItemNew> gridBlogItems = new Dictionary<int, GridBlogItemNew>();
        public GridBlogPager gridBlogPager;
        public GridNotes gridNotes;

        /// <summary>
        /// The notes of the page drawn last, as tiles or as the rows of the grid.
        /// </summary>
        public List<int> ShownPage = new List<int>();

        private const int SpaceBetweenItems = 2;
        private readonly Panel gridPanel;
        private readonly ToolTip toolTip;
        private readonly EventHandler<EventArgs> showFileInfo, deleteClick, encryptClick, noteClick, openInGridBlog, selectClick, showEventClick;
        private readonly BigForm bigForm;

        /// <summary>
        /// What the last fill showed, so that a page or an expanded tile can be drawn again.
        /// </summary>
        private List<int> shownIds = new List<int>();
        private List<int> selected = new List<int>();
        private ShowMode shownMode;
        private SqlCeConnection shownConnection;
        private readonly List<int> expandedNotes = new List<int>();
        private bool stopDrawing;

        public GridBlogNew(Panel gridPanel, ToolTip toolTip, EventHandler<EventArgs> showFileInfo, GridBlogPager pager,
            EventHandler<EventArgs> deleteClick, EventHandler<EventArgs> encryptClick, EventHandler<EventArgs> noteClick,
            EventHandler<EventArgs> openInGridBlog, EventHandler<EventArgs> selectClick, EventHandler<EventArgs> showEventClick, BigForm bigForm)
        {
            this.gridPanel = gridPanel;
            this.toolTip = toolTip;
            this.showFileInfo = showFileInfo;
            this.deleteClick = deleteClick;
            this.encryptClick = encryptClick;
            this.noteClick = noteClick;
            this.openInGridBlog = openInGridBlog;
            this.selectClick = selectClick;
            this.showEventClick = showEventClick;
            this.bigForm = bigForm;
            gridBlogPager = pager;
            // A grid built again on the same panel (another data file) takes the place of the one
            // before it: what that one put into the panel goes.
            foreach (Control old in gridPanel.Controls.Cast<Control>().ToArray()) old.Dispose();
            if (pager != null)
                pager.PageChanged = delegate { Draw(); };
        }

        /// <summary>
        /// Puts the grid of the mode Grid into the panel.
        /// </summary>
        public void AddGrid()
        {
            if (gridNotes == null) gridNotes = new GridNotes(noteClick);
            if (!gridPanel.Controls.Contains(gridNotes.View))
            {
                ClearTiles();
                gridPanel.Controls.Add(gridNotes.View);
            }
        }

        public void StopDrowActivePart()
        {
            stopDrawing = true;
        }

        /// <summary>
        /// Reads and shows the text of the tiles that are in view and have none yet.
        /// </summary>
        public void ShowActivePart(Form owner, SqlCeConnection conn)
        {
            stopDrawing = false;
            foreach (GridBlogItemNew item in gridBlogItems.Values)
            {
                if (stopDrawing || owner.IsDisposed) return;
                Panel panel = item.pBlogItemPanel_;
                if (item.ThisItemIsFiled || item.Encrypted || item.ShowMode == ShowMode.Small || panel == null
                    || panel.Bottom < 0 || panel.Top > gridPanel.ClientSize.Height) continue;
                item.FillNoteText(conn);
                ShowText(item.rrtbNote_, item.NoteText_);
            }
        }

        private static void ShowText(RichTextBox box, string text)
        {
            try
            {
                box.Rtf = text;
            }
            catch (ArgumentException)
            {
                box.Text = text;
            }
        }

        public void FillGridAll(Note.Sort sort, Note.SortName sortName, ShowMode mode, List<int> selectedNotes, bool resetPage, bool markSelected, bool onlySelected, SqlCeConnection conn)
        {
            List<int> ids = Note.GetIdsSorted(sort, null, conn);
            if (onlySelected) ids = ids.FindAll(selectedNotes.Contains);
            Fill(ids, mode, markSelected ? selectedNotes : new List<int>(), resetPage, conn);
        }

        public void FillGridSelectedNotesAll(Note.Sort sort, Note.SortName sortName, ShowMode mode, List<int> selectedNotes, bool resetPage, SqlCeConnection conn)
        {
            Fill(Note.GetIdsSorted(sort, null, conn).FindAll(selectedNotes.Contains), mode, selectedNotes, resetPage, conn);
        }

        public void FillGridSelectedNotesForTags(string tagId, Note.Sort sort, Note.SortName sortName, ShowMode mode, List<int> selectedNotes, bool resetPage, bool markSelected, SqlCeConnection conn)
        {
            List<int> ids = Note.GetIdsSorted(sort, tagId, conn).FindAll(selectedNotes.Contains);
            Fill(ids, mode, markSelected ? selectedNotes : new List<int>(), resetPage, conn);
        }

        /// <summary>
        /// The notes of the tag (or tags, their ids separated by commas); with onlySelected true,
        /// only those of them that are selected.
        /// </summary>
        public void FillGrigForTags(string tagId, Note.Sort sort, Note.SortName sortName, ShowMode mode, List<int> selectedNotes, bool resetPage, bool markSelected, bool? onlySelected, SqlCeConnection conn)
        {
            List<int> ids = Note.GetIdsSorted(sort, tagId, conn);
            if (onlySelected == true) ids = ids.FindAll(selectedNotes.Contains);
            Fill(ids, mode, markSelected ? selectedNotes : new List<int>(), resetPage, conn);
        }

        /// <summary>
        /// Shows the whole note in its tile, or its tile as the mode shows it again.
        /// </summary>
        public void OpenFulNoteInGridBlog(int noteId, ShowMode mode, Form owner, bool expand, SqlCeConnection conn)
        {
            if (!expandedNotes.Remove(noteId)) expandedNotes.Add(noteId);
            int scroll = -gridPanel.AutoScrollPosition.Y;
            Draw();
            gridPanel.AutoScrollPosition = new Point(0, scroll);
            ShowActivePart(owner, conn);
        }

        public void SetEventMarkFromGridBlogItem(bool hasEvent, int noteId)
        {
            GridBlogItemNew item;
            if (!gridBlogItems.TryGetValue(noteId, out item) || item.Encrypted) return;
            char type = 'e';
            if (hasEvent)
            {
                Event ev = Event.GetByIdNote(noteId, shownConnection ?? BigForm.Connection);
                if (ev != null) type = ev.EventType;
            }
            item.SetEventButton(hasEvent, type);
        }

        private void Fill(List<int> ids, ShowMode mode, List<int> selectedNotes, bool resetPage, SqlCeConnection conn)
        {
            shownIds = ids;
            selected = selectedNotes;
            shownMode = mode;
            shownConnection = conn;
            if (gridBlogPager != null && resetPage) gridBlogPager.CurrentPage = 0;
            Draw();
        }

        /// <summary>
        /// Draws the current page of what the last fill showed.
        /// </summary>
        private void Draw()
        {
            if (shownConnection == null) return;
            List<int> page = ShownPage = gridBlogPager == null ? shownIds : gridBlogPager.Page(shownIds);
            Dictionary<int, char> events = EventTypes(page, shownConnection);
            List<Note> notes = Note.GetNotesByIds(string.Join(",", page), shownConnection);
            notes.Sort((a, b) => page.IndexOf(a.Id).CompareTo(page.IndexOf(b.Id)));

            gridPanel.SuspendLayout();
            ClearTiles();
            if (shownMode == ShowMode.Grid)
            {
                AddGrid();
                gridNotes.Fill(notes, events, selected);
            }
            else
            {
                if (gridNotes != null) gridPanel.Controls.Remove(gridNotes.View);
                int top = SpaceBetweenItems;
                foreach (Note note in notes)
                {
                    char eventType;
                    events.TryGetValue(note.Id, out eventType);
                    ShowMode mode = expandedNotes.Contains(note.Id) ? ShowMode.Big : shownMode;
                    GridBlogItemNew item = new GridBlogItemNew(SpaceBetweenItems, top, mode, gridPanel.ClientSize.Width, note.Id, note.Title, null,
                        eventType, note.Files.Count > 0, note.CreateDate, toolTip, showFileInfo, deleteClick, noteClick, openInGridBlog,
                        selectClick, showEventClick, encryptClick, note.Encrypted, false);
                    item.OpenInGridBlogFlag = mode == ShowMode.Big && shownMode != ShowMode.Big;
                    Panel panel = item.GetBlogItem(selected.Contains(note.Id));
                    gridPanel.Controls.Add(panel);
                    gridBlogItems[note.Id] = item;
                    top += panel.Height + SpaceBetweenItems;
                }
            }
            gridPanel.ResumeLayout();
            if (bigForm != null) bigForm.ShowActiveGBIN();
        }

        private void ClearTiles()
        {
            foreach (GridBlogItemNew item in gridBlogItems.Values)
            {
                gridPanel.Controls.Remove(item.pBlogItemPanel_);
                item.pBlogItemPanel_.Dispose();
            }
            gridBlogItems.Clear();
            gridPanel.AutoScrollPosition = new Point(0, 0);
        }

        /// <summary>
        /// The type of the event ('e' or 'b') of each listed note that has one.
        /// </summary>
        private static Dictionary<int, char> EventTypes(List<int> noteIds, SqlCeConnection conn)
        {
            Dictionary<int, char> types = new Dictionary<int, char>();
            List<object> values = new List<object>();
            string sql = "SELECT IdNote, EventType FROM Events WHERE IdNote IN " + DataBaseService.InList(string.Join(",", noteIds), values);
            foreach (KeyValuePair<int, string> row in DataBaseService.Query(conn, r => new KeyValuePair<int, string>(r.GetInt32(0), r.GetString(1)), sql, values.ToArray()))
                types[row.Key] = string.IsNullOrEmpty(row.Value) ? 'e' : row.Value[0];
            return types;
        }
    }

    /// <summary>
    /// The notes as the rows of a grid, the view mode Grid of GridBlogNew; a click on a row opens
    /// its note.
    /// </summary>
    public class GridNotes
    {
        public readonly DataGridView View;

        public GridNotes(EventHandler<EventArgs> noteClick)
        {
            View = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Settings.ColorFonNoteBox
            };
            View.Columns.Add(new DataGridViewImageColumn { Name = "Event", HeaderText = "", FillWeight = 8 });
            View.Columns.Add("Title", Dictionary.GetPhraseByKey("Title"));
            View.Columns.Add("Date", Dictionary.GetPhraseByKey("Date create"));
            View.Columns["Date"].FillWeight = 30;
            View.CellClick += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex >= 0 && noteClick != null) noteClick(View.Rows[e.RowIndex].Tag, e);
            };
        }

        public void Fill(List<Note> notes, Dictionary<int, char> events, List<int> selected)
        {
            View.Rows.Clear();
            foreach (Note note in notes)
            {
                int row = View.Rows.Add(new Bitmap(1, 1), note.Title.Trim() != "" ? note.Title : Dictionary.GetPhraseByKey("< No Title >"),
                    note.CreateDate.ToShortDateString() + " " + note.CreateDate.ToShortTimeString());
                View.Rows[row].Tag = note.Id;
                char type;
                if (events.TryGetValue(note.Id, out type)) SetMark(View.Rows[row], type);
                if (selected.Contains(note.Id)) View.Rows[row].DefaultCellStyle.BackColor = Settings.ColorSelectedTitleGridBlogItem;
            }
        }

        /// <summary>
        /// A selected note's row in the colour of a selected tile's title.
        /// </summary>
        public void MarkSelected(int noteId, bool selected)
        {
            foreach (DataGridViewRow row in View.Rows)
                if (noteId.Equals(row.Tag)) row.DefaultCellStyle.BackColor = selected ? Settings.ColorSelectedTitleGridBlogItem : Color.Empty;
            View.Invalidate();
        }

        public void SetEventMarkFromGridItem(bool hasEvent, int noteId)
        {
            foreach (DataGridViewRow row in View.Rows)
            {
                if (!noteId.Equals(row.Tag)) continue;
                if (hasEvent)
                {
                    Event ev = Event.GetByIdNote(noteId, BigForm.Connection);
                    SetMark(row, ev != null ? ev.EventType : 'e');
                }
                else
                    row.Cells["Event"].Value = new Bitmap(1, 1);
            }
        }

        private static void SetMark(DataGridViewRow row, char type)
        {
            row.Cells["Event"].Value = type == 'b' ? Properties.Resources.party_small : Properties.Resources.flag_small;
            row.Cells["Event"].ToolTipText = Dictionary.GetPhraseByKey(type == 'b' ? "Birthday" : "Event");
        }
    }

    /// <summary>
    /// The pages of the notes grid, CountItemsOnPage notes a page, with the buttons to move between
    /// them in a strip under the grid (shown when there is more than one page).
    /// </summary>
    public class GridBlogPager
    {
        public int CurrentPage;

        /// <summary>
        /// What draws the page again when the user moves to another.
        /// </summary>
        public Action PageChanged;

        private readonly Panel strip = new Panel { Dock = DockStyle.Bottom, Height = 24, Visible = false };
        private readonly Label lbPage = new Label { AutoSize = false, Width = 120, TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Left };
        private int countItemsOnPage = 50;
        private int pageCount = 1;

        public GridBlogPager(Panel grid)
        {
            strip.Controls.Add(Button(">>", delegate { return pageCount - 1; }));
            strip.Controls.Add(Button(">", delegate { return CurrentPage + 1; }));
            strip.Controls.Add(lbPage);
            strip.Controls.Add(Button("<", delegate { return CurrentPage - 1; }));
            strip.Controls.Add(Button("<<", delegate { return 0; }));
            grid.Parent.Controls.Add(strip);
            grid.BringToFront();
        }

        public int CountItemsOnPage
        {
            get { return countItemsOnPage; }
            set
            {
                if (countItemsOnPage == Math.Max(1, value)) return;
                countItemsOnPage = Math.Max(1, value);
                CurrentPage = 0;
                if (PageChanged != null) PageChanged();
            }
        }

        /// <summary>
        /// The notes of the current page among all, kept within the pages there are.
        /// </summary>
        public List<int> Page(List<int> all)
        {
            pageCount = Math.Max(1, (all.Count + countItemsOnPage - 1) / countItemsOnPage);
            CurrentPage = Math.Max(0, Math.Min(CurrentPage, pageCount - 1));
            lbPage.Text = (CurrentPage + 1) + " / " + pageCount;
            strip.Visible = pageCount > 1;
            return all.GetRange(CurrentPage * countItemsOnPage, Math.Min(countItemsOnPage, all.Count - CurrentPage * countItemsOnPage));
        }

        private Button Button(string text, Func<int> target)
        {
            Button button = new Button { Text = text, Width = 32, Dock = DockStyle.Left, FlatStyle = FlatStyle.Flat };
            button.Click += delegate
            {
                int page = Math.Max(0, Math.Min(target(), pageCount - 1));
                if (page == CurrentPage) return;
                CurrentPage = page;
                if (PageChanged != null) PageChanged();
            };
            return button;
        }
    }
}
