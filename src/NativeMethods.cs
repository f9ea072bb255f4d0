/*
 * Registers two named window messages on first use of the class and exposes PostMessage, so those
 * IDs can be posted to any window, including all top-level windows through HWND_BROADCAST.
 */
using System;
using System.Runtime.InteropServices;

namespace FieldServiceTool
{
    class NativeMethods
    {
        public const int HWND_BROADCAST = 0xffff;
        /// <summary>
        /// The same name returns the same ID in every process, so other running instances can
        /// recognize these messages.
        /// </summary>
        public static readonly int WM_SERVICETOOLOPEN = NativeMethods.RegisterWindowMessage("WM_SERVICETOOLOPEN");
        public static readonly int WM_SERVICETOOLCLOSE = NativeMethods.RegisterWindowMessage("WM_SERVICETOOLCLOSE");


        [DllImport("user32")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);


        [DllImport("user32")]
        public static extern int RegisterWindowMessage(string message);
    }
}
