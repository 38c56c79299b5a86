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
            // Exit stops the scheduler as the window closes; a test disposes the window instead.
            form.Disposed += delegate { form.eventsSheduler.Stop(); };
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

        [Fact]
        public void TheGridShowsAPageAtATimeAndTheLayoutComesFromSettings()
        {
            using (DataFile file = new DataFile())
            {
                for (int i = 0; i < 3; i++) Note.Insert("n" + i, "", DateTime.Now.AddMinutes(i), DateTime.Now, null, false, file.Connection);
                Settings.CountItemsOnPage = 2;
                Settings.GridBlogViewMode = "Small";
                Settings.PanelLeftConteiner_Collaps = true;
                Settings.CurrentTreeStyle = "TagsGrid";
                using (BigForm form = Start())
                {
                    Assert.True(Ui.MenuItem(form, "tsmiTagsGrid").Checked);
                    Assert.False(Ui.MenuItem(form, "tsmiTagsOnly").Checked);
                    Assert.Equal(GridBlogNew.ShowMode.Small, form.CurrentGridShowMode);
                    Assert.False(form.Controls.Find("panelLeftConteiner", true)[0].Visible);
                    Assert.Equal(2, form.gridBlogNew.gridBlogItems.Count);
                    form.Controls.Find("GridPanel", true)[0].Parent.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>())
                        .Single(b => b.Text == ">").PerformClick();
                    Assert.Single(form.gridBlogNew.gridBlogItems);
                }
            }
        }
    }
}
