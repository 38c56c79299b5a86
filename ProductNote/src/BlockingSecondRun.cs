using System.Timers;
using System.Threading;
using ProductNote.Business_Logic;
using System.Windows.Forms;
using System.Diagnostics;

namespace ProductNote
{
    /// <summary>
    /// This class blocking second run applications.
    /// </summary>
    public class BlockingSecondRun
    {
        /// <summary>
        /// Big form, which shows in taskbar if user try to second run application
        /// </summary>
        private BigForm bigForm;

        /// <summary>
        /// Timer which test if run second instance application
        /// </summary>
        private System.Timers.Timer timer = new System.Timers.Timer();

        public BlockingSecondRun(BigForm bigForm)
        {
            timer.Interval = 200;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            // Elapsed is raised on the window's thread, which alone may change the window.
            timer.SynchronizingObject = bigForm;
            // From here on, other copies are checked for every 200 ms.
            timer.Enabled = true;
            this.bigForm = bigForm;
            Loger.WriteLine("BlockingSecondRun create object");
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Any other process with the same name as this one is killed, and the main window is
            // restored and brought forward.
            Process currentProcess = Process.GetCurrentProcess();
            Process[] AllProcesses = Process.GetProcesses();
            foreach (Process Item in AllProcesses)
            {
                if (Item.Id == currentProcess.Id) continue;
                if (currentProcess.ProcessName == Item.ProcessName)
                {
                    Item.Kill();
                    bigForm.Show();
                    bigForm.Focus();
                    bigForm.WindowState = FormWindowState.Normal;
                    // Setting TopMost and clearing it at once raises the window above others
                    // without keeping it on top.
                    bigForm.TopMost = true;
                    bigForm.TopMost = false;
                }
            }
        }
    }
}
