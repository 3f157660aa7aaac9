/*
 * Checks the window's lock. button5 locks the setup and hides edit mode, and a wrong password
 * leaves it locked with a message box. The change button on the password dialog, given the current
 * password, asks for a new one, which is stored encrypted in cred.txt and then unlocks the window.
 */
using System.IO;
using System.Windows.Forms;
using GalteTra;
using Xunit;

namespace FastCmd.Tests.GalteTra
{
    public class LockTests
    {
        /// <summary>
        /// Answers the next password dialog with the given text, pressing its accept button or,
        /// when change is set, button2.
        /// </summary>
        private static void Answer(string password, bool change = false)
        {
            Window.Answer<PasswordForm>(dialog =>
            {
                dialog.passwordTextBox.Text = password;
                (change ? dialog.button2 : (Button)dialog.AcceptButton).PerformClick();
            });
        }

        /// <summary>
        /// The answer is registered before the click, as the dialog opens modally from that click.
        /// </summary>
        private static void Unlock(Form1 form, string password)
        {
            Answer(password);
            form.Find<Button>("button5").PerformClick();
        }

        [Fact]
        public void TheSetupLocksBehindAPasswordThatCanBeChanged()
        {
            Window.Run(Window.NewFolder(), form =>
            {
                form.Find<Button>("button5").PerformClick();
                Assert.True(form.Locked);
                Assert.False(form.Item("edit_TSMI").Visible);

                Form refusal = null;
                // The message box answer is registered inside the password answer, so its timer
                // starts only once the wrong password is being entered and the box it catches is
                // the refusal.
                Window.Answer<PasswordForm>(dialog =>
                {
                    Window.Answer<Form>(box => { refusal = box; box.Close(); });
                    dialog.passwordTextBox.Text = "wrong";
                    ((Button)dialog.AcceptButton).PerformClick();
                });
                form.Find<Button>("button5").PerformClick();
                Assert.Equal("MessageBoxForm", refusal.GetType().Name);
                Assert.True(form.Locked);

                // button2 with the current password leads to a second dialog, answered with the
                // new password; the window stays locked afterwards.
                Window.Answer<PasswordForm>(dialog =>
                {
                    Answer("n3w pass");
                    dialog.passwordTextBox.Text = "admin";
                    dialog.button2.PerformClick();
                });
                form.Find<Button>("button5").PerformClick();
                Assert.True(form.Locked);
                Assert.Equal("n3w pass", StringCipher.Decrypt(File.ReadAllText("cred.txt"), "Soldalix"));

                Unlock(form, "n3w pass");
                Assert.False(form.Locked);
                Assert.True(form.Item("edit_TSMI").Visible);
            });
        }
    }
}
