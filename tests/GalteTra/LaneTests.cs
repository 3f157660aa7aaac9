/*
 * Drives single-lane tiles of the window against a loopback LaneWeb. The first test sets a login
 * through the lane info dialog, then checks that commands use it and that the dialog's buttons
 * open pages. The second checks that tile buttons send entry and exit commands whose kind follows
 * the access menu item. The third checks that a status served by the web side reaches the tile's
 * picture and button images through the window's poll. Each test saves a one-lane group in a fresh
 * folder, so the window starts with that lane as its only tile.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalteTra;
using Soldalix;
using Xunit;

namespace FastCmd.Tests.GalteTra
{
    public class LaneTests
    {
        /// <summary>
        /// Runs the window on a saved group of one lane, which web serves, with that lane's tile.
        /// </summary>
        private static void RunOnOneLane(LaneWeb web, string mac, Action<Form1, LaneUC> body)
        {
            string folder = Window.NewFolder();
            Window.Save(folder, "Group 1", new[] { Soldalix.LaneTests.Found(web.IP, mac) });
            Window.Run(folder, form => body(form, form.Grid().Items[0][0]));
        }

        [Fact]
        public void LaneInfoSetsTheLoginThatCommandsUseAndOpensThePages()
        {
            using (var web = new LaneWeb())
            {
                RunOnOneLane(web, "00:04:A3:00:07:01", (form, tile) =>
                {
                    // The tile is clicked while edit mode is on, and the user that Lane Info then
                    // sets lands on this tile's lane, as checked below.
                    form.Item("edit_TSMI").PerformClick();
                    tile.OnClick(null, null);
                    string browser = Window.NewFolder();
                    // A shell script named xdg-open is placed first on PATH. It appends each URL
                    // it gets to a file named opened, so the pages the dialog opens can be counted
                    // and compared.
                    File.WriteAllText(Path.Combine(browser, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"$(dirname \"$0\")/opened\"\n");
                    System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(browser, "xdg-open")).WaitForExit();
                    Environment.SetEnvironmentVariable("PATH", browser + ":" + Environment.GetEnvironmentVariable("PATH"));
                    // The answer is registered before the menu click that shows the dialog,
                    // because the dialog holds the UI thread until it is answered. The three
                    // button presses account for the three URLs expected later; button4 then
                    // applies the typed login.
                    Window.Answer<LaneInfo>(info =>
                    {
                        info.Find<Button>("button5").PerformClick();
                        info.Find<Button>("button1").PerformClick();
                        info.Find<Button>("button2").PerformClick();
                        info.richTextBox3.Text = "operator";
                        info.richTextBox4.Text = "gatepass";
                        info.Find<Button>("button4").PerformClick();
                    });
                    form.Item("laneInfo_TSMI").PerformClick();

                    Assert.Equal("operator", tile.Lane.User);
                    // From here on the web side accepts only the new login, so a true result shows
                    // that the command carried it.
                    web.Login = "operator:gatepass";
                    Assert.True(tile.Lane.Cmd_SingleEntry().Result);
                    string opened = Path.Combine(browser, "opened");
                    // The URLs are compared sorted, since the script runs once per page and its
                    // lines may land in any order.
                    Window.WaitFor(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 3);
                    Assert.Equal(new[] { "", "/config", "/admin" }.Select(p => "http://" + web.IP + p).OrderBy(u => u), File.ReadAllLines(opened).OrderBy(u => u));
                });
            }
        }

        [Fact]
        public void TheButtonsSendSingleThenMultipleEntryAndExit()
        {
            using (var web = new LaneWeb())
            {
                RunOnOneLane(web, "00:04:A3:00:07:02", (form, tile) =>
                {
                    // Each wait is needed because the send finishes after the click returns. Upper
                    // sends entry and lower sends exit; after access_TSMI reads Multiple Access,
                    // the same buttons send the multiple forms, as the final list shows.
                    tile.upperButtonControl.button1.PerformClick();
                    Window.WaitFor(() => web.Commands.Count == 1);
                    tile.lowerButtonControl.button1.PerformClick();
                    Window.WaitFor(() => web.Commands.Count == 2);

                    form.Item("access_TSMI").PerformClick();
                    Assert.Equal("Multiple Access", form.Item("access_TSMI").Text);
                    tile.upperButtonControl.button1.PerformClick();
                    Window.WaitFor(() => web.Commands.Count == 3);
                    tile.lowerButtonControl.button1.PerformClick();
                    Window.WaitFor(() => web.Commands.Count == 4);

                    Assert.Equal(new[] { "^EN;E000", "^EX;E000", "^GN;E000", "^GX;E000" }, web.Commands.ToArray());
                });
            }
        }

        [Fact]
        public void ALanesStatusShowsInItsPicturesAndButtons()
        {
            using (var web = new LaneWeb())
            {
                RunOnOneLane(web, "00:04:A3:00:07:03", (form, tile) =>
                {
                    // The images from before the change are kept so the wait can tell when the
                    // poll has redrawn the tile.
                    var closed = tile.leftHandPictureBox.Image;
                    var grey = tile.upperButtonControl.button1.Image;

                    // The window sees the new status only on its next poll, hence the wait on both
                    // TSP and the picture.
                    web.MainXml = LaneWeb.Status(2, 4, 2);
                    Window.WaitFor(() => tile.Lane.TSP == 2 && tile.leftHandPictureBox.Image != closed);

                    // The picture shown is the one GetLeftImage gives for the new state, and the
                    // upper button has left its first image.
                    Assert.Same(tile.GetLeftImage(), tile.leftHandPictureBox.Image);
                    Assert.NotSame(grey, tile.upperButtonControl.button1.Image);
                });
            }
        }
    }
}
