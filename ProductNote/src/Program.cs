/*
 * Starts the note application as a single instance guarded by a named mutex, waiting up to five
 * seconds to acquire it. A process that gets the mutex runs the main form, handing it the last
 * command-line argument if there is one. A process that doesn't get the mutex either forwards its
 * argument to the running process's window and exits, or asks the user whether to start another
 * form anyway or bring the running one to the front. Any exception is shown in a message box.
 */
using System;
using System.Diagnostics;

using System.Windows.Forms;
using System.Threading;
using _PortableNotesCrypt;

namespace ProductNote
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            Mutex mutex = null;
            bool ownsMutex = false;
            try
            {
                mutex = new Mutex(false, "PortableTagNotes");
                // WaitOne returns false if another process still holds the mutex after 5000 ms,
                // and ownsMutex keeps that result for the finally block.
                ownsMutex = mutex.WaitOne(5000, false);
                if (ownsMutex)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    if (args.Length == 0)
                    {

                        Application.Run(new BigForm());
                    }
                    else
                    {

                        // Only the last argument is passed on, so args {"a", "b"} opens the form
                        // with "b".
                        Application.Run(new BigForm(args[args.Length - 1]));
                    }

                }
                else
                {
                    if (args.Length > 0)
                    {
                        // The argument goes to the running instance's window, and this process
                        // exits without opening a form. If no other process has this name, proc
                        // is null and the catch below reports it.
                        Process proc = Array.Find(Process.GetProcessesByName("Portable tag notes"), p => p.Id != Process.GetCurrentProcess().Id);
                        Win32ApiClass.ShowWindow(proc.MainWindowHandle, Win32ApiClass.SW_SHOWNORMAL);
                        Win32ApiClass.SetForegroundWindow(proc.MainWindowHandle);
                        Win32ApiClass.CopyData(proc.MainWindowHandle, args[args.Length - 1]);

                        return;
                    }

                    DialogResult dr = MessageBox.Show("Application alreadry run, create new instance?" + '\n' + "YES - instance will created" + '\n' + "NO - opened instance will be activated", "Portable Tag Notes", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    switch (dr)
                    {
                        case DialogResult.No:
                            // Uses the same lookup as the argument path, restoring and focusing
                            // the other window, after which this process ends without a form.
                            Process proc = Array.Find(Process.GetProcessesByName("Portable tag notes"), p => p.Id != Process.GetCurrentProcess().Id);
                            Win32ApiClass.ShowWindow(proc.MainWindowHandle, Win32ApiClass.SW_SHOWNORMAL);
                            Win32ApiClass.SetForegroundWindow(proc.MainWindowHandle);
                            break;
                        case DialogResult.Yes:
                            // On Yes a second form runs in a process that doesn't own the mutex,
                            // so two instances are then open at once.
                            Application.EnableVisualStyles();
                            Application.SetCompatibleTextRenderingDefault(false);
                            if (args.Length == 0)
                            {
                                Application.Run(new BigForm());
                            }
                            else
                            {

                                Application.Run(new BigForm(args[args.Length - 1]));
                            }
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "DBEngine error!", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                // ReleaseMutex throws when the calling thread doesn't own the mutex, so it is
                // called only after a successful WaitOne.
                if (mutex != null && ownsMutex)
                    mutex.ReleaseMutex();
            }
        }


    }

}
