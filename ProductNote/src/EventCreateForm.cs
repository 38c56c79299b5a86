/*
 * Lets the user set, change or remove the one scheduled event of a single note. An event is either
 * a one-time date and time, or a recurring rule: time of day, weekday, day of month or day of
 * year. It can also carry an advance reminder and a repeat interval, both stored in hours. The
 * Load handler fills the controls from an existing Event or from the current time, and the
 * CheckedChanged and SelectedIndexChanged handlers keep the dependent controls enabled in step.
 * Saving packs the control values into a new Event in the public eventObj field and inserts or
 * updates it through BigForm.Connection; deleting removes it and sets eventObj to null. Both
 * saving and deleting can update the note's event mark in the main form's grid or blog view.
 */
using System;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// Dialog that creates, edits or deletes the single event attached to one note.
    /// </summary>
    public class EventCreateForm : Form
    {
        /// <summary>
        /// The note the event belongs to. It is passed into the new Event and used for the list
        /// mark, and a delete overwrites it with the stored event's IdNote.
        /// </summary>
        private int idNote;
        /// <summary>
        /// Serves as both input and output. On entry it holds the existing event, or null for a new
        /// one. After the form closes it holds the freshly built Event after a save, null after a
        /// delete, or the original object after a plain Close.
        /// </summary>
        public Event eventObj = null;
        /// <summary>
        /// When true, Load hides every control that could save, delete or collapse the reminder
        /// panel.
        /// </summary>
        private bool readOnly = false;
        /// <summary>
        /// The main form whose note list receives the event mark. A null value skips the marking.
        /// </summary>
        private BigForm bigForm = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.MonthCalendar CalendarEvent;
        private System.Windows.Forms.GroupBox gbTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudMin;
        private System.Windows.Forms.NumericUpDown nudHour;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbSingl;
        private System.Windows.Forms.RadioButton rbEvery;
        private System.Windows.Forms.CheckBox cbDel;
        private System.Windows.Forms.GroupBox gbReminder;
        private System.Windows.Forms.NumericUpDown nudCount;
        private System.Windows.Forms.ComboBox cbHourOrDay;
        private System.Windows.Forms.CheckBox cbUseReminder;
        private System.Windows.Forms.Label lbRem;
        private System.Windows.Forms.CheckBox cbRepeatRem;
        private System.Windows.Forms.NumericUpDown nudCountReminder;
        private System.Windows.Forms.ComboBox cbHourOrDayNotification;
        private System.Windows.Forms.Label lbEv;
        private System.Windows.Forms.Label lbDateText;
        private System.Windows.Forms.Label lbTimeText;
        private System.Windows.Forms.Label lbDate;
        private System.Windows.Forms.Label lbTime;
        private System.Windows.Forms.GroupBox gbDtTime;
        private System.Windows.Forms.Button btSetEvent;
        private System.Windows.Forms.Button btDeleteEvent;
        private System.Windows.Forms.RadioButton rbDelEventOnly;
        private System.Windows.Forms.RadioButton rbDelEventAndNote;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.ComboBox cbDayOfWeek;
        private System.Windows.Forms.Label lbDayOfMonth;
        private System.Windows.Forms.NumericUpDown nudDayOfMonth;
        private System.Windows.Forms.Panel pnrb;
        private System.Windows.Forms.Label lbMonth;
        private System.Windows.Forms.NumericUpDown nudMonth;
        private System.Windows.Forms.Button btOpenReminderPanel;
        private System.Windows.Forms.Panel pnContContropls;
        private System.Windows.Forms.Label lbReminderInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbDayOfWeek;


        /// <summary>
        /// A null eventObj means a new event is being created. bigForm may be null, in which case
        /// no list entry is marked.
        /// </summary>
        public EventCreateForm(int idNote,Event eventObj,bool readOnly,BigForm bigForm)
        {
            // Must run first, since every following line works on controls that it creates.
            InitializeComponent();


            // The designer anchors these controls to the bottom. Re-anchoring them to the top
            // keeps them still when the form height changes by 88, while gbReminder, anchored on
            // all sides, grows and shrinks to show or hide the reminder panel.
            gbReminder.Anchor = AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right|AnchorStyles.Top;
            
            foreach (var c in new Control[] { rbSingl, cbDel, pnrb, rbEvery, cbMode, lbDayOfWeek, cbDayOfWeek, lbDayOfMonth, nudDayOfMonth, lbMonth, nudMonth})
            {
                c.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            }
            
            // Replaces the icon that InitializeComponent loaded from the form's resources.
            this.Icon = ProductNote.Properties.Resources.icon;     
            this.idNote = idNote;
            this.eventObj = eventObj;
            this.readOnly = readOnly;
            this.bigForm = bigForm;
        }


        /// <summary>
        /// Runs once before the form is first shown. It translates the texts, rebuilds the combo
        /// box items, lays out the read-only or collapsed state, and then copies either the stored
        /// event or the current time into the controls.
        /// </summary>
        private void EventCreateForm_Load(object sender, EventArgs e)
        {
            // перевод
            Dictionary.SetAllTextsOnFormFromCurrentDictionary(Dictionary.CurrentDictionary, this);
            // SetText replaces the items of all four combo boxes and resets their selection to 0.
            // It must run before the stored event values pick indices below, or they would be
            // lost.
            SetText();

            // In read-only mode only Close remains, so nothing can be saved or deleted from here.
            if (readOnly)
            {
                btDeleteEvent.Visible = false;
                btSetEvent.Visible = false;
                btOpenReminderPanel.Visible = false;
                lbReminderInfo.Visible = false;
                // Read-only mode never calls HideReminderPanel, so the form keeps its full height
                // and the reminder settings stay visible for viewing.
                pnContContropls.Visible = true;
            }
            else 
            {
                // если нет event то скрываем панель с напоминаниями
                if (eventObj == null)
                {
                    // A new event starts with the reminder panel collapsed. Existing and read-only
                    // events show it open at full height.
                    HideReminderPanel();
                }
                else
                {
                    pnContContropls.Visible = true;
                    // The up arrow shows that the next click on this button collapses the panel.
                    btOpenReminderPanel.Image = ProductNote.Properties.Resources.up;
                    lbReminderInfo.Visible = false;
                }
            }
            
            
            // в режиме редактирования event
            if (eventObj != null)
            {
                // Delete is enabled only here, because the designer starts it disabled and a new
                // event has nothing to delete.
                btSetEvent.Text = Dictionary.GetPhraseByKey("Update Event");
                btDeleteEvent.Enabled = true;

                // Only a one-time event has a real date. For recurring events the calendar keeps
                // its default selection. The label is set here too, since a date that is already
                // selected (today) raises no DateChanged.
                if (eventObj.UseOnce)
                {
                    CalendarEvent.SetDate(eventObj.SelectDateTime);
                    lbDate.Text = eventObj.SelectDateTime.ToShortDateString();
                }
                // Hour and minute are restored for both kinds of event. Each change raises
                // ValueChanged and rebuilds lbTime. For example, a stored 12:30 leaves the hour at
                // its default 12, and only the minute change from 0 to 30 refreshes the label,
                // which ChangeTime builds from both values as "12:30".
                nudHour.Value = Convert.ToDecimal(eventObj.SelectDateTime.Hour);
                nudMin.Value = Convert.ToDecimal(eventObj.SelectDateTime.Minute);

                // Setting these radios runs rbSingl_CheckedChanged and rbEvery_CheckedChanged,
                // which clear cbDel and reset cbMode to index 0. The delete options and the mode
                // must therefore be loaded after this point, or the handlers would overwrite them.
                rbEvery.Checked = !eventObj.UseOnce;
                rbSingl.Checked = eventObj.UseOnce;

                if (eventObj.UseOnce)
                {
                    // Unlike the radio handlers, this path keeps the saved delete choice because
                    // it runs after them.
                    cbDel.Enabled = true;
                    cbDel.Checked = eventObj.DelAfterUseOnce;
                    // These lines also cover the unchecked case, where cbDel_CheckedChanged does
                    // not fire because the box was already clear.
                    rbDelEventOnly.Enabled = eventObj.DelAfterUseOnce;
                    rbDelEventAndNote.Enabled = eventObj.DelAfterUseOnce;

                    // The two radios share pnrb, so exactly one of them ends up checked.
                    rbDelEventOnly.Checked = eventObj.DelAfterUseOnceEventOnly;
                    rbDelEventAndNote.Checked = !eventObj.DelAfterUseOnceEventOnly;
                }
                else
                {
                    // The cbMode item index is used directly as the NameEventMode value. The item
                    // order in SetText must match the enum.
                    cbMode.SelectedIndex = (int)eventObj.EventMode;

                    // Repeats the enabling logic of cbMode_SelectedIndexChanged, but also loads
                    // the stored values or resets the pickers that are not in use.
                    if (cbMode.SelectedIndex == (int)(NameEventMode.DayOfWeekAndTime))
                    {
                        cbDayOfWeek.Enabled = true;
                        // The stored value is used directly as an index into the Monday-first list
                        // built by SetText, in the same way btSetEvent_Click saves it.
                        cbDayOfWeek.SelectedIndex = (int)eventObj.DayOfWeek;
                        lbDayOfWeek.Enabled = true;
                    }
                    else
                    {
                        cbDayOfWeek.Enabled = false;
                        // Pickers that the mode does not use are reset to their first value so
                        // that stale choices are not shown.
                        cbDayOfWeek.SelectedIndex = 0;
                        lbDayOfWeek.Enabled = false;
                    }

                    if (cbMode.SelectedIndex == (int)(NameEventMode.DayOfMonthAndTime) ||
                        cbMode.SelectedIndex == (int)(NameEventMode.DayOfYearAndTime))
                    {
                        nudDayOfMonth.Enabled = true;
                        // NumericUpDown rejects values outside its range, so stored days must be
                        // 1..31 and months 1..12.
                        nudDayOfMonth.Value = eventObj.DayOfMonth;
                        lbDayOfMonth.Enabled = true;
                    }
                    else
                    {
                        nudDayOfMonth.Enabled = false;
                        nudDayOfMonth.Value = 1;
                        lbDayOfMonth.Enabled = false;
                    }

                    if (cbMode.SelectedIndex == (int)(NameEventMode.DayOfYearAndTime))
                    {
                        nudMonth.Enabled = true;
                        // The month is loaded after the day. Setting it raises
                        // nudDayOfMonth_ValueChanged, which caps the day. For example, a stored
                        // day 31 with month 2 lowers Maximum to 29, and the control clamps the day
                        // to 29.
                        nudMonth.Value = eventObj.MonthOfYear;
                        lbMonth.Enabled = true;
                    }
                    else
                    {
                        nudMonth.Enabled = false;
                        nudMonth.Value = 1;
                        lbMonth.Enabled = false;
                    }
                }

                // Checking the box raises cbUseReminder_CheckedChanged. The explicit lines below
                // also handle the unchecked case, where no event fires.
                cbUseReminder.Checked = eventObj.UseReminder;
                
                lbRem.Enabled = eventObj.UseReminder;
                nudCount.Enabled = eventObj.UseReminder;
                cbHourOrDay.Enabled = eventObj.UseReminder;               
                cbRepeatRem.Enabled = eventObj.UseReminder;

                if (eventObj.UseReminder)
                {
                    // Saved reminder offsets are either 1..23 hours or a whole number of days
                    // times 24, because nudCount tops out at 23. Values up to 23 are shown as
                    // hours, larger ones as days. For example, 72 is shown as 3 days.
                    if (eventObj.CountHourReminder <= 23)
                    {
                        cbHourOrDay.SelectedIndex = 0;
                        nudCount.Value = eventObj.CountHourReminder;
                    }
                    else
                    {
                        cbHourOrDay.SelectedIndex = 1;
                        // Decimal division keeps the value exact. For example, 72 / 24 gives 3
                        // with "days" selected.
                        nudCount.Value = (decimal)eventObj.CountHourReminder / 24;
                    }
                }

                // As with the reminder box, the explicit enabling below covers the case where no
                // CheckedChanged fires.
                cbRepeatRem.Checked = eventObj.RepeatReminder;

                lbEv.Enabled = eventObj.RepeatReminder;
                nudCountReminder.Enabled = eventObj.RepeatReminder;
                cbHourOrDayNotification.Enabled = eventObj.RepeatReminder;

                if (eventObj.RepeatReminder)
                {
                    // Uses the same hours-or-days split as the advance reminder. For example, 48
                    // is shown as 2 with "days" selected.
                    if (eventObj.CountHourRepeatReminder <= 23)
                    {
                        cbHourOrDayNotification.SelectedIndex = 0;
                        nudCountReminder.Value = eventObj.CountHourRepeatReminder;
                    }
                    else
                    {
                        cbHourOrDayNotification.SelectedIndex = 1;
                        nudCountReminder.Value = (decimal)eventObj.CountHourRepeatReminder / 24;
                    }
                }
            }
            else
            {
                // A new event defaults to today, which is also the calendar's initial selection.
                lbDate.Text = DateTime.Now.ToShortDateString();

                // Setting these values raises ValueChanged, which refreshes lbTime through
                // ChangeTime.
                nudHour.Value = DateTime.Now.Hour;
                // If the current time is exactly 12:00, neither control changes from its designer
                // default and no event fires, but lbTime already reads "12:00".
                nudMin.Value = DateTime.Now.Minute; 
            }
        }

        /// <summary>
        /// скрыть панель настроек напоминаний
        /// </summary>
        private void HideReminderPanel()
        {
            // pnContContropls starts hidden from the designer, so only the arrow image, the height
            // and the info label change here.
            btOpenReminderPanel.Image = ProductNote.Properties.Resources.down;
            // The form is laid out at full height with the reminder panel hidden. Collapsing
            // subtracts 88 and expanding in btOpenReminderPanel_Click adds 88, so the two amounts
            // must stay equal.
            this.Height -= 88;
            lbReminderInfo.Visible = true;
        }


        /// <summary>
        /// предварительная настройка текста некоторых компонентов
        /// перед переводом формы
        /// </summary>
        private void SetText()
        {
            //cbHourOrDay
            cbHourOrDay.Items.Clear();
            // Index 0 means hours and index 1 means days. Both Load and btSetEvent_Click rely on
            // this order when converting to and from a count of hours.
            cbHourOrDay.Items.Add(Dictionary.GetPhraseByKey("hours"));
            cbHourOrDay.Items.Add(Dictionary.GetPhraseByKey("days"));
            cbHourOrDay.SelectedIndex = 0;

            //cbHourOrDayNotification
            cbHourOrDayNotification.Items.Clear();
            cbHourOrDayNotification.Items.Add(Dictionary.GetPhraseByKey("hours"));
            cbHourOrDayNotification.Items.Add(Dictionary.GetPhraseByKey("days"));
            cbHourOrDayNotification.SelectedIndex = 0;

            // cbDayOfWeek
            cbDayOfWeek.Items.Clear();
            // Index 0 is Monday and index 6 is Sunday. This index is the day-of-week value that
            // gets saved.
            cbDayOfWeek.Items.Add(Dictionary.GetPhraseByKey("monday"));
            cbDayOfWeek.Items.Add(Dictionary.GetPhraseByKey("tuesday"));
            cbDayOfWeek.Items.Add(Dictionary.GetPhraseByKey("wednesday"));
            cbDayOfWeek.Items.Add(Dictionary.GetPhraseByKey("thursday"));
            cbDayOfWeek.Items.Add(Dictionary.GetPhraseByKey("friday"));
            cbDayOfWeek.Items.Add(Dictionary.GetPhraseByKey("saturday"));
            cbDayOfWeek.Items.Add(Dictionary.GetPhraseByKey("sunday"));
            cbDayOfWeek.SelectedIndex = 0;

            // cbMode
            cbMode.Items.Clear();
            // Items are added in the order of the NameEventMode values 0 to 3, because indices and
            // enum values are used interchangeably.
            cbMode.Items.Add(Dictionary.GetPhraseByKey("time of the day"));
            cbMode.Items.Add(Dictionary.GetPhraseByKey("day of the week and time"));
            cbMode.Items.Add(Dictionary.GetPhraseByKey("day of the month and time"));
            cbMode.Items.Add(Dictionary.GetPhraseByKey("day of the year and time"));

            // Selecting index 0 raises cbMode_SelectedIndexChanged, which disables the weekday,
            // day and month pickers.
            cbMode.SelectedIndex = 0;
        }

        #region Buttons and Checks
        private void btClose_Click(object sender, EventArgs e)
        {
            // Closing here leaves eventObj as it was passed in, so the caller sees no change.
            Close();
        }

        /// <summary>
        /// This handler runs both when the radio is checked and when it is unchecked, so any change
        /// of kind clears the delete choice.
        /// </summary>
        private void rbSingl_CheckedChanged(object sender, EventArgs e)
        {
            // The delete-after-use box is usable only while the one-time radio is checked.
            cbDel.Enabled = rbSingl.Checked;
            rbDelEventOnly.Enabled = false;
            rbDelEventAndNote.Enabled = false;
            // Clearing the box also raises cbDel_CheckedChanged, which disables the two delete
            // radios again.
            cbDel.Checked = false;
        }


        private void cbUseReminder_CheckedChanged(object sender, EventArgs e)
        {
            
            // Checking the box enables the advance-reminder controls and the repeat box. The
            // repeat interval controls stay governed by cbRepeatRem.
            if (cbUseReminder.Checked)
            {
                lbRem.Enabled = true;
                nudCount.Enabled = true;
                cbHourOrDay.Enabled = true;
                cbRepeatRem.Enabled = true;
            }
            else
            {
                // Unchecking repeat first runs its own handler, so the repeat controls end up
                // disabled and unchecked together with the reminder.
                cbRepeatRem.Checked = false;

                lbRem.Enabled = false;
                nudCount.Enabled = false;
                cbHourOrDay.Enabled = false;
                cbRepeatRem.Enabled = false;
                lbEv.Enabled = false;
                nudCountReminder.Enabled = false;
                cbHourOrDayNotification.Enabled = false;

            }
        }

        private void nudHour_ValueChanged(object sender, EventArgs e)
        {
            ChangeTime();
        }

        private void nudMin_ValueChanged(object sender, EventArgs e)
        {
            ChangeTime();
        }

        /// <summary>
        /// Rebuilds the time label from both pickers after either of them changes.
        /// </summary>
        private void ChangeTime()
        {
            // Minutes are zero-padded and hours are not. For example, 9 and 5 show as "9:05".
            lbTime.Text = nudHour.Value.ToString() + ":";

            int val = (int)nudMin.Value;
            if (val < 10) lbTime.Text += "0";

            lbTime.Text += nudMin.Value.ToString();
        }

        private void CalendarEvent_DateChanged(object sender, DateRangeEventArgs e)
        {
            // MaxSelectionCount is 1, so SelectionStart is the single chosen day.
            DateTime dt = CalendarEvent.SelectionStart;
            lbDate.Text = dt.ToShortDateString();

        }
        #endregion


        #region Reminder chek and button
        /// <summary>
        /// Only enables or disables the interval controls. Whether cbRepeatRem itself can be used
        /// is decided by cbUseReminder_CheckedChanged.
        /// </summary>
        private void cbRepeatRem_CheckedChanged(object sender, EventArgs e)
        {
            lbEv.Enabled = cbRepeatRem.Checked;
            nudCountReminder.Enabled = cbRepeatRem.Checked;
            cbHourOrDayNotification.Enabled = cbRepeatRem.Checked;
        }

        #endregion


        /// <summary>
        /// Reads every control into a new Event. It writes that event to the database when the note
        /// id is valid, marks the note's list entry on first insert, and closes the form.
        /// </summary>
        private void btSetEvent_Click(object sender, EventArgs e)
        {

            // The confirmation must come before eventObj is overwritten below, since that field is
            // how the form tells editing from creating.
            if (eventObj != null)
            {
                if (MessageBox.Show(Dictionary.GetPhraseByKey("Are you sure you want to change the existing event?")
                    ,Dictionary.GetPhraseByKey("Сonfirmation"),MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.Cancel)
                {
                    return;
                }
            }

            //Если не выбран режим цикла то дата не важна и не выводится в календаре
            DateTime selDateTime;
            // For recurring events only the time of day is used, so a fixed placeholder date
            // carries it.
            if (rbEvery.Checked)
            {
                // дату можно внести любую, так как она не используется для оповещений
                selDateTime = new DateTime(1900, 1, 1);
            }
            else
            {
                // Дата за которую нужно внести напоминание
                selDateTime = CalendarEvent.SelectionStart.Date;
            }

            // задаем выбранное время
            selDateTime = selDateTime.AddHours((double)(nudHour.Value));
            // The date starts at midnight, so adding the hour and the minute gives the exact time.
            // For example, 9 hours and 5 minutes give 09:05 on the chosen day.
            selDateTime = selDateTime.AddMinutes((double)(nudMin.Value));

            // Однократное наступление или цикличное
            bool useOnce = rbSingl.Checked;

            // Both flags stay false for recurring events, whatever the hidden delete controls
            // show.
            bool delAfterUse = false;

            bool delEventOnly = false;
            // Deleting after use applies only to one-time events, and the event-only choice
            // applies only when deletion is on.
            if (useOnce) delAfterUse = cbDel.Checked;
            if (delAfterUse) delEventOnly = rbDelEventOnly.Checked;

            // Fields that the chosen mode does not use stay 0. One-time events always keep
            // TimeOfDay.
            byte eventMode = (byte)(NameEventMode.TimeOfDay);
            byte dayOfWeek = 0;
            byte countDayInMonth = 0;
            byte countMonth = 0;

            if (!useOnce)
            {
                // TimeOfDay has no case here, so that index, or any unmatched index, keeps the
                // default mode and leaves all three day fields at 0.
                switch (cbMode.SelectedIndex)
                {
                    case (int)(NameEventMode.DayOfWeekAndTime): // "день недели + время дня";
                        eventMode = (byte)(NameEventMode.DayOfWeekAndTime);
                        dayOfWeek = (byte)(cbDayOfWeek.SelectedIndex);//;0-потнельдельник..6-воскресенье
                        break;
                    case (int)(NameEventMode.DayOfMonthAndTime): // "дата месяца + время дня";
                        eventMode = (byte)(NameEventMode.DayOfMonthAndTime);
                        // nudDayOfMonth is limited to 1..31 and nudMonth to 1..12, so the byte
                        // casts cannot overflow.
                        countDayInMonth = (byte)(nudDayOfMonth.Value);
                        break;
                    case (int)(NameEventMode.DayOfYearAndTime): // "дата в году + время дня";
                        eventMode = (byte)(NameEventMode.DayOfYearAndTime);
                        countDayInMonth = (byte)(nudDayOfMonth.Value);
                        countMonth = (byte)(nudMonth.Value);
                        break;
                }
            }

            // -1 marks that no advance reminder is set. It is only replaced when the reminder box
            // is checked.
            int countHourBeforeUse = -1;

            if (cbUseReminder.Checked)
            {
                // nudCount is limited to 1..23, so the value is a positive whole number of hours
                // or days.
                countHourBeforeUse = (int)(nudCount.Value);
                // Days are stored as hours. For example, 3 days becomes 72, which the load code
                // later shows again as 3 days.
                if (cbHourOrDay.SelectedIndex == 1) countHourBeforeUse *= 24;
            }

            // -1 marks that the reminder does not repeat.
            int countHourRepeatReminder = -1;

            // cbUseReminder_CheckedChanged clears this box when the reminder is switched off, so a
            // repeat is only saved together with an advance reminder.
            if (cbRepeatRem.Checked)
            {
                countHourRepeatReminder = (int)(nudCountReminder.Value);
                // A count in days is stored as hours. For example, 2 days becomes 48.
                if (cbHourOrDayNotification.SelectedIndex == 1) countHourRepeatReminder *= 24; 
            }

            // Replaces the field with a fresh object built from the controls, with the current
            // time as the second date argument. From here on, eventObj no longer tells editing
            // from creating.
            eventObj = new Event(idNote, selDateTime, DateTime.Now,
                useOnce, delAfterUse, delEventOnly,
                eventMode, dayOfWeek, countDayInMonth, countMonth,
                cbUseReminder.Checked, countHourBeforeUse,
                cbRepeatRem.Checked, countHourRepeatReminder,
                'e');//из формы пришла ли была изменена

            // When IdNote is -1, nothing is written. The built object still stays in the public
            // eventObj field for the caller to read after the form closes.
            if (eventObj.IdNote != -1) // если нет то скорее всего договор был вставлен сейчас в диалоге со свервой и установка event сейчас будет признана неверной 
            {
                // The database, not eventObj, decides between insert and update, because eventObj
                // now holds the object that was just built.
                Event dbEvent = Event.GetByIdNote(eventObj.IdNote, BigForm.Connection);

                // если еще не было event для заметки
                if (dbEvent == null)
                {
                    // The list mark is only set after this insert, so the mark is not shown for a
                    // failed insert.
                    Event.Insert(eventObj, true, BigForm.Connection);

                    // Only a newly inserted event sets the mark on the note's list entry. An
                    // update leaves the existing mark as it is.
                    if (bigForm != null)
                    {
                        // The mark is set through whichever view the main form is currently
                        // showing.
                        if (bigForm.CurrentGridShowMode == GridBlogNew.ShowMode.Grid)
                        {
                            // In grid mode the mark goes through the grid control. In the other
                            // mode it goes through the blog view itself.
                            bigForm.gridBlogNew.gridNotes.SetEventMarkFromGridItem(true, idNote);
                        }
                        else
                        {
                            bigForm.gridBlogNew.SetEventMarkFromGridBlogItem(true, idNote);
                        }
                    }
                }
                else
                {
                    // иначе редактируем уже сделанный
                    Event.Update(eventObj, BigForm.Connection);
                }
            }

            // The form closes in every case, whether or not anything was written.
            Close();
        }

        /// <summary>
        /// After confirmation, this removes the stored event and its reminder for the note, clears
        /// the list mark and closes the form. On Cancel the form stays open and nothing changes.
        /// </summary>
        private void btDeleteEvent_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == MessageBox.Show(Dictionary.GetPhraseByKey("Are you sure you want to delete the event?")
                                              , Dictionary.GetPhraseByKey("Question"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                if (eventObj != null)
                {
                    // The event is removed by the note id held in the event, not by this form's
                    // idNote.
                    ShedulerTable.DeleteEventWithReminder(eventObj.IdNote, BigForm.Connection);

                    // для того чтобы после связать с Gridow или гридом idNode выделяло удаляем
                    idNote = eventObj.IdNote;
                }
                // A null eventObj tells the caller that the note no longer has an event. This
                // holds even when there was no event to delete.
                eventObj = null;
                // снимаем отметку о Евенте
                if (bigForm != null)
                {
                    if (bigForm.CurrentGridShowMode == GridBlogNew.ShowMode.Grid)
                    {
                        // Clears the mark through the same view choice that btSetEvent_Click uses
                        // to set it.
                        bigForm.gridBlogNew.gridNotes.SetEventMarkFromGridItem(false, idNote);
                    }
                    else
                    {
                        bigForm.gridBlogNew.SetEventMarkFromGridBlogItem(false, idNote);
                    }                    
                }
                Close();

            }
        }

        private void cbDel_CheckedChanged(object sender, EventArgs e)
        {
            // The delete target can be chosen only while delete-after-use is checked.
            rbDelEventOnly.Enabled = cbDel.Checked;
            rbDelEventAndNote.Enabled = cbDel.Checked;
        }

        /// <summary>
        /// открыть или скрыть панель в которой настраиваются напоминания о событиях
        /// </summary>
        private void btOpenReminderPanel_Click(object sender, EventArgs e)
        {
            // Toggles the panel and resizes the form by the same 88 used in HideReminderPanel, so
            // repeated clicks always return to the same two heights.
            pnContContropls.Visible = !pnContContropls.Visible;
            
            if (pnContContropls.Visible)
            {
                btOpenReminderPanel.Image = ProductNote.Properties.Resources.up;
                this.Height += 88;
                lbReminderInfo.Visible = false;
            }
            else
            {
                btOpenReminderPanel.Image = ProductNote.Properties.Resources.down;
                this.Height -= 88;
                lbReminderInfo.Visible = true;
            }  
        }

        private void rbEvery_CheckedChanged(object sender, EventArgs e)
        {
            // Switching between the two radios raises both handlers, this one and
            // rbSingl_CheckedChanged, so together they reset the delete choice and the calendar
            // state.
            cbMode.Enabled = rbEvery.Checked;
            CalendarEvent.Enabled = !rbEvery.Checked;
            // A recurring event has no date, so the calendar is greyed out and the date label is
            // emptied.
            if (!CalendarEvent.Enabled)
            {
                CalendarEvent.BackColor = System.Drawing.Color.LightGray;
                lbDate.Text = "";            
            }
            else
            {
                CalendarEvent.BackColor = System.Drawing.Color.White;
                lbDate.Text = CalendarEvent.SelectionStart.ToShortDateString();

                // Going back to a one-time event resets the mode to TimeOfDay. Through
                // cbMode_SelectedIndexChanged this also disables the day and month pickers.
                cbMode.SelectedIndex = 0;
            }

            // Clearing the box raises cbDel_CheckedChanged. The two lines after it then enable the
            // delete radios only for a one-time event, while the box itself is clear.
            cbDel.Checked = false;
            rbDelEventOnly.Enabled = rbSingl.Checked;
            rbDelEventAndNote.Enabled = rbSingl.Checked;            
        }

        /// <summary>
        /// В зависимости от того какой режим выбран включаются различные компоненты
        /// для выбора дат: выбор дня недели, дня месяца и месяца
        /// </summary>
        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only enables or disables pickers and leaves their values alone. Load does the value
            // resets when showing a stored event.
            if (cbMode.SelectedIndex == (int)(NameEventMode.DayOfWeekAndTime))
            {
                cbDayOfWeek.Enabled = true;
                lbDayOfWeek.Enabled = true;
            }
            else
            {
                cbDayOfWeek.Enabled = false;
                lbDayOfWeek.Enabled = false;
            }

            if (cbMode.SelectedIndex == (int)(NameEventMode.DayOfMonthAndTime) ||
                cbMode.SelectedIndex == (int)(NameEventMode.DayOfYearAndTime))
            {
                nudDayOfMonth.Enabled = true;
                lbDayOfMonth.Enabled = true;
            }
            else
            {
                nudDayOfMonth.Enabled = false;
                lbDayOfMonth.Enabled = false;
            }

            if (cbMode.SelectedIndex == (int)(NameEventMode.DayOfYearAndTime))
            {
                nudMonth.Enabled = true;
                lbMonth.Enabled = true;
            }
            else
            {
                nudMonth.Enabled = false;
                lbMonth.Enabled = false;
            }
        }

        private void nudDayOfMonth_ValueChanged(object sender, EventArgs e)
        {
            // выбрано февраль день не может быть больше 29
            if (nudMonth.Value == 2)
            {
                // Handles changes to both the day and the month. Lowering Maximum below the
                // current value makes the NumericUpDown clamp the day. For example, day 30 becomes
                // 29 when the month is set to 2.
                nudDayOfMonth.Maximum = 29;
            }
            else
            {
                nudDayOfMonth.Maximum = 31;
            }
        }

        /// <summary>
        /// Escape closes the form like the Close button, so eventObj is left unchanged.
        /// </summary>
        private void EventCreateForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the form whichever control has focus.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }



        // режим в котором идет событие
        public enum NameEventMode 
        {
            /// <summary>
            /// These numbers double as cbMode indices and as the byte values passed to Event, so
            /// their order and values must match the item order in SetText.
            /// </summary>
            TimeOfDay =  0,                          // время дня
            DayOfWeekAndTime = 1,                   // день недели и время
            DayOfMonthAndTime = 2,                  // день месяца и время
            DayOfYearAndTime = 3                    // день в году и время
        }

        /// <summary>
        /// Disposes the designer component container when one exists, then lets the base Form
        /// release its controls.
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
        /// Creates and lays out all controls and wires their handlers. The defaults are a one-time
        /// event at 12:00, a hidden reminder panel and a disabled delete button. These defaults are
        /// what Load starts from, and the designer's combo box items are replaced by SetText.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventCreateForm));
            this.btClose = new System.Windows.Forms.Button();
            this.CalendarEvent = new System.Windows.Forms.MonthCalendar();
            this.gbTime = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nudMin = new System.Windows.Forms.NumericUpDown();
            this.nudHour = new System.Windows.Forms.NumericUpDown();
            this.rbSingl = new System.Windows.Forms.RadioButton();
            this.rbEvery = new System.Windows.Forms.RadioButton();
            this.cbDel = new System.Windows.Forms.CheckBox();
            this.gbReminder = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btOpenReminderPanel = new System.Windows.Forms.Button();
            this.lbReminderInfo = new System.Windows.Forms.Label();
            this.pnContContropls = new System.Windows.Forms.Panel();
            this.lbRem = new System.Windows.Forms.Label();
            this.cbUseReminder = new System.Windows.Forms.CheckBox();
            this.nudCountReminder = new System.Windows.Forms.NumericUpDown();
            this.cbHourOrDay = new System.Windows.Forms.ComboBox();
            this.cbHourOrDayNotification = new System.Windows.Forms.ComboBox();
            this.nudCount = new System.Windows.Forms.NumericUpDown();
            this.lbEv = new System.Windows.Forms.Label();
            this.cbRepeatRem = new System.Windows.Forms.CheckBox();
            this.lbDateText = new System.Windows.Forms.Label();
            this.lbTimeText = new System.Windows.Forms.Label();
            this.lbDate = new System.Windows.Forms.Label();
            this.lbTime = new System.Windows.Forms.Label();
            this.gbDtTime = new System.Windows.Forms.GroupBox();
            this.btSetEvent = new System.Windows.Forms.Button();
            this.btDeleteEvent = new System.Windows.Forms.Button();
            this.rbDelEventOnly = new System.Windows.Forms.RadioButton();
            this.rbDelEventAndNote = new System.Windows.Forms.RadioButton();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.lbDayOfWeek = new System.Windows.Forms.Label();
            this.cbDayOfWeek = new System.Windows.Forms.ComboBox();
            this.lbDayOfMonth = new System.Windows.Forms.Label();
            this.nudDayOfMonth = new System.Windows.Forms.NumericUpDown();
            this.pnrb = new System.Windows.Forms.Panel();
            this.lbMonth = new System.Windows.Forms.Label();
            this.nudMonth = new System.Windows.Forms.NumericUpDown();
            this.gbTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHour)).BeginInit();
            this.gbReminder.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnContContropls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountReminder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
            this.gbDtTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDayOfMonth)).BeginInit();
            this.pnrb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Location = new System.Drawing.Point(326, 466);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 20;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // CalendarEvent
            // 
            this.CalendarEvent.BackColor = System.Drawing.SystemColors.Window;
            this.CalendarEvent.Location = new System.Drawing.Point(10, 6);
            this.CalendarEvent.MaxSelectionCount = 1;
            this.CalendarEvent.Name = "CalendarEvent";
            this.CalendarEvent.TabIndex = 1;
            this.CalendarEvent.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.CalendarEvent_DateChanged);
            // 
            // gbTime
            // 
            this.gbTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTime.Controls.Add(this.label2);
            this.gbTime.Controls.Add(this.label1);
            this.gbTime.Controls.Add(this.nudMin);
            this.gbTime.Controls.Add(this.nudHour);
            this.gbTime.Location = new System.Drawing.Point(196, 107);
            this.gbTime.Name = "gbTime";
            this.gbTime.Size = new System.Drawing.Size(205, 54);
            this.gbTime.TabIndex = 3;
            this.gbTime.TabStop = false;
            this.gbTime.Text = "Time";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(116, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "min:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "hour:";
            // 
            // nudMin
            // 
            this.nudMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudMin.Location = new System.Drawing.Point(147, 20);
            this.nudMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudMin.Name = "nudMin";
            this.nudMin.Size = new System.Drawing.Size(50, 20);
            this.nudMin.TabIndex = 4;
            this.nudMin.ValueChanged += new System.EventHandler(this.nudMin_ValueChanged);
            // 
            // nudHour
            // 
            this.nudHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudHour.Location = new System.Drawing.Point(53, 19);
            this.nudHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudHour.Name = "nudHour";
            this.nudHour.Size = new System.Drawing.Size(50, 20);
            this.nudHour.TabIndex = 3;
            this.nudHour.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudHour.ValueChanged += new System.EventHandler(this.nudHour_ValueChanged);
            // 
            // rbSingl
            // 
            this.rbSingl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbSingl.AutoSize = true;
            this.rbSingl.Checked = true;
            this.rbSingl.Location = new System.Drawing.Point(10, 174);
            this.rbSingl.Name = "rbSingl";
            this.rbSingl.Size = new System.Drawing.Size(101, 17);
            this.rbSingl.TabIndex = 5;
            this.rbSingl.TabStop = true;
            this.rbSingl.Text = "Notify only once";
            this.rbSingl.UseVisualStyleBackColor = true;
            this.rbSingl.CheckedChanged += new System.EventHandler(this.rbSingl_CheckedChanged);
            // 
            // rbEvery
            // 
            this.rbEvery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rbEvery.AutoSize = true;
            this.rbEvery.Location = new System.Drawing.Point(10, 249);
            this.rbEvery.Name = "rbEvery";
            this.rbEvery.Size = new System.Drawing.Size(209, 17);
            this.rbEvery.TabIndex = 5;
            this.rbEvery.TabStop = true;
            this.rbEvery.Text = "Remind me each time a coincidence of";
            this.rbEvery.UseVisualStyleBackColor = true;
            this.rbEvery.CheckedChanged += new System.EventHandler(this.rbEvery_CheckedChanged);
            // 
            // cbDel
            // 
            this.cbDel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDel.AutoSize = true;
            this.cbDel.Location = new System.Drawing.Point(39, 197);
            this.cbDel.Name = "cbDel";
            this.cbDel.Size = new System.Drawing.Size(151, 17);
            this.cbDel.TabIndex = 6;
            this.cbDel.Text = "Remove after the reminder";
            this.cbDel.UseVisualStyleBackColor = true;
            this.cbDel.CheckedChanged += new System.EventHandler(this.cbDel_CheckedChanged);
            // 
            // gbReminder
            // 
            this.gbReminder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbReminder.Controls.Add(this.panel1);
            this.gbReminder.Controls.Add(this.lbReminderInfo);
            this.gbReminder.Controls.Add(this.pnContContropls);
            this.gbReminder.Location = new System.Drawing.Point(12, 328);
            this.gbReminder.Name = "gbReminder";
            this.gbReminder.Size = new System.Drawing.Size(391, 132);
            this.gbReminder.TabIndex = 12;
            this.gbReminder.TabStop = false;
            this.gbReminder.Text = "Remind me about this event in advance";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btOpenReminderPanel);
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel1.Location = new System.Drawing.Point(368, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(17, 23);
            this.panel1.TabIndex = 8;
            // 
            // btOpenReminderPanel
            // 
            this.btOpenReminderPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOpenReminderPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOpenReminderPanel.Image = ProductNote.Properties.Resources.down;
            this.btOpenReminderPanel.Location = new System.Drawing.Point(1, 0);
            this.btOpenReminderPanel.Name = "btOpenReminderPanel";
            this.btOpenReminderPanel.Size = new System.Drawing.Size(14, 19);
            this.btOpenReminderPanel.TabIndex = 12;
            this.btOpenReminderPanel.UseVisualStyleBackColor = true;
            this.btOpenReminderPanel.Click += new System.EventHandler(this.btOpenReminderPanel_Click);
            // 
            // lbReminderInfo
            // 
            this.lbReminderInfo.AutoSize = true;
            this.lbReminderInfo.Location = new System.Drawing.Point(9, 16);
            this.lbReminderInfo.Name = "lbReminderInfo";
            this.lbReminderInfo.Size = new System.Drawing.Size(173, 13);
            this.lbReminderInfo.TabIndex = 26;
            this.lbReminderInfo.Text = "You can set a preliminary reminders";
            // 
            // pnContContropls
            // 
            this.pnContContropls.Controls.Add(this.lbRem);
            this.pnContContropls.Controls.Add(this.cbUseReminder);
            this.pnContContropls.Controls.Add(this.nudCountReminder);
            this.pnContContropls.Controls.Add(this.cbHourOrDay);
            this.pnContContropls.Controls.Add(this.cbHourOrDayNotification);
            this.pnContContropls.Controls.Add(this.nudCount);
            this.pnContContropls.Controls.Add(this.lbEv);
            this.pnContContropls.Controls.Add(this.cbRepeatRem);
            this.pnContContropls.Location = new System.Drawing.Point(6, 13);
            this.pnContContropls.Name = "pnContContropls";
            this.pnContContropls.Size = new System.Drawing.Size(359, 113);
            this.pnContContropls.TabIndex = 9;
            this.pnContContropls.Visible = false;
            // 
            // lbRem
            // 
            this.lbRem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbRem.AutoSize = true;
            this.lbRem.Enabled = false;
            this.lbRem.Location = new System.Drawing.Point(30, 35);
            this.lbRem.Name = "lbRem";
            this.lbRem.Size = new System.Drawing.Size(61, 13);
            this.lbRem.TabIndex = 3;
            this.lbRem.Text = "Remind per";
            // 
            // cbUseReminder
            // 
            this.cbUseReminder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUseReminder.AutoSize = true;
            this.cbUseReminder.Location = new System.Drawing.Point(13, 9);
            this.cbUseReminder.Name = "cbUseReminder";
            this.cbUseReminder.Size = new System.Drawing.Size(214, 17);
            this.cbUseReminder.TabIndex = 13;
            this.cbUseReminder.Text = "Remind me about this event in advance";
            this.cbUseReminder.UseVisualStyleBackColor = true;
            this.cbUseReminder.CheckedChanged += new System.EventHandler(this.cbUseReminder_CheckedChanged);
            // 
            // nudCountReminder
            // 
            this.nudCountReminder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudCountReminder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudCountReminder.Enabled = false;
            this.nudCountReminder.Location = new System.Drawing.Point(137, 85);
            this.nudCountReminder.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudCountReminder.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCountReminder.Name = "nudCountReminder";
            this.nudCountReminder.Size = new System.Drawing.Size(50, 20);
            this.nudCountReminder.TabIndex = 17;
            this.nudCountReminder.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // cbHourOrDay
            // 
            this.cbHourOrDay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHourOrDay.Enabled = false;
            this.cbHourOrDay.FormattingEnabled = true;
            this.cbHourOrDay.Items.AddRange(new object[] {
            "часы",
            "дни"});
            this.cbHourOrDay.Location = new System.Drawing.Point(195, 32);
            this.cbHourOrDay.Name = "cbHourOrDay";
            this.cbHourOrDay.Size = new System.Drawing.Size(66, 21);
            this.cbHourOrDay.TabIndex = 15;
            this.cbHourOrDay.Text = "часы";
            // 
            // cbHourOrDayNotification
            // 
            this.cbHourOrDayNotification.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHourOrDayNotification.Enabled = false;
            this.cbHourOrDayNotification.FormattingEnabled = true;
            this.cbHourOrDayNotification.Items.AddRange(new object[] {
            "часы",
            "дни"});
            this.cbHourOrDayNotification.Location = new System.Drawing.Point(205, 85);
            this.cbHourOrDayNotification.Name = "cbHourOrDayNotification";
            this.cbHourOrDayNotification.Size = new System.Drawing.Size(66, 21);
            this.cbHourOrDayNotification.TabIndex = 18;
            this.cbHourOrDayNotification.Text = "часы";
            // 
            // nudCount
            // 
            this.nudCount.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudCount.Enabled = false;
            this.nudCount.Location = new System.Drawing.Point(127, 32);
            this.nudCount.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCount.Name = "nudCount";
            this.nudCount.Size = new System.Drawing.Size(50, 20);
            this.nudCount.TabIndex = 14;
            this.nudCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // lbEv
            // 
            this.lbEv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbEv.AutoSize = true;
            this.lbEv.Enabled = false;
            this.lbEv.Location = new System.Drawing.Point(49, 87);
            this.lbEv.Name = "lbEv";
            this.lbEv.Size = new System.Drawing.Size(58, 13);
            this.lbEv.TabIndex = 5;
            this.lbEv.Text = "After every";
            // 
            // cbRepeatRem
            // 
            this.cbRepeatRem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbRepeatRem.AutoSize = true;
            this.cbRepeatRem.Enabled = false;
            this.cbRepeatRem.Location = new System.Drawing.Point(32, 59);
            this.cbRepeatRem.Name = "cbRepeatRem";
            this.cbRepeatRem.Size = new System.Drawing.Size(104, 17);
            this.cbRepeatRem.TabIndex = 16;
            this.cbRepeatRem.Text = "Repeat reminder";
            this.cbRepeatRem.UseVisualStyleBackColor = true;
            this.cbRepeatRem.CheckedChanged += new System.EventHandler(this.cbRepeatRem_CheckedChanged);
            // 
            // lbDateText
            // 
            this.lbDateText.AutoSize = true;
            this.lbDateText.Location = new System.Drawing.Point(21, 27);
            this.lbDateText.Name = "lbDateText";
            this.lbDateText.Size = new System.Drawing.Size(76, 13);
            this.lbDateText.TabIndex = 7;
            this.lbDateText.Text = "Selected date:";
            // 
            // lbTimeText
            // 
            this.lbTimeText.AutoSize = true;
            this.lbTimeText.Location = new System.Drawing.Point(21, 49);
            this.lbTimeText.Name = "lbTimeText";
            this.lbTimeText.Size = new System.Drawing.Size(74, 13);
            this.lbTimeText.TabIndex = 8;
            this.lbTimeText.Text = "Selected time:";
            // 
            // lbDate
            // 
            this.lbDate.AutoSize = true;
            this.lbDate.Location = new System.Drawing.Point(132, 27);
            this.lbDate.Name = "lbDate";
            this.lbDate.Size = new System.Drawing.Size(0, 13);
            this.lbDate.TabIndex = 9;
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.Location = new System.Drawing.Point(132, 49);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(34, 13);
            this.lbTime.TabIndex = 10;
            this.lbTime.Text = "12:00";
            // 
            // gbDtTime
            // 
            this.gbDtTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDtTime.Controls.Add(this.lbTimeText);
            this.gbDtTime.Controls.Add(this.lbTime);
            this.gbDtTime.Controls.Add(this.lbDateText);
            this.gbDtTime.Controls.Add(this.lbDate);
            this.gbDtTime.Location = new System.Drawing.Point(196, 6);
            this.gbDtTime.Name = "gbDtTime";
            this.gbDtTime.Size = new System.Drawing.Size(205, 83);
            this.gbDtTime.TabIndex = 2;
            this.gbDtTime.TabStop = false;
            this.gbDtTime.Text = "Selected Date and Time";
            // 
            // btSetEvent
            // 
            this.btSetEvent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btSetEvent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSetEvent.Location = new System.Drawing.Point(167, 466);
            this.btSetEvent.Name = "btSetEvent";
            this.btSetEvent.Size = new System.Drawing.Size(125, 23);
            this.btSetEvent.TabIndex = 19;
            this.btSetEvent.Text = "Set Event";
            this.btSetEvent.UseVisualStyleBackColor = true;
            this.btSetEvent.Click += new System.EventHandler(this.btSetEvent_Click);
            // 
            // btDeleteEvent
            // 
            this.btDeleteEvent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btDeleteEvent.Enabled = false;
            this.btDeleteEvent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDeleteEvent.Location = new System.Drawing.Point(12, 466);
            this.btDeleteEvent.Name = "btDeleteEvent";
            this.btDeleteEvent.Size = new System.Drawing.Size(125, 23);
            this.btDeleteEvent.TabIndex = 21;
            this.btDeleteEvent.Text = "Delete Event";
            this.btDeleteEvent.UseVisualStyleBackColor = true;
            this.btDeleteEvent.Click += new System.EventHandler(this.btDeleteEvent_Click);
            // 
            // rbDelEventOnly
            // 
            this.rbDelEventOnly.AutoSize = true;
            this.rbDelEventOnly.Checked = true;
            this.rbDelEventOnly.Enabled = false;
            this.rbDelEventOnly.Location = new System.Drawing.Point(46, 7);
            this.rbDelEventOnly.Name = "rbDelEventOnly";
            this.rbDelEventOnly.Size = new System.Drawing.Size(76, 17);
            this.rbDelEventOnly.TabIndex = 7;
            this.rbDelEventOnly.TabStop = true;
            this.rbDelEventOnly.Tag = ProductNote.Properties.Resources.script_for_1_1;
            this.rbDelEventOnly.Text = "Only event";
            this.rbDelEventOnly.UseVisualStyleBackColor = true;
            // 
            // rbDelEventAndNote
            // 
            this.rbDelEventAndNote.AutoSize = true;
            this.rbDelEventAndNote.Enabled = false;
            this.rbDelEventAndNote.Location = new System.Drawing.Point(186, 7);
            this.rbDelEventAndNote.Name = "rbDelEventAndNote";
            this.rbDelEventAndNote.Size = new System.Drawing.Size(98, 17);
            this.rbDelEventAndNote.TabIndex = 7;
            this.rbDelEventAndNote.TabStop = true;
            this.rbDelEventAndNote.Tag = ProductNote.Properties.Resources.script_for_1_1;
            this.rbDelEventAndNote.Text = "Event and note";
            this.rbDelEventAndNote.UseVisualStyleBackColor = true;
            // 
            // cbMode
            // 
            this.cbMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMode.Enabled = false;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Items.AddRange(new object[] {
            "времени дня",
            "дня недели и времени",
            "дня месяца и времени",
            "дня в году и времени"});
            this.cbMode.Location = new System.Drawing.Point(252, 248);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(149, 21);
            this.cbMode.TabIndex = 8;
            this.cbMode.Text = "времени дня";
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // lbDayOfWeek
            // 
            this.lbDayOfWeek.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDayOfWeek.AutoSize = true;
            this.lbDayOfWeek.Enabled = false;
            this.lbDayOfWeek.Location = new System.Drawing.Point(45, 279);
            this.lbDayOfWeek.Name = "lbDayOfWeek";
            this.lbDayOfWeek.Size = new System.Drawing.Size(116, 13);
            this.lbDayOfWeek.TabIndex = 19;
            this.lbDayOfWeek.Text = "Select day of the week";
            // 
            // cbDayOfWeek
            // 
            this.cbDayOfWeek.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDayOfWeek.Enabled = false;
            this.cbDayOfWeek.FormattingEnabled = true;
            this.cbDayOfWeek.Items.AddRange(new object[] {
            "понедельник",
            "вторник",
            "среда",
            "четверг",
            "пятница",
            "суббота",
            "воскресенье"});
            this.cbDayOfWeek.Location = new System.Drawing.Point(186, 276);
            this.cbDayOfWeek.Name = "cbDayOfWeek";
            this.cbDayOfWeek.Size = new System.Drawing.Size(121, 21);
            this.cbDayOfWeek.TabIndex = 9;
            this.cbDayOfWeek.Text = "понедельник";
            // 
            // lbDayOfMonth
            // 
            this.lbDayOfMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDayOfMonth.AutoSize = true;
            this.lbDayOfMonth.Enabled = false;
            this.lbDayOfMonth.Location = new System.Drawing.Point(45, 304);
            this.lbDayOfMonth.Name = "lbDayOfMonth";
            this.lbDayOfMonth.Size = new System.Drawing.Size(137, 13);
            this.lbDayOfMonth.TabIndex = 21;
            this.lbDayOfMonth.Text = "Select the day of the month";
            // 
            // nudDayOfMonth
            // 
            this.nudDayOfMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudDayOfMonth.Enabled = false;
            this.nudDayOfMonth.Location = new System.Drawing.Point(186, 302);
            this.nudDayOfMonth.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudDayOfMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDayOfMonth.Name = "nudDayOfMonth";
            this.nudDayOfMonth.Size = new System.Drawing.Size(47, 20);
            this.nudDayOfMonth.TabIndex = 8;
            this.nudDayOfMonth.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudDayOfMonth.ValueChanged += new System.EventHandler(this.nudDayOfMonth_ValueChanged);
            // 
            // pnrb
            // 
            this.pnrb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnrb.Controls.Add(this.rbDelEventAndNote);
            this.pnrb.Controls.Add(this.rbDelEventOnly);
            this.pnrb.Location = new System.Drawing.Point(22, 213);
            this.pnrb.Name = "pnrb";
            this.pnrb.Size = new System.Drawing.Size(379, 29);
            this.pnrb.TabIndex = 4;
            this.pnrb.TabStop = true;
            // 
            // lbMonth
            // 
            this.lbMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMonth.AutoSize = true;
            this.lbMonth.Enabled = false;
            this.lbMonth.Location = new System.Drawing.Point(255, 304);
            this.lbMonth.Name = "lbMonth";
            this.lbMonth.Size = new System.Drawing.Size(75, 13);
            this.lbMonth.TabIndex = 24;
            this.lbMonth.Text = "Choose month";
            // 
            // nudMonth
            // 
            this.nudMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMonth.Enabled = false;
            this.nudMonth.Location = new System.Drawing.Point(356, 302);
            this.nudMonth.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMonth.Name = "nudMonth";
            this.nudMonth.Size = new System.Drawing.Size(45, 20);
            this.nudMonth.TabIndex = 9;
            this.nudMonth.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            // A change of month caps the day too: February turns 30 or 31 into 29.
            this.nudMonth.ValueChanged += new System.EventHandler(this.nudDayOfMonth_ValueChanged);
            // 
            // EventCreateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 495);
            this.Controls.Add(this.nudMonth);
            this.Controls.Add(this.lbMonth);
            this.Controls.Add(this.pnrb);
            this.Controls.Add(this.nudDayOfMonth);
            this.Controls.Add(this.lbDayOfMonth);
            this.Controls.Add(this.cbDayOfWeek);
            this.Controls.Add(this.lbDayOfWeek);
            this.Controls.Add(this.cbMode);
            this.Controls.Add(this.btDeleteEvent);
            this.Controls.Add(this.btSetEvent);
            this.Controls.Add(this.gbDtTime);
            this.Controls.Add(this.gbReminder);
            this.Controls.Add(this.cbDel);
            this.Controls.Add(this.rbEvery);
            this.Controls.Add(this.rbSingl);
            this.Controls.Add(this.gbTime);
            this.Controls.Add(this.CalendarEvent);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EventCreateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create event";
            this.Load += new System.EventHandler(this.EventCreateForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventCreateForm_KeyDown);
            this.gbTime.ResumeLayout(false);
            this.gbTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHour)).EndInit();
            this.gbReminder.ResumeLayout(false);
            this.gbReminder.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnContContropls.ResumeLayout(false);
            this.pnContContropls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountReminder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).EndInit();
            this.gbDtTime.ResumeLayout(false);
            this.gbDtTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDayOfMonth)).EndInit();
            this.pnrb.ResumeLayout(false);
            this.pnrb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
