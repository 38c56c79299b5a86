using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace ProductNote
{
    public partial class BigForm
    {
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SetSettingsForm form = new SetSettingsForm(Connection, this))
                form.ShowDialog(this);
        }

        private void settingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            mnOpen_Click(sender, e);
            settingsToolStripMenuItem_Click(sender, e);
        }

        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SearchForm search = SearchForm.GetSearchFormObject(this);
            search.Show();
            search.Activate();
        }

        private void btSearchOpen_Click(object sender, EventArgs e)
        {
            searchToolStripMenuItem_Click(sender, e);
        }

        #region Print

        /// <summary>
        /// Prints the note of the editor, its title above its text, after the print dialog and a
        /// preview.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            printDocument1.PrintPage -= printDocument1_PrintPage;
            printDocument1.PrintPage += printDocument1_PrintPage;
            printDocument1.DocumentName = tbTitle.Text;
            printDialog1.Document = printDocument1;
            printPreviewDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog(this) != DialogResult.OK) return;
            checkPrint = 0;
            printPreviewDialog1.ShowDialog(this);
        }

        /// <summary>
        /// Draws a page of the note; checkPrint is where the text goes on from on the next page.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            string text = (tbTitle.Text + "\n\n" + rtbEx.rtb1.Text).Substring(checkPrint);
            using (Font font = new Font(Settings.FontFamily, Math.Max(8, Settings.FontSize + 2)))
            {
                int chars, lines;
                e.Graphics.MeasureString(text, font, e.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
                e.Graphics.DrawString(text.Substring(0, chars), font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
                checkPrint += chars;
                e.HasMorePages = chars > 0 && chars < text.Length;
            }
            if (!e.HasMorePages) checkPrint = 0;
        }

        #endregion

        /// <summary>
        /// The tray's Print screen: the screen as a picture on the clipboard.
        /// </summary>
        private void screenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            using (Bitmap screen = new Bitmap(bounds.Width, bounds.Height))
            {
                using (Graphics g = Graphics.FromImage(screen))
                    g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                Clipboard.SetImage(screen);
            }
        }

        private void aboutPortableNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Portable Tag Notes " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version + "\n\n" + Variables.homeSiteURL,
                Dictionary.GetPhraseByKey("About Portable Tag Notes"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Tools › System: what the open data file holds.
        /// </summary>
        private void systemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Dictionary.GetPhraseByKey("Data file") + ": " + filePath + "\n"
                + Dictionary.GetPhraseByKey("Size") + ": " + Math.Round(new FileInfo(filePath).Length / 1024.0, 1) + " KB\n"
                + Dictionary.GetPhraseByKey("Notes") + ": " + Note.GetAllId(Connection).Count + "\n"
                + Dictionary.GetPhraseByKey("Tags") + ": " + Tags.GetAll(Connection).Count + "\n"
                + Dictionary.GetPhraseByKey("Password") + ": " + Dictionary.GetPhraseByKey(password == DataBaseService.DefaultPassword ? "No" : "Yes"),
                Dictionary.GetPhraseByKey("System"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
