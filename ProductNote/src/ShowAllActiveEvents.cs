/*
 * Shows the scheduler's due entries in two panes, events (type 'e') above and reminders (type 'r')
 * below, with reminders of one note merged into a single row that carries a count. Rows are built
 * as small panels whose Name and Tag carry the row's type and reminder time, so a click on a title
 * can open that note in the main window, close its pop-ups and prune every entry of that note from
 * the three lists this form keeps. A use-once event set to delete itself after notifying triggers
 * a confirmation before its event or note is removed. The pruned list is written back to the main
 * window's scheduler after each opened note and again on closing, while "Mark All as Read" handles
 * every entry at once and empties the scheduler's lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ProductNote.Properties;

namespace ProductNote
{
    public partial class ShowAllActiveEvents : Form
    {
        /// <summary>
        /// Every due entry of both types, as handed to the factory and not copied;
        /// OpenNoteInBigForm first removes from it and then replaces it with filtered copies.
        /// </summary>
        private List<ShedulerTable> listShedulerTable;

        /// <summary>
        /// Returns the current list, so after a note has been opened this is the filtered copy
        /// rather than the list passed in.
        /// </summary>
        public List<ShedulerTable> ListShedulerTable
        {
            get { return listShedulerTable; }
        }

        /// <summary>
        /// Список напоминаний о событиях.
        /// </summary>
        private List<ShedulerTable> listShedulerTableEvents;

        /// <summary>
        /// Список напоминаний.
        /// </summary>
        private List<ShedulerTable> listShedulerTableReminder;

        /// <summary>
        /// Ссылка на окно ShowAllActiveEvents.
        /// </summary>
        private static ShowAllActiveEvents showAllActiveEventsObject;

        /// <summary>
        /// Main window that owns the notify-icon menu, the scheduler with its pop-up list, note
        /// editing and the note tree.
        /// </summary>
        private BigForm bigForm;

        /// <summary>
        /// Получить ссылку на окно ShowAllActiveEvents.
        /// </summary>
        /// <param name="listShedulerTableObj"></param>
        /// <param name="bigForm"></param>
        /// <returns></returns>
        public static ShowAllActiveEvents GetShowAllActiveEventsObject(List<ShedulerTable> listShedulerTableObj, BigForm bigForm)
        {
            // Keeps at most one window alive: the previous one is disposed before a new one is
            // built, so a caller still holding the old reference has a disposed form.
            if (showAllActiveEventsObject != null)
            {
                showAllActiveEventsObject.Dispose();
                showAllActiveEventsObject = null;
            }
            showAllActiveEventsObject = new ShowAllActiveEvents(listShedulerTableObj, bigForm);

            return showAllActiveEventsObject;
        }

        /// <summary>
        /// Private, so instances come only from GetShowAllActiveEventsObject.
        /// </summary>
        private ShowAllActiveEvents(List<ShedulerTable> listShedulerTable, BigForm bigForm)
        {
            InitializeComponent();
            // Replaces the icon that InitializeComponent loaded from the form's resources.
            this.Icon = Resources.icon;
            this.bigForm = bigForm;
            this.listShedulerTable = listShedulerTable;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Загрузка формы. Прорисовка контролов.
        /// </summary>
        private void ShowAllActiveEvents_Load(object sender, EventArgs e)
        {
            // Texts are translated before the empty check, so an empty window is still localized;
            // with a null or empty list both panes stay open and empty and the per-pane lists stay
            // null.
            Dictionary.SetAllTextsOnFormFromCurrentDictionary(Dictionary.CurrentDictionary, this);

            if (listShedulerTable == null || listShedulerTable.Count == 0)
                return;

            listShedulerTableEvents = new List<ShedulerTable>();
            listShedulerTableReminder = new List<ShedulerTable>();

            // Entries are split by their type character alone; an entry with any other character
            // lands in neither pane.
            foreach (ShedulerTable shedulerTableItem in listShedulerTable)
            {
                if (shedulerTableItem.Type == 'e')
                {
                    listShedulerTableEvents.Add(shedulerTableItem);
                }
                if (shedulerTableItem.Type == 'r')
                {
                    listShedulerTableReminder.Add(shedulerTableItem);
                }
            }

            // Collapsing an empty pane gives the other one the whole height of the split
            // container.
            if (listShedulerTableEvents.Count == 0)
            {
                splitContainerMain.Panel1Collapsed = true;
            }
            else
            {
                listShedulerTableEvents.Sort();

                // Draws the sorted events into the upper pane; each event gets its own row.
                CreateEventsList(listShedulerTableEvents, pnEvents);
            }

            if (listShedulerTableReminder.Count == 0)
            {
                splitContainerMain.Panel2Collapsed = true;
            }
            else
            {
                // Reminders are ordered with CompareById before being drawn into the lower pane.
                listShedulerTableReminder.Sort(ShedulerTable.CompareById);
                CreateEventsList(listShedulerTableReminder, pnReminder);
            }
        }

        /// <summary>
        /// Updates the notify-icon menu after a note was opened: both items are hidden only when no
        /// pop-up is managed and no entry is left; otherwise both show, and the "show all" item
        /// ends in " [n]", where n is the entry count, or the pop-up count when no entries are
        /// left.
        /// </summary>
        private void ShowToolStripMenuItem()
        {
            // Items are looked up by name in the whole menu tree; the first match is used.
            ToolStripMenuItem showAllEvents = (ToolStripMenuItem)bigForm.CMSForNotifyIcon.Items.Find("showAllEventsToolStripMenuItem", true)[0];
            ToolStripMenuItem hideAllActivePopUp = (ToolStripMenuItem)bigForm.CMSForNotifyIcon.Items.Find("hideAllActivePopUpToolStripMenuItem", true)[0];

            if (bigForm.eventsSheduler.popUpEventFormManageList.Count == 0)
            {
                if (listShedulerTable.Count == 0)
                {
                    if (showAllEvents != null)
                    {
                        showAllEvents.Visible = false;
                    }

                    if (hideAllActivePopUp != null)
                    {
                        hideAllActivePopUp.Visible = false;
                    }
                }
                else
                {
                    if (showAllEvents != null)
                    {
                        showAllEvents.Visible = true;
                        // Any old " [n]" suffix is cut off before the new one is appended, so a
                        // text ending " [5]" with three entries left becomes the same text ending
                        // " [3]" instead of gaining a second suffix.
                        if (showAllEvents.Text.IndexOf(" [") != -1) showAllEvents.Text = showAllEvents.Text.Substring(0, showAllEvents.Text.IndexOf(" ["));
                        showAllEvents.Text = showAllEvents.Text + " [" + listShedulerTable.Count.ToString() + "]";
                    }

                    if (hideAllActivePopUp != null)
                    {
                        hideAllActivePopUp.Visible = true;
                    }
                }
            }
            else
            {
                if (listShedulerTable.Count == 0)
                {
                    if (showAllEvents != null)
                    {
                        showAllEvents.Visible = true;
                        if (showAllEvents.Text.IndexOf(" [") != -1) showAllEvents.Text = showAllEvents.Text.Substring(0, showAllEvents.Text.IndexOf(" ["));
                        showAllEvents.Text = showAllEvents.Text + " [" + bigForm.eventsSheduler.popUpEventFormManageList.Count.ToString() + "]";
                    }

                    if (hideAllActivePopUp != null)
                    {
                        hideAllActivePopUp.Visible = true;
                    }
                }
                else
                {
                    if (showAllEvents != null)
                    {
                        showAllEvents.Visible = true;
                        if (showAllEvents.Text.IndexOf(" [") != -1) showAllEvents.Text = showAllEvents.Text.Substring(0, showAllEvents.Text.IndexOf(" ["));
                        showAllEvents.Text = showAllEvents.Text + " [" + listShedulerTable.Count.ToString() + "]";
                    }

                    if (hideAllActivePopUp != null)
                    {
                        hideAllActivePopUp.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the pane, sorts so entries of one note lie next to each other, then draws one row
        /// per event and one row per run of reminders sharing an IdEvent. Trace for reminders with
        /// ids 4, 4, 7: the first 4 starts a run (count 1), the second makes count 2, the 7 draws
        /// note 4 with count 2 at index 0 and starts a new run, and after the loop note 7 is drawn
        /// with count 1 at index 1.
        /// </summary>
        private void CreateEventsList(List<ShedulerTable> listShedulerTableObj, Panel panelContainer)
        {
            panelContainer.Controls.Clear();

            int index = 0;

            listShedulerTableObj.Sort(ShedulerTable.CompareByIdAndType);

            // Счетчик кол-ва похожих сообщений напоминаний
            int countSimilarReminders = 0;

            // Id предыдущей заметки для подчета кол-ва похожих сообщений
            int prevNoteId = -1;

            // First entry of the reminder run being counted; its reminder time is what the merged
            // row shows and carries in its Tag.
            ShedulerTable shedulerTablePrev = null;

            foreach (ShedulerTable shedulerTable in listShedulerTableObj)
            {
                if (shedulerTable.Type == 'r')
                {
                    // тут я подсчитываю похожие сообщения напоминаний
                    if (prevNoteId == shedulerTable.IdEvent)
                    {
                        countSimilarReminders++;
                    }
                    if (prevNoteId != shedulerTable.IdEvent)
                    {
                        if (countSimilarReminders > 0)
                        {
                            // The note of the finished run is loaded from the database only now,
                            // when a different id shows that the run has ended.
                            Note note = Note.GetNote(prevNoteId, BigForm.Connection);
                            if (note == null)
                            {
                                // A missing note stops the loop, so no later entry in this list
                                // gets a row.
                                break;
                            }

                            ShowResults(note, countSimilarReminders, index, shedulerTablePrev, panelContainer);
                            index++;

                            // The entry that ended the previous run is the first of the next one,
                            // hence count restarts at 1 and not 0.
                            countSimilarReminders = 1;
                            prevNoteId = shedulerTable.IdEvent;
                            shedulerTablePrev = shedulerTable;
                        }
                        else
                        {
                            prevNoteId = shedulerTable.IdEvent;
                            countSimilarReminders = 1;
                            shedulerTablePrev = shedulerTable;
                        }
                    }
                }
                else
                {
                    // Event entries are not grouped: each is drawn at once with its own note.
                    Note note = Note.GetNote(shedulerTable.IdEvent, BigForm.Connection);
                    if (note == null)
                    {
                        break;
                    }
                    // A count of 0 means no "(n)" label is added for events.
                    ShowResults(note, 0, index, shedulerTable, panelContainer);
                    index++;
                }
            }

            // Здесь дорисовать последний список напоминаний
            if (shedulerTablePrev == null) return;

            Note notePrev = Note.GetNote(shedulerTablePrev.IdEvent, BigForm.Connection);
            if (notePrev == null) return;

            ShowResults(notePrev, countSimilarReminders, index, shedulerTablePrev, panelContainer);
        }
        
        /// <summary>
        /// Builds one 36-pixel row panel at y = 36 * index, so index 2 sits at y = 72, holding a
        /// number, the note title as a link, an optional "(n)" count, the reminder time and the
        /// note's tags.
        /// </summary>
        private void ShowResults(Note note, int countSimilar, int index, ShedulerTable shedulerTable, Panel panelContainer)
        {
            Point curLocation = new Point(0, 36 * index);

            if (note == null) return;

            Panel panelForItem = new Panel();

            // The name "index|type", for example "2|r", is split again in llNoteTitle_Click to
            // learn the row's type.
            panelForItem.Name = index.ToString() + "|" + shedulerTable.Type;
            // The reminder time is kept as text and parsed back on click to find the pop-up shown
            // for exactly that time.
            panelForItem.Tag = shedulerTable.DateTimeReminder.ToString();

            panelForItem.Height = 36;
            panelForItem.Width = panelContainer.Width;
            panelForItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelForItem.Location = curLocation;

            // Even rows are white and odd rows light grey, which makes alternating stripes.
            if (index % 2 == 0)
            {
                panelForItem.BackColor = Color.White;
            }
            else
            {
                panelForItem.BackColor = Color.WhiteSmoke;
            }

            // Вывод порядкового номера
            Label lNumber = new Label();
            // Numbering is 1-based, so index 0 shows "1.".
            lNumber.Text = (index + 1).ToString() + ".";
            lNumber.Enabled = false;
            lNumber.AutoSize = true;
            lNumber.Font = new Font(lNumber.Font.FontFamily, 7, lNumber.Font.Style);
            lNumber.Location = new Point(5, 11);
            panelForItem.Controls.Add(lNumber);

            // Вывод названия заметки
            LinkLabel llNoteTitle = new LinkLabel();
            llNoteTitle.AutoSize = true;
            llNoteTitle.Height = 13;
            llNoteTitle.Width = 375;
            llNoteTitle.Location = new Point(24, 5);
            llNoteTitle.Text = note.Title;
            // The note id on the link is what the click handler reads to open the note.
            llNoteTitle.Tag = note.Id;
            llNoteTitle.Click += new EventHandler(llNoteTitle_Click);
            panelForItem.Controls.Add(llNoteTitle);

            // The count label is shown only for merged reminders, that is for runs of two or more.
            if (shedulerTable.Type == 'r' && countSimilar > 1)
            {
                Label lcountSimilar = new Label();
                lcountSimilar.Text = "(" + countSimilar.ToString() + ")";
                lcountSimilar.Enabled = false;
                lcountSimilar.AutoSize = true;
                lcountSimilar.Font = new Font(lcountSimilar.Font.FontFamily, 7, lcountSimilar.Font.Style);
                // Placed 27 pixels to the right of the title's width.
                lcountSimilar.Location = new Point(llNoteTitle.Width + 27, 5);
                panelForItem.Controls.Add(lcountSimilar);
            }

            // Вывод времени напоминания
            Label lReminderTime = new Label();
            // A reminder due today shows only its time after a translated prefix; any other day
            // shows the short date and time.
            if (shedulerTable.DateTimeReminder.Date == DateTime.Now.Date)
            {
                lReminderTime.Text = Dictionary.GetPhraseByKey("Time of day") + ": " + shedulerTable.DateTimeReminder.ToShortTimeString();
            }
            else
            {
                lReminderTime.Text = shedulerTable.DateTimeReminder.ToShortDateString() + " " + shedulerTable.DateTimeReminder.ToShortTimeString();
            }
            lReminderTime.AutoSize = true;
            lReminderTime.BackColor = panelForItem.BackColor;
            lReminderTime.Enabled = false;
            lReminderTime.Location = new Point(389, 5);
            panelForItem.Controls.Add(lReminderTime);

            // Вывод тэгов заметки
            curLocation = new Point(curLocation.X, curLocation.Y + 23);

            Label lNoteTags = new Label();
            lNoteTags.Font = new Font(lNoteTags.Font.FontFamily, 7);
            lNoteTags.AutoSize = true;
            lNoteTags.Location = new Point(29, 18);
            lNoteTags.Enabled = false;
            lNoteTags.BackColor = panelForItem.BackColor;
            lNoteTags.Text = Dictionary.GetPhraseByKey("Tags") + ": ";

            // Tags are read from the database for every drawn row and joined with ", ", so tags a
            // and b give the prefix followed by "a, b"; with no tags only the prefix remains.
            List<Tags> tags = Tags.GetTagsByNoteId(note.Id, BigForm.Connection);

            int tagsCount = 0;
            foreach (Tags tag in tags)
            {
                if (tagsCount > 0) lNoteTags.Text += ", ";
                lNoteTags.Text += tag.Text;
                tagsCount++;
            }

            panelForItem.Controls.Add(lNoteTags);

            panelContainer.Controls.Add(panelForItem);
        }

        /// <summary>
        /// Открывает выбранную заметку в главном окне и удаляет сообщения активных напоминаний о событиях.
        /// </summary>
        private void llNoteTitle_Click(object sender, EventArgs e)
        {
            // The link's Tag holds the note id and its parent is the row panel built in
            // ShowResults.
            int idNote = Convert.ToInt32(((LinkLabel)sender).Tag);

            Panel panelForItem = (Panel)((LinkLabel)sender).Parent;

            string strName = panelForItem.Name;

            // Takes the first character after the '|', so a row named "3|e" yields 'e'.
            char eventOrReminder = strName.Split('|')[1][0];

            OpenNoteInBigForm(idNote, Convert.ToDateTime(panelForItem.Tag.ToString()), eventOrReminder);

            // Refreshes the menu only after the lists were pruned, so its counts reflect what is
            // left.
            ShowToolStripMenuItem();
        }

        /// <summary>
        /// Открыть выбранную в окне "Показать все активные сообщения" заметку в главном окне.
        /// </summary>
        public void OpenNoteInBigForm(int idNote, DateTime dateTimeReminder, char eventOrReminder)
        {
            // Opens the note in the main window and restores and focuses that window before any
            // pop-up or list is touched.
            bigForm.NoteEdit(idNote);
            
            bigForm.Show();
            if (bigForm.WindowState == FormWindowState.Minimized) bigForm.WindowState = FormWindowState.Normal;
            bigForm.Focus();

            ShedulerTable shedulerTableObj = null;
            Event eventObj = null;

            PopUpEventForm popUpEventFormObj = null;
            List<PopUpEventForm> popUpEventFormObjReminderList = new List<PopUpEventForm>();

            // Collects the pop-up for this note and exact reminder time, the last one wins if
            // several match, and every pop-up of the same note.
            if (bigForm.eventsSheduler.popUpEventFormManageList.Count != 0)
            {
                foreach (PopUpEventForm popUpEventForm in bigForm.eventsSheduler.popUpEventFormManageList)
                {
                    if (popUpEventForm.ShedulerTableObject.IdEvent == idNote && popUpEventForm.ShedulerTableObject.DateTimeReminder == dateTimeReminder)                    
                    {
                        popUpEventFormObj = popUpEventForm;
                    }

                    // Тут нужно для окон похожих напоминаний
                    // (and for the note's event pop-up, which goes with them)
                    if (popUpEventForm.ShedulerTableObject.IdEvent == idNote)
                    {
                        popUpEventFormObjReminderList.Add(popUpEventForm);
                    }
                }

                // Only when the clicked pop-up is found: its close timer starts, its entry and
                // event are taken, and it and every pop-up of the same note leave the managed list.
                if (popUpEventFormObj != null)
                {
                    // A disposed pop-up is not touched, yet it is still removed from the managed
                    // list.
                    if (!popUpEventFormObj.IsDisposed)
                        popUpEventFormObj.TimerClose.Enabled = true;
                    shedulerTableObj = popUpEventFormObj.ShedulerTableObject;
                    eventObj = popUpEventFormObj.CurrentEvent;
                    bigForm.eventsSheduler.popUpEventFormManageList.Remove(popUpEventFormObj);

                    if (popUpEventFormObjReminderList.Count > 0)
                    {
                        foreach (PopUpEventForm popUpEventForm in popUpEventFormObjReminderList)
                        {
                            if (!popUpEventForm.IsDisposed)
                                popUpEventForm.TimerClose.Enabled = true;

                            bigForm.eventsSheduler.popUpEventFormManageList.Remove(popUpEventForm);
                        }
                    }
                }
            }

            // No pop-up matched, or a reminder's did, so the event is read from the database. An
            // event entry for the note wins over the clicked type and turns eventOrReminder into 'e'.
            // The list is the scheduler's, so it also holds an event due since this window opened.
            if (popUpEventFormObj == null || shedulerTableObj.Type == 'r')
            {
                eventObj = Event.GetByIdNote(idNote, BigForm.Connection);

                foreach (ShedulerTable shedulerTable in listShedulerTable)
                {
                    if (shedulerTable.IdEvent == idNote && shedulerTable.Type == 'e')
                    {
                        shedulerTableObj = shedulerTable;
                        eventOrReminder = 'e';
                        break;
                    }
                }

                // The reminder pane is searched only when no event entry was found and the click
                // came from a reminder row.
                if (shedulerTableObj == null && eventOrReminder == 'r')
                {
                    foreach (ShedulerTable shedulerTable in listShedulerTableReminder)
                    {
                        if (shedulerTable.IdEvent == idNote && shedulerTable.Type == 'r')
                        {
                            shedulerTableObj = shedulerTable;
                            break;
                        }
                    }
                }
            }

            if (shedulerTableObj == null)
            {
                // Этого быть не должно
                // в popUpEventFormManageList и hideAllActivePopUpToolStripMenuItem д.б. один и тот же список
                return;
            }

            // The deletion prompt applies only to an event entry whose event is marked use-once
            // and delete-after-use; Cancel is the default button. Whatever the answer, the entry
            // and the note's reminders are removed from this window's lists and both panes are
            // redrawn.
            if (shedulerTableObj.Type == 'e' && eventObj != null && eventObj.UseOnce && eventObj.DelAfterUseOnce)
            {
                if (eventObj.DelAfterUseOnceEventOnly)
                {
                    if (MessageBox.Show(Dictionary.GetPhraseByKey("In the setting of the event were asked to delete the event after notification.") + "\n" + Dictionary.GetPhraseByKey("Are you sure you want to delete the event?"), Dictionary.GetPhraseByKey("Сonfirmation"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        // Clears the main window's current event so it no longer refers to the
                        // deleted row.
                        Event.Delete(idNote, BigForm.Connection);
                        bigForm.EventObj = null;
                    }
                }
                else
                {
                    if (MessageBox.Show(Dictionary.GetPhraseByKey("In the setting of the event were asked to delete the event and note after notification.") + "\n" + Dictionary.GetPhraseByKey("Are you sure you want to delete the event and note?"), Dictionary.GetPhraseByKey("Сonfirmation"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        // Deletes the note through the main window, which handles the note and its
                        // tree.
                        bigForm.DeleteNote(idNote);
                    }
                }

                // Removed from all three lists, since the entry may sit in the full list and in
                // one of the pane lists.
                listShedulerTable.Remove(shedulerTableObj);
                listShedulerTableEvents.Remove(shedulerTableObj);
                listShedulerTableReminder.Remove(shedulerTableObj);

                // Rebuilds the reminder list without any reminder of this note, as the note's
                // event was just handled.
                List<ShedulerTable> localListShedulerTableReminder = new List<ShedulerTable>();
                foreach (ShedulerTable shedulerTableLocal in listShedulerTableReminder)
                {
                    if (shedulerTableLocal.IdEvent == shedulerTableObj.IdEvent) { }
                    else localListShedulerTableReminder.Add(shedulerTableLocal);
                }

                listShedulerTableReminder = localListShedulerTableReminder;

                // Empty panes are collapsed and their rows cleared; non-empty ones are drawn again
                // from their pruned lists.
                if (listShedulerTableEvents.Count == 0)
                {
                    splitContainerMain.Panel1Collapsed = true;
                    pnEvents.Controls.Clear();
                }
                else
                {
                    CreateEventsList(listShedulerTableEvents, pnEvents);
                }

                if (listShedulerTableReminder.Count == 0)
                {
                    splitContainerMain.Panel2Collapsed = true;
                    pnReminder.Controls.Clear();
                }
                else
                {
                    CreateEventsList(listShedulerTableReminder, pnReminder);
                }
            }

            // Для удаления лишних напоминаний
            List<ShedulerTable> listShedulerTableToDelete = new List<ShedulerTable>();
            // Only the opened entry is handed to DeleteEventWithReminderIfDateTimeReminderLow; the
            // note's other due rows, filtered out below, go with it there.
            listShedulerTableToDelete.Add(shedulerTableObj);

            // Each of the three loops keeps only entries whose IdEvent differs from the opened
            // one; both branches test IdEvent alone, so entries of that note are dropped whatever
            // their type. Example: e4, r4, r7 with e4 opened leaves r7.
            List<ShedulerTable> listShedulerTableLeft = new List<ShedulerTable>();

            // Цикл для двух списков напоминаний - себя и схожих.
            foreach (ShedulerTable shedulerTableItem in listShedulerTable)
            {
                if (shedulerTableItem.Type == shedulerTableObj.Type)
                {
                    if (shedulerTableItem.IdEvent != shedulerTableObj.IdEvent)
                        listShedulerTableLeft.Add(shedulerTableItem);
                }
                else
                {
                    if (shedulerTableItem.IdEvent != shedulerTableObj.IdEvent)
                        listShedulerTableLeft.Add(shedulerTableItem);
                }
            }

            // The field now points to a new list; the list the form was given keeps whatever the
            // earlier Remove calls left in it.
            listShedulerTable = listShedulerTableLeft;

            listShedulerTableLeft = new List<ShedulerTable>();

            foreach (ShedulerTable shedulerTableItem in listShedulerTableEvents)
            {
                if (shedulerTableItem.Type == shedulerTableObj.Type)
                {
                    if (shedulerTableItem.IdEvent != shedulerTableObj.IdEvent)
                        listShedulerTableLeft.Add(shedulerTableItem);
                }
                else
                {
                    if (shedulerTableItem.IdEvent != shedulerTableObj.IdEvent)
                        listShedulerTableLeft.Add(shedulerTableItem);
                }
            }

            listShedulerTableEvents = listShedulerTableLeft;

            listShedulerTableLeft = new List<ShedulerTable>();

            foreach (ShedulerTable shedulerTableItem in listShedulerTableReminder)
            {
                if (shedulerTableItem.Type == shedulerTableObj.Type)
                {
                    if (shedulerTableItem.IdEvent != shedulerTableObj.IdEvent)
                        listShedulerTableLeft.Add(shedulerTableItem);
                }
                else
                {
                    if (shedulerTableItem.IdEvent != shedulerTableObj.IdEvent)
                        listShedulerTableLeft.Add(shedulerTableItem);
                }
            }

            listShedulerTableReminder = listShedulerTableLeft;
            // Hands the pruned list to the scheduler so it no longer holds entries of the opened
            // note.
            bigForm.eventsSheduler.listShedulerTable = listShedulerTable;

            // The database clean-up gets the single opened entry together with the scheduler's
            // last revision value.
            ShedulerTable.DeleteEventWithReminderIfDateTimeReminderLow(listShedulerTableToDelete, bigForm.eventsSheduler.LastRevision, BigForm.Connection);
        }

        /// <summary>
        /// Writes the current, possibly pruned, list back to the scheduler however the window is
        /// closed.
        /// </summary>
        private void ShowAllActiveEvents_FormClosing(object sender, FormClosingEventArgs e)
        {
            bigForm.eventsSheduler.listShedulerTable = listShedulerTable;
        }

        /// <summary>
        /// Cancel does nothing. Otherwise event entries are checked for the delete-after-use
        /// setting, asking at most once for event-only deletion and once for event-and-note
        /// deletion, and each answer is reused for every later entry of that kind.
        /// </summary>
        private void btReadAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Dictionary.GetPhraseByKey("Are you sure you want to mark all as read?")
                + "\n" + Dictionary.GetPhraseByKey("In this case, they will not be displayed in this window."), Dictionary.GetPhraseByKey("Сonfirmation"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == DialogResult.Cancel)
            {
            }
            else
            {
                // Null means "not asked yet"; true or false is the answer reused for the rest of
                // the loop.
                bool? deleteEvents = null;
                bool? deleteEventsAndNotes = null;

                foreach (ShedulerTable shedulerTable in listShedulerTable)
                {
                    if (shedulerTable.Type == 'e')
                    {
                        // Each event is read from the database by its note id.
                        Event eventObj = Event.GetByIdNote(shedulerTable.IdEvent, BigForm.Connection);

                        if (eventObj != null && eventObj.UseOnce && eventObj.DelAfterUseOnce)
                        {
                            if (eventObj.DelAfterUseOnceEventOnly)
                            {
                                if (deleteEvents == null)
                                {
                                    DialogResult dr = MessageBox.Show(Dictionary.GetPhraseByKey("In the setting of some of the events were asked to remove them after the notification.") +
                                        "\n" + Dictionary.GetPhraseByKey("Are you sure you want to remove such events?"), Dictionary.GetPhraseByKey("Сonfirmation"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                                    switch (dr)
                                    {
                                        case DialogResult.Yes: deleteEvents = true; break;
                                        case DialogResult.No: deleteEvents = false; break;
                                        // Cancel leaves at once: deletions already made in this
                                        // loop stay done, the tree is rebuilt to show them, and
                                        // the window stays open.
                                        case DialogResult.Cancel: bigForm.NoteFunctionsCreateTree(); return;
                                    }
                                }

                                if (deleteEvents == true)
                                {
                                    Event.Delete(eventObj.IdNote, BigForm.Connection);
                                }
                            }
                            else
                            {
                                if (deleteEventsAndNotes == null)
                                {
                                    DialogResult dr = MessageBox.Show(Dictionary.GetPhraseByKey("In the setting of some of the events were asked to remove them and his notes after the notification.") +
                                        "\n" + Dictionary.GetPhraseByKey("Are you sure you want to remove such events and his notes?"), Dictionary.GetPhraseByKey("Сonfirmation"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                                    switch (dr)
                                    {
                                        case DialogResult.Yes: deleteEventsAndNotes = true; break;
                                        case DialogResult.No: deleteEventsAndNotes = false; break;
                                        case DialogResult.Cancel: bigForm.NoteFunctionsCreateTree(); return;
                                    }
                                }

                                if (deleteEventsAndNotes == true)
                                {
                                    bigForm.DeleteNote(eventObj.IdNote);
                                }
                            }
                        }
                    }
                }

                // Passes every entry to the database clean-up, then the scheduler's own handler
                // hides all pop-ups.
                ShedulerTable.DeleteEventWithReminderIfDateTimeReminderLow(listShedulerTable, bigForm.eventsSheduler.LastRevision, BigForm.Connection);
                bigForm.eventsSheduler.hideAllActivePopUpToolStripMenuItem_Click(bigForm.CMSForNotifyIcon.Items.Find("hideAllActivePopUpToolStripMenuItem", true)[0], null);
                // The "show all" menu item is hidden since nothing is left to show.
                bigForm.CMSForNotifyIcon.Items.Find("showAllEventsToolStripMenuItem", true)[0].Visible = false;
                bigForm.eventsSheduler.popUpEventFormManageList.Clear();
                // Both scheduler lists are emptied, so no entry or pop-up from before remains
                // listed.
                bigForm.eventsSheduler.listShedulerTable.Clear();
                // The note tree is rebuilt so deleted notes disappear before the window closes.
                bigForm.NoteFunctionsCreateTree();
                Close();
            }
        }
    }
}
