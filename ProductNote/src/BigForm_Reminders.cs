using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProductNote
{
    public partial class BigForm
    {
        #region Events and birthdays of the note in the editor

        /// <summary>
        /// The event of the note in the editor: stored for a saved note, pending for a new one.
        /// </summary>
        private Event EditorEvent()
        {
            return CurrentMode == "Edit" ? Event.GetByIdNote(CurrentNoteId, Connection) : eventObj;
        }

        /// <summary>
        /// Opens the form of the editor's note's event, or of a new one (birthday: 'b').
        /// </summary>
        private void OpenEventForm(char type)
        {
            Event ev = EditorEvent();
            OpenEventForm(CurrentMode == "Edit" ? CurrentNoteId : -1, ev, ev != null ? ev.EventType : type);
        }

        /// <summary>
        /// Opens the event or birthday form of the note. A saved note's event is written by the
        /// form; the unsaved note's (id -1) waits in eventObj / birthdayObj for its save.
        /// </summary>
        private void OpenEventForm(int noteId, Event ev, char type)
        {
            if (type == 'b')
            {
                Birthday birthday = noteId == -1 ? birthdayObj : Birthday.GetById(noteId, Connection);
                using (BirthdayCreateForm form = new BirthdayCreateForm(noteId, ev, birthday, false, this))
                {
                    form.ShowDialog(this);
                    if (noteId == -1)
                    {
                        eventObj = form.eventObj;
                        birthdayObj = form.eventObj == null ? null : form.birthday;
                    }
                }
            }
            else
            {
                using (EventCreateForm form = new EventCreateForm(noteId, ev, false, this))
                {
                    form.ShowDialog(this);
                    if (noteId == -1) eventObj = form.eventObj;
                }
            }
            ShowEventInfo();
        }

        /// <summary>
        /// The flag beside the editor shows while the note has an event.
        /// </summary>
        private void ShowEventInfo()
        {
            Event ev = EditorEvent();
            btInfoEvent.Visible = ev != null;
            if (ev != null) btInfoEvent.BackgroundImage = ev.EventType == 'b' ? Properties.Resources.party_small : Properties.Resources.flag_gray;
        }

        private void eventToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenEventForm('e');
        }

        private void btShowPnCreateEvent_Click(object sender, EventArgs e)
        {
            OpenEventForm('e');
        }

        private void lbOpenEventPanel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenEventForm('e');
        }

        /// <summary>
        /// Opens the side panel of the editor with its link to create an event, or closes it to
        /// its edge.
        /// </summary>
        private void btOpenPnSetEvent_Click(object sender, EventArgs e)
        {
            int right = pnForEvent.Right;
            pnForEvent.Width = pnForEvent.Width > btOpenPnSetEvent.Width ? btOpenPnSetEvent.Width : 220;
            pnForEvent.Left = right - pnForEvent.Width;
            pnForEvent.BringToFront();
        }

        private void btInfoEvent_Click(object sender, EventArgs e)
        {
            OpenEventForm('e');
        }

        private void btInfoEvent_MouseLeave(object sender, EventArgs e)
        {
            Button_MouseLeave_ForHelp(sender, e);
        }

        private void btInfoEvent_MouseMove(object sender, MouseEventArgs e)
        {
            Button_MouseMove_ForHelp(sender, e);
        }

        private void btEventInfo_MouseLeave(object sender, EventArgs e)
        {
            Button_MouseLeave_ForHelp(sender, e);
        }

        private void btEventInfo_MouseMove(object sender, MouseEventArgs e)
        {
            Button_MouseMove_ForHelp(sender, e);
        }

        /// <summary>
        /// A tile's flag or party icon: sender is the note id.
        /// </summary>
        private void ShowEventClick(object sender, EventArgs e)
        {
            int noteId = Convert.ToInt32(sender);
            Event ev = Event.GetByIdNote(noteId, Connection);
            if (ev != null) OpenEventForm(noteId, ev, ev.EventType);
        }

        private void birthdayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenEventForm('b');
        }

        private void btCreateBirthday_Click(object sender, EventArgs e)
        {
            OpenEventForm('b');
        }

        #endregion

        #region Calendar, timer

        private void showCalendarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowCalendarForm calendar = ShowCalendarForm.GetShowCalendarFormObject(this);
            calendar.Show();
            calendar.Activate();
        }

        private void btShowCalendarForm_Click(object sender, EventArgs e)
        {
            showCalendarToolStripMenuItem_Click(sender, e);
        }

        private void timerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (timerForm == null || timerForm.IsDisposed) timerForm = new TimerForm(lbTimer);
            timerForm.Show();
            timerForm.Activate();
        }

        private void btTimer_Click(object sender, EventArgs e)
        {
            timerToolStripMenuItem_Click(sender, e);
        }

        #endregion
    }
}
