using System.Linq;
using System.Windows.Forms;
using GalteTra;
using Soldalix;
using Xunit;

namespace FastCmd.Tests.GalteTra
{
    public class EditTests
    {
        private static Lane Lane(int i, string product = "15")
        {
            return Soldalix.LaneTests.Found("10.0.2." + i, "00:04:A3:00:06:0" + i, product);
        }

        private static LaneUC Tile(Form1 form, int set, int lane)
        {
            return form.Grid().Items[set][lane];
        }

        private static string[] Names(Form1 form)
        {
            return form.Grid().Items.Select(set => string.Join("+", set.Select(uc => uc.Lane.Name))).ToArray();
        }

        [Fact]
        public void SetsAreMergedSplitShiftedReversedAndRemoved()
        {
            string folder = Window.NewFolder();
            Window.Save(folder, "Group 1", new[] { Lane(1) }, new[] { Lane(2) }, new[] { Lane(3, "16") }, new[] { Lane(4, "C0") });
            Window.Run(folder, form =>
            {
                ToolStripMenuItem merge = form.Item("merge_TSMI"), reverse = form.Item("reverse_TSMI");
                form.Item("edit_TSMI").PerformClick();

                Tile(form, 0, 0).OnClick(null, null);
                Tile(form, 1, 0).OnClick(null, null);
                Assert.Equal("Merge", merge.Text);
                merge.PerformClick();
                Assert.Equal(new[] { "Lane 1+Lane 2", "Lane 3", "Lane 4" }, Names(form));
                Assert.Same(Tile(form, 0, 0).Lane.Tx, Tile(form, 0, 1).Lane.Rx);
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
                Assert.Same(Tile(form, 0, 1).Lane.Rx, Tile(form, 0, 2).Lane.Tx);
                Assert.Equal("Reversed", reverse.Text);
                reverse.PerformClick();
                Assert.IsType<InterLane>(Tile(form, 0, 1).Lane.Tx);

                // A selected lane is shifted within its set.
                Tile(form, 0, 2).OnClick(null, null);
                form.Find<Button>("button3").PerformClick();
                Assert.Equal(new[] { "Lane 1+Lane 3+Lane 2", "Lane 4" }, Names(form));
                form.Find<Button>("button4").PerformClick();
                Assert.Equal(new[] { "Lane 1+Lane 2+Lane 3", "Lane 4" }, Names(form));

                Assert.Equal("Split", merge.Text);
                merge.PerformClick();
                Assert.Equal(new[] { "Lane 1+Lane 2", "Lane 3", "Lane 4" }, Names(form));
                Assert.IsType<Pedestal>(Tile(form, 1, 0).Lane.Rx);

                // A selected set is shifted among the sets.
                Tile(form, 1, 0).OnClick(null, null);
                form.Find<Button>("button3").PerformClick();
                Assert.Equal(new[] { "Lane 3", "Lane 1+Lane 2", "Lane 4" }, Names(form));
                form.Find<Button>("button4").PerformClick();
                Assert.Equal(new[] { "Lane 1+Lane 2", "Lane 3", "Lane 4" }, Names(form));

                form.Item("remove_TSMI").PerformClick();
                Assert.Equal(new[] { "Lane 1+Lane 2", "Lane 4" }, Names(form));
                Assert.Equal(3, form.AddedLanes.Count);
            });
        }
    }
}
