/*
 * Starts lane discovery from the search button while a local socket sends nine replies to UDP port
 * 30303. It then adds every listed tile and checks that the new group takes eight of the lanes as
 * one-lane sets, while the ninth tile stays in the panel.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using GalteTra;
using Soldalix;
using Xunit;

namespace FastCmd.Tests.GalteTra
{
    public class FindLanesTests
    {
        [Fact]
        public void FoundLanesAreListedAndAddedToANewGroupUpToEight()
        {
            // Lane.Lanes is static and FindLocal skips any MAC it already holds, so it is cleared
            // to start from none.
            Lane.Lanes.Clear();
            Window.Run(Window.NewFolder(), form =>
            {
                // The click's discovery is listening once it returns; it closes only when the window
                // next handles its messages, after the replies.
                form.Find<Button>("button1").PerformClick();
                using (var lanes = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                    for (int i = 1; i <= 9; i++)
                    {
                        // Each reply is three CRLF-separated lines, and the MACs differ in the
                        // last digit, e.g. i = 9 gives 00:04:A3:00:04:09, so none is a duplicate.
                        byte[] reply = Encoding.ASCII.GetBytes("Lane " + i + "\r\n00:04:A3:00:04:0" + i + "\r\n15,1.4,2.1,2.2");
                        lanes.Send(reply, reply.Length, new IPEndPoint(IPAddress.Loopback, 30303));
                    }
                var panel = form.Find<FlowLayoutPanel>("flowLayoutPanel1");
                Window.WaitFor(() => panel.Controls.Count == 9);

                // ToList copies the tiles first, because adding a lane removes its tile from the
                // panel being iterated.
                foreach (UserControl1 tile in panel.Controls.OfType<UserControl1>().ToList())
                    tile.button1.PerformClick();

                Assert.Equal("Group 1", form.Item("group_TSMI").Text);
                // The group holds at most eight sets; the ninth Add leaves its tile behind, which
                // is the single control still in the panel.
                Assert.Equal(8, form.Grid().Items.Count);
                Assert.Equal("Lane 1", form.Grid().Items[0][0].Lane.Name);
                Assert.Equal(8, form.AddedLanes.Count);
                Assert.Single(panel.Controls);
            });
        }
    }
}
