using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// Asks for the password of a data file, in the text box tbPass.
    /// </summary>
    public class UsePasswordForm : Form
    {
        public UsePasswordForm()
        {
            Icon = Properties.Resources.icon;
            Text = Dictionary.GetPhraseByKey("Password");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(280, 90);
            Label label = new Label { Text = Dictionary.GetPhraseByKey("Password") + ":", Location = new Point(10, 12), AutoSize = true };
            TextBox tbPass = new TextBox { Name = "tbPass", UseSystemPasswordChar = true, Location = new Point(10, 30), Width = 260 };
            Button ok = new Button { Text = Dictionary.GetPhraseByKey("OK"), DialogResult = DialogResult.OK, Location = new Point(114, 58) };
            Button cancel = new Button { Text = Dictionary.GetPhraseByKey("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(195, 58) };
            Controls.AddRange(new Control[] { label, tbPass, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }

    /// <summary>
    /// Asks for the tag that every merged note gets.
    /// </summary>
    public class UseMergeTag : Form
    {
        public string MergeTag
        {
            get { throw new NotImplementedException(); } // [grid]
        }
    }

    /// <summary>
    /// A window that says what the program is doing while it works.
    /// </summary>
    public class InformationForm : Form
    {
        public InformationForm(string text, Form owner, bool flag)
        {
            throw new NotImplementedException(); // [notes]
        }

        public void CloseForm()
        {
            throw new NotImplementedException(); // [notes]
        }
    }

    /// <summary>
    /// The progress of a long operation.
    /// </summary>
    public class LengthyOperationInformForm : Form
    {
        public int PercentComplete
        {
            set { throw new NotImplementedException(); } // [notes]
        }

        public void Close_Form()
        {
            throw new NotImplementedException(); // [notes]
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
