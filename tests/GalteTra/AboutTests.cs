/*
 * Opens the About and Agreement dialogs from the main window's menu, reads what each shows and
 * closes it with its accept button, then checks that no About form is left visible.
 */
using System.Linq;
using System.Windows.Forms;
using GalteTra;
using Xunit;

namespace FastCmd.Tests.GalteTra
{
    public class AboutTests
    {
        [Fact]
        public void AboutAndTheAgreementOpenAndClose()
        {
            Window.Run(Window.NewFolder(), form =>
            {
                string about = null, agreement = null;
                // Answer is set up before the click that opens the dialog; the handler reads the
                // dialog and then closes it through its accept button.
                Window.Answer<AboutForm>(dialog =>
                {
                    about = string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text));
                    ((Button)dialog.AcceptButton).PerformClick();
                });
                form.Item("toolStripMenuItem2").PerformClick();
                Window.Answer<ViewAgreementForm>(dialog =>
                {
                    agreement = dialog.Find<TextBox>("textBox1").Text;
                    ((Button)dialog.AcceptButton).PerformClick();
                });
                form.Item("agreementToolStripMenuItem").PerformClick();

                Assert.Contains("FastCmd", about);
                Assert.Contains("Version 1.0.0.0", about);
                Assert.StartsWith("Soldalix - FastCmd", agreement);
                // The accept button's DialogResult of OK closes the modal dialog when it is
                // clicked, so the form is no longer visible.
                Assert.DoesNotContain(Application.OpenForms.OfType<AboutForm>(), f => f.Visible);
            });
        }
    }
}
