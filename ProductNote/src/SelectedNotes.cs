/*
 * Shows a tree of tags on the left and a grid of notes on the right, and runs one of four
 * operations on notes: merging notes from another database file into the main one, exporting
 * selected notes to a new database file, exporting them to a text file, or deleting them. Each
 * constructor picks the mode, attaches the matching handler to btExport and one of two Load
 * handlers. ModeState then decides how tree expansion, refreshes and selection clicks behave.
 * Export and merge copy notes, tags, events, birthdays and attached files on a worker thread,
 * which reports percent progress to the UI thread through bigForm.Invoke. The static Connection
 * points at the main database, and currentConnection at whichever database the grid reads: the
 * main one when exporting or deleting, the other file when merging.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using NJFLib.Controls;
using System.Data.SqlServerCe;
using System.Threading;
using System.Runtime.Remoting.Messaging;

namespace ProductNote
{
    /// <summary>
    /// Modal-style dialog whose behaviour is fixed at construction by the chosen constructor. Its
    /// selection, connections and progress window are shared between the UI thread and the export
    /// or merge worker thread.
    /// </summary>
    public class SelectedNotes : Form
    {
        private Panel panelTop;
        private Panel GridPanel;
        private Panel panelCenter;
        private Panel panelTopContainer;
        private Panel panelBottomContainer;
        private CollapsibleSplitter collapsibleSplitter2;
        private Panel panelLeftConteiner;
        private TreeView BigTree;
        private ToolTip ttHint;
        private Button btClose;
        private Button btExport;
        private IContainer components = null;
        /// <summary>
        /// Ids of the chosen notes. Export and delete modes start it with the ids passed in, and
        /// deselecting shrinks the view. Merge load replaces it with an empty list that the user
        /// fills by clicking.
        /// </summary>
        private List<int> selectedNotes = new List<int>();
        /// <summary>
        /// timer_Tick loads the visible part of the grid only when this is neither Small nor Grid.
        /// </summary>
        public GridBlogNew.ShowMode CurrentGridShowMode = GridBlogNew.ShowMode.Medium;
        /// <summary>
        /// Path of the other database file. Only the merge constructor sets it; MergeData and the
        /// merge Load handler read it.
        /// </summary>
        private string filePath;
        private BigForm bigForm;
        private SelectedNotes.Mode ModeState;
        private SaveFileDialog saveFileDialog1;
        private CheckBox cbUsePassword;
        /// <summary>
        /// Starts as the default password. The merge Load handler may replace it through the ref
        /// argument of TestStateDatabase, and the export handler replaces it with the password the
        /// user enters.
        /// </summary>
        private string userPassword = DataBaseService.DefaultPassword;
        private Note.Sort sortGridBlog = Note.Sort.DESC;
        private Note.SortName sortNameGridBlog = Note.SortName.CreateDate;
        private CheckBox cbUseMergeTag;
        /// <summary>
        /// Not started or handled in this class; the worker threads are plain Thread objects.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        private ProgressBar progressBar1;
        private Label lbPercent;
        /// <summary>
        /// Run on the UI thread through bigForm.Invoke; the argument is a boxed int percent from 0
        /// to 100.
        /// </summary>
        private delegate void DelegateIncrementProgressBar(object incrementObj);
        /// <summary>
        /// Static, so every instance of this form shares it and each constructor overwrites it with
        /// a new connection built from the main form's connection string.
        /// </summary>
        public static SqlCeConnection Connection;
        /// <summary>
        /// Connection to the other file in merge mode, rebuilt once the password has been checked.
        /// </summary>
        private static SqlCeConnection connectionForNewDB;
        /// <summary>
        /// Database the tree, grid, event lookups and deletes read from in the current mode.
        /// </summary>
        private static SqlCeConnection currentConnection;
        private ContextMenuStrip cmContextGrid;
        private ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// Progress window of the running export or merge. It is static, so it outlives the form;
        /// closing this form shows it again if it still exists.
        /// </summary>
        private static LengthyOperationInformForm infForm;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem deselectAllToolStripMenuItem;
        public GridBlogNew gridBlogNew;
        public ToolTip ttMainToolTip;
        /// <summary>
        /// Answer to the "export or merge attached files?" question. It is null until the first
        /// note with files is met, and the answer then applies to every later note. Nothing in this
        /// class sets it back to null.
        /// </summary>
        private bool? mergeFile = null;
        /// <summary>
        /// Single-shot delay timer used by ShowActiveGBIN; replaced on every call.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// Operation the dialog performs. The numeric values are not read anywhere in this class;
        /// only comparisons with the names are used.
        /// </summary>
        public enum Mode
        {
            ExportToDB = 1,
            Merge = 2,
            Delete = 3,
            ExportToTxt = 4
        }

        public IContainer Components
        {
            get { return this.components; }
        }

        /// <summary>
        /// Disposes the component container, which owns the context menu and tooltip, before the
        /// base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. btExport gets no Click handler here, because each
        /// constructor attaches its own. Select All and Deselect All start disabled, and only the
        /// merge constructor enables them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectedNotes));
            this.panelTop = new System.Windows.Forms.Panel();
            this.GridPanel = new System.Windows.Forms.Panel();
            this.cmContextGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.panelTopContainer = new System.Windows.Forms.Panel();
            this.panelBottomContainer = new System.Windows.Forms.Panel();
            this.lbPercent = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.cbUseMergeTag = new System.Windows.Forms.CheckBox();
            this.cbUsePassword = new System.Windows.Forms.CheckBox();
            this.btExport = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.collapsibleSplitter2 = new NJFLib.Controls.CollapsibleSplitter();
            this.panelLeftConteiner = new System.Windows.Forms.Panel();
            this.BigTree = new System.Windows.Forms.TreeView();
            this.ttHint = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panelTop.SuspendLayout();
            this.cmContextGrid.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.panelTopContainer.SuspendLayout();
            this.panelBottomContainer.SuspendLayout();
            this.panelLeftConteiner.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTop.Controls.Add(this.GridPanel);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.MinimumSize = new System.Drawing.Size(2, 2);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(589, 349);
            this.panelTop.TabIndex = 9;
            // 
            // GridPanel
            // 
            this.GridPanel.AutoScroll = true;
            this.GridPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.GridPanel.ContextMenuStrip = this.cmContextGrid;
            this.GridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPanel.Location = new System.Drawing.Point(0, 0);
            this.GridPanel.Name = "GridPanel";
            this.GridPanel.Size = new System.Drawing.Size(587, 347);
            this.GridPanel.TabIndex = 0;
            this.GridPanel.DoubleClick += new System.EventHandler(this.GridPanel_DoubleClick);
            this.GridPanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.GridPanel_Scroll);
            this.GridPanel.SizeChanged += new System.EventHandler(this.GridPanel_SizeChanged);
            // 
            // cmContextGrid
            // 
            this.cmContextGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripSeparator1,
            this.selectAllToolStripMenuItem,
            this.deselectAllToolStripMenuItem});
            this.cmContextGrid.Name = "cmContextGrid";
            this.cmContextGrid.Size = new System.Drawing.Size(141, 76);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuItem2.Text = "Show All";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(137, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Enabled = false;
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem1_Click);
            // 
            // deselectAllToolStripMenuItem
            // 
            this.deselectAllToolStripMenuItem.Enabled = false;
            this.deselectAllToolStripMenuItem.Name = "deselectAllToolStripMenuItem";
            this.deselectAllToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.deselectAllToolStripMenuItem.Text = "Deselect All";
            this.deselectAllToolStripMenuItem.Click += new System.EventHandler(this.deselectAllToolStripMenuItem1_Click);
            // 
            // panelCenter
            // 
            this.panelCenter.AutoSize = true;
            this.panelCenter.Controls.Add(this.panelTopContainer);
            this.panelCenter.Controls.Add(this.panelBottomContainer);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(231, 0);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(589, 388);
            this.panelCenter.TabIndex = 14;
            // 
            // panelTopContainer
            // 
            this.panelTopContainer.Controls.Add(this.panelTop);
            this.panelTopContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTopContainer.Location = new System.Drawing.Point(0, 0);
            this.panelTopContainer.Name = "panelTopContainer";
            this.panelTopContainer.Size = new System.Drawing.Size(589, 349);
            this.panelTopContainer.TabIndex = 12;
            // 
            // panelBottomContainer
            // 
            this.panelBottomContainer.Controls.Add(this.lbPercent);
            this.panelBottomContainer.Controls.Add(this.progressBar1);
            this.panelBottomContainer.Controls.Add(this.cbUseMergeTag);
            this.panelBottomContainer.Controls.Add(this.cbUsePassword);
            this.panelBottomContainer.Controls.Add(this.btExport);
            this.panelBottomContainer.Controls.Add(this.btClose);
            this.panelBottomContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottomContainer.Location = new System.Drawing.Point(0, 349);
            this.panelBottomContainer.Name = "panelBottomContainer";
            this.panelBottomContainer.Size = new System.Drawing.Size(589, 39);
            this.panelBottomContainer.TabIndex = 10;
            // 
            // lbPercent
            // 
            this.lbPercent.AutoSize = true;
            this.lbPercent.Location = new System.Drawing.Point(375, 14);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new System.Drawing.Size(0, 13);
            this.lbPercent.TabIndex = 5;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(158, 11);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(211, 18);
            this.progressBar1.TabIndex = 4;
            this.progressBar1.Visible = false;
            // 
            // cbUseMergeTag
            // 
            this.cbUseMergeTag.AutoSize = true;
            this.cbUseMergeTag.Location = new System.Drawing.Point(6, 12);
            this.cbUseMergeTag.Name = "cbUseMergeTag";
            this.cbUseMergeTag.Size = new System.Drawing.Size(100, 17);
            this.cbUseMergeTag.TabIndex = 3;
            this.cbUseMergeTag.Text = "Use Merge-Tag";
            this.cbUseMergeTag.UseVisualStyleBackColor = true;
            this.cbUseMergeTag.Visible = false;
            // 
            // cbUsePassword
            // 
            this.cbUsePassword.AutoSize = true;
            this.cbUsePassword.Location = new System.Drawing.Point(6, 12);
            this.cbUsePassword.Name = "cbUsePassword";
            this.cbUsePassword.Size = new System.Drawing.Size(93, 17);
            this.cbUsePassword.TabIndex = 2;
            this.cbUsePassword.Text = "Use password";
            this.cbUsePassword.UseVisualStyleBackColor = true;
            this.cbUsePassword.Visible = false;
            // 
            // btExport
            // 
            this.btExport.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btExport.Location = new System.Drawing.Point(411, 8);
            this.btExport.Name = "btExport";
            this.btExport.Size = new System.Drawing.Size(91, 23);
            this.btExport.TabIndex = 1;
            this.btExport.Text = "Export";
            this.btExport.UseVisualStyleBackColor = true;
            // 
            // btClose
            // 
            this.btClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Location = new System.Drawing.Point(508, 8);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(69, 23);
            this.btClose.TabIndex = 0;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // collapsibleSplitter2
            // 
            this.collapsibleSplitter2.AnimationDelay = 20;
            this.collapsibleSplitter2.AnimationStep = 20;
            this.collapsibleSplitter2.BackColor = System.Drawing.SystemColors.Control;
            this.collapsibleSplitter2.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter2.ControlToHide = this.panelLeftConteiner;
            this.collapsibleSplitter2.ExpandParentForm = false;
            this.collapsibleSplitter2.Location = new System.Drawing.Point(223, 0);
            this.collapsibleSplitter2.Name = "collapsibleSplitter2";
            this.collapsibleSplitter2.TabIndex = 13;
            this.collapsibleSplitter2.TabStop = false;
            this.collapsibleSplitter2.UseAnimations = false;
            this.collapsibleSplitter2.VisualStyle = NJFLib.Controls.VisualStyles.Mozilla;
            // 
            // panelLeftConteiner
            // 
            this.panelLeftConteiner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeftConteiner.Controls.Add(this.BigTree);
            this.panelLeftConteiner.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftConteiner.Location = new System.Drawing.Point(0, 0);
            this.panelLeftConteiner.MinimumSize = new System.Drawing.Size(195, 2);
            this.panelLeftConteiner.Name = "panelLeftConteiner";
            this.panelLeftConteiner.Size = new System.Drawing.Size(223, 388);
            this.panelLeftConteiner.TabIndex = 12;
            this.panelLeftConteiner.Resize += new System.EventHandler(this.panelLeftConteiner_Resize);
            // 
            // BigTree
            // 
            this.BigTree.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | (AnchorStyles.Left | AnchorStyles.Right))));
            this.BigTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.BigTree.Location = new System.Drawing.Point(1, -1);
            this.BigTree.Name = "BigTree";
            this.BigTree.Size = new System.Drawing.Size(220, 390);
            this.BigTree.TabIndex = 1;
            this.BigTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.BigTree_BeforeExpand);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "*.ptn|*.PTN";
            // 
            // SelectedNotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 388);
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.collapsibleSplitter2);
            this.Controls.Add(this.panelLeftConteiner);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(820, 200);
            this.Name = "SelectedNotes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Selected Notes";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SelectedNotes_FormClosed);
            this.Resize += new System.EventHandler(this.SelectedNotes_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectedNotes_KeyDown);
            this.panelTop.ResumeLayout(false);
            this.cmContextGrid.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.panelTopContainer.ResumeLayout(false);
            this.panelBottomContainer.ResumeLayout(false);
            this.panelBottomContainer.PerformLayout();
            this.panelLeftConteiner.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        /// <summary>
        /// Sets up merge mode for the database file at filePath. The file is not opened here: the
        /// Load handler checks it, asks for its password and fills the tree and grid. Enum.Parse
        /// ignores case but throws if the saved sort setting is not a Note.Sort name.
        /// </summary>
        public SelectedNotes(string filePath, BigForm bigForm)
        {
            this.InitializeComponent();

            this.Icon = ProductNote.Properties.Resources.icon;                         

            this.collapsibleSplitter2.BackColor = Settings.ColorFonSplitter;
            this.filePath = filePath;
            this.ttMainToolTip = this.ttHint;
            // Own connection to the main database, so the worker thread does not share the main
            // form's connection object.
            Connection = new SqlCeConnection(BigForm.Connection.ConnectionString);
            currentConnection = Connection;
            this.bigForm = bigForm;
            if (!string.IsNullOrEmpty(ProductNote.Settings.GridBlogSortingAscDesc))
                this.sortGridBlog = (Note.Sort)Enum.Parse(typeof(Note.Sort), ProductNote.Settings.GridBlogSortingAscDesc, true);
            this.Load += new EventHandler(SelectedNotes_Load_If_Merge);
            this.ModeState = SelectedNotes.Mode.Merge;
            this.btExport.Click += new EventHandler(btMerge_Click);
            this.btExport.Text = Dictionary.GetPhraseByKey("Merge");
            this.cbUseMergeTag.Visible = true;
            // Items.Find searches nested items by Name and returns an array; the first match is
            // the menu item to enable.
            this.cmContextGrid.Items.Find("selectAllToolStripMenuItem", true)[0].Enabled = true;
            this.cmContextGrid.Items.Find("deselectAllToolStripMenuItem", true)[0].Enabled = true;
            this.Text = Dictionary.GetPhraseByKey("Merge");                        
            // Mouse-wheel scrolling does not raise Scroll, so it is hooked separately to trigger
            // loading of the visible notes.
            GridPanel.MouseWheel += new MouseEventHandler(this.GridPanel_MouseWheel);   
        }

        /// <summary>
        /// Sets up export of the given note ids from the main database. Only ExportToDB and
        /// ExportToTxt configure ModeState, the title and the button handler here; the Load handler
        /// shows only the passed notes.
        /// </summary>
        public SelectedNotes(List<int> selectedNotes, SelectedNotes.Mode mode, BigForm bigForm)
        {
            this.InitializeComponent();

            this.Icon = ProductNote.Properties.Resources.icon;
            GridPanel.MouseWheel += new MouseEventHandler(this.GridPanel_MouseWheel);                         

            this.collapsibleSplitter2.BackColor = Settings.ColorFonSplitter;
            this.selectedNotes.AddRange(selectedNotes);
            this.ttMainToolTip = this.ttHint;
            Connection = new SqlCeConnection(BigForm.Connection.ConnectionString);
            currentConnection = Connection;
            this.bigForm = bigForm;
            this.Load += new EventHandler(SelectedNotes_Load_If_Selected);
            if (!string.IsNullOrEmpty(ProductNote.Settings.GridBlogSortingAscDesc))
                this.sortGridBlog = (Note.Sort)Enum.Parse(typeof(Note.Sort), ProductNote.Settings.GridBlogSortingAscDesc, true);

            if (mode == SelectedNotes.Mode.ExportToDB)
            {
                this.ModeState = SelectedNotes.Mode.ExportToDB;
                // Only the database export offers a password for the new file.
                this.cbUsePassword.Visible = true;
                this.btExport.Click += new EventHandler(btExport_Click);
                this.Text = Dictionary.GetPhraseByKey("Expotr to new data file");
            }
            if (mode == SelectedNotes.Mode.ExportToTxt)
            {
                // The same save dialog is reused for text, so its filter switches from *.ptn to
                // *.txt.
                this.saveFileDialog1.Filter = "*.txt|*.txt";
                this.ModeState = SelectedNotes.Mode.ExportToTxt;
                this.cbUsePassword.Visible = false;
                this.btExport.Click += new EventHandler(btExportToTxt_Click);
                this.Text = Dictionary.GetPhraseByKey("Expotr to txt file");
                this.btExport.Text = Dictionary.GetPhraseByKey("Expotr to txt");
            }
        }

        /// <summary>
        /// Sets up delete mode. No BigForm reference is kept, so bigForm stays null here and
        /// ShowFileInfo passes null on to FileInfoForm.
        /// </summary>
        public SelectedNotes(List<int> selectedNotes, SelectedNotes.Mode mode)
        {
            if (mode == SelectedNotes.Mode.Delete)
            {                
                this.InitializeComponent();

                this.Icon = ProductNote.Properties.Resources.icon;
                GridPanel.MouseWheel += new MouseEventHandler(this.GridPanel_MouseWheel);    

                this.collapsibleSplitter2.BackColor = Settings.ColorFonSplitter;
                this.selectedNotes.AddRange(selectedNotes);
                this.ttMainToolTip = this.ttHint;
                Connection = new SqlCeConnection(BigForm.Connection.ConnectionString);
                currentConnection = Connection;
                this.Load += new EventHandler(SelectedNotes_Load_If_Selected);
                this.ModeState = SelectedNotes.Mode.Delete;
                this.cbUsePassword.Visible = false;
                this.cbUseMergeTag.Visible = false;
                this.btExport.Text = Dictionary.GetPhraseByKey("Delete");
                this.btExport.Click += new EventHandler(btDelete_Click);
                this.Text = Dictionary.GetPhraseByKey("Delete selected note");
                if (!string.IsNullOrEmpty(ProductNote.Settings.GridBlogSortingAscDesc))
                    this.sortGridBlog = (Note.Sort)Enum.Parse(typeof(Note.Sort), ProductNote.Settings.GridBlogSortingAscDesc, true);
            }
        }

        /// <summary>
        /// Runs when an export or delete dialog first shows. It translates the texts, builds the
        /// tag tree limited to the selected notes, creates the grid with this form's callbacks and
        /// fills it with the selected notes only. The last call schedules loading of the visible
        /// items.
        /// </summary>
        private void SelectedNotes_Load_If_Selected(object sender, EventArgs e)
        {
            Dictionary.SetAllTextsOnFormFromCurrentDictionary(Dictionary.CurrentDictionary, this);
            ttMainToolTip = this.ttHint;                        

            NoteFunctions.CreateTreeForSelectNotes("", selectedNotes, this.BigTree, currentConnection);
            
            // Callbacks are positional. Two slots are null, and the delete, encrypt and note slots
            // point at empty handlers, so those grid actions do nothing in this dialog.
            gridBlogNew = new GridBlogNew(GridPanel, ttMainToolTip,
                new EventHandler<EventArgs>(ShowFileInfo), null, new EventHandler<EventArgs>(DeleteClick),
                new EventHandler<EventArgs>(EncryptClick), new EventHandler<EventArgs>(NoteClick), new EventHandler<EventArgs>(OpenInGridBlog), new EventHandler<EventArgs>(SelectClick),
                new EventHandler<EventArgs>(ShowEventClick), null);

            gridBlogNew.FillGridSelectedNotesAll(sortGridBlog, sortNameGridBlog, CurrentGridShowMode, selectedNotes, true, currentConnection);

            ShowActiveGBIN();            
        }


        public void ShowFileInfo(object sender, EventArgs e)
        {
            // The grid passes the note id as the sender object rather than a control.
            int noteId = Convert.ToInt32(sender);  
            FileInfoForm fiForm = new FileInfoForm(noteId, this.bigForm);
            fiForm.ShowDialog();
        }

        /// <summary>
        /// используется при объединении хранилищ
        /// </summary>
        private void SelectedNotes_Load_If_Merge(object sender, EventArgs e)
        {
            // Opens the other database for merging. It checks the file, possibly asking for its
            // password, and closes the dialog if the user cancels. Otherwise it takes an extra
            // lock on the file, rebuilds the connection with the final password, and shows all of
            // the file's tags and notes with nothing selected.
            Dictionary.SetAllTextsOnFormFromCurrentDictionary(Dictionary.CurrentDictionary, this);
            // Only DataSource of this first connection is used, as the file path for the check
            // that follows.
            connectionForNewDB = new SqlCeConnection(string.Format(BigForm.connStrDefault, filePath, this.userPassword));
            bool isCanceled = false;
            
            // The loop body is empty because the call does all the work. It repeats until the call
            // returns true, and through its ref arguments it can set isCanceled and replace
            // userPassword.
            while (!DataBaseService.TestStateDatabase(ref isCanceled, connectionForNewDB.DataSource, ref this.userPassword, true, false))
            {
            }

            if (isCanceled)
            {
                // Closing here raises FormClosed, which in merge mode calls AdditionalUnLock even
                // though no lock was taken yet.
                this.Close();
                return;
            }
            
            // The lock is released at the end of MergeData or, if no merge runs, when the form
            // closes.
            Business_Logic.LockDBFile.AdditionalLock(filePath, userPassword);

            this.ttMainToolTip = this.ttHint;

            // Rebuilt because userPassword may have changed during the check above.
            connectionForNewDB = new SqlCeConnection(string.Format(BigForm.connStrDefault, filePath, userPassword));
            currentConnection = connectionForNewDB;
                        
            NoteFunctions.CreateTree("", null, Tags.Sort.ASC, Tags.SortName.Tag, this.BigTree, null, connectionForNewDB);

            this.gridBlogNew = new GridBlogNew(GridPanel,
                      ttMainToolTip, new EventHandler<EventArgs>(ShowFileInfo), null, new EventHandler<EventArgs>(DeleteClick),
                      new EventHandler<EventArgs>(EncryptClick), new EventHandler<EventArgs>(NoteClick), new EventHandler<EventArgs>(OpenInGridBlog), new EventHandler<EventArgs>(SelectClick),
                      new EventHandler<EventArgs>(ShowEventClick), null);

            this.selectedNotes = new List<int>();
            // Shows every note of the other file; selectedNotes is empty, so none appear selected.
            this.gridBlogNew.FillGridAll(this.sortGridBlog, this.sortNameGridBlog, this.CurrentGridShowMode, selectedNotes, true, true, false, connectionForNewDB);

            ShowActiveGBIN();
        }
        
        public void DeleteClick(object sender, EventArgs e)
        { }

        public void EncryptClick(object sender, EventArgs e)
        { }

        public void NoteClick(object sender, EventArgs e)
        { }

        /// <summary>
        /// Opens the event or birthday editor for a note. The note id comes from sender; if the
        /// conversion fails the id stays -1, and the lookup simply finds nothing to show.
        /// </summary>
        public void ShowEventClick(object sender, EventArgs e)
        {
            int noteId = -1;
            try
            {
                noteId = Convert.ToInt32(sender);
            }
            catch
            { }

            Event evnt = Event.GetByIdNote(noteId, currentConnection);
            if (evnt == null) return;
            // 'e' marks a plain event and 'b' a birthday. Any other type opens nothing.
            if (evnt.EventType == 'e')
            {
                EventCreateForm eCreateForm = new EventCreateForm(noteId, evnt, true, null);
                eCreateForm.ShowDialog();
            }
            if (evnt.EventType == 'b')
            {
                // Birthdays are looked up by the note id, the same key the event uses.
                Birthday birthday = Birthday.GetById(noteId, currentConnection);
                BirthdayCreateForm bCreateForm = new BirthdayCreateForm(noteId, evnt, birthday, true, null);
                bCreateForm.ShowDialog();
            }
        }

        public void OpenInGridBlog(object sender, EventArgs e)
        {
            // The note id is the text after the first underscore of the button's Name; for
            // example, a button named "prefix_42" gives 42.
            int noteId = Int32.Parse(((Button)sender).Name.Substring(((Button)sender).Name.IndexOf("_") + 1));
            gridBlogNew.OpenFulNoteInGridBlog(noteId, this.CurrentGridShowMode, this, false, currentConnection);
        }

        /// <summary>
        /// Toggles selection of one note. Clicks can come from a title link, its panel or the
        /// select button, so sender is first normalised to the button. For example, panel
        /// "pNo_Title_42" leads to button "lSelect_42". If no such button is found, the exception
        /// is swallowed and sender stays a Panel, so nothing changes.
        /// </summary>
        public void SelectClick(object sender, EventArgs e)
        {
            if (sender is LinkLabel)
            {
                sender = (Panel)((LinkLabel)sender).Parent;
            }
            if (sender is Panel)
            {
                try { sender = (Button)((Panel)sender).Controls.Find("lSelect_" + ((Panel)sender).Name.Replace("pNo_Title_", ""), false)[0]; }
                catch { }
            }
            if (sender is Button)
            {
                int noteId = Int32.Parse(((Button)sender).Name.Substring(((Button)sender).Name.IndexOf("_") + 1));
                // A second click on a selected note removes it, swapping the button image and
                // title colour back.
                if (!selectedNotes.Contains(noteId))
                {
                    selectedNotes.Add(noteId);
                    ((Button)sender).BackgroundImage = ProductNote.Properties.Resources.select_true;
                    ((Panel)((Button)sender).Parent).BackColor = Settings.ColorSelectedTitleGridBlogItem;
                }
                else
                {
                    selectedNotes.Remove(noteId);
                    ((Button)sender).BackgroundImage = ProductNote.Properties.Resources.select;
                    ((Panel)((Button)sender).Parent).BackColor = Settings.ColorPanelTitleGridBlogItem;
                }

                // In these modes the view shows only selected notes, so deselecting one rebuilds
                // the tree and grid without it. Merge keeps the full list visible.
                if (this.ModeState == Mode.ExportToDB ||
                    this.ModeState == Mode.ExportToTxt ||
                    this.ModeState == Mode.Delete)
                {
                    if (selectedNotes == null || selectedNotes.Count == 0)
                    {
                        // Deselecting the last note ends the dialog: setting DialogResult closes a
                        // form shown with ShowDialog.
                        DialogResult = DialogResult.OK;
                    }
                    
                    NoteFunctions.CreateTreeForSelectNotes("", selectedNotes, this.BigTree, currentConnection);
                    gridBlogNew.FillGridSelectedNotesAll(sortGridBlog, sortNameGridBlog, CurrentGridShowMode, selectedNotes, true, currentConnection);
                }
                ShowActiveGBIN();        
            }
        }

        public void RichTextBox_GridNotes_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            
        }

        /// <summary>
        /// Brings the progress window of a running operation back into view before this form
        /// closes.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            if (infForm != null && !infForm.IsDisposed)
                infForm.Show();

            Close();
        }

        /// <summary>
        /// удалить заметки, выбранные пользователем подтвердив это
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            // Deletes every selected note from the main database after the user confirms. A "No"
            // answer leaves everything unchanged.
            if (selectedNotes.Count == 0)
            {
                MessageBox.Show(Dictionary.GetPhraseByKey("No selected notes!"), Dictionary.GetPhraseByKey("Information"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (MessageBox.Show(Dictionary.GetPhraseByKey("Are you sure you want to delete the selected notes?"), Dictionary.GetPhraseByKey("Question"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            foreach (int noteId in selectedNotes)
            {
                // currentConnection is the main database in delete mode.
                Note.Delete(noteId, currentConnection);
            }
            MessageBox.Show(Dictionary.GetPhraseByKey("Removal completed successfully!"), Dictionary.GetPhraseByKey("Information"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Closes the dialog with OK once all deletes have run.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// экспортировать заметки, выбранные пользователем в другое хранилище
        /// </summary>
        private void btExport_Click(object sender, EventArgs e)
        {
            // Starts the export to a new database file. It requires a selection and a file name
            // that does not exist yet, and it optionally asks for a password. It then creates and
            // clears the file, sets its password, locks it and hands the copying to a worker
            // thread. The handler returns as soon as the thread starts.
            if (selectedNotes.Count == 0)
            {
                MessageBox.Show(Dictionary.GetPhraseByKey("No selected notes!"), Dictionary.GetPhraseByKey("Information"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Existing files are refused, not overwritten.
                if (File.Exists(saveFileDialog1.FileName))
                {
                    MessageBox.Show(Dictionary.GetPhraseByKey("File with this name already exists!"), Dictionary.GetPhraseByKey("Error"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (cbUsePassword.Checked)
                {
                    UsePasswordForm passForm = new UsePasswordForm();
                    if (passForm.ShowDialog() == DialogResult.Cancel)
                        return;
                    // The password is read from the dialog's text box named "tbPass" and trimmed;
                    // a blank entry falls back to the default password.
                    userPassword = ((TextBox)passForm.Controls.Find("tbPass", true)[0]).Text.Trim();
                    if (string.IsNullOrEmpty(userPassword))
                        userPassword = DataBaseService.DefaultPassword;
                }
                
                DataBaseService.CreateSDFfile(saveFileDialog1.FileName);
                // The new file is created and cleared under the default password; the user's
                // password is applied only afterwards.
                DataBaseService.ClearDatabase(new SqlCeConnection(string.Format(BigForm.connStrDefault, saveFileDialog1.FileName, DataBaseService.DefaultPassword)));
                 
                if(cbUsePassword.Checked)
                {
                    DataBaseService.ChangePasswordForDataBase(string.Format(BigForm.connStrDefault, saveFileDialog1.FileName, DataBaseService.DefaultPassword),
                        string.Format(BigForm.connStrDefault, saveFileDialog1.FileName, userPassword));
                }
                // Released by AdditionalUnLock at the end of WriteDataInNewDB_Export.
                Business_Logic.LockDBFile.AdditionalLock(saveFileDialog1.FileName, userPassword);
                SqlCeConnection connForNewDB = new SqlCeConnection(string.Format(BigForm.connStrDefault, saveFileDialog1.FileName, userPassword));
                
                // Closed by IncrementProgressBar when progress reaches 100.
                infForm = new LengthyOperationInformForm();

                Thread threadWriteDataInNewDB = new Thread(WriteDataInNewDB_Export);
                // The connection to the new file is the thread's only argument; the notes come
                // from the shared selectedNotes list.
                threadWriteDataInNewDB.Start(connForNewDB);
            }
        }

        /// <summary>
        /// экспортировать заметки, выбранные пользователем в текст
        /// </summary>
        private void btExportToTxt_Click(object sender, EventArgs e)
        {
            // Writes the selected notes as plain text to a new file, in the order they appear in
            // selectedNotes. A cancelled save dialog or an existing file stops before anything is
            // written.
            if (selectedNotes.Count == 0)
            {
                MessageBox.Show(Dictionary.GetPhraseByKey("No selected notes!"), Dictionary.GetPhraseByKey("Information"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(saveFileDialog1.FileName))
                {
                    MessageBox.Show(Dictionary.GetPhraseByKey("File with this name already exists!"), Dictionary.GetPhraseByKey("Error"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
                return;

            StreamWriter streamWriter = new StreamWriter(saveFileDialog1.FileName, false);
            // The hidden RichTextBox converts each note's RTF into plain text.
            RichTextBox rtbRtfToText = new RichTextBox();        
            
            try
            {
                // Each record holds a number counted from 1, the title, the tags joined by commas,
                // the text, the creation date and a dashed separator line.
                for (int i = 0; i < selectedNotes.Count; i++)
                {
                    List<Tags> noteTags = Tags.GetTagsByNoteId(selectedNotes[i], currentConnection);
                    Note note = Note.GetNote(selectedNotes[i], currentConnection);

                    streamWriter.WriteLine(Dictionary.GetPhraseByKey("number") + ": " + (i + 1).ToString());
                    streamWriter.WriteLine();

                    streamWriter.Write(Dictionary.GetPhraseByKey("Title") + ": ");
                    streamWriter.WriteLine(note.Title);
                    streamWriter.WriteLine();

                    streamWriter.Write(Dictionary.GetPhraseByKey("Tags") + ": ");

                    string tags = "";

                    for (int j = 0; j < noteTags.Count; j++)
                    {
                        tags += noteTags[j].Text + ",";
                    }

                    // Drops the trailing comma, e.g. "work,home," becomes "work,home"; a note
                    // without tags gives an empty line.
                    streamWriter.WriteLine(tags.Length > 0 ? tags.Substring(0, tags.Length - 1) : tags); 
                    streamWriter.WriteLine();
                    streamWriter.WriteLine(Dictionary.GetPhraseByKey("Note:"));

                    if (note.Encrypted)
                    {
                        // Encrypted notes are not converted; the translated word "Encrypted" is
                        // written in place of their text.
                        rtbRtfToText.Text = Dictionary.GetPhraseByKey("Encrypted");
                    }
                    else
                    {
                        rtbRtfToText.Rtf = note.NoteText;
                    }

                    // RichTextBox.Text separates lines with "\n" alone, so each one is widened to
                    // "\r\n" for the text file.
                    streamWriter.WriteLine(rtbRtfToText.Text.Replace("\n", "\r\n"));
                    streamWriter.WriteLine();

                    streamWriter.Write(Dictionary.GetPhraseByKey("Date create") + ": ");
                    // ToShortDateString uses the current culture's short date pattern.
                    streamWriter.WriteLine(note.CreateDate.ToShortDateString());
                    streamWriter.WriteLine();
                    streamWriter.WriteLine("--------------------------------------");
                    streamWriter.WriteLine();
                    streamWriter.WriteLine();
                }
            }
            finally
            {
                // The writer and the text box are closed even when a note fails partway, so their
                // handles are released.
                streamWriter.Close();
                rtbRtfToText.Dispose();
            }

            MessageBox.Show(Dictionary.GetPhraseByKey("Export completed!"), Dictionary.GetPhraseByKey("Information"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Closes the dialog with OK after the file has been written.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Worker thread for the database export. For each selected note it reads the note, tags,
        /// event, birthday and attached files from the main database through Connection, and
        /// inserts them under a new note id in the new file. Progress goes to the UI thread only
        /// while bigForm exists. At the end it reports completion, closes the dialog with OK and
        /// releases the lock on the new file.
        /// </summary>
        private void WriteDataInNewDB_Export(object connectionForNewDBObj)
        {
            DelegateIncrementProgressBar delegateIncrementProgressBar = IncrementProgressBar;
            SqlCeConnection connForNewDB = (SqlCeConnection)connectionForNewDBObj;

            for (int i = 0; i < selectedNotes.Count; i++)
            {
                if (bigForm != null && !bigForm.IsDisposed)
                    bigForm.Invoke(delegateIncrementProgressBar, 100 * (i + 1) / selectedNotes.Count);

                List<Tags> tags = Tags.GetTagsByNoteId(selectedNotes[i], Connection);
                Note note = Note.GetNote(selectedNotes[i], Connection);
                        
                // Insert returns the new note's id, which every copied tag, event, birthday and
                // file below is attached to.
                int noteId = Note.Insert(note.Title, note.NoteText, note.CreateDate, note.UpdateDate, null, note.Encrypted, connForNewDB);

                for (int j = 0; j < tags.Count; j++)
                {
                    // Tag positions are renumbered from 1 in the order returned for the source
                    // note.
                    Tags.Insert(tags[j].Text, noteId, j + 1, tags[j].MarkColor, connForNewDB);
                }

                Event evnt = Event.GetByIdNote(note.Id, Connection);
                if (evnt != null)
                {
                    // The event is copied with its note id switched to the new note, and a
                    // scheduler entry is made from it in the new file.
                    evnt.IdNote = noteId;
                    Event.Insert(evnt, false, connForNewDB);
                    ShedulerTable.InsertDataFromEvent(evnt, null, connForNewDB);
                    if (evnt.EventType == 'b')
                    {
                        // The birthday is looked up by the source note id and, like the event,
                        // re-pointed at the new note.
                        Birthday birthday = Birthday.GetById(note.Id, Connection);
                        if (birthday != null)
                        {
                            birthday.IdEvent = noteId;
                            Birthday.Insert(birthday, connForNewDB);
                        }
                    }
                }

                // The question is asked at the first note that has files; later notes reuse the
                // answer.
                if (note.Files.Count > 0 && mergeFile == null)
                {
                    if (MessageBox.Show(Dictionary.GetPhraseByKey("Some notes has attached files.") + "\n" +
                            Dictionary.GetPhraseByKey("You want to export these files?"), Dictionary.GetPhraseByKey("Question"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        mergeFile = false;
                    }
                    else
                    {
                        mergeFile = true;
                    }
                }

                if (note.Files.Count > 0 && mergeFile == true)
                {
                    for (int k = 0; k < note.Files.Count; k++)
                    {                        
                        byte[] binaryFile;
                        NoteFile nf = Note.GetFile(((NoteFile)note.Files[k]).FileId, out binaryFile, Connection);
                        // The file's bytes are copied first; the returned id links the new file
                        // record to them.
                        int fileid = Note.CopyBinaryFileForExport(binaryFile, connForNewDB);                                                                        
                            // The new record takes -1 as its own id and points at the new binary
                            // id and the new note id, keeping the name, extension, size and inner
                            // flag.
                            NoteFile newFile = new NoteFile(-1, ((NoteFile)note.Files[k]).FileName, ((NoteFile)note.Files[k]).FileExt, fileid,
                                ((NoteFile)note.Files[k]).Size, ((NoteFile)note.Files[k]).isInnerFile, noteId);
                            Note.CopyFileForExport(newFile, connForNewDB);
                    }
                }
            }
            if (bigForm != null && !bigForm.IsDisposed)
                bigForm.Invoke(delegateIncrementProgressBar, 100);

            MessageBox.Show(Dictionary.GetPhraseByKey("Export completed!"), Dictionary.GetPhraseByKey("Information"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

            this.DialogResult = DialogResult.OK;

            Business_Logic.LockDBFile.AdditionalUnLock();
        }

        /// <summary>
        /// Runs on the UI thread. Below 100 it shows the percent and disables the grid, checkboxes
        /// and the action button so the selection cannot change mid-run. At 100 it re-enables them
        /// and closes the progress window.
        /// </summary>
        private void IncrementProgressBar(object incrementObj)
        {
            progressBar1.Visible = true;
            int increment = (int)incrementObj;
            infForm.PercentComplete = increment;
            if (increment < 100)
            {
                progressBar1.Value = increment;
                lbPercent.Text = increment.ToString() + "%";
                this.btExport.Enabled = false;
                this.GridPanel.Enabled = false;
                this.cbUseMergeTag.Enabled = false;
                this.cbUsePassword.Enabled = false;
            }
            else
            {
                progressBar1.Value = 100;
                lbPercent.Text = "100%";
                this.btExport.Enabled = true;
                this.GridPanel.Enabled = true;
                this.cbUseMergeTag.Enabled = true;
                this.cbUsePassword.Enabled = true;
                infForm.Close_Form();
            }
        }

        /// <summary>
        /// Starts merging the selected notes of the other file into the main database. With the
        /// merge-tag box checked, the user is asked for a tag: OK uses it, Cancel aborts, and any
        /// other result merges without a tag.
        /// </summary>
        private void btMerge_Click(object sender, EventArgs e)
        {
            if (selectedNotes.Count == 0)
            {
                MessageBox.Show(Dictionary.GetPhraseByKey("No selected notes!"), Dictionary.GetPhraseByKey("Information"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string mergeTag = "";
            if (cbUseMergeTag.Checked)
            {
                UseMergeTag mergeTagForm = new UseMergeTag();
                DialogResult dResMerge = mergeTagForm.ShowDialog();
                if (dResMerge == DialogResult.OK)
                    mergeTag = mergeTagForm.MergeTag;
                if (dResMerge == DialogResult.Cancel)
                    return;
            }
            infForm = new LengthyOperationInformForm();            
            Thread threadMerge = new Thread(MergeData);
            threadMerge.Start(mergeTag);
        }

        /// <summary>
        /// Worker thread for the merge. Each selected note of the other file is matched against the
        /// main database. A matched note receives the source note's tags, the merge tag, a missing
        /// or replaced event and any files it does not yet have; an unmatched note is inserted as
        /// new with all its data. At the end the main form redraws, the dialog closes with OK and
        /// the file lock is released.
        /// </summary>
        private void MergeData(object mergeTagObj)
        {
            string mergeTag = (string)mergeTagObj;
            DelegateIncrementProgressBar delegateIncrementProgressBar = IncrementProgressBar;
            // Uses the password the merge Load handler settled on.
            SqlCeConnection connForNewDB = new SqlCeConnection(string.Format(BigForm.connStrDefault, this.filePath, userPassword));
                        
            for (int i = 0; i < selectedNotes.Count; i++)
            {
                if (bigForm != null && !bigForm.IsDisposed)
                    bigForm.Invoke(delegateIncrementProgressBar, 100 * (i + 1) / selectedNotes.Count);

                List<Tags> tags = Tags.GetTagsByNoteId(selectedNotes[i], connForNewDB);
                Note note = Note.GetNote(selectedNotes[i], connForNewDB);
                // Returns the matching note from the main database, or null when none matches.
                Note checkingNote = Note.CheckingExistenceNote(note, Connection);
                int noteId = -1;
                if (checkingNote != null)
                    noteId = checkingNote.Id;

                if (noteId != -1)
                {
                    for (int j = 0; j < tags.Count; j++)
                    {
                        Tags.Insert(tags[j].Text, noteId, j + 1, tags[j].MarkColor, Connection);
                    }
                    if (!string.IsNullOrEmpty(mergeTag))
                        Tags.Insert(mergeTag, noteId, 20, string.Empty, Connection);
                    
                    if (checkingNote != null)
                    {
                        Event evntDB = Event.GetByIdNote(checkingNote.Id, Connection);
                        Event evntDBNew = Event.GetByIdNote(note.Id, connForNewDB);
                        // The source's event and birthday belong to the matching note here.
                        if (evntDBNew != null) evntDBNew.IdNote = checkingNote.Id;
                        // An event only in the other file is copied over, together with its
                        // birthday and a scheduler entry.
                        if (evntDB == null && evntDBNew != null)
                        {
                            Event.Insert(evntDBNew, false, Connection);
                            if (evntDBNew.EventType == 'b')
                            {
                                Birthday birthdayDBNew = Birthday.GetById(note.Id, connForNewDB);
                                if (birthdayDBNew != null)
                                {
                                    birthdayDBNew.IdEvent = checkingNote.Id;
                                    Birthday.Insert(birthdayDBNew, Connection);
                                }
                            }
                            ShedulerTable.InsertDataFromEvent(evntDBNew, null, Connection);
                        }
                        // When both notes have events that differ, the user decides: OK overwrites
                        // the main event and its birthday, Cancel keeps the main one.
                        if (evntDB != null && evntDBNew != null)
                        {
                            if (!Event.Equal(evntDB, evntDBNew))
                            {
                                if (MessageBox.Show(Dictionary.GetPhraseByKey("Both database files has the notes with same title") + ":\n" + note.Title + ",\n" +
                                    Dictionary.GetPhraseByKey("but with different events.") + "\n" +
                                    Dictionary.GetPhraseByKey("You want to replace an existing event?"), Dictionary.GetPhraseByKey("Question"),
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                                {
                                    Event.Update(evntDBNew, Connection);
                                    if (evntDBNew.EventType == 'b')
                                    {
                                        Birthday birthdayDBNew = Birthday.GetById(note.Id, connForNewDB);
                                        if (birthdayDBNew != null)
                                        {
                                            birthdayDBNew.IdEvent = checkingNote.Id;
                                            Birthday.Update(birthdayDBNew, Connection);
                                        }
                                    }
                                }
                            }
                        }
                        // The question is asked at the first note that has files; later notes
                        // reuse the answer.
                        if (note.Files.Count > 0 && mergeFile == null)
                        {
                            if (MessageBox.Show(Dictionary.GetPhraseByKey("Some notes has attached files.") + "\n" +
                                    Dictionary.GetPhraseByKey("You want to merge these files?"), Dictionary.GetPhraseByKey("Question"),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                mergeFile = false;
                            }
                            else
                            {
                                mergeFile = true;
                            }
                        }
                        if (note.Files.Count > 0 && mergeFile == true)
                        {
                            // A file counts as already present when a file of the matching note
                            // has the same extension, name, size and inner flag. For example,
                            // "report" .pdf of 1024 bytes is skipped if the main note has that
                            // same file.
                            bool alreadyExist = false;
                            for (int k = 0; k < note.Files.Count; k++)
                            {
                                alreadyExist = false;
                                for (int l = 0; l < checkingNote.Files.Count; l++)
                                {
                                    if (((NoteFile)checkingNote.Files[l]).FileExt == ((NoteFile)note.Files[k]).FileExt &&
                                    ((NoteFile)checkingNote.Files[l]).FileName == ((NoteFile)note.Files[k]).FileName &&
                                    ((NoteFile)checkingNote.Files[l]).Size == ((NoteFile)note.Files[k]).Size &&
                                    ((NoteFile)checkingNote.Files[l]).isInnerFile == ((NoteFile)note.Files[k]).isInnerFile)
                                    {
                                        alreadyExist = true;
                                        break;
                                    }
                                }
                                if (!alreadyExist)
                                {
                                    byte[] binaryFile;
                                    NoteFile nf = Note.GetFile(((NoteFile)note.Files[k]).FileId, out binaryFile, connForNewDB);
                                    int fileid = Note.CopyBinaryFileForExport(binaryFile, Connection);
                                    NoteFile newFile = new NoteFile(-1, ((NoteFile)note.Files[k]).FileName, ((NoteFile)note.Files[k]).FileExt, fileid,
                                        ((NoteFile)note.Files[k]).Size, ((NoteFile)note.Files[k]).isInnerFile, checkingNote.Id);
                                    Note.CopyFileForExport(newFile, Connection);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No match, so the note is created fresh in the main database and everything
                    // else is attached to the new id.
                    int newNoteId = Note.Insert(note.Title, note.NoteText, note.CreateDate, note.UpdateDate, null, note.Encrypted, Connection);

                    for (int j = 0; j < tags.Count; j++)
                    {
                        Tags.Insert(tags[j].Text, newNoteId, j + 1, tags[j].MarkColor, Connection);
                    }
                    if (!string.IsNullOrEmpty(mergeTag))
                        Tags.Insert(mergeTag, newNoteId, 20, string.Empty, Connection);
                                    
                    Event evntDBNew = Event.GetByIdNote(note.Id, connForNewDB);
                    if (evntDBNew != null)
                    {
                        evntDBNew.IdNote = newNoteId;
                        Event.Insert(evntDBNew, false, Connection);
                        ShedulerTable.InsertDataFromEvent(evntDBNew, null, Connection);
                        if (evntDBNew.EventType == 'b')
                        {
                            Birthday birthdayDBNew = Birthday.GetById(note.Id, connForNewDB);
                            if (birthdayDBNew != null)
                            {
                                birthdayDBNew.IdEvent = newNoteId;
                                Birthday.Insert(birthdayDBNew, Connection);
                            }
                        }
                    }
                    if (note.Files.Count > 0 && mergeFile == null)
                    {
                        if (MessageBox.Show(Dictionary.GetPhraseByKey("Some notes has attached files.") + "\n" +
                                Dictionary.GetPhraseByKey("You want to merge these files?"), Dictionary.GetPhraseByKey("Question"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            mergeFile = false;
                        }
                        else
                        {
                            mergeFile = true;
                        }
                    }
                    if (note.Files.Count > 0 && mergeFile == true)
                    {
                        for (int k = 0; k < note.Files.Count; k++)
                        {
                            byte[] binaryFile;
                            NoteFile nf = Note.GetFile(((NoteFile)note.Files[k]).FileId, out binaryFile, connForNewDB);
                            int fileid = Note.CopyBinaryFileForExport(binaryFile, Connection);
                            NoteFile newFile = new NoteFile(-1, ((NoteFile)note.Files[k]).FileName, ((NoteFile)note.Files[k]).FileExt, fileid,
                                ((NoteFile)note.Files[k]).Size, ((NoteFile)note.Files[k]).isInnerFile, newNoteId);
                            Note.CopyFileForExport(newFile, Connection);
                        }
                    }
                }
            }            
            if (bigForm != null && !bigForm.IsDisposed)
            {
                // Final 100 closes the progress window before the main form redraws, so the merged
                // notes appear there.
                bigForm.Invoke(delegateIncrementProgressBar, 100);                
                BigForm.DelegateRenderingVisualData delegateRenderingVisualData = bigForm.RenderingVisualData;
                bigForm.Invoke(delegateRenderingVisualData);
            }

            MessageBox.Show(Dictionary.GetPhraseByKey("Merger completed!"), Dictionary.GetPhraseByKey("Information"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

            this.DialogResult = DialogResult.OK;

            Business_Logic.LockDBFile.AdditionalUnLock();
        }

        /// <summary>
        /// Fills an expanding tag node and filters the grid to that tag. The node's ImageKey holds
        /// the tag id as text. Merge lists every note of the tag; the other modes list only the
        /// tag's selected notes. Top-level nodes get their children rebuilt as blue note titles
        /// whose Tag is the note id.
        /// </summary>
        private void BigTree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            string tagId = "";

            tagId = e.Node.ImageKey;

            List<Note> tagNotes = Note.GetNotesForTag(Convert.ToInt32(tagId), null, currentConnection);
            List<Note> notes = new List<Note>();

            if (this.ModeState == Mode.Merge)
            {                
                notes = tagNotes;
            }

            if (this.ModeState == Mode.ExportToDB ||
                this.ModeState == Mode.ExportToTxt ||
                this.ModeState == Mode.Delete)
            {
                for (int i = 0; i < tagNotes.Count; i++)
                {
                    if (selectedNotes.Contains(tagNotes[i].Id))
                        notes.Add(tagNotes[i]);
                }
            }

            if (e.Node.Level == 0)
            {
                // Children are cleared first, so expanding the same node again does not duplicate
                // the titles.
                e.Node.Nodes.Clear();

                foreach (Note n in notes)
                {
                    TreeNode temp = new TreeNode(n.Title);
                    temp.Tag = n.Id;
                    temp.ForeColor = System.Drawing.Color.Blue;
                    e.Node.Nodes.Add(temp);
                }
            }
            if (this.ModeState == Mode.Merge)
            {
                this.gridBlogNew.FillGrigForTags(tagId, sortGridBlog, sortNameGridBlog,
                    CurrentGridShowMode, selectedNotes, true, true, false, currentConnection);
            }
            if (this.ModeState == Mode.ExportToDB ||
                this.ModeState == Mode.ExportToTxt ||
                this.ModeState == Mode.Delete)
            {
                // The other modes ask the grid for this tag's notes restricted to selectedNotes.
                this.gridBlogNew.FillGridSelectedNotesForTags(tagId, sortGridBlog, sortNameGridBlog, CurrentGridShowMode, selectedNotes, true, false, currentConnection);
            }

            // Schedules loading of the items now visible in the refilled grid.
            ShowActiveGBIN();      
        }

        private void SelectedNotes_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Shows the progress window of a still-running operation so it stays visible after the
            // dialog is gone.
            if (infForm != null && !infForm.IsDisposed)
                infForm.Show();
            // The extra lock on the other file goes with the dialog, merged from or not.
            if (ModeState == Mode.Merge) Business_Logic.LockDBFile.AdditionalUnLock();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Merge shows every note of the other file, the other modes the selected ones.
            if (ModeState == Mode.Merge)
                gridBlogNew.FillGridAll(sortGridBlog, sortNameGridBlog, CurrentGridShowMode, selectedNotes, true, true, false, currentConnection);
            else
                gridBlogNew.FillGridSelectedNotesAll(sortGridBlog, sortNameGridBlog, CurrentGridShowMode, selectedNotes, true, currentConnection);
            ShowActiveGBIN();      
        }

        private void GridPanel_DoubleClick(object sender, EventArgs e)
        {
            // Merge shows every note of the other file, the other modes the selected ones.
            if (ModeState == Mode.Merge)
                gridBlogNew.FillGridAll(sortGridBlog, sortNameGridBlog, CurrentGridShowMode, selectedNotes, true, true, false, currentConnection);
            else
                gridBlogNew.FillGridSelectedNotesAll(sortGridBlog, sortNameGridBlog, CurrentGridShowMode, selectedNotes, true, currentConnection);
            ShowActiveGBIN();  
        }

        /// <summary>
        /// Selects every note currently in the grid, not every note in the file. Each note's button
        /// is found by the name "lSelect_" plus the note id. The tree is not rebuilt, and these
        /// menu items are enabled only in merge mode.
        /// </summary>
        private void selectAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<int, GridBlogItemNew> item in gridBlogNew.gridBlogItems)
            {
                if (!selectedNotes.Contains(item.Key))
                {
                    selectedNotes.Add(item.Key);
                    Button button = (Button)GridPanel.Controls.Find("lSelect_" + item.Key.ToString(), true)[0];
                    button.BackgroundImage = ProductNote.Properties.Resources.select_true;
                    button.Parent.BackColor = Settings.ColorSelectedTitleGridBlogItem;
                }
            }
        }

        /// <summary>
        /// Clears the selection of the notes currently in the grid and restores their buttons and
        /// title colours; notes outside the grid stay selected.
        /// </summary>
        private void deselectAllToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<int, GridBlogItemNew> item in gridBlogNew.gridBlogItems)
            {
                if (selectedNotes.Contains(item.Key))
                {
                    selectedNotes.Remove(item.Key);
                    Button button = (Button)GridPanel.Controls.Find("lSelect_" + item.Key.ToString(), true)[0];
                    button.BackgroundImage = ProductNote.Properties.Resources.select;
                    button.Parent.BackColor = Settings.ColorPanelTitleGridBlogItem;
                }
            }
        }

        private void SelectedNotes_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches the form even while a child control has focus.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Delays loading of the visible grid items by 200 ms. Each call discards the previous
        /// timer and starts a new one, so a burst of scroll, wheel or resize events leads to a
        /// single load 200 ms after the last event.
        /// </summary>
        public void ShowActiveGBIN()
        {
            if (timer != null)
                timer.Dispose();
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        private void GridPanel_Scroll(object sender, ScrollEventArgs e)
        {
            ShowActiveGBIN();  
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // In Small and Grid modes the tick does nothing and the timer is left running until
            // the next ShowActiveGBIN replaces it.
            if (CurrentGridShowMode != GridBlogNew.ShowMode.Small && CurrentGridShowMode != GridBlogNew.ShowMode.Grid)
            {
                gridBlogNew.ShowActivePart(this, currentConnection);
                // Disposing after the first useful tick makes the timer fire only once.
                if (timer != null) timer.Dispose();
            }
        }

        private void GridPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            ShowActiveGBIN();  
        }

        private void GridPanel_SizeChanged(object sender, EventArgs e)
        {
            // Size changes can arrive during layout, before the Load handler has created the grid.
            if (gridBlogNew == null) return;
            ShowActiveGBIN();  
        }

        private void SelectedNotes_Resize(object sender, EventArgs e)
        {
            // Keeps the tree panel no wider than the form width minus 600 pixels; at the minimum
            // form width of 820 this allows at most 220.
            if( panelLeftConteiner.Width >= this.Width - 600)
            panelLeftConteiner.Width = this.Width - 600;
        }

        private void panelLeftConteiner_Resize(object sender, EventArgs e)
        {
            // Uses the panel's right edge; docked left, its X is 0, so the limit matches the one
            // in SelectedNotes_Resize.
            if (panelLeftConteiner.Location.X + panelLeftConteiner.Width >= this.Width - 600)
                panelLeftConteiner.Width = this.Width - 600;
        }
    }
}
