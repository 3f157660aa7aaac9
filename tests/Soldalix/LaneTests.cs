/*
 * Builds lanes as discovery would and checks saving, login and commands against LaneWeb. Found
 * passes Lane.Create a seven-field row: IP, name, MAC, product code and three firmware revisions.
 * Saved gives the ten-field row the window writes, adding user, encrypted password and direction,
 * and Create reads that form as well.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Soldalix;
using Xunit;

namespace FastCmd.Tests.Soldalix
{
    public class LaneTests
    {
        internal static Lane Found(string ip, string mac, string product = "15")
        {
            // The name ends with the MAC's last character, so 00:04:A3:00:07:01 gives Lane 1.
            return Lane.Create(new[] { ip, "Lane " + mac.Last(), mac, product, "1.4", "2.1", "2.2" });
        }

        /// <summary>
        /// A saved line, as the window writes it when it closes.
        /// </summary>
        internal static string[] Saved(Lane l)
        {
            // The product goes back through IDProduct to its code, so 15 comes back as 15; the
            // password is written only in its encrypted form.
            return new[] { l.IP, l.Name, l.MAC, ProductType.IDProduct[l.ProductType.AsIntID()], l.CPU_Firmware_Revision,
                l.motorFirmwareLoc, l.motorFirmwareRem, l.User, l.GetEncryptedPassword(), Convert.ToString(l.Reversed) };
        }

        [Fact]
        public async Task ASavedLaneKeepsItsLoginAndDirection()
        {
            using (var web = new LaneWeb())
            {
                Lane found = Found(web.IP, "00:04:A3:00:01:01");
                Assert.Equal("admin", found.User);
                // A lane built from a discovery row logs in with the web side's default login.
                Assert.True(await found.Cmd_SingleEntry());

                found.User = "operator";
                // The password contains a comma, the same character that separates saved fields,
                // yet the restored lane still logs in with it.
                found.Password = "gate,pass";
                found.Reversed = true;
                Lane restored = Lane.Create(Saved(found));

                Assert.Equal(new[] { found.IP, found.Name, found.MAC, "operator" }, new[] { restored.IP, restored.Name, restored.MAC, restored.User });
                Assert.True(restored.ProductType.Equals("15"));
                Assert.True(restored.Reversed);
                web.Login = "operator:gate,pass";
                Assert.True(await restored.Cmd_SingleExit());
            }
        }

        [Fact]
        public async Task EachCommandSendsItsTextWithTheLogin()
        {
            using (var web = new LaneWeb())
            {
                Lane l = Found(web.IP, "00:04:A3:00:01:02");
                Assert.True(await l.Cmd_SingleEntry());
                Assert.True(await l.Cmd_SingleExit());
                Assert.True(await l.Cmd_MultiEntry());
                Assert.True(await l.Cmd_MultiExit());

                // Each of the four commands sends its own text as cmd, in call order.
                Assert.Equal(new[] { "^EN;E000", "^EX;E000", "^GN;E000", "^GX;E000" }, web.Commands.ToArray());
            }
        }

        [Fact]
        public async Task ARefusedLoginTakesNoCommand()
        {
            using (var web = new LaneWeb())
            {
                Lane l = Found(web.IP, "00:04:A3:00:01:03");
                l.Password = "wrong";

                // A 401 answer makes the command return false.
                Assert.False(await l.Cmd_SingleEntry());
                Assert.Empty(web.Commands);
            }
        }
    }
}
