/*
 * Provides the dialog for creating, editing, viewing or deleting a birthday attached to a note,
 * saved as a Birthday row plus an Event keyed to the day and month with optional reminders. The
 * constructor only stores the note id, any existing Event and Birthday, a read-only flag and the
 * owning BigForm. Load then localizes texts, rebuilds the hour/day lists and copies the stored
 * objects into the controls. Saving validates the names, converts reminder counts to hours,
 * rebuilds both objects and inserts or updates them through BigForm.Connection. Deleting removes
 * the event and its reminder and clears the note's mark in the parent grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlTypes;
using HeshesRepository;

namespace ProductNote
{
    public partial class BirthdayCreateForm : Form
    {
        /// <summary>
        /// Note id given to both new objects; when it is -1 a save writes nothing to the database,
        /// and a delete overwrites it with the event's IdNote.
        /// </summary>
        int idNote;
        /// <summary>
        /// The names are trimmed, so whitespace-only input counts as empty in the save check.
        /// </summary>
        public string FirstName
        { get { return tbFirstName.Text.Trim(); } }
        public string LastName
        { get { return tbLastName.Text.Trim(); } }
        public string Note
        { get { return tbNote.Text.Trim(); } }
        /// <summary>
        /// Public so they hold the outcome after Close: the rebuilt objects after a save, and
        /// eventObj null after a delete.
        /// </summary>
        public Event eventObj = null;
        public Birthday birthday = null;
        bool readOnly = false;
        /// <summary>
        /// May be null; a delete then skips clearing the grid mark.
        /// </summary>
        BigForm bigForm = null;
        public BirthdayCreateForm(int idNote, Event eventObj, Birthday birthday, bool readOnly, BigForm bigForm)
        {
            InitializeComponent();
            Icon = Properties.Resources.icon;
            this.idNote = idNote;
            this.eventObj = eventObj;
            this.birthday = birthday;
            this.readOnly = readOnly;
            this.bigForm = bigForm;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btCreateBirthday_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(FirstName) || String.IsNullOrEmpty(LastName))
            {
                MessageBox.Show(Dictionary.GetPhraseByKey("First name and Last name can't be empty!"), Dictionary.GetPhraseByKey("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                // A non-null eventObj means an existing birthday is being edited; Cancel leaves
                // the form open with nothing saved.
                if (eventObj != null)
                {
                    if (MessageBox.Show(Dictionary.GetPhraseByKey("Are you sure you want to change the existing birthday?"),
                    Dictionary.GetPhraseByKey("Сonfirmation"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question)==DialogResult.Cancel) return; 
                }
                // Full moment of the birthday: for 5 March with 14:30 in the spinners, dateSelect
                // becomes 5 March 14:30.
                DateTime dateSelect = dtpDate.Value.Date;
                dateSelect = dateSelect.AddHours((double)nudHour.Value);
                dateSelect = dateSelect.AddMinutes((double)nudMin.Value);
                // Time only, on the fixed base date 1 January 1900, so the event's time does not
                // depend on the birthday's year.
                DateTime timeOfDay = new DateTime(1900, 1, 1);
                timeOfDay = timeOfDay.AddHours((double)nudHour.Value);
                timeOfDay = timeOfDay.AddMinutes((double)nudMin.Value);
                // -1 means no reminder; a count in days becomes hours, so 2 days is stored as 48.
                int countHourReminder = -1;
                if (cbUseReminder.Checked)
                {
                    countHourReminder = (int)nudCount.Value;
                    if (cbHourOrDay.SelectedIndex == 1) countHourReminder *= 24; //если выбрали дни, то пересчитываем в часы
                }

                // Same encoding for the repeat interval: -1 when repeating is off, otherwise
                // hours.
                int countHourRepeatReminder = -1;
                if (cbRepeatRem.Checked)
                {
                    countHourRepeatReminder = (int)nudCountReminder.Value;
                    if (cbHourOrDayNotification.SelectedIndex==1) countHourRepeatReminder *= 24; //если выбрали дни, то пересчитываем в часы
                }
                birthday = new Birthday(idNote, FirstName, LastName, this.Note, dateSelect);
                // Day and month come from dateSelect, the time from timeOfDay, and DateTime.Now is
                // passed as well.
                eventObj = new Event(idNote, timeOfDay, DateTime.Now, false, false, false, (byte)EventCreateForm.NameEventMode.DayOfYearAndTime, 0, (byte)dateSelect.Day, (byte)dateSelect.Month, cbUseReminder.Checked, countHourReminder, cbRepeatRem.Checked, countHourRepeatReminder, 'b');
                // With IdNote -1 the database is skipped, yet both fields are still replaced and
                // the form closes.
                if (eventObj.IdNote != -1)
                {
                    // Whether an Event exists for the note decides insert or update, and the
                    // Birthday follows the same branch.
                    Event existingEvent = Event.GetByIdNote(eventObj.IdNote, BigForm.Connection);
                    if (existingEvent == null)//else update
                    {
                        Event.Insert(eventObj, true, BigForm.Connection);
                        Birthday.Insert(birthday, BigForm.Connection);
                    }
                    else
                    {
                        Event.Update(eventObj, BigForm.Connection);
                        Birthday.Update(birthday, BigForm.Connection);
                    }
                }
                Close();
            }
        }

        private void cbUseReminder_CheckedChanged(object sender, EventArgs e)
        {
            if (cbUseReminder.Checked)
            {
                lbRem.Enabled = true;
                nudCount.Enabled = true;
                cbHourOrDay.Enabled = true;
                cbRepeatRem.Enabled = true;
            }
            else
            {
                // Unchecking repeat here keeps a save from storing a repeat interval without a
                // reminder.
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

        private void cbRepeatRem_CheckedChanged(object sender, EventArgs e)
        {
            lbEv.Enabled = cbRepeatRem.Checked;
            nudCountReminder.Enabled = cbRepeatRem.Checked;
            cbHourOrDayNotification.Enabled = cbRepeatRem.Checked;
        }

        private void btDeleteBirthday_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == MessageBox.Show(Dictionary.GetPhraseByKey("Are you sure you want to delete the birthday?"),
                Dictionary.GetPhraseByKey("Question"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                if (eventObj != null)
                {
                    // The id is copied from the event before eventObj is cleared, so the grid
                    // update targets the deleted event's note.
                    ShedulerTable.DeleteEventWithReminder(eventObj.IdNote, BigForm.Connection);
                    idNote = eventObj.IdNote;//save before delete
                }
                eventObj = null;
                if (bigForm != null)
                {
                    // The grid's show mode decides which view gets the mark removed.
                    if (bigForm.CurrentGridShowMode != GridBlogNew.ShowMode.Grid) bigForm.gridBlogNew.SetEventMarkFromGridBlogItem(false, idNote);
                    else bigForm.gridBlogNew.gridNotes.SetEventMarkFromGridItem(false, idNote);
                }
                Close();
            }
        }

        private void BirthdayCreateForm_Load(object sender, EventArgs e)
        {
            // SetText resets both combo boxes to index 0, so it must run before the stored
            // reminder units are applied further down.
            Dictionary.SetAllTextsOnFormFromCurrentDictionary(Dictionary.CurrentDictionary, this);
            SetText();
            tbFirstName.Select();
            // Read-only shows the reminder panel open with no edit buttons; a new birthday starts
            // collapsed; an existing one starts expanded.
            if (readOnly)
            {
                btDeleteBirthday.Visible = false;
                btCreateBirthday.Visible = false;
                btOpenReminderPanel.Visible = false;
                lbReminderInfo.Visible = false;
                pnContContropls.Visible = true;
            }
            else if (eventObj == null)
            {
                // The designer hides the panel but sizes the form for it, so only the height and
                // arrow need changing.
                HideReminderPanel();
            }
            else
            {
                pnContContropls.Visible = true;
                btOpenReminderPanel.Image = Properties.Resources.up;
                lbReminderInfo.Visible = false;
            }

            if (eventObj == null)
            {
                return;
            }
            
            if(readOnly) 
            {
                btDeleteBirthday.Visible = false;
                btCreateBirthday.Visible = false;
            }
            // Only an existing event can be deleted, so the delete button is enabled just on this
            // path.
            btCreateBirthday.Text = Dictionary.GetPhraseByKey("Update Birthday");
            btDeleteBirthday.Enabled = true;

            // The time is restored from the event, not from the birthday date.
            nudHour.Value = Convert.ToDecimal(eventObj.SelectDateTime.Hour);
            nudMin.Value = Convert.ToDecimal(eventObj.SelectDateTime.Minute);

            if (birthday != null)
            {
                tbFirstName.Text = birthday.FirstName;
                tbLastName.Text = birthday.LastName;
                tbNote.Text = birthday.Note;
                // Only the date part of this value is used on save; the time comes from the
                // spinners.
                dtpDate.Value = birthday.Date;
            }

            cbUseReminder.Checked = eventObj.UseReminder;
            lbRem.Enabled = eventObj.UseReminder;
            nudCount.Enabled = eventObj.UseReminder;
            cbHourOrDay.Enabled = eventObj.UseReminder;
            cbRepeatRem.Enabled = eventObj.UseReminder;
            if (eventObj.UseReminder)
            {
                // Up to 23 hours is shown in hours, larger counts in days: 48 shows as 2 days. The
                // result must fit nudCount's range of 1 to 23.
                if (eventObj.CountHourReminder <= 23)
                {
                    cbHourOrDay.SelectedIndex = 0;//часы
                    nudCount.Value = eventObj.CountHourReminder;
                }
                else
                {
                    cbHourOrDay.SelectedIndex = 1;//дни
                    nudCount.Value = (decimal)eventObj.CountHourReminder / 24;
                }
            }
            // Setting Checked also fires cbRepeatRem_CheckedChanged, which sets the same Enabled
            // states.
            cbRepeatRem.Checked=eventObj.RepeatReminder;
            lbEv.Enabled = eventObj.RepeatReminder;
            nudCountReminder.Enabled = eventObj.RepeatReminder;
            cbHourOrDayNotification.Enabled = eventObj.RepeatReminder;
            if (eventObj.RepeatReminder)
            {
                // Same hours-or-days split as above: 72 shows as 3 days, within nudCountReminder's
                // range of 1 to 23.
                if (eventObj.CountHourRepeatReminder <= 23)
                {
                    cbHourOrDayNotification.SelectedIndex = 0;//часы
                    nudCountReminder.Value = eventObj.CountHourRepeatReminder;
                }
                else
                {
                    cbHourOrDayNotification.SelectedIndex = 1;//дни
                    nudCountReminder.Value = (decimal)eventObj.CountHourRepeatReminder / 24;
                }

            }
        }

        private void HideReminderPanel()
        {
            btOpenReminderPanel.Image = Properties.Resources.down;
            // The 88 pixels must match the amount added and removed in btOpenReminderPanel_Click.
            Height -= 88;
            lbReminderInfo.Visible = true;
        }

        private void SetText()
        {
            // Clearing drops the designer's fixed items before the localized words are added.
            cbHourOrDay.Items.Clear();
            cbHourOrDay.Items.Add(Dictionary.GetPhraseByKey("hours"));
            cbHourOrDay.Items.Add(Dictionary.GetPhraseByKey("days"));
            cbHourOrDay.SelectedIndex = 0;

            cbHourOrDayNotification.Items.Clear();
            cbHourOrDayNotification.Items.Add(Dictionary.GetPhraseByKey("hours"));
            cbHourOrDayNotification.Items.Add(Dictionary.GetPhraseByKey("days"));
            cbHourOrDayNotification.SelectedIndex = 0;
        }

        private void BirthdayCreateForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without saving; the designer sets KeyPreview, so the form sees the key
            // before the focused control.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        private void btOpenReminderPanel_Click(object sender, EventArgs e)
        {
            // Each click flips the panel and resizes the form by the same 88 pixels in the
            // matching direction.
            pnContContropls.Visible = !pnContContropls.Visible;
            if (pnContContropls.Visible)
            {
                btOpenReminderPanel.Image = Properties.Resources.up;
                Height += 88;
                lbReminderInfo.Visible = false;
            }
            else
            {
                btOpenReminderPanel.Image = Properties.Resources.down;
                Height -= 88;
                lbReminderInfo.Visible = true;
            }
        }
    }
}
