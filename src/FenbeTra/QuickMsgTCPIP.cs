/*
 * Sends one request to a TCP host over IPv4 and collects its reply. Each call opens a new
 * connection, then closes it. The host IP, port and timeouts are set through the properties before
 * ExchangeWithHost is called. Each exchange connects, sends, then polls the socket into a 10 KB
 * buffer until the buffer is full, the overall timer expires, or about 3 s pass with no new data
 * after the reply began. Failures return false and leave a text in ErrorMsg. The buffers, counters
 * and socket are instance fields, so an instance serves one exchange at a time.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.IO;

namespace FenbeTra
{
	public class QuickMsgTCPIP
	{
		private int remotePort;
		private int receiveTimeout;
		private int sendTimeout;
		private int bytesReceived;
		private int bytesRead;
		private int cycleCnt;

		/// <summary>
		/// Before each receive loop, TimeOutMS is set to the receive timeout. The loop stops once
		/// Expired reports true.
		/// </summary>
		public MilliSecondTimer timeoutTimer = new MilliSecondTimer();

		private bool rcvDone;
		private string remoteIP;
		private string errorMsg;

		Socket hostSocket;
		private const int MAXPORT = 65535;
		/// <summary>
		/// receiveData caps a whole reply at 10240 bytes. rcv_data_buffer is the scratch space for
		/// each Receive call, so one read takes at most 512 bytes.
		/// </summary>
		private readonly byte[] receiveData = new byte[10 * 1024]; //buffer for storing data we recv
		private readonly byte[] rcv_data_buffer = new byte[512]; //buffer for storing data we recv

		/// <summary>
		/// Reports the per-read chunk size of 512 bytes, not the 10 KB reply capacity.
		/// </summary>
		public int DATABUFFERSIZE
		{
			get
			{
				return rcv_data_buffer.Length;
			}
		}
		/// <summary>
		/// Because the IP starts as null, every exchange fails with an error message until
		/// RemoteHostIP is set.
		/// </summary>
		public QuickMsgTCPIP()
		{
			remoteIP = null;
			remotePort = 1000;
			receiveTimeout = 1000 * 5;
			sendTimeout = 1000 * 5;
		}
		public string RemoteHostIP
		{
			get
			{
				return remoteIP;
			}
			set
			{
				remoteIP = value;
			}
		}
		public int RemoteHostPort
		{
			get
			{
				return remotePort;
			}
			set
			{
				// Only ports 50 to 65535 are accepted. For example, 49 or 70000 throws and leaves
				// the previous port in place.
				if (value >= 50 && value <= MAXPORT)
				{
					remotePort = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException("The port number is not in valid range. It should be 50 or above.");
				}
			}
		}
		public int ReceiveTimeout
		{
			get
			{
				return receiveTimeout;
			}
			set
			{
				// Accepts 100 ms to 60000 ms. The default of 5000 ms lies inside this range.
				if (value >= 100 && value <= (60 * 1000))
				{
					receiveTimeout = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException("Receive timeout is invalid.");
				}
			}
		}
		public int SendTimeout
		{
			get
			{
				return sendTimeout;
			}
			set
			{
				if (value >= 100 && value <= (60 * 1000))
				{
					sendTimeout = value;
				}
				else
				{
					throw new ArgumentOutOfRangeException("Send timeout is invalid.");
				}
			}
		}
		public string ErrorMsg
		{
			get
			{
				return errorMsg;
			}
		}
		/// <summary>
		/// Pings with a 120 ms timeout. Any exception, such as a null or unresolvable address, is
		/// swallowed and reported as offline.
		/// </summary>
		public bool IsHostOnline()
		{
			bool isOnline = false;
			Ping pingSender = new Ping();
			try
			{
				PingReply reply = pingSender.Send(remoteIP, 120);
				if (reply.Status == IPStatus.Success)
				{
					isOnline = true;
				}
			}
			catch { }
			pingSender.Dispose();
			return isOnline;
		}
		public string GetMyIPAddress()
		{
			IPHostEntry myHost = Dns.GetHostEntry(Dns.GetHostName());
			string myIPAddress = "";
			IPAddress[] ipAddrs = myHost.AddressList;
			for (int I = 0; I < ipAddrs.Length; I++)
			{
				IPAddress tempAddr = ipAddrs[I];
				string addrTxt = tempAddr.ToString();
				if (addrTxt.Trim() != "0.0.0.0")
				{
					myIPAddress = tempAddr.ToString();
					return myIPAddress;
				}
			}
			return myIPAddress;
		}
		public bool ExchangeWithHost(string cmdPacket, ref string rcvPacket)
		{
			// Cleared first, so every failure return leaves the caller with null.
			rcvPacket = null;

			if ((cmdPacket == null) || (cmdPacket == ""))
			{
				errorMsg = "There is no hex command data. There is nothing to send.";
				return false;
			}

			if (remoteIP == null)
			{
				errorMsg = "Remote host IP is not set.";
				return false;
			}

			if (remotePort == 0)
			{
				errorMsg = "Remote host port is not set.";
				return false;
			}

			// IPAddress.Parse accepts only a literal address, not a host name. A malformed string
			// throws FormatException, which is not caught here and reaches the caller.
			IPEndPoint sockEP = new IPEndPoint(IPAddress.Parse(remoteIP), remotePort);

			try
			{
				hostSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			}
			catch (SocketException ex)
			{
				errorMsg = "ExchangeWithHost: " + ex.Message;
				return false;
			}

			try
			{
				hostSocket.Connect(sockEP);
			}
			catch (SocketException ex)
			{
				errorMsg = "ExchangeWithHost: " + ex.Message;
				hostSocket.Close();
				return false;
			}

			// NoDelay pushes the short request out at once. The two timeouts bound the blocking
			// Send and Receive calls.
			hostSocket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay, 1);
			hostSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, sendTimeout);
			hostSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, receiveTimeout);
			hostSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.DontFragment, 1);

			byte[] byteData = Encoding.ASCII.GetBytes(cmdPacket);

			try
			{
				hostSocket.Send(byteData);
			}
			catch (SocketException ex)
			{
				errorMsg = "ExchangeWithHost: " + ex.Message;
				hostSocket.Close();
				return false;
			}

			try
			{
				bytesReceived = 0;
				Array.Clear(receiveData, 0, receiveData.Length);
				rcvDone = false;
				cycleCnt = 0;
				timeoutTimer.TimeOutMS = Convert.ToUInt32(receiveTimeout);
				// The loop ends on a full buffer, on an expired timer, or after a silence once
				// data has started. If nothing ever arrives, it runs until the timer expires and
				// still returns true with an empty reply.
				while ((!rcvDone) && (!timeoutTimer.Expired))
				{
					if (hostSocket.Available > 0)
					{
						// Limits each read to the space left. With 512-byte reads, 20 full reads
						// fill 10240 bytes and set rcvDone.
						int room = Math.Min(rcv_data_buffer.Length, receiveData.Length - bytesReceived);
						bytesRead = hostSocket.Receive(rcv_data_buffer, 0, room, SocketFlags.None);
						for (int i = 0; i < bytesRead; i++)
						{
							receiveData[bytesReceived + i] = rcv_data_buffer[i];
						}
						bytesReceived = bytesReceived + bytesRead;
						if (bytesReceived >= receiveData.Length)
						{
							rcvDone = true;
						}

						// Every arriving chunk restarts the silence count.
						cycleCnt = 0;

						Thread.Sleep(10);
					}
					// Silence is counted only after the first byte. Each pass adds 10, so after
					// 301 quiet passes, roughly 3 s of 10 ms sleeps, the count exceeds 3000 and
					// the reply is taken as complete.
					if (bytesReceived > 0)
					{
						cycleCnt = cycleCnt + 10;
						if (cycleCnt > 1000 * 3)
						{
							rcvDone = true;
						}
					}
					Thread.Sleep(10);
				}
			}
			catch (SocketException ex)
			{
				errorMsg = "ExchangeWithHost: " + ex.Message;
				hostSocket.Close();
				return false;
			}
			hostSocket.Close();
			// Decodes the whole 10 KB buffer, not just bytesReceived. ASCII decoding turns bytes
			// above 127 into '?'.
			rcvPacket = Encoding.ASCII.GetString(receiveData);
			// Strips the zero padding left by Array.Clear from the decoded 10 KB buffer.
			rcvPacket = rcvPacket.TrimEnd('\0');
			return true;
		}
		/// <summary>
		/// The caller passes a non-null, pre-sized rcvPacket. The reply is copied into it, cut to
		/// its length, and the count of bytes received is not returned.
		/// </summary>
		public bool ExchangeWithHost(byte[] cmdPacket, ref byte[] rcvPacket)
		{
			rcvPacket.Initialize();

			if ((cmdPacket.Length == 0))
			{
				errorMsg = "There is no hex command data. There is nothing to send.";
				return false;
			}

			if (remoteIP == null)
			{
				errorMsg = "Remote host IP is not set.";
				return false;
			}

			if (remotePort == 0)
			{
				errorMsg = "Remote host port is not set.";
				return false;
			}

			IPEndPoint sockEP = new IPEndPoint(IPAddress.Parse(remoteIP), remotePort);

			try
			{
				hostSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			}
			catch (SocketException ex)
			{
				errorMsg = "ExchangeWithHost: " + ex.Message;
				return false;
			}

			try
			{
				hostSocket.Connect(sockEP);
			}
			catch (SocketException ex)
			{
				errorMsg = "ExchangeWithHost: " + ex.Message;
				hostSocket.Close();
				return false;
			}

			hostSocket.SetSocketOption(SocketOptionLevel.Tcp, SocketOptionName.NoDelay, 1);
			hostSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, sendTimeout);
			hostSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, receiveTimeout);
			hostSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.DontFragment, 1);

			try
			{
				hostSocket.Send(cmdPacket);
			}
			catch (SocketException ex)
			{
				errorMsg = "ExchangeWithHost: " + ex.Message;
				hostSocket.Close();
				return false;
			}

			try
			{
				bytesReceived = 0;
				Array.Clear(receiveData, 0, receiveData.Length);
				rcvDone = false;
				cycleCnt = 0;
				timeoutTimer.TimeOutMS = Convert.ToUInt32(receiveTimeout);
				while (!rcvDone && !timeoutTimer.Expired)
				{
					if (hostSocket.Available > 0)
					{
						int room = Math.Min(rcv_data_buffer.Length, receiveData.Length - bytesReceived);
						bytesRead = hostSocket.Receive(rcv_data_buffer, 0, room, SocketFlags.None);
						for (int i = 0; i < bytesRead; i++)
						{
							receiveData[bytesReceived + i] = rcv_data_buffer[i];
						}
						bytesReceived = bytesReceived + bytesRead;
						if (bytesReceived >= receiveData.Length)
						{
							rcvDone = true;
						}

						cycleCnt = 0;
						Thread.Sleep(10);
					}
					if (bytesReceived > 0)
					{
						cycleCnt = cycleCnt + 10;
						if (cycleCnt > 1000 * 3)
						{
							rcvDone = true;
						}
					}
					Thread.Sleep(10);
				}
			}
			catch (SocketException ex)
			{
				errorMsg = "ExchangeWithHost: " + ex.Message;
				hostSocket.Close();
				return false;
			}
			hostSocket.Close();
			// Copies min(10240, rcvPacket.Length) bytes. For example, a 256-byte rcvPacket gets
			// the first 256 reply bytes. Bytes past what arrived are zeros from Array.Clear. In an
			// array longer than 10240 bytes, the cells past 10240 are left untouched.
			if (receiveData.Length == rcvPacket.Length)
			{
				Array.Copy(receiveData, rcvPacket, receiveData.Length);
			}
			else if (receiveData.Length > rcvPacket.Length)
			{
				for (int i = 0; i < rcvPacket.Length; i++)
				{
					rcvPacket[i] = receiveData[i];
				}
			}
			else if (receiveData.Length < rcvPacket.Length)
			{
				for (int i = 0; i < receiveData.Length; i++)
				{
					rcvPacket[i] = receiveData[i];
				}
			}
			return true;
		}
	}
}
