/*
 * Runs a polling state machine on a half-second Windows Forms timer, where sequence names the
 * stage the next tick performs. Idle picks a file from the machine folder, and Initialize loads
 * fresh label items and printer settings. ReadFile copies slices of the file's lines into those
 * items, ProcessLabel fills the template and sends it, and MoveFile files the source away and goes
 * back to Idle. An exception or a failed exchange goes through Halt, which parks the cycle in
 * Undefined. machineFile and labelItems carry state from one stage to the next, so the stages only
 * work in this order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Configuration;
using FenbeTra;
using ZebraPrinting;

namespace App
{
    /// <summary>
    /// The main window. Its timer steps the printing cycle one stage a tick: a file dropped in the
    /// machine folder is read into the label fields, printed from the template, and moved away.
    /// </summary>
    public class ZebraPrintingForm : Form
    {
        private IContainer components = null;
        private MenuStrip menuStrip;
        private ToolStripMenuItem mnuSettings;
        private ToolStripMenuItem mnuAbout;
        private ToolStripMenuItem mnuExit;
        private Label lblCredit;
        private ListView lvwLog;
        private Label lblStatus;
        private Timer tmrCycle;

        private readonly QuickMsgTCPIP printer = new QuickMsgTCPIP();
        private readonly string idleStatus;
        private PRINTING_SEQUENCE sequence = PRINTING_SEQUENCE.Idle;
        private LabelItems labelItems;
        private string machineFile;

        /// <summary>
        /// formElements: title, credit, the widths of the log's three columns, and the first status.
        /// </summary>
        public ZebraPrintingForm(string[] formElements)
        {
            InitializeComponent();
            this.Text = formElements[0];
            this.lblCredit.Text = formElements[1];
            // Convert.ToInt32 throws on a width that is not a whole number, so formElements must
            // hold at least six entries, with numbers at indexes 2 to 4.
            this.lvwLog.Columns.Add("File", Convert.ToInt32(formElements[2]));
            this.lvwLog.Columns.Add("Result", Convert.ToInt32(formElements[3]));
            this.lvwLog.Columns.Add("Message", Convert.ToInt32(formElements[4]));
            this.lblStatus.Text = idleStatus = formElements[5];
        }

        private void ZebraPrintingForm_Load(object sender, EventArgs e)
        {
            this.tmrCycle.Start();
        }

        private void tmrCycle_Tick(object sender, EventArgs e)
        {
            try
            {
                // Undefined has no case, so while the cycle is halted each tick falls through and
                // does nothing.
                switch (sequence)
                {
                    case PRINTING_SEQUENCE.Idle:
                        // Takes the first full path in sort order, so of tag1.txt and tag2.txt,
                        // tag1.txt is printed first; an empty folder leaves machineFile null and
                        // the cycle stays Idle for the next tick.
                        machineFile = Directory.GetFiles(Program.Settings.GetMachinePath()).OrderBy(file => file).FirstOrDefault();
                        if (machineFile != null)
                            sequence = PRINTING_SEQUENCE.Initialize;
                        break;
                    case PRINTING_SEQUENCE.Initialize:
                        // Items and printer settings are reloaded on every cycle, so values
                        // changed in the Settings dialog apply from the next file on.
                        labelItems = new ConfigurationSelection().LoadLabelItems();
                        printer.RemoteHostIP = Program.Settings.GetPrinterIP();
                        printer.RemoteHostPort = (int)Program.Settings.GetPrinterPort();
                        printer.ReceiveTimeout = (int)Program.Settings.GetTimeout();
                        sequence = PRINTING_SEQUENCE.ReadFile;
                        break;
                    case PRINTING_SEQUENCE.ReadFile:
                        string[] lines = File.ReadAllLines(machineFile);
                        // Field reads each property from labelItems, so Initialize must have run
                        // first; a field with no memoryLocation keeps whatever value it was loaded
                        // with.
                        foreach (ElementAttributes field in typeof(LabelItems).GetProperties().Select(Field))
                        {
                            if (!string.IsNullOrEmpty(field.memoryLocation))
                                field.value = lines.First(line => line.StartsWith(field.memoryLocation))
                                    .Substring(field.memoryPosition, field.memoryLength);
                        }
                        sequence = PRINTING_SEQUENCE.ProcessLabel;
                        break;
                    case PRINTING_SEQUENCE.ProcessLabel:
                        string label = File.ReadAllText(Path.Combine(Program.Settings.GetTemplatePath(), "Label.zpl"));
                        string embed = string.Empty;
                        foreach (PropertyInfo property in typeof(LabelItems).GetProperties())
                        {
                            ElementAttributes field = Field(property);
                            // Each {Name} placeholder becomes the property's value, or empty when
                            // print is off; embed fields are also appended in the order
                            // GetProperties returns them, and the joined text replaces {Embed}
                            // below.
                            label = label.Replace("{" + property.Name + "}", field.print ? field.value : string.Empty);
                            if (field.embed)
                                embed += field.value;
                        }
                        // ~HS asks the printer for its host status, so that it answers the exchange.
                        string reply = null;
                        if (printer.ExchangeWithHost(label.Replace("{Embed}", embed) + "~HS", ref reply))
                        {
                            Log("OK", reply);
                            sequence = PRINTING_SEQUENCE.MoveFile;
                        }
                        else
                            Halt(printer.ErrorMsg);
                        break;
                    case PRINTING_SEQUENCE.MoveFile:
                        // Moving the file out of the machine folder keeps the next Idle tick from
                        // picking it again; it keeps its file name in the image folder.
                        File.Move(machineFile, Path.Combine(Program.Settings.GetImagePath(), Path.GetFileName(machineFile)));
                        labelItems.Dispose();
                        sequence = PRINTING_SEQUENCE.Idle;
                        break;
                }
            }
            catch (Exception ex)
            {
                Halt(ex.Message);
            }
        }

        private ElementAttributes Field(PropertyInfo property)
        {
            // The cast expects every LabelItems property to hold an ElementAttributes, and
            // labelItems must already be loaded.
            return (ElementAttributes)property.GetValue(labelItems);
        }

        private void Log(string result, string message)
        {
            // Each row holds the source file's name without its folder, the result, and the
            // message.
            this.lvwLog.Items.Add(new ListViewItem(new[] { Path.GetFileName(machineFile), result, message }));
        }

        /// <summary>
        /// Stops the cycle at Undefined until the Settings dialog is closed.
        /// </summary>
        private void Halt(string message)
        {
            Log("Error", message);
            this.lblStatus.Text = "Halted: " + message;
            sequence = PRINTING_SEQUENCE.Undefined;
        }

        private void mnuSettings_Click(object sender, EventArgs e)
        {
            new Settings().ShowDialog();
            // Only a halted cycle is restarted; a cycle in progress keeps its stage, and the
            // status goes back to the idle text given to the constructor.
            if (sequence == PRINTING_SEQUENCE.Undefined)
            {
                sequence = PRINTING_SEQUENCE.Idle;
                this.lblStatus.Text = idleStatus;
            }
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            new About().ShowDialog();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.menuStrip = new MenuStrip();
            this.mnuSettings = new ToolStripMenuItem();
            this.mnuAbout = new ToolStripMenuItem();
            this.mnuExit = new ToolStripMenuItem();
            this.lblCredit = new Label();
            this.lvwLog = new ListView();
            this.lblStatus = new Label();
            this.tmrCycle = new Timer(this.components);
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.mnuSettings, this.mnuAbout, this.mnuExit });
            this.mnuSettings.Text = "Settings...";
            this.mnuSettings.Click += new EventHandler(this.mnuSettings_Click);
            this.mnuAbout.Text = "About...";
            this.mnuAbout.Click += new EventHandler(this.mnuAbout_Click);
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
            this.lblCredit.Dock = DockStyle.Top;
            this.lblCredit.Height = 24;
            this.lvwLog.Dock = DockStyle.Fill;
            this.lvwLog.View = View.Details;
            this.lvwLog.FullRowSelect = true;
            this.lblStatus.Dock = DockStyle.Bottom;
            this.lblStatus.Height = 24;
            this.tmrCycle.Interval = 500;
            this.tmrCycle.Tick += new EventHandler(this.tmrCycle_Tick);
            this.ClientSize = new Size(480, 320);
            this.Controls.Add(this.lvwLog);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblCredit);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Load += new EventHandler(this.ZebraPrintingForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
