/*
 * Main window of a note-keeping application: it builds the connection to a password-protected SQL
 * Server Compact data file, starts up the note grid and background services, and hands note saving
 * to a background worker. The static path and password feed ConnectionString, and each read of
 * Connection builds a new SqlCeConnection from them. The constructor wires controls,
 * drag-and-drop, assembly loading and tab order. BigForm_Load then tests or creates the database,
 * locks the file, restores settings and builds the grid. Save reads the editor fields on the UI
 * thread and passes them to a worker whose handlers depend on CurrentMode.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NJFLib.Controls;
using ProductNote.Business_Logic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Net.Mail;
using HeshesRepository;
using System.Reflection;
using System.Threading;
using System.Drawing.Printing;

namespace ProductNote
{
    public partial class BigForm : Form
    {
        /// <summary>
        /// Win32 call returning a system metric in pixels for the given index; used here only for
        /// scroll bar sizes.
        /// </summary>
        [DllImport("USER32.dll")]
        private static extern int GetSystemMetrics(int nIndex);
        /// <summary>
        /// Win32 metric index 3 is the height of a horizontal scroll bar and index 2 the width of a
        /// vertical one.
        /// </summary>
        int SM_CYHSCROLL = 3;
        int SM_CXVSCROLL = 2;
        /// <summary>
        /// Fills scrollWidth and scrollHeight from the system metrics. Nothing else in this class
        /// calls it, so both fields stay 0 until it is called.
        /// </summary>
        public void GetWidthScroll()
        {
            scrollWidth = GetSystemMetrics(SM_CXVSCROLL);
            scrollHeight = GetSystemMetrics(SM_CYHSCROLL);
        }

        /// <summary>
        /// The connection string of a data file: {0} is its path, {1} its password.
        /// </summary>
        public const string connStrDefault = "Data Source={0};Password={1};Persist Security Info=False;";

        /// <summary>
        /// The open data file: by default notes.ptn beside the program.
        /// </summary>
        private static string filePath = Path.Combine(Application.StartupPath, "notes.ptn");

        /// <summary>
        /// The password of the open data file; "PortableV1" when it has none.
        /// </summary>
        private static string password = DataBaseService.DefaultPassword;

        /// <summary>
        /// Changing the path affects only connections built afterwards, because ConnectionString is
        /// formatted again on each read.
        /// </summary>
        public static string FileDBPath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        /// <summary>
        /// Passed by reference into the database test at load, so that call can replace it before
        /// the file is locked.
        /// </summary>
        public static string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// Built fresh on each read. With path "notes.ptn" and password "abc" it yields "Data
        /// Source=notes.ptn;Password=abc;Persist Security Info=False;".
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                return string.Format(connStrDefault, filePath, password);
            }
        }

        /// <summary>
        /// The MD5 hash of the text's UTF-8 bytes, as lower-case hex digits.
        /// </summary>
        public static string GetMD5Hash(string input)
        {
            // The MD5 instance is disposed by the using block. ComputeHash gives 16 bytes.
            // BitConverter writes them as dash-separated upper-case pairs; removing the dashes and
            // lowering the case gives 32 characters. For example, bytes AB 01 become "AB-01", then
            // "ab01".
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input))).Replace("-", "").ToLowerInvariant();
            }
        }

        /// <summary>
        /// Every get returns a new, unopened connection, so the caller opens it and is responsible
        /// for disposing it.
        /// </summary>
        public static SqlCeConnection Connection
        {
            get
            {
                return new SqlCeConnection(ConnectionString);
            }
        }

        /// <summary>
        /// Starting defaults: the tag list is sorted by count in descending order, and the note
        /// grid by creation date in descending order.
        /// </summary>
        public string CurrentViewMode = "Normal";
        Tags.Sort sort = Tags.Sort.DESC;
        Tags.SortName sortName = Tags.SortName.Count;
        Note.Sort sortGridBlog = Note.Sort.DESC;
        Note.SortName sortNameGridBlog = Note.SortName.CreateDate;
        public Encryption.EncryptionMode CurrentEncryptMode = Encryption.EncryptionMode.Normal;
        /// <summary>
        /// Save compares this string exactly with "Insert" and "Edit" to choose the worker
        /// handlers.
        /// </summary>
        public string CurrentMode = "Insert";
        public NoteFunctions.TagsAreaView CurrentTreeStyle = NoteFunctions.TagsAreaView.TagsOnly;

        private GridBlogNew.ShowMode currentGridShowMode = GridBlogNew.ShowMode.Medium;

        /// <summary>
        /// The setter only keeps the toolbar button image, the menu image and the check marks in
        /// step with the chosen mode. It does not redraw the grid. BigForm_Load reads this value to
        /// decide whether to add the grid. Small checks the short item, Medium the "No" full-notes
        /// item, Big the "Yes" item, and Grid the grid item.
        /// </summary>
        public GridBlogNew.ShowMode CurrentGridShowMode
        {
            get { return currentGridShowMode; }
            set
            {
                currentGridShowMode = value;
                switch (value)
                {
                    case GridBlogNew.ShowMode.Small:
                        btShowMode.Image = Properties.Resources._short;
                        viewModeToolStripMenuItem.Image = Properties.Resources.short_menu;
                        cmShowFullNotes_Yes.Checked = false;
                        cmShowFullNotes_No.Checked = false;
                        shortToolStripMenuItem.Checked = true;
                        gridToolStripMenuItem.Checked = false;
                        break;
                    case GridBlogNew.ShowMode.Medium:
                        btShowMode.Image = Properties.Resources.standart;
                        viewModeToolStripMenuItem.Image = Properties.Resources.standart_menu;
                        cmShowFullNotes_Yes.Checked = false;
                        cmShowFullNotes_No.Checked = true;
                        shortToolStripMenuItem.Checked = false;
                        gridToolStripMenuItem.Checked = false;
                        break;
                    case GridBlogNew.ShowMode.Big:
                        btShowMode.Image = Properties.Resources.full;
                        viewModeToolStripMenuItem.Image = Properties.Resources.full_menu;
                        cmShowFullNotes_Yes.Checked = true;
                        cmShowFullNotes_No.Checked = false;
                        shortToolStripMenuItem.Checked = false;
                        gridToolStripMenuItem.Checked = false;
                        break;
                    case GridBlogNew.ShowMode.Grid:
                        btShowMode.Image = Properties.Resources.grid;
                        viewModeToolStripMenuItem.Image = Properties.Resources.grid_menu;
                        cmShowFullNotes_Yes.Checked = false;
                        cmShowFullNotes_No.Checked = false;
                        shortToolStripMenuItem.Checked = false;
                        gridToolStripMenuItem.Checked = true;
                        break;
                }
            }
        }

        public GridBlogNew gridBlogNew;
        public GridBlogPager gridBlogPager;

        string CurrentEncryptionKey = string.Empty;

        /// <summary>
        /// -1 means no note is tied to the current file.
        /// </summary>
        public int CurrentFile_NoteId = -1;

        /// <summary>
        /// The search box can show a localized placeholder phrase. When its trimmed text equals
        /// that phrase, the property returns an empty string so the placeholder is never used as a
        /// search term. Otherwise it returns the trimmed text.
        /// </summary>
        private String SearchText
        {
            get
            {
                if (tbSearch.Text.Trim() == Dictionary.GetPhraseByKey("Search among the tags"))
                    return String.Empty; else
                    return tbSearch.Text.Trim();
            }
        }

        public List<Int32> selectedNotes = new List<int>();

        /// <summary>
        /// The ratio of 96 DPI to the screen's horizontal DPI. It is 1 at 96 DPI and about 0.667 at
        /// 144 DPI.
        /// </summary>
        float ScaleFactor = 1F;
        public BigForm()
        {
            InitializeComponent();

            // Hooked first in the constructor, so the resolver is in place before any later code
            // needs HeshesRepository types.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);


            // A temporary Graphics object for reading the DPI. It is disposed right after the
            // ratio is taken.
            Graphics gfx = CreateGraphics();
            ScaleFactor = 96.0f / gfx.DpiX;
            gfx.Dispose();

            Icon = Properties.Resources.icon;
            notifyIcon1.Icon = Properties.Resources.icon_notify;
            // Handles exceptions that nothing else catches on any thread of the domain.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // Dropped content goes into the note body through the rich text box's own drag-drop
            // support and these two handlers.
            rtbEx.rtb1.EnableAutoDragDrop = true;
            rtbEx.rtb1.DragEnter += new DragEventHandler(rtbNote_DragEnter);
            rtbEx.rtb1.DragDrop += new DragEventHandler(rtbNote_DragDrop);

            rtbEx.EncryptClick += new EventHandler<EventArgs>(EncryptClick);
            rtbEx.btEncrypt.MouseDown += new MouseEventHandler(Button_MouseDown_ForHelp);
            rtbEx.btEncrypt.MouseLeave += new EventHandler(Button_MouseLeave_ForHelp);
            rtbEx.btEncrypt.MouseMove += new MouseEventHandler(Button_MouseMove_ForHelp);

            // A 4-pixel left indent for the body, title and tags boxes.
            rtbEx.rtb1.SelectionIndent = 4;
            tbTitle.SelectionIndent = 4;
            rtbTags.SelectionIndent = 4;

            // The files panel calls back into this form to open, save as, save all and delete
            // attached files, and uses the given image for its file entries.
            FilesArea = new ucFilesArea(new ucFilesArea.delOpenFile(Open_File),
                                            new ucFilesArea.delSaveFileAs(Save_File_As),
                                                new ucFilesArea.delSaveAllFiles(Save_All_Files),
                                                    new ucFilesArea.delDeleteFile(Delete_File),
                                                        Properties.Resources.file);

            FilesArea.Dock = DockStyle.Fill;

            pFiles.Controls.Add(FilesArea);


            // The files panel shares the editor's drag handlers, so dropping onto either area goes
            // through the same code.
            FilesArea.panelMain.AllowDrop = true;
            FilesArea.panelMain.DragEnter += new DragEventHandler(rtbNote_DragEnter);
            FilesArea.panelMain.DragDrop += new DragEventHandler(rtbNote_DragDrop);
            GridPanel.MouseWheel += new MouseEventHandler(GridPanel_MouseWheel);

            // Tab stops are first cleared throughout the form, then set on a chosen list. In the
            // reverse order the clearing would wipe the chosen order.
            SetNullTabulation(this);

            SetTabulation();
        }

        /// <summary>
        /// Supplies the HeshesRepository assembly from a Deflate-compressed embedded resource when
        /// the runtime cannot find it on disk. For any other name it returns null, so the runtime
        /// goes on with its normal lookup.
        /// </summary>
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name.Contains("HeshesRepository"))
            {
                using (MemoryStream ms = new MemoryStream(Properties.Resources.HeshesRepository))
                {
                    using (System.IO.Compression.DeflateStream ds = new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionMode.Decompress))
                    {
                        using (BinaryReader br = new BinaryReader(ds))
                        {
                            // ReadBytes returns up to 1,048,576 decompressed bytes, or fewer if
                            // the stream ends first. Those bytes are loaded as the assembly image.
                            int buffer = 1024 * 1024;
                            byte[] data = br.ReadBytes(buffer);
                            return Assembly.Load(data);
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Writes the full exception text to the log and shows the user only a generic message.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Loger.WriteLine("CurrentDomain_UnhandledException ex: " + e.ExceptionObject.ToString());
            MessageBox.Show("An unexpected error occurred.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Recursive and depth-first: every descendant of the container, not only its direct
        /// children, gets TabIndex 0 and TabStop false.
        /// </summary>
        public void SetNullTabulation(Control container)
        {
            foreach (Control control in container.Controls)
            {
                control.TabIndex = 0;
                control.TabStop = false;
                SetNullTabulation(control);
            }
        }

        /// <summary>
        /// Numbers the 20 listed controls from 1 upward in list order and makes each a tab stop.
        /// Containers are listed next to their children. WinForms compares TabIndex only among
        /// siblings, so the numbers set the order within each parent.
        /// </summary>
        private void SetTabulation()
        {
            lbOpenEventPanel.TabStop = false;
            ArrayList order = new ArrayList();
            order.Add(tbTitle);
            order.Add(panelForRTBTags);
            order.Add(rtbTags);
            order.Add(rtbEx);
            order.Add(rtbEx.rtb1);
            order.Add(bSave);
            order.Add(bKey);
            order.Add(btInfoEvent);
            order.Add(btAdvanced);
            order.Add(bNew);
            order.Add(pnContainerForSearchBox);
            order.Add(tbSearch);
            order.Add(pnActions);
            order.Add(msTopMenu);
            order.Add(btShowMode);
            order.Add(btTimer);
            order.Add(btCreateBirthday);
            order.Add(btShowPnCreateEvent);
            order.Add(btShowCalendarForm);
            order.Add(btSearchOpen);

            int i = 1;
            foreach (Control control in order)
            {
                control.TabIndex = i;
                control.TabStop = true;
                i++;
            }
            lbOpenEventPanel.TabStop = false;
        }

        public List<Int32> selectedTreeNodesTags = new List<int>();
        private Boolean RenderTree = true;
        private string selectedTreeNode = "";
      

        /// <summary>
        /// When this is set, inserting a note first shows a progress form and passes it to the
        /// worker.
        /// </summary>
        Event eventObj = null;

        Boolean close = false;
        Birthday birthdayObj = null;

        /// <summary>
        /// The startup steps depend on order. The database must pass its test before the file is
        /// locked and its version checked. Settings are restored before the grid is built from
        /// Settings.GridBlogData. Services and the connector start after the UI is wired.
        /// </summary>
        private void BigForm_Load(object sender, EventArgs e)
        {
            VarificationDLL.Varification();
            // Removes a leftover helper file named in Variables, if one exists.
            if (File.Exists(Variables.RGServiceUtilityName)) File.Delete(Variables.RGServiceUtilityName);
            HideFilesArea();

            bool isFailLoadOrCreateDB = false;
            // The loop repeats the test until it returns true. Password and the failure flag come
            // back through ref, so the test can change the password or report that the file could
            // not be loaded or created.
            while (!DataBaseService.TestStateDatabase(ref isFailLoadOrCreateDB, filePath, ref password, true, true))
            {
            }

            // Environment.Exit ends the process without the normal form closing. The tray icon is
            // disposed first so it is removed from the notification area.
            if (isFailLoadOrCreateDB)
            {
                notifyIcon1.Dispose();
                System.Environment.Exit(0);
                return;
            }

            // The lock uses the password as it stands after the database test, which may have
            // changed it.
            BlockingSecondRun blockingSecondRun = new BlockingSecondRun(this);
            LockDBFile.Lock(filePath, password);

            RestoreSettingsWhenLoad(true);
          
            VerificationDBVersion.Verification(Connection);
      
            notifyIcon1.ContextMenuStrip = cmsForNotifyIcon;

            // The grid is given ttHint under the name ttMainToolTip, so both fields refer to one
            // tooltip.
            ttMainToolTip = ttHint;
            gridBlogNew = new GridBlogNew(this.GridPanel, this.ttMainToolTip,
                                 new EventHandler<EventArgs>(ShowFileInfo), this.gridBlogPager,
                                new EventHandler<EventArgs>(DeleteClick),
                                new EventHandler<EventArgs>(EncryptClick),
                                new EventHandler<EventArgs>(NoteClick),
                                new EventHandler<EventArgs>(OpenInGridBlog),
                                new EventHandler<EventArgs>(SelectClick), 
                                new EventHandler<EventArgs>(ShowEventClick),this);

            // The grid layout is added only when the restored mode is Grid. Other modes use the
            // grid's default layout.
            if (CurrentGridShowMode == GridBlogNew.ShowMode.Grid)
            {
                gridBlogNew.AddGrid();
            }

            gBlogFillGrid(Settings.GridBlogData, true);

            Note.ClearNotUsedFiles(Connection);

            // Deletes the temporary files folder recursively. Any error, such as a file still in
            // use, is swallowed so startup continues.
            DirectoryInfo di = new DirectoryInfo(Path.GetTempPath() + "PortableNoteFiles");
            try
            {
                if (di.Exists)
                    di.Delete(true);
            }
            catch (Exception)
            {
            }

            // The tag suggestion list is built in code, starts hidden and sits in the bottom
            // panel. It hides itself again when it loses focus.
            lbTagsHint = new ListBox();
            lbTagsHint.BorderStyle = BorderStyle.FixedSingle;
            lbTagsHint.Visible = false;
            panelBottom.Controls.Add(lbTagsHint);

            GridPanel.ContextMenuStrip = cmContextGrid;

            pnForEvent.Width = 5;
            pnForEvent.Parent = rtbEx.Parent;
            lbOpenEventPanel.TabStop = false;
            // Places the event panel at the right edge of the editor's parent, clear of the scroll
            // bar and the open button. With a parent 600 wide, a 17-pixel scroll bar and a
            // 20-pixel button, X is 600 - 1 - 17 - 20 - 1 = 561.
            pnForEvent.Location = new Point(rtbEx.Parent.Width - 1 - SystemInformation.VerticalScrollBarWidth - btOpenPnSetEvent.Width - 1, pnForEvent.Location.Y);

            eventsSheduler = new EventsSheduler(this);
            eventsSheduler.Start();
            lbTagsHint.ScrollAlwaysVisible = true;

            lbTagsHint.Width = 250;

            lbTagsHint.DoubleClick += new EventHandler(lbTagsHint_DoubleClick);
            lbTagsHint.KeyDown += new KeyEventHandler(lbTagsHint_KeyDown);
            lbTagsHint.Leave += new EventHandler(lbTagsHint_Leave);

            // The encrypt button starts disabled and shows its gray image.
            rtbEx.btEncrypt.Enabled = false;
            rtbEx.btEncrypt.BackgroundImage = Properties.Resources.encrypt_gray;

            CompressorDynamicMemory.Start();

            notifyIcon1.Visible = true;

            // Element 0 is the program path, so a length above 1 means at least one argument was
            // given. The "/s" switch must match an element exactly and may be at any position.
            string[] commandParameters = Environment.GetCommandLineArgs();

            if (commandParameters.Length > 1)
            {
                if (Array.IndexOf(commandParameters, "/s") != -1)
                {
                    SuccessRegistrationForm srf = new SuccessRegistrationForm();
                    srf.ShowDialog();
                    srf.Dispose();
                }
            }

            // The connector starts last, after the grid, scheduler and tray icon exist.
            ProductNote.Business_Logic.Connector.StartConnector(this);
         
        }

        private void lbTagsHint_Leave(object sender, EventArgs e)
        {
            lbTagsHint.Visible = false;
        }
        private void bSaveBlock_Click(object sender, EventArgs e)
        {
            MessageBox.Show(Dictionary.GetPhraseByKey("This program copy is black listed and blocked.") + "\n"
                + Dictionary.GetPhraseByKey("If you have officially registered copy,\nplease, contact our support team.") + "\n" +
                Dictionary.GetPhraseByKey("Regards,") + " " + Variables.homeSiteURL,
                Dictionary.GetPhraseByKey("Information"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        bool unsavedData = false;

        /// <summary>
        /// A title that matches a command runs that command instead of saving the note.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            if (SecretFunctions()) return;
            Save();
        }

        /// <summary>
        /// Compares the trimmed title with fixed command strings. A match returns true so the click
        /// does not save, while an empty or other title returns false. The logging command sets
        /// Variables.Logging and confirms with a message.
        /// </summary>
        private bool SecretFunctions()
        {
            if (tbTitle.Text.Trim() == "") return false;
            else if (tbTitle.Text.Trim() == "ls -\\loger start")
            {
                Variables.Logging = true;

                MessageBox.Show(Dictionary.GetPhraseByKey("Loging was started."), Dictionary.GetPhraseByKey("Information"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }

            else if(tbTitle.Text.Trim() == "rp -\\randome picture")
            {                
                return true;
            }

            return false;
        }

        void Save()
        {
            // Nothing is saved when body, title, tags and attached files are all empty. The body
            // counts as empty only when it has no characters at all, whereas the title and tags
            // are trimmed first.
            if (rtbEx.rtb1.Text == "" && tbTitle.Text.Trim() == "" && rtbTags.Text.Trim() == "" && FilesArea.alFiles.Count == 0) return;
            if (!Validation()) return;
            
            // An encrypted note is never saved. The user is only told to decrypt it first.
            if (CurrentEncryptMode == ProductNote.Encryption.EncryptionMode.Encrypt)
            {
                MessageBox.Show(Dictionary.GetPhraseByKey("To change the need to decipher the note."), Dictionary.GetPhraseByKey("Information"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The unsaved flag is cleared and the progress form shown before the worker
                // starts, on the UI thread.
                unsavedData = false;
                informationForm = new InformationForm(Dictionary.GetPhraseByKey("Saving") + "...", this, true);
                informationForm.Show();

                // A new worker is created for each save, and handlers are attached only for the
                // current mode. If the mode is neither "Insert" nor "Edit", no worker is started.
                backgroundWorker = new BackgroundWorker();
                backgroundWorker.WorkerReportsProgress = true;
                backgroundWorker.WorkerSupportsCancellation = true;

                if (CurrentMode == "Insert")
                {
                    LengthyOperationInformForm lof = null;
                    if (eventObj != null)
                    {
                        lof = new LengthyOperationInformForm();
                        lof.Show();

                    }
                    backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorkerInsert_DoWork);
                    backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerInsert_RunWorkerCompleted);
                    // The worker gets the title, the body as RTF and the trimmed tags, plus the
                    // progress form, which is null when no event is attached. The values are
                    // copied from the controls here because the worker runs off the UI thread.
                    object[] argObj = { tbTitle.Text, rtbEx.rtb1.Rtf, rtbTags.Text.Trim(), lof };

                    backgroundWorker.RunWorkerAsync(argObj);
                }

                if (CurrentMode == "Edit")
                {  
                    backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorkerEdit_DoWork);
                    backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerEdit_RunWorkerCompleted);
                    // Edit passes only three items, with no progress form.
                    object[] argObj = { tbTitle.Text, rtbEx.rtb1.Rtf, rtbTags.Text.Trim() };                
                    backgroundWorker.RunWorkerAsync(argObj);
                }

            }
        }

        BackgroundWorker backgroundWorker;

        /// <summary>
        /// The files panel created in the constructor. Save checks its file list to decide whether
        /// a note is empty.
        /// </summary>
        public ucFilesArea FilesArea;
        public int CurrentNoteId;
        public string CurrentNoteTags;
        public string CurrentNoteTitle;
        public string OldTagsString;
        public EventsSheduler eventsSheduler;
        public ToolTip ttMainToolTip;
        public ListBox lbTagsHint;
        /// <summary>
        /// Set only by GetWidthScroll, in pixels.
        /// </summary>
        private int scrollWidth;
        private int scrollHeight;
        private DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection;
        private TimerForm timerForm;
        private int checkPrint;
        private InformationForm informationForm;
        private System.Windows.Forms.Timer timer;
        private TreeNode nodeToBeMove;

        private string oldSearchParameter = "";
        /// <summary>
        /// -1 means no tag cell is selected.
        /// </summary>
        private int gvTagsSelectedCell = -1;
        private int index = 0;
        private Panel helpPanel = new Panel();
        private Label helpLabel = new Label();

        private StatusStrip StatusBar;
        private ToolStripStatusLabel StatusLabel;
        private ToolTip ttHint;
        private ContextMenuStrip cmContextGrid;
        private ToolStripMenuItem cmShowAll;
        private ToolStripMenuItem cmShowFullNotes;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem sortByDateToolStripMenuItem;
        private ToolStripMenuItem cmSortByDate_Desc;
        private ToolStripMenuItem cmSortByDate_Asc;
        private ToolStripMenuItem cmShowFullNotes_Yes;
        private ToolStripMenuItem cmShowFullNotes_No;
        private ToolStripMenuItem showSelectedToolStripMenuItem;
        private OpenFileDialog openFileDialog1;
        private ToolStripMenuItem tsmiFile;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem mergeToolStripMenuItem;
        private ToolStripMenuItem tsmiView;
        private ToolStripMenuItem tsmiTreeView;
        private ToolStripMenuItem tsmiTagsOnly;
        private ToolStripMenuItem tsmiTagsGrid;
        private ToolStripMenuItem tsmiTools;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem tsmiWindow;
        private ToolStripMenuItem tsmiHelp;
        private Panel mainPanelTop;
        private Panel mainPanelCenter;
        private Panel panelCenter;
        private Panel panelTopContainer;
        private Panel panelTop;
        private Panel GridPanel;
        private CollapsibleSplitter collapsibleSplitter1;
        private Panel panelBottomContainer;
        private Panel panelBottom;
        /// <summary>
        /// Public so code outside this class can read or change the tags of the open note.
        /// </summary>
        public RichTextBox rtbTags;
        private Label lableTags;
        private Panel pnLeftGray;
        private Button btAdvanced;
        private Button bSave;
        private Button bNew;
        private Label lbTitle;
        private CollapsibleSplitter collapsibleSplitter2;
        private Panel panelLeftConteiner;
        private DataGridView gvTags;
        private DataGridViewTextBoxColumn Tag;
        private DataGridViewTextBoxColumn Count;
        private TextBox tbSearch;
        private TreeView BigTree;
        private ContextMenuStrip cmsContextTree;
        private ToolStripMenuItem managTagToolStripMenuItem;
        private ToolStripMenuItem selectToolStripMenuItem;
        private Button btCollapse;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripMenuItem deselectAllToolStripMenuItem;
        private ToolStripMenuItem copyNameToolStripMenuItem;
        private ToolStripMenuItem createNoteToolStripMenuItem;
        private ToolStripMenuItem ExpandAllToolStripMenuItem;
        private ToolStripMenuItem CollapseAllToolStripMenuItem;
        private ToolStripMenuItem selectAllToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private Button btInfoEvent;
        private Panel panelTopConteiner;
        private ToolStripMenuItem deselectAllToolStripMenuItem1;
        public NotifyIcon notifyIcon1;
        private ContextMenuStrip cmsForNotifyIcon;
        private ToolStripMenuItem mnOpen;
        private ToolStripMenuItem mnClose;
        private ToolStripMenuItem deleteSelectedToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem1;
        private ToolStripMenuItem showAllEventsToolStripMenuItem;
        private ToolStripMenuItem hideAllActivePopUpToolStripMenuItem;
        private MenuStrip msTopMenu;
        private Label lbTimer;
        private Panel pnTitleForTagsView;
        private Panel panel3;
        private Button btSortByName;
        private Button btSortByCount;
        private Button btCollapseAll;
        private Panel pnContainerForSearchBox;
        private PictureBox pbSearch;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ContextMenuStrip cmsContextgvTags;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem shortToolStripMenuItem;
        private ToolStripMenuItem timerToolStripMenuItem;
        private ToolStripMenuItem birthdayToolStripMenuItem;
        private ToolStripMenuItem eventToolStripMenuItem;
        private ToolStripMenuItem searchToolStripMenuItem;
        private ToolStripMenuItem showCalendarToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private Panel panelForRTBTags;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem systemToolStripMenuItem;
        private ToolStripMenuItem viewModeToolStripMenuItem;
        private ToolStripMenuItem toNewDataFileToolStripMenuItem;
        private ToolStripMenuItem toTxtFileToolStripMenuItem;
        private ToolStripMenuItem toNewDataFileToolStripMenuItem1;
        private ToolStripMenuItem toTxtFileToolStripMenuItem1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem aboutPortableNotesToolStripMenuItem;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private Button bKey;
        private ToolStripMenuItem screenToolStripMenuItem;
        private ToolStripMenuItem markColorToolStripMenuItem;
        private ColorDialog colorDialog1;
        private ToolStripMenuItem getColorToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private Button btColorSort;
        private ContextMenuStrip cmsRTBNote;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem selectAllToolStripMenuItem2;
        private ToolStripMenuItem addFileToolStripMenuItem;
        private OpenFileDialog openFileDialog2;
        private ToolStripMenuItem openSearchToolStripMenuItem;
        private ContextMenuStrip cmsRTBTags;
        private ToolStripMenuItem cutTagsToolStripMenuItem;
        private ToolStripMenuItem copyTagsToolStripMenuItem;
        private ToolStripMenuItem pastTagsToolStripMenuItem;
        private ToolStripMenuItem deleteTagsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem selectallTagsToolStripMenuItem;
        private ToolStripMenuItem setColorForThisTagToolStripMenuItem;
        private ToolStripMenuItem getColorForThisTagToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem databaseCompressionToolStripMenuItem;
        private ToolStripMenuItem selectNotesForThisTagToolStripMenuItem;
        private ToolStripMenuItem selectAllNotesForThisTagToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem newDataFileToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private Panel pnFortbTitle;
        /// <summary>
        /// The title is a RichTextBox rather than a TextBox, which is why SelectionIndent can be
        /// set on it.
        /// </summary>
        public RichTextBox tbTitle;
        private ToolStripMenuItem gridToolStripMenuItem;
        private ToolStripMenuItem deselectAllInToolStripMenuItem;
        private Panel panel2;
        private Panel pnSearchText;
        private Label lbFindtext;
        private Button btCloseSearchPanel;
        private Button btFindNext;
        private TextBox tbSearchText;
        private Panel pFiles;
        private Panel pnForEvent;
        private Button btEventQuestion;
        private LinkLabel lbOpenEventPanel;
        private Button btOpenPnSetEvent;
        /// <summary>
        /// Its inner rtb1 holds the note body. Save reads its Rtf, and the constructor attaches
        /// drag-drop and the encrypt button handlers to it.
        /// </summary>
        public RichTextBoxExtended.RichTextBoxExtended rtbEx;
        private Button btTimer;
        private Button btShowMode;
        private Button btShowCalendarForm;
        private Button btCreateBirthday;
        private Button btSearchOpen;
        private Button btShowPnCreateEvent;
        private Panel pnActions;
        private ToolStripMenuItem selectAllToolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem registrationToolStripMenuItem;
    }
}
