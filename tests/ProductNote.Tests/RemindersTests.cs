using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ProductNote.Tests
{
    public class RemindersTests
    {
        private static Event OneTime(int noteId, DateTime when, bool delete, bool eventOnly)
        {
            return new Event(noteId, when, DateTime.Now, true, delete, eventOnly, 0, 0, 0, 0, false, -1, false, -1, 'e');
        }

        private static Event Recurring(byte mode, byte dayOfWeek, byte day, byte month, int hour)
        {
            return new Event(1, new DateTime(1900, 1, 1, hour, 30, 0), DateTime.Now, false, false, false, mode, dayOfWeek, day, month, false, -1, false, -1, 'e');
        }

        [Fact]
        public void AnEventMadeForANoteIsStoredWithItsSchedulerRowsAndFlagsItsTile()
        {
            using (DataFile file = new DataFile())
            {
                int id = Note.Insert("meeting", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                Tags.Insert("work", id, 1, "", file.Connection);
                using (BigForm form = StartTests.Start())
                using (EventCreateForm dialog = new EventCreateForm(id, null, false, form))
                {
                    dialog.Show();
                    // A yearly event's day is capped when February is chosen after the 31st.
                    Ui.Find<RadioButton>(dialog, "rbEvery").Checked = true;
                    Ui.Find<ComboBox>(dialog, "cbMode").SelectedIndex = 3;
                    NumericUpDown day = Ui.Find<NumericUpDown>(dialog, "nudDayOfMonth");
                    day.Value = 31;
                    Ui.Find<NumericUpDown>(dialog, "nudMonth").Value = 2;
                    Assert.Equal(29, day.Value);
                    Ui.Find<RadioButton>(dialog, "rbSingl").Checked = true;
                    Ui.Find<MonthCalendar>(dialog, "CalendarEvent").SetDate(DateTime.Today.AddDays(1));
                    Ui.Find<NumericUpDown>(dialog, "nudHour").Value = 9;
                    Ui.Find<NumericUpDown>(dialog, "nudMin").Value = 0;
                    Ui.Find<Button>(dialog, "btSetEvent").PerformClick();

                    Event stored = Event.GetByIdNote(id, file.Connection);
                    Assert.Equal(DateTime.Today.AddDays(1).AddHours(9), stored.SelectDateTime);
                    Assert.Equal(DateTime.Today.AddDays(1).AddHours(9), Assert.Single(ShedulerTable.GetDue(DateTime.Today.AddDays(2), file.Connection)).DateTimeReminder);
                    Assert.NotNull(form.gridBlogNew.gridBlogItems[id].btEvent_.Parent);
                }
            }
        }

        [Fact]
        public void ADueEventIsListedAndReadingItDeletesWhatItsSettingsSay()
        {
            using (DataFile file = new DataFile())
            {
                int eventOnly = Note.Insert("event only", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                int withNote = Note.Insert("with note", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                int kept = Note.Insert("kept", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                DateTime when = DateTime.Now.AddSeconds(3);
                Event.Insert(new Event(eventOnly, when, DateTime.Now, true, true, true, 0, 0, 0, 0, true, 1, false, -1, 'e'), true, file.Connection);
                Event.Insert(OneTime(withNote, when, true, false), true, file.Connection);
                Event.Insert(OneTime(kept, when, false, false), true, file.Connection);
                using (BigForm form = StartTests.Start())
                {
                    Assert.Equal("r", string.Concat(form.eventsSheduler.listShedulerTable.Select(r => r.Type)));
                    while (DateTime.Now <= when) System.Threading.Thread.Sleep(50);
                    form.eventsSheduler.Revise();
                    Assert.Equal(new[] { eventOnly, eventOnly, withNote, kept }, form.eventsSheduler.listShedulerTable.Select(r => r.IdEvent).OrderBy(i => i));
                    Assert.Equal(4, form.eventsSheduler.popUpEventFormManageList.Count);
                    DateTime reminder = form.eventsSheduler.listShedulerTable.Single(r => r.Type == 'r').DateTimeReminder;

                    ShowAllActiveEvents window = ShowAllActiveEvents.GetShowAllActiveEventsObject(form.eventsSheduler.listShedulerTable, form);
                    window.Show();
                    Ui.Answering(() => window.OpenNoteInBigForm(eventOnly, reminder, 'r'), DialogResult.OK);
                    Assert.DoesNotContain(eventOnly, form.eventsSheduler.popUpEventFormManageList.Select(p => p.ShedulerTableObject.IdEvent));
                    Ui.Answering(() => window.OpenNoteInBigForm(withNote, when, 'e'), DialogResult.OK);
                    Ui.Answering(() => window.OpenNoteInBigForm(kept, when, 'e'));
                    window.Dispose();
                }
                Assert.NotNull(Note.GetNote(eventOnly, file.Connection));
                Assert.Null(Event.GetByIdNote(eventOnly, file.Connection));
                Assert.Null(Note.GetNote(withNote, file.Connection));
                Assert.NotNull(Event.GetByIdNote(kept, file.Connection));
                Assert.Empty(ShedulerTable.GetDue(DateTime.Now.AddYears(1), file.Connection));
            }
        }

        [Fact]
        public void OpeningANoteFromTheListReadsItsDueReminderWithItsEventAndARecurringOneComesAgain()
        {
            using (DataFile file = new DataFile())
            {
                int id = Note.Insert("daily", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                DateTime when = DateTime.Now.AddSeconds(1);
                Event.Insert(new Event(id, when, DateTime.Now, false, false, false, 0, 0, 0, 0, true, 1, false, -1, 'e'), true, file.Connection);
                using (BigForm form = StartTests.Start())
                {
                    System.Threading.Thread.Sleep(1200);
                    form.eventsSheduler.Revise();
                    Assert.Equal("er", string.Concat(form.eventsSheduler.listShedulerTable.Select(r => r.Type).OrderBy(t => t)));
                    ShowAllActiveEvents window = ShowAllActiveEvents.GetShowAllActiveEventsObject(form.eventsSheduler.listShedulerTable, form);
                    window.Show();
                    DateTime reminder = form.eventsSheduler.listShedulerTable.Single(r => r.Type == 'r').DateTimeReminder;
                    Ui.Answering(() => window.OpenNoteInBigForm(id, reminder, 'r'));
                    window.Dispose();
                    form.eventsSheduler.Revise();
                    Assert.Empty(form.eventsSheduler.listShedulerTable);
                }
                Assert.Equal(when.Date.AddDays(1), ShedulerTable.GetDue(when.AddDays(2), file.Connection).Single(r => r.Type == 'e').DateTimeReminder.Date);
            }
        }

        [Fact]
        public void EachRecurringModeAndABirthdayComeWhenTheirSettingsSay()
        {
            DateTime after = new DateTime(2026, 12, 13, 12, 0, 0);
            Assert.Equal(new DateTime(2026, 12, 14, 9, 30, 0), Recurring(0, 0, 0, 0, 9).NextOccurrence(after));
            Assert.Equal(new DateTime(2026, 12, 13, 15, 30, 0), Recurring(0, 0, 0, 0, 15).NextOccurrence(after));
            // 2026-12-13 is a Sunday; 0 is Monday.
            Assert.Equal(new DateTime(2026, 12, 14, 9, 30, 0), Recurring(1, 0, 0, 0, 9).NextOccurrence(after));
            Assert.Equal(new DateTime(2026, 12, 31, 9, 30, 0), Recurring(2, 0, 31, 0, 9).NextOccurrence(after));
            Assert.Equal(new DateTime(2027, 2, 28, 9, 30, 0), Recurring(2, 0, 31, 0, 9).NextOccurrence(new DateTime(2027, 2, 1)));
            Assert.Equal(new DateTime(2027, 3, 8, 9, 30, 0), Recurring(3, 0, 8, 3, 9).NextOccurrence(after));
            Event birthday = new Event(1, new DateTime(1900, 1, 1, 8, 0, 0), DateTime.Now, false, false, false, 3, 0, 13, 12, false, -1, false, -1, 'b');
            Assert.Equal(new DateTime(2027, 12, 13, 8, 0, 0), birthday.NextOccurrence(after));
            Assert.Null(OneTime(1, after, false, false).NextOccurrence(after));
        }

        [Fact]
        public void TheCalendarMarksTheMonthsEventsAndBirthdays()
        {
            using (DataFile file = new DataFile())
            {
                int id = Note.Insert("party", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                DateTime day = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day == 28 ? 27 : 28, 18, 0, 0);
                Event.Insert(OneTime(id, day, false, false), true, file.Connection);
                int person = Note.Insert("Ann", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                Birthday.Insert(new Birthday(person, "Ann", "Lee", "", new DateTime(1990, DateTime.Today.Month, 3)), file.Connection);
                int leap = Note.Insert("Bob", "", DateTime.Now, DateTime.Now, null, false, file.Connection);
                Birthday.Insert(new Birthday(leap, "Bob", "Day", "", new DateTime(1992, 2, 29)), file.Connection);
                using (BigForm form = StartTests.Start())
                {
                    ShowCalendarForm calendar = ShowCalendarForm.GetShowCalendarFormObject(form);
                    calendar.Show();
                    Assert.Contains(day.Date, Ui.Find<MonthCalendar>(calendar, "EventsCalendar").BoldedDates.Select(d => d.Date));
                    Assert.Contains(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 3), Ui.Find<MonthCalendar>(calendar, "BirthdaysCalendar").BoldedDates);
                    // 29 February is marked on the last day of this year's February.
                    Ui.Find<MonthCalendar>(calendar, "BirthdaysCalendar").SetDate(new DateTime(DateTime.Today.Year, 2, 10));
                    Assert.Contains(new DateTime(DateTime.Today.Year, 2, DateTime.DaysInMonth(DateTime.Today.Year, 2)), Ui.Find<MonthCalendar>(calendar, "BirthdaysCalendar").BoldedDates);
                    calendar.Dispose();
                }
            }
        }

        [Fact]
        public void TheTimerCountsDownAndFires()
        {
            using (Label display = new Label())
            using (TimerForm timer = new TimerForm(display))
            {
                timer.Show();
                timer.Start(new TimeSpan(25, 0, 30));
                Assert.StartsWith("25:00:", display.Text);
                timer.Start(TimeSpan.FromSeconds(2));
                Assert.StartsWith("00:00:0", display.Text);
                List<string> seen = Ui.Answering(() => Ui.Pump(() => !timer.Running), DialogResult.OK);
                Assert.False(timer.Running);
                Assert.Equal(new[] { "Timer" }, seen);
                Assert.Equal("", display.Text);
            }
        }
    }
}
