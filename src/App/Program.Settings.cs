using System.ComponentModel;
using Configuration;

namespace App
{
    internal static partial class Program
    {
        /// <summary>
        /// The program's one settings store, read from Settings.txt in the program's folder.
        /// </summary>
        internal static readonly SettingsStore Settings = new SettingsStore();

        internal static bool DesignMode()
        {
            return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }
    }
}
