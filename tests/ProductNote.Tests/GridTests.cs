using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ProductNote.Tests
{
    public class GridTests
    {
        /// <summary>
        /// Three notes made a day apart, the oldest first, tagged "t"; the middle one has a file
        /// and an event.
        /// </summary>
        private static int[] Seed(DataFile file)
        {
            int[] ids = new int[3];
            for (int i = 0; i < 3; i++)
            {
                ids[i] = Note.Insert("note " + i, @"{\rtf1 text " + i + "}", DateTime.Now.AddDays(i - 3), DateTime.Now, null, false, file.Connection);
                Tags.Insert("t", ids[i], 1, "#00FF00", file.Connection);
            }
            Note.AddFile(ids[1], "f.txt", ".txt", new byte[] { 7 }, file.Connection);
            Event.Insert(new Event(ids[1], DateTime.Now.AddDays(3), DateTime.Now, true, false, false, 0, 0, 0, 0, false, -1, false, -1, 'e'), true, file.Connection);
            return ids;
        }

        private static void SetDialogFile(object form, string field, string path)
        {
            ((FileDialog)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).FileName = path;
        }

        [Fact]
        public void TheViewModesFillTheGridAndTheDateSortOrdersIt()
        {
            using (DataFile file = new DataFile())
            {
                int[] ids = Seed(file);
                using (BigForm form = StartTests.Start())
                {
                    Assert.Equal(ids.Reverse(), form.gridBlogNew.gridBlogItems.Keys);
                    Ui.Find<Button>(form, "btShowMode").PerformClick();
                    Assert.Equal(GridBlogNew.ShowMode.Grid, form.CurrentGridShowMode);
                    Assert.Empty(form.gridBlogNew.gridBlogItems);
                    Assert.Equal(3, form.gridBlogNew.gridNotes.View.Rows.Count);
                    Assert.Equal("Grid", Settings.GridBlogViewMode);
                    Ui.Find<Button>(form, "btShowMode").PerformClick();
                    Assert.Equal(GridBlogNew.ShowMode.Small, form.CurrentGridShowMode);
                    Assert.Equal(3, form.gridBlogNew.gridBlogItems.Count);
                    Assert.DoesNotContain(form.gridBlogNew.gridNotes.View, form.Controls.Find("GridPanel", true)[0].Controls.Cast<Control>());

                    ((ToolStripMenuItem)form.Controls.Find("GridPanel", true)[0].ContextMenuStrip.Items["sortByDateToolStripMenuItem"])
                        .DropDownItems["cmSortByDate_Asc"].PerformClick();
                    Assert.Equal(ids, form.gridBlogNew.gridBlogItems.Keys);
                    Assert.Equal("ASC", Settings.GridBlogSortingAscDesc);
                }
            }
        }

        [Fact]
        public void SelectAllDeselectAndDeleteTheSelectedNotes()
        {
            using (DataFile file = new DataFile())
            {
                int[] ids = Seed(file);
                using (BigForm form = StartTests.Start())
                {
                    ContextMenuStrip menu = form.Controls.Find("GridPanel", true)[0].ContextMenuStrip;
                    menu.Items["selectAllToolStripMenuItem1"].PerformClick();
                    Assert.Equal(ids.OrderBy(i => i), form.selectedNotes.OrderBy(i => i));
                    form.selectedNotes.Clear();
                    form.gridBlogNew.gridBlogItems[ids[0]].lSelect_.PerformClick();
                    form.gridBlogNew.gridBlogItems[ids[1]].lSelect_.PerformClick();
                    Assert.Equal(new[] { ids[0], ids[1] }, form.selectedNotes);

                    Ui.Find<Button>(form, "btShowMode").PerformClick();
                    DataGridView table = form.gridBlogNew.gridNotes.View;
                    Func<int[]> marked = () => table.Rows.Cast<DataGridViewRow>()
                        .Where(r => r.DefaultCellStyle.BackColor == Settings.ColorSelectedTitleGridBlogItem).Select(r => (int)r.Tag).OrderBy(i => i).ToArray();
                    Assert.Equal(new[] { ids[0], ids[1] }, marked());
                    menu.Items["deselectAllInToolStripMenuItem"].PerformClick();
                    Assert.Empty(form.selectedNotes);
                    Assert.Empty(marked());
                    menu.Items["selectAllToolStripMenuItem1"].PerformClick();
                    Assert.Equal(ids, marked());
                }
                using (SelectedNotes dialog = new SelectedNotes(new List<int> { ids[0], ids[1] }, SelectedNotes.Mode.Delete))
                {
                    dialog.Show();
                    Ui.Answering(() => Ui.Find<Button>(dialog, "btExport").PerformClick(), DialogResult.Yes, DialogResult.OK);
                }
                Assert.Equal(new[] { ids[2] }, Note.GetAllId(file.Connection));
            }
        }

        [Fact]
        public void ExportToTextWritesEachNotesTitleTagsAndText()
        {
            using (DataFile file = new DataFile())
            {
                int[] ids = Seed(file);
                int untagged = Note.Insert("untagged", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                string target = Path.Combine(file.Folder, "export.txt");
                using (BigForm form = StartTests.Start())
                using (SelectedNotes dialog = new SelectedNotes(new List<int> { ids[0], ids[2], untagged }, SelectedNotes.Mode.ExportToTxt, form))
                {
                    dialog.Show();
                    SetDialogFile(dialog, "saveFileDialog1", target);
                    Ui.Answering(() => Ui.Find<Button>(dialog, "btExport").PerformClick(), DialogResult.OK, DialogResult.OK);
                }
                string text = File.ReadAllText(target);
                Assert.Contains("note 0", text);
                Assert.Contains("text 2", text);
                Assert.Contains("Tags: t", text);
                Assert.DoesNotContain("note 1", text);
                Assert.Contains("untagged", text);
            }
        }

        [Fact]
        public void ExportToANewDataFileWithAPasswordCarriesNotesTagsEventsAndFiles()
        {
            using (DataFile file = new DataFile())
            {
                int[] ids = Seed(file);
                Event.Delete(ids[1], file.Connection);
                Event.Insert(new Event(ids[1], new DateTime(1900, 1, 1, 8, 0, 0), DateTime.Now, false, false, false, 3, 0, 3, 5, false, -1, false, -1, 'b'), true, file.Connection);
                Birthday.Insert(new Birthday(ids[1], "Ann", "Lee", "", new DateTime(1990, 5, 3)), file.Connection);
                string target = Path.Combine(file.Folder, "export.ptn");
                using (BigForm form = StartTests.Start())
                using (SelectedNotes dialog = new SelectedNotes(new List<int> { ids[1] }, SelectedNotes.Mode.ExportToDB, form))
                {
                    dialog.Show();
                    Ui.Find<CheckBox>(dialog, "cbUsePassword").Checked = true;
                    SetDialogFile(dialog, "saveFileDialog1", target);
                    Ui.Answering(() =>
                    {
                        Ui.Find<Button>(dialog, "btExport").PerformClick();
                        Ui.Pump(() => dialog.DialogResult == DialogResult.OK);
                    }, DialogResult.OK, "pw", DialogResult.Yes, DialogResult.OK);
                }
                bool failed = false;
                string password = DataBaseService.DefaultPassword;
                Assert.True(DataBaseService.TestStateDatabase(ref failed, target, ref password, false, false));
                Assert.True(failed);
                System.Data.SqlServerCe.SqlCeConnection exported = new System.Data.SqlServerCe.SqlCeConnection(string.Format(BigForm.connStrDefault, target, "pw"));
                Note note = Note.GetNote(Assert.Single(Note.GetAllId(exported)), exported);
                Assert.Equal("note 1", note.Title);
                Assert.Equal("#00FF00", Assert.Single(Tags.GetTagsByNoteId(note.Id, exported)).MarkColor);
                Assert.NotNull(Event.GetByIdNote(note.Id, exported));
                Assert.Equal("Ann", Birthday.GetById(note.Id, exported).FirstName);
                Assert.Equal("f.txt", ((NoteFile)Assert.Single(note.Files.Cast<NoteFile>())).FileName);
            }
        }

        [Fact]
        public void MergeFromAProtectedFileAddsItsNotesTagsAndTheMergeTag()
        {
            using (DataFile source = new DataFile())
            using (DataFile file = new DataFile())
            {
                int[] ids = Seed(source);
                Note.Insert("note 1", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                DataBaseService.ChangePasswordForDataBase(string.Format(BigForm.connStrDefault, source.Path_, DataBaseService.DefaultPassword),
                    string.Format(BigForm.connStrDefault, source.Path_, "src"));
                using (BigForm form = StartTests.Start())
                {
                    SelectedNotes dialog = new SelectedNotes(source.Path_, form);
                    Ui.Answering(() => dialog.Show(), "src");
                    Assert.Equal(3, dialog.gridBlogNew.gridBlogItems.Count);
                    Ui.Find<Panel>(dialog, "GridPanel").ContextMenuStrip.Items["selectAllToolStripMenuItem"].PerformClick();
                    Ui.Find<CheckBox>(dialog, "cbUseMergeTag").Checked = true;
                    Ui.Answering(() =>
                    {
                        Ui.Find<Button>(dialog, "btExport").PerformClick();
                        Ui.Pump(() => dialog.DialogResult == DialogResult.OK);
                    }, "merged", DialogResult.Yes, DialogResult.OK);
                    dialog.Dispose();

                    List<Note> notes = Note.GetNotesByIds(string.Join(",", Note.GetAllId(file.Connection)), file.Connection);
                    Assert.Equal(new[] { "note 0", "note 1", "note 2" }, notes.Select(n => n.Title).OrderBy(t => t));
                    foreach (Note note in notes)
                        Assert.Equal("t,merged", string.Join(",", Tags.GetTagsByNoteId(note.Id, file.Connection).Select(t => t.Text)));
                    Assert.Equal(3, form.gridBlogNew.gridBlogItems.Count);
                    Assert.Equal("note 1", Note.GetNote(Assert.Single(Note.GetAllIdIfNoteHaveEvent(file.Connection)), file.Connection).Title);
                }
            }
        }

        [Fact]
        public void NothingSelectedOpensNoDialogAndAnExistingTargetIsNotOverwritten()
        {
            using (DataFile file = new DataFile())
            {
                int[] ids = Seed(file);
                string target = Path.Combine(file.Folder, "taken.txt");
                File.WriteAllText(target, "kept");
                using (BigForm form = StartTests.Start())
                {
                    ToolStripItem delete = form.Controls.Find("GridPanel", true)[0].ContextMenuStrip.Items.Find("deleteSelectedToolStripMenuItem", true)[0];
                    Assert.Equal(new[] { "Information" }, Ui.Answering(() => delete.PerformClick(), DialogResult.OK));
                    Assert.Equal(3, Note.GetAllId(file.Connection).Count);
                    using (SelectedNotes dialog = new SelectedNotes(new List<int> { ids[0] }, SelectedNotes.Mode.ExportToTxt, form))
                    {
                        dialog.Show();
                        SetDialogFile(dialog, "saveFileDialog1", target);
                        Assert.Equal("Error", Ui.Answering(() => Ui.Find<Button>(dialog, "btExport").PerformClick(), DialogResult.OK, DialogResult.Yes, DialogResult.OK).Last());
                    }

                    // A new data file is refused too; the open file, and its scheduler, go on.
                    File.Copy(target, target + ".ptn");
                    SetDialogFile(form, "saveFileDialog1", target + ".ptn");
                    Assert.Equal("Error", Ui.Answering(() => Ui.Click(form, "newDataFileToolStripMenuItem"), DialogResult.OK, DialogResult.Yes, DialogResult.OK).Last());
                    Assert.Equal(file.Path_, BigForm.FileDBPath);
                    Assert.True(((Timer)typeof(EventsSheduler).GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.eventsSheduler)).Enabled);
                }
                Assert.Equal("kept", File.ReadAllText(target));
            }
        }

        [Fact]
        public void OpeningAnotherDataFileShowsItsNotes()
        {
            using (DataFile other = new DataFile())
            using (DataFile file = new DataFile())
            {
                int note = Note.Insert("elsewhere", "", DateTime.Now, DateTime.Now, null, false, other.Connection);
                Note.Insert("here", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                using (BigForm form = StartTests.Start())
                {
                    form.OpenDataFile(other.Path_);
                    Assert.Equal(other.Path_, BigForm.FileDBPath);
                    Assert.Equal(new[] { note }, form.gridBlogNew.gridBlogItems.Keys);
                    GridBlogItemNew tile = form.gridBlogNew.gridBlogItems[note];
                    Assert.Equal(new Control[] { tile.pBlogItemPanel_ }, Ui.Find<Panel>(form, "GridPanel").Controls.Cast<Control>());
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tile.lTitle_, new object[] { EventArgs.Empty });
                    Assert.Equal(note, form.CurrentNoteId);
                }
            }
        }
    }
}
