/*
 * Drives the edit menu of a saved four-set group through merge, reverse, remove, shift and split.
 * After each step it checks the lane names in every set, which pedestal objects neighbouring lanes
 * share and whether the pictures follow the barriers. Tiles are selected by calling OnClick
 * directly, and the text of the merge and reverse items changes with the selection.
 */
using System.Linq;
using System.Windows.Forms;
using GalteTra;
using Soldalix;
using Xunit;

namespace FastCmd.Tests.GalteTra
{
    public class EditTests
    {
        /// <summary>
        /// Builds a found lane at 127.0.2.i with a MAC ending in 0i, e.g. i = 3 gives
        /// 00:04:A3:00:06:03, so i must be a single digit; the product code defaults to 15.
        /// </summary>
        private static Lane Lane(int i, string product = "15")
        {
            return Soldalix.LaneTests.Found("127.0.2." + i, "00:04:A3:00:06:0" + i, product);
        }

        private static LaneUC Tile(Form1 form, int set, int lane)
        {
            return form.Grid().Items[set][lane];
        }

        private static string[] Names(Form1 form)
        {
            // Gives one string per set with its lane names joined by "+", e.g. "Lane 1+Lane 2".
            return form.Grid().Items.Select(set => string.Join("+", set.Select(uc => uc.Lane.Name))).ToArray();
        }

        /// <summary>
        /// Moves each barrier of the set in turn: every picture of the set shows its barriers as
        /// they now stand.
        /// </summary>
        private static void AssertPicturesFollowTheBarriers(LaneSetUC set)
        {
            // A side shared with a neighbour is an InterLane and gives its Rx_Barrier or
            // Tx_Barrier, while a lone Pedestal gives its own Barrier, so both sides of every lane
            // are moved.
            foreach (Lane l in set.Select(uc => uc.Lane))
                foreach (Barrier b in new[] { l.Rx is InterLane rx ? rx.Rx_Barrier : ((Pedestal)l.Rx).Barrier, l.Tx is InterLane tx ? tx.Tx_Barrier : ((Pedestal)l.Tx).Barrier })
                {
                    // Open_Entry becomes Open_Exit, and any other position becomes Open_Entry.
                    b.Position = b.Position == Barrier.BarrierPosition.Open_Entry ? Barrier.BarrierPosition.Open_Exit : Barrier.BarrierPosition.Open_Entry;
                    // The check runs after every single move, so a picture that misses one
                    // barrier's change fails at that barrier.
                    Assert.All(set, uc => Assert.Equal(new[] { uc.GetLeftImage(), uc.GetRightImage() }, new[] { uc.leftHandPictureBox.Image, uc.rightHandPictureBox.Image }));
                }
        }

        [Fact]
        public void SetsAreMergedSplitShiftedReversedAndRemoved()
        {
            string folder = Window.NewFolder();
            // Four one-lane sets; Lane 3 and Lane 4 get product codes 16 and C0 in place of the
            // default 15.
            Window.Save(folder, "Group 1", new[] { Lane(1) }, new[] { Lane(2) }, new[] { Lane(3, "16") }, new[] { Lane(4, "C0") });
            Window.Run(folder, form =>
            {
                ToolStripMenuItem merge = form.Item("merge_TSMI"), reverse = form.Item("reverse_TSMI");
                form.Item("edit_TSMI").PerformClick();

                // Selecting a tile in each of the first two sets makes the merge item read
                // "Merge".
                Tile(form, 0, 0).OnClick(null, null);
                Tile(form, 1, 0).OnClick(null, null);
                Assert.Equal("Merge", merge.Text);
                merge.PerformClick();
                Assert.Equal(new[] { "Lane 1+Lane 2", "Lane 3", "Lane 4" }, Names(form));
                // The merge joins the lanes at one shared object: the first lane's Tx is the
                // second lane's Rx.
                Assert.Same(Tile(form, 0, 0).Lane.Tx, Tile(form, 0, 1).Lane.Rx);
                // Set 1 now holds Lane 3, so this merge appends it to the merged set.
                Tile(form, 1, 0).OnClick(null, null);
                merge.PerformClick();
                Assert.Equal(new[] { "Lane 1+Lane 2+Lane 3", "Lane 4" }, Names(form));

                // A GG300 beside a Door Detective can't form an interlane.
                Tile(form, 1, 0).OnClick(null, null);
                Assert.False(merge.Enabled);
                Tile(form, 1, 0).OnClick(null, null);
                Tile(form, 0, 0).OnClick(null, null);
                Tile(form, 0, 0).OnClick(null, null);

                Assert.Equal("Reverse", reverse.Text);
                reverse.PerformClick();
                Assert.All(form.Grid().Items[0], uc => Assert.True(uc.Lane.Reversed));
                // Reversing swaps which sides are shared: the second lane's Rx is now the third
                // lane's Tx, where after the merge a Tx met the next lane's Rx.
                Assert.Same(Tile(form, 0, 1).Lane.Rx, Tile(form, 0, 2).Lane.Tx);
                AssertPicturesFollowTheBarriers(form.Grid().Items[0]);
                // The item reads "Reversed" while the set is reversed, and a second click restores
                // the order, so the second lane's Tx is again a shared InterLane.
                Assert.Equal("Reversed", reverse.Text);
                reverse.PerformClick();
                Assert.IsType<InterLane>(Tile(form, 0, 1).Lane.Tx);
                AssertPicturesFollowTheBarriers(form.Grid().Items[0]);

                // A middle lane is removed and its neighbours are joined.
                Tile(form, 0, 1).OnClick(null, null);
                // Removing the middle lane of three joins Lane 1 and Lane 3, and the pictures must
                // follow the barriers across the new join.
                form.Item("remove_TSMI").PerformClick();
                Assert.Equal(new[] { "Lane 1+Lane 3", "Lane 4" }, Names(form));
                AssertPicturesFollowTheBarriers(form.Grid().Items[0]);

                // A selected lane is shifted within its set.
                Tile(form, 0, 1).OnClick(null, null);
                // With Lane 3 selected at position 1, button3 moves it one place earlier and
                // button4 moves it back.
                form.Find<Button>("button3").PerformClick();
                Assert.Equal(new[] { "Lane 3+Lane 1", "Lane 4" }, Names(form));
                form.Find<Button>("button4").PerformClick();
                Assert.Equal(new[] { "Lane 1+Lane 3", "Lane 4" }, Names(form));

                // With a lane of a multi-lane set selected, the item reads "Split"; splitting
                // gives each lane its own set and its own Pedestal again.
                Assert.Equal("Split", merge.Text);
                merge.PerformClick();
                Assert.Equal(new[] { "Lane 1", "Lane 3", "Lane 4" }, Names(form));
                Assert.IsType<Pedestal>(Tile(form, 1, 0).Lane.Rx);

                // A selected set is shifted among the sets.
                Tile(form, 1, 0).OnClick(null, null);
                // Clicking set 1's tile selects that whole set, so the same buttons now shift
                // sets: button3 moves Lane 3's set ahead of Lane 1's.
                form.Find<Button>("button3").PerformClick();
                Assert.Equal(new[] { "Lane 3", "Lane 1", "Lane 4" }, Names(form));
                form.Find<Button>("button4").PerformClick();
                Assert.Equal(new[] { "Lane 1", "Lane 3", "Lane 4" }, Names(form));

                // Removes the selected set (Lane 3's), leaving two sets and two added lanes.
                form.Item("remove_TSMI").PerformClick();
                Assert.Equal(new[] { "Lane 1", "Lane 4" }, Names(form));
                Assert.Equal(2, form.AddedLanes.Count);
            });
        }
    }
}
