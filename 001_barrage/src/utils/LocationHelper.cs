/*
 * Finds where another program's window sits on screen by asking User32's GetWindowRect for the
 * rectangle of each matching process's main window.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;

namespace barrage.utils
{
    public class LocationHelper
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("User32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        /// <summary>
        /// Top-left corner of the named process's main window, or (0,0) when no such process runs.
        /// </summary>
        public static Point getProcessLocation(string processName)
        {
            // The first process whose rectangle is returned wins; a process without a main window
            // has a zero handle, for which GetWindowRect fails, so the loop moves on.
            foreach (var process in Process.GetProcessesByName(processName))
            {
                RECT rect;
                if (GetWindowRect(process.MainWindowHandle, out rect))
                    return new Point(rect.Left, rect.Top);
            }

            return new Point(0, 0);
        }
    }
}
