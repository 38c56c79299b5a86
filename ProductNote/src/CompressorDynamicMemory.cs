using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ProductNote
{
    /// <summary>
    /// Trims the program's memory now and then: a full collection, and on Windows the working set
    /// given back to the system.
    /// </summary>
    public static class CompressorDynamicMemory
    {
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, IntPtr minimumSize, IntPtr maximumSize);

        private static System.Threading.Timer timer;

        public static void Start()
        {
            if (timer != null) return;
            timer = new System.Threading.Timer(delegate { Compress(); }, null, TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(5));
        }

        private static void Compress()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, (IntPtr)(-1), (IntPtr)(-1));
        }
    }

    /// <summary>
    /// Verifies the program's own libraries: each one it is built against must load.
    /// </summary>
    public static class VarificationDLL
    {
        public static void Varification()
        {
            foreach (AssemblyName name in Assembly.GetExecutingAssembly().GetReferencedAssemblies())
            {
                try
                {
                    Assembly.Load(name);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(Dictionary.GetPhraseByKey("A library of the program is missing or damaged:") + "\n" + name.Name + "\n" + ex.Message,
                        Dictionary.GetPhraseByKey("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(1);
                }
            }
        }
    }
}
