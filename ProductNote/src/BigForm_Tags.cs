using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProductNote
{
    public partial class BigForm
    {
        #region Tree and list

        /// <summary>
        /// Shows the notes of the tag (or of the tags, their ids separated by commas) in the grid.
        /// </summary>
        private void ShowNotesOfTags(string tagIds)
        {
            gBlogFillGrid(tagIds, false);
            ShowActiveGBIN();
        }

        private void BigTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            BigTree.SelectedNode = e.Node;
            // A click on the plus only opens or closes the tag.
            if (e.Button != MouseButtons.Left || !e.Node.Bounds.Contains(e.Location)) return;
            if (e.Node.Level == 0)
            {
                selectedTreeNode = e.Node.ImageKey;
                ShowNotesOfTags(e.Node.ImageKey);
            }
            else
                NoteEdit((int)e.Node.Tag);
        }

        private void BigTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level > 0) NoteEdit((int)e.Node.Tag);
        }

        /// <summary>
        /// A tag's notes are read when it opens.
        /// </summary>
        private void BigTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Level != 0) return;
            e.Node.Nodes.Clear();
            foreach (Note note in Note.GetNotesForTag(Convert.ToInt32(e.Node.ImageKey), null, Connection))
                e.Node.Nodes.Add(NoteFunctions.NoteNode(note));
        }

        /// <summary>
        /// A closed tag forgets its notes, so that they are read anew when it opens again.
        /// </summary>
        private void BigTree_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Level != 0) return;
            e.Node.Nodes.Clear();
            e.Node.Nodes.Add(NoteFunctions.NotLoadedNode);
        }

        private void BigTree_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && BigTree.GetNodeAt(e.Location) == null) BigTree.SelectedNode = null;
        }

        /// <summary>
        /// The tags as a list, filtered and ordered as the tree; a row's Tag holds the tag id.
        /// </summary>
        private void FillTagsList()
        {
            gvTags.Rows.Clear();
            List<KeyValuePair<Tags, int>> tags = NoteFunctions.SortTags(Tags.GetAllWithCount(Connection), sort, sortName);
            foreach (KeyValuePair<Tags, int> tag in tags)
            {
                if (SearchText.Length > 0 && tag.Key.Text.IndexOf(SearchText, StringComparison.OrdinalIgnoreCase) < 0) continue;
                int row = gvTags.Rows.Add(tag.Key.Text, tag.Value);
                gvTags.Rows[row].Tag = tag.Key.Id;
                if (!string.IsNullOrEmpty(tag.Key.MarkColor))
                    gvTags.Rows[row].Cells[0].Style.ForeColor = gvTags.Rows[row].Cells[1].Style.ForeColor = ColorTranslator.FromHtml(tag.Key.MarkColor);
            }
        }

        private void gvTags_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            gvTagsSelectedCell = Convert.ToInt32(gvTags.Rows[e.RowIndex].Tag);
            ShowNotesOfTags(gvTagsSelectedCell.ToString());
        }

        /// <summary>
        /// A right click chooses the row the menu then works on.
        /// </summary>
        private void gvTags_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.RowIndex < 0) return;
            gvTags.Rows[e.RowIndex].Selected = true;
            gvTagsSelectedCell = Convert.ToInt32(gvTags.Rows[e.RowIndex].Tag);
        }

        private void gvTags_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            gvTags.Cursor = e.RowIndex >= 0 ? Cursors.Hand : Cursors.Default;
        }

        private void gvTags_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            gvTags.Cursor = Cursors.Default;
        }

        #endregion

        #region Filter

        private void tbSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (SearchText == oldSearchParameter) return;
            oldSearchParameter = SearchText;
            NoteFunctionsCreateTree();
        }

        /// <summary>
        /// The placeholder leaves the box when the user comes to type.
        /// </summary>
        private void tbSearch_MouseClick(object sender, MouseEventArgs e)
        {
            if (tbSearch.Text == Dictionary.GetPhraseByKey("Search among the tags"))
            {
                tbSearch.Text = string.Empty;
                tbSearch.ForeColor = Settings.ColorText;
            }
        }

        private void tbSearch_Validating(object sender, CancelEventArgs e)
        {
            if (tbSearch.Text.Trim().Length > 0) return;
            tbSearch.Text = Dictionary.GetPhraseByKey("Search among the tags");
            tbSearch.ForeColor = SystemColors.GrayText;
        }

        private void pbSearch_Click(object sender, EventArgs e)
        {
            oldSearchParameter = SearchText;
            NoteFunctionsCreateTree();
        }

        #endregion

        #region View and order

        private void SetTreeStyle(NoteFunctions.TagsAreaView style)
        {
            Settings.CurrentTreeStyle = style.ToString();
            ShowTreeStyle(style);
            NoteFunctionsCreateTree();
        }

        /// <summary>
        /// The tags panel in the style, its item ticked in the View menu.
        /// </summary>
        private void ShowTreeStyle(NoteFunctions.TagsAreaView style)
        {
            CurrentTreeStyle = style;
            tsmiTreeView.Checked = style == NoteFunctions.TagsAreaView.TreeView;
            tsmiTagsOnly.Checked = style == NoteFunctions.TagsAreaView.TagsOnly;
            tsmiTagsGrid.Checked = style == NoteFunctions.TagsAreaView.TagsGrid;
            gvTags.Visible = style == NoteFunctions.TagsAreaView.TagsGrid;
            BigTree.Visible = !gvTags.Visible;
        }

        private void tagsOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTreeStyle(NoteFunctions.TagsAreaView.TagsOnly);
        }

        private void tagsGridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTreeStyle(NoteFunctions.TagsAreaView.TagsGrid);
        }

        private void treeViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetTreeStyle(NoteFunctions.TagsAreaView.TreeView);
        }

        /// <summary>
        /// Orders the tags by the parameter; asking again for the same one turns the order round.
        /// </summary>
        private void SortTagsBy(Tags.SortName by, Tags.Sort firstOrder)
        {
            sort = sortName == by ? (sort == Tags.Sort.ASC ? Tags.Sort.DESC : Tags.Sort.ASC) : firstOrder;
            sortName = by;
            Settings.TreeSortingParameter = sortName.ToString();
            Settings.TreeSortingAscDesc = sort.ToString();
            NoteFunctionsCreateTree();
        }

        private void btSort_Click(object sender, EventArgs e)
        {
            SortTagsBy(Tags.SortName.Tag, Tags.Sort.ASC);
        }

        private void btSortByCount_Click(object sender, EventArgs e)
        {
            SortTagsBy(Tags.SortName.Count, Tags.Sort.DESC);
        }

        private void btColorSort_Click(object sender, EventArgs e)
        {
            SortTagsBy(Tags.SortName.Color, Tags.Sort.ASC);
        }

        private void btCollapseAll_Click(object sender, EventArgs e)
        {
            BigTree.CollapseAll();
        }

        private void CollapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BigTree.CollapseAll();
        }

        private void ExpandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BigTree.ExpandAll();
        }

        private void btSortByName_MouseLeave(object sender, EventArgs e)
        {
            Button_MouseLeave_ForHelp(sender, e);
        }

        private void btSortByName_MouseMove(object sender, MouseEventArgs e)
        {
            Button_MouseMove_ForHelp(sender, e);
        }

        private void btSortByCount_MouseLeave(object sender, EventArgs e)
        {
            Button_MouseLeave_ForHelp(sender, e);
        }

        private void btSortByCount_MouseMove(object sender, MouseEventArgs e)
        {
            Button_MouseMove_ForHelp(sender, e);
        }

        private void btColorSort_MouseLeave(object sender, EventArgs e)
        {
            Button_MouseLeave_ForHelp(sender, e);
        }

        private void btColorSort_MouseMove(object sender, MouseEventArgs e)
        {
            Button_MouseMove_ForHelp(sender, e);
        }

        #endregion

        #region Colour, name, new note, select

        /// <summary>
        /// The tag chosen in the tree, or null.
        /// </summary>
        private Tags TreeTag()
        {
            TreeNode node = BigTree.SelectedNode;
            if (node == null) return null;
            if (node.Level > 0) node = node.Parent;
            return Tags.GetById(Convert.ToInt32(node.ImageKey), Connection);
        }

        /// <summary>
        /// The tag chosen in the list, or null.
        /// </summary>
        private Tags ListTag()
        {
            return gvTags.SelectedRows.Count == 0 ? null : Tags.GetById(Convert.ToInt32(gvTags.SelectedRows[0].Tag), Connection);
        }

        private void markColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tags tag = TreeTag();
            if (tag == null || colorDialog1.ShowDialog() != DialogResult.OK) return;
            Tags.SetColor(ColorTranslator.ToHtml(colorDialog1.Color), tag.Id, Connection);
            NoteFunctionsCreateTree();
        }

        private void getColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tags tag = TreeTag();
            if (tag == null || string.IsNullOrEmpty(tag.MarkColor)) return;
            colorDialog1.Color = ColorTranslator.FromHtml(tag.MarkColor);
            colorDialog1.CustomColors = new int[] { ColorTranslator.ToWin32(colorDialog1.Color) };
        }

        private static void CopyName(Tags tag)
        {
            if (tag != null) Clipboard.SetText(tag.Text);
        }

        private void copyNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyName(TreeTag());
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            CopyName(ListTag());
        }

        /// <summary>
        /// A new note with the tag filled in.
        /// </summary>
        private void CreateNoteForTag(Tags tag)
        {
            if (tag == null || !QuestionIfHaveUnsavedData()) return;
            SetInsertMode();
            rtbTags.Text = tag.Text + ", ";
            unsavedData = false;
            tbTitle.Focus();
        }

        private void createNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateNoteForTag(TreeTag());
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            CreateNoteForTag(ListTag());
        }

        /// <summary>
        /// The chosen tags stand out in the tree, and the grid shows their notes (all notes when
        /// none is chosen).
        /// </summary>
        private void ShowSelectedTags()
        {
            NoteFunctionsCreateTree();
            ShowNotesOfTags(string.Join(",", selectedTreeNodesTags));
        }

        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tags tag = TreeTag();
            if (tag == null) return;
            if (!selectedTreeNodesTags.Remove(tag.Id)) selectedTreeNodesTags.Add(tag.Id);
            ShowSelectedTags();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectedTreeNodesTags.Clear();
            foreach (TreeNode node in BigTree.Nodes) selectedTreeNodesTags.Add(Convert.ToInt32(node.ImageKey));
            ShowSelectedTags();
        }

        private void deselectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectedTreeNodesTags.Clear();
            ShowSelectedTags();
        }

        #endregion

        #region Manage

        /// <summary>
        /// TagManageForm renames, merges or deletes the tag; the window then shows the result.
        /// </summary>
        private void ManageTag(Tags tag)
        {
            if (tag == null) return;
            using (TagManageForm form = new TagManageForm(tag.Id))
            {
                if (form.ShowDialog(this) != DialogResult.OK) return;
            }
            selectedTreeNodesTags.Remove(tag.Id);
            if (CurrentMode == "Edit" && Note.GetNote(CurrentNoteId, Connection) == null) SetInsertMode();
            NoteFunctionsCreateTree();
            gBlogFillGrid(Tags.GetById(tag.Id, Connection) == null ? "" : Settings.GridBlogData, false);
        }

        private void managTagToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManageTag(TreeTag());
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            ManageTag(ListTag());
        }

        #endregion
    }
}
