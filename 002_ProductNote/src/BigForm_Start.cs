using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProductNote
{
    public partial class BigForm
    {
        public delegate void DelegateRenderingVisualData();

        public BigForm(string commandLineArgument) : this()
        {
            throw new NotImplementedException(); // [start]
        }

        public void RenderingVisualData()
        {
            throw new NotImplementedException(); // [start]
        }

        public void NoteFunctionsCreateTree()
        {
            throw new NotImplementedException(); // [start]
        }

        public void RestoreSettingsWhenLoad(bool flag)
        {
            throw new NotImplementedException(); // [start]
        }

        public void SetColors()
        {
            throw new NotImplementedException(); // [start]
        }

        public void SetFonts()
        {
            throw new NotImplementedException(); // [start]
        }

        private void SetInsertMode()
        {
            throw new NotImplementedException(); // [start]
        }

        private void HideFilesArea()
        {
            throw new NotImplementedException(); // [start]
        }

        private void UpdateFilesArea(ArrayList files)
        {
            throw new NotImplementedException(); // [start]
        }

        private void gBlogFillGrid(string gridBlogData, bool flag)
        {
            throw new NotImplementedException(); // [start]
        }

        private void btCollapse_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [start]
        }

        private void panelBottomContainer_VisibleChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [start]
        }

        private void panelBottom_Resize(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [start]
        }

        private void collapsibleSplitter2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            throw new NotImplementedException(); // [start]
        }

        private void pnTitleForTagsView_SizeChanged(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [start]
        }

        private void notifyIcon1_MouseUp(object sender, MouseEventArgs e)
        {
            throw new NotImplementedException(); // [start]
        }

        private void mnOpen_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [start]
        }

        private void mnClose_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [start]
        }

        private void BigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            throw new NotImplementedException(); // [start]
        }

        private void BigForm_ResizeEnd(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [start]
        }

        private void btAdvanced_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [start]
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [start]
        }
    }
}
