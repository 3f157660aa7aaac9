/*
 * Starts the window in an empty folder and checks that it shows with its title and writes the
 * default lock password, encrypted, to cred.txt.
 */
using System.IO;
using GalteTra;
using Xunit;

namespace FastCmd.Tests.GalteTra
{
    public class StartTests
    {
        [Fact]
        public void TheWindowOpensWithTheDefaultLockPassword()
        {
            string folder = Window.NewFolder();
            Window.Run(folder, form =>
            {
                Assert.True(form.Visible);
                Assert.Equal("Soldalix - FastCmd", form.Text);
                Assert.Equal("admin", StringCipher.Decrypt(File.ReadAllText("cred.txt"), "Soldalix"));
            });
        }
    }
}
