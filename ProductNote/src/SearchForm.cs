/*
 * Lets the user search notes for a piece of text in the title, or in the title and body, and
 * optionally in attached file names. The search can cover all notes, only notes with events, or
 * only notes carrying tags the user picks. One instance is kept alive through GetSearchFormObject.
 * The Search button starts a background thread that collects note ids, loads the notes in batches
 * of 50 and tests each one. That thread sends every hit, each progress message and the final
 * button reset back to the UI thread through Invoke and the private delegates. Clicking a result
 * opens that note in the BigForm passed in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ProductNote.Business_Logic;
using System.Threading;

namespace ProductNote
{
    /// <summary>
    /// Search Form
    /// </summary>
    public class SearchForm : Form
    {
        /// <summary>
        /// delegate's
        /// </summary>
        private delegate void DelegateShowResults(Note note,int index);
        /// <summary>
        /// Signature for ShowProgress, so the worker thread can set the progress label through
        /// Invoke.
        /// </summary>
        private delegate void DelegateShowProgress(string text);
        /// <summary>
        /// Signature for SetSearchTitleForSearchButton, which restores the button caption and hides
        /// the loader when a search ends.
        /// </summary>
        private delegate void DelegateSetSearchTitleForSearchButton();
        #region UI variables
        /// <summary>
        /// search in all notes
        /// </summary>
        private RadioButton rbSearchAll;
        /// <summary>
        /// search in selected notes
        /// </summary>
        private RadioButton rbSearchInSelected;
        /// <summary>
        /// list of all tags
        /// </summary>
        private ListBox lbAllTags;
        /// <summary>
        /// listbox of selected tags
        /// </summary>
        private ListBox lbSelectedTags;
        /// <summary>
        /// button for add tag in selected
        /// </summary>
        private Button btInSelected;
        /// <summary>
        /// button for remove tag from selected
        /// </summary>
        private Button btFromSelected;
        /// <summary>
        /// group box
        /// </summary>
        private GroupBox gbTags;
        /// <summary>
        /// label for search text
        /// </summary>
        private Label lbShow;
        /// <summary>
        /// text for search
        /// </summary>
        private TextBox tbSearch;
        /// <summary>
        /// group box for search results
        /// </summary>
        private GroupBox gbResult;
        /// <summary>
        /// panel for controlers
        /// </summary>
        private Panel pnResult;
        /// <summary>
        /// button for close form
        /// </summary>
        private Button btClose;
        /// <summary>
        /// button search
        /// </summary>
        private Button btSearch;
        /// <summary>
        /// checkbox for search in file names
        /// </summary>
        private CheckBox cbSearchInFilesName;
        /// <summary>
        /// search with event
        /// </summary>
        private CheckBox cbSearchWithEvent;
        /// <summary>
        /// label for search progress
        /// </summary>
        private Label lbProgress;
        /// <summary>
        /// checkbox for search in title and note
        /// </summary>
        private RadioButton rbSearchInAllText;
        /// <summary>
        /// checkbox for search only in title
        /// </summary>
        private RadioButton rbSearchInTitle;
        /// <summary>
        /// Moves every tag from the selected list back to the all-tags list; starts disabled, like
        /// the other tag buttons.
        /// </summary>
        private Button btFromSelectedAll;
        private Button btInSelectedAll;
        /// <summary>
        /// Animated loader image, shown while a search thread runs and hidden when it stops or
        /// ends.
        /// </summary>
        private PictureBox pbLoading;
        #endregion
        #region varibles
        /// <summary>
        /// list of all tags
        /// </summary>
        List<Tags> listTags = null;
        /// <summary>
        /// list selected tags
        /// </summary>
        List<Tags> listSelectedTags = new List<Tags>();
        /// <summary>
        /// help variable for work
        /// </summary>
        BigForm bigForm;
        /// <summary>
        /// The single shared instance handed out by GetSearchFormObject; it is replaced only after
        /// the previous form is disposed.
        /// </summary>
        private static SearchForm searchFormObject;
        /// <summary>
        /// thread for search
        /// </summary>
        private Thread searchThread;
        #endregion
        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region InitializeComponent
        /// <summary>
        /// Builds the layout. The tag list boxes and the four move buttons start disabled with the
        /// control background, and "Search in all tags" and "Search title and text" start checked.
        /// KeyPreview is on, so SearchForm_KeyDown sees Escape before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
            this.rbSearchAll = new System.Windows.Forms.RadioButton();
            this.rbSearchInSelected = new System.Windows.Forms.RadioButton();
            this.lbAllTags = new System.Windows.Forms.ListBox();
            this.lbSelectedTags = new System.Windows.Forms.ListBox();
            this.btInSelected = new System.Windows.Forms.Button();
            this.btFromSelected = new System.Windows.Forms.Button();
            this.gbTags = new System.Windows.Forms.GroupBox();
            this.btFromSelectedAll = new System.Windows.Forms.Button();
            this.btInSelectedAll = new System.Windows.Forms.Button();
            this.lbShow = new System.Windows.Forms.Label();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.gbResult = new System.Windows.Forms.GroupBox();
            this.pnResult = new System.Windows.Forms.Panel();
            this.btClose = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.cbSearchInFilesName = new System.Windows.Forms.CheckBox();
            this.cbSearchWithEvent = new System.Windows.Forms.CheckBox();
            this.lbProgress = new System.Windows.Forms.Label();
            this.rbSearchInAllText = new System.Windows.Forms.RadioButton();
            this.rbSearchInTitle = new System.Windows.Forms.RadioButton();
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.gbTags.SuspendLayout();
            this.gbResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // rbSearchAll
            // 
            this.rbSearchAll.AutoSize = true;
            this.rbSearchAll.Checked = true;
            this.rbSearchAll.Location = new System.Drawing.Point(6, 19);
            this.rbSearchAll.Name = "rbSearchAll";
            this.rbSearchAll.Size = new System.Drawing.Size(106, 17);
            this.rbSearchAll.TabIndex = 3;
            this.rbSearchAll.TabStop = true;
            this.rbSearchAll.Text = "Search in all tags";
            this.rbSearchAll.UseVisualStyleBackColor = true;
            this.rbSearchAll.CheckedChanged += new System.EventHandler(this.rbSearchAll_CheckedChanged);
            // 
            // rbSearchInSelected
            // 
            this.rbSearchInSelected.AutoSize = true;
            this.rbSearchInSelected.Location = new System.Drawing.Point(6, 42);
            this.rbSearchInSelected.Name = "rbSearchInSelected";
            this.rbSearchInSelected.Size = new System.Drawing.Size(131, 17);
            this.rbSearchInSelected.TabIndex = 4;
            this.rbSearchInSelected.TabStop = true;
            this.rbSearchInSelected.Text = "Search in the selected";
            this.rbSearchInSelected.UseVisualStyleBackColor = true;
            this.rbSearchInSelected.CheckedChanged += new System.EventHandler(this.rbSearchInSelected_CheckedChanged);
            // 
            // lbAllTags
            // 
            this.lbAllTags.BackColor = System.Drawing.SystemColors.Control;
            this.lbAllTags.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAllTags.Enabled = false;
            this.lbAllTags.FormattingEnabled = true;
            this.lbAllTags.Location = new System.Drawing.Point(18, 67);
            this.lbAllTags.Name = "lbAllTags";
            this.lbAllTags.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbAllTags.Size = new System.Drawing.Size(200, 93);
            this.lbAllTags.TabIndex = 5;
            // 
            // lbSelectedTags
            // 
            this.lbSelectedTags.BackColor = System.Drawing.SystemColors.Control;
            this.lbSelectedTags.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSelectedTags.Enabled = false;
            this.lbSelectedTags.FormattingEnabled = true;
            this.lbSelectedTags.Location = new System.Drawing.Point(255, 67);
            this.lbSelectedTags.Name = "lbSelectedTags";
            this.lbSelectedTags.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbSelectedTags.Size = new System.Drawing.Size(200, 93);
            this.lbSelectedTags.TabIndex = 10;
            // 
            // btInSelected
            // 
            this.btInSelected.Enabled = false;
            this.btInSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btInSelected.Location = new System.Drawing.Point(222, 90);
            this.btInSelected.Name = "btInSelected";
            this.btInSelected.Size = new System.Drawing.Size(29, 23);
            this.btInSelected.TabIndex = 7;
            this.btInSelected.Text = ">";
            this.btInSelected.UseVisualStyleBackColor = true;
            this.btInSelected.Click += new System.EventHandler(this.btInSelected_Click);
            // 
            // btFromSelected
            // 
            this.btFromSelected.Enabled = false;
            this.btFromSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFromSelected.Location = new System.Drawing.Point(222, 114);
            this.btFromSelected.Name = "btFromSelected";
            this.btFromSelected.Size = new System.Drawing.Size(29, 23);
            this.btFromSelected.TabIndex = 8;
            this.btFromSelected.Text = "<";
            this.btFromSelected.UseVisualStyleBackColor = true;
            this.btFromSelected.Click += new System.EventHandler(this.btFromSelected_Click);
            // 
            // gbTags
            // 
            this.gbTags.Controls.Add(this.btFromSelectedAll);
            this.gbTags.Controls.Add(this.btInSelectedAll);
            this.gbTags.Controls.Add(this.lbAllTags);
            this.gbTags.Controls.Add(this.btFromSelected);
            this.gbTags.Controls.Add(this.rbSearchAll);
            this.gbTags.Controls.Add(this.btInSelected);
            this.gbTags.Controls.Add(this.rbSearchInSelected);
            this.gbTags.Controls.Add(this.lbSelectedTags);
            this.gbTags.Location = new System.Drawing.Point(6, 74);
            this.gbTags.Name = "gbTags";
            this.gbTags.Size = new System.Drawing.Size(470, 170);
            this.gbTags.TabIndex = 3;
            this.gbTags.TabStop = false;
            this.gbTags.Text = "Tags";
            // 
            // btFromSelectedAll
            // 
            this.btFromSelectedAll.Enabled = false;
            this.btFromSelectedAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFromSelectedAll.Location = new System.Drawing.Point(222, 138);
            this.btFromSelectedAll.Name = "btFromSelectedAll";
            this.btFromSelectedAll.Size = new System.Drawing.Size(29, 23);
            this.btFromSelectedAll.TabIndex = 9;
            this.btFromSelectedAll.Text = "<<";
            this.btFromSelectedAll.UseVisualStyleBackColor = true;
            this.btFromSelectedAll.Click += new System.EventHandler(this.btFromSelectedAll_Click);
            // 
            // btInSelectedAll
            // 
            this.btInSelectedAll.Enabled = false;
            this.btInSelectedAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btInSelectedAll.Location = new System.Drawing.Point(222, 66);
            this.btInSelectedAll.Name = "btInSelectedAll";
            this.btInSelectedAll.Size = new System.Drawing.Size(29, 23);
            this.btInSelectedAll.TabIndex = 6;
            this.btInSelectedAll.Text = ">>";
            this.btInSelectedAll.UseVisualStyleBackColor = true;
            this.btInSelectedAll.Click += new System.EventHandler(this.btInSelectedAll_Click);
            // 
            // lbShow
            // 
            this.lbShow.AutoSize = true;
            this.lbShow.Location = new System.Drawing.Point(6, 9);
            this.lbShow.Name = "lbShow";
            this.lbShow.Size = new System.Drawing.Size(64, 13);
            this.lbShow.TabIndex = 7;
            this.lbShow.Text = "Search text:";
            // 
            // tbSearch
            // 
            this.tbSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbSearch.Location = new System.Drawing.Point(9, 27);
            this.tbSearch.MaxLength = 75;
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(464, 20);
            this.tbSearch.TabIndex = 0;
            // 
            // gbResult
            // 
            this.gbResult.Controls.Add(this.pnResult);
            this.gbResult.Location = new System.Drawing.Point(6, 270);
            this.gbResult.Name = "gbResult";
            this.gbResult.Size = new System.Drawing.Size(470, 182);
            this.gbResult.TabIndex = 9;
            this.gbResult.TabStop = false;
            this.gbResult.Text = "Result";
            // 
            // pnResult
            // 
            this.pnResult.AutoScroll = true;
            this.pnResult.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnResult.Location = new System.Drawing.Point(3, 16);
            this.pnResult.Name = "pnResult";
            this.pnResult.Size = new System.Drawing.Size(464, 163);
            this.pnResult.TabIndex = 13;
            this.pnResult.TabStop = true;
            // 
            // btClose
            // 
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Location = new System.Drawing.Point(401, 458);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 15;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btSearch
            // 
            this.btSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSearch.Location = new System.Drawing.Point(320, 458);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(75, 23);
            this.btSearch.TabIndex = 14;
            this.btSearch.Text = "Search";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // cbSearchInFilesName
            // 
            this.cbSearchInFilesName.AutoSize = true;
            this.cbSearchInFilesName.Location = new System.Drawing.Point(6, 251);
            this.cbSearchInFilesName.Name = "cbSearchInFilesName";
            this.cbSearchInFilesName.Size = new System.Drawing.Size(121, 17);
            this.cbSearchInFilesName.TabIndex = 11;
            this.cbSearchInFilesName.Text = "Search in file names";
            this.cbSearchInFilesName.UseVisualStyleBackColor = true;
            // 
            // cbSearchWithEvent
            // 
            this.cbSearchWithEvent.AutoSize = true;
            this.cbSearchWithEvent.Location = new System.Drawing.Point(178, 251);
            this.cbSearchWithEvent.Name = "cbSearchWithEvent";
            this.cbSearchWithEvent.Size = new System.Drawing.Size(179, 17);
            this.cbSearchWithEvent.TabIndex = 12;
            this.cbSearchWithEvent.Text = "Search only in notes with events";
            this.cbSearchWithEvent.UseVisualStyleBackColor = true;
            // 
            // lbProgress
            // 
            this.lbProgress.Location = new System.Drawing.Point(6, 461);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(284, 19);
            this.lbProgress.TabIndex = 14;
            // 
            // rbSearchInAllText
            // 
            this.rbSearchInAllText.AutoSize = true;
            this.rbSearchInAllText.Checked = true;
            this.rbSearchInAllText.Location = new System.Drawing.Point(12, 51);
            this.rbSearchInAllText.Name = "rbSearchInAllText";
            this.rbSearchInAllText.Size = new System.Drawing.Size(119, 17);
            this.rbSearchInAllText.TabIndex = 1;
            this.rbSearchInAllText.TabStop = true;
            this.rbSearchInAllText.Text = "Search title and text";
            this.rbSearchInAllText.UseVisualStyleBackColor = true;
            // 
            // rbSearchInTitle
            // 
            this.rbSearchInTitle.AutoSize = true;
            this.rbSearchInTitle.Location = new System.Drawing.Point(257, 51);
            this.rbSearchInTitle.Name = "rbSearchInTitle";
            this.rbSearchInTitle.Size = new System.Drawing.Size(111, 17);
            this.rbSearchInTitle.TabIndex = 2;
            this.rbSearchInTitle.TabStop = true;
            this.rbSearchInTitle.Text = "Search only in title";
            this.rbSearchInTitle.UseVisualStyleBackColor = true;
            // 
            // pbLoading
            // 
            this.pbLoading.Image = global::ProductNote.Properties.Resources.loader;
            this.pbLoading.Location = new System.Drawing.Point(296, 462);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(18, 20);
            this.pbLoading.TabIndex = 16;
            this.pbLoading.TabStop = false;
            this.pbLoading.Visible = false;
            // 
            // SearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 486);
            this.Controls.Add(this.pbLoading);
            this.Controls.Add(this.rbSearchInTitle);
            this.Controls.Add(this.rbSearchInAllText);
            this.Controls.Add(this.lbProgress);
            this.Controls.Add(this.cbSearchWithEvent);
            this.Controls.Add(this.cbSearchInFilesName);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.gbResult);
            this.Controls.Add(this.tbSearch);
            this.Controls.Add(this.lbShow);
            this.Controls.Add(this.gbTags);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search";
            this.Load += new System.EventHandler(this.SearchForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SearchForm_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchForm_KeyDown);
            this.gbTags.ResumeLayout(false);
            this.gbTags.PerformLayout();
            this.gbResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region static functions
        /// <summary>
        /// Returns the cached form while it exists and is not disposed. Once the user closes it,
        /// the next call builds a new form, so tag selections and results do not survive a close.
        /// </summary>
        public static SearchForm GetSearchFormObject(BigForm bigForm)
        {
            // A closed form is disposed, so IsDisposed tells a live window apart from one that has
            // to be rebuilt.
            if (searchFormObject != null && !searchFormObject.IsDisposed)
                return searchFormObject;
            searchFormObject = new SearchForm(bigForm);
            return searchFormObject;
        }
        #endregion
        /// <summary>
        /// constructor
        /// </summary>
        private SearchForm(BigForm bigForm)
        {
            InitializeComponent();
            // Replaces the icon that InitializeComponent loaded from the form resources with the
            // shared application icon.
            Icon = global::ProductNote.Properties.Resources.icon;
            // Kept so llNoteTitle_Click can open a chosen note in the main window.
            this.bigForm = bigForm;
        }
        /// <summary>
        /// event for close form
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            // Stops a search that is still running before closing. A null thread means no search
            // was started, and any abort failure is ignored so the form still closes.
            try
            {
                if (searchThread!=null)
                    searchThread.Abort();
            }
            catch (Exception exc)
            {
            }
            Close();
        }
        /// <summary>
        /// event for change checkbox status
        /// </summary>
        private void rbSearchInSelected_CheckedChanged(object sender, EventArgs e)
        {
            // Each tag control's Enabled state is copied from the Enabled state of this radio
            // button, and the list colours follow that same value.
            lbAllTags.Enabled = rbSearchInSelected.Enabled;
            lbSelectedTags.Enabled = rbSearchInSelected.Enabled;
            btInSelected.Enabled = rbSearchInSelected.Enabled;
            btFromSelected.Enabled = rbSearchInSelected.Enabled;
            btInSelectedAll.Enabled = rbSearchInSelected.Enabled;
            btFromSelectedAll.Enabled = rbSearchInSelected.Enabled;
            if (rbSearchInSelected.Enabled)
            {
                // White marks the lists as usable; the else branch gives them the form's own
                // background colour.
                lbSelectedTags.BackColor = Color.White;
                lbAllTags.BackColor = Color.White;
            }
            else
            {
                lbSelectedTags.BackColor = BackColor;
                lbAllTags.BackColor = BackColor;
            }
        }
        /// <summary>
        /// event for change checkbox status
        /// </summary>
        private void rbSearchAll_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors rbSearchInSelected_CheckedChanged. It sets the same controls to the inverse
            // of rbSearchInSelected.Enabled and swaps the colour choice.
            lbAllTags.Enabled = !rbSearchInSelected.Enabled;
            lbSelectedTags.Enabled = !rbSearchInSelected.Enabled;
            btInSelected.Enabled = !rbSearchInSelected.Enabled;
            btFromSelected.Enabled = !rbSearchInSelected.Enabled;
            btInSelectedAll.Enabled = !rbSearchInSelected.Enabled;
            btFromSelectedAll.Enabled = !rbSearchInSelected.Enabled;
            if (rbSearchInSelected.Enabled)
            {
                lbSelectedTags.BackColor = BackColor;
                lbAllTags.BackColor = BackColor;
            }
            else
            {
                lbSelectedTags.BackColor = Color.White;
                lbAllTags.BackColor = Color.White;
            }
        }
        /// <summary>
        /// event for load form
        /// </summary>
        private void SearchForm_Load(object sender, EventArgs e)
        {
            // Focus goes to the search box so the user can type at once. The texts are then
            // translated before the tag list is filled.
            tbSearch.Focus();
            Dictionary.SetAllTextsOnFormFromCurrentDictionary(Dictionary.CurrentDictionary, new Control[] { this });
            // After this, listTags[k] always matches lbAllTags.Items[k]. The move handlers depend
            // on that index pairing, and so does the pairing of listSelectedTags with
            // lbSelectedTags. If GetAll returns null, the list box stays empty.
            listTags = Tags.GetAll(BigForm.Connection);
            if (listTags == null) return;
            foreach (Tags tag in listTags)
            {
                lbAllTags.Items.Add(tag.Text);
            }
        }
        /// <summary>
        /// event for add tag in selected
        /// </summary>
        private void btInSelected_Click(object sender, EventArgs e)
        {
            // First copies every highlighted tag to the selected side in ascending index order,
            // then removes them from the source.
            ListBox.SelectedIndexCollection list = lbAllTags.SelectedIndices;
            foreach (int id in list)
            {
                listSelectedTags.Add(listTags[id]);
                lbSelectedTags.Items.Add(listTags[id].Text);
            }
            // Removal runs from the highest selected index down, so the indices still waiting are
            // not shifted. For example, with rows 1 and 3 highlighted, row 3 goes first and row 1
            // still points at the right tag. Removing a ListBox item also drops it from
            // SelectedIndices, so SelectedIndices[i - 1] stays valid on the next pass.
            for (int i = lbAllTags.SelectedIndices.Count - 1; i >= 0; i--)
            {
                // The backing list is trimmed before the list box, while SelectedIndices[i] still
                // refers to this item.
                listTags.RemoveAt(lbAllTags.SelectedIndices[i]);
                lbAllTags.Items.RemoveAt(lbAllTags.SelectedIndices[i]);
            }
        }
        /// <summary>
        /// event for remove tag from selected
        /// </summary>
        private void btFromSelected_Click(object sender, EventArgs e)
        {
            // Works the same way as btInSelected_Click in the opposite direction. Returned tags
            // are appended to the end of the all-tags list, not put back at their first position.
            ListBox.SelectedIndexCollection list = lbSelectedTags.SelectedIndices;
            foreach (int id in list)
            {
                listTags.Add(listSelectedTags[id]);
                lbAllTags.Items.Add(listSelectedTags[id].Text);
            }
            // Removes from the highest selected index down, for the same reason as in
            // btInSelected_Click.
            for (int i = lbSelectedTags.SelectedIndices.Count - 1; i >= 0; i--)
            {
                listSelectedTags.RemoveAt(lbSelectedTags.SelectedIndices[i]);
                lbSelectedTags.Items.RemoveAt(lbSelectedTags.SelectedIndices[i]);
            }
        }
        /// <summary>
        /// event for search
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            // The button works as a toggle. If no search thread is alive, it starts one; otherwise
            // it stops the running one. Any exception here is swallowed.
            try
            {
                Loger.WriteLine("btSearch_Click start");
                if (searchThread==null || !searchThread.IsAlive)
                {
                    pbLoading.Visible = true;
                    // The thread is a background thread, so it does not keep the process alive
                    // after the application exits.
                    searchThread = new Thread(new ThreadStart(SearchFunction));
                    searchThread.IsBackground = true;
                    // The caption switches to the translated "Stop" so the next click runs the
                    // else branch. Old results are cleared before the new thread can add rows.
                    btSearch.Text = Dictionary.GetPhraseByKey("Stop");
                    pnResult.Controls.Clear();
                    try
                    {
                        Loger.WriteLine("btSearch_Click start thread1");
                        searchThread.Start();
                        Loger.WriteLine("btSearch_Click start thread2");
                    }
                    catch (Exception exc)
                    {
                        Loger.WriteLine("btSearch_Click start thread ex:" + exc.Message);
                    }
                }
                else
                {
                    // Waits briefly before aborting the worker. The worker may be blocked in an
                    // Invoke to this UI thread; that call cannot finish while this handler runs.
                    Thread.Sleep(50);
                    pbLoading.Visible = false;
                    try
                    {
                        Loger.WriteLine("btSearch_Click abort thread1");
                        // Aborting raises ThreadAbortException inside SearchFunction. Its catch
                        // blocks log it and leave the button alone, so this branch resets the
                        // caption and clears the progress text itself.
                        searchThread.Abort();
                        Loger.WriteLine("btSearch_Click abort thread2");
                    }
                    catch (Exception exception)
                    {
                        Loger.WriteLine("btSearch_Click abort thread ex:" + exception.Message);
                    }
                    btSearch.Text = Dictionary.GetPhraseByKey("Search");
                    lbProgress.Text = "";
                }
                pnResult.Focus();
            }
            catch (Exception x)
            {
            }
        }
        /// <summary>
        /// show search progress
        /// </summary>
        /// param name="text">text message for search progress</param>
        private void ShowProgress(string text)
        {
            // Runs on the UI thread through Invoke; a failure is only logged so it never reaches
            // the worker.
            try
            {
                lbProgress.Text = text;
            }
            catch (Exception exc)
            {
                Loger.WriteLine("ShowProgress point1 ex:"+exc.Message);
            }
        }
        /// <summary>
        /// set search title for search button
        /// </summary>
        private void SetSearchTitleForSearchButton()
        {
            // Called through Invoke or BeginInvoke when a search ends or fails, making the next
            // click start a new search.
            try
            {
                btSearch.Text = Dictionary.GetPhraseByKey("Search");
                pbLoading.Visible = false;
            }
            catch (Exception exc)
            {
                Loger.WriteLine("SetSearchTitleForSearchButton point2 ex:" + exc.Message);
            }
        }
        /// <summary>
        /// function for search processes
        /// </summary>
        private void SearchFunction()
        {
            // Runs on the worker thread. It picks the note ids, builds the file-name list if
            // needed, and loads and tests notes in batches of 50. It then reports the total and
            // ends by aborting its own thread.
            try
            {
                Loger.WriteLine("SearchFunction start");
                DelegateShowProgress delegateShowProgress=new DelegateShowProgress(ShowProgress);
                DelegateSetSearchTitleForSearchButton delSetSearchTitleForSearchButton=new DelegateSetSearchTitleForSearchButton(SetSearchTitleForSearchButton);
                DelegateShowResults delShowResults = new DelegateShowResults(ShowResults);
                // The text is trimmed and upper-cased once, so SearchInNoteList can compare it
                // against upper-cased titles, bodies and file names. Empty text matches every
                // note, because IndexOf of an empty string returns 0.
                string searchText=tbSearch.Text.Trim().ToUpper();
                List<int> listAllIds=new List<int>();
                // With "all tags" chosen, the id source depends only on the events checkbox; the
                // tag lists are not consulted.
                if(rbSearchAll.Checked)
                {
                    if(!cbSearchWithEvent.Checked)
                    {
                        Loger.WriteLine("SearchFunction in all notes");
                        listAllIds=Note.GetAllId(BigForm.Connection);
                    }
                    else
                    {
                        Loger.WriteLine("SearchFunction in notes with events");
                        listAllIds=Note.GetAllIdIfNoteHaveEvent(BigForm.Connection);
                    }
                }
                if(rbSearchInSelected.Checked)
                {
                    if(listSelectedTags==null) return;
                    // With no tags selected there is nothing to search. The button is reset and
                    // the progress label shows "0 results found", then the thread ends itself.
                    if(listSelectedTags.Count==0)
                    {
                        if (!IsDisposed) Invoke(delSetSearchTitleForSearchButton);
                        if (!IsDisposed) Invoke(delegateShowProgress, Dictionary.GetPhraseByKey("Search finished")+". 0 "+Dictionary.GetPhraseByKey("results found")+".");
                        try
                        {
                            Loger.WriteLine("btSearch_Click searchThread.Abort()");
                            // Aborting the current thread throws ThreadAbortException here. The
                            // catch logs it, the runtime raises it again, and the outer catch then
                            // skips the BeginInvoke because of its type check.
                            searchThread.Abort();
                        }
                        catch (Exception exc)
                        {
                            Loger.WriteLine("btSearch_Click searchThread.Abort() ex:" + exc.Message);
                        }
                        return;
                    }
                    if(!cbSearchWithEvent.Checked)
                    {
                        // The selected tags are passed as a comma-separated id string built by
                        // GetIdsString(List<Tags>).
                        listAllIds=Note.GetAllIdForSelectedTags(GetIdsString(listSelectedTags),BigForm.Connection);
                    }
                    else
                    {
                        listAllIds=Note.GetAllIdForSelectedTagsIfNoteHaveEvent(GetIdsString(listSelectedTags),BigForm.Connection);
                    }
                }
                // A null id list ends the thread at once, without touching the button or the
                // progress label.
                if (listAllIds == null) return;
                string idListNote="";
                List<KeyValuePair<int, string>> notesIdWithFiles=null;
                // Builds a comma-separated id list without a trailing comma, for example 3,8,15,
                // and loads the note id and file name pairs for those notes once. Every batch then
                // tests against that one list.
                if (cbSearchInFilesName.Checked)
                {
                    foreach (int id in listAllIds)
                    {
                        idListNote += id + ",";
                    }
                    if (idListNote.Length > 0) idListNote = idListNote.Substring(0, idListNote.Length - 1);
                    notesIdWithFiles = Note.GetNotesIdAndFileNameWithFiles(idListNote, BigForm.Connection);
                }
                List<Note> listResult=new List<Note>();
                // Notes are fetched at most 50 at a time, so each query and each in-memory batch
                // stays bounded.
                int countForGetNote = 50;
                int countResult = 0;
                if (listAllIds.Count != 0)
                {
                    if (listAllIds.Count > countForGetNote)
                    {
                        // The batch count is rounded up. With 120 ids, 120 / 50 = 2; since 100 <
                        // 120 it becomes 3, giving batches 0–49, 50–99 and 100–119, and the inner
                        // loop breaks at 120.
                        int countPart = listAllIds.Count / countForGetNote;
                        if (countForGetNote * countPart < listAllIds.Count) countPart++;
                        for (int countPartIndex = 0; countPartIndex < countPart; countPartIndex++)
                        {
                            List<int> listAllIdsPart = new List<int>();
                            for (int i = countPartIndex * countForGetNote; i < countPartIndex * countForGetNote + countForGetNote; i++)
                            {
                                if (i >= listAllIds.Count) break;
                                listAllIdsPart.Add(listAllIds[i]);
                            }
                            Loger.WriteLine("SearchFunction Note.GetNotesByIds(GetIdsString(listAllIdsPart) 310");
                            List<Note> listAll = Note.GetNotesByIds(GetIdsString(listAllIdsPart), BigForm.Connection);
                            // countResult is passed by ref, so numbering continues across batches
                            // and the final message gives the total over all batches.
                            SearchInNoteList(listAll, notesIdWithFiles, listResult, searchText, ref countResult,delShowResults,delegateShowProgress);
                        }
                    }
                    else
                    {
                        // Fifty or fewer ids fit in one query, so no split is needed. An empty id
                        // list skips loading and reports 0 results.
                        Loger.WriteLine("SearchFunction Note.GetNotesByIds(GetIdsString(listAllIds) 318");
                        List<Note> listAll = Note.GetNotesByIds(GetIdsString(listAllIds), BigForm.Connection);
                        SearchInNoteList(listAll, notesIdWithFiles, listResult, searchText, ref countResult, delShowResults, delegateShowProgress);
                    }
                }
                // Invoke is synchronous, so the button resets before the final message is shown.
                // Both are skipped if the form is already disposed.
                if (!IsDisposed)
                {
                    Loger.WriteLine("SearchFunction this.Invoke(delSetSearchTitleForSearchButton) 299");
                    Invoke(delSetSearchTitleForSearchButton);
                    Invoke(delegateShowProgress, new object[] { Dictionary.GetPhraseByKey("Search finished") + ". " + countResult + " " + Dictionary.GetPhraseByKey("results found") + "." });
                }
                try
                {
                    Loger.WriteLine("SearchFunction thread abort 1");
                    // The thread ends itself the same way as in the empty-tag case; the
                    // ThreadAbortException passes through both catch blocks without resetting the
                    // button twice.
                    searchThread.Abort();
                }
                catch(Exception exc)
                {
                    Loger.WriteLine("SearchFunction thread abort ex:" + exc.Message);
                }
            }
            catch(Exception exc)
            {
                Loger.WriteLine("SearchFunction point3 ex:" + exc.Message);
                // A search that failed gives the button back, as one that ended does.
                if (!(exc is ThreadAbortException) && !IsDisposed) BeginInvoke(new DelegateSetSearchTitleForSearchButton(SetSearchTitleForSearchButton));
            }
        }
        /// <summary>
        /// search in note list
        /// </summary>
        /// param name="listAll">notes list for search</param>
        /// param name="listResult">search result</param>
        /// param name="searchText">search text</param>
        /// param name="count">count of results</param>
        /// param name="delShowResults">delegate for show results on results panel</param>
        /// param name="delShowProgress">delegate for show progress on label</param>
        private void SearchInNoteList(List<Note> listAll, List<KeyValuePair<int, string>> notesIdWithFiles, List<Note> listResult, string searchText, ref int count, DelegateShowResults delShowResults, DelegateShowProgress delShowProgress)
        {
            // Tests each note in turn and numbers the hits through count. A note is added at most
            // once, on its first match in title, body or a file name.
            try
            {
                // One hidden RichTextBox is reused to turn each note's RTF into plain text, so
                // body matches ignore formatting codes.
                RichTextBox rtb = new RichTextBox();
                foreach (Note note in listAll)
                {
                    // Encrypted notes are given an empty body, so they can match only by title or
                    // file name.
                    if (note.Encrypted)
                    {
                        rtb.Text = string.Empty;
                    }
                    else
                    {
                        rtb.Rtf = note.NoteText;
                    }
                    string text = rtb.Text;
                    //show progress on search
                    if (!IsDisposed)
                    {
                        // Progress shows the title of the note being tested. Invoke blocks until
                        // the UI thread has shown it.
                        Invoke(delShowProgress, new object[] { note.Title });
                    }
                    if (rbSearchInAllText.Checked)
                    {
                        //search in title and note
                        if (note.Title.ToUpper().IndexOf(searchText) != -1 || text.ToUpper().IndexOf(searchText) != -1)
                        {
                            listResult.Add(note);
                            if (!IsDisposed)
                            {
                                // The current count is sent before the increment, so the first hit
                                // gets row 0 and the label "1.".
                                Invoke(delShowResults, new object[] { note, count });
                            }
                            count++;
                        }
                        else
                        {
                            //search in file name
                            if (cbSearchInFilesName.Checked)
                            {
                                // currentFile keeps the last pair whose key equals the note id.
                                // The loop breaks at the first such file name that contains the
                                // text, for example a note whose attachment is named "REPORT.PDF"
                                // when the search text is "PORT". A note whose title or body
                                // already matched never reaches this test, so it is not counted
                                // twice.
                                KeyValuePair<int, string> currentFile = new KeyValuePair<int,string>();
                                for (int i = 0; i < notesIdWithFiles.Count; i++)
                                {
                                    KeyValuePair<int, string> value = notesIdWithFiles[i]; 

                                    if (value.Key == note.Id)
                                    {
                                        currentFile = value;
                                    }
                                    if (!string.IsNullOrEmpty(currentFile.Value))
                                    {
                                        if (currentFile.Value.ToUpper().IndexOf(searchText) != -1)
                                        {
                                            listResult.Add(note);
                                            if (!IsDisposed)
                                            {
                                                Invoke(delShowResults, new object[] { note, count });
                                            }
                                            count++;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Only one of the two mode radios can be checked, so at most one of these
                    // blocks runs for a given note.
                    if (rbSearchInTitle.Checked)
                    {
                        //search in title
                        if (note.Title.ToUpper().IndexOf(searchText.ToUpper()) != -1)
                        {
                            listResult.Add(note);
                            if (!IsDisposed)
                            {
                                Invoke(delShowResults,new object[]{note,count});
                            }
                            count++;
                        }
                        else
                        {
                            //search in file name
                            if (cbSearchInFilesName.Checked)
                            {
                                // Same file-name test as in the title-and-text block.
                                KeyValuePair<int, string> currentFile = new KeyValuePair<int, string>();
                                for (int i = 0; i < notesIdWithFiles.Count; i++)
                                {
                                    KeyValuePair<int, string> value = notesIdWithFiles[i]; 

                                    if (value.Key == note.Id)
                                    {
                                        currentFile = value;
                                    }
                                    if (!string.IsNullOrEmpty(currentFile.Value))
                                    {
                                        if (currentFile.Value.ToUpper().IndexOf(searchText) != -1)
                                        {
                                            listResult.Add(note);
                                            if (!IsDisposed)
                                            {
                                                Invoke(delShowResults, new object[] { note, count });
                                            }
                                            count++;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Any exception in a note ends this batch only. It is logged, and SearchFunction
                // moves on to the next batch.
                rtb.Dispose();
            }
            catch(Exception exc)
            {
                Loger.WriteLine("SearchInNoteList point4 ex:"+exc.Message);
            }
        }
        /// <summary>
        /// when form close
        /// </summary>
        private void SearchForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing stops any search still running, including one closed with Escape, so the
            // worker does not keep invoking on a disposed form.
            try
            {
                if(searchThread!=null)
                {
                    searchThread.Abort();
                }
            }
            catch(Exception exc)
            {
                Loger.WriteLine("SearchFunction thread abort ex:" + exc.Message);
            }
        }
        /// <summary>
        /// show search result
        /// </summary>
        /// param name="note">note for add in ResultPanel</param>
        /// param name="index">index х and у for place panel on ResultPanel</param>
        private void ShowResults(Note note,int index)
        {
            // Adds one result row of 36 pixels: a small row number, the note title as a link, and
            // a grey line listing the note's tags.
            try
            {
                if (note == null) return;
                Panel pn = new Panel();
                pn.Height = 36;
                pn.Width = pnResult.Width;
                pn.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                // DisplayRectangle.Y is negative once the panel is scrolled, so adding it places
                // the row in the panel's scrolled position. For example, index 3 with the panel
                // scrolled down 50 pixels gives 108 − 50 = 58.
                pn.Location = new Point(0, (36 * index) + pnResult.DisplayRectangle.Y);
                // Even rows are white and odd rows are WhiteSmoke, giving alternating stripes.
                if (index % 2 == 0)
                {
                    pn.BackColor = Color.White;
                }
                else
                {
                    pn.BackColor = Color.WhiteSmoke;
                }
                Label lb=new Label();
                lb.Text = (index+1).ToString() + ".";
                lb.Enabled = false;
                lb.AutoSize = true;
                lb.Font = new Font(lb.Font.FontFamily, 7, lb.Font.Style);
                lb.Location = new Point(5,11);
                pn.Controls.Add(lb);
                LinkLabel ll = new LinkLabel();
                ll.AutoSize = true;
                ll.Height = 13;
                int x = 0;
                // From index 99, whose label is "100.", the number has three digits, so the title
                // and tag line shift 9 pixels right to clear it.
                if(index>=99)x=9;
                ll.Location = new Point(24+x,5);
                ll.Text = note.Title;
                // The note id is kept in the link's Tag so the click handler can open the note
                // without a lookup.
                ll.Tag = note.Id;
                ll.Click += new EventHandler(llNoteTitle_Click);
                pn.Controls.Add(ll);
                Label lb1 = new Label();
                lb1.Font = new Font(lb1.Font.FontFamily, 7);
                lb1.AutoSize = true;
                lb1.Location = new Point(29+x,18);
                lb1.Enabled = false;
                lb1.BackColor = pn.BackColor;
                lb1.Text = Dictionary.GetPhraseByKey("Tags")+": ";
                // Each row runs its own tag query. If that query throws, or returns null so the
                // foreach throws, the row is never added, because the panel is attached only at
                // the end.
                List<Tags> listTags = Tags.GetTagsByNoteId(note.Id, BigForm.Connection);
                int countTags=0;
                foreach(Tags tag in listTags)
                {
                    // The tag names are joined with ", " after the translated "Tags: " prefix.
                    if(countTags>0) lb1.Text+=", ";
                    lb1.Text+=tag.Text;
                    countTags++;
                }
                pn.Controls.Add(lb1);
                pnResult.Controls.Add(pn);
            }
            catch(Exception exc)
            {
                Loger.WriteLine("ShowResults point5 ex:" + exc.Message);
            }
        }
        /// <summary>
        /// show note in result
        /// </summary>
        private void llNoteTitle_Click(object sender,EventArgs e)
        {
            // Reads the note id stored in the link's Tag by ShowResults and opens that note in the
            // main window.
            int id=Convert.ToInt32(((LinkLabel)sender).Tag);
            bigForm.NoteEdit(id,null);
            bigForm.Show();
            // The main window is restored from minimized before focus, so the opened note is
            // visible.
            if (bigForm.WindowState == FormWindowState.Minimized) bigForm.WindowState = FormWindowState.Normal;
            bigForm.Focus();
        }
        /// <summary>
        /// get string id for notes list
        /// </summary>
        /// param name="listAllIds">list of notes</param>
        private string GetIdsString(List<int> listAllIds)
        {
            // Joins note ids with commas and no trailing comma, for example [4, 9, 12] gives
            // "4,9,12". An empty list gives "", and any exception, such as a null list, also gives
            // "".
            try
            {
                string ids = "";
                for (int i = 0; i < listAllIds.Count; i++)
                {
                    ids += listAllIds[i];
                    if (i + 1 < listAllIds.Count) ids += ",";
                }
                return ids;
            }
            catch(Exception exc)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// get string id for tags list
        /// </summary>
        /// param name="listTags">list of tags</param>
        private string GetIdsString(List<Tags> listTags)
        {
            // Same joining as the int overload, using each tag's Id; this string selects notes by
            // tag in SearchFunction.
            try
            {
                string ids = "";
                for (int i = 0; i < listTags.Count; i++)
                {
                    ids += listTags[i].Id;
                    if (i + 1 < listTags.Count) ids += ",";
                }
                return ids;
            }
            catch(Exception exc)
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// event for add all tags in selected
        /// </summary>
        private void btInSelectedAll_Click(object sender, EventArgs e)
        {
            // Moves every tag from the front until the list box is empty, so the tags keep their
            // order on the selected side. This relies on listTags and lbAllTags having the same
            // length.
            while(lbAllTags.Items.Count>0)
            {
                listSelectedTags.Add(listTags[0]);
                lbSelectedTags.Items.Add(listTags[0].Text);
                listTags.RemoveAt(0);
                lbAllTags.Items.RemoveAt(0);
            }
        }
        /// <summary>
        /// event for remove all tags from selected
        /// </summary>
        private void btFromSelectedAll_Click(object sender, EventArgs e)
        {
            // Moves every selected tag back from the front, appending each one after the tags
            // already in the all-tags list.
            while(lbSelectedTags.Items.Count>0)
            {
                listTags.Add(listSelectedTags[0]);
                lbAllTags.Items.Add(listSelectedTags[0].Text);
                listSelectedTags.RemoveAt(0);
                lbSelectedTags.Items.RemoveAt(0);
            }
        }
        private void SearchForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form from any control because KeyPreview is on. Closing then runs
            // SearchForm_FormClosed, which stops any running search.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
    }
}
