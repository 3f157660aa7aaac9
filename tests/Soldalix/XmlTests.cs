/*
 * Checks the status poll. Constructing Xml with lanes keyed by MAC starts fetching each lane's
 * main.xml, and the test waits until every TSP shows its served value. The asserts trace where the
 * images land. lnimg1 sets the barrier on a lane's Rx side and lnimg2 the one on its Tx side. In
 * the joined pair, left's lnimg2 sets the shared Tx_Barrier and right's lnimg1 sets its
 * Rx_Barrier.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Soldalix;
using Soldalix.Groups;
using Xunit;
using Barrier = Soldalix.Barrier;

namespace FastCmd.Tests.Soldalix
{
    public class XmlTests
    {
        /// <summary>
        /// Checks every 50 ms and fails after ten seconds. Unlike Window.WaitFor it pumps no
        /// messages, which suits tests without a window.
        /// </summary>
        internal static void WaitFor(Func<bool> condition)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.ElapsedMilliseconds < 10000, "timed out");
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void ThePollWritesEachLanesStatus()
        {
            using (var web1 = new LaneWeb())
            using (var web2 = new LaneWeb())
            using (var web3 = new LaneWeb())
            {
                Lane single = LaneTests.Found(web1.IP, "00:04:A3:00:02:01");
                Lane left = LaneTests.Found(web2.IP, "00:04:A3:00:02:02");
                Lane right = LaneTests.Found(web3.IP, "00:04:A3:00:02:03");
                var set = new LaneSet(new[] { left, right });
                web1.MainXml = LaneWeb.Status(2, 4, 3);
                web2.MainXml = LaneWeb.Status(8, 8, 3);
                web3.MainXml = LaneWeb.Status(1, 4, 2);

                // Only the construction is needed; nothing here calls the poll again.
                new Xml(new Dictionary<string, Lane> { { single.MAC, single }, { left.MAC, left }, { right.MAC, right } });
                WaitFor(() => single.TSP == 2 && left.TSP == 8 && right.TSP == 1);

                // DSI and EolState come from the dsi, endisp and exdisp values that Status fixes.
                Assert.Equal(7, single.DSI);
                Assert.Equal(new[] { "In", "Out" }, single.EolState);
                Assert.Equal(Barrier.BarrierPosition.Open_Entry, ((Pedestal)single.Rx).Barrier.Position);
                Assert.Equal(Barrier.BarrierPosition.Open_Exit, ((Pedestal)single.Tx).Barrier.Position);
                var shared = (InterLane)left.Tx;
                Assert.Same(shared, right.Rx);
                Assert.Equal(Barrier.BarrierPosition.Open_Exit, shared.Tx_Barrier.Position);
                Assert.Equal(Barrier.BarrierPosition.Open_Entry, shared.Rx_Barrier.Position);
                Assert.Equal(Barrier.BarrierPosition.Blank, ((Pedestal)left.Rx).Barrier.Position);
                Assert.Equal(Barrier.BarrierPosition.Closed, ((Pedestal)right.Tx).Barrier.Position);
            }
        }
    }
}
