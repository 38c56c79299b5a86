using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace ProductNote
{
    /// <summary>
    /// The event of a note (Events, one per note): once at SelectDateTime, or again and again in
    /// one of the modes of EventCreateForm.NameEventMode at the time of day of SelectDateTime, with
    /// an advance reminder and its repeats in hours. EventType is 'e', or 'b' for a birthday.
    /// </summary>
    public class Event
    {
        private const string Columns = "IdNote, SelectDateTime, CreateDate, UseOnce, DelAfterUseOnce, DelAfterUseOnceEventOnly, EventMode, DayOfWeek, DayOfMonth, MonthOfYear, UseReminder, CountHourReminder, RepeatReminder, CountHourRepeatReminder, EventType";

        public Event(int idNote, DateTime selectDateTime, DateTime createDateTime, bool useOnce, bool delAfterUseOnce, bool delAfterUseOnceEventOnly,
            byte eventMode, byte dayOfWeek, byte dayOfMonth, byte monthOfYear, bool useReminder, int countHourReminder,
            bool repeatReminder, int countHourRepeatReminder, char eventType)
        {
            IdNote = idNote;
            SelectDateTime = selectDateTime;
            CreateDate = createDateTime;
            UseOnce = useOnce;
            DelAfterUseOnce = delAfterUseOnce;
            DelAfterUseOnceEventOnly = delAfterUseOnceEventOnly;
            EventMode = eventMode;
            DayOfWeek = dayOfWeek;
            DayOfMonth = dayOfMonth;
            MonthOfYear = monthOfYear;
            UseReminder = useReminder;
            CountHourReminder = countHourReminder;
            RepeatReminder = repeatReminder;
            CountHourRepeatReminder = countHourRepeatReminder;
            EventType = eventType;
        }

        public int IdNote { get; set; }
        public DateTime SelectDateTime { get; private set; }
        public DateTime CreateDate { get; private set; }
        public bool UseOnce { get; private set; }
        public bool DelAfterUseOnce { get; private set; }
        public bool DelAfterUseOnceEventOnly { get; private set; }
        public byte EventMode { get; private set; }
        public byte DayOfWeek { get; private set; }
        public byte DayOfMonth { get; private set; }
        public byte MonthOfYear { get; private set; }
        public bool UseReminder { get; private set; }
        public int CountHourReminder { get; private set; }
        public bool RepeatReminder { get; private set; }
        public int CountHourRepeatReminder { get; private set; }
        public char EventType { get; private set; }

        private static Event Read(SqlCeDataReader r)
        {
            string type = DataBaseService.Text(r, "EventType");
            return new Event(DataBaseService.Int(r, "IdNote"), DataBaseService.Date(r, "SelectDateTime"), DataBaseService.Date(r, "CreateDate"),
                DataBaseService.Bool(r, "UseOnce"), DataBaseService.Bool(r, "DelAfterUseOnce"), DataBaseService.Bool(r, "DelAfterUseOnceEventOnly"),
                (byte)DataBaseService.Int(r, "EventMode"), (byte)DataBaseService.Int(r, "DayOfWeek"), (byte)DataBaseService.Int(r, "DayOfMonth"),
                (byte)DataBaseService.Int(r, "MonthOfYear"), DataBaseService.Bool(r, "UseReminder"), DataBaseService.Int(r, "CountHourReminder"),
                DataBaseService.Bool(r, "RepeatReminder"), DataBaseService.Int(r, "CountHourRepeatReminder"), string.IsNullOrEmpty(type) ? 'e' : type[0]);
        }

        private object[] Values()
        {
            return new object[] { IdNote, SelectDateTime, CreateDate, UseOnce, DelAfterUseOnce, DelAfterUseOnceEventOnly, EventMode, DayOfWeek,
                DayOfMonth, MonthOfYear, UseReminder, CountHourReminder, RepeatReminder, CountHourRepeatReminder, EventType.ToString() };
        }

        public static Event GetByIdNote(int idNote, SqlCeConnection conn)
        {
            List<Event> events = DataBaseService.Query(conn, Read, "SELECT " + Columns + " FROM Events WHERE IdNote=@p0", idNote);
            return events.Count == 0 ? null : events[0];
        }

        /// <summary>
        /// Stores the event; from the event and birthday forms (withShedulerRows) its scheduler
        /// rows too, which export and merge write themselves.
        /// </summary>
        public static void Insert(Event ev, bool withShedulerRows, SqlCeConnection conn)
        {
            DataBaseService.Use(conn, delegate
            {
                DataBaseService.Execute(conn, "INSERT INTO Events (" + Columns + ") VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14)", ev.Values());
                if (withShedulerRows) ShedulerTable.InsertDataFromEvent(ev, null, conn);
                return 0;
            });
        }

        /// <summary>
        /// Replaces the note's event and its scheduler rows.
        /// </summary>
        public static void Update(Event ev, SqlCeConnection conn)
        {
            DataBaseService.Use(conn, delegate
            {
                DataBaseService.Execute(conn, "DELETE FROM Events WHERE IdNote=@p0", ev.IdNote);
                DataBaseService.Execute(conn, "DELETE FROM ShedulerTable WHERE IdEvent=@p0", ev.IdNote);
                Insert(ev, true, conn);
                return 0;
            });
        }

        /// <summary>
        /// Removes the note's event with its scheduler rows and birthday.
        /// </summary>
        public static void Delete(int idNote, SqlCeConnection conn)
        {
            DataBaseService.Use(conn, delegate
            {
                DataBaseService.Execute(conn, "DELETE FROM ShedulerTable WHERE IdEvent=@p0", idNote);
                DataBaseService.Execute(conn, "DELETE FROM Birthdays WHERE IdEvent=@p0", idNote);
                return DataBaseService.Execute(conn, "DELETE FROM Events WHERE IdNote=@p0", idNote);
            });
        }

        /// <summary>
        /// Whether the two events are set alike; the note and the creation time are not compared.
        /// </summary>
        public static bool Equal(Event a, Event b)
        {
            object[] x = a.Values(), y = b.Values();
            for (int i = 3; i < x.Length; i++)
                if (!x[i].Equals(y[i])) return false;
            return a.SelectDateTime == b.SelectDateTime;
        }

        public static List<Event> GetUseOneEventsBetweenStartAndEndDate(DateTime start, DateTime end, SqlCeConnection conn)
        {
            return DataBaseService.Query(conn, Read, "SELECT " + Columns + " FROM Events WHERE UseOnce=@p0 AND SelectDateTime>=@p1 AND SelectDateTime<@p2 ORDER BY SelectDateTime",
                true, start, end);
        }

        /// <summary>
        /// The recurring events of the mode (EventCreateForm.NameEventMode).
        /// </summary>
        public static List<Event> GetEventsByEventMode(int eventMode, SqlCeConnection conn)
        {
            return DataBaseService.Query(conn, Read, "SELECT " + Columns + " FROM Events WHERE UseOnce=@p0 AND EventMode=@p1 ORDER BY SelectDateTime",
                false, eventMode);
        }

        /// <summary>
        /// The first time the event comes after the moment, or null when a one-time event lies
        /// before it or the day and month set never come.
        /// </summary>
        public DateTime? NextOccurrence(DateTime after)
        {
            if (UseOnce) return SelectDateTime > after ? SelectDateTime : (DateTime?)null;
            TimeSpan time = SelectDateTime.TimeOfDay;
            for (DateTime day = after.Date; day < after.Date.AddYears(5); day = day.AddDays(1))
            {
                bool fits;
                switch ((EventCreateForm.NameEventMode)EventMode)
                {
                    case EventCreateForm.NameEventMode.DayOfWeekAndTime:
                        // 0 is Monday, while DayOfWeek.Sunday is 0.
                        fits = ((int)day.DayOfWeek + 6) % 7 == DayOfWeek;
                        break;
                    case EventCreateForm.NameEventMode.DayOfMonthAndTime:
                        fits = day.Day == Math.Min(DayOfMonth, DateTime.DaysInMonth(day.Year, day.Month));
                        break;
                    case EventCreateForm.NameEventMode.DayOfYearAndTime:
                        fits = day.Month == MonthOfYear && day.Day == Math.Min(DayOfMonth, DateTime.DaysInMonth(day.Year, day.Month));
                        break;
                    default:
                        fits = true;
                        break;
                }
                if (fits && day + time > after) return day + time;
            }
            return null;
        }
    }
}
