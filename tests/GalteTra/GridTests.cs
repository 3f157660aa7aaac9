/*
 * Checks how the lane grid lays out its sets: whether the column widths stay even after the grid
 * is rebuilt by switching groups, and which columns hold sets that arrive through one AddRange.
 */
using System.Linq;
using System.Windows.Forms;
using GalteTra;
using Soldalix.Groups;
using Xunit;

namespace FastCmd.Tests.GalteTra
{
    public class GridTests
    {
        [Fact]
        public void EachLaneKeepsAnEvenShareOfTheWidthWhenTheGridIsRebuilt()
        {
            string folder = Window.NewFolder();
            // Group 1 holds two one-lane sets and Group 2 holds one, so each switch rebuilds the
            // grid with a different number of sets.
            Window.Save(folder, "Group 1", new[] { Soldalix.LaneTests.Found("127.0.4.1", "00:04:A3:00:09:01") }, new[] { Soldalix.LaneTests.Found("127.0.4.2", "00:04:A3:00:09:02") });
            Window.Save(folder, "Group 2", new[] { Soldalix.LaneTests.Found("127.0.4.3", "00:04:A3:00:09:03") });
            Window.Run(folder, form =>
            {
                // Away to the other group and back again: two rebuilds.
                form.Find<Button>("button4").PerformClick();
                form.Find<Button>("button4").PerformClick();
                Assert.Equal(2, form.Grid().Items.Count);

                // Two sets give four columns, two per set. Even shares can differ by a few pixels
                // of rounding, so widths up to 4 apart pass.
                int[] widths = form.Grid().tableLayoutPanel1.GetColumnWidths();
                Assert.Equal(4, widths.Length);
                Assert.True(widths.Max() - widths.Min() <= 4, string.Join(", ", widths));
            });
        }

        [Fact]
        public void SetsAddedTogetherAreTheOnesShownInTheirColumns()
        {
            Window.Run(Window.NewFolder(), form =>
            {
                LaneSetUCContainer grid = form.Grid();
                // Both sets are added through a single AddRange rather than one Add at a time.
                grid.Items.AddRange(new[] { "127.0.4.4", "127.0.4.5" }.Select((ip, i) => new LaneSetUC(new LaneSet(Soldalix.LaneTests.Found(ip, "00:04:A3:00:09:0" + (4 + i))))));

                Assert.Equal(2, grid.Items.Count);
                // Each set's first name label must sit at twice the set's index, e.g. the second
                // set starts at column 2.
                Assert.All(grid.Items, set => Assert.Equal(2 * grid.Items.IndexOf(set[0]), grid.tableLayoutPanel1.GetColumn(set[0].laneNameLabel)));
            });
        }
    }
}
