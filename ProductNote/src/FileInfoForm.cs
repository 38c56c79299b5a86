/*
 * Shows the files of one note in a grid and lets the user open them, save one, or save all through
 * the owning BigForm. Load reads the note by its id, puts each NoteFile in its row's Tag and pads
 * the grid with blank rows. The click and menu handlers take the file from the selected row's Tag
 * and hand its FileId to BigForm, so rows must be filled before any handler acts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// Form, want showing informacion about files which used in note.
    /// </summary>
    public partial class FileInfoForm : Form
    {
        /// <summary>
        /// Identificator of note
        /// </summary>
        private int noteId;

        /// <summary>
        /// Object of note
        /// </summary>
        private Note note;

        /// <summary>
        /// Object of form BigForm
        /// </summary>
        private BigForm bigForm;

        public FileInfoForm(int noteId, BigForm bigForm)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.icon;
            this.noteId = noteId;
            this.bigForm = bigForm;
        }

        /// <summary>
        /// On Load event fill DataGrid with data.
        /// </summary>
        private void FileInfoForm_Load(object sender, EventArgs e)
        {
            Dictionary.SetAllTextsOnFormFromCurrentDictionary(Dictionary.CurrentDictionary, this);

            int RowCounter = 1;
            // The note is read here, not in the constructor, and kept in the field so the save-all
            // handler can reuse its file list.
            note = Note.GetNote(this.noteId, BigForm.Connection);
            DataGridViewRow dgvrAddItem;

            foreach (NoteFile Item in note.Files)
            {
                dgvrAddItem = new DataGridViewRow();
                dgvrAddItem.Tag = Item;
                dgvrAddItem.ContextMenuStrip = cmsFileContext;
                dgvrAddItem.CreateCells(dgvFile);

                dgvrAddItem.Cells[0].Value = RowCounter;
                dgvrAddItem.Cells[0].Style.Alignment = DataGridViewContentAlignment.TopCenter;

                dgvrAddItem.Cells[1].Value = Item.FileName;
                // Sizes above 1024 are divided by 1024 and shown as MB, others as KB; for example
                // 2048 gives "2 MB" and 512.5 gives "512.5 KB".
                if (Item.Size > 1024)
                {
                    dgvrAddItem.Cells[2].Value = (Math.Round(Item.Size / 1024, 2)).ToString() + " MB";
                }
                else dgvrAddItem.Cells[2].Value = (Math.Round(Item.Size, 2)).ToString() + " KB";

                dgvFile.Rows.Add(dgvrAddItem);
                RowCounter++;
            }

            // RowCounter is one past the last file number, so blank rows are added until it
            // reaches 5; one file gives three blank rows, four rows in all, and five or more files
            // add none.
            for (; RowCounter < 5; RowCounter++)
            {
                dgvrAddItem = new DataGridViewRow();
                dgvrAddItem.CreateCells(dgvFile);
                dgvFile.Rows.Add(dgvrAddItem);
            }
        }

        private void dgvFile_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Blank filler rows have no Tag, so a click on them does nothing.
            if (dgvFile.SelectedRows[0].Tag == null) return;
            NoteFile Item = (NoteFile)dgvFile.SelectedRows[0].Tag;
            bigForm.Open_File(Item.FileId);
        }

        private void miOpenFile_Click(object sender, EventArgs e)
        {
            if (dgvFile.SelectedRows[0].Tag == null) return;
            NoteFile Item = (NoteFile)dgvFile.SelectedRows[0].Tag;
            bigForm.Open_File(Item.FileId);
        }

        private void miSaveFileAs_Click(object sender, EventArgs e)
        {
            if (dgvFile.SelectedRows[0].Tag == null) return;
            NoteFile Item = (NoteFile)dgvFile.SelectedRows[0].Tag;
            bigForm.Save_File_As(Item.FileId);
        }

        private void miSaveAllFiles_Click(object sender, EventArgs e)
        {
            // A blank selected row stops the save, but every file of the note is saved, whichever
            // row is selected.
            if (dgvFile.SelectedRows[0].Tag == null) return;
            NoteFile Item = (NoteFile)dgvFile.SelectedRows[0].Tag;
            System.Collections.ArrayList Files = new System.Collections.ArrayList();
            foreach (NoteFile NF in note.Files)
            {
                Files.Add(NF.FileId);
            }
            bigForm.Save_All_Files(Files);
        }

        private void dgvFile_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 on the header; otherwise the row under the mouse is selected so the
            // context menu acts on it.
            if (e.RowIndex == -1) return;
            dgvFile.Rows[e.RowIndex].Selected = true;
        }

        private void cmsFileContext_Opening(object sender, CancelEventArgs e)
        {
            // Menu texts are looked up again on each opening, so they follow the current
            // dictionary.
            this.miOpenFile.Text = Dictionary.GetPhraseByKey("Open file");
            this.miSaveFileAs.Text = Dictionary.GetPhraseByKey("Save file as");
            this.miSaveAllFiles.Text = Dictionary.GetPhraseByKey("Save all files");
        }

        private void FileInfoForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
