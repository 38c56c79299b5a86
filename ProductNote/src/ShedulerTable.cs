using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace ProductNote
{
    /// <summary>
    /// A row of ShedulerTable: when the event of a note (IdEvent holds the note id) comes, Type
    /// 'e', or when one of its reminders does, Type 'r'. EventsSheduler shows the rows that are due.
    /// </summary>
    public class ShedulerTable : IComparable<ShedulerTable>
    {
        public ShedulerTable(int idEvent, char type, DateTime dateTimeReminder)
        {
            IdEvent = idEvent;
            Type = type;
            DateTimeReminder = dateTimeReminder;
        }

        public int IdEvent { get; private set; }
        public char Type { get; private set; }
        public DateTime DateTimeReminder { get; private set; }

        /// <summary>
        /// In the order the rows come due.
        /// </summary>
        public int CompareTo(ShedulerTable other)
        {
            return DateTimeReminder.CompareTo(other.DateTimeReminder);
        }

        public static int CompareById(ShedulerTable x, ShedulerTable y)
        {
            return x.IdEvent.CompareTo(y.IdEvent);
        }

        public static int CompareByIdAndType(ShedulerTable x, ShedulerTable y)
        {
            int byId = CompareById(x, y);
            return byId != 0 ? byId : x.Type.CompareTo(y.Type);
        }

        /// <summary>
        /// The rows that have come due by the moment, in the order they came.
        /// </summary>
        public static List<ShedulerTable> GetDue(DateTime moment, SqlCeConnection conn)
        {
            return DataBaseService.Query(conn, r => new ShedulerTable(r.GetInt32(0), r.GetString(1)[0], r.GetDateTime(2)),
                "SELECT IdEvent, Type, DateTimeReminder FROM ShedulerTable WHERE DateTimeReminder<=@p0 ORDER BY DateTimeReminder, Id", moment);
        }

        /// <summary>
        /// Removes the event of the note (with its birthday) and all its scheduler rows.
        /// </summary>
        public static void DeleteEventWithReminder(int idNote, SqlCeConnection conn)
        {
            Event.Delete(idNote, conn);
        }

        /// <summary>
        /// Marks the rows of the list as read: those due by the last revision leave the table with
        /// every other row of their note due by then (the event goes with its reminders), and a
        /// recurring event whose occurrence was read is scheduled for its next one.
        /// </summary>
        public static void DeleteEventWithReminderIfDateTimeReminderLow(List<ShedulerTable> list, DateTime lastRevision, SqlCeConnection conn)
        {
            DataBaseService.Use(conn, delegate
            {
                foreach (ShedulerTable row in list)
                {
                    if (row.DateTimeReminder > lastRevision) continue;
                    DataBaseService.Execute(conn, "DELETE FROM ShedulerTable WHERE IdEvent=@p0 AND DateTimeReminder<=@p1", row.IdEvent, lastRevision);
                    Event ev = Event.GetByIdNote(row.IdEvent, conn);
                    if (ev != null && !ev.UseOnce
                        && Convert.ToInt32(DataBaseService.Scalar(conn, "SELECT COUNT(*) FROM ShedulerTable WHERE IdEvent=@p0 AND Type=@p1", row.IdEvent, "e")) == 0)
                    {
                        DataBaseService.Execute(conn, "DELETE FROM ShedulerTable WHERE IdEvent=@p0", row.IdEvent);
                        InsertDataFromEvent(ev, null, conn);
                    }
                }
                return 0;
            });
        }

        /// <summary>
        /// Schedules the next occurrence of the event ('e') and its reminders ('r'): the advance
        /// reminder CountHourReminder hours before it and, with RepeatReminder, again every
        /// CountHourRepeatReminder hours until the event.
        /// </summary>
        /// <param name="after">The moment to look from (a DateTime); null is now.</param>
        public static void InsertDataFromEvent(Event ev, object after, SqlCeConnection conn)
        {
            DateTime? next = ev.NextOccurrence(after is DateTime ? (DateTime)after : DateTime.Now);
            if (next == null) return;
            DataBaseService.Use(conn, delegate
            {
                Add(ev.IdNote, 'e', next.Value, conn);
                if (ev.UseReminder && ev.CountHourReminder > 0)
                {
                    DateTime reminder = next.Value.AddHours(-ev.CountHourReminder);
                    Add(ev.IdNote, 'r', reminder, conn);
                    if (ev.RepeatReminder && ev.CountHourRepeatReminder > 0)
                    {
                        for (reminder = reminder.AddHours(ev.CountHourRepeatReminder); reminder < next.Value; reminder = reminder.AddHours(ev.CountHourRepeatReminder))
                            Add(ev.IdNote, 'r', reminder, conn);
                    }
                }
                return 0;
            });
        }

        private static void Add(int idNote, char type, DateTime when, SqlCeConnection conn)
        {
            DataBaseService.Execute(conn, "INSERT INTO ShedulerTable (IdEvent, Type, DateTimeReminder) VALUES (@p0, @p1, @p2)", idNote, type.ToString(), when);
        }
    }
}
