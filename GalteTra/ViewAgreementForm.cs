/*
 * A fixed dialog that fills a read-only, scrolling text box from a text resource embedded in the
 * assembly; its one button both accepts and cancels.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GalteTra
{
    /// <summary>
    /// Shows the agreement that ships with the program (Agreement.txt); OK closes it.
    /// </summary>
    public class ViewAgreementForm : Form
    {
        private TextBox textBox1;
        private Button button1;

        public ViewAgreementForm()
        {
            InitializeComponent();
            // If the resource is absent, GetManifestResourceStream returns null and the
            // StreamReader constructor throws, so the form cannot be built.
            using (StreamReader reader = new StreamReader(typeof(ViewAgreementForm).Assembly.GetManifestResourceStream("GalteTra.Agreement.txt")))
                textBox1.Text = reader.ReadToEnd();
        }

        private void InitializeComponent()
        {
            textBox1 = new TextBox();
            button1 = new Button();
            SuspendLayout();
            textBox1.Location = new Point(16, 16);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ReadOnly = true;
            textBox1.ScrollBars = ScrollBars.Vertical;
            textBox1.Size = new Size(448, 288);
            button1.DialogResult = DialogResult.OK;
            button1.Location = new Point(392, 316);
            button1.Name = "button1";
            button1.Size = new Size(72, 24);
            button1.Text = "OK";
            AcceptButton = CancelButton = button1;
            BackColor = Color.FromArgb(245, 245, 250);
            ClientSize = new Size(480, 356);
            Controls.Add(textBox1);
            Controls.Add(button1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "ViewAgreementForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Agreement";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
