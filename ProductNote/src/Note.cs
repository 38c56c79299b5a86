using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace ProductNote
{
    /// <summary>
    /// A note of the Notes table with its attached files (OtherFiles, whose bytes are in
    /// BinaryFiles). A file attached to a note that is not saved yet carries a negative note id.
    /// </summary>
    public class Note
    {
        public enum Sort { ASC, DESC }

        public enum SortName { CreateDate }

        private const string Columns = "Id, Title, NoteText, CreateDate, UpdateDate, Encrypted";

        public int Id { get; private set; }
        public string Title { get; private set; }
        public string NoteText { get; private set; }
        public DateTime CreateDate { get; private set; }
        public DateTime UpdateDate { get; private set; }
        public bool Encrypted { get; private set; }
        public ArrayList Files { get; private set; }

        private static Note Read(SqlCeDataReader reader)
        {
            Note note = new Note();
            note.Id = DataBaseService.Int(reader, "Id");
            note.Title = DataBaseService.Text(reader, "Title") ?? string.Empty;
            note.NoteText = DataBaseService.Text(reader, "NoteText") ?? string.Empty;
            note.CreateDate = DataBaseService.Date(reader, "CreateDate");
            note.UpdateDate = DataBaseService.Date(reader, "UpdateDate");
            note.Encrypted = DataBaseService.Bool(reader, "Encrypted");
            return note;
        }

        private static NoteFile ReadFile(SqlCeDataReader reader)
        {
            int binary = DataBaseService.Int(reader, "BinaryFileId");
            return new NoteFile(DataBaseService.Int(reader, "FileId"), DataBaseService.Text(reader, "FileName"),
                DataBaseService.Text(reader, "FileExt"), binary == -1 ? (int?)null : binary,
                (float)reader.GetDouble(reader.GetOrdinal("Size")), DataBaseService.Bool(reader, "isInnerFile"),
                DataBaseService.Int(reader, "NoteId"));
        }

        /// <summary>
        /// Fills Files of every note from one query.
        /// </summary>
        private static List<Note> WithFiles(List<Note> notes, SqlCeConnection conn)
        {
            if (notes.Count == 0) return notes;
            Dictionary<int, Note> byId = new Dictionary<int, Note>();
            List<string> ids = new List<string>();
            foreach (Note note in notes)
            {
                note.Files = new ArrayList();
                byId[note.Id] = note;
                ids.Add(note.Id.ToString());
            }
            List<object> values = new List<object>();
            string sql = "SELECT * FROM OtherFiles WHERE NoteId IN " + DataBaseService.InList(string.Join(",", ids), values) + " ORDER BY FileId";
            foreach (NoteFile file in DataBaseService.Query(conn, ReadFile, sql, values.ToArray()))
                byId[file.NoteId].Files.Add(file);
            return notes;
        }

        public static Note GetNote(int noteId, SqlCeConnection conn)
        {
            List<Note> notes = WithFiles(DataBaseService.Query(conn, Read, "SELECT " + Columns + " FROM Notes WHERE Id=@p0", noteId), conn);
            return notes.Count == 0 ? null : notes[0];
        }

        public static List<Note> GetNotesByIds(string noteIdsCsv, SqlCeConnection conn)
        {
            List<object> values = new List<object>();
            string sql = "SELECT " + Columns + " FROM Notes WHERE Id IN " + DataBaseService.InList(noteIdsCsv, values);
            return WithFiles(DataBaseService.Query(conn, Read, sql, values.ToArray()), conn);
        }

        public static List<Note> GetNotesForTag(int tagId, string shortText, SqlCeConnection conn)
        {
            return WithFiles(DataBaseService.Query(conn, Read, "SELECT " + Columns + " FROM Notes WHERE Id IN (SELECT NoteId FROM NotesTags WHERE TagId=@p0)", tagId), conn);
        }

        /// <summary>
        /// A note of this database with the same title as the given one, or null.
        /// </summary>
        public static Note CheckingExistenceNote(Note note, SqlCeConnection conn)
        {
            List<Note> notes = WithFiles(DataBaseService.Query(conn, Read, "SELECT " + Columns + " FROM Notes WHERE Title=@p0 ORDER BY Id", note.Title), conn);
            return notes.Count == 0 ? null : notes[0];
        }

        /// <summary>
        /// Adds a note and returns its id; shortText is what the grid shows of it, when given.
        /// </summary>
        public static int Insert(string title, string noteText, DateTime createDate, DateTime updateDate, string shortText, bool encrypted, SqlCeConnection conn)
        {
            return DataBaseService.Insert(conn, "INSERT INTO Notes (Title, NoteText, ShortText, CreateDate, UpdateDate, Encrypted) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                title, noteText, shortText, createDate, updateDate, encrypted);
        }

        public static void Update(int noteId, string title, string noteText, DateTime updateDate, bool encrypted, SqlCeConnection conn)
        {
            DataBaseService.Execute(conn, "UPDATE Notes SET Title=@p0, NoteText=@p1, ShortText=NULL, UpdateDate=@p2, Encrypted=@p3 WHERE Id=@p4",
                title, noteText, updateDate, encrypted, noteId);
        }

        /// <summary>
        /// Removes the note with its tag relations, files, event, birthday and scheduler rows.
        /// </summary>
        public static void Delete(int noteId, SqlCeConnection conn)
        {
            DataBaseService.Use(conn, delegate
            {
                DataBaseService.Execute(conn, "DELETE FROM BinaryFiles WHERE Id IN (SELECT BinaryFileId FROM OtherFiles WHERE NoteId=@p0)", noteId);
                DataBaseService.Execute(conn, "DELETE FROM OtherFiles WHERE NoteId=@p0", noteId);
                DataBaseService.Execute(conn, "DELETE FROM NotesTags WHERE NoteId=@p0", noteId);
                Event.Delete(noteId, conn);
                DataBaseService.Execute(conn, "DELETE FROM Notes WHERE Id=@p0", noteId);
                return 0;
            });
        }

        /// <summary>
        /// The ids of all notes, or of the notes of the tags (their ids separated by commas), by
        /// creation date.
        /// </summary>
        public static List<int> GetIdsSorted(Sort sort, string tagIdsCsv, SqlCeConnection conn)
        {
            string order = " ORDER BY CreateDate " + (sort == Sort.ASC ? "ASC" : "DESC") + ", Id";
            if (string.IsNullOrEmpty(tagIdsCsv))
                return DataBaseService.Query(conn, r => r.GetInt32(0), "SELECT Id FROM Notes" + order);
            List<object> values = new List<object>();
            string sql = "SELECT Id FROM Notes WHERE Id IN (SELECT NoteId FROM NotesTags WHERE TagId IN " + DataBaseService.InList(tagIdsCsv, values) + ")" + order;
            return DataBaseService.Query(conn, r => r.GetInt32(0), sql, values.ToArray());
        }

        public static List<int> GetAllId(SqlCeConnection conn)
        {
            return DataBaseService.Query(conn, r => r.GetInt32(0), "SELECT Id FROM Notes ORDER BY Id");
        }

        public static List<int> GetAllIdIfNoteHaveEvent(SqlCeConnection conn)
        {
            return DataBaseService.Query(conn, r => r.GetInt32(0), "SELECT Id FROM Notes WHERE Id IN (SELECT IdNote FROM Events) ORDER BY Id");
        }

        public static List<int> GetAllIdForSelectedTags(string tagIdsCsv, SqlCeConnection conn)
        {
            List<object> values = new List<object>();
            string sql = "SELECT DISTINCT NoteId FROM NotesTags WHERE TagId IN " + DataBaseService.InList(tagIdsCsv, values) + " ORDER BY NoteId";
            return DataBaseService.Query(conn, r => r.GetInt32(0), sql, values.ToArray());
        }

        public static List<int> GetAllIdForSelectedTagsIfNoteHaveEvent(string tagIdsCsv, SqlCeConnection conn)
        {
            List<object> values = new List<object>();
            string sql = "SELECT DISTINCT NoteId FROM NotesTags WHERE TagId IN " + DataBaseService.InList(tagIdsCsv, values)
                + " AND NoteId IN (SELECT IdNote FROM Events) ORDER BY NoteId";
            return DataBaseService.Query(conn, r => r.GetInt32(0), sql, values.ToArray());
        }

        /// <summary>
        /// One (note id, file name) pair for each file attached to the listed notes.
        /// </summary>
        public static List<KeyValuePair<int, string>> GetNotesIdAndFileNameWithFiles(string noteIdsCsv, SqlCeConnection conn)
        {
            List<object> values = new List<object>();
            string sql = "SELECT NoteId, FileName FROM OtherFiles WHERE NoteId IN " + DataBaseService.InList(noteIdsCsv, values) + " ORDER BY FileId";
            return DataBaseService.Query(conn, r => new KeyValuePair<int, string>(r.GetInt32(0), r.GetString(1)), sql, values.ToArray());
        }

        /// <summary>
        /// The size in kilobytes of all files attached to the listed notes.
        /// </summary>
        public static double GetSummarySizeByNotesIds(string noteIdsCsv, SqlCeConnection conn)
        {
            List<object> values = new List<object>();
            object sum = DataBaseService.Scalar(conn, "SELECT SUM(Size) FROM OtherFiles WHERE NoteId IN " + DataBaseService.InList(noteIdsCsv, values), values.ToArray());
            return sum == null || sum == DBNull.Value ? 0 : Convert.ToDouble(sum);
        }

        /// <summary>
        /// The text a grid tile shows: the short text when the tile asks for it and the note has
        /// one, else the note's text.
        /// </summary>
        public static string GetNoteTextForGridBlog(int noteId, bool haveShortText, SqlCeConnection conn)
        {
            List<string> text = DataBaseService.Query(conn, r => DataBaseService.Text(r, haveShortText ? "ShortText" : "NoteText") ?? DataBaseService.Text(r, "NoteText"),
                "SELECT NoteText, ShortText FROM Notes WHERE Id=@p0", noteId);
            return text.Count == 0 ? string.Empty : text[0] ?? string.Empty;
        }

        #region Files

        public static ArrayList GetFilesForMinusNoteId(int noteId, SqlCeConnection conn)
        {
            return new ArrayList(DataBaseService.Query(conn, ReadFile, "SELECT * FROM OtherFiles WHERE NoteId=@p0 ORDER BY FileId", noteId));
        }

        /// <summary>
        /// Attaches the bytes as a file of the note (a negative id while the note is not saved)
        /// and returns the file id.
        /// </summary>
        public static int AddFile(int noteId, string fileName, string fileExt, byte[] data, SqlCeConnection conn)
        {
            return DataBaseService.Use(conn, delegate
            {
                int binaryId = CopyBinaryFileForExport(data, conn);
                return DataBaseService.Insert(conn, "INSERT INTO OtherFiles (FileName, FileExt, BinaryFileId, Size, isInnerFile, NoteId) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                    fileName, fileExt, binaryId, data.Length / 1024f, true, noteId);
            });
        }

        /// <summary>
        /// Gives the files kept under the negative id of an unsaved note to the saved note.
        /// </summary>
        public static void MoveFiles(int fromNoteId, int toNoteId, SqlCeConnection conn)
        {
            DataBaseService.Execute(conn, "UPDATE OtherFiles SET NoteId=@p0 WHERE NoteId=@p1", toNoteId, fromNoteId);
        }

        public static void DeleteFile(int fileId, SqlCeConnection conn)
        {
            DataBaseService.Use(conn, delegate
            {
                DataBaseService.Execute(conn, "DELETE FROM BinaryFiles WHERE Id IN (SELECT BinaryFileId FROM OtherFiles WHERE FileId=@p0)", fileId);
                return DataBaseService.Execute(conn, "DELETE FROM OtherFiles WHERE FileId=@p0", fileId);
            });
        }

        public static NoteFile GetFile(int fileId, out byte[] binaryFile, SqlCeConnection conn)
        {
            List<NoteFile> files = DataBaseService.Query(conn, ReadFile, "SELECT * FROM OtherFiles WHERE FileId=@p0", fileId);
            binaryFile = null;
            if (files.Count == 0) return new NoteFile(-1, null, null, null, 0, false, 0);
            object data = DataBaseService.Scalar(conn, "SELECT Data FROM BinaryFiles WHERE Id=@p0", files[0].BinaryFileId);
            binaryFile = data as byte[];
            return files[0];
        }

        /// <summary>
        /// Stores the bytes in BinaryFiles and returns their id.
        /// </summary>
        public static int CopyBinaryFileForExport(byte[] binaryFile, SqlCeConnection conn)
        {
            return DataBaseService.Insert(conn, "INSERT INTO BinaryFiles (Data) VALUES (@p0)", binaryFile);
        }

        /// <summary>
        /// Writes the file record as a new row of OtherFiles (its FileId is not used).
        /// </summary>
        public static void CopyFileForExport(NoteFile file, SqlCeConnection conn)
        {
            DataBaseService.Execute(conn, "INSERT INTO OtherFiles (FileName, FileExt, BinaryFileId, Size, isInnerFile, NoteId) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                file.FileName, file.FileExt, file.BinaryFileId, file.Size, file.isInnerFile, file.NoteId);
        }

        /// <summary>
        /// Removes the files left under negative ids by notes that were never saved.
        /// </summary>
        public static void ClearNotUsedFiles(SqlCeConnection conn)
        {
            DataBaseService.Use(conn, delegate
            {
                DataBaseService.Execute(conn, "DELETE FROM BinaryFiles WHERE Id IN (SELECT BinaryFileId FROM OtherFiles WHERE NoteId < 0)");
                return DataBaseService.Execute(conn, "DELETE FROM OtherFiles WHERE NoteId < 0");
            });
        }

        #endregion
    }
}
