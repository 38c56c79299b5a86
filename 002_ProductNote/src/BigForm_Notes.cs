using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProductNote
{
    public partial class BigForm
    {
        public Event EventObj
        {
            set { throw new NotImplementedException(); } // [notes]
        }

        public void NoteEdit(int noteId)
        {
            throw new NotImplementedException(); // [notes]
        }

        public void NoteEdit(int noteId, object sender)
        {
            throw new NotImplementedException(); // [notes]
        }

        public void DeleteNote(int noteId)
        {
            throw new NotImplementedException(); // [notes]
        }

        private bool Validation()
        {
            throw new NotImplementedException(); // [notes]
        }

        public void Open_File(int fileId)
        {
            throw new NotImplementedException(); // [notes]
        }

        public void Save_File_As(int fileId)
        {
            throw new NotImplementedException(); // [notes]
        }

        public void Save_All_Files(ArrayList fileIds)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void Delete_File(int fileId)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void rtbTags_KeyDown(object sender, KeyEventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void rtbTags_Leave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void rtbTags_KeyUp(object sender, KeyEventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void rtbTags_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void cutTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void copyTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void pastTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void deleteTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void selectallTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void rtbNote_KeyUp(object sender, KeyEventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void cmsRTBNote_Opening(object sender, CancelEventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void selectAllToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void addFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void openSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void BigForm_KeyDown(object sender, KeyEventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void bNewNote_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void bKey_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void btCloseSearchPanel_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void btFindNext_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void ShowFileInfo(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void DeleteClick(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void EncryptClick(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void NoteClick(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void rtbNote_DragEnter(object sender, DragEventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void rtbNote_DragDrop(object sender, DragEventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void lbTagsHint_DoubleClick(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void lbTagsHint_KeyDown(object sender, KeyEventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void backgroundWorkerInsert_DoWork(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void backgroundWorkerInsert_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void backgroundWorkerEdit_DoWork(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }

        private void backgroundWorkerEdit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            throw new NotImplementedException(); // [notes]
        }
    }
}
