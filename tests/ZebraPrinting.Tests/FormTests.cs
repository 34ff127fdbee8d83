/*
 * Checks that the main window takes its look from the shipped form elements, that the Settings
 * dialog loads, saves and refuses bad numbers, and that the About box closes. The Get and Call
 * helpers reach private controls and handlers. Tests that can write Settings.txt first keep its
 * shipped text, so that it can be compared afterwards or restored.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using App;
using Configuration;
using Xunit;
using static ZebraPrinting.Tests.Private;

namespace ZebraPrinting.Tests
{
    public class FormTests
    {
        private readonly string settingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings.txt");

        [Fact]
        public void ShippedFormElementsDressTheMainWindow()
        {
            using (ZebraPrintingForm form = new ZebraPrintingForm(new ConfigurationSelection().LoadFormElements()))
            {
                Assert.Equal("Medical Record Tag Program", form.Text);
                Assert.Equal("Programmed by Sam Carter", Get<Label>(form, "lblCredit").Text);
                // Widths 135, 50 and 135 come from indexes 2 to 4 of the shipped form elements.
                Assert.Equal(new[] { 135, 50, 135 }, Get<ListView>(form, "lvwLog").Columns.Cast<ColumnHeader>().Select(column => column.Width));
            }
        }

        [Fact]
        public void SettingsDialogShowsTheStoreAndSavesItToTheFile()
        {
            // btnSave_Click rewrites the shared Settings.txt, so its shipped text is put back in
            // the finally block whatever the asserts do.
            string shipped = File.ReadAllText(settingsFile);
            try
            {
                Program.Settings.SetMachinePath("In");
                Program.Settings.SetPrinterPort(9101);
                using (Settings dialog = new Settings())
                {
                    Call(dialog, "Settings_Load");
                    Assert.Equal("In", Get<TextBox>(dialog, "txtMachinePath").Text);
                    Assert.Equal("9101", Get<TextBox>(dialog, "txtPrinterPort").Text);
                    Get<TextBox>(dialog, "txtImagePath").Text = "Out";
                    Get<TextBox>(dialog, "txtTimeout").Text = "2500";
                    Call(dialog, "btnSave_Click");
                }
                // A fresh store rereads the file, proving that the dialog kept the untouched
                // values and wrote the edited ones.
                SettingsStore saved = new SettingsStore();
                Assert.Equal("Out", saved.GetImagePath());
                Assert.Equal("In", saved.GetMachinePath());
                Assert.Equal(9101u, saved.GetPrinterPort());
                Assert.Equal(2500u, saved.GetTimeout());
            }
            finally
            {
                File.WriteAllText(settingsFile, shipped);
            }
        }

        [Fact]
        public void PortOrTimeoutThatIsNotAWholeNumberIsRefusedAndChangesNothing()
        {
            string shipped = File.ReadAllText(settingsFile);
            string imagePath = Program.Settings.GetImagePath();
            int messages = 0;
            using (Settings dialog = new Settings())
            using (Timer answer = new Timer { Interval = 100 })
            {
                // Closes the modal message box that Save shows.
                answer.Tick += (sender, e) =>
                {
                    // A Windows Forms timer ticks through the message loop that the modal box
                    // runs, so it can close the box while btnSave_Click is still waiting on it.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                    {
                        messages++;
                        box.Close();
                    }
                };
                answer.Start();
                Call(dialog, "Settings_Load");
                Get<TextBox>(dialog, "txtImagePath").Text = "Out";
                Get<TextBox>(dialog, "txtPrinterPort").Text = "printer";
                Call(dialog, "btnSave_Click");
                Get<TextBox>(dialog, "txtPrinterPort").Text = "9100";
                Get<TextBox>(dialog, "txtTimeout").Text = "";
                Call(dialog, "btnSave_Click");
            }
            // One message per refused save: first for the port text printer, then for the empty
            // timeout.
            Assert.Equal(2, messages);
            // Neither the store nor the file changed, so a refused save leaves even the valid
            // image path unapplied.
            Assert.Equal(imagePath, Program.Settings.GetImagePath());
            Assert.Equal(shipped, File.ReadAllText(settingsFile));
        }

        [Fact]
        public void AboutButtonClosesIt()
        {
            About about = new About();
            // The About box is shown modeless, so closing it disposes it, which IsDisposed
            // reports.
            about.Show();
            Get<Button>(about, "cmdClose").PerformClick();
            Assert.True(about.IsDisposed);
        }
    }
}
