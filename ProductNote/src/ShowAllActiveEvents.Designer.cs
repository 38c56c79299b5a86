namespace ProductNote
{
    partial class ShowAllActiveEvents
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowAllActiveEvents));
            this.gbEvents = new System.Windows.Forms.GroupBox();
            this.pnEvents = new System.Windows.Forms.Panel();
            this.gbReminder = new System.Windows.Forms.GroupBox();
            this.pnReminder = new System.Windows.Forms.Panel();
            this.btClose = new System.Windows.Forms.Button();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.btReadAll = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbEvents.SuspendLayout();
            this.gbReminder.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbEvents
            // 
            this.gbEvents.Controls.Add(this.pnEvents);
            this.gbEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEvents.Location = new System.Drawing.Point(0, 0);
            this.gbEvents.Name = "gbEvents";
            this.gbEvents.Size = new System.Drawing.Size(514, 137);
            this.gbEvents.TabIndex = 0;
            this.gbEvents.TabStop = false;
            this.gbEvents.Text = "Events";
            // 
            // pnEvents
            // 
            this.pnEvents.AutoScroll = true;
            this.pnEvents.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnEvents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnEvents.Location = new System.Drawing.Point(3, 16);
            this.pnEvents.Name = "pnEvents";
            this.pnEvents.Size = new System.Drawing.Size(508, 118);
            this.pnEvents.TabIndex = 0;
            // 
            // gbReminder
            // 
            this.gbReminder.Controls.Add(this.pnReminder);
            this.gbReminder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbReminder.Location = new System.Drawing.Point(0, 0);
            this.gbReminder.Name = "gbReminder";
            this.gbReminder.Size = new System.Drawing.Size(514, 140);
            this.gbReminder.TabIndex = 1;
            this.gbReminder.TabStop = false;
            this.gbReminder.Text = "Reminders";
            // 
            // pnReminder
            // 
            this.pnReminder.AutoScroll = true;
            this.pnReminder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnReminder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnReminder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnReminder.Location = new System.Drawing.Point(3, 16);
            this.pnReminder.Name = "pnReminder";
            this.pnReminder.Size = new System.Drawing.Size(508, 121);
            this.pnReminder.TabIndex = 0;
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Location = new System.Drawing.Point(438, 289);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 2;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.gbEvents);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.gbReminder);
            this.splitContainerMain.Size = new System.Drawing.Size(514, 281);
            this.splitContainerMain.SplitterDistance = 137;
            this.splitContainerMain.TabIndex = 3;
            // 
            // btReadAll
            // 
            this.btReadAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btReadAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btReadAll.Location = new System.Drawing.Point(215, 289);
            this.btReadAll.Name = "btReadAll";
            this.btReadAll.Size = new System.Drawing.Size(217, 23);
            this.btReadAll.TabIndex = 4;
            this.btReadAll.Text = "Mark All as Read";
            this.btReadAll.UseVisualStyleBackColor = true;
            this.btReadAll.Click += new System.EventHandler(this.btReadAll_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.Controls.Add(this.splitContainerMain);
            this.panel1.Location = new System.Drawing.Point(7, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(514, 281);
            this.panel1.TabIndex = 5;
            // 
            // ShowAllActiveEvents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(527, 318);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btReadAll);
            this.Controls.Add(this.btClose);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(537, 700);
            this.MinimumSize = new System.Drawing.Size(537, 348);
            this.Name = "ShowAllActiveEvents";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Show all active events";
            this.Load += new System.EventHandler(this.ShowAllActiveEvents_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowAllActiveEvents_FormClosing);
            this.gbEvents.ResumeLayout(false);
            this.gbReminder.ResumeLayout(false);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbEvents;
        private System.Windows.Forms.GroupBox gbReminder;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Panel pnEvents;
        private System.Windows.Forms.Panel pnReminder;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.Button btReadAll;
        private System.Windows.Forms.Panel panel1;
    }
}
