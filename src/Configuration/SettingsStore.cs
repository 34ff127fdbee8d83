/*
 * Loads every setting into a dictionary when constructed; the getters read that copy, the setters
 * change it only in memory, and Save writes the whole dictionary back over the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Configuration
{
    /// <summary>
    /// The program's settings, kept as Name=value lines in Settings.txt in the program's folder.
    /// </summary>
    public class SettingsStore
    {
        private readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.txt");
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public SettingsStore()
        {
            foreach (string line in File.ReadAllLines(path))
            {
                // Splitting at the first '=' lets a value contain '='; every line needs one, and a
                // name that repeats keeps its last value.
                string[] pair = line.Split(new[] { '=' }, 2);
                values[pair[0]] = pair[1];
            }
        }

        public string GetImagePath() { return values["ImagePath"]; }
        public void SetImagePath(string value) { values["ImagePath"] = value; }

        public string GetMachinePath() { return values["MachinePath"]; }
        public void SetMachinePath(string value) { values["MachinePath"] = value; }

        public string GetTemplatePath() { return values["TemplatePath"]; }
        public void SetTemplatePath(string value) { values["TemplatePath"] = value; }

        public string GetPrinterIP() { return values["PrinterIP"]; }
        public void SetPrinterIP(string value) { values["PrinterIP"] = value; }

        /// <summary>
        /// Convert.ToUInt32 throws when the stored text is not a whole number from 0 to 4294967295,
        /// and every getter throws when its name is missing.
        /// </summary>
        public uint GetPrinterPort() { return Convert.ToUInt32(values["PrinterPort"]); }
        public void SetPrinterPort(uint value) { values["PrinterPort"] = value.ToString(); }

        public uint GetTimeout() { return Convert.ToUInt32(values["Timeout"]); }
        public void SetTimeout(uint value) { values["Timeout"] = value.ToString(); }

        public void Save()
        {
            // Lines are written in the dictionary's order, and names that have no getter are kept.
            File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
