using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ProductNote
{
    public partial class BigForm
    {
        #region View mode

        private void SetGridShowMode(GridBlogNew.ShowMode mode)
        {
            CurrentGridShowMode = mode;
            Settings.GridBlogViewMode = mode.ToString();
            if (mode == GridBlogNew.ShowMode.Grid) gridBlogNew.AddGrid();
            gBlogFillGrid(Settings.GridBlogData, false);
        }

        /// <summary>
        /// Steps through the modes: Small, Medium, Big, Grid, and round again.
        /// </summary>
        private void btShowMode_Click(object sender, EventArgs e)
        {
            SetGridShowMode((GridBlogNew.ShowMode)(((int)CurrentGridShowMode + 1) % 4));
        }

        private void viewModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btShowMode_Click(sender, e);
        }

        private void cmShowFullNotes_Yes_Click(object sender, EventArgs e)
        {
            SetGridShowMode(GridBlogNew.ShowMode.Big);
        }

        private void cmShowFullNotes_No_Click(object sender, EventArgs e)
        {
            SetGridShowMode(GridBlogNew.ShowMode.Medium);
        }

        private void shortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetGridShowMode(GridBlogNew.ShowMode.Small);
        }

        private void gridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetGridShowMode(GridBlogNew.ShowMode.Grid);
        }

        #endregion

        #region Show all, order

        private void cmShowAll_Click(object sender, EventArgs e)
        {
            selectedTreeNode = "";
            gvTagsSelectedCell = -1;
            gBlogFillGrid("", false);
        }

        private void GridPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            cmShowAll_Click(sender, e);
        }

        private void SortGridByDate(Note.Sort order)
        {
            sortGridBlog = order;
            Settings.GridBlogSortingAscDesc = order.ToString();
            cmSortByDate_Desc.Checked = order == Note.Sort.DESC;
            cmSortByDate_Asc.Checked = order == Note.Sort.ASC;
            gBlogFillGrid(Settings.GridBlogData, false);
        }

        private void cmSortByDate_Desc_Click(object sender, EventArgs e)
        {
            SortGridByDate(Note.Sort.DESC);
        }

        private void cmSortByDate_Asc_Click(object sender, EventArgs e)
        {
            SortGridByDate(Note.Sort.ASC);
        }

        #endregion

        #region Select

        /// <summary>
        /// Marks a shown note as selected or not: a tile's select button and its title strip, or
        /// its row of the grid.
        /// </summary>
        private void SetSelectionMark(int noteId, bool selected)
        {
            if (CurrentGridShowMode == GridBlogNew.ShowMode.Grid) gridBlogNew.gridNotes.MarkSelected(noteId, selected);
            Control[] found = GridPanel.Controls.Find("lSelect_" + noteId, true);
            if (found.Length == 0) return;
            ((Button)found[0]).BackgroundImage = selected ? Properties.Resources.select_true : Properties.Resources.select;
            found[0].Parent.BackColor = selected ? Settings.ColorSelectedTitleGridBlogItem : Settings.ColorPanelTitleGridBlogItem;
        }

        /// <summary>
        /// A tile's select button, or its title strip (redirected to the strip's button).
        /// </summary>
        private void SelectClick(object sender, EventArgs e)
        {
            if (sender is LinkLabel) sender = ((LinkLabel)sender).Parent;
            if (sender is Panel)
            {
                Control[] found = ((Panel)sender).Controls.Find("lSelect_" + ((Panel)sender).Name.Replace("pNo_Title_", ""), false);
                if (found.Length == 0) return;
                sender = found[0];
            }
            string name = ((Button)sender).Name;
            int noteId = int.Parse(name.Substring(name.IndexOf("_") + 1));
            if (!selectedNotes.Remove(noteId)) selectedNotes.Add(noteId);
            SetSelectionMark(noteId, selectedNotes.Contains(noteId));
        }

        /// <summary>
        /// Every note of the data file.
        /// </summary>
        private void selectAllToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            foreach (int noteId in Note.GetAllId(Connection))
                if (!selectedNotes.Contains(noteId)) selectedNotes.Add(noteId);
            foreach (int noteId in gridBlogNew.ShownPage) SetSelectionMark(noteId, true);
        }

        /// <summary>
        /// Every note shown.
        /// </summary>
        private void selectAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            foreach (int noteId in gridBlogNew.ShownPage)
            {
                if (!selectedNotes.Contains(noteId)) selectedNotes.Add(noteId);
                SetSelectionMark(noteId, true);
            }
        }

        private void deselectAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            selectedNotes.Clear();
            foreach (int noteId in gridBlogNew.ShownPage) SetSelectionMark(noteId, false);
        }

        private void deselectAllInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (int noteId in gridBlogNew.ShownPage)
            {
                selectedNotes.Remove(noteId);
                SetSelectionMark(noteId, false);
            }
        }

        /// <summary>
        /// A tile's expand button "btOpen_id": the whole note in its tile, or back again.
        /// </summary>
        private void OpenInGridBlog(object sender, EventArgs e)
        {
            string name = ((Button)sender).Name;
            gridBlogNew.OpenFulNoteInGridBlog(int.Parse(name.Substring(name.IndexOf("_") + 1)), CurrentGridShowMode, this, false, Connection);
        }

        #endregion

        #region Selected notes, data files

        private bool HaveSelectedNotes()
        {
            if (selectedNotes.Count > 0) return true;
            MessageBox.Show(Dictionary.GetPhraseByKey("No selected notes!"), Dictionary.GetPhraseByKey("Information"),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        private void deleteSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!HaveSelectedNotes()) return;
            using (SelectedNotes form = new SelectedNotes(new List<int>(selectedNotes), SelectedNotes.Mode.Delete))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;
            }
            selectedNotes.Clear();
            Tags.DeleteUnusedTags(Connection);
            if (CurrentMode == "Edit" && Note.GetNote(CurrentNoteId, Connection) == null) SetInsertMode();
            RenderingVisualData();
        }

        private void ExportSelected(SelectedNotes.Mode mode)
        {
            if (!HaveSelectedNotes()) return;
            using (SelectedNotes form = new SelectedNotes(new List<int>(selectedNotes), mode, this))
                form.ShowDialog(this);
        }

        private void toNewDataFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportSelected(SelectedNotes.Mode.ExportToDB);
        }

        private void toTxtFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportSelected(SelectedNotes.Mode.ExportToTxt);
        }

        /// <summary>
        /// Chosen notes of another data file join this one.
        /// </summary>
        private void mergeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
            if (string.Equals(System.IO.Path.GetFullPath(openFileDialog1.FileName), System.IO.Path.GetFullPath(filePath), StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show(Dictionary.GetPhraseByKey("This data file is open already."), Dictionary.GetPhraseByKey("Information"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (SelectedNotes form = new SelectedNotes(openFileDialog1.FileName, this))
                form.ShowDialog(this);
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK) OpenDataFile(openFileDialog1.FileName);
        }

        #endregion
    }
}
