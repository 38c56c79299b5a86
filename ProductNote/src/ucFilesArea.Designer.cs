namespace ProductNote
{
    partial class ucFilesArea
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FilePanel = new System.Windows.Forms.Panel();
            this.cmsFileContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveFileAs = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveAllFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
            this.panelOuter = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.sbScroll = new System.Windows.Forms.HScrollBar();
            this.FilePanel.SuspendLayout();
            this.cmsFileContext.SuspendLayout();
            this.panelOuter.SuspendLayout();
            this.SuspendLayout();
            // 
            // FilePanel
            // 
            this.FilePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.FilePanel.ContextMenuStrip = this.cmsFileContext;
            this.FilePanel.Controls.Add(this.panelOuter);
            this.FilePanel.Controls.Add(this.sbScroll);
            this.FilePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FilePanel.Location = new System.Drawing.Point(0, 0);
            this.FilePanel.MaximumSize = new System.Drawing.Size(10000, 47);
            this.FilePanel.Name = "FilePanel";
            this.FilePanel.Size = new System.Drawing.Size(299, 47);
            this.FilePanel.TabIndex = 4;
            // 
            // cmsFileContext
            // 
            this.cmsFileContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpenFile,
            this.miSaveFileAs,
            this.miSaveAllFiles,
            this.miDeleteFile});
            this.cmsFileContext.Name = "contextMenuStrip1";
            this.cmsFileContext.Size = new System.Drawing.Size(148, 92);
            this.cmsFileContext.Opening += new System.ComponentModel.CancelEventHandler(this.cmsFileContext_Opening);
            // 
            // miOpenFile
            // 
            this.miOpenFile.Name = "miOpenFile";
            this.miOpenFile.Size = new System.Drawing.Size(147, 22);
            this.miOpenFile.Text = "Open File";
            this.miOpenFile.Click += new System.EventHandler(this.miOpenFile_Click);
            // 
            // miSaveFileAs
            // 
            this.miSaveFileAs.Name = "miSaveFileAs";
            this.miSaveFileAs.Size = new System.Drawing.Size(147, 22);
            this.miSaveFileAs.Text = "Save File as";
            this.miSaveFileAs.Click += new System.EventHandler(this.miSaveFileAs_Click);
            // 
            // miSaveAllFiles
            // 
            this.miSaveAllFiles.Name = "miSaveAllFiles";
            this.miSaveAllFiles.Size = new System.Drawing.Size(147, 22);
            this.miSaveAllFiles.Text = "Save All Files";
            this.miSaveAllFiles.Click += new System.EventHandler(this.miSaveAllFiles_Click);
            // 
            // miDeleteFile
            // 
            this.miDeleteFile.Name = "miDeleteFile";
            this.miDeleteFile.Size = new System.Drawing.Size(147, 22);
            this.miDeleteFile.Text = "Delete File";
            this.miDeleteFile.Click += new System.EventHandler(this.miDeleteFile_Click);
            // 
            // panelOuter
            // 
            this.panelOuter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOuter.Controls.Add(this.panelMain);
            this.panelOuter.Location = new System.Drawing.Point(0, 0);
            this.panelOuter.Name = "panelOuter";
            this.panelOuter.Size = new System.Drawing.Size(297, 35);
            this.panelOuter.TabIndex = 1;
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(297, 62);
            this.panelMain.TabIndex = 0;
            this.panelMain.Resize += new System.EventHandler(this.panelMain_Resize);
            // 
            // sbScroll
            // 
            this.sbScroll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sbScroll.Location = new System.Drawing.Point(0, 35);
            this.sbScroll.Name = "sbScroll";
            this.sbScroll.Size = new System.Drawing.Size(297, 10);
            this.sbScroll.TabIndex = 0;
            this.sbScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sbScroll_Scroll);
            // 
            // ucFilesArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FilePanel);
            this.Name = "ucFilesArea";
            this.Size = new System.Drawing.Size(299, 49);
            this.FilePanel.ResumeLayout(false);
            this.cmsFileContext.ResumeLayout(false);
            this.panelOuter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Panel FilePanel;
        public System.Windows.Forms.Panel panelOuter;
        public System.Windows.Forms.Panel panelMain;
        public System.Windows.Forms.HScrollBar sbScroll;
        public System.Windows.Forms.ContextMenuStrip cmsFileContext;
        public System.Windows.Forms.ToolStripMenuItem miOpenFile;
        public System.Windows.Forms.ToolStripMenuItem miSaveFileAs;
        public System.Windows.Forms.ToolStripMenuItem miSaveAllFiles;
        private System.Windows.Forms.ToolStripMenuItem miDeleteFile;
    }
}
