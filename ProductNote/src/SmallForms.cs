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
            Button ok = SmallDialog.Setup(form, title, 280, 90);
            ok.Left -= 81;
            TextBox box = new TextBox { Name = textBoxName, Location = new Point(10, 30), Width = 260 };
            Button cancel = new Button { Text = Dictionary.GetPhraseByKey("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(195, ok.Top) };
            form.Controls.AddRange(new Control[] { new Label { Text = label + ":", Location = new Point(10, 12), AutoSize = true }, box, cancel });
            form.CancelButton = cancel;
            return box;
        }
    }

    /// <summary>
    /// The look of the program's small dialogs: a fixed frame in the middle of the screen and an
    /// OK button at the bottom right.
    /// </summary>
    internal static class SmallDialog
    {
        public static Button Setup(Form form, string title, int width, int height)
        {
            form.Icon = Properties.Resources.icon;
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ClientSize = new Size(width, height);
            Button ok = new Button { Text = Dictionary.GetPhraseByKey("OK"), DialogResult = DialogResult.OK, Location = new Point(width - 85, height - 32) };
            form.Controls.Add(ok);
            form.AcceptButton = ok;
            return ok;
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
            SmallDialog.Setup(this, Dictionary.GetPhraseByKey("About events"), 380, 230);
            Controls.Add(new Label
            {
                Location = new Point(10, 10), Size = new Size(360, 180),
                Text = Dictionary.GetPhraseByKey("An event reminds you of its note: once at a date and time, or again and again every day, "
                    + "on a day of the week, on a day of the month or on a day of the year.") + "\n\n"
                    + Dictionary.GetPhraseByKey("A reminder can come some hours or days before the event and be repeated until it comes. "
                    + "A one-time event can delete itself, or itself and its note, once it is read.") + "\n\n"
                    + Dictionary.GetPhraseByKey("When an event comes, a window pops up; all active events are listed from the tray icon's menu.")
            });
        }
    }

    /// <summary>
    /// The countdown timer: the user sets a time and starts it; the remaining time shows in the
    /// main window's label, and the program alerts when it runs out.
    /// </summary>
    public class TimerForm : Form
    {
        private readonly Label display;
        private readonly NumericUpDown hours = new NumericUpDown { Maximum = 99, Location = new Point(10, 30), Width = 50 };
        private readonly NumericUpDown minutes = new NumericUpDown { Maximum = 59, Location = new Point(70, 30), Width = 50, Value = 5 };
        private readonly NumericUpDown seconds = new NumericUpDown { Maximum = 59, Location = new Point(130, 30), Width = 50 };
        private readonly Timer ticker = new Timer { Interval = 1000 };
        private DateTime end;

        /// <param name="display">The label that shows the remaining time.</param>
        public TimerForm(Label display)
        {
            this.display = display;
            Button start = SmallDialog.Setup(this, Dictionary.GetPhraseByKey("Timer"), 280, 95);
            start.Text = Dictionary.GetPhraseByKey("Start");
            start.DialogResult = DialogResult.None;
            start.Left -= 81;
            Button stop = new Button { Text = Dictionary.GetPhraseByKey("Stop"), Location = new Point(195, start.Top) };
            start.Click += delegate { Start(new TimeSpan((int)hours.Value, (int)minutes.Value, (int)seconds.Value)); };
            stop.Click += delegate { Stop(); };
            Controls.AddRange(new Control[] { new Label { Text = Dictionary.GetPhraseByKey("Hours, minutes, seconds") + ":", Location = new Point(10, 10), AutoSize = true },
                hours, minutes, seconds, stop });
            ticker.Tick += delegate { Tick(); };
            // Closing the window keeps the countdown going.
            FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                if (e.CloseReason != CloseReason.UserClosing) return;
                e.Cancel = true;
                Hide();
            };
        }

        public bool Running
        {
            get { return ticker.Enabled; }
        }

        public void Start(TimeSpan time)
        {
            if (time <= TimeSpan.Zero) return;
            end = DateTime.Now + time;
            ticker.Start();
            Tick();
            Hide();
        }

        public void Stop()
        {
            ticker.Stop();
            display.Text = string.Empty;
        }

        private void Tick()
        {
            TimeSpan left = end - DateTime.Now;
            if (left > TimeSpan.Zero)
            {
                display.Text = ((int)left.TotalHours).ToString("00") + left.ToString(@"\:mm\:ss");
                return;
            }
            Stop();
            System.Media.SystemSounds.Exclamation.Play();
            MessageBox.Show(Dictionary.GetPhraseByKey("Time is up!"), Dictionary.GetPhraseByKey("Timer"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Shown after the registration helper restarted the program: the registration is done.
    /// </summary>
    public class SuccessRegistrationForm : Form
    {
        public SuccessRegistrationForm()
        {
            SmallDialog.Setup(this, Dictionary.GetPhraseByKey("Registration"), 300, 90);
            Controls.Add(new Label { Text = Dictionary.GetPhraseByKey("Registration completed successfully. Thank you!"), Location = new Point(10, 15), Size = new Size(280, 35) });
        }
    }
}
