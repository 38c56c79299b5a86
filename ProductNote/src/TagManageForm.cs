/*
 * Shows statistics for one tag and lets the user rename it, merge it into an existing tag of the
 * same name, or delete it with all or some of its notes. The constructor loads the tag through
 * BigForm.Connection. Load fills the information labels and collapses both action panels, and the
 * toggle buttons expand them. The rename and delete handlers call static Tags methods on that same
 * connection and set the action flag, which btClose_Click and Escape turn into DialogResult.OK;
 * without any action the dialog ends with Cancel. After either delete, the buttons that act on the
 * tag are disabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// Represents the interface where user can
    /// edit name of tag or delete tag and his notes 
    /// </summary>
    public class TagManageForm : Form
    {
        private IContainer components = null;
        private GroupBox gbInformation;
        private Label lbFC;
        private Label lbCN;
        private Label lbN;
        private Label lbTotalSize;
        private Label lbCountFiles;
        private Label lbCountNotes;
        private Label lbName;
        private Label LbS;
        private Button btClose;
        /// <summary>
        /// Set to true by a rename or a delete and read only by btClose_Click to choose between OK
        /// and Cancel.
        /// </summary>
        private bool action = false;
        
        private GroupBox gbActions;
        private Label label1;
        private Button btRename;
        private Panel pnRename;
        private Button btApply;
        private Label label2;
        private TextBox tbNewName;
        private Panel pnDelete;
        private Button btDelete;
        private Panel pnSeparator;
        private Label label3;
        private Button btDeleteAll;
        private Label label4;
        private Button btDeletePart;
        private Label label5;

        /// <summary>
        /// Loaded in the constructor and replaced after a rename; the statistics and every action
        /// use its Id and Text.
        /// </summary>
        private Tags tag;
        #region Designer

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TagManageForm));
            this.gbInformation = new System.Windows.Forms.GroupBox();
            this.lbTotalSize = new System.Windows.Forms.Label();
            this.lbCountFiles = new System.Windows.Forms.Label();
            this.lbCountNotes = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.LbS = new System.Windows.Forms.Label();
            this.lbFC = new System.Windows.Forms.Label();
            this.lbCN = new System.Windows.Forms.Label();
            this.lbN = new System.Windows.Forms.Label();
            this.btClose = new System.Windows.Forms.Button();
            this.gbActions = new System.Windows.Forms.GroupBox();
            this.pnDelete = new System.Windows.Forms.Panel();
            this.btDeletePart = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btDeleteAll = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btDelete = new System.Windows.Forms.Button();
            this.pnSeparator = new System.Windows.Forms.Panel();
            this.pnRename = new System.Windows.Forms.Panel();
            this.btApply = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btRename = new System.Windows.Forms.Button();
            this.tbNewName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbInformation.SuspendLayout();
            this.gbActions.SuspendLayout();
            this.pnDelete.SuspendLayout();
            this.pnRename.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbInformation
            // 
            this.gbInformation.Controls.Add(this.lbTotalSize);
            this.gbInformation.Controls.Add(this.lbCountFiles);
            this.gbInformation.Controls.Add(this.lbCountNotes);
            this.gbInformation.Controls.Add(this.lbName);
            this.gbInformation.Controls.Add(this.LbS);
            this.gbInformation.Controls.Add(this.lbFC);
            this.gbInformation.Controls.Add(this.lbCN);
            this.gbInformation.Controls.Add(this.lbN);
            this.gbInformation.Location = new System.Drawing.Point(6, 6);
            this.gbInformation.Name = "gbInformation";
            this.gbInformation.Size = new System.Drawing.Size(360, 129);
            this.gbInformation.TabIndex = 0;
            this.gbInformation.TabStop = false;
            this.gbInformation.Text = "Information";
            // 
            // lbTotalSize
            // 
            this.lbTotalSize.AutoSize = true;
            this.lbTotalSize.Location = new System.Drawing.Point(124, 96);
            this.lbTotalSize.Name = "lbTotalSize";
            this.lbTotalSize.Size = new System.Drawing.Size(13, 13);
            this.lbTotalSize.TabIndex = 4;
            this.lbTotalSize.Text = "0";
            // 
            // lbCountFiles
            // 
            this.lbCountFiles.AutoSize = true;
            this.lbCountFiles.Location = new System.Drawing.Point(124, 72);
            this.lbCountFiles.Name = "lbCountFiles";
            this.lbCountFiles.Size = new System.Drawing.Size(13, 13);
            this.lbCountFiles.TabIndex = 3;
            this.lbCountFiles.Text = "0";
            // 
            // lbCountNotes
            // 
            this.lbCountNotes.AutoSize = true;
            this.lbCountNotes.Location = new System.Drawing.Point(124, 48);
            this.lbCountNotes.Name = "lbCountNotes";
            this.lbCountNotes.Size = new System.Drawing.Size(0, 13);
            this.lbCountNotes.TabIndex = 2;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Location = new System.Drawing.Point(124, 26);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(0, 13);
            this.lbName.TabIndex = 1;
            // 
            // LbS
            // 
            this.LbS.AutoSize = true;
            this.LbS.Location = new System.Drawing.Point(10, 96);
            this.LbS.Name = "LbS";
            this.LbS.Size = new System.Drawing.Size(30, 13);
            this.LbS.TabIndex = 0;
            this.LbS.Text = "Size:";
            // 
            // lbFC
            // 
            this.lbFC.AutoSize = true;
            this.lbFC.Location = new System.Drawing.Point(10, 72);
            this.lbFC.Name = "lbFC";
            this.lbFC.Size = new System.Drawing.Size(61, 13);
            this.lbFC.TabIndex = 0;
            this.lbFC.Text = "Files count:";
            // 
            // lbCN
            // 
            this.lbCN.AutoSize = true;
            this.lbCN.Location = new System.Drawing.Point(10, 48);
            this.lbCN.Name = "lbCN";
            this.lbCN.Size = new System.Drawing.Size(67, 13);
            this.lbCN.TabIndex = 0;
            this.lbCN.Text = "Count notes:";
            // 
            // lbN
            // 
            this.lbN.AutoSize = true;
            this.lbN.Location = new System.Drawing.Point(9, 26);
            this.lbN.Name = "lbN";
            this.lbN.Size = new System.Drawing.Size(38, 13);
            this.lbN.TabIndex = 0;
            this.lbN.Text = "Name:";
            // 
            // btClose
            // 
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Location = new System.Drawing.Point(253, 441);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(113, 23);
            this.btClose.TabIndex = 1;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // gbActions
            // 
            this.gbActions.Controls.Add(this.pnDelete);
            this.gbActions.Controls.Add(this.pnSeparator);
            this.gbActions.Controls.Add(this.pnRename);
            this.gbActions.Location = new System.Drawing.Point(6, 141);
            this.gbActions.Name = "gbActions";
            this.gbActions.Size = new System.Drawing.Size(360, 294);
            this.gbActions.TabIndex = 2;
            this.gbActions.TabStop = false;
            this.gbActions.Text = "Actions";
            // 
            // pnDelete
            // 
            this.pnDelete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnDelete.Controls.Add(this.btDeletePart);
            this.pnDelete.Controls.Add(this.label5);
            this.pnDelete.Controls.Add(this.label4);
            this.pnDelete.Controls.Add(this.btDeleteAll);
            this.pnDelete.Controls.Add(this.label3);
            this.pnDelete.Controls.Add(this.btDelete);
            this.pnDelete.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDelete.Location = new System.Drawing.Point(3, 106);
            this.pnDelete.Name = "pnDelete";
            this.pnDelete.Size = new System.Drawing.Size(354, 135);
            this.pnDelete.TabIndex = 5;
            // 
            // btDeletePart
            // 
            this.btDeletePart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDeletePart.Location = new System.Drawing.Point(243, 98);
            this.btDeletePart.Name = "btDeletePart";
            this.btDeletePart.Size = new System.Drawing.Size(103, 23);
            this.btDeletePart.TabIndex = 8;
            this.btDeletePart.Text = "Delete";
            this.btDeletePart.UseVisualStyleBackColor = true;
            this.btDeletePart.Click += new System.EventHandler(this.btDeletePart_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(193, 26);
            this.label5.TabIndex = 7;
            this.label5.Text = "Remove the tag and those of his notes,\r\nwhich do not contain other tags";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(188, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "You have abbility delete tag and notes";
            // 
            // btDeleteAll
            // 
            this.btDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDeleteAll.Location = new System.Drawing.Point(243, 52);
            this.btDeleteAll.Name = "btDeleteAll";
            this.btDeleteAll.Size = new System.Drawing.Size(103, 23);
            this.btDeleteAll.TabIndex = 5;
            this.btDeleteAll.Text = "Delete All";
            this.btDeleteAll.UseVisualStyleBackColor = true;
            this.btDeleteAll.Click += new System.EventHandler(this.btDeleteAll_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(186, 26);
            this.label3.TabIndex = 2;
            this.label3.Text = "Remove the tag and all of his notes,\r\neven if they have other tags or events";
            // 
            // btDelete
            // 
            this.btDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDelete.Image = global::ProductNote.Properties.Resources.down;
            this.btDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btDelete.Location = new System.Drawing.Point(243, 6);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(103, 23);
            this.btDelete.TabIndex = 1;
            this.btDelete.Text = "Delete";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // pnSeparator
            // 
            this.pnSeparator.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnSeparator.Location = new System.Drawing.Point(3, 101);
            this.pnSeparator.Name = "pnSeparator";
            this.pnSeparator.Size = new System.Drawing.Size(354, 5);
            this.pnSeparator.TabIndex = 4;
            // 
            // pnRename
            // 
            this.pnRename.BackColor = System.Drawing.SystemColors.Control;
            this.pnRename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnRename.Controls.Add(this.btApply);
            this.pnRename.Controls.Add(this.label2);
            this.pnRename.Controls.Add(this.btRename);
            this.pnRename.Controls.Add(this.tbNewName);
            this.pnRename.Controls.Add(this.label1);
            this.pnRename.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnRename.Location = new System.Drawing.Point(3, 16);
            this.pnRename.Name = "pnRename";
            this.pnRename.Size = new System.Drawing.Size(354, 85);
            this.pnRename.TabIndex = 3;
            // 
            // btApply
            // 
            this.btApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btApply.Location = new System.Drawing.Point(243, 52);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(103, 23);
            this.btApply.TabIndex = 4;
            this.btApply.Text = "Apply";
            this.btApply.UseVisualStyleBackColor = true;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Make your changes:";
            // 
            // btRename
            // 
            this.btRename.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRename.Image = global::ProductNote.Properties.Resources.down;
            this.btRename.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btRename.Location = new System.Drawing.Point(243, 6);
            this.btRename.Name = "btRename";
            this.btRename.Size = new System.Drawing.Size(103, 23);
            this.btRename.TabIndex = 0;
            this.btRename.Text = "Rename";
            this.btRename.UseVisualStyleBackColor = true;
            this.btRename.Click += new System.EventHandler(this.btRename_Click);
            // 
            // tbNewName
            // 
            this.tbNewName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNewName.Location = new System.Drawing.Point(27, 54);
            this.tbNewName.MaxLength = 100;
            this.tbNewName.Name = "tbNewName";
            this.tbNewName.Size = new System.Drawing.Size(211, 20);
            this.tbNewName.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "You have abbility rename tag";
            // 
            // TagManageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 476);
            this.Controls.Add(this.gbActions);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.gbInformation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TagManageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tag Management";
            this.Load += new System.EventHandler(this.TagManageForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TagManageForm_KeyDown);
            this.gbInformation.ResumeLayout(false);
            this.gbInformation.PerformLayout();
            this.gbActions.ResumeLayout(false);
            this.pnDelete.ResumeLayout(false);
            this.pnDelete.PerformLayout();
            this.pnRename.ResumeLayout(false);
            this.pnRename.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The tag is fetched by id here, before Load runs, so Load can read its Text and Id.
        /// </summary>
        public TagManageForm(int tagId)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.icon;
            
            tag = Tags.GetById(tagId, BigForm.Connection);
        }

        /// <summary>
        /// Also reached from the Escape handler; the result tells the caller whether a rename or a
        /// delete happened.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            if(action)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }

            Close();
        }

        /// <summary>
        /// Translates the form's texts first, then fills the labels; the note ids gathered here
        /// feed both the file count and the size query.
        /// </summary>
        private void TagManageForm_Load(object sender, EventArgs e)
        {
            Dictionary.SetAllTextsOnFormFromCurrentDictionary(Dictionary.CurrentDictionary, this);

            //Загрузка информации о теге
            lbName.Text = tag.Text;
            lbCountNotes.Text = Tags.GetCountNotesForTagId(tag.Id, BigForm.Connection).ToString();

            List<Note> retNote = Note.GetNotesForTag(tag.Id, null, BigForm.Connection);
            // Builds a comma list of note ids, e.g. notes 3 and 7 give "3,7," and the trailing
            // comma is cut below; a tag without notes gives an empty list.
            string ids = "";
            foreach (var n in retNote)
            {
                ids += n.Id + ",";
            }
            if (ids.Length > 0) ids = ids.Substring(0, ids.Length - 1);

            // Returns note id and file name pairs for the listed notes; the number of pairs is
            // shown as the file count.
            List<KeyValuePair<int, string>> retList = Note.GetNotesIdAndFileNameWithFiles(ids, BigForm.Connection);

            lbCountFiles.Text = retList.Count.ToString();

            double sizeFiles = Note.GetSummarySizeByNotesIds(ids, BigForm.Connection);

            // Sizes above 1024 are divided by 1024 and shown as MB, and others are shown as KB,
            // both rounded to two places. For example, 2560 gives "2.5 MB", 300 gives "300 KB",
            // and exactly 1024 stays "1024 KB".
            if (sizeFiles > 1024)
            {
                lbTotalSize.Text = Math.Round(sizeFiles / 1024, 2) + " MB";
            }
            else
            {
                lbTotalSize.Text = Math.Round(sizeFiles, 2) + " KB";
            }

            //Установка начальных значений для действий со скрытиемпанелей
            pnRename.Height = 38;
            // The box starts with the current name, so Apply without edits shows success but
            // changes nothing.
            tbNewName.Text = tag.Text;
            // Both panels start at 38 pixels, the height the toggle handlers treat as closed.
            pnDelete.Height = 38;
        }

        /// <summary>
        /// Открытие, скрытие панели с возможностью переименовать тег
        /// </summary>
        private void btRename_Click(object sender, EventArgs e)
        {
            // Only 85 counts as expanded; any other height is treated as collapsed, so the first
            // click after Load opens the panel and swaps the arrow and caption.
            if (pnRename.Height == 85)
            {
                pnRename.Height = 38;
                btRename.Image = Properties.Resources.down;
                btRename.Text = Dictionary.GetPhraseByKey("Rename");
            }
            else
            {
                btRename.Image = Properties.Resources.up;
                btRename.Text = Dictionary.GetPhraseByKey("Close");
                pnRename.Height = 85;
            }
        }

        private void btApply_Click(object sender, EventArgs e)
        {
            string newName = tbNewName.Text.Trim();
            // The text is trimmed before this check, so a name made only of spaces is refused as
            // empty.
            if (String.IsNullOrEmpty(newName))
            {
                 MessageBox.Show(Dictionary.GetPhraseByKey("Name tag can not be empty!"), Dictionary.GetPhraseByKey("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }

            // An unchanged name skips all database work, yet the success message below still
            // appears.
            if (newName != tag.Text)
            {
                Tags existingTag = Tags.GetByTagName(newName, BigForm.Connection);
                if (existingTag != null)
                {
                    // Cancel leaves both tags and the label untouched; OK moves this tag's notes
                    // to the existing tag before the update below.
                    if (DialogResult.OK == MessageBox.Show(Dictionary.GetPhraseByKey("Tag with that name already exists.") + "\n\n"
                        + Dictionary.GetPhraseByKey("You want to assign the notes to the existing tag?"), Dictionary.GetPhraseByKey("Question"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                    {
                        Tags.MigrateNotesWhenTagRename(existingTag, tag, BigForm.Connection);
                    }
                    else
                        return;
                }

                // The label is updated before the database call, so it shows the new name even if
                // a later step fails.
                lbName.Text = newName;
                Tags.Update(newName, tag.Id, BigForm.Connection);
                // The dialog goes on with the tag that has the name now (after a merge, the one
                // that had it already).
                tag = Tags.GetByTagName(newName, BigForm.Connection);
                action = true;

            }

            MessageBox.Show(Dictionary.GetPhraseByKey("The operation was successful!"),
                Dictionary.GetPhraseByKey("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Открытие, скрытие панели с возможностью удаления тега и заметок
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            // Works like the rename toggle, with 135 as the expanded height.
            if (pnDelete.Height == 135)
            {
                pnDelete.Height = 38;
                btDelete.Image = Properties.Resources.down;
                btDelete.Text = Dictionary.GetPhraseByKey("Delete");
            }
            else
            {
                btDelete.Image = Properties.Resources.up;
                btDelete.Text = Dictionary.GetPhraseByKey("Close");
                pnDelete.Height = 135;
            }
        }

        private void btDeleteAll_Click(object sender, EventArgs e)
        {
            // Cancel returns without a message and leaves action unchanged.
            if (DialogResult.OK == MessageBox.Show(
                Dictionary.GetPhraseByKey("Are you sure you want to delete the tag and all the notes, marked with this tag,")
                + "\n" + Dictionary.GetPhraseByKey("even if they are marked and other tags?"), Dictionary.GetPhraseByKey("Question"), MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question))
            {
                Tags.DeleteTagAndAllHisNotes(tag, BigForm.Connection);
                action = true;

                // The deleted tag can no longer be renamed or deleted, so these buttons are turned
                // off; Close stays enabled and now returns OK.
                btRename.Enabled = false;
                btDeleteAll.Enabled = false;
                btDeletePart.Enabled = false;
                btApply.Enabled = false;
            }
            else
                return;

            MessageBox.Show(Dictionary.GetPhraseByKey("The operation was successful!"),
                Dictionary.GetPhraseByKey("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);


        }

        private void btDeletePart_Click(object sender, EventArgs e)
        {
            // Same flow as Delete All, differing only in the Tags method called and the
            // confirmation text.
            if (DialogResult.OK == MessageBox.Show(
                Dictionary.GetPhraseByKey("Are you sure you want to delete the tag and all the notes that are marked only with this,") 
                + "\n" + Dictionary.GetPhraseByKey("and have no more tags?"), Dictionary.GetPhraseByKey("Question"), MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question))
            {
                Tags.DeleteTagWithoutNotesWithOtheTags(tag, BigForm.Connection);
                action = true;

                btRename.Enabled = false;
                btDeleteAll.Enabled = false;
                btDeletePart.Enabled = false;
                btApply.Enabled = false;
            }
            else
                return;

            MessageBox.Show(Dictionary.GetPhraseByKey("The operation was successful!"),
               Dictionary.GetPhraseByKey("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        private void TagManageForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes as the Close button does, with OK after a change.
            if (e.KeyData == Keys.Escape)
                btClose_Click(sender, e);
        }
    }
}
