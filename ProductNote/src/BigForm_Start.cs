using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ProductNote
{
    public partial class BigForm
    {
        public delegate void DelegateRenderingVisualData();

        /// <summary>
        /// The data file named on the command line (not the switch "/s") becomes the open one.
        /// </summary>
        public BigForm(string commandLineArgument) : this()
        {
            if (commandLineArgument != "/s")
                filePath = Path.GetFullPath(commandLineArgument);
        }

        /// <summary>
        /// Draws the tags and the notes again from the data file.
        /// </summary>
        public void RenderingVisualData()
        {
            gBlogFillGrid(Settings.GridBlogData, true);
        }

        /// <summary>
        /// Draws the tags again: the tree, and the list when it is the one shown.
        /// </summary>
        public void NoteFunctionsCreateTree()
        {
            NoteFunctions.CreateTree(SearchText, selectedTreeNodesTags, sort, sortName, BigTree, cmsContextTree, Connection);
            if (CurrentTreeStyle == NoteFunctions.TagsAreaView.TagsGrid) FillTagsList();
        }

        /// <summary>
        /// Lays the window out as Settings keeps it and loads the current language's texts. While
        /// the program loads or opens a file, the file's settings are read anew and the caller
        /// draws the tree and grid after; otherwise
        /// (after the default settings) they are drawn again here.
        /// </summary>
        public void RestoreSettingsWhenLoad(bool isLoading)
        {
            restoring = true;
            if (isLoading)
            {
                Settings.Reload();
                Language.ReloadLanguages();
            }
            Dictionary.CurrentDictionary = Dictionary.GetAllTextsOnForms(Settings.CurrentLanguage, Connection);
            Dictionary.SetAllTextsOnFormFromCurrentDictionary(Dictionary.CurrentDictionary, this, cmsForNotifyIcon, cmsContextTree, cmsContextgvTags, cmContextGrid, cmsRTBNote, cmsRTBTags);

            StartPosition = FormStartPosition.Manual;
            WindowState = FormWindowState.Normal;
            Location = new Point(Settings.PositionMainForm_X, Settings.PositionMainForm_Y);
            Size = new Size(Settings.SizeMainForm_Width, Settings.SizeMainForm_Height);
            if (Settings.MaximizedMainForm) WindowState = FormWindowState.Maximized;
            panelBottomContainer.Height = Settings.PanelBottomContainer_Height;
            panelBottomContainer.Visible = !Settings.PanelBottomContainer_Collaps;
            panelLeftConteiner.Width = Settings.PanelLeftConteiner_Width;
            panelLeftConteiner.Visible = !Settings.PanelLeftConteiner_Collaps;
            SetTopMenuCollapse(Settings.TopMenuCollapse);
            rtbEx.Toolbar.Visible = Settings.rtbToolBoxState;

            GridBlogNew.ShowMode mode;
            CurrentGridShowMode = Enum.TryParse(Settings.GridBlogViewMode, true, out mode) ? mode : GridBlogNew.ShowMode.Big;
            NoteFunctions.TagsAreaView style;
            ShowTreeStyle(Enum.TryParse(Settings.CurrentTreeStyle, true, out style) ? style : NoteFunctions.TagsAreaView.TagsOnly);
            Tags.Sort treeSort;
            sort = Enum.TryParse(Settings.TreeSortingAscDesc, true, out treeSort) ? treeSort : Tags.Sort.DESC;
            Tags.SortName treeSortName;
            sortName = Enum.TryParse(Settings.TreeSortingParameter, true, out treeSortName) ? treeSortName : Tags.SortName.Count;
            Note.Sort gridSort;
            sortGridBlog = Enum.TryParse(Settings.GridBlogSortingAscDesc, true, out gridSort) ? gridSort : Note.Sort.DESC;
            cmSortByDate_Desc.Checked = sortGridBlog == Note.Sort.DESC;
            cmSortByDate_Asc.Checked = sortGridBlog == Note.Sort.ASC;

            if (gridBlogPager == null) gridBlogPager = new GridBlogPager(GridPanel);
            SetColors();
            SetFonts();
            gridBlogPager.CountItemsOnPage = Settings.CountItemsOnPage;
            restoring = false;
            if (!isLoading)
            {
                if (CurrentGridShowMode == GridBlogNew.ShowMode.Grid) gridBlogNew.AddGrid();
                RenderingVisualData();
            }
        }

        public void SetColors()
        {
            collapsibleSplitter1.BackColor = Settings.ColorFonSplitter;
            collapsibleSplitter2.BackColor = Settings.ColorFonSplitter;
            tbTitle.BackColor = pnFortbTitle.BackColor = Settings.ColorFonTitleBox;
            rtbTags.BackColor = panelForRTBTags.BackColor = Settings.ColorFonTagsBox;
            rtbEx.rtb1.BackColor = Settings.ColorFonNoteBox;
            tbTitle.ForeColor = rtbTags.ForeColor = rtbEx.rtb1.ForeColor = Settings.ColorText;
            RedrawWithSettings();
        }

        public void SetFonts()
        {
            Font font = new Font(Settings.FontFamily, Settings.FontSize);
            tbTitle.Font = rtbTags.Font = rtbEx.rtb1.Font = BigTree.Font = gvTags.Font = font;
            RedrawWithSettings();
        }

        /// <summary>
        /// The tree and the tiles take colours and fonts from Settings when they are drawn.
        /// </summary>
        private void RedrawWithSettings()
        {
            if (gridBlogNew != null && Visible && !restoring) RenderingVisualData();
        }

        private bool restoring;

        private void HideFilesArea()
        {
            pFiles.Visible = false;
            rtbEx.Height = panel2.Height - rtbEx.Top;
        }

        /// <summary>
        /// Shows the files of the note under the editor, or hides the strip when there are none.
        /// </summary>
        private void UpdateFilesArea(ArrayList files)
        {
            FilesArea.ClearAllFiles();
            if (files == null || files.Count == 0)
            {
                HideFilesArea();
                return;
            }
            foreach (NoteFile file in files)
                FilesArea.InsertFile(file.FileName, file.FileExt, file.FileId);
            pFiles.Visible = true;
            rtbEx.Height = pFiles.Top - rtbEx.Top - 1;
        }

        /// <summary>
        /// The editor empty, ready for a new note.
        /// </summary>
        private void SetInsertMode()
        {
            CurrentMode = "Insert";
            CurrentNoteId = -1;
            CurrentFile_NoteId = -1;
            CurrentNoteTitle = CurrentNoteTags = OldTagsString = string.Empty;
            tbTitle.Text = string.Empty;
            rtbTags.Text = string.Empty;
            rtbEx.rtb1.Clear();
            rtbEx.rtb1.ReadOnly = false;
            CurrentEncryptionKey = string.Empty;
            SetEncryptMode(Encryption.EncryptionMode.Normal);
            rtbEx.btEncrypt.Enabled = false;
            eventObj = null;
            birthdayObj = null;
            FilesArea.ClearAllFiles();
            HideFilesArea();
            ShowEventInfo();
            unsavedData = false;
        }

        /// <summary>
        /// Fills the grid, from its first page, with what gridBlogData names: tag ids (separated by
        /// commas) for their notes, else all notes; withTree draws the tags again too.
        /// </summary>
        private void gBlogFillGrid(string gridBlogData, bool withTree)
        {
            if (withTree) NoteFunctionsCreateTree();
            int tagId;
            bool forTags = gridBlogData.Length > 0 && Array.TrueForAll(gridBlogData.Split(','), id => int.TryParse(id, out tagId));
            if (forTags)
                gridBlogNew.FillGrigForTags(gridBlogData, sortGridBlog, sortNameGridBlog, CurrentGridShowMode, selectedNotes, true, true, null, Connection);
            else
                gridBlogNew.FillGridAll(sortGridBlog, sortNameGridBlog, CurrentGridShowMode, selectedNotes, true, true, false, Connection);
            Settings.GridBlogData = forTags ? gridBlogData : string.Empty;
        }

        /// <summary>
        /// Makes the data file the open one, as a new data file becomes it: the old one's lock,
        /// scheduler and pop-ups go, its password is asked for when needed, and the window shows
        /// the new file. When it does not open, the old file stays open.
        /// </summary>
        public void OpenDataFile(string path)
        {
            if (!QuestionIfHaveUnsavedData()) return;
            string oldPath = filePath, oldPassword = password;
            eventsSheduler.hideAllActivePopUpToolStripMenuItem_Click(cmsForNotifyIcon.Items.Find("hideAllActivePopUpToolStripMenuItem", true)[0], null);
            cmsForNotifyIcon.Items.Find("showAllEventsToolStripMenuItem", true)[0].Visible = false;
            eventsSheduler.Stop();
            Business_Logic.LockDBFile.UnLock();

            bool failed = false;
            password = DataBaseService.DefaultPassword;
            while (!DataBaseService.TestStateDatabase(ref failed, path, ref password, true, false)) { }
            if (failed)
            {
                password = oldPassword;
                path = oldPath;
            }
            filePath = path;
            Business_Logic.LockDBFile.Lock(filePath, password);
            SetInsertMode();
            selectedNotes.Clear();
            selectedTreeNodesTags.Clear();
            selectedTreeNode = "";
            RestoreSettingsWhenLoad(true);
            gridBlogNew = new GridBlogNew(GridPanel, ttMainToolTip, new EventHandler<EventArgs>(ShowFileInfo), gridBlogPager,
                new EventHandler<EventArgs>(DeleteClick), new EventHandler<EventArgs>(EncryptClick), new EventHandler<EventArgs>(NoteClick),
                new EventHandler<EventArgs>(OpenInGridBlog), new EventHandler<EventArgs>(SelectClick), new EventHandler<EventArgs>(ShowEventClick), this);
            if (CurrentGridShowMode == GridBlogNew.ShowMode.Grid) gridBlogNew.AddGrid();
            gBlogFillGrid("", true);
            eventsSheduler = new EventsSheduler(this);
            eventsSheduler.Start();
        }

        #region Layout

        private void SetTopMenuCollapse(bool collapse)
        {
            panelTopConteiner.Visible = !collapse;
            mainPanelTop.Height = collapse ? btCollapse.Height + 1 : panelTopConteiner.Height + btCollapse.Height;
            btCollapse.Top = mainPanelTop.Height - btCollapse.Height;
            btCollapse.BackgroundImage = collapse ? Properties.Resources.down : Properties.Resources.up;
        }

        private void btCollapse_Click(object sender, EventArgs e)
        {
            Settings.TopMenuCollapse = !Settings.TopMenuCollapse;
            SetTopMenuCollapse(Settings.TopMenuCollapse);
        }

        /// <summary>
        /// Advanced: the editor alone fills the window; Normal: tags, notes and editor.
        /// </summary>
        private void btAdvanced_Click(object sender, EventArgs e)
        {
            if (CurrentViewMode == "Normal")
            {
                CurrentViewMode = "Advanced";
                foreach (Control control in mainPanelCenter.Controls) control.Visible = false;
                mainPanelCenter.Controls.Add(panelBottom);
                panelBottom.Dock = DockStyle.Fill;
            }
            else
            {
                CurrentViewMode = "Normal";
                panelBottom.Dock = DockStyle.None;
                panelBottomContainer.Controls.Add(panelBottom);
                panelBottom.Bounds = new Rectangle(0, 0, panelBottomContainer.Width, panelBottomContainer.Height);
                foreach (Control control in mainPanelCenter.Controls) control.Visible = true;
                panelBottomContainer.Visible = !Settings.PanelBottomContainer_Collaps;
                panelLeftConteiner.Visible = !Settings.PanelLeftConteiner_Collaps;
            }
            btAdvanced.BackgroundImage = Properties.Resources.Advanced;
        }

        private void collapsibleSplitter2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            Settings.PanelLeftConteiner_Width = panelLeftConteiner.Width;
        }

        /// <summary>
        /// The collapsed state of the panels is kept while the window shows in its normal view.
        /// </summary>
        private void panelBottomContainer_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible || gridBlogNew == null || CurrentViewMode != "Normal") return;
            Settings.PanelBottomContainer_Collaps = !panelBottomContainer.Visible;
            Settings.PanelLeftConteiner_Collaps = !panelLeftConteiner.Visible;
        }

        private void panelBottom_Resize(object sender, EventArgs e)
        {
            if (gridBlogNew == null || CurrentViewMode != "Normal" || !panelBottomContainer.Visible) return;
            Settings.PanelBottomContainer_Height = panelBottomContainer.Height;
        }

        /// <summary>
        /// The tags' search box above is as wide as the tags panel, and the actions follow it.
        /// </summary>
        private void pnTitleForTagsView_SizeChanged(object sender, EventArgs e)
        {
            pnContainerForSearchBox.Width = Math.Max(60, pnTitleForTagsView.Width + 12);
            tbSearch.Width = pnContainerForSearchBox.Width - 24;
            pnActions.Left = pnContainerForSearchBox.Right + 5;
        }

        private void BigForm_ResizeEnd(object sender, EventArgs e)
        {
            SaveLayout();
        }

        private void SaveLayout()
        {
            if (gridBlogNew == null || WindowState == FormWindowState.Minimized) return;
            Settings.MaximizedMainForm = WindowState == FormWindowState.Maximized;
            if (WindowState == FormWindowState.Normal)
            {
                Settings.PositionMainForm_X = Location.X;
                Settings.PositionMainForm_Y = Location.Y;
                Settings.SizeMainForm_Width = Width;
                Settings.SizeMainForm_Height = Height;
            }
            if (CurrentViewMode != "Normal") return;
            Settings.PanelLeftConteiner_Width = panelLeftConteiner.Width;
            Settings.PanelLeftConteiner_Collaps = !panelLeftConteiner.Visible;
            Settings.PanelBottomContainer_Collaps = !panelBottomContainer.Visible;
            if (panelBottomContainer.Visible) Settings.PanelBottomContainer_Height = panelBottomContainer.Height;
        }

        #endregion

        #region Tray and exit

        private void notifyIcon1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) mnOpen_Click(sender, e);
        }

        private void mnOpen_Click(object sender, EventArgs e)
        {
            Show();
            if (WindowState == FormWindowState.Minimized)
                WindowState = Settings.MaximizedMainForm ? FormWindowState.Maximized : FormWindowState.Normal;
            Activate();
        }

        /// <summary>
        /// Closing the window hides it to the tray; the program ends only through Exit (close).
        /// </summary>
        private void BigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!close && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            SaveLayout();
            if (eventsSheduler != null) eventsSheduler.Stop();
            Business_Logic.LockDBFile.UnLock();
            notifyIcon1.Visible = false;
            notifyIcon1.Dispose();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!QuestionIfHaveUnsavedData()) return;
            close = true;
            Close();
        }

        private void mnClose_Click(object sender, EventArgs e)
        {
            exitToolStripMenuItem_Click(sender, e);
        }

        #endregion
    }
}
