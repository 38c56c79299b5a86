using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// The tags tree: a node for each tag, its text " [count] name" and its tag id as text in
    /// ImageKey, with the tag's notes below it (a note node keeps the note id in Tag), read when the
    /// tag is expanded.
    /// </summary>
    public class NoteFunctions
    {
        /// <summary>
        /// How the tags panel shows the tags: a tree with the notes, the tags alone, or a list.
        /// </summary>
        public enum TagsAreaView { TreeView, TagsOnly, TagsGrid }

        /// <summary>
        /// The text of the child that a tag node has until it is expanded.
        /// </summary>
        public const string NotLoadedNode = "...";

        /// <summary>
        /// The tags whose name holds the search text (in any case), in the order asked; the
        /// selected tags are marked with the colour of a selected node.
        /// </summary>
        public static void CreateTree(string searchText, List<int> selectedTagIds, Tags.Sort sort, Tags.SortName sortName, TreeView tree, ContextMenuStrip treeContextMenu, SqlCeConnection conn)
        {
            List<KeyValuePair<Tags, int>> tags = SortTags(Filter(Tags.GetAllWithCount(conn), searchText), sort, sortName);
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (KeyValuePair<Tags, int> tag in tags)
            {
                TreeNode node = TagNode(tag.Key, tag.Value);
                node.ContextMenuStrip = treeContextMenu;
                if (selectedTagIds != null && selectedTagIds.Contains(tag.Key.Id))
                    node.BackColor = Settings.ColorSelectedTreeNode;
                tree.Nodes.Add(node);
            }
            tree.EndUpdate();
        }

        /// <summary>
        /// The tags of the selected notes, each counting only those notes, and the notes below.
        /// </summary>
        public static void CreateTreeForSelectNotes(string searchText, List<int> selectedNoteIds, TreeView tree, SqlCeConnection conn)
        {
            Dictionary<int, KeyValuePair<Tags, List<Note>>> byTag = new Dictionary<int, KeyValuePair<Tags, List<Note>>>();
            foreach (Note note in Note.GetNotesByIds(string.Join(",", selectedNoteIds), conn))
            {
                foreach (Tags tag in Tags.GetTagsByNoteId(note.Id, conn))
                {
                    if (!byTag.ContainsKey(tag.Id)) byTag[tag.Id] = new KeyValuePair<Tags, List<Note>>(tag, new List<Note>());
                    byTag[tag.Id].Value.Add(note);
                }
            }
            List<KeyValuePair<Tags, int>> tags = new List<KeyValuePair<Tags, int>>();
            foreach (KeyValuePair<Tags, List<Note>> tag in byTag.Values) tags.Add(new KeyValuePair<Tags, int>(tag.Key, tag.Value.Count));
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (KeyValuePair<Tags, int> tag in SortTags(Filter(tags, searchText), Tags.Sort.ASC, Tags.SortName.Tag))
            {
                TreeNode node = TagNode(tag.Key, tag.Value);
                node.Nodes.Clear();
                foreach (Note note in byTag[tag.Key.Id].Value) node.Nodes.Add(NoteNode(note));
                tree.Nodes.Add(node);
            }
            tree.EndUpdate();
        }

        public static TreeNode TagNode(Tags tag, int count)
        {
            TreeNode node = new TreeNode(" [" + count + "] " + tag.Text);
            node.ImageKey = tag.Id.ToString();
            if (!string.IsNullOrEmpty(tag.MarkColor)) node.ForeColor = ColorTranslator.FromHtml(tag.MarkColor);
            node.Nodes.Add(NotLoadedNode);
            return node;
        }

        public static TreeNode NoteNode(Note note)
        {
            TreeNode node = new TreeNode(note.Title.Trim() != "" ? note.Title : Dictionary.GetPhraseByKey("< No Title >"));
            node.Tag = note.Id;
            node.ForeColor = Color.Blue;
            return node;
        }

        private static List<KeyValuePair<Tags, int>> Filter(List<KeyValuePair<Tags, int>> tags, string searchText)
        {
            if (string.IsNullOrEmpty(searchText)) return tags;
            return tags.FindAll(t => t.Key.Text.IndexOf(searchText, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// By name, by the count of notes (then name), or by mark colour (then name).
        /// </summary>
        public static List<KeyValuePair<Tags, int>> SortTags(List<KeyValuePair<Tags, int>> tags, Tags.Sort sort, Tags.SortName sortName)
        {
            Comparison<KeyValuePair<Tags, int>> byName = (a, b) => string.Compare(a.Key.Text, b.Key.Text, StringComparison.CurrentCultureIgnoreCase);
            Comparison<KeyValuePair<Tags, int>> compare = byName;
            if (sortName == Tags.SortName.Count)
                compare = (a, b) => a.Value != b.Value ? a.Value.CompareTo(b.Value) : byName(a, b);
            if (sortName == Tags.SortName.Color)
                compare = (a, b) => a.Key.MarkColor != b.Key.MarkColor ? string.CompareOrdinal(a.Key.MarkColor, b.Key.MarkColor) : byName(a, b);
            List<KeyValuePair<Tags, int>> sorted = new List<KeyValuePair<Tags, int>>(tags);
            sorted.Sort(sort == Tags.Sort.ASC ? compare : (a, b) => compare(b, a));
            return sorted;
        }
    }
}
