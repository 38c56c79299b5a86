using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using Xunit;

namespace ProductNote.Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void NewFileHasTheSchemaTheSettingsAndEnglishAndOpensWithTheDefaultPassword()
        {
            using (DataFile file = new DataFile())
            {
                Assert.Equal(33L, Convert.ToInt64(file.Scalar("SELECT COUNT(*) FROM Settings")));
                Assert.Equal("EN", file.Scalar("SELECT Value FROM Settings WHERE SettingName=@p0", "CurrentLanguage"));
                Assert.Equal(1L, Convert.ToInt64(file.Scalar("SELECT COUNT(*) FROM Settings WHERE SettingName=@p0", "panelLeftConteiner_Collaps")));
                Assert.Equal("English", file.Scalar("SELECT Name FROM Languages WHERE Alias=@p0", "EN"));
                Assert.Contains("saves the note", Dictionary.GetAllTextsOnForms("EN", file.Connection)["bSave"].Text, StringComparison.OrdinalIgnoreCase);
                foreach (string table in new[] { "Notes", "Tags", "NotesTags", "OtherFiles", "BinaryFiles", "Events", "ShedulerTable", "Birthdays" })
                    Assert.Equal(0L, Convert.ToInt64(file.Scalar("SELECT COUNT(*) FROM " + table)));
                VerificationDBVersion.Verification(file.Connection);
            }
        }

        [Fact]
        public void NoteWithTagsAndAFileIsWrittenAndReadBack()
        {
            using (DataFile file = new DataFile())
            {
                DateTime created = new DateTime(2026, 3, 4, 5, 6, 7);
                int id = Note.Insert("Title", @"{\rtf1 text}", created, created, null, false, file.Connection);
                Tags.Insert("work", id, 1, "#FF0000", file.Connection);
                Tags.Insert("home", id, 2, string.Empty, file.Connection);
                Note.AddFile(id, "a.txt", ".txt", new byte[] { 1, 2, 3 }, file.Connection);

                Note note = Note.GetNote(id, file.Connection);
                Assert.Equal("Title", note.Title);
                Assert.Equal(@"{\rtf1 text}", note.NoteText);
                Assert.Equal(created, note.CreateDate);
                Assert.Equal(new[] { "work", "home" }, Tags.GetTagsByNoteId(id, file.Connection).Select(t => t.Text));
                Assert.Equal("#FF0000", Tags.GetByTagName("work", file.Connection).MarkColor);
                NoteFile attached = (NoteFile)Assert.Single(note.Files.Cast<NoteFile>());
                byte[] data;
                Note.GetFile(attached.FileId, out data, file.Connection);
                Assert.Equal(new byte[] { 1, 2, 3 }, data);
                Assert.Equal("a.txt", attached.FileName);
            }
        }

        [Fact]
        public void ProtectedFileRefusesAWrongPasswordAndOpensWithTheNewOne()
        {
            using (DataFile file = new DataFile())
            {
                DataBaseService.ChangePasswordForDataBase("secret");
                Assert.Equal("secret", BigForm.Password);

                SqlCeConnection wrong = new SqlCeConnection(string.Format(BigForm.connStrDefault, file.Path_, DataBaseService.DefaultPassword));
                Assert.Throws<SqlCeException>(() => wrong.Open());
                bool failed = false;
                string password = "wrong";
                Assert.True(DataBaseService.TestStateDatabase(ref failed, file.Path_, ref password, false, false));
                Assert.True(failed);

                password = "secret";
                Assert.True(DataBaseService.TestStateDatabase(ref failed, file.Path_, ref password, false, false));
                Assert.False(failed);
            }
        }

        [Fact]
        public void SettingsWrittenThroughSettingsReachTheFile()
        {
            using (DataFile file = new DataFile())
            {
                Settings.FontSize = Settings.FontSize + 3;
                Assert.Equal(Settings.FontSize.ToString(), file.Scalar("SELECT Value FROM Settings WHERE SettingName=@p0", "FontSize"));
                Settings.PanelLeftConteiner_Collaps = !Settings.PanelLeftConteiner_Collaps;
                Assert.Equal(Settings.PanelLeftConteiner_Collaps.ToString(), file.Scalar("SELECT Value FROM Settings WHERE SettingName=@p0", "panelLeftConteiner_Collaps"));
            }
        }

        [Fact]
        public void RenamingOntoAnExistingTagMergesTheirNotes()
        {
            using (DataFile file = new DataFile())
            {
                int a = Note.Insert("a", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                int b = Note.Insert("b", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                Tags.Insert("old", a, 1, "", file.Connection);
                Tags.Insert("old", b, 1, "", file.Connection);
                Tags.Insert("new", b, 2, "", file.Connection);
                Tags old = Tags.GetByTagName("old", file.Connection), existing = Tags.GetByTagName("new", file.Connection);
                Assert.Equal(2, Tags.GetCountNotesForTagId(old.Id, file.Connection));

                Tags.MigrateNotesWhenTagRename(existing, old, file.Connection);
                Tags.Update("new", old.Id, file.Connection);

                Assert.Null(Tags.GetById(old.Id, file.Connection));
                Assert.Equal(2, Tags.GetCountNotesForTagId(existing.Id, file.Connection));
                Assert.Equal(new[] { "new" }, Tags.GetTagsByNoteId(b, file.Connection).Select(t => t.Text));
            }
        }

        [Fact]
        public void DeletingATagRemovesAllItsNotesOrOnlyThoseWithoutOtherTags()
        {
            using (DataFile file = new DataFile())
            {
                int only = Note.Insert("only", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                int shared = Note.Insert("shared", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                Tags.Insert("t", only, 1, "", file.Connection);
                Tags.Insert("t", shared, 1, "", file.Connection);
                Tags.Insert("other", shared, 2, "", file.Connection);

                Tags.DeleteTagWithoutNotesWithOtheTags(Tags.GetByTagName("t", file.Connection), file.Connection);
                Assert.Null(Note.GetNote(only, file.Connection));
                Assert.NotNull(Note.GetNote(shared, file.Connection));
                Assert.Null(Tags.GetByTagName("t", file.Connection));

                Tags.DeleteTagAndAllHisNotes(Tags.GetByTagName("other", file.Connection), file.Connection);
                Assert.Empty(Note.GetAllId(file.Connection));
                Assert.Equal(0L, Convert.ToInt64(file.Scalar("SELECT COUNT(*) FROM NotesTags")));
            }
        }

        [Fact]
        public void FilesOfANoteNeverSavedAreClearedAndThoseMovedToASavedNoteStay()
        {
            using (DataFile file = new DataFile())
            {
                Note.AddFile(-1, "kept.txt", ".txt", new byte[] { 1 }, file.Connection);
                int id = Note.Insert("n", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                Note.MoveFiles(-1, id, file.Connection);
                Note.AddFile(-1, "lost.txt", ".txt", new byte[] { 2 }, file.Connection);

                Note.ClearNotUsedFiles(file.Connection);

                Assert.Empty(Note.GetFilesForMinusNoteId(-1, file.Connection));
                Assert.Equal("kept.txt", ((NoteFile)Assert.Single(Note.GetNote(id, file.Connection).Files.Cast<NoteFile>())).FileName);
                Assert.Equal(1L, Convert.ToInt64(file.Scalar("SELECT COUNT(*) FROM BinaryFiles")));
            }
        }

        [Fact]
        public void AnEventGetsItsSchedulerRowsAndDeletingTheNoteRemovesEverything()
        {
            using (DataFile file = new DataFile())
            {
                int id = Note.Insert("n", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                Tags.Insert("t", id, 1, "", file.Connection);
                DateTime when = DateTime.Now.AddDays(2);
                Event.Insert(new Event(id, when, DateTime.Now, true, false, false, 0, 0, 0, 0, true, 24, true, 6, 'e'), true, file.Connection);

                List<ShedulerTable> rows = ShedulerTable.GetDue(when, file.Connection);
                Assert.Equal(new[] { 'r', 'r', 'r', 'r', 'e' }, rows.Select(r => r.Type));
                Assert.Equal(when.AddHours(-24), rows[0].DateTimeReminder);
                Assert.Equal(when, rows[4].DateTimeReminder);

                Note.Delete(id, file.Connection);
                foreach (string table in new[] { "Notes", "NotesTags", "Events", "ShedulerTable" })
                    Assert.Equal(0L, Convert.ToInt64(file.Scalar("SELECT COUNT(*) FROM " + table)));
            }
        }
    }
}
