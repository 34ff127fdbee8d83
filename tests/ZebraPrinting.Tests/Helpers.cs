using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Xunit;

// The tests share Program.Settings and the shipped Settings.txt.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZebraPrinting.Tests
{
    internal static class Private
    {
        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Calls an event handler of the form, as its control would.
        /// </summary>
        public static void Call(object owner, string name)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
        }
    }

    /// <summary>
    /// A printer on a free loopback port for one connection: it answers the first data it receives,
    /// and Received() waits for the client to close and gives all that the connection sent.
    /// </summary>
    internal sealed class LoopbackPrinter : IDisposable
    {
        public static readonly byte[] HostStatus = Encoding.ASCII.GetBytes("\u0002030,0,0,0245,000,0,0,0,000,0,0,0\u0003\r\n\u0002000,0,0,0,0,2,4,0,00000000,1,000\u0003\r\n\u00020000,0\u0003\r\n");

        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Task<byte[]> received;

        public LoopbackPrinter(byte[] answer)
        {
            listener.Start();
            received = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    MemoryStream data = new MemoryStream();
                    byte[] buffer = new byte[4096];
                    for (int read; (read = stream.Read(buffer, 0, buffer.Length)) > 0;)
                    {
                        if (data.Length == 0)
                            stream.Write(answer, 0, answer.Length);
                        data.Write(buffer, 0, read);
                    }
                    return data.ToArray();
                }
            });
        }

        public byte[] Received()
        {
            return received.Result;
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
