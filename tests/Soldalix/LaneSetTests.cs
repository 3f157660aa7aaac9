using System;
using System.Linq;
using Soldalix;
using Soldalix.Groups;
using Xunit;

namespace FastCmd.Tests.Soldalix
{
    public class LaneSetTests
    {
        private static Lane[] Lanes(int count, string product = "15")
        {
            return Enumerable.Range(1, count).Select(i => LaneTests.Found("127.0.0." + i, "00:04:A3:00:03:0" + i, product)).ToArray();
        }

        /// <summary>
        /// Each neighbour pair shares one InterLane, on the sides that the direction gives, and the
        /// outer ends keep their own pedestals.
        /// </summary>
        internal static void AssertJoined(LaneSet set)
        {
            for (int i = 0; i < set.Count; i++)
            {
                Lane l = set[i];
                // When a lane is reversed, its Rx faces forward and its Tx faces back. For two
                // unreversed lanes, l0.Tx is the InterLane that is also l1.Rx, and its tx_lane is
                // l0.
                IPedestal forward = l.Reversed ? l.Rx : l.Tx, back = l.Reversed ? l.Tx : l.Rx;
                if (i == set.Count - 1)
                    Assert.IsType<Pedestal>(forward);
                else
                {
                    var shared = Assert.IsType<InterLane>(forward);
                    Assert.Same(shared, set[i + 1].Reversed ? set[i + 1].Tx : set[i + 1].Rx);
                    Assert.Same(l.Reversed ? set[i + 1] : l, shared.tx_lane);
                }
                if (i == 0)
                    Assert.IsType<Pedestal>(back);
            }
        }

        [Fact]
        public void AddJoinsOnlyLanesThatCanFormAnInterlane()
        {
            Lane[] gg300 = Lanes(2);
            var set = new LaneSet(gg300);
            AssertJoined(set);

            // Product C0 is refused, and so is an already reversed lane added to an unreversed
            // set; product 16 joins the 15 lanes.
            Assert.Throws<ArgumentException>(() => set.Add(LaneTests.Found("127.0.0.9", "00:04:A3:00:03:09", "C0")));
            Lane reversed = LaneTests.Found("127.0.0.8", "00:04:A3:00:03:08");
            reversed.Reversed = true;
            Assert.Throws<ArgumentException>(() => set.Add(reversed));
            set.Add(LaneTests.Found("127.0.0.7", "00:04:A3:00:03:07", "16"));
            Assert.Equal(3, set.Count);
            AssertJoined(set);
        }

        [Fact]
        public void InsertAndRemoveKeepTheNeighboursJoined()
        {
            Lane[] l = Lanes(4);
            var set = new LaneSet(l.Take(3));

            // From 0,1,2, removing 2 and inserting it at 1 gives 0,2,1. Inserting 3 at 0 and
            // removing index 2 (lane 2) then gives 3,0,1, and lane 2 gets its own pedestals on
            // both sides again.
            set.Remove(l[2]);
            set.Insert(1, l[2]);
            Assert.Equal(new[] { l[0], l[2], l[1] }, set);
            AssertJoined(set);

            set.Insert(0, l[3]);
            set.RemoveAt(2);
            Assert.Equal(new[] { l[3], l[0], l[1] }, set);
            AssertJoined(set);
            Assert.IsType<Pedestal>(l[2].Rx);
            Assert.IsType<Pedestal>(l[2].Tx);

            set.Remove(l[0]);
            Assert.Equal(new[] { l[3], l[1] }, set);
            AssertJoined(set);
        }

        [Fact]
        public void ClearedLanesCanBeGroupedAgain()
        {
            Lane[] l = Lanes(2);
            var set = new LaneSet(l);
            // Clear gives every lane back its own pedestals, so the same lanes can join again in
            // the other order.
            set.Clear();

            Assert.All(l, lane => Assert.IsType<Pedestal>(lane.Tx));
            AssertJoined(new LaneSet(l.Reverse()));
        }

        [Fact]
        public void ReverseLanesRejoinsEachPairTheOtherWay()
        {
            Lane[] l = Lanes(3);
            var set = new LaneSet(l);
            // After reversing, this barrier from the first pair's InterLane is found in the one on
            // l[1]'s Rx side, so rejoining reuses barrier objects.
            var barrier = ((InterLane)l[0].Tx).Rx_Barrier;

            set.ReverseLanes();
            Assert.All(l, lane => Assert.True(lane.Reversed));
            AssertJoined(set);
            Assert.Same(barrier, ((InterLane)l[1].Rx).Rx_Barrier);

            set.ReverseLanes();
            Assert.All(l, lane => Assert.False(lane.Reversed));
            AssertJoined(set);
        }
    }
}
