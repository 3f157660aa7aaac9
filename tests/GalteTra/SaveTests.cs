/*
 * Checks that closing the window writes what a second start reads back. The first run merges the
 * two single-lane sets of Group 1 into one, reverses it, gives its first lane a login and locks.
 * The second run finds the lock, both groups, the merged and reversed set joined through one
 * shared pedestal object, and the login still accepted by the web side.
 */
using System.Linq;
using System.Windows.Forms;
using GalteTra;
using Soldalix;
using Xunit;

namespace FastCmd.Tests.GalteTra
{
    public class SaveTests
    {
        [Fact]
        public void ClosingSavesWhatTheNextStartRestores()
        {
            using (var web = new LaneWeb())
            {
                string folder = Window.NewFolder();
                Window.Save(folder, "Group 1", new[] { Soldalix.LaneTests.Found(web.IP, "00:04:A3:00:08:01") }, new[] { Soldalix.LaneTests.Found("127.0.3.2", "00:04:A3:00:08:02") });
                Window.Save(folder, "Group 2", new[] { Soldalix.LaneTests.Found("127.0.3.3", "00:04:A3:00:08:03") });
                Window.Run(folder, form =>
                {
                    form.SelectedGroup = "Group 1";
                    // In edit mode, clicking the first tile of each set selects both sets for the
                    // merge that follows.
                    form.Item("edit_TSMI").PerformClick();
                    form.Grid().Items[0][0].OnClick(null, null);
                    form.Grid().Items[1][0].OnClick(null, null);
                    form.Item("merge_TSMI").PerformClick();
                    form.Item("reverse_TSMI").PerformClick();
                    form.Item("edit_TSMI").PerformClick();
                    Lane lane = form.Grid().Items[0][0].Lane;
                    lane.User = "operator";
                    lane.Password = "gate pass";
                    // The window is locked before it closes, which the second start must restore.
                    form.Find<Button>("button5").PerformClick();
                });

                Window.Run(folder, form =>
                {
                    Assert.True(form.Locked);
                    Assert.Equal(new[] { "Add Group", "Group 1", "Group 2" }, form.Item("group_TSMI").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(t => t));
                    form.SelectedGroup = "Group 2";
                    Assert.Equal("127.0.3.3", form.Grid().Items.Single().Single().Lane.IP);
                    form.SelectedGroup = "Group 1";
                    LaneSetUC set = form.Grid().Items.Single();
                    Assert.Equal(new[] { web.IP, "127.0.3.2" }, set.Select(uc => uc.Lane.IP));
                    Assert.All(set, uc => Assert.True(uc.Lane.Reversed));
                    // With both lanes reversed, the first lane's Rx faces the second lane, so it
                    // is the same object as the second lane's Tx.
                    Assert.Same(set[0].Lane.Rx, set[1].Lane.Tx);
                    Assert.Equal("operator", set[0].Lane.User);
                    // Only the login set in the first run is accepted now.
                    web.Login = "operator:gate pass";
                    Assert.True(set[0].Lane.Cmd_MultiEntry().Result);
                });
            }
        }
    }
}
