/*
 * Shows a calendar window with two tabs, one for note events and one for birthdays, each with a
 * month calendar whose bolded days mark entries and a panel that lists the matching notes as
 * clickable rows. The load handler and the calendars' DateChanged handlers query the month's
 * entries through BigForm.Connection to set BoldedDates, then fill the list for the selected day.
 * In cyclic mode the radio buttons and mode combo box swap the day-based query for one by
 * repetition mode. Both lists are built by ShowResults, and clicking a note title hands its id to
 * the main form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// Форма календаря с событиями.
    /// </summary>
    public class ShowCalendarForm : Form
    {
        /// <summary>
        /// Main form that note title clicks hand the note id to and bring forward.
        /// </summary>
        BigForm bigForm;

        /// <summary>
        /// Single cached window shared by every caller of GetShowCalendarFormObject.
        /// </summary>
        static ShowCalendarForm showCalendarFormObject;
        /// <summary>
        /// Возвращает окно календаря.
        /// </summary>
        public static ShowCalendarForm GetShowCalendarFormObject(BigForm bigForm)
        {
            // An existing window is reused while it is alive; once it has been disposed, a fresh
            // one is built with the given main form.
            if (showCalendarFormObject != null && !showCalendarFormObject.IsDisposed)
                return showCalendarFormObject;

            showCalendarFormObject = new ShowCalendarForm(bigForm);
            return showCalendarFormObject;
        }
        private System.Drawing.SizeF currentScaleFactor = new System.Drawing.SizeF(1f, 1f);
        /// <summary>
        /// Создает окно календаря.
        /// </summary>
        /// <param name="bigForm">Главная форма</param>
        private ShowCalendarForm(BigForm bigForm)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this icon replaces the one the designer code
            // loads from resources.
            this.Icon = Properties.Resources.icon;
            this.bigForm = bigForm;
        }
        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Показывает дату календаря c событиями указанными на день из выбранной даты.
        /// </summary>
        private void EventsCalendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            // The query window starts on the first of the selected month and spans 31 days: 1
            // February gives 4 March in a common year, and 1 January gives 1 February.
            DateTime startTime = new DateTime(this.EventsCalendar.SelectionStart.Year, this.EventsCalendar.SelectionStart.Month, 1);
            DateTime endTime = new DateTime(startTime.AddDays(31).Year, startTime.AddDays(31).Month, startTime.AddDays(31).Day);

            List<Event> eventsList = Event.GetUseOneEventsBetweenStartAndEndDate(startTime, endTime, BigForm.Connection);
            List<DateTime> dateTimeList = new List<DateTime>();

            // On a null result the handler returns, leaving the current bold days and list as they
            // were.
            if (eventsList == null)
                return;

            foreach (Event _event in eventsList)
            {
                // Contains compares the full DateTime, so two events on the same day at different
                // times both enter the list; the calendar still bolds that day once.
                if (!dateTimeList.Contains(_event.SelectDateTime))
                    dateTimeList.Add(_event.SelectDateTime);
            }

            // Assigning BoldedDates replaces the whole previous set rather than adding to it.
            this.EventsCalendar.BoldedDates = dateTimeList.ToArray();

            ShowEventsByDate(this.EventsCalendar.SelectionStart);
        }
        private void ShowCalendarForm_Load(object sender, EventArgs e)
        {
            // Texts are translated first, and SetText then rebuilds the mode list so its items
            // follow the current dictionary.
            Dictionary.SetAllTextsOnFormFromCurrentDictionary(Dictionary.CurrentDictionary, new Control[] { this });
            SetText();

            DateTime startTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DateTime endTime = new DateTime(startTime.AddDays(31).Year, startTime.AddDays(31).Month, startTime.AddDays(31).Day);

            List<Event> events = Event.GetUseOneEventsBetweenStartAndEndDate(startTime, endTime, BigForm.Connection);
            List<DateTime> dateTimeList = new List<DateTime>();

            // A null result ends the handler here, so the birthday calendar below is not filled in
            // that case.
            if (events == null)
                return;

            foreach (Event ev in events)
            {
                if (!dateTimeList.Contains(ev.SelectDateTime))
                    dateTimeList.Add(ev.SelectDateTime);
            }

            this.EventsCalendar.BoldedDates = dateTimeList.ToArray();

            this.ShowEventsByDate(this.EventsCalendar.SelectionStart);

            #region Обнови календарь дней рождений

            // Only birthdays in the month shown by the birthday calendar are bolded, so changing
            // the month relies on BirthdaysCalendar_DateChanged.
            List<Birthday> birthDayList = Birthday.GetBirthdayByMonth(this.BirthdaysCalendar.SelectionStart.Month, BigForm.Connection);
            dateTimeList = new List<DateTime>();
            foreach (Birthday bd in birthDayList)
            {
                // Birthdays are bolded in the current year, using only the month and day of the
                // stored date; 29 February falls on the 28th in a common year.
                if (!dateTimeList.Contains(bd.Date))
                    dateTimeList.Add(new DateTime(DateTime.Now.Year, bd.Date.Month, Math.Min(bd.Date.Day, DateTime.DaysInMonth(DateTime.Now.Year, bd.Date.Month))));
            }

            this.BirthdaysCalendar.BoldedDates = dateTimeList.ToArray();

            ShowBirthdaysByDate();

            #endregion
        }
        /// <summary>
        /// Показывает/скрывает календарь событий
        /// </summary>
        private void rbEvery_CheckedChanged(object sender, EventArgs e)
        {
            // The mode box is usable only in cyclic mode, while the date calendar is disabled and
            // greyed there because cyclic events are not tied to one date.
            this.cbMode.Enabled = this.rbEvery.Checked;
            this.EventsCalendar.Enabled = !this.rbEvery.Checked;

            if (this.rbEvery.Checked)
            {
                this.EventsCalendar.BackColor = Color.LightGray;
            }
            else
            {
                this.EventsCalendar.BackColor = Color.White;
            }

            // The list is cleared before ShowCyclicEvents, which fills it again only when single
            // mode is off.
            this.pnEventsList.Controls.Clear();
            ShowCyclicEvents();
        }
        /// <summary>
        /// Показывает события, заданные на выбранный день.
        /// </summary>
        /// <param name="selectedDate">Дата, с которой следует показать список событий.</param>
        private void ShowEventsByDate(DateTime selectedDate)
        {
            // Day lists are shown only in single mode; in cyclic mode the panel belongs to
            // ShowCyclicEvents.
            if (!rbSingl.Checked)
                return;

            // Covers the 24 hours from the selected day's start, which MonthCalendar gives as
            // midnight.
            List<Event> eventsList = Event.GetUseOneEventsBetweenStartAndEndDate(selectedDate, selectedDate.AddHours(24), BigForm.Connection);

            CreateEventsList(eventsList);
        }
        /// <summary>
        /// Создает список событий.
        /// </summary>
        /// <param name="eventsList">Список событий.</param>
        void CreateEventsList(List<Event> eventsList)
        {
            this.pnEventsList.Controls.Clear();

            // The counter rises only for rows actually drawn, so numbering and striping stay
            // continuous when a note is skipped.
            int i = 0;

            if (eventsList == null)
                return;

            foreach (Event ev in eventsList)
            {
                Note note = Note.GetNote(ev.IdNote, BigForm.Connection);

                // An event whose note is missing is passed over; the events after it are shown.
                if (note == null)
                    continue;

                ShowResults(note, ev.SelectDateTime, i, pnEventsList);

                i++;
            }
        }
        /// <summary>
        /// Выводит событие. Отображает номер, заголовок заметки, время события и теги.
        /// </summary>
        /// <param name="note">Заметка, отображаемая в качестве события.</param>
        /// <param name="index">Индекс панели, отображающей событие.</param>
        void ShowResults(Note note, DateTime dateTime, int index, Panel pnOwner)
        {
            // Each row is 36 pixels high, stacked by index; DisplayRectangle.Y carries the panel's
            // scroll offset, so row 2 of an unscrolled panel lands at y = 72.
            Point pnLocation = new Point(0, (36 * index) + pnOwner.DisplayRectangle.Y);

            if (note == null)
                return;

            System.Windows.Forms.Panel ResultPanel = new Panel();

            ResultPanel.Height = 36;
            ResultPanel.Width = pnEventsList.Width;
            ResultPanel.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right);
            ResultPanel.Location = pnLocation;

            // Even rows are white and odd rows WhiteSmoke, giving alternating stripes.
            if (index % 2 == 0)
            {
                ResultPanel.BackColor = Color.White;
            }
            else
            {
                ResultPanel.BackColor = Color.WhiteSmoke;
            }

            Label lbNumber = new Label();
            lbNumber.Text = (index + 1).ToString() + ".";
            lbNumber.Enabled = false;
            lbNumber.AutoSize = true;
            lbNumber.Font = new Font(lbNumber.Font.FontFamily, 7, lbNumber.Font.Style);
            lbNumber.Location = new Point(5, 11);
            ResultPanel.Controls.Add(lbNumber);

            LinkLabel lnTitle = new LinkLabel();
            lnTitle.AutoSize = true;
            lnTitle.Height = 13;
            lnTitle.Width = 295;
            int shift = 0;
            // From the hundredth row on, the number label reads "100." and is wider, so the title
            // and tags are moved 9 pixels right.
            if (index >= 99)
                shift = 9;
            lnTitle.Location = new Point(24 + shift, 5);
            lnTitle.Text = note.Title;
            // The note id is kept in Tag and read back by llNoteTitle_Click.
            lnTitle.Tag = note.Id;
            lnTitle.Click += new EventHandler(llNoteTitle_Click);
            ResultPanel.Controls.Add(lnTitle);

            Label lbCreatingDateTime = new Label();
            // Time is formatted with ToShortTimeString, so it follows the current culture.
            lbCreatingDateTime.Text = Dictionary.GetPhraseByKey("Time of day") + ": " + dateTime.ToShortTimeString();
            lbCreatingDateTime.AutoSize = true;
            lbCreatingDateTime.BackColor = ResultPanel.BackColor;
            lbCreatingDateTime.Enabled = false;
            lbCreatingDateTime.Location = new Point(300, 5);
            ResultPanel.Controls.Add(lbCreatingDateTime);

            pnLocation = new Point(pnLocation.X, pnLocation.Y + 23);

            Label lbTags = new Label();
            lbTags.Font = new Font(lbTags.Font.FontFamily, 7);
            lbTags.AutoSize = true;
            lbTags.Location = new Point(29 + shift, 18);
            lbTags.Enabled = false;
            lbTags.BackColor = ResultPanel.BackColor;


            lbTags.Text = Dictionary.GetPhraseByKey("Tags") + ": ";
            List<Tags> tags = Tags.GetTagsByNoteId(note.Id, BigForm.Connection);
            int j = 0;
            // Tag texts are joined with a comma and space after the "Tags:" prefix.
            foreach (Tags tag in tags)
            {
                if (j > 0)
                    lbTags.Text += ", ";
                lbTags.Text += tag.Text;
                j++;
            }

            ResultPanel.Controls.Add(lbTags);

            pnOwner.Controls.Add(ResultPanel);
        }
        /// <summary>
        /// Отображает главную форму, для доступа к заметке
        /// </summary>
        void llNoteTitle_Click(object sender, EventArgs e)
        {
            // Tag was set from note.Id in ShowResults, so it converts back to the note id.
            int noteId = Convert.ToInt32(((LinkLabel)sender).Tag);
            bigForm.NoteEdit(noteId, null);
            // The main form is shown and restored if minimised before focusing, so the opened note
            // becomes visible.
            bigForm.Show();
            if (bigForm.WindowState == FormWindowState.Minimized)
                bigForm.WindowState = FormWindowState.Normal;
            bigForm.Focus();
        }
        /// <summary>
        /// Показывает события на выбранную дату при смене режима.
        /// </summary>
        private void rbSingl_CheckedChanged(object sender, EventArgs e)
        {
            this.ShowEventsByDate(this.EventsCalendar.SelectionStart);
        }
        /// <summary>
        /// Показывает циклические события.
        /// </summary>		
        void ShowCyclicEvents()
        {
            // The index follows the item order set in SetText, 0 to 3, from time of day to day of
            // the year.
            int mode = this.cbMode.SelectedIndex;

            // Returns in single mode so the date-based list is left alone.
            if (this.rbSingl.Checked)
                return;

            List<Event> eventsList = Event.GetEventsByEventMode(mode, BigForm.Connection);

            CreateEventsList(eventsList);
        }
        /// <summary>
        /// Выбор типа цикличности
        /// </summary>
        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowCyclicEvents();
        }
        /// <summary>
        /// Показывает дату календаря c днями рождениями указанными на день из выбранной даты.
        /// </summary>
        private void BirthdaysCalendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            // Only the month of the selection matters here; the day is used later by
            // ShowBirthdaysByDate.
            int month = BirthdaysCalendar.SelectionStart.Month;

            List<Birthday> birthDays = Birthday.GetBirthdayByMonth(month, BigForm.Connection);
            List<DateTime> dateTimeList = new List<DateTime>();

            if (birthDays == null)
                return;

            foreach (Birthday bd in birthDays)
            {
                // Birthdays map to the current year exactly as in the load handler.
                if (!dateTimeList.Contains(bd.Date))
                    dateTimeList.Add(new DateTime(DateTime.Now.Year, bd.Date.Month, Math.Min(bd.Date.Day, DateTime.DaysInMonth(DateTime.Now.Year, bd.Date.Month))));
            }

            this.BirthdaysCalendar.BoldedDates = dateTimeList.ToArray();

            ShowBirthdaysByDate();
        }
        /// <summary>
        /// Показывает дни рождения, заданные на выбранный день.
        /// </summary>
        void ShowBirthdaysByDate()
        {
            // Matches birthdays by month and day only, so the year of the selection makes no
            // difference.
            List<Birthday> birthDayList = Birthday.GetBirthdayByMonthAndDay(this.BirthdaysCalendar.SelectionStart.Month, this.BirthdaysCalendar.SelectionStart.Day, BigForm.Connection);

            CreateBirthdaysList(birthDayList);
        }
        /// <summary>
        /// Создает список дней рождений.
        /// </summary>
        /// <param name="birthdaysList">Список дней рождений.</param>
        void CreateBirthdaysList(List<Birthday> birthdaysList)
        {
            this.pnBirthdays.Controls.Clear();

            int i = 0;

            if (birthdaysList == null)
                return;

            foreach (Birthday bd in birthdaysList)
            {

                // The note to display is fetched by the birthday's IdEvent.
                Note note = Note.GetNote(bd.IdEvent, BigForm.Connection);

                if (note == null)
                    continue;

                // Birthdays reuse ShowResults, so each row shows the note title, the time part of
                // the birthday date and the note's tags.
                ShowResults(note, bd.Date, i, this.pnBirthdays);

                i++;
            }
        }
        /// <summary>
        /// Поиск дней рождений по имени пользователя(ей).
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            // Spaces are trimmed, so a blank or whitespace-only name lists every birthday instead
            // of searching.
            string userName = this.tbName.Text.Trim();

            List<Birthday> birthDayList = null;

            if (string.IsNullOrEmpty(userName))
            {
                birthDayList = Birthday.GetAll(BigForm.Connection);
            }
            else
            {
                birthDayList = Birthday.SearchByName(userName, BigForm.Connection);
            }
            CreateBirthdaysList(birthDayList);
        }
        void SetText()
        {
            // The designer items are dropped and replaced by dictionary phrases; the order of
            // these four adds is the mode index passed to Event.GetEventsByEventMode.
            this.cbMode.Items.Clear();

            this.cbMode.Items.Add(Dictionary.GetPhraseByKey("time of the day"));
            this.cbMode.Items.Add(Dictionary.GetPhraseByKey("day of the week and time"));
            this.cbMode.Items.Add(Dictionary.GetPhraseByKey("day of the month and time"));
            this.cbMode.Items.Add(Dictionary.GetPhraseByKey("day of the year and time"));

            // Selecting index 0 raises SelectedIndexChanged, but ShowCyclicEvents returns at once
            // while single mode is checked, as it is by default.
            this.cbMode.SelectedIndex = 0;
        }
        private void ShowCalendarForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the window even when a child control has focus.
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases designer components before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowCalendarForm));
            this.EventsCalendar = new System.Windows.Forms.MonthCalendar();
            this.btClose = new System.Windows.Forms.Button();
            this.rbSingl = new System.Windows.Forms.RadioButton();
            this.rbEvery = new System.Windows.Forms.RadioButton();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.gbEvents = new System.Windows.Forms.GroupBox();
            this.pnEventsList = new System.Windows.Forms.Panel();
            this.gBox = new System.Windows.Forms.GroupBox();
            this.tbEvents = new System.Windows.Forms.TabControl();
            this.tbpAllEvents = new System.Windows.Forms.TabPage();
            this.tbpBirthdays = new System.Windows.Forms.TabPage();
            this.BirthdaysCalendar = new System.Windows.Forms.MonthCalendar();
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.gbBirthdays = new System.Windows.Forms.GroupBox();
            this.pnBirthdays = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbEvents.SuspendLayout();
            this.gBox.SuspendLayout();
            this.tbEvents.SuspendLayout();
            this.tbpAllEvents.SuspendLayout();
            this.tbpBirthdays.SuspendLayout();
            this.gbSearch.SuspendLayout();
            this.gbBirthdays.SuspendLayout();
            this.SuspendLayout();
            // 
            // EventsCalendar
            // 
            this.EventsCalendar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.EventsCalendar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.EventsCalendar.Location = new System.Drawing.Point(277, 9);
            this.EventsCalendar.MaxSelectionCount = 1;
            this.EventsCalendar.Name = "EventsCalendar";
            this.EventsCalendar.TabIndex = 3;
            this.EventsCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.EventsCalendar_DateChanged);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Location = new System.Drawing.Point(393, 369);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 15;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // rbSingl
            // 
            this.rbSingl.AutoSize = true;
            this.rbSingl.Checked = true;
            this.rbSingl.Location = new System.Drawing.Point(6, 25);
            this.rbSingl.Name = "rbSingl";
            this.rbSingl.Size = new System.Drawing.Size(148, 30);
            this.rbSingl.TabIndex = 1;
            this.rbSingl.TabStop = true;
            this.rbSingl.Text = "Show events about which\r\nshould remind only once";
            this.rbSingl.UseVisualStyleBackColor = true;
            this.rbSingl.CheckedChanged += new System.EventHandler(this.rbSingl_CheckedChanged);
            // 
            // rbEvery
            // 
            this.rbEvery.AutoSize = true;
            this.rbEvery.Location = new System.Drawing.Point(6, 67);
            this.rbEvery.Name = "rbEvery";
            this.rbEvery.Size = new System.Drawing.Size(216, 30);
            this.rbEvery.TabIndex = 3;
            this.rbEvery.Text = "Show events about which should remind\r\n" +
    "every time when coincidence";
            this.rbEvery.UseVisualStyleBackColor = true;
            this.rbEvery.CheckedChanged += new System.EventHandler(this.rbEvery_CheckedChanged);
            // 
            // cbMode
            // 
            this.cbMode.Enabled = false;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Items.AddRange(new object[] {
            "времени дня",
            "дня недели и времени",
            "дня месяца и времени",
            "дня в году и времени"});
            this.cbMode.Location = new System.Drawing.Point(63, 102);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(186, 21);
            this.cbMode.TabIndex = 2;
            this.cbMode.Text = "времени дня";
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // gbEvents
            // 
            this.gbEvents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbEvents.Controls.Add(this.pnEventsList);
            this.gbEvents.Location = new System.Drawing.Point(6, 176);
            this.gbEvents.Name = "gbEvents";
            this.gbEvents.Size = new System.Drawing.Size(447, 148);
            this.gbEvents.TabIndex = 4;
            this.gbEvents.TabStop = false;
            this.gbEvents.Text = "Events";
            // 
            // pnEventsList
            // 
            this.pnEventsList.AutoScroll = true;
            this.pnEventsList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnEventsList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnEventsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEventsList.Location = new System.Drawing.Point(3, 16);
            this.pnEventsList.Name = "pnEventsList";
            this.pnEventsList.Size = new System.Drawing.Size(441, 129);
            this.pnEventsList.TabIndex = 4;
            // 
            // gBox
            // 
            this.gBox.Controls.Add(this.rbEvery);
            this.gBox.Controls.Add(this.rbSingl);
            this.gBox.Controls.Add(this.cbMode);
            this.gBox.Location = new System.Drawing.Point(6, 6);
            this.gBox.Name = "gBox";
            this.gBox.Size = new System.Drawing.Size(267, 158);
            this.gBox.TabIndex = 1;
            this.gBox.TabStop = false;
            this.gBox.Text = "Terms";
            // 
            // tbEvents
            // 
            this.tbEvents.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbEvents.Controls.Add(this.tbpAllEvents);
            this.tbEvents.Controls.Add(this.tbpBirthdays);
            this.tbEvents.Location = new System.Drawing.Point(2, 4);
            this.tbEvents.Name = "tbEvents";
            this.tbEvents.SelectedIndex = 0;
            this.tbEvents.Size = new System.Drawing.Size(466, 359);
            this.tbEvents.TabIndex = 0;
            // 
            // tbpAllEvents
            // 
            this.tbpAllEvents.Controls.Add(this.EventsCalendar);
            this.tbpAllEvents.Controls.Add(this.gBox);
            this.tbpAllEvents.Controls.Add(this.gbEvents);
            this.tbpAllEvents.Location = new System.Drawing.Point(4, 22);
            this.tbpAllEvents.Name = "tbpAllEvents";
            this.tbpAllEvents.Padding = new System.Windows.Forms.Padding(3);
            this.tbpAllEvents.Size = new System.Drawing.Size(458, 333);
            this.tbpAllEvents.TabIndex = 0;
            this.tbpAllEvents.Text = "All Events";
            this.tbpAllEvents.UseVisualStyleBackColor = true;
            // 
            // tbpBirthdays
            // 
            this.tbpBirthdays.Controls.Add(this.BirthdaysCalendar);
            this.tbpBirthdays.Controls.Add(this.gbSearch);
            this.tbpBirthdays.Controls.Add(this.gbBirthdays);
            this.tbpBirthdays.Location = new System.Drawing.Point(4, 22);
            this.tbpBirthdays.Name = "tbpBirthdays";
            this.tbpBirthdays.Padding = new System.Windows.Forms.Padding(3);
            this.tbpBirthdays.Size = new System.Drawing.Size(458, 333);
            this.tbpBirthdays.TabIndex = 1;
            this.tbpBirthdays.Text = "Birthdays";
            this.tbpBirthdays.UseVisualStyleBackColor = true;
            // 
            // BirthdaysCalendar
            // 
            this.BirthdaysCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BirthdaysCalendar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.BirthdaysCalendar.Location = new System.Drawing.Point(277, 9);
            this.BirthdaysCalendar.MaxSelectionCount = 1;
            this.BirthdaysCalendar.Name = "BirthdaysCalendar";
            this.BirthdaysCalendar.TabIndex = 2;
            this.BirthdaysCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.BirthdaysCalendar_DateChanged);
            // 
            // gbSearch
            // 
            this.gbSearch.Controls.Add(this.lbName);
            this.gbSearch.Controls.Add(this.tbName);
            this.gbSearch.Controls.Add(this.btSearch);
            this.gbSearch.Location = new System.Drawing.Point(9, 16);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(264, 94);
            this.gbSearch.TabIndex = 1;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "Search by name";
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(16, 31);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(38, 13);
            this.lbName.TabIndex = 2;
            this.lbName.Text = "Name:";
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbName.Location = new System.Drawing.Point(60, 29);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(188, 20);
            this.tbName.TabIndex = 1;
            // 
            // btSearch
            // 
            this.btSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSearch.Location = new System.Drawing.Point(163, 55);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(85, 23);
            this.btSearch.TabIndex = 3;
            this.btSearch.Text = "Search";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // gbBirthdays
            // 
            this.gbBirthdays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbBirthdays.Controls.Add(this.pnBirthdays);
            this.gbBirthdays.Location = new System.Drawing.Point(6, 176);
            this.gbBirthdays.Name = "gbBirthdays";
            this.gbBirthdays.Size = new System.Drawing.Size(447, 148);
            this.gbBirthdays.TabIndex = 4;
            this.gbBirthdays.TabStop = false;
            this.gbBirthdays.Text = "Birthdays";
            // 
            // pnBirthdays
            // 
            this.pnBirthdays.AutoScroll = true;
            this.pnBirthdays.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnBirthdays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnBirthdays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnBirthdays.Location = new System.Drawing.Point(3, 16);
            this.pnBirthdays.Name = "pnBirthdays";
            this.pnBirthdays.Size = new System.Drawing.Size(441, 129);
            this.pnBirthdays.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(421, 136);
            this.panel1.TabIndex = 0;
            // 
            // ShowCalendarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 394);
            this.Controls.Add(this.tbEvents);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ShowCalendarForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calendar";
            this.Load += new System.EventHandler(this.ShowCalendarForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShowCalendarForm_KeyDown);
            this.gbEvents.ResumeLayout(false);
            this.gBox.ResumeLayout(false);
            this.gBox.PerformLayout();
            this.tbEvents.ResumeLayout(false);
            this.tbpAllEvents.ResumeLayout(false);
            this.tbpBirthdays.ResumeLayout(false);
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            this.gbBirthdays.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Controls created in InitializeComponent; both calendars allow one selected day
        /// (MaxSelectionCount = 1), so SelectionStart is the chosen day.
        /// </summary>
        private System.Windows.Forms.MonthCalendar EventsCalendar;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.RadioButton rbSingl;
        private System.Windows.Forms.RadioButton rbEvery;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.GroupBox gbEvents;
        private System.Windows.Forms.GroupBox gBox;
        private System.Windows.Forms.Panel pnEventsList;
        private System.Windows.Forms.TabControl tbEvents;
        private System.Windows.Forms.TabPage tbpAllEvents;
        private System.Windows.Forms.TabPage tbpBirthdays;
        private System.Windows.Forms.GroupBox gbSearch;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.GroupBox gbBirthdays;
        private System.Windows.Forms.Panel pnBirthdays;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.MonthCalendar BirthdaysCalendar;
    }
}
