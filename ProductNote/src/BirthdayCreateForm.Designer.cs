namespace ProductNote
{
    partial class BirthdayCreateForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BirthdayCreateForm));
            this.btClose = new System.Windows.Forms.Button();
            this.btDeleteBirthday = new System.Windows.Forms.Button();
            this.btCreateBirthday = new System.Windows.Forms.Button();
            this.tbFirstName = new System.Windows.Forms.TextBox();
            this.tbLastName = new System.Windows.Forms.TextBox();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.lbLastName = new System.Windows.Forms.Label();
            this.lbFirstName = new System.Windows.Forms.Label();
            this.lbBirthday = new System.Windows.Forms.Label();
            this.lbNote = new System.Windows.Forms.Label();
            this.gbInform = new System.Windows.Forms.GroupBox();
            this.gbTime = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nudMin = new System.Windows.Forms.NumericUpDown();
            this.nudHour = new System.Windows.Forms.NumericUpDown();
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
            this.gbInform.SuspendLayout();
            this.gbTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHour)).BeginInit();
            this.gbReminder.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnContContropls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountReminder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCount)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Location = new System.Drawing.Point(281, 439);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 14;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btDeleteBirthday
            // 
            this.btDeleteBirthday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btDeleteBirthday.Enabled = false;
            this.btDeleteBirthday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDeleteBirthday.Location = new System.Drawing.Point(9, 439);
            this.btDeleteBirthday.Name = "btDeleteBirthday";
            this.btDeleteBirthday.Size = new System.Drawing.Size(117, 23);
            this.btDeleteBirthday.TabIndex = 15;
            this.btDeleteBirthday.Text = "Delete Birthday";
            this.btDeleteBirthday.UseVisualStyleBackColor = true;
            this.btDeleteBirthday.Click += new System.EventHandler(this.btDeleteBirthday_Click);
            // 
            // btCreateBirthday
            // 
            this.btCreateBirthday.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btCreateBirthday.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCreateBirthday.Location = new System.Drawing.Point(133, 439);
            this.btCreateBirthday.Name = "btCreateBirthday";
            this.btCreateBirthday.Size = new System.Drawing.Size(142, 23);
            this.btCreateBirthday.TabIndex = 13;
            this.btCreateBirthday.Text = "Set Birthday";
            this.btCreateBirthday.UseVisualStyleBackColor = true;
            this.btCreateBirthday.Click += new System.EventHandler(this.btCreateBirthday_Click);
            // 
            // tbFirstName
            // 
            this.tbFirstName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFirstName.Location = new System.Drawing.Point(104, 22);
            this.tbFirstName.MaxLength = 100;
            this.tbFirstName.Name = "tbFirstName";
            this.tbFirstName.Size = new System.Drawing.Size(229, 20);
            this.tbFirstName.TabIndex = 0;
            // 
            // tbLastName
            // 
            this.tbLastName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbLastName.Location = new System.Drawing.Point(104, 48);
            this.tbLastName.MaxLength = 100;
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.Size = new System.Drawing.Size(229, 20);
            this.tbLastName.TabIndex = 1;
            // 
            // tbNote
            // 
            this.tbNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNote.Location = new System.Drawing.Point(9, 195);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(349, 100);
            this.tbNote.TabIndex = 5;
            // 
            // dtpDate
            // 
            this.dtpDate.Location = new System.Drawing.Point(104, 78);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(169, 20);
            this.dtpDate.TabIndex = 2;
            // 
            // lbLastName
            // 
            this.lbLastName.AutoSize = true;
            this.lbLastName.Location = new System.Drawing.Point(8, 50);
            this.lbLastName.Name = "lbLastName";
            this.lbLastName.Size = new System.Drawing.Size(59, 13);
            this.lbLastName.TabIndex = 10;
            this.lbLastName.Text = "Last name:";
            // 
            // lbFirstName
            // 
            this.lbFirstName.AutoSize = true;
            this.lbFirstName.Location = new System.Drawing.Point(8, 24);
            this.lbFirstName.Name = "lbFirstName";
            this.lbFirstName.Size = new System.Drawing.Size(58, 13);
            this.lbFirstName.TabIndex = 11;
            this.lbFirstName.Text = "First name:";
            // 
            // lbBirthday
            // 
            this.lbBirthday.AutoSize = true;
            this.lbBirthday.Location = new System.Drawing.Point(8, 82);
            this.lbBirthday.Name = "lbBirthday";
            this.lbBirthday.Size = new System.Drawing.Size(48, 13);
            this.lbBirthday.TabIndex = 12;
            this.lbBirthday.Text = "Birthday:";
            // 
            // lbNote
            // 
            this.lbNote.AutoSize = true;
            this.lbNote.Location = new System.Drawing.Point(6, 179);
            this.lbNote.Name = "lbNote";
            this.lbNote.Size = new System.Drawing.Size(33, 13);
            this.lbNote.TabIndex = 13;
            this.lbNote.Text = "Note:";
            // 
            // gbInform
            // 
            this.gbInform.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbInform.Controls.Add(this.lbLastName);
            this.gbInform.Controls.Add(this.tbFirstName);
            this.gbInform.Controls.Add(this.lbBirthday);
            this.gbInform.Controls.Add(this.dtpDate);
            this.gbInform.Controls.Add(this.tbLastName);
            this.gbInform.Controls.Add(this.lbFirstName);
            this.gbInform.Location = new System.Drawing.Point(9, 6);
            this.gbInform.Name = "gbInform";
            this.gbInform.Size = new System.Drawing.Size(349, 110);
            this.gbInform.TabIndex = 0;
            this.gbInform.TabStop = false;
            this.gbInform.Text = "Information";
            // 
            // gbTime
            // 
            this.gbTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbTime.Controls.Add(this.label2);
            this.gbTime.Controls.Add(this.label1);
            this.gbTime.Controls.Add(this.nudMin);
            this.gbTime.Controls.Add(this.nudHour);
            this.gbTime.Location = new System.Drawing.Point(9, 122);
            this.gbTime.Name = "gbTime";
            this.gbTime.Size = new System.Drawing.Size(349, 54);
            this.gbTime.TabIndex = 3;
            this.gbTime.TabStop = false;
            this.gbTime.Text = "Time";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(192, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "min:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(67, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "hour:";
            // 
            // nudMin
            // 
            this.nudMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudMin.Location = new System.Drawing.Point(224, 19);
            this.nudMin.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.nudMin.Name = "nudMin";
            this.nudMin.Size = new System.Drawing.Size(62, 20);
            this.nudMin.TabIndex = 4;
            // 
            // nudHour
            // 
            this.nudHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudHour.Location = new System.Drawing.Point(104, 19);
            this.nudHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.nudHour.Name = "nudHour";
            this.nudHour.Size = new System.Drawing.Size(63, 20);
            this.nudHour.TabIndex = 3;
            this.nudHour.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            // 
            // gbReminder
            // 
            this.gbReminder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbReminder.Controls.Add(this.panel1);
            this.gbReminder.Controls.Add(this.lbReminderInfo);
            this.gbReminder.Controls.Add(this.pnContContropls);
            this.gbReminder.Location = new System.Drawing.Point(9, 301);
            this.gbReminder.Name = "gbReminder";
            this.gbReminder.Size = new System.Drawing.Size(349, 132);
            this.gbReminder.TabIndex = 6;
            this.gbReminder.TabStop = false;
            this.gbReminder.Text = "Remind me about this event in advance";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btOpenReminderPanel);
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel1.Location = new System.Drawing.Point(325, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(17, 23);
            this.panel1.TabIndex = 6;
            // 
            // btOpenReminderPanel
            // 
            this.btOpenReminderPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOpenReminderPanel.Image = global::ProductNote.Properties.Resources.down;
            this.btOpenReminderPanel.Location = new System.Drawing.Point(1, 0);
            this.btOpenReminderPanel.Name = "btOpenReminderPanel";
            this.btOpenReminderPanel.Size = new System.Drawing.Size(14, 19);
            this.btOpenReminderPanel.TabIndex = 8;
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
            this.pnContContropls.Size = new System.Drawing.Size(314, 113);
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
            this.cbUseReminder.TabIndex = 7;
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
            this.nudCountReminder.TabIndex = 11;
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
            this.cbHourOrDay.TabIndex = 9;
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
            this.cbHourOrDayNotification.TabIndex = 12;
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
            this.nudCount.TabIndex = 8;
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
            this.cbRepeatRem.TabIndex = 10;
            this.cbRepeatRem.Text = "Repeat reminder";
            this.cbRepeatRem.UseVisualStyleBackColor = true;
            this.cbRepeatRem.CheckedChanged += new System.EventHandler(this.cbRepeatRem_CheckedChanged);
            // 
            // BirthdayCreateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 467);
            this.Controls.Add(this.gbReminder);
            this.Controls.Add(this.gbTime);
            this.Controls.Add(this.gbInform);
            this.Controls.Add(this.lbNote);
            this.Controls.Add(this.tbNote);
            this.Controls.Add(this.btCreateBirthday);
            this.Controls.Add(this.btDeleteBirthday);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BirthdayCreateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create birthday";
            this.Load += new System.EventHandler(this.BirthdayCreateForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BirthdayCreateForm_KeyDown);
            this.gbInform.ResumeLayout(false);
            this.gbInform.PerformLayout();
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btDeleteBirthday;
        private System.Windows.Forms.Button btCreateBirthday;
        private System.Windows.Forms.TextBox tbFirstName;
        private System.Windows.Forms.TextBox tbLastName;
        private System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.Label lbLastName;
        private System.Windows.Forms.Label lbFirstName;
        private System.Windows.Forms.Label lbBirthday;
        private System.Windows.Forms.Label lbNote;
        private System.Windows.Forms.GroupBox gbInform;
        private System.Windows.Forms.GroupBox gbTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudMin;
        private System.Windows.Forms.NumericUpDown nudHour;
        private System.Windows.Forms.GroupBox gbReminder;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btOpenReminderPanel;
        private System.Windows.Forms.Label lbReminderInfo;
        private System.Windows.Forms.Panel pnContContropls;
        private System.Windows.Forms.Label lbRem;
        private System.Windows.Forms.CheckBox cbUseReminder;
        private System.Windows.Forms.NumericUpDown nudCountReminder;
        private System.Windows.Forms.ComboBox cbHourOrDay;
        private System.Windows.Forms.ComboBox cbHourOrDayNotification;
        private System.Windows.Forms.NumericUpDown nudCount;
        private System.Windows.Forms.Label lbEv;
        private System.Windows.Forms.CheckBox cbRepeatRem;
    }
}
