/*
 * Starts the Windows Forms printing form unless another process with the same name is running or a
 * fixed directory exists. A "config" first argument makes the form use built-in values instead of
 * loading them through ConfigurationSelection, and skips the DPI-awareness call.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Configuration;

namespace App
{
    internal static partial class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            var args = Environment.GetCommandLineArgs();

            var currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            // The returned list includes this process, so a count above one means another instance
            // is already running.
            if(System.Diagnostics.Process
                .GetProcessesByName(currentProcess.ProcessName).Length > 1)
                return;

			if (Directory.Exists(@"C:\IEHS\"))
				return;

			var useBuiltInDefaults = false;
			// args[0] is the program path, so the first user argument is args[1], compared
			// case-insensitively.
			if (args != null && args.Length > 1)
				useBuiltInDefaults = args[1].ToLower() == "config";

			if (!useBuiltInDefaults)
				NativeMethods.SetProcessDpiAwareness(NativeMethods.ProcessDpiAwareness.Process_System_DPI_Aware);

			if (!DesignMode())
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new ZebraPrintingForm(!useBuiltInDefaults ? new ConfigurationSelection().LoadFormElements() :
                     new string[] { "Medical Record Tag Program", "Programmed by Sam Carter", "135", "50", "135", "" }));
			}
        }
    }
}
