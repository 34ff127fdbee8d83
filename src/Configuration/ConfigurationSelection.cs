using System;
using System.IO;
using ZebraPrinting;

namespace Configuration
{
    /// <summary>
    /// Reads the plain text files in the program's folder that configure the main window and the label fields.
    /// </summary>
    public class ConfigurationSelection
    {
        /// <summary>
        /// FormElements.txt, one element a line: title, credit, the log's three column widths, first status.
        /// </summary>
        public string[] LoadFormElements()
        {
            return File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FormElements.txt"));
        }

        /// <summary>
        /// LabelItems.txt, one field a line: FieldName,memoryLocation,memoryPosition,memoryLength,embed,print.
        /// Fields not listed keep their empty ElementAttributes.
        /// </summary>
        public LabelItems LoadLabelItems()
        {
            LabelItems labelItems = new LabelItems();
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LabelItems.txt")))
            {
                string[] parts = line.Split(',');
                ElementAttributes field = (ElementAttributes)typeof(LabelItems).GetProperty(parts[0]).GetValue(labelItems);
                field.memoryLocation = parts[1];
                field.memoryPosition = Convert.ToInt32(parts[2]);
                field.memoryLength = Convert.ToInt32(parts[3]);
                field.embed = Convert.ToBoolean(parts[4]);
                field.print = Convert.ToBoolean(parts[5]);
            }
            return labelItems;
        }
    }
}
