using System;

namespace _PortableNotesCrypt
{
    /// <summary>
    /// Calls of the Windows API that bring the running copy of the program forward and hand it a
    /// data file.
    /// </summary>
    public static class Win32ApiClass
    {
        public const int SW_SHOWNORMAL = 1;

        public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            throw new NotImplementedException(); // [start]
        }

        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            throw new NotImplementedException(); // [start]
        }

        public static void CopyData(IntPtr hWnd, string text)
        {
            throw new NotImplementedException(); // [start]
        }
    }
}
