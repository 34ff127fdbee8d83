/*
 * Each test gets its own form and a fresh temporary folder holding a machine file of KEY:value
 * lines. It points the shared settings at that folder in memory only, so Settings.txt is left
 * alone. A LoopbackPrinter on a local port answers the exchange, or a freed port makes the
 * connection fail. Dispose deletes the folder after every test.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using App;
using Configuration;
using Xunit;
using static ZebraPrinting.Tests.Private;

namespace ZebraPrinting.Tests
{
    /// <summary>
    /// Steps the main window's printing cycle tick by tick, with the shipped template and field file.
    /// </summary>
    public class PrintingCycleTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string machineFile;
        private readonly ZebraPrintingForm form = new ZebraPrintingForm(new ConfigurationSelection().LoadFormElements());

        public PrintingCycleTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "Machine"));
            Directory.CreateDirectory(Path.Combine(folder, "Images"));
            machineFile = Path.Combine(folder, "Machine", "tag1.txt");
            File.WriteAllLines(machineFile, new[] { "BOX:000123", "WHS:W01", "HU:HU00004567", "EQ:EQ-00088", "FIN:Polished",
                "MAT:MAT-1001", "FDT:2026-12-15", "SOL:SO-555/010", "PO:PO-77777" });
            Program.Settings.SetMachinePath(Path.Combine(folder, "Machine"));
            Program.Settings.SetImagePath(Path.Combine(folder, "Images"));
            Program.Settings.SetTemplatePath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates"));
            Program.Settings.SetPrinterIP("127.0.0.1");
            Program.Settings.SetTimeout(5000);
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Idle, Initialize, ReadFile, ProcessLabel, MoveFile: one tick each.
        /// </summary>
        private void RunOneCycle()
        {
            // If a stage halts, the remaining ticks do nothing because Undefined has no stage, so
            // five ticks never print twice.
            for (int tick = 0; tick < 5; tick++)
                Call(form, "tmrCycle_Tick");
        }

        private string[] LogRow(int index)
        {
            ListViewItem item = Get<ListView>(form, "lvwLog").Items[index];
            return new[] { item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text };
        }

        [Fact]
        public void MachineFileIsPrintedAndFiledAway()
        {
            using (LoopbackPrinter printer = new LoopbackPrinter(LoopbackPrinter.HostStatus))
            {
                Program.Settings.SetPrinterPort((uint)printer.Port);
                RunOneCycle();
                string label = Encoding.ASCII.GetString(printer.Received());
                Assert.StartsWith("^XA", label);
                Assert.Contains("^FDBox: 000123^FS", label);
                Assert.Contains("^FDHandling unit: HU00004567^FS", label);
                // This field prints blank even though the file has an SOL line.
                Assert.Contains("^FDSales order line: ^FS", label);
                // The barcode data is the embedded fields joined with no separator: 000123,
                // MAT-1001 and PO-77777.
                Assert.Contains("^BCN,100,Y,N,N^FD000123MAT-1001PO-77777^FS", label);
                // The template ends in ^XZ and a newline, and the form appends ~HS after it.
                Assert.EndsWith("^XZ\n~HS", label);
            }
            Assert.False(File.Exists(machineFile));
            Assert.True(File.Exists(Path.Combine(folder, "Images", "tag1.txt")));
            // The logged message is the printer's reply, here the host status the loopback
            // returned.
            Assert.Equal(new[] { "tag1.txt", "OK", Encoding.ASCII.GetString(LoopbackPrinter.HostStatus) }, LogRow(0));
            Assert.Equal(PRINTING_SEQUENCE.Idle, Get<PRINTING_SEQUENCE>(form, "sequence"));
        }

        [Fact]
        public void RefusedConnectionKeepsTheFileAndHaltsTheCycle()
        {
            // Port 0 lets the system pick a free port, and stopping the listener at once leaves
            // nothing there, so the connection is refused.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            Program.Settings.SetPrinterPort((uint)((IPEndPoint)closed.LocalEndpoint).Port);
            closed.Stop();
            RunOneCycle();
            Assert.True(File.Exists(machineFile));
            Assert.Equal("Error", LogRow(0)[1]);
            Assert.StartsWith("ExchangeWithHost: ", LogRow(0)[2]);
            // Halting on the first failure keeps the last tick from adding a second row or moving
            // the file.
            Assert.Single(Get<ListView>(form, "lvwLog").Items);
            Assert.Equal(PRINTING_SEQUENCE.Undefined, Get<PRINTING_SEQUENCE>(form, "sequence"));
        }
    }
}
