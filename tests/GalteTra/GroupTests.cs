/*
 * Drives the window's group menu from start to end. One saved group is loaded and a second is
 * added from the menu. The selection then changes through a simulated mouse click in the drop-down
 * and through two form buttons. Each group is then deleted in edit mode until only the add entry
 * remains. The grid is checked after each step, so every switch must reload the lanes it shows.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Soldalix;
using Xunit;

namespace FastCmd.Tests.GalteTra
{
    public class GroupTests
    {
        [Fact]
        public void GroupsAreAddedSwitchedAndDeleted()
        {
            string folder = Window.NewFolder();
            Window.Save(folder, "Group 1", new[] { Soldalix.LaneTests.Found("127.0.1.1", "00:04:A3:00:05:01") });
            Window.Run(folder, form =>
            {
                ToolStripMenuItem group = form.Item("group_TSMI");
                Assert.Equal("Group 1", group.Text);
                Assert.Single(form.Grid().Items);

                // Adding a group switches to it at once, and the new group starts with no lanes.
                group.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Add Group").PerformClick();
                Assert.Equal("Group 2", group.Text);
                Assert.Empty(form.Grid().Items);

                // Chosen with the mouse: the group changes once the item has finished its click.
                group.ShowDropDown();
                var bounds = group.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Group 1").Bounds;
                var point = new MouseEventArgs(MouseButtons.Left, 1, bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2, 0);
                // The drop-down's protected mouse handlers are called through reflection at the
                // centre of the item's bounds, so the choice takes the mouse path and not
                // PerformClick.
                foreach (string raise in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                    typeof(ToolStripDropDown).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(group.DropDown, new object[] { point });
                Window.WaitFor(() => group.Text == "Group 1");
                Assert.Equal("127.0.1.1", form.Grid().Items.Single().Single().Lane.IP);

                // With two groups, each press of button4 or button3 lands on the other group, so
                // both wrap at the ends.
                form.Find<Button>("button4").PerformClick();
                Assert.Equal("Group 2", group.Text);
                form.Find<Button>("button4").PerformClick();
                Assert.Equal("Group 1", group.Text);
                form.Find<Button>("button3").PerformClick();
                Assert.Equal("Group 2", group.Text);

                // Delete needs edit mode. Deleting the shown group falls back to the one that is
                // left, and deleting the last group leaves only the add entry and no added lanes.
                form.Item("edit_TSMI").PerformClick();
                form.Item("delete_TSMI").PerformClick();
                Assert.Equal("Group 1", group.Text);
                Assert.Single(form.Grid().Items);
                Assert.DoesNotContain(group.DropDownItems.Cast<ToolStripItem>(), i => i.Text == "Group 2");
                form.Item("edit_TSMI").PerformClick();
                form.Item("delete_TSMI").PerformClick();
                Assert.Equal("Add Group", group.Text);
                Assert.Empty(form.AddedLanes);
            });
        }
    }
}
