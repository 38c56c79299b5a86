using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using _PortableNotesCrypt;

namespace ProductNote.Business_Logic
{
    /// <summary>
    /// Receives the data file that a second start of the program hands to the running one
    /// (Win32ApiClass.CopyData to the main window) and opens it, as File › Open does.
    /// </summary>
    public static class Connector
    {
        private static Receiver receiver;

        public static void StartConnector(BigForm bigForm)
        {
            // Only Windows sends WM_COPYDATA; elsewhere a second start has nothing to hand on.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return;
            if (receiver != null) receiver.ReleaseHandle();
            receiver = new Receiver(bigForm);
        }

        private class Receiver : NativeWindow
        {
            private readonly BigForm bigForm;

            public Receiver(BigForm bigForm)
            {
                this.bigForm = bigForm;
                AssignHandle(bigForm.Handle);
                bigForm.HandleDestroyed += delegate { ReleaseHandle(); };
            }

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == Win32ApiClass.WM_COPYDATA)
                {
                    Win32ApiClass.COPYDATASTRUCT data = (Win32ApiClass.COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(Win32ApiClass.COPYDATASTRUCT));
                    string path = Marshal.PtrToStringUni(data.lpData);
                    bigForm.BeginInvoke(new Action(() => bigForm.OpenDataFile(path)));
                    m.Result = (IntPtr)1;
                    return;
                }
                base.WndProc(ref m);
            }
        }
    }
}
