/*
 * Declares the shcore.dll call that sets the process's DPI awareness, with its three levels as the
 * enum's values.
 */
using System.Runtime.InteropServices;

namespace App
{
    internal static class NativeMethods
    {
        internal enum ProcessDpiAwareness
        {
            Process_DPI_Unaware = 0,
            Process_System_DPI_Aware = 1,
            Process_Per_Monitor_DPI_Aware = 2
        }

        [DllImport("shcore.dll")]
        internal static extern int SetProcessDpiAwareness(ProcessDpiAwareness value);
    }
}
