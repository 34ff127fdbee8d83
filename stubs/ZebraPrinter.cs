// Stand-in for a Zebra label printer on its raw TCP port, for trying the program on this machine:
// it prints nothing. It listens on 127.0.0.1 only, saves what each connection sends as one numbered
// label file in the output folder, and answers each ~HS (host status query) with three STX...ETX lines.
// Run: dotnet run stubs/ZebraPrinter.cs -- [port, default 9100] [output folder, default printed]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

int port = args.Length > 0 ? int.Parse(args[0]) : 9100;
string folder = Path.GetFullPath(args.Length > 1 ? args[1] : "printed");
Directory.CreateDirectory(folder);
byte[] status = Encoding.ASCII.GetBytes("\u0002030,0,0,0245,000,0,0,0,000,0,0,0\u0003\r\n\u0002000,0,0,0,0,2,4,0,00000000,1,000\u0003\r\n\u00020000,0\u0003\r\n");
TcpListener listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"Stand-in printer on 127.0.0.1:{port}, labels saved in {folder}");
for (int number = 1; ; number++)
{
    using TcpClient client = listener.AcceptTcpClient();
    NetworkStream stream = client.GetStream();
    StringBuilder received = new StringBuilder();
    byte[] buffer = new byte[4096];
    int answered = 0;
    for (int read; (read = stream.Read(buffer, 0, buffer.Length)) > 0;)
    {
        received.Append(Encoding.ASCII.GetString(buffer, 0, read));
        for (int queries = received.ToString().Split("~HS").Length - 1; answered < queries; answered++)
            stream.Write(status, 0, status.Length);
    }
    string file = Path.Combine(folder, $"label{number:D4}.zpl");
    File.WriteAllText(file, received.ToString());
    Console.WriteLine($"Saved {file}");
}
