using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace ProductNote
{
    public partial class BigForm
    {
        #region New, save

        private void bNewNote_Click(object sender, EventArgs e)
        {
            if (!QuestionIfHaveUnsavedData()) return;
            SetInsertMode();
            tbTitle.Focus();
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bNewNote_Click(sender, e);
        }

        private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            bSave_Click(sender, e);
        }

        /// <summary>
        /// The tags of the tags box: separated by commas, trimmed, each once, in their order.
        /// </summary>
        public static List<string> SplitTags(string tags)
        {
            List<string> list = new List<string>();
            foreach (string tag in tags.Split(','))
            {
                string t = tag.Trim();
                if (t.Length > 0 && !list.Exists(x => string.Equals(x, t, StringComparison.CurrentCultureIgnoreCase))) list.Add(t);
            }
            return list;
        }

        /// <summary>
        /// A note is kept under its tags, so it needs at least one.
        /// </summary>
        private bool Validation()
        {
            if (SplitTags(rtbTags.Text).Count > 0) return true;
            MessageBox.Show(Dictionary.GetPhraseByKey("Enter at least one tag, separated by commas."), Dictionary.GetPhraseByKey("Information"),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            rtbTags.Focus();
            return false;
        }

        /// <summary>
        /// The text as it is stored: encrypted with the note's key while it is decrypted for editing.
        /// </summary>
        private string StoredText(string rtf)
        {
            return CurrentEncryptMode == Encryption.EncryptionMode.Decrypt ? Encryption.Encrypt(rtf, CurrentEncryptionKey) : rtf;
        }

        /// <summary>
        /// Adds the note with its tags, then gives it the files attached while it was unsaved and
        /// the event or birthday set for it.
        /// </summary>
        private void backgroundWorkerInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            LengthyOperationInformForm lof = (LengthyOperationInformForm)args[3];
            DateTime now = DateTime.Now;
            int noteId = Note.Insert((string)args[0], StoredText((string)args[1]), now, now, null,
                CurrentEncryptMode == Encryption.EncryptionMode.Decrypt, Connection);
            List<string> tags = SplitTags((string)args[2]);
            for (int i = 0; i < tags.Count; i++)
                Tags.Insert(tags[i], noteId, i + 1, string.Empty, Connection);
            Note.MoveFiles(CurrentFile_NoteId, noteId, Connection);
            if (lof != null) lof.PercentComplete = 50;
            if (eventObj != null)
            {
                eventObj.IdNote = noteId;
                Event.Insert(eventObj, true, Connection);
                if (birthdayObj != null)
                {
                    birthdayObj.IdEvent = noteId;
                    Birthday.Insert(birthdayObj, Connection);
                }
            }
            if (lof != null) lof.PercentComplete = 100;
            e.Result = new object[] { noteId, lof };
        }

        private void backgroundWorkerInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                object[] result = (object[])e.Result;
                if (result[1] != null) ((LengthyOperationInformForm)result[1]).Close_Form();
                eventObj = null;
                birthdayObj = null;
                CurrentMode = "Edit";
                CurrentNoteId = CurrentFile_NoteId = (int)result[0];
                rtbEx.btEncrypt.Enabled = true;
                ShowEventInfo();
            }
            SavedNote(e.Error);
        }

        /// <summary>
        /// Writes the note and brings its tags in line with the box: the tags it lost go, the new
        /// ones come after the others.
        /// </summary>
        private void backgroundWorkerEdit_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            Note.Update(CurrentNoteId, (string)args[0], StoredText((string)args[1]), DateTime.Now,
                CurrentEncryptMode == Encryption.EncryptionMode.Decrypt, Connection);
            List<string> tags = SplitTags((string)args[2]);
            foreach (Tags tag in Tags.GetTagsByNoteId(CurrentNoteId, Connection))
            {
                if (!tags.Exists(t => string.Equals(t, tag.Text, StringComparison.CurrentCultureIgnoreCase)))
                    Tags.DeleteRelationsBetweenNoteAndTag(CurrentNoteId, tag.Id, Connection);
            }
            for (int i = 0; i < tags.Count; i++)
                Tags.Insert(tags[i], CurrentNoteId, i + 1, string.Empty, Connection);
            Tags.DeleteUnusedTags(Connection);
        }

        private void backgroundWorkerEdit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SavedNote(e.Error);
        }

        /// <summary>
        /// After a save: the tree and the grid show the note; an error is told.
        /// </summary>
        private void SavedNote(Exception error)
        {
            if (informationForm != null) informationForm.CloseForm();
            if (error != null)
            {
                unsavedData = true;
                MessageBox.Show(Dictionary.GetPhraseByKey("The note was not saved.") + "\n" + error.Message, Dictionary.GetPhraseByKey("Error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CurrentNoteTitle = tbTitle.Text;
            CurrentNoteTags = OldTagsString = rtbTags.Text.Trim();
            RenderingVisualData();
            unsavedData = false;
        }

        #endregion

        #region Open, edit, delete

        /// <summary>
        /// A tile's title (or its title strip) was clicked, or a row of the grid (its note id).
        /// </summary>
        private void NoteClick(object sender, EventArgs e)
        {
            if (sender is int)
            {
                NoteEdit((int)sender, sender);
                return;
            }
            string name = ((Control)sender).Name;
            NoteEdit(int.Parse(name.Substring(name.LastIndexOf('_') + 1)), sender);
        }

        /// <summary>
        /// The event of the note in the editor.
        /// </summary>
        public Event EventObj
        {
            set { eventObj = value; }
        }

        public void NoteEdit(int noteId)
        {
            NoteEdit(noteId, null);
        }

        /// <summary>
        /// Opens the note in the editor, encrypted notes shown as they are stored.
        /// </summary>
        public void NoteEdit(int noteId, object sender)
        {
            if (!QuestionIfHaveUnsavedData()) return;
            Note note = Note.GetNote(noteId, Connection);
            if (note == null) return;
            SetInsertMode();
            CurrentMode = "Edit";
            CurrentNoteId = CurrentFile_NoteId = noteId;
            tbTitle.Text = CurrentNoteTitle = note.Title;
            List<string> tags = new List<string>();
            foreach (Tags tag in Tags.GetTagsByNoteId(noteId, Connection)) tags.Add(tag.Text);
            rtbTags.Text = CurrentNoteTags = OldTagsString = string.Join(", ", tags);
            if (note.Encrypted)
            {
                rtbEx.rtb1.Text = note.NoteText;
                rtbEx.rtb1.ReadOnly = true;
                SetEncryptMode(Encryption.EncryptionMode.Encrypt);
            }
            else
                ShowRtf(note.NoteText);
            rtbEx.btEncrypt.Enabled = true;
            UpdateFilesArea(note.Files);
            if (!panelBottomContainer.Visible && CurrentViewMode == "Normal") panelBottomContainer.Visible = true;
            ShowEventInfo();
            unsavedData = false;
        }

        private void ShowRtf(string rtf)
        {
            try
            {
                rtbEx.rtb1.Rtf = rtf;
            }
            catch (ArgumentException)
            {
                rtbEx.rtb1.Text = rtf;
            }
        }

        /// <summary>
        /// A tile's delete button: sender is the note id.
        /// </summary>
        private void DeleteClick(object sender, EventArgs e)
        {
            if (MessageBox.Show(Dictionary.GetPhraseByKey("Are you sure you want to delete the note?"), Dictionary.GetPhraseByKey("Сonfirmation"),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            DeleteNote(Convert.ToInt32(sender));
        }

        /// <summary>
        /// Removes the note with its tags, files, event and scheduler rows.
        /// </summary>
        public void DeleteNote(int noteId)
        {
            Note.Delete(noteId, Connection);
            Tags.DeleteUnusedTags(Connection);
            selectedNotes.Remove(noteId);
            if (CurrentMode == "Edit" && CurrentNoteId == noteId) SetInsertMode();
            RenderingVisualData();
        }

        #endregion

        #region Tag hints

        /// <summary>
        /// The tag being typed: the text after the last comma before the caret.
        /// </summary>
        private string TypedTag(out int start)
        {
            string before = rtbTags.Text.Substring(0, rtbTags.SelectionStart);
            start = before.LastIndexOf(',') + 1;
            return before.Substring(start).Trim();
        }

        private void rtbTags_KeyDown(object sender, KeyEventArgs e)
        {
            if (!lbTagsHint.Visible) return;
            if (e.KeyCode == Keys.Down)
            {
                lbTagsHint.Focus();
                if (lbTagsHint.Items.Count > 0) lbTagsHint.SelectedIndex = 0;
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Escape) lbTagsHint.Visible = false;
        }

        /// <summary>
        /// Lists the tags that begin with what is typed.
        /// </summary>
        private void rtbTags_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter) return;
            int start;
            string typed = TypedTag(out start);
            lbTagsHint.Items.Clear();
            if (typed.Length > 0)
            {
                foreach (Tags tag in Tags.GetAll(Connection))
                    if (tag.Text.StartsWith(typed, StringComparison.CurrentCultureIgnoreCase) && tag.Text != typed) lbTagsHint.Items.Add(tag.Text);
            }
            if (lbTagsHint.Items.Count == 0)
            {
                lbTagsHint.Visible = false;
                return;
            }
            lbTagsHint.Height = Math.Min(8, lbTagsHint.Items.Count) * lbTagsHint.ItemHeight + 4;
            lbTagsHint.Location = panelBottom.PointToClient(rtbTags.PointToScreen(new System.Drawing.Point(0, rtbTags.Height)));
            lbTagsHint.Visible = true;
            lbTagsHint.BringToFront();
        }

        /// <summary>
        /// The hints stay while the user goes to choose one of them.
        /// </summary>
        private void rtbTags_Leave(object sender, EventArgs e)
        {
            if (!lbTagsHint.Focused && !lbTagsHint.ClientRectangle.Contains(lbTagsHint.PointToClient(Cursor.Position))) lbTagsHint.Visible = false;
        }

        private void rtbTags_Click(object sender, EventArgs e)
        {
            lbTagsHint.Visible = false;
        }

        /// <summary>
        /// The chosen tag takes the place of the one being typed.
        /// </summary>
        private void lbTagsHint_DoubleClick(object sender, EventArgs e)
        {
            if (lbTagsHint.SelectedItem == null) return;
            int start;
            TypedTag(out start);
            string rest = rtbTags.Text.Substring(rtbTags.SelectionStart);
            string head = rtbTags.Text.Substring(0, start) + (start > 0 ? " " : "") + lbTagsHint.SelectedItem + ", ";
            rtbTags.Text = head + rest.TrimStart(' ', ',');
            rtbTags.SelectionStart = head.Length;
            lbTagsHint.Visible = false;
            rtbTags.Focus();
        }

        private void lbTagsHint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) lbTagsHint_DoubleClick(sender, e);
            if (e.KeyCode == Keys.Escape)
            {
                lbTagsHint.Visible = false;
                rtbTags.Focus();
            }
        }

        #endregion

        #region Clipboard and find

        private void cmsRTBNote_Opening(object sender, CancelEventArgs e)
        {
            bool selection = rtbEx.rtb1.SelectionLength > 0;
            cutToolStripMenuItem.Enabled = deleteToolStripMenuItem.Enabled = selection && !rtbEx.rtb1.ReadOnly;
            copyToolStripMenuItem.Enabled = selection;
            pasteToolStripMenuItem.Enabled = !rtbEx.rtb1.ReadOnly && (Clipboard.ContainsText() || Clipboard.ContainsImage());
            selectAllToolStripMenuItem2.Enabled = rtbEx.rtb1.TextLength > 0;
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtbEx.rtb1.Cut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtbEx.rtb1.Copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtbEx.rtb1.Paste();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtbEx.rtb1.SelectedText = string.Empty;
        }

        private void selectAllToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            rtbEx.rtb1.SelectAll();
        }

        /// <summary>
        /// The box (Title or Tags) that their context menu cmsRTBTags was opened on.
        /// </summary>
        private RichTextBox TagsMenuBox
        {
            get { return (RichTextBox)cmsRTBTags.SourceControl; }
        }

        private void cutTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TagsMenuBox.Cut();
        }

        private void copyTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TagsMenuBox.Copy();
        }

        private void pastTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TagsMenuBox.Paste(DataFormats.GetFormat(DataFormats.Text));
        }

        private void deleteTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TagsMenuBox.SelectedText = string.Empty;
        }

        private void selectallTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TagsMenuBox.SelectAll();
        }

        private void openSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pnSearchText.Visible = true;
            pnSearchText.BringToFront();
            tbSearchText.Focus();
            tbSearchText.SelectAll();
        }

        /// <summary>
        /// Selects the next place of the text in the note after the selection, from the top again
        /// after the end.
        /// </summary>
        private void btFindNext_Click(object sender, EventArgs e)
        {
            string text = tbSearchText.Text;
            if (text.Length == 0) return;
            RichTextBox rtb = rtbEx.rtb1;
            int start = rtb.SelectionStart + rtb.SelectionLength;
            int found = start < rtb.TextLength ? rtb.Find(text, start, RichTextBoxFinds.None) : -1;
            if (found < 0) found = rtb.Find(text, 0, RichTextBoxFinds.None);
            if (found < 0)
            {
                MessageBox.Show(Dictionary.GetPhraseByKey("The text is not found."), Dictionary.GetPhraseByKey("Information"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            rtb.Select(found, text.Length);
            rtb.ScrollToCaret();
        }

        private void btCloseSearchPanel_Click(object sender, EventArgs e)
        {
            pnSearchText.Visible = false;
            rtbEx.rtb1.Focus();
        }

        private void rtbNote_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && pnSearchText.Visible) btCloseSearchPanel_Click(sender, e);
        }

        /// <summary>
        /// Enter in the find box finds the next place; Escape closes the find box and the hints.
        /// </summary>
        private void BigForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && tbSearchText.Focused)
            {
                btFindNext_Click(sender, e);
                e.SuppressKeyPress = true;
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (pnSearchText.Visible) btCloseSearchPanel_Click(sender, e);
                lbTagsHint.Visible = false;
            }
        }

        #endregion

        #region Attached files

        private void addFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog2.ShowDialog() != DialogResult.OK) return;
            AttachFiles(openFileDialog2.FileNames);
        }

        /// <summary>
        /// Attaches the files to the note in the editor; an unsaved note keeps them under
        /// CurrentFile_NoteId until it is saved.
        /// </summary>
        public void AttachFiles(string[] paths)
        {
            foreach (string path in paths)
            {
                if (!File.Exists(path)) continue;
                Note.AddFile(CurrentFile_NoteId, Path.GetFileName(path), Path.GetExtension(path), File.ReadAllBytes(path), Connection);
            }
            ValidationDataBaseSize();
            if (CurrentMode == "Edit" && gridBlogNew.gridBlogItems.ContainsKey(CurrentNoteId))
                gridBlogNew.gridBlogItems[CurrentNoteId].SetAttachmentButton(FilesArea.alFiles.Count > 0);
        }

        private void rtbNote_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
        }

        private void rtbNote_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) AttachFiles((string[])e.Data.GetData(DataFormats.FileDrop));
        }

        /// <summary>
        /// Writes the file into the temporary folder PortableNoteFiles and opens it with the shell.
        /// </summary>
        public void Open_File(int fileId)
        {
            byte[] data;
            NoteFile file = Note.GetFile(fileId, out data, Connection);
            if (data == null) return;
            string folder = Path.Combine(Path.GetTempPath(), "PortableNoteFiles");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, file.FileName);
            File.WriteAllBytes(path, data);
            try
            {
                Process.Start(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n" + path, Dictionary.GetPhraseByKey("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Save_File_As(int fileId)
        {
            byte[] data;
            NoteFile file = Note.GetFile(fileId, out data, Connection);
            if (data == null) return;
            using (SaveFileDialog dialog = new SaveFileDialog { FileName = file.FileName, Title = Dictionary.GetPhraseByKey("Save file as") })
            {
                if (dialog.ShowDialog() == DialogResult.OK) File.WriteAllBytes(dialog.FileName, data);
            }
        }

        public void Save_All_Files(ArrayList fileIds)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                foreach (int fileId in fileIds)
                {
                    byte[] data;
                    NoteFile file = Note.GetFile(fileId, out data, Connection);
                    if (data != null) File.WriteAllBytes(Path.Combine(dialog.SelectedPath, file.FileName), data);
                }
            }
        }

        /// <summary>
        /// The files strip has already let the file go; here it leaves the data file.
        /// </summary>
        private void Delete_File(int fileId)
        {
            Note.DeleteFile(fileId, Connection);
            ValidationDataBaseSize();
            if (CurrentMode == "Edit" && gridBlogNew.gridBlogItems.ContainsKey(CurrentNoteId))
                gridBlogNew.gridBlogItems[CurrentNoteId].SetAttachmentButton(FilesArea.alFiles.Count > 0);
        }

        /// <summary>
        /// A tile's attachment button: sender is the note id.
        /// </summary>
        private void ShowFileInfo(object sender, EventArgs e)
        {
            using (FileInfoForm form = new FileInfoForm(Convert.ToInt32(sender), this))
                form.ShowDialog();
        }

        #endregion

        #region Encryption

        private void bKey_Click(object sender, EventArgs e)
        {
            EncryptClick(sender, e);
        }

        /// <summary>
        /// The key button of the editor, or a tile's lock (sender its note id). A plain note gets
        /// a key and is stored encrypted from its next save; an encrypted one is decrypted with
        /// its key for reading and editing; a decrypted one can lose its encryption.
        /// </summary>
        private void EncryptClick(object sender, EventArgs e)
        {
            if (sender is int)
            {
                NoteEdit((int)sender);
                if (CurrentNoteId != (int)sender || CurrentMode != "Edit") return;
            }
            switch (CurrentEncryptMode)
            {
                case Encryption.EncryptionMode.Normal:
                    string key = AskKey(Dictionary.GetPhraseByKey("Key to encrypt the note"));
                    if (key == null) return;
                    if (AskKey(Dictionary.GetPhraseByKey("Repeat the key")) != key)
                    {
                        MessageBox.Show(Dictionary.GetPhraseByKey("The keys do not match."), Dictionary.GetPhraseByKey("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    CurrentEncryptionKey = key;
                    SetEncryptMode(Encryption.EncryptionMode.Decrypt);
                    unsavedData = true;
                    break;
                case Encryption.EncryptionMode.Encrypt:
                    key = AskKey(Dictionary.GetPhraseByKey("Key of the note"));
                    if (key == null) return;
                    string text = Encryption.Decrypt(rtbEx.rtb1.Text, key);
                    if (text == null)
                    {
                        MessageBox.Show(Dictionary.GetPhraseByKey("Wrong key."), Dictionary.GetPhraseByKey("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    CurrentEncryptionKey = key;
                    rtbEx.rtb1.ReadOnly = false;
                    ShowRtf(text);
                    SetEncryptMode(Encryption.EncryptionMode.Decrypt);
                    unsavedData = false;
                    break;
                case Encryption.EncryptionMode.Decrypt:
                    if (MessageBox.Show(Dictionary.GetPhraseByKey("Remove the encryption of the note?"), Dictionary.GetPhraseByKey("Сonfirmation"),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
                    CurrentEncryptionKey = string.Empty;
                    SetEncryptMode(Encryption.EncryptionMode.Normal);
                    unsavedData = true;
                    break;
            }
        }

        private void SetEncryptMode(Encryption.EncryptionMode mode)
        {
            CurrentEncryptMode = mode;
            System.Drawing.Image image = mode == Encryption.EncryptionMode.Encrypt ? Properties.Resources.encrypt
                : mode == Encryption.EncryptionMode.Decrypt ? Properties.Resources.decrypt : Properties.Resources.encrypt_gray;
            rtbEx.btEncrypt.BackgroundImage = bKey.BackgroundImage = image;
        }

        /// <summary>
        /// The key the user types, or null when the dialog is cancelled or left empty.
        /// </summary>
        private string AskKey(string title)
        {
            using (UsePasswordForm form = new UsePasswordForm())
            {
                form.Text = title;
                if (form.ShowDialog(this) != DialogResult.OK) return null;
                string key = ((TextBox)form.Controls.Find("tbPass", true)[0]).Text;
                return key.Length == 0 ? null : key;
            }
        }

        #endregion
    }
}
