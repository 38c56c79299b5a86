using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace ProductNote.Tests
{
    /// <summary>
    /// Drives the program's windows as a user does: menu items by name, and the modal dialogs
    /// they open answered in turn (a key typed into UsePasswordForm, a message box confirmed).
    /// </summary>
    internal static class Ui
    {
        public static void Click(Form form, string itemName)
        {
            MenuItem(form, itemName).PerformClick();
        }

        public static ToolStripMenuItem MenuItem(Form form, string itemName)
        {
            ToolStripItem item = Item(Find<ToolStrip>(form, "msTopMenu").Items, itemName);
            if (item == null) throw new ArgumentException(itemName);
            return (ToolStripMenuItem)item;
        }

        private static ToolStripItem Item(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Name == name) return item;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                ToolStripItem found = dropDown == null ? null : Item(dropDown.DropDownItems, name);
                if (found != null) return found;
            }
            return null;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs the action while each dialog that opens is answered with the next answer: text for
        /// a dialog that asks for one, else the button of that result; Cancel when none is left.
        /// Returns the titles of the dialogs seen other than the password dialog.
        /// </summary>
        public static List<string> Answering(Action action, params object[] answers)
        {
            Queue<object> queue = new Queue<object>(answers);
            List<string> seen = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!open.Modal || !open.Visible || !answered.Add(open)) continue;
                    object answer = queue.Count > 0 ? queue.Dequeue() : DialogResult.Cancel;
                    TextBox box = open.Controls.OfType<TextBox>().FirstOrDefault();
                    if (answer is string && box != null)
                    {
                        box.Text = (string)answer;
                        answer = DialogResult.OK;
                    }
                    if (!(open is UsePasswordForm)) seen.Add(open.Text);
                    DialogResult result = answer is DialogResult ? (DialogResult)answer : DialogResult.OK;
                    Button button = Buttons(open).FirstOrDefault(b => b.Visible && b.Enabled && (b.DialogResult == result
                        || new[] { result.ToString(), result == DialogResult.OK ? "Save" : "", result == DialogResult.OK ? "Open" : "" }.Contains(b.Text.Replace("&", ""))));
                    if (button != null)
                        open.BeginInvoke(new Action(button.PerformClick));
                    else
                    {
                        open.DialogResult = result;
                        open.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        private static IEnumerable<Button> Buttons(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is Button) yield return (Button)child;
                foreach (Button button in Buttons(child)) yield return button;
            }
        }

        /// <summary>
        /// Lets the window work (a save finishes on a worker) until the condition holds.
        /// </summary>
        public static void Pump(Func<bool> until)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until() && watch.Elapsed < TimeSpan.FromSeconds(20))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Application.DoEvents();
        }
    }
}
