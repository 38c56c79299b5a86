namespace ProductNote
{
    partial class FileInfoForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean all using resources.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code, created with the help of the designer Windows Form

        /// <summary>
        /// Needed metod for support designer - not change this code layout by code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileInfoForm));
            this.dgvFile = new System.Windows.Forms.DataGridView();
            this.cmsFileContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveFileAs = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveAllFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.Numder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).BeginInit();
            this.cmsFileContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvFile
            // 
            this.dgvFile.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.dgvFile.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFile.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFile.BackgroundColor = System.Drawing.Color.White;
            this.dgvFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Numder,
            this.FileName,
            this.Size});
            this.dgvFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFile.GridColor = System.Drawing.SystemColors.Control;
            this.dgvFile.Location = new System.Drawing.Point(0, 0);
            this.dgvFile.MultiSelect = false;
            this.dgvFile.Name = "dgvFile";
            this.dgvFile.ReadOnly = true;
            this.dgvFile.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvFile.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFile.Size = new System.Drawing.Size(407, 137);
            this.dgvFile.TabIndex = 0;
            this.dgvFile.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFile_CellDoubleClick);
            this.dgvFile.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFile_CellMouseDown);
            // 
            // cmsFileContext
            // 
            this.cmsFileContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpenFile,
            this.miSaveFileAs,
            this.miSaveAllFiles});
            this.cmsFileContext.Name = "contextMenuStrip1";
            this.cmsFileContext.Size = new System.Drawing.Size(148, 70);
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
            // Numder
            // 
            this.Numder.FillWeight = 18.27411F;
            this.Numder.HeaderText = "№";
            this.Numder.MinimumWidth = 10;
            this.Numder.Name = "Numder";
            this.Numder.ReadOnly = true;
            this.Numder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FileName
            // 
            this.FileName.FillWeight = 228.8536F;
            this.FileName.HeaderText = "File name";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            this.FileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Size
            // 
            this.Size.FillWeight = 52.87239F;
            this.Size.HeaderText = "Size";
            this.Size.Name = "Size";
            this.Size.ReadOnly = true;
            this.Size.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FileInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 137);
            this.Controls.Add(this.dgvFile);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Files information";
            this.Load += new System.EventHandler(this.FileInfoForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FileInfoForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFile)).EndInit();
            this.cmsFileContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Numder;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Size;
        public System.Windows.Forms.ContextMenuStrip cmsFileContext;
        public System.Windows.Forms.ToolStripMenuItem miOpenFile;
        public System.Windows.Forms.ToolStripMenuItem miSaveFileAs;
        public System.Windows.Forms.ToolStripMenuItem miSaveAllFiles;
    }
}
