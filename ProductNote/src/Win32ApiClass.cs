using System;
using System.Runtime.InteropServices;

namespace _PortableNotesCrypt
{
    /// <summary>
    /// Calls of the Windows API that bring the running copy of the program forward and hand it a
    /// data file (WM_COPYDATA, which Business_Logic.Connector receives).
    /// </summary>
    public static class Win32ApiClass
    {
        public const int SW_SHOWNORMAL = 1;
        public const int WM_COPYDATA = 0x004A;

        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// Sends the text to the window as WM_COPYDATA, in UTF-16 with its closing zero.
        /// </summary>
        public static void CopyData(IntPtr hWnd, string text)
        {
            COPYDATASTRUCT data = new COPYDATASTRUCT();
            data.cbData = (text.Length + 1) * 2;
            data.lpData = Marshal.StringToHGlobalUni(text);
            try
            {
                SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, ref data);
            }
            finally
            {
                Marshal.FreeHGlobal(data.lpData);
            }
        }
    }
}
