using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ProductNote.Tests
{
    public class NotesTests
    {
        private static void Type(BigForm form, string title, string tags, string text)
        {
            form.tbTitle.Text = title;
            form.rtbTags.Text = tags;
            form.rtbEx.rtb1.Text = text;
        }

        private static void Save(BigForm form)
        {
            Ui.Click(form, "saveToolStripMenuItem1");
            Ui.Pump(() => !Application.OpenForms.OfType<InformationForm>().Any());
        }

        private static string TagsOf(int noteId, DataFile file)
        {
            return string.Join(",", Tags.GetTagsByNoteId(noteId, file.Connection).Select(t => t.Text));
        }

        /// <summary>
        /// What the control does on a right-click: the message that opens its context menu.
        /// </summary>
        private static void RightClick(Control box)
        {
            Message message = Message.Create(box.Handle, 0x007B, box.Handle, new IntPtr(-1));
            typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { message });
        }

        [Fact]
        public void ANoteIsWrittenEditedAndDeleted()
        {
            using (DataFile file = new DataFile())
            using (BigForm form = StartTests.Start())
            {
                Type(form, "Shopping", "home, errands", "milk");
                Save(form);
                int id = Assert.Single(Note.GetAllId(file.Connection));
                Assert.Equal("home,errands", TagsOf(id, file));
                Assert.Contains("milk", Note.GetNote(id, file.Connection).NoteText);
                Assert.Equal(new[] { " [1] errands", " [1] home" }, StartTests.Tree(form).Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
                Assert.Equal(new[] { id }, form.gridBlogNew.gridBlogItems.Keys);

                form.NoteEdit(id);
                Assert.Equal("Edit", form.CurrentMode);
                form.tbTitle.Text = "Shopping list";
                form.rtbTags.Text = "home, food";
                Save(form);
                Assert.Equal("Shopping list", Note.GetNote(id, file.Connection).Title);
                Assert.Equal("home,food", TagsOf(id, file));
                Assert.Null(Tags.GetByTagName("errands", file.Connection));

                form.DeleteNote(id);
                Assert.Null(Note.GetNote(id, file.Connection));
                Assert.Empty(Tags.GetAll(file.Connection));
                Assert.Empty(form.gridBlogNew.gridBlogItems);
            }
        }

        [Fact]
        public void AFileAttachedBeforeTheFirstSaveBelongsToTheNote()
        {
            using (DataFile file = new DataFile())
            using (BigForm form = StartTests.Start())
            {
                string path = Path.Combine(file.Folder, "list.txt");
                File.WriteAllText(path, "eggs");
                Type(form, "With a file", "files", "");
                form.AttachFiles(new[] { path, path });
                Panel strip = Ui.Find<Panel>(form.FilesArea, "panelMain");
                Control[] tiles = strip.Controls.Cast<Control>().ToArray();
                // A file taken off the strip (its menu's Delete file) takes its tile along; the
                // others are drawn anew.
                form.FilesArea.FileSelectedId = (int)((object[])form.FilesArea.alFiles[1])[2];
                typeof(ucFilesArea).GetMethod("miDeleteFile_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form.FilesArea, new object[] { null, null });
                Assert.True(tiles.All(t => t.IsDisposed));
                Assert.Single(form.FilesArea.alFiles.Cast<object>());
                Save(form);

                Note note = Note.GetNote(Assert.Single(Note.GetAllId(file.Connection)), file.Connection);
                NoteFile attached = Assert.Single(note.Files.Cast<NoteFile>());
                byte[] data;
                Note.GetFile(attached.FileId, out data, file.Connection);
                Assert.Equal("eggs", System.Text.Encoding.UTF8.GetString(data));
                Assert.Empty(Note.GetFilesForMinusNoteId(-1, file.Connection));
            }
        }

        [Fact]
        public void ANoteEncryptedWithAKeyIsStoredUnreadableAndOpensOnlyWithThatKey()
        {
            using (DataFile file = new DataFile())
            using (BigForm form = StartTests.Start())
            {
                Type(form, "Secret", "private", "the code is 1234");
                Save(form);
                int id = form.CurrentNoteId;
                Ui.Answering(() => form.rtbEx.btEncrypt.PerformClick(), "k1", "k1");
                Assert.Equal(Encryption.EncryptionMode.Decrypt, form.CurrentEncryptMode);
                Save(form);

                Note stored = Note.GetNote(id, file.Connection);
                Assert.True(stored.Encrypted);
                Assert.DoesNotContain("1234", stored.NoteText);
                Assert.Contains("1234", Encryption.Decrypt(stored.NoteText, "k1"));
                Assert.Null(Encryption.Decrypt(stored.NoteText, "k2"));

                form.NoteEdit(id);
                Assert.Equal(Encryption.EncryptionMode.Encrypt, form.CurrentEncryptMode);
                Assert.True(form.rtbEx.rtb1.ReadOnly);
                Assert.Single(Ui.Answering(() => form.rtbEx.btEncrypt.PerformClick(), "wrong", DialogResult.OK));
                Assert.Equal(Encryption.EncryptionMode.Encrypt, form.CurrentEncryptMode);

                Ui.Answering(() => form.rtbEx.btEncrypt.PerformClick(), "k1");
                Assert.Equal(Encryption.EncryptionMode.Decrypt, form.CurrentEncryptMode);
                Assert.Contains("1234", form.rtbEx.rtb1.Text);
            }
        }

        [Fact]
        public void TheMenuOfTheTitleAndTagsBoxesActsOnTheBoxItWasOpenedOn()
        {
            using (DataFile file = new DataFile())
            using (BigForm form = StartTests.Start())
            {
                Type(form, "title", "tags", "");
                ContextMenuStrip menu = form.tbTitle.ContextMenuStrip;
                RightClick(form.tbTitle);
                menu.Items["selectallTagsToolStripMenuItem"].PerformClick();
                RightClick(form.tbTitle);
                Assert.True(menu.Items["deleteTagsToolStripMenuItem"].Enabled);
                menu.Items["deleteTagsToolStripMenuItem"].PerformClick();
                Assert.Equal("", form.tbTitle.Text);
                Assert.Equal("tags", form.rtbTags.Text);
            }
        }

        [Fact]
        public void AnEmptyNoteIsSkippedAndANoteWithoutTagsIsRefused()
        {
            using (DataFile file = new DataFile())
            using (BigForm form = StartTests.Start())
            {
                Type(form, " ", " ", "");
                Assert.Empty(Ui.Answering(() => Save(form)));
                Type(form, "No tags", " , ", "text");
                Assert.Single(Ui.Answering(() => Save(form)));
                Assert.Empty(Note.GetAllId(file.Connection));
            }
        }
    }
}
