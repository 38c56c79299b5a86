using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Diagnostics;

namespace ProductNote
{
    public class RegistrationForm : Form
    {
        private Button btClose;
        private TextBox tbCode;
        private PictureBox logoPictureBox;
        private Label lbTest;
        private LinkLabel llGoToHomePage;
        private Label lbTextCode;
        private Button btRegistration;
        private GroupBox gbRegistration;
        private BigForm bigForm;

        private IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.btClose = new Button();
            this.tbCode = new TextBox();
            this.logoPictureBox = new PictureBox();
            this.lbTest = new Label();
            this.llGoToHomePage = new LinkLabel();
            this.lbTextCode = new Label();
            this.btRegistration = new Button();
            this.gbRegistration = new GroupBox();
            ((ISupportInitialize)this.logoPictureBox).BeginInit();
            this.gbRegistration.SuspendLayout();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.DialogResult = DialogResult.Cancel;
            this.btClose.FlatStyle = FlatStyle.Flat;
            this.btClose.Location = new Point( 157, 170 );
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size( 75, 23 );
            this.btClose.TabIndex = 0;
            this.btClose.Text = "Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new EventHandler( this.btClose_Click );
            // 
            // tbCode
            // 
            this.tbCode.BorderStyle = BorderStyle.FixedSingle;
            this.tbCode.Location = new Point( 9, 95 );
            this.tbCode.Multiline = true;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new Size( 223, 59 );
            this.tbCode.TabIndex = 1;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = Properties.Resources.about_us;
            this.logoPictureBox.Location = new Point( 1, 1 );
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new Size( 170, 209 );
            this.logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.logoPictureBox.TabIndex = 13;
            this.logoPictureBox.TabStop = false;
            // 
            // lbTest
            // 
            this.lbTest.AutoSize = true;
            this.lbTest.Location = new Point( 6, 18 );
            this.lbTest.Name = "lbTest";
            this.lbTest.Size = new Size( 170, 26 );
            this.lbTest.TabIndex = 14;
            this.lbTest.Text = "To learn how to register your copy,\r\nplease visit the";
            // 
            // llGoToHomePage
            // 
            this.llGoToHomePage.AutoSize = true;
            this.llGoToHomePage.Location = new Point( 7, 49 );
            this.llGoToHomePage.Name = "llGoToHomePage";
            this.llGoToHomePage.Size = new Size( 186, 13 );
            this.llGoToHomePage.TabIndex = 15;
            this.llGoToHomePage.TabStop = true;
            this.llGoToHomePage.Text = "official web site of Portable Tag Notes";
            this.llGoToHomePage.LinkClicked += new LinkLabelLinkClickedEventHandler( this.llGoToHomePage_LinkClicked );
            // 
            // lbTextCode
            // 
            this.lbTextCode.AutoSize = true;
            this.lbTextCode.Location = new Point( 7, 79 );
            this.lbTextCode.Name = "lbTextCode";
            this.lbTextCode.Size = new Size( 109, 13 );
            this.lbTextCode.TabIndex = 16;
            this.lbTextCode.Text = "Enter registration key:";
            // 
            // btRegistration
            // 
            this.btRegistration.FlatStyle = FlatStyle.Flat;
            this.btRegistration.Location = new Point( 10, 170 );
            this.btRegistration.Name = "btRegistration";
            this.btRegistration.Size = new Size( 138, 23 );
            this.btRegistration.TabIndex = 17;
            this.btRegistration.Text = "Registration";
            this.btRegistration.UseVisualStyleBackColor = true;
            this.btRegistration.Click += new EventHandler( this.btRegistration_Click );
            // 
            // gbRegistration
            // 
            this.gbRegistration.Controls.Add( this.lbTest );
            this.gbRegistration.Controls.Add( this.btRegistration );
            this.gbRegistration.Controls.Add( this.btClose );
            this.gbRegistration.Controls.Add( this.lbTextCode );
            this.gbRegistration.Controls.Add( this.tbCode );
            this.gbRegistration.Controls.Add( this.llGoToHomePage );
            this.gbRegistration.Location = new Point( 177, 4 );
            this.gbRegistration.Name = "gbRegistration";
            this.gbRegistration.Size = new Size( 242, 206 );
            this.gbRegistration.TabIndex = 18;
            this.gbRegistration.TabStop = false;
            this.gbRegistration.Text = "Registration";
            // 
            // RegistrationForm
            // 
            this.AcceptButton = this.btRegistration;
            this.AutoScaleDimensions = new SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new Size( 424, 214 );
            this.Controls.Add( this.gbRegistration );
            this.Controls.Add( this.logoPictureBox );
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Registration";
            this.Load += new EventHandler( this.RegistrationForm_Load );
            ((ISupportInitialize)this.logoPictureBox).EndInit();
            this.gbRegistration.ResumeLayout( false );
            this.gbRegistration.PerformLayout();
            this.ResumeLayout( false );
        }

