using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// The notes of the main window and of SelectedNotes as tiles (GridBlogItemNew) in a panel.
    /// </summary>
    public class GridBlogNew
    {
        public enum ShowMode { Small, Medium, Big, Grid }

        public Dictionary<int, GridBlogItemNew> gridBlogItems = new Dictionary<int, GridBlogItemNew>();
        public GridBlogPager gridBlogPager;
        public GridNotes gridNotes;

        public GridBlogNew(Panel gridPanel, ToolTip toolTip, EventHandler<EventArgs> showFileInfo, GridBlogPager pager,
            EventHandler<EventArgs> deleteClick, EventHandler<EventArgs> encryptClick, EventHandler<EventArgs> noteClick,
            EventHandler<EventArgs> openInGridBlog, EventHandler<EventArgs> selectClick, EventHandler<EventArgs> showEventClick, BigForm bigForm)
        {
            throw new NotImplementedException(); // [start]
        }

        public void AddGrid()
        {
            throw new NotImplementedException(); // [start]
        }

        public void StopDrowActivePart()
        {
            throw new NotImplementedException(); // [start]
        }

        public void ShowActivePart(Form owner, SqlCeConnection conn)
        {
            throw new NotImplementedException(); // [start]
        }

        public void FillGridAll(Note.Sort sort, Note.SortName sortName, ShowMode mode, List<int> selectedNotes, bool flag1, bool flag2, bool flag3, SqlCeConnection conn)
        {
            throw new NotImplementedException(); // [start]
        }

        public void FillGridSelectedNotesAll(Note.Sort sort, Note.SortName sortName, ShowMode mode, List<int> selectedNotes, bool flag1, SqlCeConnection conn)
        {
            throw new NotImplementedException(); // [start]
        }

        public void FillGridSelectedNotesForTags(string tagId, Note.Sort sort, Note.SortName sortName, ShowMode mode, List<int> selectedNotes, bool flag1, bool flag2, SqlCeConnection conn)
        {
            throw new NotImplementedException(); // [start]
        }

        public void FillGrigForTags(string tagId, Note.Sort sort, Note.SortName sortName, ShowMode mode, List<int> selectedNotes, bool flag1, bool flag2, bool? flag3, SqlCeConnection conn)
        {
            throw new NotImplementedException(); // [start]
        }

        public void OpenFulNoteInGridBlog(int noteId, ShowMode mode, Form owner, bool flag, SqlCeConnection conn)
        {
            throw new NotImplementedException(); // [start]
        }

        public void SetEventMarkFromGridBlogItem(bool hasEvent, int noteId)
        {
            throw new NotImplementedException(); // [start]
        }
    }

    /// <summary>
    /// The notes as rows of a grid, the view mode Grid of GridBlogNew.
    /// </summary>
    public class GridNotes
    {
        public void SetEventMarkFromGridItem(bool hasEvent, int noteId)
        {
            throw new NotImplementedException(); // [start]
        }
    }

    /// <summary>
    /// The pages of the notes grid: CountItemsOnPage notes a page.
    /// </summary>
    public class GridBlogPager
    {
        public int CountItemsOnPage
        {
            set { throw new NotImplementedException(); } // [start]
        }
    }
}
