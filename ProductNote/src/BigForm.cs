/*
 * Handles part of the main note window's interface events. It enables the tag box's context menu
 * items, colours tags, and tracks unsaved edits through the unsavedData flag, which
 * QuestionIfHaveUnsavedData reads and clears. It also redraws the active part of the note grid
 * after a short pause, and replaces the open database with a new file by rebuilding the tree, grid
 * and event scheduler. It lets note nodes be dragged between tags in the tree, and shows
 * right-click hint panels and the help file. Some state is shared between methods: timer between
 * ShowActiveGBIN and timer_Tick, nodeToBeMove between the drag handlers, and helpPanel.Tag between
 * ViewHelp and the mouse handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ProductNote
{
    public partial class BigForm : Form
    {
        #region Контекстное меню для TextBox вверху Main формы (Tags)

        /// <summary>
        /// Открытие контекстного меню
        /// </summary>
        private void cmsRTBTags_Opening(object sender, CancelEventArgs e)
        {
            // Select all is enabled only when the box holds text. The two checks below then decide
            // paste and cut/copy/delete on their own, so the values set here for those four items
            // are always replaced.
            if (string.IsNullOrEmpty((((ContextMenuStrip)sender).SourceControl as RichTextBox).Text))
            {
                cutTagsToolStripMenuItem.Enabled = false;
                copyTagsToolStripMenuItem.Enabled = false;
                pastTagsToolStripMenuItem.Enabled = false;
                deleteTagsToolStripMenuItem.Enabled = false;
                selectallTagsToolStripMenuItem.Enabled = false;
            }
            else
            {
                cutTagsToolStripMenuItem.Enabled = true;
                copyTagsToolStripMenuItem.Enabled = true;
                pastTagsToolStripMenuItem.Enabled = true;
                deleteTagsToolStripMenuItem.Enabled = true;
                selectallTagsToolStripMenuItem.Enabled = true;
            }

            // Paste depends only on the clipboard: it is enabled for Unicode, plain, RTF or HTML
            // text or an image, even when the box is empty.
            if (Clipboard.ContainsText(TextDataFormat.UnicodeText)
                || Clipboard.ContainsText(TextDataFormat.Text)
                || Clipboard.ContainsText(TextDataFormat.Rtf)
                || Clipboard.ContainsText(TextDataFormat.Html)
                || Clipboard.ContainsImage())
            {
                pastTagsToolStripMenuItem.Enabled = true;
            }
            else
            {
                pastTagsToolStripMenuItem.Enabled = false;
            }

            // Cut, copy and delete need a non-empty selection, whatever the rest of the text
            // holds.
            if (!string.IsNullOrEmpty((((ContextMenuStrip)sender).SourceControl as RichTextBox).SelectedText))
            {
                cutTagsToolStripMenuItem.Enabled = true;
                copyTagsToolStripMenuItem.Enabled = true;
                deleteTagsToolStripMenuItem.Enabled = true;
            }
            else
            {
                cutTagsToolStripMenuItem.Enabled = false;
                copyTagsToolStripMenuItem.Enabled = false;
                deleteTagsToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Хрень для смены цвета
        /// </summary>
        private void setColorForThisTagToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the first selected row is coloured, and nothing happens with no selection or
            // when the dialog is cancelled.
            if (gvTags.SelectedRows.Count != 0)
            {
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Both visible cells of the row get the colour, so the grid matches what is
                    // stored.
                    gvTags.SelectedRows[0].Cells[0].Style.ForeColor = colorDialog1.Color;
                    gvTags.SelectedRows[0].Cells[1].Style.ForeColor = colorDialog1.Color;

                    // The colour is stored as an HTML colour string, and the row's Tag is
                    // converted to the integer id of the tag to update.
                    Tags.SetColor(ColorTranslator.ToHtml(colorDialog1.Color),
                        Convert.ToInt32(gvTags.SelectedRows[0].Tag), Connection);
                    // The row is deselected so the new fore colour shows instead of the selection
                    // highlight.
                    gvTags.SelectedRows[0].Selected = false;
                }
            }
        }

        /// <summary>
        /// Реализация колор диалога
        /// </summary>
        private void getColorForThisTagToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Puts the first cell's current fore colour, as a Win32 colour value, into the
            // dialog's custom colours so it can be picked again. This reads SelectedRows[0]
            // without checking that a row is selected.
            colorDialog1.CustomColors = new int[] { ColorTranslator.ToWin32(gvTags.SelectedRows[0].Cells[0].Style.ForeColor) };
        }
        #endregion

        #region Menu
        /// <summary>
        /// Gives other classes access to the notify icon's context menu.
        /// </summary>
        public ContextMenuStrip CMSForNotifyIcon {
            get { return cmsForNotifyIcon; }
        }
        public void databaseCompressionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first and returns when the user picks No.
            if (MessageBox.Show(Dictionary.GetPhraseByKey("This may take several minutes.")
                + "\n" + Dictionary.GetPhraseByKey("Continue?"),
                Dictionary.GetPhraseByKey("Question"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
        }
        #endregion

        #region Размер базы данных
        
        public void ValidationDataBaseSize()
        {
            // In Insert mode the files come from Note.GetFilesForMinusNoteId with
            // CurrentFile_NoteId. Otherwise they are the files of the note loaded by
            // CurrentNoteId.
            if (this.CurrentMode == "Insert")
            {
                UpdateFilesArea(Note.GetFilesForMinusNoteId(CurrentFile_NoteId, Connection));
            }
            else
            {
                Note note = Note.GetNote(this.CurrentNoteId, Connection);
                // If the current note cannot be loaded, the files area is left as it is.
                if (note == null) return;
                UpdateFilesArea(note.Files);
            }
        }
        #endregion

        #region Title, Tags, Text Changed => Unsaved data

        /// <summary>
        /// Each edit of the title, tags or text marks the form dirty, so actions that reload data
        /// ask through QuestionIfHaveUnsavedData before discarding it.
        /// </summary>
        private void tbTitle_TextChanged(object sender, EventArgs e)
        {
            unsavedData = true;
        }

        private void rtbTags_TextChanged(object sender, EventArgs e)
        {
            unsavedData = true;
        }

        private void rtbEx_RichTextBox_TextChanged(object sender, EventArgs e)
        {
            unsavedData = true;
        }
        #endregion


        /// <summary>
        /// Подтверждение. Если данные не сохранены, спрашиваем подтверждение от пользователя
        /// </summary>
        /// <returns>True если подтверждение получено</returns>
        private bool QuestionIfHaveUnsavedData()
        {
            // Starting at true means the method returns true without showing a dialog when nothing
            // is unsaved.
            bool totalright = true;

            if (unsavedData)
            {
                switch (MessageBox.Show(Dictionary.GetPhraseByKey("In the input fields have unsaved changes.")
                        + "\n" + Dictionary.GetPhraseByKey("If them do not save, they will be lost.") 
                        + "\n" + Dictionary.GetPhraseByKey("Continue anyway?"),
                        Dictionary.GetPhraseByKey("Сonfirmation"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                {
                    // OK clears the flag, so later checks do not ask again until a field changes.
                    case DialogResult.OK:
                        totalright = true;
                        unsavedData = false;
                        break;
                    // Cancel leaves the flag set, so the caller's action is abandoned and the
                    // edits are kept.
                    case DialogResult.Cancel:
                        totalright = false;
                        break;
                }
            }

            return totalright;
        }

        private void selectNotesForThisTagToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selected tree node's ImageKey holds the tag id as text, and the grid is filled
            // with that tag's notes.
            gridBlogNew.FillGrigForTags(
                                        BigTree.SelectedNode.ImageKey,
                                        sortGridBlog,
                                        sortNameGridBlog,
                                        CurrentGridShowMode,
                                        selectedNotes, true, true, null, Connection);

            // The select-all handler is called directly with null arguments, so the notes just
            // listed become selected.
            this.selectAllToolStripMenuItem1_Click(null, null);
        }

        private void selectAllNotesForThisTagToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as above, but the tag comes from the cell last selected in the tags grid
            // instead of the tree.
            gridBlogNew.FillGrigForTags(
                                        gvTagsSelectedCell.ToString(),
                                        sortGridBlog,
                                        sortNameGridBlog,
                                        CurrentGridShowMode,
                                        selectedNotes, true, true, null, Connection);

            this.selectAllToolStripMenuItem1_Click(null, null);
        }
        #region Ключ, для выставления шифрования

        /// <summary>
        /// On leaving, the key button gets the grey icon for the current encryption mode. If the
        /// mode is neither Encrypt nor Decrypt, the image is left unchanged.
        /// </summary>
        private void bKey_MouseLeave(object sender, EventArgs e)
        {
            if (CurrentEncryptMode == Encryption.EncryptionMode.Encrypt)
            {
                this.bKey.BackgroundImage = Properties.Resources.encrypt_gray;
            }
            if (CurrentEncryptMode == Encryption.EncryptionMode.Decrypt)
            {
                this.bKey.BackgroundImage = Properties.Resources.decrypt_gray;
            }

            // Forwarding to the help handler hides the hint panel if it was showing this button's
            // help.
            this.Button_MouseLeave_ForHelp(sender, e);
        }

        /// <summary>
        /// While the pointer is over the key button, it shows the coloured icon for the current
        /// mode and the help panel follows the cursor.
        /// </summary>
        private void bKey_MouseMove(object sender, MouseEventArgs e)
        {
            if (CurrentEncryptMode == Encryption.EncryptionMode.Encrypt)
            {
                this.bKey.BackgroundImage = Properties.Resources.encrypt;
            }
            if (CurrentEncryptMode == Encryption.EncryptionMode.Decrypt)
            {
                this.bKey.BackgroundImage = Properties.Resources.decrypt;
            }
            this.Button_MouseMove_ForHelp(sender, e);
        }
        #endregion

        #region Отрисовка активной полосы
        /// <summary>
        /// Works as a debounce. Each scroll, wheel or resize restarts a one-shot 200 ms timer, so
        /// the active part is drawn only once the calls stop for that long. In Grid mode nothing is
        /// scheduled.
        /// </summary>
        public void ShowActiveGBIN()
        {
            if (CurrentGridShowMode == GridBlogNew.ShowMode.Grid) return;

            // A pending timer is cancelled and any drawing in progress is stopped before a new
            // timer is made, so at most one is alive.
            if (timer != null)
            {                
                gridBlogNew.StopDrowActivePart();
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
            try
            {
                timer = new Timer();
                timer.Interval = 200; //Настройка таймера
                timer.Tick += new EventHandler(timer_Tick);
                timer.Start();
            }
            catch (Exception) 
            { 
            }
        }

        private void GridPanel_Scroll(object sender, ScrollEventArgs e)
        {
            ShowActiveGBIN();
        }
        /// <summary>
        /// Этот событие возникает через интервал времени. интервал задан в свойствах таймера
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Drawing runs only in modes other than Small and Grid.
            if (CurrentGridShowMode != GridBlogNew.ShowMode.Small && CurrentGridShowMode != GridBlogNew.ShowMode.Grid)
            {
                gridBlogNew.ShowActivePart(this, Connection);
            }
            // The timer is stopped and discarded after its first tick, which makes it one-shot.
            // ShowActiveGBIN creates the next one.
            if (timer != null)
            {
                //Останавливаем таймер
                timer.Stop();
                timer.Dispose();
                timer = null;
            }
        }

        private void GridPanel_SizeChanged(object sender, EventArgs e)
        {
            // Resizing can happen before gridBlogNew is assigned, and then there is nothing to
            // redraw.
            if (gridBlogNew == null) return;
            ShowActiveGBIN();
        }

        #endregion

        private void GridPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            ShowActiveGBIN();
        }

        #region Создание нового файла базы
          
        /// <summary>
        /// Создание новой базы данных
        /// </summary>
        private void newDataFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unsaved edits are confirmed before anything is torn down. Cancelling here leaves the
            // current database untouched.
            if (!QuestionIfHaveUnsavedData()) return;
   
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SetInsertMode();

                // Clears the remembered tree selection, since the new file has none of the old
                // nodes.
                selectedTreeNode = "";
                
                // Switches back to the normal view: restores the advanced button icon, re-parents
                // panelBottom into its container and shows every centre control.
                if (CurrentViewMode != "Normal")
                {
                    this.btAdvanced.BackgroundImage = Properties.Resources.Advanced;
                    this.CurrentViewMode = "Normal";
                    panelBottomContainer.Controls.Add(panelBottom);
                    foreach (Control control in mainPanelCenter.Controls)
                    {
                        control.Visible = true;
                    }
                }
                // Items.Find with true searches nested menu items too. The handler gets the found
                // item as sender, and [0] requires that the item exists in the menu.
                eventsSheduler.hideAllActivePopUpToolStripMenuItem_Click(cmsForNotifyIcon.Items.Find("hideAllActivePopUpToolStripMenuItem", true)[0], null);

                cmsForNotifyIcon.Items.Find("showAllEventsToolStripMenuItem", true)[0].Visible = false;

                // Pop-ups from the old database are forgotten before the scheduler is stopped and
                // later recreated.
                eventsSheduler.popUpEventFormManageList.Clear();

                // Only the first ShowAllActiveEvents window is closed, and the loop stops right
                // after Close so it does not go on over the changed OpenForms collection.
                foreach (Form f in Application.OpenForms)
                {
                    if (f is ShowAllActiveEvents)
                    {
                        f.Close();
                        break;
                    }
                }

                // The scheduler is stopped before the file changes. The name-clash branch below
                // restarts it, and the end of the method replaces it with a new instance.
                eventsSheduler.Stop();
                //Очищаем выделенные записи
                selectedNotes.Clear();

                //Если пользователь ввел имя существующего файла
                if (File.Exists(saveFileDialog1.FileName))
                {
                    //Попросим ввести другое
                    MessageBox.Show(
                        Dictionary.GetPhraseByKey("File with this name already exists!"),
                        Dictionary.GetPhraseByKey("Error"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Creating over an existing file is refused, not overwritten; the open file's
                    // scheduler goes on.
                    eventsSheduler.Start();
                    return;
                }

                //Снимаем блокировку
                Business_Logic.LockDBFile.UnLock();

                //Создаем новый файл
                DataBaseService.CreateSDFfile(saveFileDialog1.FileName);
                //Очичщаем датабазы
                DataBaseService.ClearDatabase(new SqlCeConnection(String.Format(BigForm.connStrDefault, saveFileDialog1.FileName, DataBaseService.DefaultPassword)));

                // The selection is cleared again now that the new file exists.
                selectedNotes.Clear();

                //Выставляем новый путь
                BigForm.FileDBPath = saveFileDialog1.FileName;

                // TestStateDatabase is called again until it returns true. It starts from
                // DataBaseService.DefaultPassword and can change BigForm.password and cancelEvent
                // through ref. The lock taken next uses whatever password it left.
                bool cancelEvent = false;
                BigForm.Password = DataBaseService.DefaultPassword;
                while (!DataBaseService.TestStateDatabase(ref cancelEvent, saveFileDialog1.FileName, ref BigForm.password, true, true)) ;

                //Ставим блокировку
                Business_Logic.LockDBFile.Lock(BigForm.filePath, BigForm.password);

                //Подгружаем настройки
                RestoreSettingsWhenLoad(true);

                // The tag tree is rebuilt from the new database with the current search text,
                // selected tags and sort settings.
                NoteFunctions.CreateTree(SearchText, selectedTreeNodesTags, sort, sortName, BigTree, cmsContextTree, Connection);

                // A new grid object is built for the new connection, with the form's click and
                // info handlers wired in as event callbacks.
                gridBlogNew = new GridBlogNew(GridPanel, ttMainToolTip,
                                               new EventHandler<EventArgs>(ShowFileInfo),
                                               gridBlogPager,
                                               new EventHandler<EventArgs>(DeleteClick),
                                               new EventHandler<EventArgs>(EncryptClick),
                                               new EventHandler<EventArgs>(NoteClick),
                                               new EventHandler<EventArgs>(OpenInGridBlog),
                                               new EventHandler<EventArgs>(SelectClick),
                                               new EventHandler<EventArgs>(ShowEventClick), this);

                // Если стоит Grid, тогда рисуем его
                if (CurrentGridShowMode == GridBlogNew.ShowMode.Grid)
                {
                    // In Grid mode the grid control has to be added before the first fill.
                    gridBlogNew.AddGrid();
                }
                // Fills the grid with an empty string as its first argument.
                gBlogFillGrid("", true);
                
                // Настроим запуск EventsSheduler
                eventsSheduler = new EventsSheduler(this);
                // The new scheduler is bound to this form and started only after the tree and grid
                // exist.
                eventsSheduler.Start();
            }
        }
        #endregion

        #region Расширяем панель
        // Отслеживает и устанавливает размер панельки по тегам.
        private void panelLeftConteiner_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps at least 220 px of the form for the rest of the layout. For example, with a
            // form 1000 wide and a panel 900 wide, the panel becomes 780. The check is skipped
            // while the form width is 0.
            Panel panel = (Panel)sender;
            if (panel.Visible)
            {
                if (panel.Width > this.Width - 220 && this.Width != 0)
                {
                    panel.Width = this.Width - 220;
                }
            }
        }

        // Отлавливает изменение размера формы и выставляет ограничение на подсносной центральной панеле
        private void BigForm_Resize(object sender, EventArgs e)
        {
            // Both adjustments run only while the form's desktop X position is greater than 0.
            if (panelLeftConteiner.Width >= this.Width - 470 && this.DesktopLocation.X > 0)
            {
                panelLeftConteiner.Width = this.Width - 10;
            }
            // If the form is narrower than the right edge of pnActions, the search box shrinks by
            // 15 px and pnActions moves 15 px left on each Resize event. For example, with
            // pnActions at X 900 and 100 wide and a form 990 wide, it moves to X 885.
            if (this.Width < pnActions.Location.X + pnActions.Width && this.DesktopLocation.X > 0)
            {
                pnContainerForSearchBox.Width = pnContainerForSearchBox.Width - 15;
                pnActions.Location = new Point(this.pnActions.Location.X - 15, this.pnActions.Location.Y);
            }
        }

        private void panelLeftConteiner_Resize(object sender, EventArgs e)
        {
            // Keeps the panel's right edge at least 475 px from the form's width. For example,
            // with a form 1200 wide and the panel at X 0 and 800 wide, 800 >= 725, so the width
            // becomes 725.
            if (panelLeftConteiner.Location.X + panelLeftConteiner.Width >= this.Width - 475 && this.DesktopLocation.X > 0)
            {
                panelLeftConteiner.Width = this.Width - 475;
            }
        }
        #endregion

        #region Drag Drop Tag

        // Начало перетаскивания, запоминаем узел тега, который перетаскивают 
        private void BigTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The dragged node is kept in nodeToBeMove for DragDrop, which reads it instead of the
            // drag data. Level-0 nodes are tags and are selected but never dragged, so only note
            // nodes move.
            nodeToBeMove = (TreeNode)e.Item;
            BigTree.SelectedNode = nodeToBeMove;
            if (nodeToBeMove.Level == 0)
                return;
            DoDragDrop(e.Item.ToString(), DragDropEffects.Copy | DragDropEffects.Move);
        }

        // Задаем эффект перемещения
        private void BigTree_DragEnter(object sender, DragEventArgs e)
        {
            // Only text data is accepted, and it is always treated as a move.
            if (e.Data.GetDataPresent(DataFormats.Text))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        // После отпускания мыши перемещаем узел с одного тега на другой
        private void BigTree_DragDrop(object sender, DragEventArgs e)
        {
            // The drop point is in screen coordinates and must be converted before finding the
            // node under it.
            Point TargetPoint = BigTree.PointToClient(new Point(e.X, e.Y));
            TreeNode TargetNode = BigTree.GetNodeAt(TargetPoint);
            // A dragged node is always a child, so its parent's ImageKey holds the source tag id.
            int nodeToBeMoveParentTag = Convert.ToInt32(nodeToBeMove.Parent.ImageKey);

            if (TargetNode != null)
            {
                int TargetNodeTag = -1;

                // Dropping on a tag node targets that tag. Dropping on a note node targets the
                // note's parent tag.
                if (TargetNode.Level == 0)
                {
                    TargetNodeTag = Convert.ToInt32(TargetNode.ImageKey);
                }
                else
                {
                    TargetNodeTag = Convert.ToInt32(TargetNode.Parent.ImageKey);
                }

                // Dropping inside the same tag changes nothing.
                if (nodeToBeMoveParentTag == TargetNodeTag)
                    return;

                if (MessageBox.Show(Dictionary.GetPhraseByKey(
                    "Are you sure you want to move the note to another tag?"),
                    Dictionary.GetPhraseByKey("Сonfirmation"),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // The note node's Tag holds the note id used for the relation queries below.
                    int nodeToMoveNodeTag = (int)nodeToBeMove.Tag;

                    // если нода была последней у родителя, то при вставке будет исключение
                    if (nodeToBeMove.Parent.Nodes.Count == 1)
                    {
                        nodeToBeMove.Parent.Remove();
                    }
                    else
                    {
                        // Tag node text starts with a bracketed count. For example, " [5] Work"
                        // gives ind at the ']', " [5" is stripped to "5", and the node becomes "
                        // [4] Work". The same parsing with +1 is used for the target below.
                        string buf = nodeToBeMove.Parent.Text;
                        int ind = buf.IndexOf(']');
                        int count = Convert.ToInt32(buf.Substring(0, ind).Replace("[", "").Replace("]", "").Replace(" ", "")) - 1;
                        nodeToBeMove.Parent.Text = " [" + count.ToString() + buf.Substring(ind);
                        nodeToBeMove.Remove();
                    }

                    // The note's tags are read before any relation is changed, so the lookup
                    // reflects its links before the move.
                    List<Tags> tgs = Tags.GetTagsByNoteId(nodeToMoveNodeTag, Connection);

                    bool alreadyExist = false;

                    if (TargetNode.Level == 0)
                    {
                        // If the note already carries the target tag, no node is added, so the
                        // tree holds no duplicate.
                        foreach (Tags t in tgs)
                        {
                            if (t.Id == TargetNodeTag)
                            {
                                alreadyExist = true;
                                break;
                            }
                        }

                        if (!alreadyExist)
                        {
                            string buf = TargetNode.Text;
                            int ind = buf.IndexOf(']');
                            int count = Convert.ToInt32(buf.Substring(0, ind).Replace("[", "").Replace("]", "").Replace(" ", "")) + 1;
                            TargetNode.Text = " [" + count.ToString() + buf.Substring(ind);

                            // On a tag node the note is appended as its last child.
                            TargetNode.Nodes.Add(nodeToBeMove);
                        }
                    }
                    else
                    {
                        foreach (Tags t in tgs)
                        {
                            if (t.Id == TargetNodeTag)
                            {
                                alreadyExist = true;
                                break;
                            }
                        }

                        if (!alreadyExist)
                        {
                            string buf = TargetNode.Parent.Text;
                            int ind = buf.IndexOf(']');
                            int count = Convert.ToInt32(buf.Substring(0, ind).Replace("[", "").Replace("]", "").Replace(" ", "")) + 1;
                            TargetNode.Parent.Text = " [" + count.ToString() + buf.Substring(ind);

                            // On a note node the moved note is inserted right after the note it
                            // was dropped on.
                            TargetNode.Parent.Nodes.Insert(TargetNode.Index + 1, nodeToBeMove);
                        }
                    }

                    if (!alreadyExist)
                    {
                        // The new relation is stored only when the target tag still exists.
                        Tags newTag = Tags.GetById(TargetNodeTag, Connection);
                        if (newTag != null) Tags.InsertNewRelationsBetweenNoteAndTag(nodeToMoveNodeTag, newTag, Connection);
                    
                    }
                    // The old relation is removed even when the target link already existed, and
                    // then tags left with no notes are deleted.
                    Tags.DeleteRelationsBetweenNoteAndTag(nodeToMoveNodeTag, nodeToBeMoveParentTag, Connection);
                    Tags.DeleteUnusedTags(Connection);
                }

                return;
            }
        }
        #endregion

        #region Help Class
        /// <summary>
        /// Help functions
        /// </summary>

        public System.ComponentModel.IContainer Components
        {
            // Gives other classes access to the form's component container.
            get { return components; }
        }

        /// <summary>
        /// Gives other classes access to the encryption key button.
        /// </summary>
        public Button btKey
        {
            get { return bKey; }
        }

        /// <summary>
        /// Places the hint 1 px right of and below the point, and flips it left or up if it would
        /// pass the form edge with a 3 px margin. For example, in a form 800 wide, X 700 becomes
        /// 701, and since 701+185+3 &gt; 800 it moves to 515. The flip uses the preset height of
        /// 125.
        /// </summary>
        private void ViewHelp(Point p, string buttonName)
        {
            helpPanel.Name = "helpPanel";
            helpPanel.BackColor = Color.WhiteSmoke;
            helpPanel.BorderStyle = BorderStyle.FixedSingle;
            helpPanel.Width = 185;
            helpPanel.Height = 125;
            p.X = p.X + 1;
            p.Y = p.Y + 1;

            if (p.X + helpPanel.Width + 3 > this.Width)
            {
                p.X = p.X - 1 - helpPanel.Width;
            }
            if (p.Y + helpPanel.Height + 3 > this.Height)
            {
                p.Y = p.Y - 1 - helpPanel.Height;
            }
            helpPanel.Location = p;
            // The button name in Tag lets the leave and move handlers tell whether the panel
            // belongs to them.
            helpPanel.Tag = buttonName;

            string text = "";
            // The label is created and attached once, then only its text changes on later calls.
            if (helpPanel.Controls.Find("helpLabel", false).Length == 0)
            {
                helpLabel.Name = "helpLabel";
                helpLabel.AutoSize = true;
                helpLabel.Location = new Point(1, 1);
                text = GetHelpText(buttonName);
                helpLabel.Text = text;
                helpPanel.Controls.Add(helpLabel);
            }
            else
            {
                text = GetHelpText(buttonName);
                helpPanel.Controls.Find("helpLabel", false)[0].Text = text;
            }

            // The height is 18 px per line. A one-line phrase gives three parts (the leading
            // break, the header and the phrase), so the panel is 54 px high.
            int count = text.Split(new string[] { "\r\n" }, StringSplitOptions.None).Length;
                        
            helpPanel.Height = count * 18;

            // The panel is added to the form only once, and BringToFront keeps it above the other
            // controls.
            if (this.Controls.Find("helpPanel", false).Length == 0) this.Controls.Add(helpPanel);
            helpPanel.Visible = true;
            helpPanel.BringToFront();
        }

        string GetHelpText(string buttonName)
        {
            // The text starts with a blank line and an indented "Hint" header. The literal
            // backslash sequences stored in phrases are turned into real line breaks.
            string str = "\r\n                    " + Dictionary.GetPhraseByKey("Hint") + ":\r\n ";
            str += Dictionary.GetPhraseByKey(buttonName).Replace("\\r\\n", "\r\n");
            
            return str;
        }

        private void Button_MouseDown_ForHelp(object sender, MouseEventArgs e)
        {
            // Help opens only on a right click. The control's Name is the dictionary key for its
            // hint.
            if (e.Button != System.Windows.Forms.MouseButtons.Right) return;
            if (sender is Button)
            {
                ViewHelp(this.PointToClient(Cursor.Position), ((Button)sender).Name);
            }
            if (sender is ToolStripItem)
            {
                ViewHelp(this.PointToClient(Cursor.Position), ((ToolStripItem)sender).Name);
            }
        }

        private void Button_MouseLeave_ForHelp(object sender, EventArgs e)
        {
            string senderName = "";
            if (sender is Button)
            {
                senderName = ((Button)sender).Name;
            }
            if (sender is ToolStripItem)
            {
                senderName = ((ToolStripItem)sender).Name;
            }

            // The panel is hidden only if it shows help for the control being left, so leaving
            // another control does not close it.
            if (helpPanel.Visible && helpPanel.Tag != null && helpPanel.Tag.ToString() == senderName)
                helpPanel.Visible = false;

            if (sender is Button)
            {
                Button b = (Button)sender;
                // Restores each button's normal icon. The mode button's icon depends on the
                // current grid mode, and buttons not listed keep their image.
                switch (b.Name)
                {
                    case "btShowMode":
                        switch (CurrentGridShowMode)
                        {
                            case GridBlogNew.ShowMode.Small:
                                b.Image = Properties.Resources._short;
                                break;
                            case GridBlogNew.ShowMode.Medium:
                                b.Image = Properties.Resources.standart;
                                break;
                            case GridBlogNew.ShowMode.Big:
                                b.Image = Properties.Resources.full;
                                break;
                            case GridBlogNew.ShowMode.Grid:
                                b.Image = Properties.Resources.grid;
                                break;
                        } 
                        break;
                    
                    case "btTimer":
                        b.Image = Properties.Resources.alarm;
                        break;
                    case "btCreateBirthday":
                        b.Image = Properties.Resources.party;
                        break;
                    case "btShowPnCreateEvent":
                        b.Image = Properties.Resources.events;
                        break;
                    case "btShowCalendarForm":
                        b.Image = Properties.Resources.kalendar;
                        break;
                    case "btSearchOpen":
                        b.Image = Properties.Resources.search;
                        break;
                }
            }
        }

        private void Button_MouseMove_ForHelp(object sender, MouseEventArgs e)
        {
            String senderName = "";
            if (sender is Button)
            {
                senderName = ((Button)sender).Name;
            }
            if (sender is ToolStripItem)
            {
                senderName = ((ToolStripItem)sender).Name;
            }

            // While the pointer is over the same control, the panel follows the cursor. It goes to
            // the left or above the cursor when it would pass the form edge or when the cursor
            // reaches within 4 px of its far side, and otherwise 1 px right or below.
            if (helpPanel.Visible && helpPanel.Tag != null && helpPanel.Tag.ToString() == senderName)
            {
                Point location = new Point();
                if (helpPanel.Location.X + helpPanel.Width > this.Width)
                {
                    location.X = this.PointToClient(Cursor.Position).X  - 1 - helpPanel.Width;
                }
                else
                {
                    if (this.PointToClient(Cursor.Position).X > helpPanel.Location.X + helpPanel.Width - 4)
                    {
                        location.X = this.PointToClient(Cursor.Position).X - 1 - helpPanel.Width;
                    }
                    else
                    {
                        location.X = this.PointToClient(Cursor.Position).X  + 1;
                    }
                }

                if (helpPanel.Location.Y + helpPanel.Height > this.Height)
                {
                    location.Y = this.PointToClient(Cursor.Position).Y  - 1 - helpPanel.Height;
                }
                else
                {
                    if (this.PointToClient(Cursor.Position).Y > helpPanel.Location.Y + helpPanel.Height - 4)
                    {
                        location.Y = this.PointToClient(Cursor.Position).Y - 1 - helpPanel.Height;
                    }
                    else
                    {
                        location.Y = this.PointToClient(Cursor.Position).Y + 1;
                    }
                }

                helpPanel.Location = location;
            }            
            if (sender is Button)
            {
                Button b = (Button)sender;
                // While hovered, buttons show the green version of the same icons set in
                // Button_MouseLeave_ForHelp.
                switch (b.Name)
                {
                    case "btShowMode":
                        switch (CurrentGridShowMode)
                        {
                            case GridBlogNew.ShowMode.Small:
                                b.Image = Properties.Resources.short_Green;
                                break;
                            case GridBlogNew.ShowMode.Medium:
                                b.Image = Properties.Resources.standart_Green;
                                break;
                            case GridBlogNew.ShowMode.Big:
                                b.Image = Properties.Resources.full_Green;
                                break;
                            case GridBlogNew.ShowMode.Grid:
                                b.Image = Properties.Resources.grid_Green;
                                break;
                        }
                        break;
                    case "btTimer":
                        b.Image = Properties.Resources.timer_Green;
                        break;
                    case "btCreateBirthday":
                        b.Image = Properties.Resources.party_Green;
                        break;
                    case "btShowPnCreateEvent":
                        b.Image = Properties.Resources.flag_Green;
                        break;
                    case "btShowCalendarForm":
                        b.Image = Properties.Resources.calendar_Green;
                        break;
                    case "btSearchOpen":
                        b.Image = Properties.Resources.search_Green;
                        break;
                }
     

            }
        }

        private void btEventQuestion_Click(object sender, EventArgs e)
        {
            // Shows the event explanation window modally.
            AboutEvent frm = new AboutEvent();
            frm.ShowDialog();
        }
        #endregion

        private void registrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Registration is opened only after unsaved edits are confirmed.
            if (!QuestionIfHaveUnsavedData()) return;
            RegistrationForm frm = new RegistrationForm(this);
            frm.ShowDialog();
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help file is written into a subfolder of the temp path, with its name built from
            // TemplateHelpFile and the lowercased language. It is created anew on each call and
            // then started as a process by file name.
            string filePath = Path.GetTempPath();
            if (!Directory.Exists(filePath + "PortableNoteFiles\\"))
            {
                Directory.CreateDirectory(filePath + "PortableNoteFiles\\");
            }
            string fileName = filePath + "PortableNoteFiles\\" + String.Format(Variables.TemplateHelpFile, Settings.CurrentLanguage.ToLower());

            CreateHelpFile(Settings.CurrentLanguage, fileName);
            Process p = new Process();
            p.StartInfo.FileName = fileName;
            p.Start();
        }

        public static void CreateHelpFile(string language, string fileName)
        {
            // The resource name is "ProductNote.Help." plus the same template name. If no resource
            // matches, the method returns without writing a file.
            Stream resFilestream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ProductNote.Help." + String.Format(Variables.TemplateHelpFile, language.ToLower()));  // path to resource File
            if (resFilestream == null) return;
            // FileMode.Create overwrites an older copy. The resource is copied in 256-byte chunks
            // until Read returns 0.
            FileStream FILE = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            int bytesize = 256;
            byte[] buf = new byte[bytesize];
            int byteRead = resFilestream.Read(buf, 0, bytesize);
            while (byteRead > 0)
            {
                FILE.Write(buf, 0, byteRead);
                byteRead = resFilestream.Read(buf, 0, bytesize);
            }
            resFilestream.Close();
            FILE.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when called from Dispose, not from
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
