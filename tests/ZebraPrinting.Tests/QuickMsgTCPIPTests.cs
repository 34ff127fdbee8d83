/*
 * Exercises the TCP link alone against a local LoopbackPrinter: a text exchange, a byte exchange
 * into a caller's buffer, and the checks it makes before sending.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using FenbeTra;
using Xunit;

namespace ZebraPrinting.Tests
{
    public class QuickMsgTCPIPTests
    {
        [Fact]
        public async Task TextExchangeSendsTheCommandAndReturnsAShortReply()
        {
            using (LoopbackPrinter host = new LoopbackPrinter(Encoding.ASCII.GetBytes("OK\r\n")))
            {
                QuickMsgTCPIP link = new QuickMsgTCPIP { RemoteHostIP = "127.0.0.1", RemoteHostPort = host.Port };
                string reply = null;
                // Running the exchange on a worker against a ten-second delay turns a hang into a
                // failed assert instead of a stuck test run.
                Task<bool> exchange = Task.Run(() => link.ExchangeWithHost("~HS", ref reply));
                Assert.Same(exchange, await Task.WhenAny(exchange, Task.Delay(10000)));
                Assert.True(await exchange);
                Assert.Equal("OK\r\n", reply);
                Assert.Equal("~HS", Encoding.ASCII.GetString(host.Received()));
            }
        }

        [Fact]
        public void ByteExchangeFillsTheCallersBuffer()
        {
            using (LoopbackPrinter host = new LoopbackPrinter(new byte[] { 1, 2, 3 }))
            {
                QuickMsgTCPIP link = new QuickMsgTCPIP { RemoteHostIP = "127.0.0.1", RemoteHostPort = host.Port };
                byte[] reply = new byte[6];
                Assert.True(link.ExchangeWithHost(new byte[] { 0x10, 0x20 }, ref reply));
                // The three reply bytes fill the front of the six-byte buffer and the rest stay
                // zero, so the caller fixes the buffer's size.
                Assert.Equal(new byte[] { 1, 2, 3, 0, 0, 0 }, reply);
                Assert.Equal(new byte[] { 0x10, 0x20 }, host.Received());
            }
        }

        [Fact]
        public void RefusesWhatItCannotSend()
        {
            QuickMsgTCPIP link = new QuickMsgTCPIP();
            string reply = null;
            // The empty command is refused before the missing IP is checked, and both return false
            // with ErrorMsg set rather than throwing.
            Assert.False(link.ExchangeWithHost("", ref reply));
            Assert.Equal("There is no hex command data. There is nothing to send.", link.ErrorMsg);
            Assert.False(link.ExchangeWithHost("~HS", ref reply));
            Assert.Equal("Remote host IP is not set.", link.ErrorMsg);
            // Out-of-range ports and timeouts throw when set: 49 and 65536 for the port, 99 and
            // 60001 for the timeout.
            Assert.Throws<ArgumentOutOfRangeException>(() => link.RemoteHostPort = 49);
            Assert.Throws<ArgumentOutOfRangeException>(() => link.RemoteHostPort = 65536);
            Assert.Throws<ArgumentOutOfRangeException>(() => link.ReceiveTimeout = 99);
            Assert.Throws<ArgumentOutOfRangeException>(() => link.ReceiveTimeout = 60001);
        }
    }
}
