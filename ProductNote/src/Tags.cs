using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace ProductNote
{
    /// <summary>
    /// A tag of the Tags table (its mark colour an HTML colour) and the relation of notes and tags
    /// (NotesTags), where each tag of a note has its position.
    /// </summary>
    public class Tags
    {
        public enum Sort { ASC, DESC }

        public enum SortName { Tag, Count, Color }

        public int Id { get; private set; }
        public string Text { get; private set; }
        public string MarkColor { get; private set; }

        private static Tags Read(SqlCeDataReader reader)
        {
            Tags tag = new Tags();
            tag.Id = DataBaseService.Int(reader, "Id");
            tag.Text = DataBaseService.Text(reader, "Text");
            tag.MarkColor = DataBaseService.Text(reader, "MarkColor") ?? string.Empty;
            return tag;
        }

        public static void SetColor(string htmlColor, int tagId, SqlCeConnection conn)
        {
            DataBaseService.Execute(conn, "UPDATE Tags SET MarkColor=@p0 WHERE Id=@p1", htmlColor, tagId);
        }

        /// <summary>
        /// The tags of the note in the order of their positions.
        /// </summary>
        public static List<Tags> GetTagsByNoteId(int noteId, SqlCeConnection conn)
        {
            return DataBaseService.Query(conn, Read,
                "SELECT t.Id, t.Text, t.MarkColor FROM Tags t INNER JOIN NotesTags nt ON nt.TagId = t.Id WHERE nt.NoteId=@p0 ORDER BY nt.Position, t.Id", noteId);
        }

        public static List<Tags> GetAll(SqlCeConnection conn)
        {
            return DataBaseService.Query(conn, Read, "SELECT Id, Text, MarkColor FROM Tags ORDER BY Text");
        }

        public static Tags GetById(int tagId, SqlCeConnection conn)
        {
            List<Tags> tags = DataBaseService.Query(conn, Read, "SELECT Id, Text, MarkColor FROM Tags WHERE Id=@p0", tagId);
            return tags.Count == 0 ? null : tags[0];
        }

        public static Tags GetByTagName(string tagName, SqlCeConnection conn)
        {
            List<Tags> tags = DataBaseService.Query(conn, Read, "SELECT Id, Text, MarkColor FROM Tags WHERE Text=@p0 ORDER BY Id", tagName);
            return tags.Count == 0 ? null : tags[0];
        }

        public static int GetCountNotesForTagId(int tagId, SqlCeConnection conn)
        {
            return System.Convert.ToInt32(DataBaseService.Scalar(conn, "SELECT COUNT(*) FROM NotesTags WHERE TagId=@p0", tagId));
        }

        /// <summary>
        /// Every tag with the number of its notes.
        /// </summary>
        public static List<KeyValuePair<Tags, int>> GetAllWithCount(SqlCeConnection conn)
        {
            return DataBaseService.Query(conn, r => new KeyValuePair<Tags, int>(Read(r), DataBaseService.Int(r, "NotesCount")),
                "SELECT t.Id, t.Text, t.MarkColor, (SELECT COUNT(*) FROM NotesTags nt WHERE nt.TagId = t.Id) AS NotesCount FROM Tags t");
        }

        /// <summary>
        /// Relates the note to the tag, after its other tags; a relation that exists stays.
        /// </summary>
        public static void InsertNewRelationsBetweenNoteAndTag(int noteId, Tags tag, SqlCeConnection conn)
        {
            DataBaseService.Use(conn, delegate
            {
                object max = DataBaseService.Scalar(conn, "SELECT MAX(Position) FROM NotesTags WHERE NoteId=@p0", noteId);
                int position = max == null || max == System.DBNull.Value ? 1 : System.Convert.ToInt32(max) + 1;
                Relate(noteId, tag.Id, position, conn);
                return 0;
            });
        }

        public static void DeleteRelationsBetweenNoteAndTag(int noteId, int tagId, SqlCeConnection conn)
        {
            DataBaseService.Execute(conn, "DELETE FROM NotesTags WHERE NoteId=@p0 AND TagId=@p1", noteId, tagId);
        }

        /// <summary>
        /// Marks the note with the tag of this name at the position, creating the tag (with the
        /// mark colour) when there is none of that name.
        /// </summary>
        public static void Insert(string text, int noteId, int position, string markColor, SqlCeConnection conn)
        {
            DataBaseService.Use(conn, delegate
            {
                Tags tag = GetByTagName(text, conn);
                int tagId = tag != null ? tag.Id
                    : DataBaseService.Insert(conn, "INSERT INTO Tags (Text, MarkColor) VALUES (@p0, @p1)", text, markColor ?? string.Empty);
                Relate(noteId, tagId, position, conn);
                return 0;
            });
        }

        private static void Relate(int noteId, int tagId, int position, SqlCeConnection conn)
        {
            if (System.Convert.ToInt32(DataBaseService.Scalar(conn, "SELECT COUNT(*) FROM NotesTags WHERE NoteId=@p0 AND TagId=@p1", noteId, tagId)) == 0)
                DataBaseService.Execute(conn, "INSERT INTO NotesTags (NoteId, TagId, Position) VALUES (@p0, @p1, @p2)", noteId, tagId, position);
        }

        public static void Update(string newName, int tagId, SqlCeConnection conn)
        {
            DataBaseService.Execute(conn, "UPDATE Tags SET Text=@p0 WHERE Id=@p1", newName, tagId);
        }

        /// <summary>
        /// Gives the notes of the renamed tag to the existing tag of the same name, and removes
        /// the renamed tag.
        /// </summary>
        public static void MigrateNotesWhenTagRename(Tags existingTag, Tags renamedTag, SqlCeConnection conn)
        {
            DataBaseService.Use(conn, delegate
            {
                DataBaseService.Execute(conn, "DELETE FROM NotesTags WHERE TagId=@p0 AND NoteId IN (SELECT NoteId FROM NotesTags WHERE TagId=@p1)", renamedTag.Id, existingTag.Id);
                DataBaseService.Execute(conn, "UPDATE NotesTags SET TagId=@p0 WHERE TagId=@p1", existingTag.Id, renamedTag.Id);
                return DataBaseService.Execute(conn, "DELETE FROM Tags WHERE Id=@p0", renamedTag.Id);
            });
        }

        /// <summary>
        /// Removes the tag and every note marked with it, whatever other tags they have.
        /// </summary>
        public static void DeleteTagAndAllHisNotes(Tags tag, SqlCeConnection conn)
        {
            DataBaseService.Use(conn, delegate
            {
                foreach (int noteId in DataBaseService.Query(conn, r => r.GetInt32(0), "SELECT NoteId FROM NotesTags WHERE TagId=@p0", tag.Id))
                    Note.Delete(noteId, conn);
                return DeleteTag(tag.Id, conn);
            });
        }

        /// <summary>
        /// Removes the tag and the notes that have no other tag; notes with other tags stay.
        /// </summary>
        public static void DeleteTagWithoutNotesWithOtheTags(Tags tag, SqlCeConnection conn)
        {
            DataBaseService.Use(conn, delegate
            {
                foreach (int noteId in DataBaseService.Query(conn, r => r.GetInt32(0),
                    "SELECT NoteId FROM NotesTags WHERE TagId=@p0 AND NoteId NOT IN (SELECT NoteId FROM NotesTags WHERE TagId<>@p0)", tag.Id))
                    Note.Delete(noteId, conn);
                return DeleteTag(tag.Id, conn);
            });
        }

        private static int DeleteTag(int tagId, SqlCeConnection conn)
        {
            DataBaseService.Execute(conn, "DELETE FROM NotesTags WHERE TagId=@p0", tagId);
            return DataBaseService.Execute(conn, "DELETE FROM Tags WHERE Id=@p0", tagId);
        }

        /// <summary>
        /// Removes the tags that no note is marked with any more.
        /// </summary>
        public static void DeleteUnusedTags(SqlCeConnection conn)
        {
            DataBaseService.Execute(conn, "DELETE FROM Tags WHERE Id NOT IN (SELECT TagId FROM NotesTags)");
        }
    }
}
