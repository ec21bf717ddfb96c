/*
 * Declares a private P/Invoke binding to the Win32 SendMessage function; the constructor is empty.
 */
using System;
using System.Runtime.InteropServices;

namespace barrage.message
{
    class MessageHelper
    {
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        public MessageHelper()
        {
           
        }

    }
}
