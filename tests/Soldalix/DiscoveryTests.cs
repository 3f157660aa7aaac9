/*
 * Tests UDP discovery on port 30303. Discover starts FindLocal and sends a lane-style reply from a
 * chosen loopback address, after which the lane appears in Lane.Lanes keyed by its MAC. Each test
 * clears Lane.Lanes and hooks DiscoveryFailed to record the last failure kind, and unhooks it on
 * dispose. The assembly attribute turns off parallel runs, since the tests share static lane state
 * and the fixed port.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Soldalix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FastCmd.Tests.Soldalix
{
    public class DiscoveryTests : IDisposable
    {
        private Lane.LaneEventType? failure;
        private readonly EventHandler<Lane.LaneEventArgs> onFailure;

        public DiscoveryTests()
        {
            Lane.Lanes.Clear();
            onFailure = (s, e) => failure = e.EventType;
            Lane.DiscoveryFailed += onFailure;
        }

        public void Dispose()
        {
            Lane.DiscoveryFailed -= onFailure;
        }

        /// <summary>
        /// Runs a discovery and answers it from the given loopback address, as a lane does.
        /// </summary>
        internal static async Task Discover(string from, string reply)
        {
            // FindLocal has bound the port and sent its "D" by the time it returns its task.
            Task find = Lane.FindLocal();
            // Binding the sender to the given address makes the reply arrive from it. The reply
            // holds a name, a MAC and a line of product and three firmware revisions, separated by
            // CRLF.
            using (var lane = new UdpClient(new IPEndPoint(IPAddress.Parse(from), 0)))
            {
                byte[] bytes = Encoding.ASCII.GetBytes(reply);
                lane.Send(bytes, bytes.Length, new IPEndPoint(IPAddress.Loopback, 30303));
            }
            await find;
        }

        [Fact]
        public async Task ALaneThatAnswersIsFound()
        {
            await Discover("127.0.0.1", "Lane 7\r\n00:04:A3:00:00:07\r\n15,1.4,2.1,2.2");

            Lane l = Lane.Lanes["00:04:A3:00:00:07"];
            Assert.Equal("127.0.0.1", l.IP);
            Assert.Equal("Lane 7", l.Name);
            Assert.True(l.ProductType.Equals(ProductName.GG300));
            Assert.Equal(new[] { "1.4", "2.1", "2.2" }, new[] { l.CPU_Firmware_Revision, l.motorFirmwareLoc, l.motorFirmwareRem });
            Assert.Null(failure);
        }

        [Fact]
        public async Task ABusyPortFailsTheDiscovery()
        {
            // Holding port 30303 first makes FindLocal fail and raise DiscoveryFailed with Busy.
            using (new UdpClient(new IPEndPoint(IPAddress.Loopback, 30303)))
            {
                await Lane.FindLocal();

                // A discovery that could not start is still closed without fault.
                var udp = new UDP();
                // Init returns -1 when the port is taken, and Dispose after that must not throw.
                Assert.Equal(-1, udp.Init());
                udp.Dispose();
            }

            Assert.Equal(Lane.LaneEventType.Busy, failure);
        }

        [Fact]
        public async Task AReplyFromAnotherSubnetIsReported()
        {
            await Discover("127.0.1.9", "Lane 9\r\n00:04:A3:00:00:09\r\n15,1.4,2.1,2.2");

            Assert.Equal(Lane.LaneEventType.N_Subnet, failure);
            Assert.True(Lane.Lanes.ContainsKey("00:04:A3:00:00:09"));
        }
    }
}
