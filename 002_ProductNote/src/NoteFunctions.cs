using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// The tags tree: tags with the count of their notes, their notes below them.
    /// </summary>
    public class NoteFunctions
    {
        public enum TagsAreaView { TreeView, TagsOnly, TagsGrid }

        public static void CreateTree(string searchText, List<int> selectedTagIds, Tags.Sort sort, Tags.SortName sortName, TreeView tree, ContextMenuStrip treeContextMenu, SqlCeConnection conn)
        {
            throw new NotImplementedException(); // [start]
        }

        public static void CreateTreeForSelectNotes(string searchText, List<int> selectedNoteIds, TreeView tree, SqlCeConnection conn)
        {
            throw new NotImplementedException(); // [start]
        }
    }
}