        public RegistrationForm( BigForm bigForm )
        {
            InitializeComponent();
            this.Icon = Properties.Resources.icon;
            this.bigForm = bigForm;
        }

        private void RegistrationForm_Load( object sender, EventArgs e )
        {
            Dictionary.SetAllTextsOnFormFromCurrentDictionary( Dictionary.CurrentDictionary, this );
        }

        private void btClose_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        private void btRegistration_Click( object sender, EventArgs e )
        {
            // Whitespace-only input counts as empty; the same trimmed text is later hashed and
            // passed on.
            if( String.IsNullOrEmpty( tbCode.Text.Trim() ) )
            {
                MessageBox.Show( Dictionary.GetPhraseByKey("The key can not be empty."), Dictionary.GetPhraseByKey("Information"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Blocks the UI thread for 400 ms before the check.
            Thread.Sleep( 400 );
            Logic();
        }



        private void Logic()
        {
            // Only the MD5 hash of the trimmed key is compared, so the key must match a stored
            // hash exactly; without a list of hashes every key is refused.
            if( HeshesRepository.Repository.Heshes == null || !HeshesRepository.Repository.Heshes.Contains( BigForm.GetMD5Hash(tbCode.Text.Trim()) ) )
            {
                MessageBox.Show( Dictionary.GetPhraseByKey("Invalid activation code"), Dictionary.GetPhraseByKey("Registration failed"), MessageBoxButtons.OK, MessageBoxIcon.Warning );
                return;
            }


            if( MessageBox.Show( Dictionary.GetPhraseByKey("Program should be restarted to finish registration.")
                                +"\n"+
                                 Dictionary.GetPhraseByKey("It will be automatically restarted in several seconds.")
                                +"\n"+
                                 Dictionary.GetPhraseByKey("Continue and restart it now?")
                , Dictionary.GetPhraseByKey("Registration"), MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
            {
                // Choosing No keeps the dialog open and writes nothing.
                return;
            }

            // Any exception here, including from Start, ends the attempt silently with the dialog
            // still open.
            try
            {
                ///для начала нам нужно получить доступ к собственному файлу, равно как и к собственному процессу
                string path = Path.GetTempPath();
                // GetTempPath ends with a separator, so plain concatenation gives a valid path.
                if( !Directory.Exists( path+@"PortableNoteFiles\" ) )
                    Directory.CreateDirectory( path+@"PortableNoteFiles\" );

                string utilityPath = path+@"PortableNoteFiles\" + Variables.RGServiceUtilityName;

                string executingFileName = Assembly.GetExecutingAssembly().Location;

                string registrationKey = tbCode.Text.Trim();

                Process currentProcess = Process.GetCurrentProcess();

                CreateUtilityEXEFile( utilityPath );
                Process helpProcess = new Process();
                helpProcess.StartInfo.FileName = utilityPath;
                // Spaces in the assembly path and process name become "[!space!]", so each stays a
                // single space-delimited argument after "/r" and the key.
                helpProcess.StartInfo.Arguments = "/r " + registrationKey+" "+executingFileName.Replace(" ","[!space!]")+" "+ currentProcess.ProcessName.Replace(" ","[!space!]");
                // The tray icon is disposed before exiting so it does not stay in the notification
                // area after Environment.Exit.
                bigForm.notifyIcon1.Dispose();
                helpProcess.Start();
                // Ends the process at once, skipping normal form closing; the helper has already
                // been started.
                Environment.Exit(0);
            }
            catch (Exception)
            {
                return;
            }
        }

        public static void CreateUtilityEXEFile(string fileName)
        {
            // Null when the resource is not embedded; then no file is written.
            Stream resFilestream = Assembly.GetExecutingAssembly().GetManifestResourceStream("ProductNote.Utility."+Variables.RGServiceUtilityName);

            if (resFilestream == null) 
                return;

            // FileMode.Create overwrites a copy left by an earlier run.
            FileStream fileStream = new FileStream( fileName, FileMode.Create, FileAccess.Write );
            int bytesSize = 256;
            byte[] buffer = new byte[bytesSize];
            int read = resFilestream.Read(buffer, 0, bytesSize);
            while (read > 0)
            {
                fileStream.Write( buffer, 0, read );
                read = resFilestream.Read( buffer, 0, bytesSize );
            }
            resFilestream.Close();
            fileStream.Close();
        }

        private void llGoToHomePage_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            Process.Start( Variables.homeSiteURL );
        }

    }
}
