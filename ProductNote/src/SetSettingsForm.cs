/*
 * Settings dialog for the notes program. At load it fills each page from the shared Settings,
 * Dictionary, Language and BigForm state. Apply writes back the values of the page on display, and
 * the result is pushed to the main form through SetColors, SetFonts or the grid pager. A password
 * change unlocks the database file, re-encrypts the data on a BackgroundWorker while a progress
 * window is open, and then locks the file again in the completed handler. Language lists and
 * translated texts are read as XML from the program's home site address and either inserted into
 * the database or merged into texts already there. Autorun is kept as a value under the current
 * user's Run registry key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using ProductNote.Business_Logic;

namespace ProductNote
{
    /// <summary>
    /// Settings dialog. A list on the left selects one of seven pages, and Apply saves only the
    /// page on display.
    /// </summary>
    public class SetSettingsForm : Form
    {
        /// <summary>
        /// Holds designer components. InitializeComponent never assigns it, so it stays null and
        /// Dispose skips it. The controls are released by the base form through its control tree.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The main form passed to the constructor. Instance calls go to it to repaint colours and
        /// fonts, to reread settings after a reset, to resize the grid pager, and as the owner of
        /// InformationForm. Static state such as Password, Connection and FileDBPath is read
        /// through the BigForm type instead.
        /// </summary>
        private BigForm bigForm;

        /// <summary>
        /// необходимо при открытии вкладки "Сatalog settings", 
        /// чтобы считать настройки в реестре и отобразить их в элементах управления
        /// </summary>
        private bool showReestr = false;

        /// <summary>
        /// список языков для скачивания
        /// </summary>
        List<Language> downloadLangList;

        /// <summary>
        /// Progress window shown while the database password is changed. It is closed in
        /// backgroundWorker_RunWorkerCompleted.
        /// </summary>
        InformationForm informationForm;

        /// <summary>
        /// A new worker is created for each password change. The handlers read the form fields, so
        /// only one change should run at a time.
        /// </summary>
        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// освобождает используемые ресурсы
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true on an explicit Dispose call and false when called from the
            // finalizer. Managed components are touched only in the first case, because during
            // finalization they may already have been collected.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form releases its child controls and its window handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler. Some designer values matter to the
        /// code. Tab pages are looked up by their Name in lbTabs_SelectedIndexChanged,
        /// nudCountNotesOnPage limits the page size to 25 through 1000, and lbFontSize must hold
        /// only whole numbers. tabControlSettings sits at y = -21 and its pages start 22 pixels
        /// down, so a page's top lands at -21 + 22 = 1, level with lbTabs at y 1. The lbTabs items
        /// set here are cleared and replaced with translated phrases at load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetSettingsForm));
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPageLanguage = new System.Windows.Forms.TabPage();
            this.gbLanguage = new System.Windows.Forms.GroupBox();
            this.btDownload = new System.Windows.Forms.Button();
            this.lbDownloadLanguages = new System.Windows.Forms.ListBox();
            this.llDownloadNames = new System.Windows.Forms.LinkLabel();
            this.lbLanguage = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPageDefault = new System.Windows.Forms.TabPage();
            this.gbDefault = new System.Windows.Forms.GroupBox();
            this.btSetDefault = new System.Windows.Forms.Button();
            this.tabPagePassword = new System.Windows.Forms.TabPage();
            this.gbPassword = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbPassInfo = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.pnbtDel = new System.Windows.Forms.Panel();
            this.llDeletePassword = new System.Windows.Forms.LinkLabel();
            this.pnEdit = new System.Windows.Forms.Panel();
            this.llEditPassword = new System.Windows.Forms.LinkLabel();
            this.pnbtSetPass = new System.Windows.Forms.Panel();
            this.btSetPass = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnNewPass = new System.Windows.Forms.Panel();
            this.lbConfirm = new System.Windows.Forms.Label();
            this.tbNewPass = new System.Windows.Forms.TextBox();
            this.tbConfirm = new System.Windows.Forms.TextBox();
            this.lbNewPassword = new System.Windows.Forms.Label();
            this.pnOld = new System.Windows.Forms.Panel();
            this.lbOldPassword = new System.Windows.Forms.Label();
            this.tbOldPass = new System.Windows.Forms.TextBox();
            this.lbHavePass = new System.Windows.Forms.Label();
            this.tabPageColor = new System.Windows.Forms.TabPage();
            this.gbColors = new System.Windows.Forms.GroupBox();
            this.btColorTitlePanelDefault = new System.Windows.Forms.Button();
            this.pnExampleColorTitlePanel = new System.Windows.Forms.Panel();
            this.btColorTitlePanel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btColorEditableNoteDefault = new System.Windows.Forms.Button();
            this.btColorSelectedNoteDefault = new System.Windows.Forms.Button();
            this.pnExampleColorEditableNote = new System.Windows.Forms.Panel();
            this.btColorEditableNote = new System.Windows.Forms.Button();
            this.pnExampleColorSelectedNote = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.btColorSelectedNote = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.btColorTreeNodeDefault = new System.Windows.Forms.Button();
            this.pnExampleColorTreeNode = new System.Windows.Forms.Panel();
            this.btColorTreeNode = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.btColorLinkTextDefault = new System.Windows.Forms.Button();
            this.pnExampleColorLinkText = new System.Windows.Forms.Panel();
            this.btColorLinkText = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btColorTextDefault = new System.Windows.Forms.Button();
            this.pnExampleColorText = new System.Windows.Forms.Panel();
            this.btColorText = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.btFonSplitterDefault = new System.Windows.Forms.Button();
            this.btFonNoteDefault = new System.Windows.Forms.Button();
            this.btFonTagsDefault = new System.Windows.Forms.Button();
            this.btFonTitleDefault = new System.Windows.Forms.Button();
            this.pnExampleFonSplitter = new System.Windows.Forms.Panel();
            this.pnExampleFonNote = new System.Windows.Forms.Panel();
            this.pnExampleFonTags = new System.Windows.Forms.Panel();
            this.btFonSplitter = new System.Windows.Forms.Button();
            this.btFonNote = new System.Windows.Forms.Button();
            this.btFonTags = new System.Windows.Forms.Button();
            this.pnExampleFonTitle = new System.Windows.Forms.Panel();
            this.btFonTitle = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPageFont = new System.Windows.Forms.TabPage();
            this.gbFont = new System.Windows.Forms.GroupBox();
            this.gbExample = new System.Windows.Forms.GroupBox();
            this.tbFontExample = new System.Windows.Forms.TextBox();
            this.lbFontSize = new System.Windows.Forms.ListBox();
            this.tbFontSize = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lbFontFamily = new System.Windows.Forms.ListBox();
            this.tbFontFamily = new System.Windows.Forms.TextBox();
            this.lbFont = new System.Windows.Forms.Label();
            this.tabPageStart = new System.Windows.Forms.TabPage();
            this.gbStart = new System.Windows.Forms.GroupBox();
            this.cbStartWithWindows = new System.Windows.Forms.CheckBox();
            this.tabPagePager = new System.Windows.Forms.TabPage();
            this.gbPaging = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pnPagingExample = new System.Windows.Forms.Panel();
            this.nudCountNotesOnPage = new System.Windows.Forms.NumericUpDown();
            this.lbCountItemOnPage = new System.Windows.Forms.Label();
            this.lbTabs = new System.Windows.Forms.ListBox();
            this.btClose = new System.Windows.Forms.Button();
            this.btApply = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tabControlSettings.SuspendLayout();
            this.tabPageLanguage.SuspendLayout();
            this.gbLanguage.SuspendLayout();
            this.tabPageDefault.SuspendLayout();
            this.gbDefault.SuspendLayout();
            this.tabPagePassword.SuspendLayout();
            this.gbPassword.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnbtDel.SuspendLayout();
            this.pnEdit.SuspendLayout();
            this.pnbtSetPass.SuspendLayout();
            this.pnNewPass.SuspendLayout();
            this.pnOld.SuspendLayout();
            this.tabPageColor.SuspendLayout();
            this.gbColors.SuspendLayout();
            this.tabPageFont.SuspendLayout();
            this.gbFont.SuspendLayout();
            this.gbExample.SuspendLayout();
            this.tabPageStart.SuspendLayout();
            this.gbStart.SuspendLayout();
            this.tabPagePager.SuspendLayout();
            this.gbPaging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountNotesOnPage)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabPageLanguage);
            this.tabControlSettings.Controls.Add(this.tabPageDefault);
            this.tabControlSettings.Controls.Add(this.tabPagePassword);
            this.tabControlSettings.Controls.Add(this.tabPageColor);
            this.tabControlSettings.Controls.Add(this.tabPageFont);
            this.tabControlSettings.Controls.Add(this.tabPageStart);
            this.tabControlSettings.Controls.Add(this.tabPagePager);
            this.tabControlSettings.Location = new System.Drawing.Point(172, -21);
            this.tabControlSettings.Multiline = true;
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(361, 366);
            this.tabControlSettings.TabIndex = 2;
            this.tabControlSettings.TabStop = false;
            // 
            // tabPageLanguage
            // 
            this.tabPageLanguage.Controls.Add(this.gbLanguage);
            this.tabPageLanguage.Location = new System.Drawing.Point(4, 22);
            this.tabPageLanguage.Name = "tabPageLanguage";
            this.tabPageLanguage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLanguage.Size = new System.Drawing.Size(353, 340);
            this.tabPageLanguage.TabIndex = 0;
            this.tabPageLanguage.UseVisualStyleBackColor = true;
            // 
            // gbLanguage
            // 
            this.gbLanguage.Controls.Add(this.btDownload);
            this.gbLanguage.Controls.Add(this.lbDownloadLanguages);
            this.gbLanguage.Controls.Add(this.llDownloadNames);
            this.gbLanguage.Controls.Add(this.lbLanguage);
            this.gbLanguage.Controls.Add(this.label1);
            this.gbLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbLanguage.Location = new System.Drawing.Point(3, 3);
            this.gbLanguage.Name = "gbLanguage";
            this.gbLanguage.Size = new System.Drawing.Size(347, 334);
            this.gbLanguage.TabIndex = 2;
            this.gbLanguage.TabStop = false;
            this.gbLanguage.Text = "Language";
            // 
            // btDownload
            // 
            this.btDownload.Enabled = false;
            this.btDownload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btDownload.Location = new System.Drawing.Point(96, 271);
            this.btDownload.Name = "btDownload";
            this.btDownload.Size = new System.Drawing.Size(231, 23);
            this.btDownload.TabIndex = 6;
            this.btDownload.Text = "Download the selected language";
            this.btDownload.UseVisualStyleBackColor = true;
            this.btDownload.Click += new System.EventHandler(this.btDownload_Click);
            // 
            // lbDownloadLanguages
            // 
            this.lbDownloadLanguages.Enabled = false;
            this.lbDownloadLanguages.FormattingEnabled = true;
            this.lbDownloadLanguages.Location = new System.Drawing.Point(9, 170);
            this.lbDownloadLanguages.Name = "lbDownloadLanguages";
            this.lbDownloadLanguages.Size = new System.Drawing.Size(318, 95);
            this.lbDownloadLanguages.TabIndex = 5;
            // 
            // llDownloadNames
            // 
            this.llDownloadNames.AutoSize = true;
            this.llDownloadNames.Location = new System.Drawing.Point(6, 154);
            this.llDownloadNames.Name = "llDownloadNames";
            this.llDownloadNames.Size = new System.Drawing.Size(197, 13);
            this.llDownloadNames.TabIndex = 4;
            this.llDownloadNames.TabStop = true;
            this.llDownloadNames.Text = "Download the list of available languages";
            this.llDownloadNames.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDownloadNames_LinkClicked);
            // 
            // lbLanguage
            // 
            this.lbLanguage.FormattingEnabled = true;
            this.lbLanguage.Location = new System.Drawing.Point(6, 41);
            this.lbLanguage.Name = "lbLanguage";
            this.lbLanguage.Size = new System.Drawing.Size(321, 95);
            this.lbLanguage.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Change language";
            // 
            // tabPageDefault
            // 
            this.tabPageDefault.Controls.Add(this.gbDefault);
            this.tabPageDefault.Location = new System.Drawing.Point(4, 22);
            this.tabPageDefault.Name = "tabPageDefault";
            this.tabPageDefault.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDefault.Size = new System.Drawing.Size(353, 340);
            this.tabPageDefault.TabIndex = 1;
            this.tabPageDefault.UseVisualStyleBackColor = true;
            // 
            // gbDefault
            // 
            this.gbDefault.Controls.Add(this.btSetDefault);
            this.gbDefault.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDefault.Location = new System.Drawing.Point(3, 3);
            this.gbDefault.Name = "gbDefault";
            this.gbDefault.Size = new System.Drawing.Size(347, 334);
            this.gbDefault.TabIndex = 2;
            this.gbDefault.TabStop = false;
            this.gbDefault.Text = "Restore default settings";
            // 
            // btSetDefault
            // 
            this.btSetDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSetDefault.Location = new System.Drawing.Point(59, 143);
            this.btSetDefault.Name = "btSetDefault";
            this.btSetDefault.Size = new System.Drawing.Size(239, 23);
            this.btSetDefault.TabIndex = 3;
            this.btSetDefault.Text = "Restore default settings";
            this.btSetDefault.UseVisualStyleBackColor = true;
            this.btSetDefault.Click += new System.EventHandler(this.btSetDefault_Click);
            // 
            // tabPagePassword
            // 
            this.tabPagePassword.Controls.Add(this.gbPassword);
            this.tabPagePassword.Location = new System.Drawing.Point(4, 22);
            this.tabPagePassword.Name = "tabPagePassword";
            this.tabPagePassword.Size = new System.Drawing.Size(353, 340);
            this.tabPagePassword.TabIndex = 2;
            this.tabPagePassword.UseVisualStyleBackColor = true;
            // 
            // gbPassword
            // 
            this.gbPassword.Controls.Add(this.panel3);
            this.gbPassword.Controls.Add(this.lbHavePass);
            this.gbPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPassword.Location = new System.Drawing.Point(0, 0);
            this.gbPassword.Name = "gbPassword";
            this.gbPassword.Size = new System.Drawing.Size(353, 340);
            this.gbPassword.TabIndex = 2;
            this.gbPassword.TabStop = false;
            this.gbPassword.Text = "Password settings";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.pnbtDel);
            this.panel3.Controls.Add(this.pnEdit);
            this.panel3.Controls.Add(this.pnbtSetPass);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.pnNewPass);
            this.panel3.Controls.Add(this.pnOld);
            this.panel3.Location = new System.Drawing.Point(5, 54);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(337, 280);
            this.panel3.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbPassInfo);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 168);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(337, 95);
            this.panel1.TabIndex = 12;
            // 
            // lbPassInfo
            // 
            this.lbPassInfo.AutoSize = true;
            this.lbPassInfo.Location = new System.Drawing.Point(3, 6);
            this.lbPassInfo.Name = "lbPassInfo";
            this.lbPassInfo.Size = new System.Drawing.Size(225, 26);
            this.lbPassInfo.TabIndex = 8;
            this.lbPassInfo.Text = "To set or change the password, fill in the fields\r\nand press \"Apply\"";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(3, 41);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Warning!";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(2, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(233, 26);
            this.label14.TabIndex = 7;
            this.label14.Text = "A password will be prompted each time you start\r\nthe application.";
            // 
            // pnbtDel
            // 
            this.pnbtDel.Controls.Add(this.llDeletePassword);
            this.pnbtDel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnbtDel.Location = new System.Drawing.Point(0, 143);
            this.pnbtDel.Name = "pnbtDel";
            this.pnbtDel.Size = new System.Drawing.Size(337, 25);
            this.pnbtDel.TabIndex = 15;
            // 
            // llDeletePassword
            // 
            this.llDeletePassword.AutoSize = true;
            this.llDeletePassword.Location = new System.Drawing.Point(3, 5);
            this.llDeletePassword.Name = "llDeletePassword";
            this.llDeletePassword.Size = new System.Drawing.Size(144, 13);
            this.llDeletePassword.TabIndex = 8;
            this.llDeletePassword.TabStop = true;
            this.llDeletePassword.Text = "Open delete password dialog";
            this.llDeletePassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDeletePassword_LinkClicked);
            // 
            // pnEdit
            // 
            this.pnEdit.Controls.Add(this.llEditPassword);
            this.pnEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnEdit.Location = new System.Drawing.Point(0, 119);
            this.pnEdit.Name = "pnEdit";
            this.pnEdit.Size = new System.Drawing.Size(337, 24);
            this.pnEdit.TabIndex = 13;
            this.pnEdit.Visible = false;
            // 
            // llEditPassword
            // 
            this.llEditPassword.AutoSize = true;
            this.llEditPassword.Location = new System.Drawing.Point(3, 4);
            this.llEditPassword.Name = "llEditPassword";
            this.llEditPassword.Size = new System.Drawing.Size(132, 13);
            this.llEditPassword.TabIndex = 7;
            this.llEditPassword.TabStop = true;
            this.llEditPassword.Text = "Open edit password dialog";
            this.llEditPassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llEditPassword_LinkClicked);
            // 
            // pnbtSetPass
            // 
            this.pnbtSetPass.Controls.Add(this.btSetPass);
            this.pnbtSetPass.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnbtSetPass.Location = new System.Drawing.Point(0, 94);
            this.pnbtSetPass.Name = "pnbtSetPass";
            this.pnbtSetPass.Size = new System.Drawing.Size(337, 25);
            this.pnbtSetPass.TabIndex = 14;
            // 
            // btSetPass
            // 
            this.btSetPass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSetPass.Location = new System.Drawing.Point(189, 1);
            this.btSetPass.Name = "btSetPass";
            this.btSetPass.Size = new System.Drawing.Size(123, 23);
            this.btSetPass.TabIndex = 6;
            this.btSetPass.Text = "Set password";
            this.btSetPass.UseVisualStyleBackColor = true;
            this.btSetPass.Click += new System.EventHandler(this.btSetPass_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 87);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(337, 7);
            this.panel2.TabIndex = 16;
            // 
            // pnNewPass
            // 
            this.pnNewPass.Controls.Add(this.lbConfirm);
            this.pnNewPass.Controls.Add(this.tbNewPass);
            this.pnNewPass.Controls.Add(this.tbConfirm);
            this.pnNewPass.Controls.Add(this.lbNewPassword);
            this.pnNewPass.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnNewPass.Location = new System.Drawing.Point(0, 30);
            this.pnNewPass.Name = "pnNewPass";
            this.pnNewPass.Size = new System.Drawing.Size(337, 57);
            this.pnNewPass.TabIndex = 11;
            // 
            // lbConfirm
            // 
            this.lbConfirm.AutoSize = true;
            this.lbConfirm.Location = new System.Drawing.Point(3, 38);
            this.lbConfirm.Name = "lbConfirm";
            this.lbConfirm.Size = new System.Drawing.Size(113, 13);
            this.lbConfirm.TabIndex = 4;
            this.lbConfirm.Text = "Confirm new password";
            // 
            // tbNewPass
            // 
            this.tbNewPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbNewPass.Location = new System.Drawing.Point(154, 7);
            this.tbNewPass.Name = "tbNewPass";
            this.tbNewPass.PasswordChar = '*';
            this.tbNewPass.Size = new System.Drawing.Size(158, 20);
            this.tbNewPass.TabIndex = 4;
            // 
            // tbConfirm
            // 
            this.tbConfirm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbConfirm.Location = new System.Drawing.Point(154, 35);
            this.tbConfirm.Name = "tbConfirm";
            this.tbConfirm.PasswordChar = '*';
            this.tbConfirm.Size = new System.Drawing.Size(158, 20);
            this.tbConfirm.TabIndex = 5;
            // 
            // lbNewPassword
            // 
            this.lbNewPassword.AutoSize = true;
            this.lbNewPassword.Location = new System.Drawing.Point(3, 9);
            this.lbNewPassword.Name = "lbNewPassword";
            this.lbNewPassword.Size = new System.Drawing.Size(77, 13);
            this.lbNewPassword.TabIndex = 4;
            this.lbNewPassword.Text = "New password";
            // 
            // pnOld
            // 
            this.pnOld.Controls.Add(this.lbOldPassword);
            this.pnOld.Controls.Add(this.tbOldPass);
            this.pnOld.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnOld.Location = new System.Drawing.Point(0, 0);
            this.pnOld.Name = "pnOld";
            this.pnOld.Size = new System.Drawing.Size(337, 30);
            this.pnOld.TabIndex = 10;
            // 
            // lbOldPassword
            // 
            this.lbOldPassword.AutoSize = true;
            this.lbOldPassword.Location = new System.Drawing.Point(2, 11);
            this.lbOldPassword.Name = "lbOldPassword";
            this.lbOldPassword.Size = new System.Drawing.Size(71, 13);
            this.lbOldPassword.TabIndex = 4;
            this.lbOldPassword.Text = "Old password";
            // 
            // tbOldPass
            // 
            this.tbOldPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbOldPass.Location = new System.Drawing.Point(154, 9);
            this.tbOldPass.Name = "tbOldPass";
            this.tbOldPass.PasswordChar = '*';
            this.tbOldPass.Size = new System.Drawing.Size(158, 20);
            this.tbOldPass.TabIndex = 3;
            // 
            // lbHavePass
            // 
            this.lbHavePass.AutoSize = true;
            this.lbHavePass.Location = new System.Drawing.Point(7, 35);
            this.lbHavePass.Name = "lbHavePass";
            this.lbHavePass.Size = new System.Drawing.Size(0, 13);
            this.lbHavePass.TabIndex = 9;
            // 
            // tabPageColor
            // 
            this.tabPageColor.Controls.Add(this.gbColors);
            this.tabPageColor.Location = new System.Drawing.Point(4, 22);
            this.tabPageColor.Name = "tabPageColor";
            this.tabPageColor.Size = new System.Drawing.Size(353, 340);
            this.tabPageColor.TabIndex = 3;
            this.tabPageColor.UseVisualStyleBackColor = true;
            // 
            // gbColors
            // 
            this.gbColors.Controls.Add(this.btColorTitlePanelDefault);
            this.gbColors.Controls.Add(this.pnExampleColorTitlePanel);
            this.gbColors.Controls.Add(this.btColorTitlePanel);
            this.gbColors.Controls.Add(this.label2);
            this.gbColors.Controls.Add(this.btColorEditableNoteDefault);
            this.gbColors.Controls.Add(this.btColorSelectedNoteDefault);
            this.gbColors.Controls.Add(this.pnExampleColorEditableNote);
            this.gbColors.Controls.Add(this.btColorEditableNote);
            this.gbColors.Controls.Add(this.pnExampleColorSelectedNote);
            this.gbColors.Controls.Add(this.label12);
            this.gbColors.Controls.Add(this.btColorSelectedNote);
            this.gbColors.Controls.Add(this.label11);
            this.gbColors.Controls.Add(this.btColorTreeNodeDefault);
            this.gbColors.Controls.Add(this.pnExampleColorTreeNode);
            this.gbColors.Controls.Add(this.btColorTreeNode);
            this.gbColors.Controls.Add(this.label9);
            this.gbColors.Controls.Add(this.btColorLinkTextDefault);
            this.gbColors.Controls.Add(this.pnExampleColorLinkText);
            this.gbColors.Controls.Add(this.btColorLinkText);
            this.gbColors.Controls.Add(this.label8);
            this.gbColors.Controls.Add(this.btColorTextDefault);
            this.gbColors.Controls.Add(this.pnExampleColorText);
            this.gbColors.Controls.Add(this.btColorText);
            this.gbColors.Controls.Add(this.label7);
            this.gbColors.Controls.Add(this.btFonSplitterDefault);
            this.gbColors.Controls.Add(this.btFonNoteDefault);
            this.gbColors.Controls.Add(this.btFonTagsDefault);
            this.gbColors.Controls.Add(this.btFonTitleDefault);
            this.gbColors.Controls.Add(this.pnExampleFonSplitter);
            this.gbColors.Controls.Add(this.pnExampleFonNote);
            this.gbColors.Controls.Add(this.pnExampleFonTags);
            this.gbColors.Controls.Add(this.btFonSplitter);
            this.gbColors.Controls.Add(this.btFonNote);
            this.gbColors.Controls.Add(this.btFonTags);
            this.gbColors.Controls.Add(this.pnExampleFonTitle);
            this.gbColors.Controls.Add(this.btFonTitle);
            this.gbColors.Controls.Add(this.label6);
            this.gbColors.Controls.Add(this.label5);
            this.gbColors.Controls.Add(this.label4);
            this.gbColors.Controls.Add(this.label3);
            this.gbColors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbColors.Location = new System.Drawing.Point(0, 0);
            this.gbColors.Name = "gbColors";
            this.gbColors.Size = new System.Drawing.Size(353, 340);
            this.gbColors.TabIndex = 18;
            this.gbColors.TabStop = false;
            this.gbColors.Text = "Colors";
            // 
            // btColorTitlePanelDefault
            // 
            this.btColorTitlePanelDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btColorTitlePanelDefault.Location = new System.Drawing.Point(265, 231);
            this.btColorTitlePanelDefault.Name = "btColorTitlePanelDefault";
            this.btColorTitlePanelDefault.Size = new System.Drawing.Size(63, 23);
            this.btColorTitlePanelDefault.TabIndex = 18;
            this.btColorTitlePanelDefault.Text = "Default";
            this.btColorTitlePanelDefault.UseVisualStyleBackColor = true;
            this.btColorTitlePanelDefault.Click += new System.EventHandler(this.btColorTitlePanelDefault_Click);
            // 
            // pnExampleColorTitlePanel
            // 
            this.pnExampleColorTitlePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnExampleColorTitlePanel.Location = new System.Drawing.Point(208, 231);
            this.pnExampleColorTitlePanel.Name = "pnExampleColorTitlePanel";
            this.pnExampleColorTitlePanel.Size = new System.Drawing.Size(31, 23);
            this.pnExampleColorTitlePanel.TabIndex = 31;
            // 
            // btColorTitlePanel
            // 
            this.btColorTitlePanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btColorTitlePanel.Location = new System.Drawing.Point(152, 231);
            this.btColorTitlePanel.Name = "btColorTitlePanel";
            this.btColorTitlePanel.Size = new System.Drawing.Size(29, 23);
            this.btColorTitlePanel.TabIndex = 17;
            this.btColorTitlePanel.Text = ">>";
            this.btColorTitlePanel.UseVisualStyleBackColor = true;
            this.btColorTitlePanel.Click += new System.EventHandler(this.btColorTitlePanel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 236);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "Background title panel";
            // 
            // btColorEditableNoteDefault
            // 
            this.btColorEditableNoteDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btColorEditableNoteDefault.Location = new System.Drawing.Point(265, 202);
            this.btColorEditableNoteDefault.Name = "btColorEditableNoteDefault";
            this.btColorEditableNoteDefault.Size = new System.Drawing.Size(63, 23);
            this.btColorEditableNoteDefault.TabIndex = 16;
            this.btColorEditableNoteDefault.Text = "Default";
            this.btColorEditableNoteDefault.UseVisualStyleBackColor = true;
            this.btColorEditableNoteDefault.Click += new System.EventHandler(this.btColorEditableNoteDefault_Click);
            // 
            // btColorSelectedNoteDefault
            // 
            this.btColorSelectedNoteDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btColorSelectedNoteDefault.Location = new System.Drawing.Point(265, 173);
            this.btColorSelectedNoteDefault.Name = "btColorSelectedNoteDefault";
            this.btColorSelectedNoteDefault.Size = new System.Drawing.Size(63, 23);
            this.btColorSelectedNoteDefault.TabIndex = 14;
            this.btColorSelectedNoteDefault.Text = "Default";
            this.btColorSelectedNoteDefault.UseVisualStyleBackColor = true;
            this.btColorSelectedNoteDefault.Click += new System.EventHandler(this.btColorSelectedNoteDefault_Click);
            // 
            // pnExampleColorEditableNote
            // 
            this.pnExampleColorEditableNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnExampleColorEditableNote.Location = new System.Drawing.Point(208, 202);
            this.pnExampleColorEditableNote.Name = "pnExampleColorEditableNote";
            this.pnExampleColorEditableNote.Size = new System.Drawing.Size(31, 23);
            this.pnExampleColorEditableNote.TabIndex = 12;
            // 
            // btColorEditableNote
            // 
            this.btColorEditableNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btColorEditableNote.Location = new System.Drawing.Point(152, 202);
            this.btColorEditableNote.Name = "btColorEditableNote";
            this.btColorEditableNote.Size = new System.Drawing.Size(29, 23);
            this.btColorEditableNote.TabIndex = 15;
            this.btColorEditableNote.Text = ">>";
            this.btColorEditableNote.UseVisualStyleBackColor = true;
            this.btColorEditableNote.Click += new System.EventHandler(this.btColorEditableNote_Click);
            // 
            // pnExampleColorSelectedNote
            // 
            this.pnExampleColorSelectedNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnExampleColorSelectedNote.Location = new System.Drawing.Point(208, 173);
            this.pnExampleColorSelectedNote.Name = "pnExampleColorSelectedNote";
            this.pnExampleColorSelectedNote.Size = new System.Drawing.Size(31, 23);
            this.pnExampleColorSelectedNote.TabIndex = 27;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(22, 207);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(85, 13);
            this.label12.TabIndex = 10;
            this.label12.Text = "Background edit";
            // 
            // btColorSelectedNote
            // 
            this.btColorSelectedNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btColorSelectedNote.Location = new System.Drawing.Point(152, 173);
            this.btColorSelectedNote.Name = "btColorSelectedNote";
            this.btColorSelectedNote.Size = new System.Drawing.Size(29, 23);
            this.btColorSelectedNote.TabIndex = 13;
            this.btColorSelectedNote.Text = ">>";
            this.btColorSelectedNote.UseVisualStyleBackColor = true;
            this.btColorSelectedNote.Click += new System.EventHandler(this.btColorSelectedNote_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(22, 178);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(108, 13);
            this.label11.TabIndex = 25;
            this.label11.Text = "Background selected";
            // 
            // btColorTreeNodeDefault
            // 
            this.btColorTreeNodeDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btColorTreeNodeDefault.Location = new System.Drawing.Point(265, 311);
            this.btColorTreeNodeDefault.Name = "btColorTreeNodeDefault";
            this.btColorTreeNodeDefault.Size = new System.Drawing.Size(63, 23);
            this.btColorTreeNodeDefault.TabIndex = 22;
            this.btColorTreeNodeDefault.Text = "Default";
            this.btColorTreeNodeDefault.UseVisualStyleBackColor = true;
            this.btColorTreeNodeDefault.Visible = false;
            this.btColorTreeNodeDefault.Click += new System.EventHandler(this.btColorTreeNodeDefault_Click);
            // 
            // pnExampleColorTreeNode
            // 
            this.pnExampleColorTreeNode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnExampleColorTreeNode.Location = new System.Drawing.Point(208, 311);
            this.pnExampleColorTreeNode.Name = "pnExampleColorTreeNode";
            this.pnExampleColorTreeNode.Size = new System.Drawing.Size(31, 23);
            this.pnExampleColorTreeNode.TabIndex = 22;
            this.pnExampleColorTreeNode.Visible = false;
            // 
            // btColorTreeNode
            // 
            this.btColorTreeNode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btColorTreeNode.Location = new System.Drawing.Point(152, 311);
            this.btColorTreeNode.Name = "btColorTreeNode";
            this.btColorTreeNode.Size = new System.Drawing.Size(29, 23);
            this.btColorTreeNode.TabIndex = 21;
            this.btColorTreeNode.Text = ">>";
            this.btColorTreeNode.UseVisualStyleBackColor = true;
            this.btColorTreeNode.Visible = false;
            this.btColorTreeNode.Click += new System.EventHandler(this.btColorTreeNode_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 309);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(105, 26);
            this.label9.TabIndex = 21;
            this.label9.Text = "Цвет выделенного \r\nтега для дерева";
            this.label9.Visible = false;
            // 
            // btColorLinkTextDefault
            // 
            this.btColorLinkTextDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btColorLinkTextDefault.Location = new System.Drawing.Point(265, 144);
            this.btColorLinkTextDefault.Name = "btColorLinkTextDefault";
            this.btColorLinkTextDefault.Size = new System.Drawing.Size(63, 23);
            this.btColorLinkTextDefault.TabIndex = 12;
            this.btColorLinkTextDefault.Text = "Default";
            this.btColorLinkTextDefault.UseVisualStyleBackColor = true;
            this.btColorLinkTextDefault.Click += new System.EventHandler(this.btColorLinkTextDefault_Click);
            // 
            // pnExampleColorLinkText
            // 
            this.pnExampleColorLinkText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnExampleColorLinkText.Location = new System.Drawing.Point(208, 144);
            this.pnExampleColorLinkText.Name = "pnExampleColorLinkText";
            this.pnExampleColorLinkText.Size = new System.Drawing.Size(31, 23);
            this.pnExampleColorLinkText.TabIndex = 18;
            // 
            // btColorLinkText
            // 
            this.btColorLinkText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btColorLinkText.Location = new System.Drawing.Point(152, 144);
            this.btColorLinkText.Name = "btColorLinkText";
            this.btColorLinkText.Size = new System.Drawing.Size(29, 23);
            this.btColorLinkText.TabIndex = 11;
            this.btColorLinkText.Text = ">>";
            this.btColorLinkText.UseVisualStyleBackColor = true;
            this.btColorLinkText.Click += new System.EventHandler(this.btColorLinkText_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(22, 149);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 17;
            this.label8.Text = "Link color";
            // 
            // btColorTextDefault
            // 
            this.btColorTextDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btColorTextDefault.Location = new System.Drawing.Point(265, 282);
            this.btColorTextDefault.Name = "btColorTextDefault";
            this.btColorTextDefault.Size = new System.Drawing.Size(63, 23);
            this.btColorTextDefault.TabIndex = 20;
            this.btColorTextDefault.Text = "Default";
            this.btColorTextDefault.UseVisualStyleBackColor = true;
            this.btColorTextDefault.Visible = false;
            this.btColorTextDefault.Click += new System.EventHandler(this.btColorTextDefault_Click);
            // 
            // pnExampleColorText
            // 
            this.pnExampleColorText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnExampleColorText.Location = new System.Drawing.Point(208, 282);
            this.pnExampleColorText.Name = "pnExampleColorText";
            this.pnExampleColorText.Size = new System.Drawing.Size(31, 23);
            this.pnExampleColorText.TabIndex = 14;
            this.pnExampleColorText.Visible = false;
            // 
            // btColorText
            // 
            this.btColorText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btColorText.Location = new System.Drawing.Point(152, 282);
            this.btColorText.Name = "btColorText";
            this.btColorText.Size = new System.Drawing.Size(29, 23);
            this.btColorText.TabIndex = 19;
            this.btColorText.Text = ">>";
            this.btColorText.UseVisualStyleBackColor = true;
            this.btColorText.Visible = false;
            this.btColorText.Click += new System.EventHandler(this.btColorText_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 287);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Text color";
            this.label7.Visible = false;
            // 
            // btFonSplitterDefault
            // 
            this.btFonSplitterDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFonSplitterDefault.Location = new System.Drawing.Point(265, 115);
            this.btFonSplitterDefault.Name = "btFonSplitterDefault";
            this.btFonSplitterDefault.Size = new System.Drawing.Size(63, 23);
            this.btFonSplitterDefault.TabIndex = 10;
            this.btFonSplitterDefault.Text = "Default";
            this.btFonSplitterDefault.UseVisualStyleBackColor = true;
            this.btFonSplitterDefault.Click += new System.EventHandler(this.btFonSplitterDefault_Click);
            // 
            // btFonNoteDefault
            // 
            this.btFonNoteDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFonNoteDefault.Location = new System.Drawing.Point(265, 86);
            this.btFonNoteDefault.Name = "btFonNoteDefault";
            this.btFonNoteDefault.Size = new System.Drawing.Size(63, 23);
            this.btFonNoteDefault.TabIndex = 7;
            this.btFonNoteDefault.Text = "Default";
            this.btFonNoteDefault.UseVisualStyleBackColor = true;
            this.btFonNoteDefault.Click += new System.EventHandler(this.btFonNoteDefault_Click);
            // 
            // btFonTagsDefault
            // 
            this.btFonTagsDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFonTagsDefault.Location = new System.Drawing.Point(265, 57);
            this.btFonTagsDefault.Name = "btFonTagsDefault";
            this.btFonTagsDefault.Size = new System.Drawing.Size(63, 23);
            this.btFonTagsDefault.TabIndex = 6;
            this.btFonTagsDefault.Text = "Default";
            this.btFonTagsDefault.UseVisualStyleBackColor = true;
            this.btFonTagsDefault.Click += new System.EventHandler(this.btFonTagsDefault_Click);
            // 
            // btFonTitleDefault
            // 
            this.btFonTitleDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFonTitleDefault.Location = new System.Drawing.Point(265, 27);
            this.btFonTitleDefault.Name = "btFonTitleDefault";
            this.btFonTitleDefault.Size = new System.Drawing.Size(63, 23);
            this.btFonTitleDefault.TabIndex = 4;
            this.btFonTitleDefault.Text = "Default";
            this.btFonTitleDefault.UseVisualStyleBackColor = true;
            this.btFonTitleDefault.Click += new System.EventHandler(this.btFonTitleDefault_Click);
            // 
            // pnExampleFonSplitter
            // 
            this.pnExampleFonSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnExampleFonSplitter.Location = new System.Drawing.Point(208, 115);
            this.pnExampleFonSplitter.Name = "pnExampleFonSplitter";
            this.pnExampleFonSplitter.Size = new System.Drawing.Size(31, 23);
            this.pnExampleFonSplitter.TabIndex = 6;
            // 
            // pnExampleFonNote
            // 
            this.pnExampleFonNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnExampleFonNote.Location = new System.Drawing.Point(208, 86);
            this.pnExampleFonNote.Name = "pnExampleFonNote";
            this.pnExampleFonNote.Size = new System.Drawing.Size(31, 23);
            this.pnExampleFonNote.TabIndex = 6;
            // 
            // pnExampleFonTags
            // 
            this.pnExampleFonTags.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnExampleFonTags.Location = new System.Drawing.Point(208, 57);
            this.pnExampleFonTags.Name = "pnExampleFonTags";
            this.pnExampleFonTags.Size = new System.Drawing.Size(31, 23);
            this.pnExampleFonTags.TabIndex = 6;
            // 
            // btFonSplitter
            // 
            this.btFonSplitter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFonSplitter.Location = new System.Drawing.Point(152, 115);
            this.btFonSplitter.Name = "btFonSplitter";
            this.btFonSplitter.Size = new System.Drawing.Size(29, 23);
            this.btFonSplitter.TabIndex = 8;
            this.btFonSplitter.Text = ">>";
            this.btFonSplitter.UseVisualStyleBackColor = true;
            this.btFonSplitter.Click += new System.EventHandler(this.btFonSplitter_Click);
            // 
            // btFonNote
            // 
            this.btFonNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFonNote.Location = new System.Drawing.Point(152, 86);
            this.btFonNote.Name = "btFonNote";
            this.btFonNote.Size = new System.Drawing.Size(29, 23);
            this.btFonNote.TabIndex = 7;
            this.btFonNote.Text = ">>";
            this.btFonNote.UseVisualStyleBackColor = true;
            this.btFonNote.Click += new System.EventHandler(this.btFonNote_Click);
            // 
            // btFonTags
            // 
            this.btFonTags.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFonTags.Location = new System.Drawing.Point(152, 57);
            this.btFonTags.Name = "btFonTags";
            this.btFonTags.Size = new System.Drawing.Size(29, 23);
            this.btFonTags.TabIndex = 5;
            this.btFonTags.Text = ">>";
            this.btFonTags.UseVisualStyleBackColor = true;
            this.btFonTags.Click += new System.EventHandler(this.btFonTags_Click);
            // 
            // pnExampleFonTitle
            // 
            this.pnExampleFonTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnExampleFonTitle.Location = new System.Drawing.Point(208, 27);
            this.pnExampleFonTitle.Name = "pnExampleFonTitle";
            this.pnExampleFonTitle.Size = new System.Drawing.Size(31, 23);
            this.pnExampleFonTitle.TabIndex = 5;
            // 
            // btFonTitle
            // 
            this.btFonTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFonTitle.Location = new System.Drawing.Point(152, 27);
            this.btFonTitle.Name = "btFonTitle";
            this.btFonTitle.Size = new System.Drawing.Size(29, 23);
            this.btFonTitle.TabIndex = 3;
            this.btFonTitle.Text = ">>";
            this.btFonTitle.UseVisualStyleBackColor = true;
            this.btFonTitle.Click += new System.EventHandler(this.btFonTitle_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Background splitter";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Background note";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Background tags";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 32);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Background title";
            // 
            // tabPageFont
            // 
            this.tabPageFont.Controls.Add(this.gbFont);
            this.tabPageFont.Location = new System.Drawing.Point(4, 22);
            this.tabPageFont.Name = "tabPageFont";
            this.tabPageFont.Size = new System.Drawing.Size(353, 340);
            this.tabPageFont.TabIndex = 4;
            this.tabPageFont.UseVisualStyleBackColor = true;
            // 
            // gbFont
            // 
            this.gbFont.Controls.Add(this.gbExample);
            this.gbFont.Controls.Add(this.lbFontSize);
            this.gbFont.Controls.Add(this.tbFontSize);
            this.gbFont.Controls.Add(this.label10);
            this.gbFont.Controls.Add(this.lbFontFamily);
            this.gbFont.Controls.Add(this.tbFontFamily);
            this.gbFont.Controls.Add(this.lbFont);
            this.gbFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFont.Location = new System.Drawing.Point(0, 0);
            this.gbFont.Name = "gbFont";
            this.gbFont.Size = new System.Drawing.Size(353, 340);
            this.gbFont.TabIndex = 0;
            this.gbFont.TabStop = false;
            this.gbFont.Text = "Font";
            // 
            // gbExample
            // 
            this.gbExample.Controls.Add(this.tbFontExample);
            this.gbExample.Location = new System.Drawing.Point(55, 184);
            this.gbExample.Name = "gbExample";
            this.gbExample.Size = new System.Drawing.Size(242, 79);
            this.gbExample.TabIndex = 8;
            this.gbExample.TabStop = false;
            this.gbExample.Text = "Example";
            // 
            // tbFontExample
            // 
            this.tbFontExample.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tbFontExample.Location = new System.Drawing.Point(12, 22);
            this.tbFontExample.Multiline = true;
            this.tbFontExample.Name = "tbFontExample";
            this.tbFontExample.ReadOnly = true;
            this.tbFontExample.Size = new System.Drawing.Size(218, 45);
            this.tbFontExample.TabIndex = 0;
            this.tbFontExample.Text = "AaBbCc";
            this.tbFontExample.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbFontSize
            // 
            this.lbFontSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFontSize.FormattingEnabled = true;
            this.lbFontSize.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20"});
            this.lbFontSize.Location = new System.Drawing.Point(247, 79);
            this.lbFontSize.Name = "lbFontSize";
            this.lbFontSize.Size = new System.Drawing.Size(50, 93);
            this.lbFontSize.TabIndex = 6;
            this.lbFontSize.SelectedValueChanged += new System.EventHandler(this.lbFontSize_SelectedValueChanged);
            // 
            // tbFontSize
            // 
            this.tbFontSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFontSize.Location = new System.Drawing.Point(247, 58);
            this.tbFontSize.MaxLength = 2;
            this.tbFontSize.Name = "tbFontSize";
            this.tbFontSize.Size = new System.Drawing.Size(50, 20);
            this.tbFontSize.TabIndex = 5;
            this.tbFontSize.Text = "8";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(244, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Size:";
            // 
            // lbFontFamily
            // 
            this.lbFontFamily.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbFontFamily.FormattingEnabled = true;
            this.lbFontFamily.Location = new System.Drawing.Point(55, 79);
            this.lbFontFamily.Name = "lbFontFamily";
            this.lbFontFamily.Size = new System.Drawing.Size(185, 93);
            this.lbFontFamily.TabIndex = 3;
            this.lbFontFamily.SelectedIndexChanged += new System.EventHandler(this.lbFontFamily_SelectedIndexChanged);
            // 
            // tbFontFamily
            // 
            this.tbFontFamily.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFontFamily.Location = new System.Drawing.Point(55, 58);
            this.tbFontFamily.Name = "tbFontFamily";
            this.tbFontFamily.Size = new System.Drawing.Size(185, 20);
            this.tbFontFamily.TabIndex = 2;
            // 
            // lbFont
            // 
            this.lbFont.AutoSize = true;
            this.lbFont.Location = new System.Drawing.Point(52, 43);
            this.lbFont.Name = "lbFont";
            this.lbFont.Size = new System.Drawing.Size(31, 13);
            this.lbFont.TabIndex = 1;
            this.lbFont.Text = "Font:";
            // 
            // tabPageStart
            // 
            this.tabPageStart.Controls.Add(this.gbStart);
            this.tabPageStart.Location = new System.Drawing.Point(4, 22);
            this.tabPageStart.Name = "tabPageStart";
            this.tabPageStart.Size = new System.Drawing.Size(353, 340);
            this.tabPageStart.TabIndex = 5;
            this.tabPageStart.UseVisualStyleBackColor = true;
            // 
            // gbStart
            // 
            this.gbStart.Controls.Add(this.cbStartWithWindows);
            this.gbStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbStart.Location = new System.Drawing.Point(0, 0);
            this.gbStart.Name = "gbStart";
            this.gbStart.Size = new System.Drawing.Size(353, 340);
            this.gbStart.TabIndex = 1;
            this.gbStart.TabStop = false;
            this.gbStart.Text = "Start settings";
            // 
            // cbStartWithWindows
            // 
            this.cbStartWithWindows.AutoSize = true;
            this.cbStartWithWindows.Location = new System.Drawing.Point(85, 136);
            this.cbStartWithWindows.Name = "cbStartWithWindows";
            this.cbStartWithWindows.Size = new System.Drawing.Size(150, 17);
            this.cbStartWithWindows.TabIndex = 0;
            this.cbStartWithWindows.Text = "Run with Windows startup";
            this.cbStartWithWindows.UseVisualStyleBackColor = true;
            // 
            // tabPagePager
            // 
            this.tabPagePager.Controls.Add(this.gbPaging);
            this.tabPagePager.Location = new System.Drawing.Point(4, 22);
            this.tabPagePager.Name = "tabPagePager";
            this.tabPagePager.Size = new System.Drawing.Size(353, 340);
            this.tabPagePager.TabIndex = 6;
            this.tabPagePager.UseVisualStyleBackColor = true;
            // 
            // gbPaging
            // 
            this.gbPaging.Controls.Add(this.label15);
            this.gbPaging.Controls.Add(this.pnPagingExample);
            this.gbPaging.Controls.Add(this.nudCountNotesOnPage);
            this.gbPaging.Controls.Add(this.lbCountItemOnPage);
            this.gbPaging.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPaging.Location = new System.Drawing.Point(0, 0);
            this.gbPaging.Name = "gbPaging";
            this.gbPaging.Size = new System.Drawing.Size(353, 340);
            this.gbPaging.TabIndex = 2;
            this.gbPaging.TabStop = false;
            this.gbPaging.Text = "Pager settings";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(61, 98);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(50, 13);
            this.label15.TabIndex = 3;
            this.label15.Text = "Example:";
            // 
            // pnPagingExample
            // 
            this.pnPagingExample.BackColor = System.Drawing.SystemColors.Control;
            this.pnPagingExample.BackgroundImage = ProductNote.Properties.Resources.paging;
            this.pnPagingExample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnPagingExample.Location = new System.Drawing.Point(65, 114);
            this.pnPagingExample.Name = "pnPagingExample";
            this.pnPagingExample.Size = new System.Drawing.Size(229, 26);
            this.pnPagingExample.TabIndex = 2;
            // 
            // nudCountNotesOnPage
            // 
            this.nudCountNotesOnPage.Location = new System.Drawing.Point(221, 171);
            this.nudCountNotesOnPage.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCountNotesOnPage.Minimum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.nudCountNotesOnPage.Name = "nudCountNotesOnPage";
            this.nudCountNotesOnPage.Size = new System.Drawing.Size(100, 20);
            this.nudCountNotesOnPage.TabIndex = 1;
            this.nudCountNotesOnPage.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // lbCountItemOnPage
            // 
            this.lbCountItemOnPage.AutoSize = true;
            this.lbCountItemOnPage.Location = new System.Drawing.Point(32, 174);
            this.lbCountItemOnPage.Name = "lbCountItemOnPage";
            this.lbCountItemOnPage.Size = new System.Drawing.Size(130, 13);
            this.lbCountItemOnPage.TabIndex = 0;
            this.lbCountItemOnPage.Text = "Count of notes on a page:";
            // 
            // lbTabs
            // 
            this.lbTabs.FormattingEnabled = true;
            this.lbTabs.Items.AddRange(new object[] {
            "Language",
            "Default Settings",
            "Password",
            "Colors",
            "Font",
            "Start Settings",
            "Paging"});
            this.lbTabs.Location = new System.Drawing.Point(1, 1);
            this.lbTabs.Name = "lbTabs";
            this.lbTabs.Size = new System.Drawing.Size(171, 368);
            this.lbTabs.TabIndex = 1;
            this.lbTabs.SelectedIndexChanged += new System.EventHandler(this.lbTabs_SelectedIndexChanged);
            // 
            // btClose
            // 
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Location = new System.Drawing.Point(451, 345);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 51;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btApply
            // 
            this.btApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btApply.Location = new System.Drawing.Point(370, 345);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(75, 23);
            this.btApply.TabIndex = 50;
            this.btApply.Text = "Apply";
            this.btApply.UseVisualStyleBackColor = true;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // SetSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(531, 373);
            this.Controls.Add(this.btApply);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.lbTabs);
            this.Controls.Add(this.tabControlSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.SetSettingsForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetSettingsForm_KeyDown);
            this.tabControlSettings.ResumeLayout(false);
            this.tabPageLanguage.ResumeLayout(false);
            this.gbLanguage.ResumeLayout(false);
            this.gbLanguage.PerformLayout();
            this.tabPageDefault.ResumeLayout(false);
            this.gbDefault.ResumeLayout(false);
            this.tabPagePassword.ResumeLayout(false);
            this.gbPassword.ResumeLayout(false);
            this.gbPassword.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnbtDel.ResumeLayout(false);
            this.pnbtDel.PerformLayout();
            this.pnEdit.ResumeLayout(false);
            this.pnEdit.PerformLayout();
            this.pnbtSetPass.ResumeLayout(false);
            this.pnNewPass.ResumeLayout(false);
            this.pnNewPass.PerformLayout();
            this.pnOld.ResumeLayout(false);
            this.pnOld.PerformLayout();
            this.tabPageColor.ResumeLayout(false);
            this.gbColors.ResumeLayout(false);
            this.gbColors.PerformLayout();
            this.tabPageFont.ResumeLayout(false);
            this.gbFont.ResumeLayout(false);
            this.gbFont.PerformLayout();
            this.gbExample.ResumeLayout(false);
            this.gbExample.PerformLayout();
            this.tabPageStart.ResumeLayout(false);
            this.gbStart.ResumeLayout(false);
            this.gbStart.PerformLayout();
            this.tabPagePager.ResumeLayout(false);
            this.gbPaging.ResumeLayout(false);
            this.gbPaging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCountNotesOnPage)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabPage tabPageLanguage;
        private System.Windows.Forms.TabPage tabPageDefault;
        /// <summary>
        /// Its header row is hidden, so pages change only when lbTabs_SelectedIndexChanged sets
        /// SelectedTab.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlSettings;
        /// <summary>
        /// Its items are translated phrases. Page switching and btApply_Click both decide what to
        /// do by comparing the selected text with GetPhraseByKey results.
        /// </summary>
        private System.Windows.Forms.ListBox lbTabs;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.GroupBox gbLanguage;
        private System.Windows.Forms.GroupBox gbDefault;
        private System.Windows.Forms.ListBox lbLanguage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btApply;
        private System.Windows.Forms.Button btDownload;
        private System.Windows.Forms.ListBox lbDownloadLanguages;
        private System.Windows.Forms.LinkLabel llDownloadNames;
        private System.Windows.Forms.Button btSetDefault;
        private System.Windows.Forms.TabPage tabPagePassword;
        private System.Windows.Forms.GroupBox gbPassword;
        private System.Windows.Forms.Label lbConfirm;
        private System.Windows.Forms.Label lbNewPassword;
        private System.Windows.Forms.Label lbOldPassword;
        private System.Windows.Forms.TextBox tbConfirm;
        private System.Windows.Forms.TextBox tbNewPass;
        private System.Windows.Forms.TextBox tbOldPass;
        private System.Windows.Forms.TabPage tabPageColor;
        private System.Windows.Forms.GroupBox gbColors;
        private System.Windows.Forms.Button btFonTitle;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// One dialog serves every colour button. Its Color keeps the last accepted choice, so each
        /// picker opens on that colour rather than on the colour of its own preview.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Panel pnExampleFonTitle;
        private System.Windows.Forms.Panel pnExampleFonSplitter;
        private System.Windows.Forms.Panel pnExampleFonNote;
        private System.Windows.Forms.Panel pnExampleFonTags;
        private System.Windows.Forms.Button btFonSplitter;
        private System.Windows.Forms.Button btFonNote;
        private System.Windows.Forms.Button btFonTags;
        private System.Windows.Forms.Button btFonSplitterDefault;
        private System.Windows.Forms.Button btFonNoteDefault;
        private System.Windows.Forms.Button btFonTagsDefault;
        private System.Windows.Forms.Button btFonTitleDefault;
        private System.Windows.Forms.Button btColorTextDefault;
        private System.Windows.Forms.Panel pnExampleColorText;
        private System.Windows.Forms.Button btColorText;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btColorLinkTextDefault;
        private System.Windows.Forms.Panel pnExampleColorLinkText;
        private System.Windows.Forms.Button btColorLinkText;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabPageFont;
        private System.Windows.Forms.GroupBox gbFont;
        private System.Windows.Forms.ListBox lbFontSize;
        private System.Windows.Forms.TextBox tbFontSize;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ListBox lbFontFamily;
        private System.Windows.Forms.TextBox tbFontFamily;
        private System.Windows.Forms.Label lbFont;
        private System.Windows.Forms.GroupBox gbExample;
        /// <summary>
        /// A read-only preview. The two font list handlers rebuild its Font, and that font is never
        /// saved.
        /// </summary>
        private System.Windows.Forms.TextBox tbFontExample;
        private System.Windows.Forms.Button btColorTreeNodeDefault;
        private System.Windows.Forms.Panel pnExampleColorTreeNode;
        private System.Windows.Forms.Button btColorTreeNode;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabPageStart;
        /// <summary>
        /// Set from the registry on the first visit to the Start page. SeveStartSettings writes or
        /// deletes the Run entry from its state.
        /// </summary>
        private System.Windows.Forms.CheckBox cbStartWithWindows;
        private System.Windows.Forms.GroupBox gbStart;
        private System.Windows.Forms.Button btColorEditableNoteDefault;
        private System.Windows.Forms.Button btColorSelectedNoteDefault;
        private System.Windows.Forms.Panel pnExampleColorEditableNote;
        private System.Windows.Forms.Button btColorEditableNote;
        private System.Windows.Forms.Panel pnExampleColorSelectedNote;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btColorSelectedNote;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btColorTitlePanelDefault;
        private System.Windows.Forms.Panel pnExampleColorTitlePanel;
        private System.Windows.Forms.Button btColorTitlePanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbPassInfo;
        /// <summary>
        /// Its text says whether BigForm.Password differs from DataBaseService.DefaultPassword. It
        /// is set at load and after each password change.
        /// </summary>
        private System.Windows.Forms.Label lbHavePass;
        private System.Windows.Forms.Panel pnNewPass;
        private System.Windows.Forms.Panel pnOld;
        /// <summary>
        /// The password page is a stack of top-docked panels: old field, new and confirm fields,
        /// spacer, action button, edit link, delete link and notes. A hidden panel leaves no gap,
        /// so the set of visible panels defines each mode: no password, password set, edit and
        /// delete.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btSetPass;
        private System.Windows.Forms.Panel pnEdit;
        private System.Windows.Forms.LinkLabel llDeletePassword;
        private System.Windows.Forms.LinkLabel llEditPassword;
        private System.Windows.Forms.Panel pnbtSetPass;
        private System.Windows.Forms.Panel pnbtDel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabPage tabPagePager;
        private System.Windows.Forms.GroupBox gbPaging;
        /// <summary>
        /// The designer range of 25 to 1000 is relied on by RestoreSettingsWhenLoad and by the
        /// Paging branch of btApply_Click.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudCountNotesOnPage;
        private System.Windows.Forms.Label lbCountItemOnPage;
        private System.Windows.Forms.Panel pnPagingExample;
        private System.Windows.Forms.Label label15;

        //-------------------------------------------------------Загрузка формы-----------------------------------------------------------
        /// <summary>
        /// конструктор формы SetSettingsForm
        /// </summary>
        public SetSettingsForm(SqlCeConnection con,BigForm bigForm)
        {
            // The controls exist only after this call, so the icon and any field access must come
            // after it.
            InitializeComponent();
            // This replaces the icon loaded from the form resources in InitializeComponent.
            this.Icon = ProductNote.Properties.Resources.icon;
            // Kept for the instance calls made on Apply and when defaults are restored.
            this.bigForm = bigForm;
        }

        /// <summary>
        /// срабатывает при загрузке формы
        /// </summary>
        private void SetSettingsForm_Load(object sender, EventArgs e)
        {
            // The tab control is clipped to the bounds of one tab page, which hides its row of tab
            // headers, so tabs can only be switched through lbTabs. Every page has the same
            // rectangle (4, 22, 353 x 340 inside a 361 x 366 control), so this one region fits
            // every page.
            System.Drawing.Rectangle myRectangle = new Rectangle(tabPageLanguage.Left, tabPageLanguage.Top, tabPageLanguage.Width, tabPageLanguage.Height);
            tabControlSettings.Region = new Region(myRectangle);

            // Fills lbTabs and selects its first item. That raises lbTabs_SelectedIndexChanged,
            // which shows the Language page before the form appears.
            RestoreSettingsWhenLoad();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // Edits not applied on their page are discarded. Values written by the Default colour
            // buttons stay in Settings, because those buttons save at once.
            Close();
        }

        /// <summary>
        /// обработка переключения вкладок
        /// </summary>
        private void lbTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tabs are matched by translated text, not by index. lbTabs must therefore be filled
            // with GetPhraseByKey using exactly these keys, and it must be rebuilt after every
            // language change. Clearing the list for that selects nothing.
            if (((ListBox)sender).SelectedItem == null) return;
            string s = ((ListBox)sender).SelectedItem.ToString();
            // Each page has its own independent if, comparing the selection with the phrase for
            // that key in the current dictionary.
            if (s == Dictionary.GetPhraseByKey("Language"))
            {
                // TabPages is indexed by the control Name, so "tabPageLanguage" must match the
                // Name set in InitializeComponent.
                tabControlSettings.SelectedTab = tabControlSettings.TabPages["tabPageLanguage"];
            }
            if (s == Dictionary.GetPhraseByKey("Default settings"))
            {
                tabControlSettings.SelectedTab = tabControlSettings.TabPages["tabPageDefault"];
            }
            if (s == Dictionary.GetPhraseByKey("Password"))
            {
                tabControlSettings.SelectedTab = tabControlSettings.TabPages["tabPagePassword"];
            }
            if (s == Dictionary.GetPhraseByKey("Colors"))
            {
                tabControlSettings.SelectedTab = tabControlSettings.TabPages["tabPageColor"];
            }
            if (s == Dictionary.GetPhraseByKey("Font"))
            {
                tabControlSettings.SelectedTab = tabControlSettings.TabPages["tabPageFont"];
            }
            if (s == Dictionary.GetPhraseByKey("Start settings"))
            {
                tabControlSettings.SelectedTab = tabControlSettings.TabPages["tabPageStart"];
                // The registry is read only on the first visit to this tab, so returning to it
                // does not overwrite a checkbox the user has already changed.
                if (!showReestr)
                {
                    //считать значения из реестра, если форма показана первый раз
                    RegistryKey local = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run\");
                    // The CreateSubKey call above opens the Run key, creating it if it is absent.
                    // GetValue returns null when the PortableNotes value does not exist.
                    Object appPath = local.GetValue("PortableNotes");
                    if (appPath != null)
                    {
                        // Only an entry that points at this exact executable counts as autorun. An
                        // entry left by a copy of the program in another folder leaves the box
                        // unchecked.
                        if (appPath.ToString() == Application.ExecutablePath)
                            cbStartWithWindows.Checked = true;
                    }
                    // The key handle is released, and the flag is then set whether or not an entry
                    // was found, so a missing entry is not looked up again.
                    local.Close();
                    showReestr = true;
                }
            }
            if (s == Dictionary.GetPhraseByKey("Paging"))
            {
                tabControlSettings.SelectedTab = tabControlSettings.TabPages["tabPagePager"];
            }
            // Focus returns to the list, so the arrow keys keep moving through the pages instead
            // of landing in a control on the page.
            lbTabs.Focus();
        }

        /// <summary>
        /// восстановление настроек при запуске
        /// </summary>
        private void RestoreSettingsWhenLoad()
        {
            //перевод текстов на языке по умолчанию
            Dictionary.SetAllTextsOnFormFromCurrentDictionary(Dictionary.CurrentDictionary, new Control[] { this });
            //заполнение списка вкладок
            lbTabs.Items.Clear();
            // Items are added in the same order as the tab pages. SaveLanguage restores the
            // selection by index after rebuilding, and it relies on this order.
            lbTabs.Items.Add(Dictionary.GetPhraseByKey("Language"));
            lbTabs.Items.Add(Dictionary.GetPhraseByKey("Default settings"));
            lbTabs.Items.Add(Dictionary.GetPhraseByKey("Password"));
            lbTabs.Items.Add(Dictionary.GetPhraseByKey("Colors"));
            lbTabs.Items.Add(Dictionary.GetPhraseByKey("Font"));
            lbTabs.Items.Add(Dictionary.GetPhraseByKey("Start settings"));
            lbTabs.Items.Add(Dictionary.GetPhraseByKey("Paging"));
            // Selecting the first item shows the Language page. When this method runs again from
            // btSetDefault_Click, the dialog also moves back to that page.
            lbTabs.SelectedItem = lbTabs.Items[0];
            //добавление в комбобокс списка всех доступных языков
            lbLanguage.Items.Clear();
            // Language.Languages is keyed by the same string that Settings.CurrentLanguage holds
            // and that btDownload_Click looks up by Alias. The list box shows only each Name.
            foreach (KeyValuePair<string, Language> l in Language.Languages)
            {
                lbLanguage.Items.Add(l.Value.Name);
                // IndexOf finds the first item with this name, so when two languages share a name,
                // the first of them is selected.
                if (l.Key == Settings.CurrentLanguage) lbLanguage.SelectedItem = lbLanguage.Items[lbLanguage.Items.IndexOf(l.Value.Name)];
            }
            //заполнение полей для работы с паролем
            if (BigForm.Password == DataBaseService.DefaultPassword)
            {
                // This hides the old-password field and the edit and delete links. pnNewPass and
                // pnbtSetPass keep whatever visibility they already have.
                pnOld.Visible = false;
                pnEdit.Visible = false;
                pnbtDel.Visible = false;
                lbHavePass.Text = Dictionary.GetPhraseByKey("Password not set");
            }
            else
            {
                // With a password set, only the state label and the two links stay visible. The
                // field panels appear after one of the links is clicked.
                pnOld.Visible = false;
                pnNewPass.Visible = false;
                pnEdit.Visible = true;
                pnbtDel.Visible = true;
                pnbtSetPass.Visible = false;
                lbHavePass.Text = Dictionary.GetPhraseByKey("Password set. You can change or delete it.");
            }

            //заполнение полей для работы с цветом
            pnExampleFonSplitter.BackColor = Settings.ColorFonSplitter;
            pnExampleFonTitle.BackColor = Settings.ColorFonTitleBox;
            pnExampleFonTags.BackColor = Settings.ColorFonTagsBox;
            pnExampleFonNote.BackColor = Settings.ColorFonNoteBox;
            pnExampleColorText.BackColor = Settings.ColorText;
            pnExampleColorLinkText.BackColor = Settings.ColorLinkText;
            pnExampleColorTreeNode.BackColor = Settings.ColorSelectedTreeNode;
            pnExampleColorSelectedNote.BackColor = Settings.ColorSelectedTitleGridBlogItem;
            pnExampleColorEditableNote.BackColor = Settings.ColorEditableTitleGridBlogItem;
            pnExampleColorTitlePanel.BackColor = Settings.ColorPanelTitleGridBlogItem;

            //заполнение полей для работы с шрифтом
            System.Drawing.Text.InstalledFontCollection ifc = new System.Drawing.Text.InstalledFontCollection();
            lbFontFamily.Items.Clear();
            for (int i = 0; i < ifc.Families.Length; i++)
            {
                lbFontFamily.Items.Add(ifc.Families[i].Name);
            }
            // Setting SelectedIndex raises lbFontSize_SelectedValueChanged, which also updates the
            // font example. The text box is filled in any case, so a size missing from the list,
            // such as 13, still shows.
            for (int i = 0; i < lbFontSize.Items.Count; i++)
            {
                // Sizes are compared as text. A FontSize of 12 gives "12", which matches the fifth
                // item, at index 4.
                if (lbFontSize.Items[i].ToString() == Settings.FontSize.ToString())
                {
                    lbFontSize.SelectedIndex = i;
                    break;
                }
            }
            tbFontSize.Text = Settings.FontSize.ToString();
            //Устанавливает значение шрифта, указанного в настройке "Шрифт" при запуске приложения.
            for (int i = 0; i < lbFontFamily.Items.Count; i++)
            {
                // An empty font family is replaced by the family of the label's font and written
                // back to Settings. This only happens when at least one installed family was
                // listed.
                if (Settings.FontFamily == "") Settings.FontFamily = lbFont.Font.FontFamily.Name;
                if (lbFontFamily.Items[i].ToString() == Settings.FontFamily)
                {
                    lbFontFamily.SelectedIndex = i;
                    break;
                }
            }
            // The text box shows the saved family even when no list item matched it.
            tbFontFamily.Text = Settings.FontFamily;

            //количество заметок на странице
            nudCountNotesOnPage.Value = Settings.CountItemsOnPage;
        }

        //-----------------------------------------------Сохранение нужной настройки------------------------------------
     
        /// <summary>
        /// сохраняет язык
        /// </summary>
        private void SaveLanguage()
        {
            // The selected display name is mapped back to its language key. If no name matches,
            // the language is unchanged but lbTabs is still rebuilt below.
            foreach (KeyValuePair<string, Language> l in Language.Languages)
            {
                if (l.Value.Name == lbLanguage.SelectedItem.ToString())
                {
                    // Choosing the current language returns before the tab list is rebuilt.
                    // Nothing in it has changed, so there is nothing to rebuild.
                    if (l.Key == Settings.CurrentLanguage) return;

                    // Loads the chosen language's texts from the database, keyed by text id, to be
                    // applied to every open form.
                    Dictionary<string, Dictionary> dictionary = Dictionary.GetAllTextsOnForms(l.Key, BigForm.Connection);
                    // Every open form is translated before CurrentDictionary is replaced. The
                    // GetPhraseByKey calls below then already return the new language.
                    foreach (Form f in Application.OpenForms)
                        Dictionary.SetAllTextsOnFormFromCurrentDictionary(dictionary, new Control[] { f });
                    Dictionary.CurrentDictionary = dictionary;

                    // Settings stores the key, not the display name. RestoreSettingsWhenLoad
                    // compares this key when it selects the current language.
                    Settings.CurrentLanguage = l.Key;
                    break;
                }
            }
            //обновление списка вкладок
            int i = lbTabs.SelectedIndex;
            // Clearing raises lbTabs_SelectedIndexChanged with no selected item, and that
            // handler's null check ignores it.
            lbTabs.Items.Clear();
            lbTabs.Items.Add(Dictionary.GetPhraseByKey("Language"));
            lbTabs.Items.Add(Dictionary.GetPhraseByKey("Default settings"));
            lbTabs.Items.Add(Dictionary.GetPhraseByKey("Password"));
            lbTabs.Items.Add(Dictionary.GetPhraseByKey("Colors"));
            lbTabs.Items.Add(Dictionary.GetPhraseByKey("Font"));
            lbTabs.Items.Add(Dictionary.GetPhraseByKey("Start settings"));
            lbTabs.Items.Add(Dictionary.GetPhraseByKey("Paging"));
            // Restoring the index raises the handler again, which now matches the new phrase for
            // the same key, so the same page stays shown. For example, index 0 now holds the new
            // language's phrase for "Language".
            lbTabs.SelectedIndex = i;
        }

        private void btApply_Click(object sender, EventArgs e)
        {
            // Apply saves only the settings on the tab shown now. Edits left on other tabs are not
            // saved. The default settings tab has its own button and does nothing here.
            string s = lbTabs.SelectedItem.ToString();
            // s is read before anything is saved, and each branch compares it with a phrase from
            // the current dictionary.
            if (s == Dictionary.GetPhraseByKey("Language"))
            {
                SaveLanguage();
            }
            if (s == Dictionary.GetPhraseByKey("Default settings"))
            {
            }
            if (s == Dictionary.GetPhraseByKey("Password"))
            {
                // This is the same path as the Set password button on the page.
                SetPassword();
            }
            if (s == Dictionary.GetPhraseByKey("Colors"))
            {
                SeveColor();
            }
            if (s == Dictionary.GetPhraseByKey("Font"))
            {
                SaveFont();
            }
            if (s == Dictionary.GetPhraseByKey("Start settings"))
            {
                SeveStartSettings();
            }
            if (s == Dictionary.GetPhraseByKey("Paging"))
            {
                // Settings.CountItemsOnPage must stay between 25 and 1000, the limits of
                // nudCountNotesOnPage. Setting Value outside that range throws when the form
                // loads.
                Settings.CountItemsOnPage = (int)nudCountNotesOnPage.Value;
                MessageBox.Show(Dictionary.GetPhraseByKey("Changes have been saved."),
                    Dictionary.GetPhraseByKey("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The saved size goes straight to the main form's grid pager, so it takes effect
                // without a reload.
                bigForm.gridBlogNew.gridBlogPager.CountItemsOnPage = Settings.CountItemsOnPage;
            }
        }

        /// <summary>
        /// устанавливает настройки по умолчанию
        /// </summary>
        private void btSetDefault_Click(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show(Dictionary.GetPhraseByKey("Are you sure you want to set the default settings?") + "\n" +
                               Dictionary.GetPhraseByKey("All current settings will be deleted."),
                            Dictionary.GetPhraseByKey("Сonfirmation"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            // A message box closed with its title-bar button also returns Cancel here, so nothing
            // is reset.
            if (dr == DialogResult.Cancel) return;
            //установка настроек по умолчанию
            Settings.SetDefault();
            // Settings are reset first, then the main form and finally this form reread them. Each
            // step depends on the one before it.
            bigForm.RestoreSettingsWhenLoad(false);
            RestoreSettingsWhenLoad();
        }

        private static string block = "[TRegistrationBlock]";
         
        /// <summary>
        /// Handles set, change and remove in one path. The code treats the literal compared with
        /// BigForm.Password as the "no password" state, and an empty new password is turned into
        /// that same value. All three fields are trimmed, so a password made only of spaces counts
        /// as empty. If all three fields are empty, nothing happens and no message is shown.
        /// </summary>
        private void SetPassword()
        {
            // Trimming comes before every comparison, so " abc " and "abc" are the same password.
            string oldPass = tbOldPass.Text.Trim();
            string newPass = tbNewPass.Text.Trim();
            string confirmPass = tbConfirm.Text.Trim();
            if (string.IsNullOrEmpty(oldPass) && string.IsNullOrEmpty(newPass) && string.IsNullOrEmpty(confirmPass)) return;
            // In delete mode both new fields are empty and compare equal, so this check passes.
            // "abc" against "abd" stops here.
            if (newPass != confirmPass)
            {
                MessageBox.Show(Dictionary.GetPhraseByKey("Passwords do not match!"), Dictionary.GetPhraseByKey("Attention"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The old password is checked only when one is already set. When none is set, whatever
            // is in the old field is ignored.
            if (BigForm.Password != DataBaseService.DefaultPassword && BigForm.Password != oldPass)
            {
                MessageBox.Show(Dictionary.GetPhraseByKey("Old password is not correct!"), Dictionary.GetPhraseByKey("Permission error"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Both confirmations apply only when a password is already set. Setting a first
            // password asks for no confirmation.
            if (BigForm.Password != DataBaseService.DefaultPassword && !string.IsNullOrEmpty(newPass))
            {
                if (MessageBox.Show(Dictionary.GetPhraseByKey("Are you sure you want to change password?"),
                    Dictionary.GetPhraseByKey("Question"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    return;
            }

            if (BigForm.Password != DataBaseService.DefaultPassword && string.IsNullOrEmpty(newPass))
            {
                if (MessageBox.Show(Dictionary.GetPhraseByKey("Are you sure you want to remove the password?"),
                    Dictionary.GetPhraseByKey("Question"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                    return;
            }

            // From here on, newPass is never empty. Removing the password means re-encrypting with
            // the "no password" value, not skipping the database change.
            if (string.IsNullOrEmpty(newPass)) newPass = DataBaseService.DefaultPassword;
            // The message comes from one of three cases. With no password and a new "abc", it is
            // "Password is set". With a password set and an empty new field, it is "Password has
            // been removed". With a password set and a new non-empty one, "Password has been
            // changed" stays.
            string mess = Dictionary.GetPhraseByKey("Password has been changed");
            if (BigForm.Password == DataBaseService.DefaultPassword && newPass != DataBaseService.DefaultPassword)
            {
                mess = Dictionary.GetPhraseByKey("Password is set");
            }
            if (BigForm.Password != DataBaseService.DefaultPassword && newPass == DataBaseService.DefaultPassword)
            {
                mess = Dictionary.GetPhraseByKey("Password has been removed");
            }

            //изменение пароля в базе данных в другом потоке
            informationForm = new InformationForm(Dictionary.GetPhraseByKey("This operation may take some time because information is encrypted with a new password"), bigForm, true);
            // Show is modeless, so this method returns once the worker has started. The progress
            // window stays open until the completed handler closes it.
            informationForm.Show();
            //открыть доступ к папке файлами
            LockDBFile.UnLock();
            // Both handlers are attached before RunWorkerAsync, so the completion event cannot be
            // missed.
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            backgroundWorker.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            // The message is chosen here on the UI thread, while BigForm.Password still holds the
            // old value. The worker only passes it back through e.Result.
            object[] arg = { mess, newPass};
            // The array carries the message at index 0 and the new password at index 1, and
            // backgroundWorker_DoWork reads them in that order.
            backgroundWorker.RunWorkerAsync(arg);
        }

        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This runs on the UI thread because the worker was created there, so the controls
            // below can be touched directly. The lock and the panel state both use whatever
            // BigForm.Password holds after the worker has finished.
            LockDBFile.Lock(BigForm.FileDBPath, BigForm.Password);
            // The file is locked again before any message box appears, so it is already locked
            // while the user reads the result. e.Result is read only when Error is null; reading
            // it after a failure would throw, and the if-else order below avoids that.
            informationForm.CloseForm();
            // A failed change leaves the old password in force and says why.
            if (e.Error != null)
                MessageBox.Show(e.Error.Message, Dictionary.GetPhraseByKey("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show(e.Result.ToString(), e.Result.ToString(),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            //очистка полей
            if (BigForm.Password == DataBaseService.DefaultPassword)
            {
                // The panels are reset from the password now in force: without one, the set form
                // is shown; with one, the two links are shown.
                pnOld.Visible = false;
                pnNewPass.Visible = true;
                pnbtSetPass.Visible = true;
                pnbtDel.Visible = false;
                pnEdit.Visible = false;
                lbHavePass.Text = Dictionary.GetPhraseByKey("Password not set");
                btSetPass.Text = Dictionary.GetPhraseByKey("Set password");
            }
            else
            {
                pnOld.Visible = false;
                pnNewPass.Visible = false;
                pnbtSetPass.Visible = false;
                pnbtDel.Visible = true;
                pnEdit.Visible = true;
                lbHavePass.Text = Dictionary.GetPhraseByKey("Password set. You can change or delete it.");
            }
            // The fields are cleared whether the change succeeded or failed.
            tbOldPass.Text = "";
            tbNewPass.Text = "";
            tbConfirm.Text = "";
        }

        /// <summary>
        /// Runs on a thread-pool thread. It must not touch any control; it only forwards the
        /// message and calls the database password change.
        /// </summary>
        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // e.Argument is the array built in SetPassword, with the message first and the new
            // password second.
            object[] arg = (object[])e.Argument;
            // The result is set before the database call. If that call throws, the worker reports
            // e.Error and the completed handler does not read this result.
            e.Result = arg[0];
            DataBaseService.ChangePasswordForDataBase(arg[1].ToString());
        }


        /// <summary>
        /// Colour pickers change only the preview panel. The value reaches Settings when Apply is
        /// pressed on the Colors tab. Cancelling the dialog keeps the previous preview colour.
        /// </summary>
        private void btFonTitle_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pnExampleFonTitle.BackColor = this.colorDialog1.Color;
            }
        }

        private void btFonTags_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pnExampleFonTags.BackColor = this.colorDialog1.Color;
            }
        }

        private void btFonNote_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pnExampleFonNote.BackColor = this.colorDialog1.Color;
            }
        }

        private void btFonSplitter_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pnExampleFonSplitter.BackColor = this.colorDialog1.Color;
            }
        }

        /// <summary>
        /// This row is hidden in the designer, so its handler can run only if the row is made
        /// visible.
        /// </summary>
        private void btColorTreeNode_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pnExampleColorTreeNode.BackColor = this.colorDialog1.Color;
            }
        }

        private void btColorSelectedNote_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pnExampleColorSelectedNote.BackColor = this.colorDialog1.Color;
            }
        }

        private void btColorEditableNote_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pnExampleColorEditableNote.BackColor = this.colorDialog1.Color;
            }
        }

        /// <summary>
        /// сохраняет цвет в настройках и применяет его к элементам для которых нужен цвет
        /// </summary>
        private void SeveColor()
        {
            // The chosen colours are taken from the preview panels, not from the dialog. Hidden
            // rows such as text colour and tree node colour keep the values loaded from Settings.
            Settings.ColorFonSplitter = pnExampleFonSplitter.BackColor;
            Settings.ColorFonTitleBox = pnExampleFonTitle.BackColor;
            Settings.ColorFonTagsBox = pnExampleFonTags.BackColor;
            Settings.ColorFonNoteBox = pnExampleFonNote.BackColor;
            Settings.ColorText = pnExampleColorText.BackColor;
            Settings.ColorLinkText = pnExampleColorLinkText.BackColor;
            Settings.ColorSelectedTreeNode = pnExampleColorTreeNode.BackColor;
            Settings.ColorSelectedTitleGridBlogItem = pnExampleColorSelectedNote.BackColor;
            Settings.ColorEditableTitleGridBlogItem = pnExampleColorEditableNote.BackColor;
            Settings.ColorPanelTitleGridBlogItem = pnExampleColorTitlePanel.BackColor;
            // Pushes the saved colours to the main form. The Default buttons skip this call.
            this.bigForm.SetColors();
        }

        /// <summary>
        /// сохраняет шрифт в настройках и применяет его к элементам для которых нужен шрифт
        /// </summary>
        private void SaveFont()
        {
            // 8 is only a starting value. A successful conversion overwrites it, and it is not
            // saved when the conversion fails.
            int size = 8;
            try
            {
                // An empty or non-numeric box, such as "ab", throws FormatException here.
                size = Convert.ToInt32(tbFontSize.Text.Trim());
                // Any size of 5 or less becomes 5: "3", "0" and "-2" all save 5. MaxLength 2 caps
                // the input at 99. Text that is not a number throws, and the catch leaves
                // Settings.FontSize unchanged.
                if (size <= 5) size = 5;
                Settings.FontSize = size;
            }
            catch (Exception)
            {
            }
            // An empty family box skips the family check and keeps the saved family.
            string family = tbFontFamily.Text.Trim();
            bool result = false;
            if (!string.IsNullOrEmpty(family))
            {
                // The installed families are read again, so a typed family counts only if it is
                // installed now.
                System.Drawing.Text.InstalledFontCollection ifc = new System.Drawing.Text.InstalledFontCollection();
                for (int i = 0; i < ifc.Families.Length; i++)
                {
                    if (family == ifc.Families[i].Name)
                    {
                        result = true;
                        break;
                    }
                }
                // The family is saved only when it matches an installed family name exactly, case
                // included. Otherwise the previous family stays. SetFonts is called either way.
                if(result) Settings.FontFamily = family;
            }
            
            bigForm.SetFonts();
        }

        private void btFonTitleDefault_Click(object sender, EventArgs e)
        {
            // Default buttons write to Settings at once, without Apply, but the main form is
            // repainted only by SeveColor. ColorTranslator.FromHtml reads "#RRGGBB"; for example,
            // "#FFFACD" becomes R 255, G 250, B 205.
            pnExampleFonTitle.BackColor = System.Drawing.ColorTranslator.FromHtml(Settings.DefaultColorFonTitleBox);
            Settings.ColorFonTitleBox = pnExampleFonTitle.BackColor;
        }

        private void btFonTagsDefault_Click(object sender, EventArgs e)
        {
            pnExampleFonTags.BackColor = System.Drawing.ColorTranslator.FromHtml(Settings.DefaultColorFonTagsBox);
            Settings.ColorFonTagsBox = pnExampleFonTags.BackColor;
        }

        private void btFonNoteDefault_Click(object sender, EventArgs e)
        {
            pnExampleFonNote.BackColor = System.Drawing.ColorTranslator.FromHtml(Settings.DefaultColorFonNoteBox);
            Settings.ColorFonNoteBox = pnExampleFonNote.BackColor;
        }

        private void btFonSplitterDefault_Click(object sender, EventArgs e)
        {
            pnExampleFonSplitter.BackColor = System.Drawing.ColorTranslator.FromHtml(Settings.DefaultColorFonSplitter);
            Settings.ColorFonSplitter = pnExampleFonSplitter.BackColor;
        }

        private void btColorSelectedNoteDefault_Click(object sender, EventArgs e)
        {
            pnExampleColorSelectedNote.BackColor = System.Drawing.ColorTranslator.FromHtml(Settings.DefaultColorSelectedTitleGridBlogItem);
            Settings.ColorSelectedTitleGridBlogItem = pnExampleColorSelectedNote.BackColor;
        }

        private void btColorEditableNoteDefault_Click(object sender, EventArgs e)
        {
            pnExampleColorEditableNote.BackColor = System.Drawing.ColorTranslator.FromHtml(Settings.DefaultColorEditableTitleGridBlogItem);
            Settings.ColorEditableTitleGridBlogItem = pnExampleColorEditableNote.BackColor;
        }

        private void btColorTitlePanel_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pnExampleColorTitlePanel.BackColor = this.colorDialog1.Color;
            }
        }

        private void btColorTitlePanelDefault_Click(object sender, EventArgs e)
        {
            pnExampleColorTitlePanel.BackColor = System.Drawing.ColorTranslator.FromHtml(Settings.DefaultColorPanelTitleGridBlogItem);
            Settings.ColorPanelTitleGridBlogItem = pnExampleColorTitlePanel.BackColor;
        }

        /// <summary>
        /// Hidden in the designer like the other text colour controls. SeveColor still saves this
        /// preview's colour.
        /// </summary>
        private void btColorText_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pnExampleColorText.BackColor = this.colorDialog1.Color;
            }
        }

        private void btColorTextDefault_Click(object sender, EventArgs e)
        {
            pnExampleColorText.BackColor = System.Drawing.ColorTranslator.FromHtml(Settings.DefaultColorText);
            Settings.ColorText = pnExampleColorText.BackColor;
        }

        private void btColorLinkText_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == DialogResult.OK)
            {
                pnExampleColorLinkText.BackColor = this.colorDialog1.Color;
            }
        }

        private void btColorLinkTextDefault_Click(object sender, EventArgs e)
        {
            pnExampleColorLinkText.BackColor = System.Drawing.ColorTranslator.FromHtml(Settings.DefaultColorLinkText);
            Settings.ColorLinkText = pnExampleColorLinkText.BackColor;
        }

        private void btColorTreeNodeDefault_Click(object sender, EventArgs e)
        {
            pnExampleColorTreeNode.BackColor = System.Drawing.ColorTranslator.FromHtml(Settings.DefaultColorSelectedTreeNode);
            Settings.ColorSelectedTreeNode = pnExampleColorTreeNode.BackColor;
        }

        private void lbFontSize_SelectedValueChanged(object sender, EventArgs e)
        {
            // Runs when the size selection changes, including the selection made by
            // RestoreSettingsWhenLoad. Typing in tbFontSize does not reach this handler.
            tbFontSize.Text = lbFontSize.SelectedItem.ToString();
            // Every item in lbFontSize is a whole number, so this conversion depends on the list
            // staying numeric.
            tbFontExample.Font = new Font(tbFontExample.Font.FontFamily, Convert.ToInt32(tbFontSize.Text.Trim()));
        }

        private void lbFontFamily_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Typing in tbFontFamily does not update the preview; only a selection in the list
            // does.
            tbFontFamily.Text = lbFontFamily.SelectedItem.ToString();
            // This builds the font from its name with the current example size, so the size and
            // the family can be chosen in either order.
            tbFontExample.Font = new Font(tbFontFamily.Text, tbFontExample.Font.Size);
        }

        private void SeveStartSettings()
        {
            // Both branches ask first. Answering No leaves the registry and the checkbox as they
            // are.
            if (cbStartWithWindows.Checked)
            {
                if (MessageBox.Show(Dictionary.GetPhraseByKey("Are you sure you want to add Portable Notes to autorun?"),
                    Dictionary.GetPhraseByKey("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                // Opens the current user's Run key for writing, creating it if it does not exist.
                RegistryKey local = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run\");
                // The value stores the full path of the running executable. If the portable folder
                // is moved, the entry keeps pointing to the old path until it is saved again.
                local.SetValue("PortableNotes", Application.ExecutablePath);
                // Releases the key handle after the value has been written.
                local.Close();
            }
            else
            {
                if (MessageBox.Show(Dictionary.GetPhraseByKey("Are you sure you want to delete Portable Notes from autorun?"),
                    Dictionary.GetPhraseByKey("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                RegistryKey local = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run\");
                Object appPath = local.GetValue("PortableNotes");
                // DeleteValue throws when the value is missing, so it is called only after
                // GetValue has found it.
                if (appPath!=null) local.DeleteValue("PortableNotes");
                local.Close();
            }
        }

        private void SetSettingsForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it whichever control has focus.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        // загрузка на компьютер с сервера списка имен всех доступных языков
        private void llDownloadNames_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each click creates a new list, replacing any earlier download.
            downloadLangList = new List<Language>();
            Language tempLanguage = null;
            // The address is the home site address followed by languages.xml. No data is read
            // until Read is called inside the try.
            XmlTextReader reader = new XmlTextReader(Variables.homeSiteURL+"languages.xml");
            // With no resolver, no external DTD or entity is fetched while the list is read.
            reader.XmlResolver = null;
            try
            {
                while (reader.Read())
                {
                    XmlNodeType nType = reader.NodeType;

                    // если узел является элементом
                    if (nType == XmlNodeType.Element)
                    {
                        string nodeName = reader.Name;
                        // For example, a lang element followed by id, name and alias elements with
                        // one attribute each, holding "1", "English" and "en", yields Id 1, Name
                        // English and Alias en. Attribute names are not checked.
                        if (nodeName == "lang")
                        {
                            // A lang element starts a new entry and stores the previous one. The
                            // last entry has no following lang, so it is added after the loop.
                            if (tempLanguage != null) downloadLangList.Add(tempLanguage);
                            tempLanguage = new Language();
                        }
                        // Attribute values are taken from elements named id, name or alias that
                        // follow a lang element. Every attribute of such an element is assigned,
                        // so the last one wins. If one of these elements comes before any lang, or
                        // the id is not a number, the catch shows the network message.
                        while (reader.MoveToNextAttribute())
                        {
                            string attr = reader.Value;
                            if (nodeName == "id") tempLanguage.Id = Convert.ToInt32(attr);
                            if (nodeName == "name") tempLanguage.Name = attr;
                            if (nodeName == "alias") tempLanguage.Alias = attr;
                        }
                    }
                }
                // After a clean read, the reader is closed and the last entry is added.
                reader.Close();
                if (tempLanguage != null) downloadLangList.Add(tempLanguage);
            }
            catch (Exception)
            {
                reader.Close();
                MessageBox.Show(Dictionary.GetPhraseByKey("The program can not receive data.")+"\n"+
                    Dictionary.GetPhraseByKey("Please check the settings to connect to the internet or try again later."),
                    Dictionary.GetPhraseByKey("Attention"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The list shows names only, and btDownload_Click maps the selected name back to
            // downloadLangList.
            lbDownloadLanguages.Items.Clear();
            foreach (Language l in downloadLangList)
            {
                lbDownloadLanguages.Items.Add(l.Name);
            }
            // With an empty list nothing is selected, and btDownload_Click then returns because
            // SelectedIndex is -1.
            if(downloadLangList.Count>0) lbDownloadLanguages.SelectedIndex = 0;
            // The list and the download button stay disabled until a list has been read once. They
            // are enabled even when the file held no languages.
            lbDownloadLanguages.Enabled = true;
            btDownload.Enabled = true;
        }

        private void btDownload_Click(object sender, EventArgs e)
        {
            // Nothing is selected, so there is nothing to download.
            if (lbDownloadLanguages.SelectedIndex == -1) return;
            bool isExists = false;
            foreach (KeyValuePair<string, Language> l in Language.Languages)
            {
                // Languages are matched by display name, both against the installed ones and
                // against the downloaded list.
                if (l.Value.Name == lbDownloadLanguages.SelectedItem.ToString())
                {
                    isExists = true;
                    break;
                }
            }
            // selectedLanguage supplies the Alias used in the file address and in the database
            // lookups.
            Language selectedLanguage = null;
            foreach (Language l in downloadLangList)
            {
                if (l.Name == lbDownloadLanguages.SelectedItem.ToString())
                {
                    selectedLanguage = l;
                    break;
                }
            }
            // This is null only if the selected name is absent from downloadLangList.
            if (selectedLanguage == null) return;
            bool isUpdate = false;
            // An installed language is updated only after Yes; No ends the method here.
            if (isExists)
            {
                if (MessageBox.Show(Dictionary.GetPhraseByKey("You have selected language.") + "\n" + 
                    Dictionary.GetPhraseByKey("You want to update the data?"),
                    Dictionary.GetPhraseByKey("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    isUpdate = true;
                }
                else
                {
                    return;
                }
            }

            List<Dictionary> dictionaryList = DownloadDictionaryList(selectedLanguage);
            // A null result means the error was already shown. An empty list returns without any
            // message.
            if (dictionaryList == null || dictionaryList.Count == 0) return;

            int Id;
            if (!isUpdate)
            {
                // A new language gets its id from Insert. Every downloaded text is given that id
                // before the bulk insert.
                Id = Language.Insert(selectedLanguage.Name, selectedLanguage.Alias, BigForm.Connection);
                // Reloading refreshes Language.Languages, so the list rebuilt next includes the
                // new language.
                Language.ReloadLanguages();
                lbLanguage.Items.Clear();
                foreach (KeyValuePair<string, Language> l in Language.Languages)
                {
                    lbLanguage.Items.Add(l.Value.Name);
                    // The language list is rebuilt after the insert, and the current language
                    // stays selected.
                    if (l.Key == Settings.CurrentLanguage) lbLanguage.SelectedItem = lbLanguage.Items[lbLanguage.Items.IndexOf(l.Value.Name)];
                }

                foreach (Dictionary d in dictionaryList)
                {
                    d.IdLanguage = Id;
                }

                // All texts are inserted in one call, already carrying the new language id.
                Dictionary.Insert(dictionaryList, BigForm.Connection);
            }
            else
            {
                // Loads the installed texts for this alias, keyed by IdText, to compare with the
                // download.
                Dictionary<string, Dictionary> currentDictionary = Dictionary.GetAllTextsOnForms(selectedLanguage.Alias, BigForm.Connection);
                foreach (Dictionary d in dictionaryList)
                {
                    // The texts belong to the installed language, whose id is this file's own.
                    d.IdLanguage = Language.Languages[selectedLanguage.Alias].Id;
                    // Texts are matched by IdText. Changed texts are updated, missing ones are
                    // inserted, and texts that are not in the download are kept.
                    if (currentDictionary.ContainsKey(d.IdText))
                    {
                        // Only texts whose Text differs reach Update; unchanged texts cause no
                        // write.
                        if (currentDictionary[d.IdText].Text != d.Text)
                        {
                            Dictionary.Update(currentDictionary[d.IdText], d, BigForm.Connection);
                        }
                    }
                    else
                    {
                        // A text id the installed language lacks is added on its own with the
                        // installed language id.
                        Dictionary.Insert(d.IdText, d.Text, d.IdLanguage, BigForm.Connection);
                    }
                }
            }
            // The same message follows both a new install and an update.
            MessageBox.Show(Dictionary.GetPhraseByKey("Language was added."), Dictionary.GetPhraseByKey("Information"),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private List<Dictionary> DownloadDictionaryList(Language selectedLanguage)
        {
            // Holds the entry being read until the next dict element or the end of the file.
            Dictionary tempDictionary = null;
            List<Dictionary> dictionaryList = new List<Dictionary>();
            // The address is the home site address, then the language Alias, then ".xml"; an alias
            // "de" gives the file name de.xml.
            XmlTextReader reader = new XmlTextReader(Variables.homeSiteURL + selectedLanguage.Alias + ".xml");
            reader.XmlResolver = null;

            try
            {
                while (reader.Read())
                {
                    // прочитать узлы 

                    // получить тип текущего узла 
                    XmlNodeType nType = reader.NodeType;

                    // если узел является элементом 
                    if (nType == XmlNodeType.Element)
                    {
                        string nodeName = reader.Name;
                        if (nodeName == "dict")
                        {
                            if (tempDictionary != null)
                            {
                                // -1 marks an entry that has no language yet. Both branches of
                                // btDownload_Click set IdLanguage on every entry before saving.
                                tempDictionary.IdLanguage = -1;
                                dictionaryList.Add(tempDictionary);
                            }
                            tempDictionary = new Dictionary();
                        }

                        while (reader.MoveToNextAttribute())
                        {
                            // получить атрибуты 
                            String attr = reader.Value;
                            // Same reading scheme as the language list: values come from
                            // attributes on elements named idText or Text, and the last dict is
                            // added after the loop.
                            if (nodeName == "idText") tempDictionary.IdText = attr;
                            if (nodeName == "Text") tempDictionary.Text = attr;
                        }
                    }
                }
                reader.Close();
                // The last entry is added here and keeps whatever IdLanguage the Dictionary
                // constructor gives it.
                if (tempDictionary != null) dictionaryList.Add(tempDictionary);
            }
            catch (Exception)
            {
                reader.Close();
                MessageBox.Show(Dictionary.GetPhraseByKey("The program can not receive data.")+"\n"+
                    Dictionary.GetPhraseByKey("Please check the settings to connect to the internet or try again later."),
                    Dictionary.GetPhraseByKey("Attention"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Null tells the caller that the download failed and that the message has already
                // been shown.
                return null;
            }

            // The list may be empty when the file holds no dict elements, and the caller then
            // returns without a message.
            return dictionaryList;
        }

        /// <summary>
        /// Uses the same path as Apply on the Password tab.
        /// </summary>
        private void btSetPass_Click(object sender, EventArgs e)
        {
            SetPassword();
        }

        /// <summary>
        /// Edit mode shows the old, new and confirm fields. The fields are cleared so that text
        /// left from delete mode is not sent to SetPassword.
        /// </summary>
        private void llEditPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnOld.Visible = true;
            pnNewPass.Visible = true;
            pnbtDel.Visible = true;
            pnEdit.Visible = false;
            // The button text only names the mode. SetPassword does not read it and decides from
            // the fields alone.
            btSetPass.Text = Dictionary.GetPhraseByKey("Change password");
            pnbtSetPass.Visible = true;
            //очистка полей
            tbOldPass.Text = "";
            tbNewPass.Text = "";
            tbConfirm.Text = "";
        }

        private void llDeletePassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            pnOld.Visible = true;
            // Delete mode hides the new-password fields and clears them. SetPassword then sees an
            // empty new password and removes the password once the old one has been checked.
            pnNewPass.Visible = false;
            pnbtSetPass.Visible = true;
            // The edit link is shown again so the user can switch back to change mode.
            pnEdit.Visible = true;
            pnbtDel.Visible = false;
            btSetPass.Text = Dictionary.GetPhraseByKey("Delete password");
            //очистка полей
            tbOldPass.Text = "";
            tbNewPass.Text = "";
            tbConfirm.Text = "";
        }
    }
}
