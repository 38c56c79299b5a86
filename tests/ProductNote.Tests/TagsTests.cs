using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ProductNote.Tests
{
    public class TagsTests
    {
        /// <summary>
        /// Notes tagged so that each sort gives another order: "b" has three notes and is red,
        /// "c" two and is blue, "a" one and has no colour.
        /// </summary>
        private static void Seed(DataFile file)
        {
            foreach (string[] tags in new[] { new[] { "b", "c" }, new[] { "b", "c" }, new[] { "b", "a" } })
            {
                int id = Note.Insert("n", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                for (int i = 0; i < tags.Length; i++) Tags.Insert(tags[i], id, i + 1, "", file.Connection);
            }
            Tags.SetColor("#FF0000", Tags.GetByTagName("b", file.Connection).Id, file.Connection);
            Tags.SetColor("#0000FF", Tags.GetByTagName("c", file.Connection).Id, file.Connection);
        }

        private static string Names(BigForm form)
        {
            return string.Join(" ", StartTests.Tree(form).Nodes.Cast<TreeNode>().Select(n => n.Text.Substring(n.Text.IndexOf(']') + 2)));
        }

        [Fact]
        public void TheFilterNarrowsTheTreeAndEachSortOrdersAsItsNameSays()
        {
            using (DataFile file = new DataFile())
            {
                Seed(file);
                using (BigForm form = StartTests.Start())
                {
                    Assert.Equal("b c a", Names(form));
                    Ui.Find<Button>(form, "btSortByName").PerformClick();
                    Assert.Equal("a b c", Names(form));
                    Ui.Find<Button>(form, "btSortByName").PerformClick();
                    Assert.Equal("c b a", Names(form));
                    Assert.Equal("DESC", Settings.TreeSortingAscDesc);
                    Ui.Find<Button>(form, "btColorSort").PerformClick();
                    Assert.Equal("a c b", Names(form));
                    Ui.Find<Button>(form, "btSortByCount").PerformClick();
                    Assert.Equal("b c a", Names(form));

                    TextBox search = Ui.Find<TextBox>(form, "tbSearch");
                    search.Text = "C";
                    typeof(BigForm).GetMethod("tbSearch_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { search, new KeyEventArgs(Keys.C) });
                    Assert.Equal("c", Names(form));
                }
            }
        }

        [Fact]
        public void AColourSetOnATagIsStoredAndShown()
        {
            using (DataFile file = new DataFile())
            {
                Seed(file);
                using (BigForm form = StartTests.Start())
                {
                    TreeView tree = StartTests.Tree(form);
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => n.Text.EndsWith(" a"));
                    ToolStripItem item = tree.SelectedNode.ContextMenuStrip.Items.Find("markColorToolStripMenuItem", false)[0];
                    Ui.Answering(() => item.PerformClick(), DialogResult.OK);

                    string stored = Tags.GetByTagName("a", file.Connection).MarkColor;
                    Assert.NotEqual("", stored);
                    Assert.Equal(ColorTranslator.FromHtml(stored).ToArgb(), tree.Nodes.Cast<TreeNode>().Single(n => n.Text.EndsWith(" a")).ForeColor.ToArgb());
                }
            }
        }

        [Fact]
        public void DraggingANoteOntoAnotherTagMovesItThere()
        {
            using (DataFile file = new DataFile())
            {
                Seed(file);
                using (BigForm form = StartTests.Start())
                {
                    TreeView tree = StartTests.Tree(form);
                    TreeNode from = tree.Nodes.Cast<TreeNode>().Single(n => n.Text.EndsWith(" a")), target = tree.Nodes[1];
                    from.Expand();
                    typeof(BigForm).GetField("nodeToBeMove", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, from.Nodes[0]);
                    Point at = tree.PointToScreen(new Point(target.Bounds.X + 2, target.Bounds.Y + 2));
                    DragEventArgs drop = new DragEventArgs(new DataObject("n"), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move);
                    Ui.Answering(() => typeof(BigForm).GetMethod("BigTree_DragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { tree, drop }),
                        DialogResult.OK);
                    Assert.Equal(" [3] c", target.Text);
                    Assert.Contains(target.Nodes.Cast<TreeNode>(), n => n.Text == "n");
                }
                Assert.Null(Tags.GetByTagName("a", file.Connection));
                Assert.Equal(3, Tags.GetCountNotesForTagId(Tags.GetByTagName("c", file.Connection).Id, file.Connection));
            }
        }

        [Fact]
        public void RenamingATagOntoAnotherInTagManageFormMergesTheirNotesAndEachRenameIsStored()
        {
            using (DataFile file = new DataFile())
            {
                Seed(file);
                using (TagManageForm form = new TagManageForm(Tags.GetByTagName("a", file.Connection).Id))
                {
                    form.Show();
                    Ui.Find<TextBox>(form, "tbNewName").Text = "c";
                    Ui.Answering(() => Ui.Find<Button>(form, "btApply").PerformClick(), DialogResult.OK, DialogResult.OK);
                    Assert.Null(Tags.GetByTagName("a", file.Connection));
                    Assert.Equal(3, Tags.GetCountNotesForTagId(Tags.GetByTagName("c", file.Connection).Id, file.Connection));
                    Ui.Find<TextBox>(form, "tbNewName").Text = "d";
                    Ui.Answering(() => Ui.Find<Button>(form, "btApply").PerformClick(), DialogResult.OK);
                    // Escape closes the dialog as its Close button does, telling the window to redraw.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(Keys.Escape) });
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                Assert.Null(Tags.GetByTagName("c", file.Connection));
                Assert.Equal(3, Tags.GetCountNotesForTagId(Tags.GetByTagName("d", file.Connection).Id, file.Connection));
            }
        }

        [Fact]
        public void TheTwoDeletesOfTagManageFormRemoveWhatTheirNamesSay()
        {
            using (DataFile file = new DataFile())
            {
                Seed(file);
                using (TagManageForm form = new TagManageForm(Tags.GetByTagName("b", file.Connection).Id))
                {
                    form.Show();
                    Ui.Answering(() => Ui.Find<Button>(form, "btDeletePart").PerformClick(), DialogResult.OK, DialogResult.OK);
                }
                Assert.Null(Tags.GetByTagName("b", file.Connection));
                Assert.Equal(3, Note.GetAllId(file.Connection).Count);

                using (TagManageForm form = new TagManageForm(Tags.GetByTagName("c", file.Connection).Id))
                {
                    form.Show();
                    Ui.Answering(() => Ui.Find<Button>(form, "btDeleteAll").PerformClick(), DialogResult.OK, DialogResult.OK);
                }
                int left = Assert.Single(Note.GetAllId(file.Connection));
                Assert.Equal(new[] { "a" }, Tags.GetAll(file.Connection).Select(t => t.Text));

                // A tag that no note carries any more still opens, with nothing counted.
                Tags.DeleteRelationsBetweenNoteAndTag(left, Tags.GetByTagName("a", file.Connection).Id, file.Connection);
                using (TagManageForm form = new TagManageForm(Tags.GetByTagName("a", file.Connection).Id))
                {
                    form.Show();
                    Assert.Equal("0", Ui.Find<Label>(form, "lbCountFiles").Text);
                }
            }
        }
    }
}
