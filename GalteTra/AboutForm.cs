/*
 * A fixed About dialog whose label is filled after layout with a product line and the running
 * assembly's version; its one button both accepts and cancels.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GalteTra
{
    /// <summary>
    /// Shows the program's name and version; OK closes it.
    /// </summary>
    public class AboutForm : Form
    {
        private Label label1;
        private Button button1;

        public AboutForm()
        {
            InitializeComponent();
            label1.Text = "Soldalix - FastCmd\r\nVersion " + typeof(AboutForm).Assembly.GetName().Version;
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            button1 = new Button();
            SuspendLayout();
            label1.Location = new Point(16, 16);
            label1.Name = "label1";
            label1.Size = new Size(248, 40);
            button1.DialogResult = DialogResult.OK;
            button1.Location = new Point(192, 64);
            button1.Name = "button1";
            button1.Size = new Size(72, 24);
            button1.Text = "OK";
            AcceptButton = CancelButton = button1;
            BackColor = Color.FromArgb(245, 245, 250);
            ClientSize = new Size(280, 104);
            Controls.Add(label1);
            Controls.Add(button1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "AboutForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "About FastCmd";
            ResumeLayout(false);
        }
    }
}
