/*
 * Copies the stored printer settings into text boxes when the form loads, lets the user edit them
 * or pick folders, and writes them back through Program.Settings on Save. The three browse
 * handlers share one FolderBrowserDialog, so each resets its root and starting path before showing
 * it. The ping button checks whether the address in the IP box answers, using the address as
 * typed.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using App;

namespace ZebraPrinting
{
    public partial class Settings : Form
    {
        public Settings()
        {
            this.InitializeComponent();
        }

        private void Settings_Load(object sender, EventArgs e)
        {
            // Runs on the Load event, after InitializeComponent has created the boxes, so every
            // field shows the currently stored value.
            this.txtImagePath.Text = Program.Settings.GetImagePath();
            this.txtMachinePath.Text = Program.Settings.GetMachinePath();
            this.txtTemplatePath.Text = Program.Settings.GetTemplatePath();
            // A stored value above int.MaxValue shows here as a negative number, which Save refuses.
            this.txtPrinterPort.Text = ((int)Program.Settings.GetPrinterPort()).ToString();
            this.txtPrinterIP.Text = Program.Settings.GetPrinterIP();
            this.txtTimeout.Text = ((int)Program.Settings.GetTimeout()).ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            uint port, timeout;
            // Both numbers are parsed before any setter runs, so a bad entry such as "abc", "-1",
            // "9100.5" or an empty box leaves every stored setting unchanged. Anything from 0 to
            // 4294967295 is accepted.
            if (!uint.TryParse(this.txtPrinterPort.Text, out port) || !uint.TryParse(this.txtTimeout.Text, out timeout))
            {
                MessageBox.Show("Error : the printer port and the timeout must be whole numbers of 0 or more.", this.Text);
                return;
            }
            // Folder paths and the IP are stored exactly as typed; nothing checks that they exist
            // or resolve.
            Program.Settings.SetImagePath(this.txtImagePath.Text);
            Program.Settings.SetMachinePath(this.txtMachinePath.Text);
            Program.Settings.SetTemplatePath(this.txtTemplatePath.Text);
            Program.Settings.SetPrinterPort(port);
            Program.Settings.SetPrinterIP(this.txtPrinterIP.Text);
            Program.Settings.SetTimeout(timeout);
            // Save runs only after all six setters. If it throws, Close is skipped and the form
            // stays open.
            Program.Settings.Save();
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btnBrowseImage_Click(object sender, EventArgs e)
        {
            // The root is set again on every click because the dialog object is shared by all
            // three browse buttons.
            this.folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog.SelectedPath = this.txtImagePath.Text;
            // Cancelling the dialog returns early and leaves the box as it was.
            if (this.folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.txtImagePath.Text = this.folderBrowserDialog.SelectedPath;
        }

        private void btnBrowseTemplate_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog.SelectedPath = this.txtTemplatePath.Text;
            if (this.folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.txtTemplatePath.Text = this.folderBrowserDialog.SelectedPath;
        }

        private void btnBrowseMachine_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog.SelectedPath = this.txtMachinePath.Text;
            if (this.folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.txtMachinePath.Text = this.folderBrowserDialog.SelectedPath;
        }

        private void btnPing_Click(object sender, EventArgs e)
        {
            Ping ping = new Ping();
            try
            {
                // The wait time comes from BlobReader, not from txtTimeout, so an unsaved timeout
                // edit has no effect here. An empty or unresolvable address makes Send throw,
                // which the catch below reports.
                PingReply pingReply = ping.Send(this.txtPrinterIP.Text, BlobReader.ReadInt32(1468));
                if (pingReply.Status == IPStatus.Success)
                {
                    MessageBox.Show("Success", BlobStringReader.ReadString(3693));
                }
                else
                {
                    // Replies such as TimedOut are shown by their status name.
                    MessageBox.Show("Error : " + pingReply.Status.ToString(), BlobStringReader.ReadString(3693));
                }
            }
            catch (Exception e2)
            {
                MessageBox.Show("Error : " + e2.Message, BlobStringReader.ReadString(3693));
            }
            finally
            {
                // Runs whether Send succeeds or throws, so the Ping object is always disposed.
                ping.Dispose();
            }
        }
    }
}
