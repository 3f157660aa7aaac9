/*
 * A fixed password dialog whose three buttons end it with distinct results; the text box and the
 * change button are public, so the caller can read the text and reach that button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GalteTra
{
    /// <summary>
    /// Asks for the lock password. OK closes with DialogResult.OK, "Change password" with
    /// DialogResult.Retry and Cancel with DialogResult.Cancel.
    /// </summary>
    public class PasswordForm : Form
    {
        public TextBox passwordTextBox;
        public Button button2;
        private Label label1;
        private Button button1;
        private Button button3;

        public PasswordForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            passwordTextBox = new TextBox();
            button1 = new Button();
            button2 = new Button();
            button3 = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(16, 19);
            label1.Name = "label1";
            label1.Text = "Password";
            passwordTextBox.Location = new Point(88, 16);
            passwordTextBox.Name = "passwordTextBox";
            passwordTextBox.PasswordChar = '*';
            passwordTextBox.Size = new Size(176, 20);
            passwordTextBox.TabIndex = 0;
            button1.DialogResult = DialogResult.OK;
            button1.Location = new Point(16, 52);
            button1.Name = "button1";
            button1.Size = new Size(72, 24);
            button1.TabIndex = 1;
            button1.Text = "OK";
            button2.DialogResult = DialogResult.Retry;
            button2.Location = new Point(96, 52);
            button2.Name = "button2";
            button2.Size = new Size(112, 24);
            button2.TabIndex = 2;
            button2.Text = "Change password";
            button3.DialogResult = DialogResult.Cancel;
            button3.Location = new Point(216, 52);
            button3.Name = "button3";
            button3.Size = new Size(72, 24);
            button3.TabIndex = 3;
            button3.Text = "Cancel";
            AcceptButton = button1;
            CancelButton = button3;
            BackColor = Color.FromArgb(245, 245, 250);
            ClientSize = new Size(304, 92);
            Controls.Add(label1);
            Controls.Add(passwordTextBox);
            Controls.Add(button1);
            Controls.Add(button2);
            Controls.Add(button3);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Name = "PasswordForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Password";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
