using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProductNote
{
    public partial class BigForm
    {
        private void pbSearch_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void tbSearch_KeyUp(object sender, KeyEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void tbSearch_MouseClick(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void tbSearch_Validating(object sender, CancelEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void gvTags_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void gvTags_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void gvTags_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void gvTags_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void BigTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void BigTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void BigTree_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void BigTree_MouseUp(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void BigTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void deselectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void copyNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void createNoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void ExpandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void CollapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void markColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void getСolorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void managTagToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void btSortByCount_MouseLeave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void btSortByCount_MouseMove(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void btSortByCount_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void btSortByName_MouseLeave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void btSortByName_MouseMove(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void btSort_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void btCollapseAll_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void btColorSort_MouseLeave(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void btColorSort_MouseMove(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void btColorSort_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void treeViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void tagsOnlyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }

        private void tagsGreуdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [tags]
        }
    }
}
