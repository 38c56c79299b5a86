using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ProductNote
{
    public partial class BigForm
    {
        private void aboutPortableNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [settings]
        }

        private void screenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [settings]
        }

        private void settingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [settings]
        }

        private void btSearchOpen_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [settings]
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [settings]
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [settings]
        }

        private void systemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [settings]
        }

        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException(); // [settings]
        }
    }
}
