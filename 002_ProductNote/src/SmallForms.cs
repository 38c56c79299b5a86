using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// Asks for the password of a data file (or the key of a note), in the text box tbPass.
    /// </summary>
    public class UsePasswordForm : Form
    {
        public UsePasswordForm()
        {
            AskText.Build(this, Dictionary.GetPhraseByKey("Password"), Dictionary.GetPhraseByKey("Password"), "tbPass").UseSystemPasswordChar = true;
        }
    }

    /// <summary>
    /// Asks for the tag that every merged note gets.
    /// </summary>
    public class UseMergeTag : Form
    {
        private readonly TextBox tbTag;

        public UseMergeTag()
        {
            tbTag = AskText.Build(this, Dictionary.GetPhraseByKey("Merge tag"), Dictionary.GetPhraseByKey("Tag for every merged note"), "tbTag");
            tbTag.MaxLength = 100;
        }

        public string MergeTag
        {
            get { return tbTag.Text.Trim(); }
        }
    }

    /// <summary>
    /// The layout of a small dialog that asks for one text: a label, the text box, OK and Cancel.
    /// </summary>
    internal static class AskText
    {
        public static TextBox Build(Form form, string title, string label, string textBoxName)
        {
            form.Icon = Properties.Resources.icon;
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ClientSize = new Size(280, 90);
            TextBox box = new TextBox { Name = textBoxName, Location = new Point(10, 30), Width = 260 };
            Button ok = new Button { Text = Dictionary.GetPhraseByKey("OK"), DialogResult = DialogResult.OK, Location = new Point(114, 58) };
            Button cancel = new Button { Text = Dictionary.GetPhraseByKey("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(195, 58) };
            form.Controls.AddRange(new Control[] { new Label { Text = label + ":", Location = new Point(10, 12), AutoSize = true }, box, ok, cancel });
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            return box;
        }
    }

    /// <summary>
    /// A window that says what the program is doing while it works, over its owner.
    /// </summary>
    public class InformationForm : Form
    {
        /// <param name="topMost">Whether it stays above other windows.</param>
        public InformationForm(string text, Form owner, bool topMost)
        {
            Icon = Properties.Resources.icon;
            Text = Dictionary.GetPhraseByKey("Information");
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = topMost;
            Owner = owner;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 60);
            if (owner != null)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(owner.Left + (owner.Width - Width) / 2, owner.Top + (owner.Height - Height) / 2);
            }
            Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }

        /// <summary>
        /// Closes the window from any thread.
        /// </summary>
        public void CloseForm()
        {
            if (IsDisposed) return;
            if (InvokeRequired) Invoke(new MethodInvoker(Close));
            else Close();
        }
    }

    /// <summary>
    /// The progress of a long operation, set from any thread.
    /// </summary>
    public class LengthyOperationInformForm : Form
    {
        private readonly ProgressBar progress = new ProgressBar { Dock = DockStyle.Fill, Maximum = 100 };

        public LengthyOperationInformForm()
        {
            Icon = Properties.Resources.icon;
            Text = Dictionary.GetPhraseByKey("Please wait") + "...";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 30);
            Controls.Add(progress);
        }

        public int PercentComplete
        {
            set
            {
                if (IsDisposed) return;
                if (InvokeRequired) BeginInvoke(new MethodInvoker(() => progress.Value = Math.Max(0, Math.Min(100, value))));
                else progress.Value = Math.Max(0, Math.Min(100, value));
            }
        }

        public void Close_Form()
        {
            if (IsDisposed) return;
            if (InvokeRequired) Invoke(new MethodInvoker(Close));
            else Close();
        }
    }

    /// <summary>
    /// Explains events.
    /// </summary>
    public class AboutEvent : Form
    {
        public AboutEvent()
        {
            throw new NotImplementedException(); // [reminders]
        }
    }

    /// <summary>
    /// The countdown timer.
    /// </summary>
    public class TimerForm : Form
    {
        public TimerForm()
        {
            throw new NotImplementedException(); // [reminders]
        }
    }

    /// <summary>
    /// Shown after the registration helper restarted the program.
    /// </summary>
    public class SuccessRegistrationForm : Form
    {
        public SuccessRegistrationForm()
        {
            throw new NotImplementedException(); // [settings]
        }
    }
}
