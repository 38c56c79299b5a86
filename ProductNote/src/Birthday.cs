using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace ProductNote
{
    /// <summary>
    /// A birthday of the Birthdays table, kept with the note it belongs to: IdEvent holds the
    /// note id, the same as the note's event (EventType 'b') that reminds of it every year.
    /// </summary>
    public class Birthday
    {
        private const string Columns = "IdEvent, FirstName, LastName, Note, Date";

        public Birthday(int idNote, string firstName, string lastName, string note, DateTime date)
        {
            IdEvent = idNote;
            FirstName = firstName;
            LastName = lastName;
            Note = note;
            Date = date;
        }

        public int IdEvent { get; set; }
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public string Note { get; private set; }
        public DateTime Date { get; private set; }

        private static Birthday Read(SqlCeDataReader r)
        {
            return new Birthday(DataBaseService.Int(r, "IdEvent"), DataBaseService.Text(r, "FirstName"), DataBaseService.Text(r, "LastName"),
                DataBaseService.Text(r, "Note"), DataBaseService.Date(r, "Date"));
        }

        private static List<Birthday> Query(SqlCeConnection conn, string where, params object[] values)
        {
            return DataBaseService.Query(conn, Read, "SELECT " + Columns + " FROM Birthdays " + where, values);
        }

        public static Birthday GetById(int idNote, SqlCeConnection conn)
        {
            List<Birthday> list = Query(conn, "WHERE IdEvent=@p0", idNote);
            return list.Count == 0 ? null : list[0];
        }

        public static void Insert(Birthday birthday, SqlCeConnection conn)
        {
            DataBaseService.Execute(conn, "INSERT INTO Birthdays (" + Columns + ") VALUES (@p0, @p1, @p2, @p3, @p4)",
                birthday.IdEvent, birthday.FirstName, birthday.LastName, birthday.Note, birthday.Date);
        }

        public static void Update(Birthday birthday, SqlCeConnection conn)
        {
            DataBaseService.Execute(conn, "UPDATE Birthdays SET FirstName=@p0, LastName=@p1, Note=@p2, Date=@p3 WHERE IdEvent=@p4",
                birthday.FirstName, birthday.LastName, birthday.Note, birthday.Date, birthday.IdEvent);
        }

        public static List<Birthday> GetAll(SqlCeConnection conn)
        {
            return Query(conn, "ORDER BY LastName, FirstName");
        }

        public static List<Birthday> GetBirthdayByMonth(int month, SqlCeConnection conn)
        {
            return GetAll(conn).FindAll(b => b.Date.Month == month);
        }

        public static List<Birthday> GetBirthdayByMonthAndDay(int month, int day, SqlCeConnection conn)
        {
            return GetAll(conn).FindAll(b => b.Date.Month == month && b.Date.Day == day);
        }

        /// <summary>
        /// The birthdays whose first or last name holds the text, in any case.
        /// </summary>
        public static List<Birthday> SearchByName(string name, SqlCeConnection conn)
        {
            string text = name.Trim().ToUpper();
            return GetAll(conn).FindAll(b => (b.FirstName ?? "").ToUpper().Contains(text) || (b.LastName ?? "").ToUpper().Contains(text));
        }
    }
}
