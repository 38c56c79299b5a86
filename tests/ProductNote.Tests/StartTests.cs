using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ProductNote.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Shows the main window on the open data file, as Program.Main does, and lets it load.
        /// </summary>
        internal static BigForm Start()
        {
            BigForm form = new BigForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        internal static TreeView Tree(BigForm form)
        {
            return (TreeView)form.Controls.Find("BigTree", true)[0];
        }

        [Fact]
        public void TheMainWindowShowsTheFilesNotesAndTags()
        {
            using (DataFile file = new DataFile())
            {
                int first = Note.Insert("first", "", DateTime.Now.AddDays(-1), DateTime.Now, null, false, file.Connection);
                int second = Note.Insert("second", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                Tags.Insert("work", first, 1, "", file.Connection);
                Tags.Insert("work", second, 1, "", file.Connection);
                Tags.Insert("home", second, 2, "", file.Connection);

                using (BigForm form = Start())
                {
                    Assert.Equal(new[] { " [2] work", " [1] home" }, Tree(form).Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal(new[] { second, first }, form.gridBlogNew.gridBlogItems.Keys);
                    Assert.True(form.notifyIcon1.Visible);
                }
            }
        }
    }
}
