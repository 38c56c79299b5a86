using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// Looks at the scheduler rows of the open data file now and then; each row that has come due
    /// joins listShedulerTable and shows a PopUpEventForm. The tray's "Show all active events"
    /// opens ShowAllActiveEvents with that list, and "Hide all active popup" closes the pop-ups.
    /// </summary>
    public class EventsSheduler
    {
        public List<PopUpEventForm> popUpEventFormManageList = new List<PopUpEventForm>();
        public List<ShedulerTable> listShedulerTable = new List<ShedulerTable>();

        /// <summary>
        /// The moment of the last look: every row due by then has been listed.
        /// </summary>
        public DateTime LastRevision;

        private readonly BigForm bigForm;
        private readonly Timer timer = new Timer { Interval = 15000 };
        private readonly ToolStripItem showAllEvents, hideAllActivePopUp;

        public EventsSheduler(BigForm bigForm)
        {
            this.bigForm = bigForm;
            showAllEvents = bigForm.CMSForNotifyIcon.Items.Find("showAllEventsToolStripMenuItem", true)[0];
            hideAllActivePopUp = bigForm.CMSForNotifyIcon.Items.Find("hideAllActivePopUpToolStripMenuItem", true)[0];
            timer.Tick += delegate { Revise(); };
        }

        public void Start()
        {
            showAllEvents.Click += showAllEventsToolStripMenuItem_Click;
            hideAllActivePopUp.Click += hideAllActivePopUpToolStripMenuItem_Click;
            showAllEvents.Visible = false;
            hideAllActivePopUp.Visible = false;
            Revise();
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
            showAllEvents.Click -= showAllEventsToolStripMenuItem_Click;
            hideAllActivePopUp.Click -= hideAllActivePopUpToolStripMenuItem_Click;
        }

        /// <summary>
        /// Lists the rows that have come due since the last look and shows them.
        /// </summary>
        public void Revise()
        {
            LastRevision = DateTime.Now;
            foreach (ShedulerTable row in ShedulerTable.GetDue(LastRevision, BigForm.Connection))
            {
                if (listShedulerTable.Exists(r => r.IdEvent == row.IdEvent && r.Type == row.Type && r.DateTimeReminder == row.DateTimeReminder))
                    continue;
                listShedulerTable.Add(row);
                Note note = Note.GetNote(row.IdEvent, BigForm.Connection);
                PopUpEventForm popUp = new PopUpEventForm(row, Event.GetByIdNote(row.IdEvent, BigForm.Connection), note == null ? "" : note.Title, this);
                popUpEventFormManageList.Add(popUp);
                popUp.Show();
            }
            showAllEvents.Visible = listShedulerTable.Count > 0;
            hideAllActivePopUp.Visible = popUpEventFormManageList.Count > 0;
        }

        public void showAllEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAllActiveEvents.GetShowAllActiveEventsObject(listShedulerTable, bigForm).Show();
        }

        public void hideAllActivePopUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (PopUpEventForm popUp in popUpEventFormManageList.ToArray())
            {
                if (!popUp.IsDisposed) popUp.Close();
            }
            popUpEventFormManageList.Clear();
            ((ToolStripItem)sender).Visible = false;
        }

        internal void Closed(PopUpEventForm popUp)
        {
            popUpEventFormManageList.Remove(popUp);
            hideAllActivePopUp.Visible = popUpEventFormManageList.Count > 0;
        }
    }

    /// <summary>
    /// The window in the corner of the screen of an event or reminder that came due: a click on
    /// it opens the list of all active events; TimerClose closes it.
    /// </summary>
    public class PopUpEventForm : Form
    {
        private readonly Timer timerClose = new Timer { Interval = 300 };

        public PopUpEventForm(ShedulerTable row, Event ev, string noteTitle, EventsSheduler sheduler)
        {
            ShedulerTableObject = row;
            CurrentEvent = ev;
            Icon = Properties.Resources.icon;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(260, 110);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 10, area.Bottom - Height - 10 - 20 * (sheduler.popUpEventFormManageList.Count % 10));
            bool birthday = ev != null && ev.EventType == 'b';
            Text = Dictionary.GetPhraseByKey(row.Type == 'r' ? "Reminder" : birthday ? "Birthday" : "Event");
            Label label = new Label
            {
                Dock = DockStyle.Fill, Padding = new Padding(6), Cursor = Cursors.Hand,
                Text = (noteTitle.Trim() != "" ? noteTitle : Dictionary.GetPhraseByKey("< No Title >")) + "\n\n" + row.DateTimeReminder.ToString("g")
            };
            label.Click += delegate
            {
                sheduler.showAllEventsToolStripMenuItem_Click(this, EventArgs.Empty);
            };
            Controls.Add(label);
            timerClose.Tick += delegate { Close(); };
            FormClosed += delegate
            {
                timerClose.Stop();
                sheduler.Closed(this);
            };
        }

        public ShedulerTable ShedulerTableObject { get; private set; }

        public Event CurrentEvent { get; private set; }

        public Timer TimerClose
        {
            get { return timerClose; }
        }
    }
}
