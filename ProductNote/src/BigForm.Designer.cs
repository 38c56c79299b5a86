using System.Windows.Forms;

namespace ProductNote
{
    public partial class BigForm : Form
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BigForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.ttHint = new System.Windows.Forms.ToolTip(this.components);
            this.btInfoEvent = new System.Windows.Forms.Button();
            this.btSortByCount = new System.Windows.Forms.Button();
            this.btSortByName = new System.Windows.Forms.Button();
            this.btCollapseAll = new System.Windows.Forms.Button();
            this.btAdvanced = new System.Windows.Forms.Button();
            this.bSave = new System.Windows.Forms.Button();
            this.bNew = new System.Windows.Forms.Button();
            this.bKey = new System.Windows.Forms.Button();
            this.btColorSort = new System.Windows.Forms.Button();
            this.btCloseSearchPanel = new System.Windows.Forms.Button();
            this.btFindNext = new System.Windows.Forms.Button();
            this.btEventQuestion = new System.Windows.Forms.Button();
            this.btShowMode = new System.Windows.Forms.Button();
            this.btShowCalendarForm = new System.Windows.Forms.Button();
            this.btCreateBirthday = new System.Windows.Forms.Button();
            this.btSearchOpen = new System.Windows.Forms.Button();
            this.btShowPnCreateEvent = new System.Windows.Forms.Button();
            this.btTimer = new System.Windows.Forms.Button();
            this.cmContextGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmShowFullNotes = new System.Windows.Forms.ToolStripMenuItem();
            this.cmShowFullNotes_Yes = new System.Windows.Forms.ToolStripMenuItem();
            this.cmShowFullNotes_No = new System.Windows.Forms.ToolStripMenuItem();
            this.shortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toNewDataFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toTxtFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.sortByDateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmSortByDate_Desc = new System.Windows.Forms.ToolStripMenuItem();
            this.cmSortByDate_Asc = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.deselectAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deselectAllInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mergeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toNewDataFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toTxtFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newDataFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTreeView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTagsOnly = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTagsGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTools = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseCompressionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.viewModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.birthdayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCalendarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutPortableNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainPanelTop = new System.Windows.Forms.Panel();
            this.panelTopConteiner = new System.Windows.Forms.Panel();
            this.pnActions = new System.Windows.Forms.Panel();
            this.pnContainerForSearchBox = new System.Windows.Forms.Panel();
            this.pbSearch = new System.Windows.Forms.PictureBox();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.btCollapse = new System.Windows.Forms.Button();
            this.mainPanelCenter = new System.Windows.Forms.Panel();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.panelTopContainer = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.GridPanel = new System.Windows.Forms.Panel();
            this.collapsibleSplitter1 = new NJFLib.Controls.CollapsibleSplitter();
            this.panelBottomContainer = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelForRTBTags = new System.Windows.Forms.Panel();
            this.rtbTags = new System.Windows.Forms.RichTextBox();
            this.cmsRTBTags = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pastTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.selectallTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lableTags = new System.Windows.Forms.Label();
            this.pnSearchText = new System.Windows.Forms.Panel();
            this.lbFindtext = new System.Windows.Forms.Label();
            this.tbSearchText = new System.Windows.Forms.TextBox();
            this.pnFortbTitle = new System.Windows.Forms.Panel();
            this.tbTitle = new System.Windows.Forms.RichTextBox();
            this.pFiles = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnForEvent = new System.Windows.Forms.Panel();
            this.lbOpenEventPanel = new System.Windows.Forms.LinkLabel();
            this.btOpenPnSetEvent = new System.Windows.Forms.Button();
            this.rtbEx = new RichTextBoxExtended.RichTextBoxExtended();
            this.cmsRTBNote = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.addFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnLeftGray = new System.Windows.Forms.Panel();
            this.collapsibleSplitter2 = new NJFLib.Controls.CollapsibleSplitter();
            this.panelLeftConteiner = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pnTitleForTagsView = new System.Windows.Forms.Panel();
            this.gvTags = new System.Windows.Forms.DataGridView();
            this.Tag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsContextgvTags = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllNotesForThisTagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.setColorForThisTagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getColorForThisTagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.BigTree = new System.Windows.Forms.TreeView();
            this.cmsContextTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deselectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.selectNotesForThisTagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.copyNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ExpandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CollapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.markColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.managTagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsForNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showAllEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideAllActivePopUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.screenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnClose = new System.Windows.Forms.ToolStripMenuItem();
            this.msTopMenu = new System.Windows.Forms.MenuStrip();
            this.registrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lbTimer = new System.Windows.Forms.Label();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.cmContextGrid.SuspendLayout();
            this.mainPanelTop.SuspendLayout();
            this.panelTopConteiner.SuspendLayout();
            this.pnActions.SuspendLayout();
            this.pnContainerForSearchBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSearch)).BeginInit();
            this.mainPanelCenter.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.panelTopContainer.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelBottomContainer.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelForRTBTags.SuspendLayout();
            this.cmsRTBTags.SuspendLayout();
            this.pnSearchText.SuspendLayout();
            this.pnFortbTitle.SuspendLayout();
            this.pnForEvent.SuspendLayout();
            this.cmsRTBNote.SuspendLayout();
            this.pnLeftGray.SuspendLayout();
            this.panelLeftConteiner.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnTitleForTagsView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvTags)).BeginInit();
            this.cmsContextgvTags.SuspendLayout();
            this.cmsContextTree.SuspendLayout();
            this.cmsForNotifyIcon.SuspendLayout();
            this.msTopMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusBar
            // 
            this.StatusBar.Location = new System.Drawing.Point(0, 488);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(792, 22);
            this.StatusBar.TabIndex = 0;
            this.StatusBar.Text = "statusStrip1";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // btInfoEvent
            // 
            this.btInfoEvent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btInfoEvent.BackgroundImage = global::ProductNote.Properties.Resources.flag_gray;
            this.btInfoEvent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btInfoEvent.FlatAppearance.BorderSize = 0;
            this.btInfoEvent.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btInfoEvent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btInfoEvent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btInfoEvent.Location = new System.Drawing.Point(13, 131);
            this.btInfoEvent.Name = "btInfoEvent";
            this.btInfoEvent.Size = new System.Drawing.Size(18, 18);
            this.btInfoEvent.TabIndex = 0;
            this.btInfoEvent.TabStop = false;
            this.btInfoEvent.Tag = "-1";
            this.ttHint.SetToolTip(this.btInfoEvent, "This note have event");
            this.btInfoEvent.UseVisualStyleBackColor = true;
            this.btInfoEvent.Visible = false;
            this.btInfoEvent.MouseLeave += new System.EventHandler(this.btInfoEvent_MouseLeave);
            this.btInfoEvent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btInfoEvent_MouseMove);
            this.btInfoEvent.Click += new System.EventHandler(this.btInfoEvent_Click);
            this.btInfoEvent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // btSortByCount
            // 
            this.btSortByCount.BackgroundImage = global::ProductNote.Properties.Resources.sortCount_asc;
            this.btSortByCount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btSortByCount.FlatAppearance.BorderSize = 0;
            this.btSortByCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSortByCount.Location = new System.Drawing.Point(29, 1);
            this.btSortByCount.Name = "btSortByCount";
            this.btSortByCount.Size = new System.Drawing.Size(22, 19);
            this.btSortByCount.TabIndex = 0;
            this.btSortByCount.TabStop = false;
            this.ttHint.SetToolTip(this.btSortByCount, "Sort by count");
            this.btSortByCount.UseVisualStyleBackColor = true;
            this.btSortByCount.MouseLeave += new System.EventHandler(this.btSortByCount_MouseLeave);
            this.btSortByCount.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btSortByCount_MouseMove);
            this.btSortByCount.Click += new System.EventHandler(this.btSortByCount_Click);
            this.btSortByCount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // btSortByName
            // 
            this.btSortByName.BackgroundImage = global::ProductNote.Properties.Resources.sort_desc_gray;
            this.btSortByName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btSortByName.FlatAppearance.BorderSize = 0;
            this.btSortByName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSortByName.Location = new System.Drawing.Point(56, 1);
            this.btSortByName.Name = "btSortByName";
            this.btSortByName.Size = new System.Drawing.Size(25, 19);
            this.btSortByName.TabIndex = 0;
            this.btSortByName.TabStop = false;
            this.ttHint.SetToolTip(this.btSortByName, "Sort by name");
            this.btSortByName.UseVisualStyleBackColor = true;
            this.btSortByName.MouseLeave += new System.EventHandler(this.btSortByName_MouseLeave);
            this.btSortByName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btSortByName_MouseMove);
            this.btSortByName.Click += new System.EventHandler(this.btSort_Click);
            this.btSortByName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // btCollapseAll
            // 
            this.btCollapseAll.BackgroundImage = global::ProductNote.Properties.Resources.collapseAll;
            this.btCollapseAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btCollapseAll.FlatAppearance.BorderSize = 0;
            this.btCollapseAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCollapseAll.Location = new System.Drawing.Point(3, 1);
            this.btCollapseAll.Name = "btCollapseAll";
            this.btCollapseAll.Size = new System.Drawing.Size(19, 19);
            this.btCollapseAll.TabIndex = 0;
            this.btCollapseAll.TabStop = false;
            this.ttHint.SetToolTip(this.btCollapseAll, "Collapse All");
            this.btCollapseAll.UseVisualStyleBackColor = true;
            this.btCollapseAll.MouseLeave += new System.EventHandler(this.Button_MouseLeave_ForHelp);
            this.btCollapseAll.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove_ForHelp);
            this.btCollapseAll.Click += new System.EventHandler(this.btCollapseAll_Click);
            this.btCollapseAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // btAdvanced
            // 
            this.btAdvanced.BackColor = System.Drawing.SystemColors.Control;
            this.btAdvanced.BackgroundImage = global::ProductNote.Properties.Resources.Advanced;
            this.btAdvanced.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btAdvanced.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAdvanced.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btAdvanced.Location = new System.Drawing.Point(5, 50);
            this.btAdvanced.Name = "btAdvanced";
            this.btAdvanced.Size = new System.Drawing.Size(36, 33);
            this.btAdvanced.TabIndex = 0;
            this.btAdvanced.TabStop = false;
            this.ttHint.SetToolTip(this.btAdvanced, "Advanced");
            this.btAdvanced.UseVisualStyleBackColor = false;
            this.btAdvanced.MouseLeave += new System.EventHandler(this.Button_MouseLeave_ForHelp);
            this.btAdvanced.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove_ForHelp);
            this.btAdvanced.Click += new System.EventHandler(this.btAdvanced_Click);
            this.btAdvanced.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // bSave
            // 
            this.bSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bSave.BackColor = System.Drawing.SystemColors.Control;
            this.bSave.BackgroundImage = global::ProductNote.Properties.Resources.save;
            this.bSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bSave.Location = new System.Drawing.Point(5, 201);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(36, 32);
            this.bSave.TabIndex = 4;
            this.ttHint.SetToolTip(this.bSave, "Save");
            this.bSave.UseVisualStyleBackColor = false;
            this.bSave.MouseLeave += new System.EventHandler(this.Button_MouseLeave_ForHelp);
            this.bSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove_ForHelp);
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            this.bSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // bNew
            // 
            this.bNew.BackColor = System.Drawing.SystemColors.Control;
            this.bNew.BackgroundImage = global::ProductNote.Properties.Resources._new;
            this.bNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bNew.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bNew.Location = new System.Drawing.Point(5, 4);
            this.bNew.Name = "bNew";
            this.bNew.Size = new System.Drawing.Size(36, 32);
            this.bNew.TabIndex = 0;
            this.bNew.TabStop = false;
            this.ttHint.SetToolTip(this.bNew, "New");
            this.bNew.UseVisualStyleBackColor = false;
            this.bNew.MouseLeave += new System.EventHandler(this.Button_MouseLeave_ForHelp);
            this.bNew.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove_ForHelp);
            this.bNew.Click += new System.EventHandler(this.bNewNote_Click);
            this.bNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // bKey
            // 
            this.bKey.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bKey.BackgroundImage = global::ProductNote.Properties.Resources.encrypt_gray;
            this.bKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bKey.FlatAppearance.BorderSize = 0;
            this.bKey.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bKey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bKey.Location = new System.Drawing.Point(12, 133);
            this.bKey.Name = "bKey";
            this.bKey.Size = new System.Drawing.Size(20, 14);
            this.bKey.TabIndex = 0;
            this.bKey.TabStop = false;
            this.bKey.Tag = "-1";
            this.ttHint.SetToolTip(this.bKey, "Encrypted");
            this.bKey.UseVisualStyleBackColor = true;
            this.bKey.Visible = false;
            this.bKey.MouseLeave += new System.EventHandler(this.bKey_MouseLeave);
            this.bKey.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bKey_MouseMove);
            this.bKey.Click += new System.EventHandler(this.bKey_Click);
            this.bKey.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // btColorSort
            // 
            this.btColorSort.BackgroundImage = global::ProductNote.Properties.Resources.color_sort_desc_gray;
            this.btColorSort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btColorSort.FlatAppearance.BorderSize = 0;
            this.btColorSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btColorSort.Location = new System.Drawing.Point(88, 1);
            this.btColorSort.Name = "btColorSort";
            this.btColorSort.Size = new System.Drawing.Size(25, 19);
            this.btColorSort.TabIndex = 0;
            this.btColorSort.TabStop = false;
            this.ttHint.SetToolTip(this.btColorSort, "Sort by color");
            this.btColorSort.UseVisualStyleBackColor = true;
            this.btColorSort.MouseLeave += new System.EventHandler(this.btColorSort_MouseLeave);
            this.btColorSort.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btColorSort_MouseMove);
            this.btColorSort.Click += new System.EventHandler(this.btColorSort_Click);
            this.btColorSort.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // btCloseSearchPanel
            // 
            this.btCloseSearchPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCloseSearchPanel.BackgroundImage")));
            this.btCloseSearchPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btCloseSearchPanel.FlatAppearance.BorderSize = 0;
            this.btCloseSearchPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCloseSearchPanel.Location = new System.Drawing.Point(2, 3);
            this.btCloseSearchPanel.Name = "btCloseSearchPanel";
            this.btCloseSearchPanel.Size = new System.Drawing.Size(16, 16);
            this.btCloseSearchPanel.TabIndex = 0;
            this.btCloseSearchPanel.TabStop = false;
            this.ttHint.SetToolTip(this.btCloseSearchPanel, "Close search panel");
            this.btCloseSearchPanel.UseVisualStyleBackColor = true;
            this.btCloseSearchPanel.Click += new System.EventHandler(this.btCloseSearchPanel_Click);
            // 
            // btFindNext
            // 
            this.btFindNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btFindNext.BackgroundImage")));
            this.btFindNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btFindNext.FlatAppearance.BorderSize = 0;
            this.btFindNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFindNext.Location = new System.Drawing.Point(266, 2);
            this.btFindNext.Name = "btFindNext";
            this.btFindNext.Size = new System.Drawing.Size(21, 20);
            this.btFindNext.TabIndex = 0;
            this.btFindNext.TabStop = false;
            this.ttHint.SetToolTip(this.btFindNext, "Next");
            this.btFindNext.UseVisualStyleBackColor = true;
            this.btFindNext.Click += new System.EventHandler(this.btFindNext_Click);
            // 
            // btEventQuestion
            // 
            this.btEventQuestion.BackgroundImage = global::ProductNote.Properties.Resources.about_gray;
            this.btEventQuestion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btEventQuestion.FlatAppearance.BorderSize = 0;
            this.btEventQuestion.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btEventQuestion.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btEventQuestion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btEventQuestion.Location = new System.Drawing.Point(200, 2);
            this.btEventQuestion.Name = "btEventQuestion";
            this.btEventQuestion.Size = new System.Drawing.Size(18, 18);
            this.btEventQuestion.TabIndex = 0;
            this.btEventQuestion.TabStop = false;
            this.ttHint.SetToolTip(this.btEventQuestion, "That such an event?");
            this.btEventQuestion.UseVisualStyleBackColor = true;
            this.btEventQuestion.MouseLeave += new System.EventHandler(this.btEventInfo_MouseLeave);
            this.btEventQuestion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btEventInfo_MouseMove);
            this.btEventQuestion.Click += new System.EventHandler(this.btEventQuestion_Click);
            // 
            // btShowMode
            // 
            this.btShowMode.BackColor = System.Drawing.Color.Transparent;
            this.btShowMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btShowMode.FlatAppearance.BorderSize = 0;
            this.btShowMode.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btShowMode.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btShowMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btShowMode.Image = global::ProductNote.Properties.Resources.standart;
            this.btShowMode.Location = new System.Drawing.Point(2, 0);
            this.btShowMode.Name = "btShowMode";
            this.btShowMode.Size = new System.Drawing.Size(27, 26);
            this.btShowMode.TabIndex = 0;
            this.btShowMode.TabStop = false;
            this.ttHint.SetToolTip(this.btShowMode, "View mode");
            this.btShowMode.UseVisualStyleBackColor = false;
            this.btShowMode.MouseLeave += new System.EventHandler(this.Button_MouseLeave_ForHelp);
            this.btShowMode.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove_ForHelp);
            this.btShowMode.Click += new System.EventHandler(this.btShowMode_Click);
            this.btShowMode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // btShowCalendarForm
            // 
            this.btShowCalendarForm.BackColor = System.Drawing.Color.Transparent;
            this.btShowCalendarForm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btShowCalendarForm.FlatAppearance.BorderSize = 0;
            this.btShowCalendarForm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btShowCalendarForm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btShowCalendarForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btShowCalendarForm.Image = global::ProductNote.Properties.Resources.kalendar;
            this.btShowCalendarForm.Location = new System.Drawing.Point(138, 0);
            this.btShowCalendarForm.Name = "btShowCalendarForm";
            this.btShowCalendarForm.Size = new System.Drawing.Size(27, 26);
            this.btShowCalendarForm.TabIndex = 0;
            this.btShowCalendarForm.TabStop = false;
            this.ttHint.SetToolTip(this.btShowCalendarForm, "Calendar");
            this.btShowCalendarForm.UseVisualStyleBackColor = false;
            this.btShowCalendarForm.MouseLeave += new System.EventHandler(this.Button_MouseLeave_ForHelp);
            this.btShowCalendarForm.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove_ForHelp);
            this.btShowCalendarForm.Click += new System.EventHandler(this.btShowCalendarForm_Click);
            this.btShowCalendarForm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // btCreateBirthday
            // 
            this.btCreateBirthday.BackColor = System.Drawing.Color.Transparent;
            this.btCreateBirthday.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btCreateBirthday.FlatAppearance.BorderSize = 0;
            this.btCreateBirthday.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btCreateBirthday.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btCreateBirthday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCreateBirthday.Image = global::ProductNote.Properties.Resources.party;
            this.btCreateBirthday.Location = new System.Drawing.Point(72, 0);
            this.btCreateBirthday.Name = "btCreateBirthday";
            this.btCreateBirthday.Size = new System.Drawing.Size(27, 26);
            this.btCreateBirthday.TabIndex = 1;
            this.btCreateBirthday.TabStop = false;
            this.ttHint.SetToolTip(this.btCreateBirthday, "Create birthday");
            this.btCreateBirthday.UseVisualStyleBackColor = false;
            this.btCreateBirthday.MouseLeave += new System.EventHandler(this.Button_MouseLeave_ForHelp);
            this.btCreateBirthday.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove_ForHelp);
            this.btCreateBirthday.Click += new System.EventHandler(this.btCreateBirthday_Click);
            this.btCreateBirthday.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // btSearchOpen
            // 
            this.btSearchOpen.BackColor = System.Drawing.Color.Transparent;
            this.btSearchOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btSearchOpen.FlatAppearance.BorderSize = 0;
            this.btSearchOpen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btSearchOpen.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btSearchOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSearchOpen.Image = global::ProductNote.Properties.Resources.search;
            this.btSearchOpen.Location = new System.Drawing.Point(175, 0);
            this.btSearchOpen.Name = "btSearchOpen";
            this.btSearchOpen.Size = new System.Drawing.Size(27, 26);
            this.btSearchOpen.TabIndex = 0;
            this.btSearchOpen.TabStop = false;
            this.ttHint.SetToolTip(this.btSearchOpen, "Search");
            this.btSearchOpen.UseVisualStyleBackColor = false;
            this.btSearchOpen.MouseLeave += new System.EventHandler(this.Button_MouseLeave_ForHelp);
            this.btSearchOpen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove_ForHelp);
            this.btSearchOpen.Click += new System.EventHandler(this.btSearchOpen_Click);
            this.btSearchOpen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // btShowPnCreateEvent
            // 
            this.btShowPnCreateEvent.BackColor = System.Drawing.Color.Transparent;
            this.btShowPnCreateEvent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btShowPnCreateEvent.FlatAppearance.BorderSize = 0;
            this.btShowPnCreateEvent.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btShowPnCreateEvent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btShowPnCreateEvent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btShowPnCreateEvent.Image = global::ProductNote.Properties.Resources.events;
            this.btShowPnCreateEvent.Location = new System.Drawing.Point(102, 0);
            this.btShowPnCreateEvent.Name = "btShowPnCreateEvent";
            this.btShowPnCreateEvent.Size = new System.Drawing.Size(27, 26);
            this.btShowPnCreateEvent.TabIndex = 2;
            this.btShowPnCreateEvent.TabStop = false;
            this.ttHint.SetToolTip(this.btShowPnCreateEvent, "Create event");
            this.btShowPnCreateEvent.UseVisualStyleBackColor = false;
            this.btShowPnCreateEvent.MouseLeave += new System.EventHandler(this.Button_MouseLeave_ForHelp);
            this.btShowPnCreateEvent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove_ForHelp);
            this.btShowPnCreateEvent.Click += new System.EventHandler(this.btShowPnCreateEvent_Click);
            this.btShowPnCreateEvent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // btTimer
            // 
            this.btTimer.BackColor = System.Drawing.Color.Transparent;
            this.btTimer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btTimer.FlatAppearance.BorderSize = 0;
            this.btTimer.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btTimer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btTimer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btTimer.Image = global::ProductNote.Properties.Resources.alarm;
            this.btTimer.Location = new System.Drawing.Point(37, 0);
            this.btTimer.Name = "btTimer";
            this.btTimer.Size = new System.Drawing.Size(27, 26);
            this.btTimer.TabIndex = 0;
            this.btTimer.TabStop = false;
            this.ttHint.SetToolTip(this.btTimer, "Timer");
            this.btTimer.UseVisualStyleBackColor = false;
            this.btTimer.MouseLeave += new System.EventHandler(this.Button_MouseLeave_ForHelp);
            this.btTimer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove_ForHelp);
            this.btTimer.Click += new System.EventHandler(this.btTimer_Click);
            this.btTimer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown_ForHelp);
            // 
            // cmContextGrid
            // 
            this.cmContextGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmShowAll,
            this.cmShowFullNotes,
            this.showSelectedToolStripMenuItem,
            this.deleteSelectedToolStripMenuItem,
            this.toolStripSeparator13,
            this.sortByDateToolStripMenuItem,
            this.selectAllToolStripMenuItem3,
            this.selectAllToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.deselectAllToolStripMenuItem1,
            this.deselectAllInToolStripMenuItem});
            this.cmContextGrid.Name = "cmContextGrid";
            this.cmContextGrid.Size = new System.Drawing.Size(188, 214);
            // 
            // cmShowAll
            // 
            this.cmShowAll.Name = "cmShowAll";
            this.cmShowAll.Size = new System.Drawing.Size(187, 22);
            this.cmShowAll.Text = "Show all";
            this.cmShowAll.Click += new System.EventHandler(this.cmShowAll_Click);
            // 
            // cmShowFullNotes
            // 
            this.cmShowFullNotes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmShowFullNotes_Yes,
            this.cmShowFullNotes_No,
            this.shortToolStripMenuItem,
            this.gridToolStripMenuItem});
            this.cmShowFullNotes.Name = "cmShowFullNotes";
            this.cmShowFullNotes.Size = new System.Drawing.Size(187, 22);
            this.cmShowFullNotes.Text = "View mode";
            // 
            // cmShowFullNotes_Yes
            // 
            this.cmShowFullNotes_Yes.Name = "cmShowFullNotes_Yes";
            this.cmShowFullNotes_Yes.Size = new System.Drawing.Size(127, 22);
            this.cmShowFullNotes_Yes.Text = "Full";
            this.cmShowFullNotes_Yes.Click += new System.EventHandler(this.cmShowFullNotes_Yes_Click);
            // 
            // cmShowFullNotes_No
            // 
            this.cmShowFullNotes_No.Name = "cmShowFullNotes_No";
            this.cmShowFullNotes_No.Size = new System.Drawing.Size(127, 22);
            this.cmShowFullNotes_No.Text = "Standart";
            this.cmShowFullNotes_No.Click += new System.EventHandler(this.cmShowFullNotes_No_Click);
            // 
            // shortToolStripMenuItem
            // 
            this.shortToolStripMenuItem.Name = "shortToolStripMenuItem";
            this.shortToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.shortToolStripMenuItem.Text = "Short";
            this.shortToolStripMenuItem.Click += new System.EventHandler(this.shortToolStripMenuItem_Click);
            // 
            // gridToolStripMenuItem
            // 
            this.gridToolStripMenuItem.Name = "gridToolStripMenuItem";
            this.gridToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.gridToolStripMenuItem.Text = "Grid";
            this.gridToolStripMenuItem.Click += new System.EventHandler(this.gridToolStripMenuItem_Click);
            // 
            // showSelectedToolStripMenuItem
            // 
            this.showSelectedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toNewDataFileToolStripMenuItem,
            this.toTxtFileToolStripMenuItem});
            this.showSelectedToolStripMenuItem.Name = "showSelectedToolStripMenuItem";
            this.showSelectedToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.showSelectedToolStripMenuItem.Text = "Export";
            // 
            // toNewDataFileToolStripMenuItem
            // 
            this.toNewDataFileToolStripMenuItem.Name = "toNewDataFileToolStripMenuItem";
            this.toNewDataFileToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.toNewDataFileToolStripMenuItem.Text = "to new data file";
            this.toNewDataFileToolStripMenuItem.Click += new System.EventHandler(this.toNewDataFileToolStripMenuItem_Click);
            // 
            // toTxtFileToolStripMenuItem
            // 
            this.toTxtFileToolStripMenuItem.Name = "toTxtFileToolStripMenuItem";
            this.toTxtFileToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.toTxtFileToolStripMenuItem.Text = "to txt file";
            this.toTxtFileToolStripMenuItem.Click += new System.EventHandler(this.toTxtFileToolStripMenuItem_Click);
            // 
            // deleteSelectedToolStripMenuItem
            // 
            this.deleteSelectedToolStripMenuItem.Name = "deleteSelectedToolStripMenuItem";
            this.deleteSelectedToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.deleteSelectedToolStripMenuItem.Text = "Delete selected";
            this.deleteSelectedToolStripMenuItem.Click += new System.EventHandler(this.deleteSelectedToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(184, 6);
            // 
            // sortByDateToolStripMenuItem
            // 
            this.sortByDateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmSortByDate_Desc,
            this.cmSortByDate_Asc});
            this.sortByDateToolStripMenuItem.Name = "sortByDateToolStripMenuItem";
            this.sortByDateToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.sortByDateToolStripMenuItem.Text = "Sort by date";
            // 
            // cmSortByDate_Desc
            // 
            this.cmSortByDate_Desc.Checked = true;
            this.cmSortByDate_Desc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cmSortByDate_Desc.Name = "cmSortByDate_Desc";
            this.cmSortByDate_Desc.Size = new System.Drawing.Size(140, 22);
            this.cmSortByDate_Desc.Text = "Ascending";
            this.cmSortByDate_Desc.Click += new System.EventHandler(this.cmSortByDate_Desc_Click);
            // 
            // cmSortByDate_Asc
            // 
            this.cmSortByDate_Asc.Name = "cmSortByDate_Asc";
            this.cmSortByDate_Asc.Size = new System.Drawing.Size(140, 22);
            this.cmSortByDate_Asc.Text = "Descending";
            this.cmSortByDate_Asc.Click += new System.EventHandler(this.cmSortByDate_Asc_Click);
            // 
            // selectAllToolStripMenuItem3
            // 
            this.selectAllToolStripMenuItem3.Name = "selectAllToolStripMenuItem3";
            this.selectAllToolStripMenuItem3.Size = new System.Drawing.Size(187, 22);
            this.selectAllToolStripMenuItem3.Text = "Select all";
            this.selectAllToolStripMenuItem3.Click += new System.EventHandler(this.selectAllToolStripMenuItem3_Click);
            // 
            // selectAllToolStripMenuItem1
            // 
            this.selectAllToolStripMenuItem1.Name = "selectAllToolStripMenuItem1";
            this.selectAllToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
            this.selectAllToolStripMenuItem1.Text = "Select all displayed";
            this.selectAllToolStripMenuItem1.Click += new System.EventHandler(this.selectAllToolStripMenuItem1_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(184, 6);
            // 
            // deselectAllToolStripMenuItem1
            // 
            this.deselectAllToolStripMenuItem1.Name = "deselectAllToolStripMenuItem1";
            this.deselectAllToolStripMenuItem1.Size = new System.Drawing.Size(187, 22);
            this.deselectAllToolStripMenuItem1.Text = "Deselect all";
            this.deselectAllToolStripMenuItem1.Click += new System.EventHandler(this.deselectAllToolStripMenuItem1_Click);
            // 
            // deselectAllInToolStripMenuItem
            // 
            this.deselectAllInToolStripMenuItem.Name = "deselectAllInToolStripMenuItem";
            this.deselectAllInToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.deselectAllInToolStripMenuItem.Text = "Deselect all displayed";
            this.deselectAllInToolStripMenuItem.Click += new System.EventHandler(this.deselectAllInToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "notes.ptn";
            this.openFileDialog1.Filter = "*.ptn|*.PTN";
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.saveToolStripMenuItem1,
            this.toolStripSeparator4,
            this.openToolStripMenuItem,
            this.mergeToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.newDataFileToolStripMenuItem,
            this.toolStripSeparator3,
            this.printToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Size = new System.Drawing.Size(35, 20);
            this.tsmiFile.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.newToolStripMenuItem.Text = "New note";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem1
            // 
            this.saveToolStripMenuItem1.Image = global::ProductNote.Properties.Resources.save;
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem1.Size = new System.Drawing.Size(170, 22);
            this.saveToolStripMenuItem1.Text = "Save";
            this.saveToolStripMenuItem1.Click += new System.EventHandler(this.saveToolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(167, 6);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // mergeToolStripMenuItem
            // 
            this.mergeToolStripMenuItem.Name = "mergeToolStripMenuItem";
            this.mergeToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.mergeToolStripMenuItem.Text = "Merge";
            this.mergeToolStripMenuItem.Click += new System.EventHandler(this.mergeToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toNewDataFileToolStripMenuItem1,
            this.toTxtFileToolStripMenuItem1});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.exportToolStripMenuItem.Text = "Export";
            // 
            // toNewDataFileToolStripMenuItem1
            // 
            this.toNewDataFileToolStripMenuItem1.Name = "toNewDataFileToolStripMenuItem1";
            this.toNewDataFileToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.toNewDataFileToolStripMenuItem1.Text = "to new data file";
            this.toNewDataFileToolStripMenuItem1.Click += new System.EventHandler(this.toNewDataFileToolStripMenuItem_Click);
            // 
            // toTxtFileToolStripMenuItem1
            // 
            this.toTxtFileToolStripMenuItem1.Name = "toTxtFileToolStripMenuItem1";
            this.toTxtFileToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.toTxtFileToolStripMenuItem1.Text = "to txt file";
            this.toTxtFileToolStripMenuItem1.Click += new System.EventHandler(this.toTxtFileToolStripMenuItem_Click);
            // 
            // newDataFileToolStripMenuItem
            // 
            this.newDataFileToolStripMenuItem.Name = "newDataFileToolStripMenuItem";
            this.newDataFileToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.newDataFileToolStripMenuItem.Text = "New data file";
            this.newDataFileToolStripMenuItem.Click += new System.EventHandler(this.newDataFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(167, 6);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = global::ProductNote.Properties.Resources.print;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // tsmiView
            // 
            this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTreeView,
            this.tsmiTagsOnly,
            this.tsmiTagsGrid});
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(41, 20);
            this.tsmiView.Text = "View";
            // 
            // tsmiTreeView
            // 
            this.tsmiTreeView.Name = "tsmiTreeView";
            this.tsmiTreeView.Size = new System.Drawing.Size(169, 22);
            this.tsmiTreeView.Text = "Related tags tree";
            this.tsmiTreeView.Visible = false;
            this.tsmiTreeView.Click += new System.EventHandler(this.treeViewToolStripMenuItem_Click);
            // 
            // tsmiTagsOnly
            // 
            this.tsmiTagsOnly.Checked = true;
            this.tsmiTagsOnly.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiTagsOnly.Name = "tsmiTagsOnly";
            this.tsmiTagsOnly.Size = new System.Drawing.Size(169, 22);
            this.tsmiTagsOnly.Text = "Tags tree";
            this.tsmiTagsOnly.Click += new System.EventHandler(this.tagsOnlyToolStripMenuItem_Click);
            // 
            // tsmiTagsGrid
            // 
            this.tsmiTagsGrid.Name = "tsmiTagsGrid";
            this.tsmiTagsGrid.Size = new System.Drawing.Size(169, 22);
            this.tsmiTagsGrid.Text = "Tags list";
            this.tsmiTagsGrid.Click += new System.EventHandler(this.tagsGridToolStripMenuItem_Click);
            // 
            // tsmiTools
            // 
            this.tsmiTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.systemToolStripMenuItem,
            this.databaseCompressionToolStripMenuItem});
            this.tsmiTools.Name = "tsmiTools";
            this.tsmiTools.Size = new System.Drawing.Size(44, 20);
            this.tsmiTools.Text = "Tools";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = global::ProductNote.Properties.Resources.settings;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // systemToolStripMenuItem
            // 
            this.systemToolStripMenuItem.Image = global::ProductNote.Properties.Resources.db;
            this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
            this.systemToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.systemToolStripMenuItem.Text = "System";
            this.systemToolStripMenuItem.Click += new System.EventHandler(this.systemToolStripMenuItem_Click);
            // 
            // databaseCompressionToolStripMenuItem
            // 
            this.databaseCompressionToolStripMenuItem.Image = global::ProductNote.Properties.Resources.compress;
            this.databaseCompressionToolStripMenuItem.Name = "databaseCompressionToolStripMenuItem";
            this.databaseCompressionToolStripMenuItem.Size = new System.Drawing.Size(194, 22);
            this.databaseCompressionToolStripMenuItem.Text = "Compression database";
            this.databaseCompressionToolStripMenuItem.Visible = false;
            this.databaseCompressionToolStripMenuItem.Click += new System.EventHandler(this.databaseCompressionToolStripMenuItem_Click);
            // 
            // tsmiWindow
            // 
            this.tsmiWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewModeToolStripMenuItem,
            this.timerToolStripMenuItem,
            this.birthdayToolStripMenuItem,
            this.eventToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.showCalendarToolStripMenuItem});
            this.tsmiWindow.Name = "tsmiWindow";
            this.tsmiWindow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.tsmiWindow.Size = new System.Drawing.Size(54, 20);
            this.tsmiWindow.Text = "Actions";
            // 
            // viewModeToolStripMenuItem
            // 
            this.viewModeToolStripMenuItem.Image = global::ProductNote.Properties.Resources.standart_menu;
            this.viewModeToolStripMenuItem.Name = "viewModeToolStripMenuItem";
            this.viewModeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.viewModeToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.viewModeToolStripMenuItem.Text = "View mode";
            this.viewModeToolStripMenuItem.Click += new System.EventHandler(this.viewModeToolStripMenuItem_Click);
            // 
            // timerToolStripMenuItem
            // 
            this.timerToolStripMenuItem.Image = global::ProductNote.Properties.Resources.timer_menu;
            this.timerToolStripMenuItem.Name = "timerToolStripMenuItem";
            this.timerToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.timerToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.timerToolStripMenuItem.Text = "Timer";
            this.timerToolStripMenuItem.Click += new System.EventHandler(this.timerToolStripMenuItem_Click);
            // 
            // birthdayToolStripMenuItem
            // 
            this.birthdayToolStripMenuItem.Image = global::ProductNote.Properties.Resources.party_menu;
            this.birthdayToolStripMenuItem.Name = "birthdayToolStripMenuItem";
            this.birthdayToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.birthdayToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.birthdayToolStripMenuItem.Text = "Birthday";
            this.birthdayToolStripMenuItem.Click += new System.EventHandler(this.birthdayToolStripMenuItem_Click);
            // 
            // eventToolStripMenuItem
            // 
            this.eventToolStripMenuItem.Image = global::ProductNote.Properties.Resources.flag_menu;
            this.eventToolStripMenuItem.Name = "eventToolStripMenuItem";
            this.eventToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.eventToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.eventToolStripMenuItem.Text = "Event";
            this.eventToolStripMenuItem.Click += new System.EventHandler(this.eventToolStripMenuItem_Click);
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Image = global::ProductNote.Properties.Resources.search_menu;
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.searchToolStripMenuItem.Text = "Search";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // showCalendarToolStripMenuItem
            // 
            this.showCalendarToolStripMenuItem.Image = global::ProductNote.Properties.Resources.calendar_menu;
            this.showCalendarToolStripMenuItem.Name = "showCalendarToolStripMenuItem";
            this.showCalendarToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.showCalendarToolStripMenuItem.Size = new System.Drawing.Size(176, 22);
            this.showCalendarToolStripMenuItem.Text = "Calendar";
            this.showCalendarToolStripMenuItem.Click += new System.EventHandler(this.showCalendarToolStripMenuItem_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.aboutPortableNotesToolStripMenuItem});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(40, 20);
            this.tsmiHelp.Text = "Help";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aboutPortableNotesToolStripMenuItem
            // 
            this.aboutPortableNotesToolStripMenuItem.Name = "aboutPortableNotesToolStripMenuItem";
            this.aboutPortableNotesToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.aboutPortableNotesToolStripMenuItem.Text = "About Portable Tag Notes";
            this.aboutPortableNotesToolStripMenuItem.Click += new System.EventHandler(this.aboutPortableNotesToolStripMenuItem_Click);
            // 
            // mainPanelTop
            // 
            this.mainPanelTop.Controls.Add(this.panelTopConteiner);
            this.mainPanelTop.Controls.Add(this.btCollapse);
            this.mainPanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainPanelTop.Location = new System.Drawing.Point(0, 24);
            this.mainPanelTop.Name = "mainPanelTop";
            this.mainPanelTop.Size = new System.Drawing.Size(792, 32);
            this.mainPanelTop.TabIndex = 0;
            // 
            // panelTopConteiner
            // 
            this.panelTopConteiner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTopConteiner.BackColor = System.Drawing.SystemColors.Control;
            this.panelTopConteiner.Controls.Add(this.pnActions);
            this.panelTopConteiner.Controls.Add(this.pnContainerForSearchBox);
            this.panelTopConteiner.Location = new System.Drawing.Point(0, 0);
            this.panelTopConteiner.Name = "panelTopConteiner";
            this.panelTopConteiner.Size = new System.Drawing.Size(792, 26);
            this.panelTopConteiner.TabIndex = 0;
            // 
            // pnActions
            // 
            this.pnActions.Controls.Add(this.btShowMode);
            this.pnActions.Controls.Add(this.btSearchOpen);
            this.pnActions.Controls.Add(this.btCreateBirthday);
            this.pnActions.Controls.Add(this.btTimer);
            this.pnActions.Controls.Add(this.btShowCalendarForm);
            this.pnActions.Controls.Add(this.btShowPnCreateEvent);
            this.pnActions.Location = new System.Drawing.Point(232, 0);
            this.pnActions.Name = "pnActions";
            this.pnActions.Size = new System.Drawing.Size(211, 26);
            this.pnActions.TabIndex = 0;
            // 
            // pnContainerForSearchBox
            // 
            this.pnContainerForSearchBox.BackColor = System.Drawing.Color.White;
            this.pnContainerForSearchBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnContainerForSearchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnContainerForSearchBox.Controls.Add(this.pbSearch);
            this.pnContainerForSearchBox.Controls.Add(this.tbSearch);
            this.pnContainerForSearchBox.Location = new System.Drawing.Point(4, 5);
            this.pnContainerForSearchBox.Name = "pnContainerForSearchBox";
            this.pnContainerForSearchBox.Size = new System.Drawing.Size(223, 20);
            this.pnContainerForSearchBox.TabIndex = 0;
            // 
            // pbSearch
            // 
            this.pbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbSearch.BackgroundImage = global::ProductNote.Properties.Resources.find;
            this.pbSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbSearch.Location = new System.Drawing.Point(204, 1);
            this.pbSearch.Name = "pbSearch";
            this.pbSearch.Size = new System.Drawing.Size(16, 16);
            this.pbSearch.TabIndex = 0;
            this.pbSearch.TabStop = false;
            this.pbSearch.Click += new System.EventHandler(this.pbSearch_Click);
            // 
            // tbSearch
            // 
            this.tbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSearch.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbSearch.ForeColor = System.Drawing.Color.Silver;
            this.tbSearch.Location = new System.Drawing.Point(1, 2);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(199, 13);
            this.tbSearch.TabIndex = 0;
            this.tbSearch.TabStop = false;
            this.tbSearch.Text = "Search among the tags";
            this.tbSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyUp);
            this.tbSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tbSearch_MouseClick);
            this.tbSearch.Validating += new System.ComponentModel.CancelEventHandler(this.tbSearch_Validating);
            // 
            // btCollapse
            // 
            this.btCollapse.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btCollapse.BackgroundImage = global::ProductNote.Properties.Resources.up;
            this.btCollapse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btCollapse.FlatAppearance.BorderSize = 0;
            this.btCollapse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCollapse.Location = new System.Drawing.Point(361, 27);
            this.btCollapse.Name = "btCollapse";
            this.btCollapse.Size = new System.Drawing.Size(70, 6);
            this.btCollapse.TabIndex = 0;
            this.btCollapse.TabStop = false;
            this.btCollapse.UseVisualStyleBackColor = true;
            this.btCollapse.Click += new System.EventHandler(this.btCollapse_Click);
            // 
            // mainPanelCenter
            // 
            this.mainPanelCenter.Controls.Add(this.panelCenter);
            this.mainPanelCenter.Controls.Add(this.collapsibleSplitter2);
            this.mainPanelCenter.Controls.Add(this.panelLeftConteiner);
            this.mainPanelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanelCenter.Location = new System.Drawing.Point(0, 56);
            this.mainPanelCenter.Name = "mainPanelCenter";
            this.mainPanelCenter.Padding = new System.Windows.Forms.Padding(4, 0, 5, 0);
            this.mainPanelCenter.Size = new System.Drawing.Size(792, 432);
            this.mainPanelCenter.TabIndex = 0;
            // 
            // panelCenter
            // 
            this.panelCenter.AutoSize = true;
            this.panelCenter.Controls.Add(this.panelTopContainer);
            this.panelCenter.Controls.Add(this.collapsibleSplitter1);
            this.panelCenter.Controls.Add(this.panelBottomContainer);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(235, 0);
            this.panelCenter.MinimumSize = new System.Drawing.Size(450, 0);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(552, 432);
            this.panelCenter.TabIndex = 0;
            // 
            // panelTopContainer
            // 
            this.panelTopContainer.Controls.Add(this.panelTop);
            this.panelTopContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTopContainer.Location = new System.Drawing.Point(0, 0);
            this.panelTopContainer.Name = "panelTopContainer";
            this.panelTopContainer.Size = new System.Drawing.Size(552, 183);
            this.panelTopContainer.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTop.Controls.Add(this.GridPanel);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.MinimumSize = new System.Drawing.Size(2, 2);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(552, 183);
            this.panelTop.TabIndex = 0;
            // 
            // GridPanel
            // 
            this.GridPanel.AutoScroll = true;
            this.GridPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.GridPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.GridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridPanel.Location = new System.Drawing.Point(0, 0);
            this.GridPanel.Name = "GridPanel";
            this.GridPanel.Size = new System.Drawing.Size(550, 181);
            this.GridPanel.TabIndex = 0;
            this.GridPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridPanel_MouseDoubleClick);
            this.GridPanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.GridPanel_Scroll);
            this.GridPanel.SizeChanged += new System.EventHandler(this.GridPanel_SizeChanged);
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BackColor = System.Drawing.SystemColors.Control;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.panelBottomContainer;
            this.collapsibleSplitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(0, 183);
            this.collapsibleSplitter1.MinimumSize = new System.Drawing.Size(0, 10);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.TabIndex = 0;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = NJFLib.Controls.VisualStyles.Mozilla;
            // 
            // panelBottomContainer
            // 
            this.panelBottomContainer.Controls.Add(this.panelBottom);
            this.panelBottomContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottomContainer.Location = new System.Drawing.Point(0, 193);
            this.panelBottomContainer.MinimumSize = new System.Drawing.Size(0, 170);
            this.panelBottomContainer.Name = "panelBottomContainer";
            this.panelBottomContainer.Size = new System.Drawing.Size(552, 239);
            this.panelBottomContainer.TabIndex = 0;
            this.panelBottomContainer.VisibleChanged += new System.EventHandler(this.panelBottomContainer_VisibleChanged);
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottom.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom.Controls.Add(this.panel2);
            this.panelBottom.Controls.Add(this.pnLeftGray);
            this.panelBottom.Location = new System.Drawing.Point(0, 0);
            this.panelBottom.MinimumSize = new System.Drawing.Size(2, 170);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(552, 239);
            this.panelBottom.TabIndex = 0;
            this.panelBottom.Resize += new System.EventHandler(this.panelBottom_Resize);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panelForRTBTags);
            this.panel2.Controls.Add(this.lableTags);
            this.panel2.Controls.Add(this.pnSearchText);
            this.panel2.Controls.Add(this.pnFortbTitle);
            this.panel2.Controls.Add(this.pFiles);
            this.panel2.Controls.Add(this.lbTitle);
            this.panel2.Controls.Add(this.pnForEvent);
            this.panel2.Controls.Add(this.rtbEx);
            this.panel2.Location = new System.Drawing.Point(46, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(500, 229);
            this.panel2.TabIndex = 0;
            // 
            // panelForRTBTags
            // 
            this.panelForRTBTags.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelForRTBTags.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelForRTBTags.Controls.Add(this.rtbTags);
            this.panelForRTBTags.Location = new System.Drawing.Point(41, 27);
            this.panelForRTBTags.Name = "panelForRTBTags";
            this.panelForRTBTags.Size = new System.Drawing.Size(454, 19);
            this.panelForRTBTags.TabIndex = 2;
            // 
            // rtbTags
            // 
            this.rtbTags.BackColor = System.Drawing.Color.LemonChiffon;
            this.rtbTags.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbTags.ContextMenuStrip = this.cmsRTBTags;
            this.rtbTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbTags.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rtbTags.Location = new System.Drawing.Point(0, 0);
            this.rtbTags.MaxLength = 100;
            this.rtbTags.Multiline = false;
            this.rtbTags.Name = "rtbTags";
            this.rtbTags.Size = new System.Drawing.Size(452, 17);
            this.rtbTags.TabIndex = 0;
            this.rtbTags.Text = ProductNote.Properties.Resources.script_for_1_1;
            this.rtbTags.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rtbTags_KeyDown);
            this.rtbTags.Leave += new System.EventHandler(this.rtbTags_Leave);
            this.rtbTags.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtbTags_KeyUp);
            this.rtbTags.TextChanged += new System.EventHandler(this.rtbTags_TextChanged);
            this.rtbTags.Click += new System.EventHandler(this.rtbTags_Click);
            // 
            // cmsRTBTags
            // 
            this.cmsRTBTags.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutTagsToolStripMenuItem,
            this.copyTagsToolStripMenuItem,
            this.pastTagsToolStripMenuItem,
            this.deleteTagsToolStripMenuItem,
            this.toolStripSeparator9,
            this.selectallTagsToolStripMenuItem});
            this.cmsRTBTags.Name = "cmsRTBNote";
            this.cmsRTBTags.Size = new System.Drawing.Size(128, 120);
            this.cmsRTBTags.Opening += new System.ComponentModel.CancelEventHandler(this.cmsRTBTags_Opening);
            // 
            // cutTagsToolStripMenuItem
            // 
            this.cutTagsToolStripMenuItem.Image = global::ProductNote.Properties.Resources.editcut;
            this.cutTagsToolStripMenuItem.Name = "cutTagsToolStripMenuItem";
            this.cutTagsToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.cutTagsToolStripMenuItem.Text = "Cut";
            this.cutTagsToolStripMenuItem.Click += new System.EventHandler(this.cutTagsToolStripMenuItem_Click);
            // 
            // copyTagsToolStripMenuItem
            // 
            this.copyTagsToolStripMenuItem.Image = global::ProductNote.Properties.Resources.editcopy;
            this.copyTagsToolStripMenuItem.Name = "copyTagsToolStripMenuItem";
            this.copyTagsToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.copyTagsToolStripMenuItem.Text = "Copy";
            this.copyTagsToolStripMenuItem.Click += new System.EventHandler(this.copyTagsToolStripMenuItem_Click);
            // 
            // pastTagsToolStripMenuItem
            // 
            this.pastTagsToolStripMenuItem.Image = global::ProductNote.Properties.Resources.paste_plain;
            this.pastTagsToolStripMenuItem.Name = "pastTagsToolStripMenuItem";
            this.pastTagsToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.pastTagsToolStripMenuItem.Text = "Paste";
            this.pastTagsToolStripMenuItem.Click += new System.EventHandler(this.pastTagsToolStripMenuItem_Click);
            // 
            // deleteTagsToolStripMenuItem
            // 
            this.deleteTagsToolStripMenuItem.Name = "deleteTagsToolStripMenuItem";
            this.deleteTagsToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.deleteTagsToolStripMenuItem.Text = "Delete";
            this.deleteTagsToolStripMenuItem.Click += new System.EventHandler(this.deleteTagsToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(124, 6);
            // 
            // selectallTagsToolStripMenuItem
            // 
            this.selectallTagsToolStripMenuItem.Name = "selectallTagsToolStripMenuItem";
            this.selectallTagsToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.selectallTagsToolStripMenuItem.Text = "Select all";
            this.selectallTagsToolStripMenuItem.Click += new System.EventHandler(this.selectallTagsToolStripMenuItem_Click);
            // 
            // lableTags
            // 
            this.lableTags.AutoSize = true;
            this.lableTags.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lableTags.Location = new System.Drawing.Point(2, 28);
            this.lableTags.Name = "lableTags";
            this.lableTags.Size = new System.Drawing.Size(34, 15);
            this.lableTags.TabIndex = 0;
            this.lableTags.Text = "Tags";
            // 
            // pnSearchText
            // 
            this.pnSearchText.BackColor = System.Drawing.SystemColors.Control;
            this.pnSearchText.Controls.Add(this.lbFindtext);
            this.pnSearchText.Controls.Add(this.btCloseSearchPanel);
            this.pnSearchText.Controls.Add(this.btFindNext);
            this.pnSearchText.Controls.Add(this.tbSearchText);
            this.pnSearchText.Location = new System.Drawing.Point(7, 117);
            this.pnSearchText.Name = "pnSearchText";
            this.pnSearchText.Size = new System.Drawing.Size(295, 26);
            this.pnSearchText.TabIndex = 0;
            this.pnSearchText.Visible = false;
            // 
            // lbFindtext
            // 
            this.lbFindtext.AutoSize = true;
            this.lbFindtext.Location = new System.Drawing.Point(25, 5);
            this.lbFindtext.Name = "lbFindtext";
            this.lbFindtext.Size = new System.Drawing.Size(30, 13);
            this.lbFindtext.TabIndex = 0;
            this.lbFindtext.Text = "Find:";
            // 
            // tbSearchText
            // 
            this.tbSearchText.Location = new System.Drawing.Point(73, 2);
            this.tbSearchText.Name = "tbSearchText";
            this.tbSearchText.Size = new System.Drawing.Size(190, 20);
            this.tbSearchText.TabIndex = 0;
            this.tbSearchText.TabStop = false;
            // 
            // pnFortbTitle
            // 
            this.pnFortbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnFortbTitle.BackColor = System.Drawing.Color.White;
            this.pnFortbTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnFortbTitle.Controls.Add(this.tbTitle);
            this.pnFortbTitle.Location = new System.Drawing.Point(41, 4);
            this.pnFortbTitle.Name = "pnFortbTitle";
            this.pnFortbTitle.Size = new System.Drawing.Size(454, 19);
            this.pnFortbTitle.TabIndex = 0;
            // 
            // tbTitle
            // 
            this.tbTitle.BackColor = System.Drawing.Color.White;
            this.tbTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbTitle.ContextMenuStrip = this.cmsRTBTags;
            this.tbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tbTitle.Location = new System.Drawing.Point(0, 0);
            this.tbTitle.MaxLength = 100;
            this.tbTitle.Multiline = false;
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.Size = new System.Drawing.Size(452, 17);
            this.tbTitle.TabIndex = 1;
            this.tbTitle.Text = ProductNote.Properties.Resources.script_for_1_1;
            this.tbTitle.TextChanged += new System.EventHandler(this.tbTitle_TextChanged);
            // 
            // pFiles
            // 
            this.pFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pFiles.BackColor = System.Drawing.SystemColors.Control;
            this.pFiles.Location = new System.Drawing.Point(0, 181);
            this.pFiles.Name = "pFiles";
            this.pFiles.Size = new System.Drawing.Size(499, 49);
            this.pFiles.TabIndex = 0;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbTitle.Location = new System.Drawing.Point(2, 5);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(30, 15);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "Title";
            // 
            // pnForEvent
            // 
            this.pnForEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnForEvent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnForEvent.Controls.Add(this.btEventQuestion);
            this.pnForEvent.Controls.Add(this.lbOpenEventPanel);
            this.pnForEvent.Controls.Add(this.btOpenPnSetEvent);
            this.pnForEvent.Location = new System.Drawing.Point(262, 155);
            this.pnForEvent.Name = "pnForEvent";
            this.pnForEvent.Size = new System.Drawing.Size(220, 23);
            this.pnForEvent.TabIndex = 0;
            // 
            // lbOpenEventPanel
            // 
            this.lbOpenEventPanel.AutoSize = true;
            this.lbOpenEventPanel.Location = new System.Drawing.Point(10, 5);
            this.lbOpenEventPanel.Name = "lbOpenEventPanel";
            this.lbOpenEventPanel.Size = new System.Drawing.Size(126, 13);
            this.lbOpenEventPanel.TabIndex = 0;
            this.lbOpenEventPanel.TabStop = true;
            this.lbOpenEventPanel.Tag = "-1";
            this.lbOpenEventPanel.Text = "Create event for this note";
            this.lbOpenEventPanel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbOpenEventPanel_LinkClicked);
            // 
            // btOpenPnSetEvent
            // 
            this.btOpenPnSetEvent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btOpenPnSetEvent.BackgroundImage = global::ProductNote.Properties.Resources.left;
            this.btOpenPnSetEvent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btOpenPnSetEvent.FlatAppearance.BorderSize = 0;
            this.btOpenPnSetEvent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOpenPnSetEvent.Location = new System.Drawing.Point(0, 0);
            this.btOpenPnSetEvent.Name = "btOpenPnSetEvent";
            this.btOpenPnSetEvent.Size = new System.Drawing.Size(5, 23);
            this.btOpenPnSetEvent.TabIndex = 0;
            this.btOpenPnSetEvent.TabStop = false;
            this.btOpenPnSetEvent.UseVisualStyleBackColor = false;
            this.btOpenPnSetEvent.Click += new System.EventHandler(this.btOpenPnSetEvent_Click);
            // 
            // rtbEx
            // 
            this.rtbEx.AcceptsTab = false;
            this.rtbEx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbEx.AutoWordSelection = true;
            this.rtbEx.BackColor = System.Drawing.SystemColors.Control;
            this.rtbEx.DetectURLs = true;
            this.rtbEx.Location = new System.Drawing.Point(-1, 51);
            this.rtbEx.Name = "rtbEx";
            this.rtbEx.ReadOnly = false;
            this.rtbEx.RichTextBox.AutoWordSelection = true;
            this.rtbEx.RichTextBox.ContextMenuStrip = this.cmsRTBNote;
            this.rtbEx.RichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbEx.RichTextBox.EnableAutoDragDrop = true;
            this.rtbEx.RichTextBox.Location = new System.Drawing.Point(0, 0);
            this.rtbEx.RichTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.rtbEx.RichTextBox.Name = "rtb1";
            this.rtbEx.RichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.rtbEx.RichTextBox.Size = new System.Drawing.Size(500, 129);
            this.rtbEx.RichTextBox.TabIndex = 3;
            this.rtbEx.RichTextBox.TabStop = false;
            this.rtbEx.RichTextBox.TextChanged += new System.EventHandler(this.rtbEx_RichTextBox_TextChanged);
            this.rtbEx.RichTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtbNote_KeyUp);
            this.rtbEx.ShowBold = true;
            this.rtbEx.ShowCenterJustify = true;
            this.rtbEx.ShowColors = true;
            this.rtbEx.ShowCopy = true;
            this.rtbEx.ShowCut = true;
            this.rtbEx.ShowFont = true;
            this.rtbEx.ShowFontSize = true;
            this.rtbEx.ShowItalic = true;
            this.rtbEx.ShowLeftJustify = true;
            this.rtbEx.ShowPaste = true;
            this.rtbEx.ShowRedo = true;
            this.rtbEx.ShowRightJustify = true;
            this.rtbEx.ShowStrikeout = true;
            this.rtbEx.ShowToolBarText = false;
            this.rtbEx.ShowUnderline = true;
            this.rtbEx.ShowUndo = true;
            this.rtbEx.Size = new System.Drawing.Size(500, 129);
            this.rtbEx.StampColor = System.Drawing.Color.Blue;
            this.rtbEx.TabIndex = 3;
            this.rtbEx.Toolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.rtbEx.Toolbar.ButtonSize = new System.Drawing.Size(16, 16);
            this.rtbEx.Toolbar.Divider = false;
            this.rtbEx.Toolbar.DropDownArrows = true;
            this.rtbEx.Toolbar.Location = new System.Drawing.Point(0, 0);
            this.rtbEx.Toolbar.Name = "tb1";
            this.rtbEx.Toolbar.ShowToolTips = true;
            this.rtbEx.Toolbar.Size = new System.Drawing.Size(500, 20);
            this.rtbEx.Toolbar.TabIndex = 0;
            this.rtbEx.Toolbar.Visible = false;
            this.rtbEx.Toolbar.Wrappable = false;
            // 
            // cmsRTBNote
            // 
            this.cmsRTBNote.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator8,
            this.selectAllToolStripMenuItem2,
            this.addFileToolStripMenuItem,
            this.openSearchToolStripMenuItem});
            this.cmsRTBNote.Name = "cmsRTBNote";
            this.cmsRTBNote.Size = new System.Drawing.Size(167, 164);
            this.cmsRTBNote.Opening += new System.ComponentModel.CancelEventHandler(this.cmsRTBNote_Opening);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Image = global::ProductNote.Properties.Resources.editcut;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = global::ProductNote.Properties.Resources.editcopy;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = global::ProductNote.Properties.Resources.paste_plain;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(163, 6);
            // 
            // selectAllToolStripMenuItem2
            // 
            this.selectAllToolStripMenuItem2.Name = "selectAllToolStripMenuItem2";
            this.selectAllToolStripMenuItem2.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectAllToolStripMenuItem2.Size = new System.Drawing.Size(166, 22);
            this.selectAllToolStripMenuItem2.Text = "Select all";
            this.selectAllToolStripMenuItem2.Click += new System.EventHandler(this.selectAllToolStripMenuItem2_Click);
            // 
            // addFileToolStripMenuItem
            // 
            this.addFileToolStripMenuItem.Name = "addFileToolStripMenuItem";
            this.addFileToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.addFileToolStripMenuItem.Text = "Add file";
            this.addFileToolStripMenuItem.Click += new System.EventHandler(this.addFileToolStripMenuItem_Click);
            // 
            // openSearchToolStripMenuItem
            // 
            this.openSearchToolStripMenuItem.Name = "openSearchToolStripMenuItem";
            this.openSearchToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.openSearchToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.openSearchToolStripMenuItem.Text = "Open search";
            this.openSearchToolStripMenuItem.Click += new System.EventHandler(this.openSearchToolStripMenuItem_Click);
            // 
            // pnLeftGray
            // 
            this.pnLeftGray.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnLeftGray.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnLeftGray.Controls.Add(this.bKey);
            this.pnLeftGray.Controls.Add(this.btInfoEvent);
            this.pnLeftGray.Controls.Add(this.btAdvanced);
            this.pnLeftGray.Controls.Add(this.bSave);
            this.pnLeftGray.Controls.Add(this.bNew);
            this.pnLeftGray.Location = new System.Drawing.Point(0, 0);
            this.pnLeftGray.Name = "pnLeftGray";
            this.pnLeftGray.Size = new System.Drawing.Size(46, 239);
            this.pnLeftGray.TabIndex = 0;
            // 
            // collapsibleSplitter2
            // 
            this.collapsibleSplitter2.AnimationDelay = 20;
            this.collapsibleSplitter2.AnimationStep = 20;
            this.collapsibleSplitter2.BackColor = System.Drawing.SystemColors.Control;
            this.collapsibleSplitter2.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter2.ControlToHide = this.panelLeftConteiner;
            this.collapsibleSplitter2.ExpandParentForm = false;
            this.collapsibleSplitter2.Location = new System.Drawing.Point(227, 0);
            this.collapsibleSplitter2.Name = "collapsibleSplitter2";
            this.collapsibleSplitter2.TabIndex = 0;
            this.collapsibleSplitter2.TabStop = false;
            this.collapsibleSplitter2.UseAnimations = false;
            this.collapsibleSplitter2.VisualStyle = NJFLib.Controls.VisualStyles.Mozilla;
            this.collapsibleSplitter2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.collapsibleSplitter2_SplitterMoved);
            // 
            // panelLeftConteiner
            // 
            this.panelLeftConteiner.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelLeftConteiner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeftConteiner.Controls.Add(this.panel3);
            this.panelLeftConteiner.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftConteiner.Location = new System.Drawing.Point(4, 0);
            this.panelLeftConteiner.MinimumSize = new System.Drawing.Size(195, 2);
            this.panelLeftConteiner.Name = "panelLeftConteiner";
            this.panelLeftConteiner.Size = new System.Drawing.Size(223, 432);
            this.panelLeftConteiner.TabIndex = 0;
            this.panelLeftConteiner.VisibleChanged += new System.EventHandler(this.panelLeftConteiner_VisibleChanged);
            this.panelLeftConteiner.Resize += new System.EventHandler(this.panelLeftConteiner_Resize);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.pnTitleForTagsView);
            this.panel3.Controls.Add(this.gvTags);
            this.panel3.Controls.Add(this.BigTree);
            this.panel3.Location = new System.Drawing.Point(5, 5);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(211, 422);
            this.panel3.TabIndex = 0;
            // 
            // pnTitleForTagsView
            // 
            this.pnTitleForTagsView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnTitleForTagsView.BackColor = System.Drawing.SystemColors.Control;
            this.pnTitleForTagsView.Controls.Add(this.btColorSort);
            this.pnTitleForTagsView.Controls.Add(this.btCollapseAll);
            this.pnTitleForTagsView.Controls.Add(this.btSortByCount);
            this.pnTitleForTagsView.Controls.Add(this.btSortByName);
            this.pnTitleForTagsView.Location = new System.Drawing.Point(0, 0);
            this.pnTitleForTagsView.Name = "pnTitleForTagsView";
            this.pnTitleForTagsView.Size = new System.Drawing.Size(211, 21);
            this.pnTitleForTagsView.TabIndex = 0;
            this.pnTitleForTagsView.SizeChanged += new System.EventHandler(this.pnTitleForTagsView_SizeChanged);
            // 
            // gvTags
            // 
            this.gvTags.AllowUserToAddRows = false;
            this.gvTags.AllowUserToResizeColumns = false;
            this.gvTags.AllowUserToResizeRows = false;
            this.gvTags.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvTags.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvTags.BackgroundColor = System.Drawing.Color.White;
            this.gvTags.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gvTags.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Desktop;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvTags.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvTags.ColumnHeadersVisible = false;
            this.gvTags.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Tag,
            this.Count});
            this.gvTags.ContextMenuStrip = this.cmsContextgvTags;
            this.gvTags.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvTags.DefaultCellStyle = dataGridViewCellStyle2;
            this.gvTags.GridColor = System.Drawing.Color.White;
            this.gvTags.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gvTags.Location = new System.Drawing.Point(0, 27);
            this.gvTags.Margin = new System.Windows.Forms.Padding(0);
            this.gvTags.MultiSelect = false;
            this.gvTags.Name = "gvTags";
            this.gvTags.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvTags.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvTags.RowHeadersVisible = false;
            this.gvTags.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.gvTags.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
            this.gvTags.RowTemplate.Height = 18;
            this.gvTags.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.gvTags.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvTags.Size = new System.Drawing.Size(209, 392);
            this.gvTags.StandardTab = true;
            this.gvTags.TabIndex = 0;
            this.gvTags.TabStop = false;
            this.gvTags.Visible = false;
            this.gvTags.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvTags_CellMouseUp);
            this.gvTags.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvTags_CellMouseLeave);
            this.gvTags.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvTags_CellMouseMove);
            this.gvTags.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvTags_CellClick);
            // 
            // Tag
            // 
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.Tag.DefaultCellStyle = dataGridViewCellStyle4;
            this.Tag.FillWeight = 149.2386F;
            this.Tag.HeaderText = "Tag";
            this.Tag.Name = "Tag";
            this.Tag.ReadOnly = true;
            this.Tag.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Count
            // 
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.45F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.DimGray;
            this.Count.DefaultCellStyle = dataGridViewCellStyle5;
            this.Count.FillWeight = 50.76142F;
            this.Count.HeaderText = "Count";
            this.Count.Name = "Count";
            this.Count.ReadOnly = true;
            this.Count.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cmsContextgvTags
            // 
            this.cmsContextgvTags.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllNotesForThisTagToolStripMenuItem,
            this.toolStripSeparator11,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripSeparator5,
            this.setColorForThisTagToolStripMenuItem,
            this.getColorForThisTagToolStripMenuItem,
            this.toolStripSeparator10,
            this.toolStripMenuItem9});
            this.cmsContextgvTags.Name = "cmsContextTree";
            this.cmsContextgvTags.Size = new System.Drawing.Size(214, 154);
            // 
            // selectAllNotesForThisTagToolStripMenuItem
            // 
            this.selectAllNotesForThisTagToolStripMenuItem.Name = "selectAllNotesForThisTagToolStripMenuItem";
            this.selectAllNotesForThisTagToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.selectAllNotesForThisTagToolStripMenuItem.Text = "Select all notes for this tag";
            this.selectAllNotesForThisTagToolStripMenuItem.Click += new System.EventHandler(this.selectAllNotesForThisTagToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(210, 6);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(213, 22);
            this.toolStripMenuItem5.Text = "Copy name to clipboard";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(213, 22);
            this.toolStripMenuItem6.Text = "Create note for this tag";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(210, 6);
            // 
            // setColorForThisTagToolStripMenuItem
            // 
            this.setColorForThisTagToolStripMenuItem.Name = "setColorForThisTagToolStripMenuItem";
            this.setColorForThisTagToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.setColorForThisTagToolStripMenuItem.Text = "Set color for this tag";
            this.setColorForThisTagToolStripMenuItem.Click += new System.EventHandler(this.setColorForThisTagToolStripMenuItem_Click);
            // 
            // getColorForThisTagToolStripMenuItem
            // 
            this.getColorForThisTagToolStripMenuItem.Image = global::ProductNote.Properties.Resources.pipette;
            this.getColorForThisTagToolStripMenuItem.Name = "getColorForThisTagToolStripMenuItem";
            this.getColorForThisTagToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.getColorForThisTagToolStripMenuItem.Text = "Get color from this tag";
            this.getColorForThisTagToolStripMenuItem.Click += new System.EventHandler(this.getColorForThisTagToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(210, 6);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(213, 22);
            this.toolStripMenuItem9.Text = "Manage";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // BigTree
            // 
            this.BigTree.AllowDrop = true;
            this.BigTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BigTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BigTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.BigTree.HideSelection = false;
            this.BigTree.Indent = 19;
            this.BigTree.Location = new System.Drawing.Point(0, 27);
            this.BigTree.Name = "BigTree";
            this.BigTree.Size = new System.Drawing.Size(209, 392);
            this.BigTree.TabIndex = 0;
            this.BigTree.TabStop = false;
            this.BigTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.BigTree_NodeMouseDoubleClick);
            this.BigTree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.BigTree_BeforeExpand);
            this.BigTree.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.BigTree_BeforeCollapse);
            this.BigTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BigTree_MouseUp);
            this.BigTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.BigTree_DragDrop);
            this.BigTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.BigTree_DragEnter);
            this.BigTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.BigTree_NodeMouseClick);
            this.BigTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.BigTree_ItemDrag);
            // 
            // cmsContextTree
            // 
            this.cmsContextTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectToolStripMenuItem,
            this.selectAllToolStripMenuItem,
            this.deselectAllToolStripMenuItem,
            this.toolStripSeparator12,
            this.selectNotesForThisTagToolStripMenuItem,
            this.toolStripSeparator1,
            this.copyNameToolStripMenuItem,
            this.createNoteToolStripMenuItem,
            this.toolStripSeparator2,
            this.ExpandAllToolStripMenuItem,
            this.CollapseAllToolStripMenuItem,
            this.toolStripSeparator6,
            this.markColorToolStripMenuItem,
            this.getColorToolStripMenuItem,
            this.toolStripSeparator7,
            this.managTagToolStripMenuItem});
            this.cmsContextTree.Name = "cmsContextTree";
            this.cmsContextTree.Size = new System.Drawing.Size(214, 276);
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            this.selectToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.selectToolStripMenuItem.Text = "Select";
            this.selectToolStripMenuItem.Visible = false;
            this.selectToolStripMenuItem.Click += new System.EventHandler(this.selectToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Visible = false;
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // deselectAllToolStripMenuItem
            // 
            this.deselectAllToolStripMenuItem.Name = "deselectAllToolStripMenuItem";
            this.deselectAllToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.deselectAllToolStripMenuItem.Text = "Deselect All";
            this.deselectAllToolStripMenuItem.Visible = false;
            this.deselectAllToolStripMenuItem.Click += new System.EventHandler(this.deselectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(210, 6);
            this.toolStripSeparator12.Visible = false;
            // 
            // selectNotesForThisTagToolStripMenuItem
            // 
            this.selectNotesForThisTagToolStripMenuItem.Name = "selectNotesForThisTagToolStripMenuItem";
            this.selectNotesForThisTagToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.selectNotesForThisTagToolStripMenuItem.Text = "Select all notes for this tag";
            this.selectNotesForThisTagToolStripMenuItem.Click += new System.EventHandler(this.selectNotesForThisTagToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(210, 6);
            // 
            // copyNameToolStripMenuItem
            // 
            this.copyNameToolStripMenuItem.Name = "copyNameToolStripMenuItem";
            this.copyNameToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.copyNameToolStripMenuItem.Text = "Copy name to clipboard";
            this.copyNameToolStripMenuItem.Click += new System.EventHandler(this.copyNameToolStripMenuItem_Click);
            // 
            // createNoteToolStripMenuItem
            // 
            this.createNoteToolStripMenuItem.Name = "createNoteToolStripMenuItem";
            this.createNoteToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.createNoteToolStripMenuItem.Text = "Create note for this tag";
            this.createNoteToolStripMenuItem.Click += new System.EventHandler(this.createNoteToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(210, 6);
            // 
            // ExpandAllToolStripMenuItem
            // 
            this.ExpandAllToolStripMenuItem.Name = "ExpandAllToolStripMenuItem";
            this.ExpandAllToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.ExpandAllToolStripMenuItem.Text = "Expand All";
            this.ExpandAllToolStripMenuItem.Visible = false;
            this.ExpandAllToolStripMenuItem.Click += new System.EventHandler(this.ExpandAllToolStripMenuItem_Click);
            // 
            // CollapseAllToolStripMenuItem
            // 
            this.CollapseAllToolStripMenuItem.Name = "CollapseAllToolStripMenuItem";
            this.CollapseAllToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.CollapseAllToolStripMenuItem.Text = "Collapse All";
            this.CollapseAllToolStripMenuItem.Click += new System.EventHandler(this.CollapseAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(210, 6);
            // 
            // markColorToolStripMenuItem
            // 
            this.markColorToolStripMenuItem.Name = "markColorToolStripMenuItem";
            this.markColorToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.markColorToolStripMenuItem.Text = "Set color for this tag";
            this.markColorToolStripMenuItem.Click += new System.EventHandler(this.markColorToolStripMenuItem_Click);
            // 
            // getColorToolStripMenuItem
            // 
            this.getColorToolStripMenuItem.Image = global::ProductNote.Properties.Resources.pipette;
            this.getColorToolStripMenuItem.Name = "getColorToolStripMenuItem";
            this.getColorToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.getColorToolStripMenuItem.Text = "Get color from this tag";
            this.getColorToolStripMenuItem.Click += new System.EventHandler(this.getColorToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(210, 6);
            // 
            // managTagToolStripMenuItem
            // 
            this.managTagToolStripMenuItem.Name = "managTagToolStripMenuItem";
            this.managTagToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.managTagToolStripMenuItem.Text = "Manage";
            this.managTagToolStripMenuItem.Click += new System.EventHandler(this.managTagToolStripMenuItem_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Portable Tag Notes";
            this.notifyIcon1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseUp);
            // 
            // cmsForNotifyIcon
            // 
            this.cmsForNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showAllEventsToolStripMenuItem,
            this.hideAllActivePopUpToolStripMenuItem,
            this.screenToolStripMenuItem,
            this.mnOpen,
            this.settingsToolStripMenuItem1,
            this.mnClose});
            this.cmsForNotifyIcon.Name = "cmsForNotifyIcon";
            this.cmsForNotifyIcon.Size = new System.Drawing.Size(193, 136);
            // 
            // showAllEventsToolStripMenuItem
            // 
            this.showAllEventsToolStripMenuItem.Name = "showAllEventsToolStripMenuItem";
            this.showAllEventsToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.showAllEventsToolStripMenuItem.Text = "Show all active events";
            this.showAllEventsToolStripMenuItem.Visible = false;
            // 
            // hideAllActivePopUpToolStripMenuItem
            // 
            this.hideAllActivePopUpToolStripMenuItem.Name = "hideAllActivePopUpToolStripMenuItem";
            this.hideAllActivePopUpToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.hideAllActivePopUpToolStripMenuItem.Text = "Hide all active popup";
            this.hideAllActivePopUpToolStripMenuItem.Visible = false;
            // 
            // screenToolStripMenuItem
            // 
            this.screenToolStripMenuItem.Name = "screenToolStripMenuItem";
            this.screenToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.screenToolStripMenuItem.Text = "Print screen";
            this.screenToolStripMenuItem.Click += new System.EventHandler(this.screenToolStripMenuItem_Click);
            // 
            // mnOpen
            // 
            this.mnOpen.Name = "mnOpen";
            this.mnOpen.Size = new System.Drawing.Size(192, 22);
            this.mnOpen.Text = "Open";
            this.mnOpen.Click += new System.EventHandler(this.mnOpen_Click);
            // 
            // settingsToolStripMenuItem1
            // 
            this.settingsToolStripMenuItem1.Image = global::ProductNote.Properties.Resources.settings;
            this.settingsToolStripMenuItem1.Name = "settingsToolStripMenuItem1";
            this.settingsToolStripMenuItem1.Size = new System.Drawing.Size(192, 22);
            this.settingsToolStripMenuItem1.Text = "Settings";
            this.settingsToolStripMenuItem1.Click += new System.EventHandler(this.settingsToolStripMenuItem1_Click);
            // 
            // mnClose
            // 
            this.mnClose.Name = "mnClose";
            this.mnClose.Size = new System.Drawing.Size(192, 22);
            this.mnClose.Text = "Exit";
            this.mnClose.Click += new System.EventHandler(this.mnClose_Click);
            // 
            // msTopMenu
            // 
            this.msTopMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiView,
            this.tsmiTools,
            this.tsmiWindow,
            this.tsmiHelp,
            this.registrationToolStripMenuItem});
            this.msTopMenu.Location = new System.Drawing.Point(0, 0);
            this.msTopMenu.Name = "msTopMenu";
            this.msTopMenu.Size = new System.Drawing.Size(792, 24);
            this.msTopMenu.TabIndex = 0;
            // 
            // registrationToolStripMenuItem
            // 
            this.registrationToolStripMenuItem.Name = "registrationToolStripMenuItem";
            this.registrationToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.registrationToolStripMenuItem.Text = "Registration";
            this.registrationToolStripMenuItem.Click += new System.EventHandler(this.registrationToolStripMenuItem_Click);
            // 
            // lbTimer
            // 
            this.lbTimer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTimer.AutoSize = true;
            this.lbTimer.Location = new System.Drawing.Point(682, 494);
            this.lbTimer.Name = "lbTimer";
            this.lbTimer.Size = new System.Drawing.Size(0, 13);
            this.lbTimer.TabIndex = 0;
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.Multiselect = true;
            this.openFileDialog2.Title = "Open file";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "*.ptn|*.ptn";
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(184, 6);
            // 
            // BigForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(792, 510);
            this.Controls.Add(this.lbTimer);
            this.Controls.Add(this.mainPanelCenter);
            this.Controls.Add(this.mainPanelTop);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.msTopMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.msTopMenu;
            this.MinimumSize = new System.Drawing.Size(710, 348);
            this.Name = "BigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Portable Tag Notes";
            this.Load += new System.EventHandler(this.BigForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BigForm_FormClosing);
            this.Resize += new System.EventHandler(this.BigForm_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BigForm_KeyDown);
            this.ResizeEnd += new System.EventHandler(this.BigForm_ResizeEnd);
            this.cmContextGrid.ResumeLayout(false);
            this.mainPanelTop.ResumeLayout(false);
            this.panelTopConteiner.ResumeLayout(false);
            this.pnActions.ResumeLayout(false);
            this.pnContainerForSearchBox.ResumeLayout(false);
            this.pnContainerForSearchBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSearch)).EndInit();
            this.mainPanelCenter.ResumeLayout(false);
            this.mainPanelCenter.PerformLayout();
            this.panelCenter.ResumeLayout(false);
            this.panelTopContainer.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelBottomContainer.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelForRTBTags.ResumeLayout(false);
            this.cmsRTBTags.ResumeLayout(false);
            this.pnSearchText.ResumeLayout(false);
            this.pnSearchText.PerformLayout();
            this.pnFortbTitle.ResumeLayout(false);
            this.pnForEvent.ResumeLayout(false);
            this.pnForEvent.PerformLayout();
            this.cmsRTBNote.ResumeLayout(false);
            this.pnLeftGray.ResumeLayout(false);
            this.panelLeftConteiner.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnTitleForTagsView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvTags)).EndInit();
            this.cmsContextgvTags.ResumeLayout(false);
            this.cmsContextTree.ResumeLayout(false);
            this.cmsForNotifyIcon.ResumeLayout(false);
            this.msTopMenu.ResumeLayout(false);
            this.msTopMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion



    }
}
