using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProductNote
{
    public partial class BigForm
    {
        private void GridPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void btShowMode_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void cmShowAll_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void cmShowFullNotes_Yes_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void cmShowFullNotes_No_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void shortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void gridToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void toNewDataFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void toTxtFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void deleteSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void cmSortByDate_Desc_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void cmSortByDate_Asc_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void selectAllToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void deselectAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void deselectAllInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void mergeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void viewModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void selectAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void OpenInGridBlog(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }

        private void SelectClick(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [grid]
        }
    }
}
