/*
 * A borderless dialog shows a lane's name and IP read-only, lets the user edit a user name and
 * password, and opens the lane's web pages. The constructor fills the boxes, and the three toolbar
 * buttons build http URLs from the IP box text for OpenPage. The OK button copies the credential
 * boxes into the public fields and closes. The cancel button closes without touching them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace GalteTra
{


    /// <summary>
    /// Callers read user and pass after the dialog closes.
    /// </summary>
    public class LaneInfo : Form
    {
        /// <summary>
        /// Only the OK button writes this field, and the dialog never displays it.
        /// </summary>
        public string pass;
        public string user;

        /// <summary>
        /// Holds the tooltip, so Dispose releases it along with the form.
        /// </summary>
        private IContainer components;

        private Panel panel1;

        private Panel panel2;

        private Panel panel4;

        private Panel panel5;

        private RichTextBox richTextBox1;

        private Label label1;

        private Panel panel6;

        private Panel panel7;

        private RichTextBox richTextBox2;

        private Label label2;

        private Panel panel9;

        private Panel panel11;

        private Panel panel12;

        private Label label4;

        private Panel panel8;

        private Panel panel10;

        private Label label3;

        protected internal RichTextBox richTextBox4;

        protected internal RichTextBox richTextBox3;

        private Button button2;

        private Panel panel3;

        private Panel panel14;

        private Button button3;

        private Panel panel15;

        private ToolTip toolTip1;

        private Panel panel17;

        private Panel panel16;

        private Button button4;

        private Panel panel13;

        private Button button1;

        private Button button5;

        /// <summary>
        /// Name and Ip go into disabled boxes, so the user cannot change them here.
        /// </summary>
        public LaneInfo(string Name, string Ip, string User)
        {
            InitializeComponent();
            richTextBox1.Text = Name;
            richTextBox2.Text = Ip;
            // user starts as the value passed in and is left unchanged if the dialog is cancelled;
            // pass is not set here and keeps whatever the caller assigned.
            richTextBox3.Text = user = User;
        }

        private void button5_Click(object sender, EventArgs e)
        {
            OpenPage("http://" + richTextBox2.Text);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Same host as the connect page, with "/config" appended.
            OpenPage("http://" + richTextBox2.Text + "/config");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            OpenPage("http://" + richTextBox2.Text + "/admin");
        }

        /// <summary>
        /// Opens a lane's page in the browser. Mono can't open a URL itself, so there xdg-open is
        /// started with it.
        /// </summary>
        private static void OpenPage(string url)
        {
            // Mono reports Unix on Linux and macOS, so both of them go through xdg-open.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", url);
            else
                Process.Start(url);
        }

        private void richTextBox4_TextChanged(object sender, EventArgs e)
        {
            // Both credential boxes share this handler, so any edit resets both to the default
            // background and clears the green shown after saving.
            richTextBox3.BackColor = richTextBox4.BackColor = Color.FromArgb(252, 252, 255);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            user = richTextBox3.Text;
            // A blank or whitespace-only password keeps the previous value of pass, but user is
            // always overwritten, even with an empty string.
            pass = String.IsNullOrWhiteSpace(richTextBox4.Text) ? pass : richTextBox4.Text;
            richTextBox3.BackColor = richTextBox4.BackColor = Color.FromArgb(232, 252, 235);
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout. panel4 holds the read-only info panel (panel1) and the
        /// credentials panel (panel2), and panel3 is the bottom toolbar. button3 is the form's
        /// CancelButton, so Esc also closes the dialog with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            panel1 = new Panel();
            panel6 = new Panel();
            panel7 = new Panel();
            richTextBox2 = new RichTextBox();
            label2 = new Label();
            panel9 = new Panel();
            panel5 = new Panel();
            richTextBox1 = new RichTextBox();
            label1 = new Label();
            panel2 = new Panel();
            panel17 = new Panel();
            panel16 = new Panel();
            button4 = new Button();
            panel11 = new Panel();
            panel12 = new Panel();
            richTextBox4 = new RichTextBox();
            label4 = new Label();
            panel8 = new Panel();
            panel10 = new Panel();
            richTextBox3 = new RichTextBox();
            label3 = new Label();
            panel4 = new Panel();
            button2 = new Button();
            panel3 = new Panel();
            button1 = new Button();
            button5 = new Button();
            panel14 = new Panel();
            button3 = new Button();
            panel15 = new Panel();
            toolTip1 = new ToolTip(components);
            panel13 = new Panel();
            panel1.SuspendLayout();
            panel6.SuspendLayout();
            panel7.SuspendLayout();
            panel9.SuspendLayout();
            panel5.SuspendLayout();
            panel2.SuspendLayout();
            panel16.SuspendLayout();
            panel11.SuspendLayout();
            panel12.SuspendLayout();
            panel8.SuspendLayout();
            panel10.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            panel15.SuspendLayout();
            SuspendLayout();
            panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel1.BackColor = Color.FromArgb(240, 240, 245);
            panel1.Controls.Add(panel6);
            panel1.Controls.Add(panel9);
            panel1.Location = new Point(9, 27);
            panel1.Margin = new Padding(8);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(8);
            panel1.Size = new Size(200, 176);
            panel1.TabIndex = 15;
            panel6.AutoSize = true;
            panel6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel6.BackColor = Color.FromArgb(225, 225, 230);
            panel6.Controls.Add(panel7);
            panel6.Location = new Point(8, 71);
            panel6.Margin = new Padding(0);
            panel6.Name = "panel6";
            panel6.Padding = new Padding(2);
            panel6.Size = new Size(184, 51);
            panel6.TabIndex = 12;
            panel7.AutoSize = true;
            panel7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel7.BackColor = Color.FromArgb(245, 245, 250);
            panel7.Controls.Add(richTextBox2);
            panel7.Controls.Add(label2);
            panel7.ForeColor = SystemColors.ActiveCaptionText;
            panel7.Location = new Point(2, 2);
            panel7.Margin = new Padding(0);
            panel7.Name = "panel7";
            panel7.Padding = new Padding(8);
            panel7.Size = new Size(180, 47);
            panel7.TabIndex = 9;
            richTextBox2.BackColor = Color.FromArgb(252, 252, 255);
            richTextBox2.BorderStyle = BorderStyle.None;
            richTextBox2.Enabled = false;
            richTextBox2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            richTextBox2.Location = new Point(68, 12);
            richTextBox2.Margin = new Padding(4);
            richTextBox2.MaxLength = 15;
            richTextBox2.Multiline = false;
            richTextBox2.Name = "richTextBox2";
            richTextBox2.Size = new Size(100, 23);
            richTextBox2.TabIndex = 8;
            richTextBox2.Text = "";
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.FromArgb(28, 28, 28);
            label2.Location = new Point(16, 12);
            label2.Margin = new Padding(8);
            label2.Name = "label2";
            label2.Size = new Size(17, 15);
            label2.TabIndex = 7;
            label2.Text = "Ip";
            panel9.AutoSize = true;
            panel9.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel9.BackColor = Color.FromArgb(225, 225, 230);
            panel9.Controls.Add(panel5);
            panel9.Location = new Point(8, 9);
            panel9.Margin = new Padding(0);
            panel9.Name = "panel9";
            panel9.Padding = new Padding(2);
            panel9.Size = new Size(184, 51);
            panel9.TabIndex = 11;
            panel5.AutoSize = true;
            panel5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel5.BackColor = Color.FromArgb(245, 245, 250);
            panel5.Controls.Add(richTextBox1);
            panel5.Controls.Add(label1);
            panel5.ForeColor = SystemColors.ActiveCaptionText;
            panel5.Location = new Point(2, 2);
            panel5.Margin = new Padding(0);
            panel5.Name = "panel5";
            panel5.Padding = new Padding(8);
            panel5.Size = new Size(180, 47);
            panel5.TabIndex = 9;
            richTextBox1.BackColor = Color.FromArgb(252, 252, 255);
            richTextBox1.BorderStyle = BorderStyle.None;
            richTextBox1.Enabled = false;
            richTextBox1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            richTextBox1.Location = new Point(68, 12);
            richTextBox1.Margin = new Padding(4);
            richTextBox1.MaxLength = 10;
            richTextBox1.Multiline = false;
            richTextBox1.Name = "richTextBox1";
            richTextBox1.Size = new Size(100, 23);
            richTextBox1.TabIndex = 8;
            richTextBox1.Text = "";
            label1.AutoSize = true;
            label1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.FromArgb(28, 28, 28);
            label1.Location = new Point(16, 12);
            label1.Margin = new Padding(8);
            label1.Name = "label1";
            label1.Size = new Size(41, 15);
            label1.TabIndex = 7;
            label1.Text = "Name";
            panel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel2.BackColor = Color.FromArgb(240, 240, 245);
            panel2.Controls.Add(panel17);
            panel2.Controls.Add(panel16);
            panel2.Controls.Add(panel11);
            panel2.Controls.Add(panel8);
            panel2.Location = new Point(223, 27);
            panel2.Margin = new Padding(8);
            panel2.Name = "panel2";
            panel2.Size = new Size(228, 176);
            panel2.TabIndex = 16;
            panel17.BackColor = Color.FromArgb(83, 83, 93);
            panel17.Dock = DockStyle.Bottom;
            panel17.Location = new Point(0, 136);
            panel17.Name = "panel17";
            panel17.Size = new Size(228, 8);
            panel17.TabIndex = 18;
            panel16.BackColor = Color.FromArgb(36, 36, 36);
            panel16.Controls.Add(button4);
            panel16.Dock = DockStyle.Bottom;
            panel16.Location = new Point(0, 144);
            panel16.Name = "panel16";
            panel16.Size = new Size(228, 32);
            panel16.TabIndex = 13;
            button4.BackColor = Color.FromArgb(148, 214, 112);
            button4.Dock = DockStyle.Right;
            button4.FlatAppearance.BorderSize = 0;
            button4.FlatStyle = FlatStyle.Flat;
            button4.ForeColor = Color.FromArgb(28, 28, 28);
            button4.Image = Properties.Resources.StatusOK_32xMD;
            button4.Location = new Point(196, 0);
            button4.MaximumSize = new Size(32, 32);
            button4.Name = "button4";
            button4.Size = new Size(32, 32);
            button4.TabIndex = 3;
            toolTip1.SetToolTip(button4, "These are the user and password the app will use to send commands to the lane");
            button4.UseVisualStyleBackColor = false;
            button4.Click += new EventHandler(button4_Click);
            panel11.AutoSize = true;
            panel11.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel11.BackColor = Color.FromArgb(225, 225, 230);
            panel11.Controls.Add(panel12);
            panel11.Location = new Point(9, 71);
            panel11.Margin = new Padding(0);
            panel11.Name = "panel11";
            panel11.Padding = new Padding(2);
            panel11.Size = new Size(210, 49);
            panel11.TabIndex = 12;
            panel12.AutoSize = true;
            panel12.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel12.BackColor = Color.FromArgb(245, 245, 250);
            panel12.Controls.Add(richTextBox4);
            panel12.Controls.Add(label4);
            panel12.ForeColor = Color.FromArgb(230, 230, 234);
            panel12.Location = new Point(2, 2);
            panel12.Margin = new Padding(0);
            panel12.Name = "panel12";
            panel12.Padding = new Padding(8);
            panel12.Size = new Size(206, 45);
            panel12.TabIndex = 9;
            richTextBox4.BackColor = Color.FromArgb(252, 252, 255);
            richTextBox4.BorderStyle = BorderStyle.None;
            richTextBox4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            richTextBox4.Location = new Point(94, 10);
            richTextBox4.Margin = new Padding(4);
            richTextBox4.MaxLength = 10;
            richTextBox4.Multiline = false;
            richTextBox4.Name = "richTextBox4";
            richTextBox4.Size = new Size(100, 23);
            richTextBox4.TabIndex = 8;
            richTextBox4.Text = "";
            richTextBox4.TextChanged += new EventHandler(richTextBox4_TextChanged);
            label4.AutoSize = true;
            label4.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.ForeColor = Color.FromArgb(28, 28, 28);
            label4.Location = new Point(16, 12);
            label4.Margin = new Padding(8);
            label4.Name = "label4";
            label4.Size = new Size(61, 15);
            label4.TabIndex = 7;
            label4.Text = "Password";
            panel8.AutoSize = true;
            panel8.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel8.BackColor = Color.FromArgb(225, 225, 230);
            panel8.Controls.Add(panel10);
            panel8.Location = new Point(9, 9);
            panel8.Margin = new Padding(0);
            panel8.Name = "panel8";
            panel8.Padding = new Padding(2);
            panel8.Size = new Size(210, 51);
            panel8.TabIndex = 12;
            panel10.AutoSize = true;
            panel10.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel10.BackColor = Color.FromArgb(245, 245, 250);
            panel10.Controls.Add(richTextBox3);
            panel10.Controls.Add(label3);
            panel10.ForeColor = Color.FromArgb(230, 230, 234);
            panel10.Location = new Point(2, 2);
            panel10.Margin = new Padding(0);
            panel10.Name = "panel10";
            panel10.Padding = new Padding(8);
            panel10.Size = new Size(206, 47);
            panel10.TabIndex = 9;
            richTextBox3.BackColor = Color.FromArgb(252, 252, 255);
            richTextBox3.BorderStyle = BorderStyle.None;
            richTextBox3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            richTextBox3.Location = new Point(94, 12);
            richTextBox3.Margin = new Padding(4);
            richTextBox3.MaxLength = 10;
            richTextBox3.Multiline = false;
            richTextBox3.Name = "richTextBox3";
            richTextBox3.Size = new Size(100, 23);
            richTextBox3.TabIndex = 8;
            richTextBox3.Text = "";
            richTextBox3.TextChanged += new EventHandler(richTextBox4_TextChanged);
            label3.AutoSize = true;
            label3.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.ForeColor = Color.FromArgb(28, 28, 28);
            label3.Location = new Point(16, 12);
            label3.Margin = new Padding(8);
            label3.Name = "label3";
            label3.Size = new Size(33, 15);
            label3.TabIndex = 7;
            label3.Text = "User";
            panel4.BackColor = Color.FromArgb(237, 237, 242);
            panel4.Controls.Add(panel2);
            panel4.Controls.Add(panel1);
            panel4.Location = new Point(8, 8);
            panel4.Margin = new Padding(8);
            panel4.Name = "panel4";
            panel4.Padding = new Padding(16);
            panel4.Size = new Size(462, 224);
            panel4.TabIndex = 2;
            button2.Dock = DockStyle.Left;
            button2.FlatAppearance.BorderSize = 0;
            button2.FlatStyle = FlatStyle.Flat;
            button2.Image = Properties.Resources.user_32xMD;
            button2.Location = new Point(80, 0);
            button2.Margin = new Padding(0);
            button2.Name = "button2";
            button2.Size = new Size(40, 40);
            button2.TabIndex = 1;
            toolTip1.SetToolTip(button2, "User Administration Settings");
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);
            panel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel3.BackColor = Color.FromArgb(28, 28, 28);
            panel3.Controls.Add(button2);
            panel3.Controls.Add(button1);
            panel3.Controls.Add(button5);
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new Point(0, 240);
            panel3.Margin = new Padding(0);
            panel3.Name = "panel3";
            panel3.Size = new Size(479, 40);
            panel3.TabIndex = 18;
            button1.Dock = DockStyle.Left;
            button1.FlatAppearance.BorderSize = 0;
            button1.FlatStyle = FlatStyle.Flat;
            button1.Image = Properties.Resources.Settings_32xMD;
            button1.Location = new Point(40, 0);
            button1.Margin = new Padding(0);
            button1.Name = "button1";
            button1.Size = new Size(40, 40);
            button1.TabIndex = 2;
            toolTip1.SetToolTip(button1, "Network Configuration Settings");
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);
            button5.Dock = DockStyle.Left;
            button5.FlatAppearance.BorderSize = 0;
            button5.FlatStyle = FlatStyle.Flat;
            button5.Image = Properties.Resources.Web_32xMD;
            button5.Location = new Point(0, 0);
            button5.Margin = new Padding(0);
            button5.Name = "button5";
            button5.Size = new Size(40, 40);
            button5.TabIndex = 3;
            toolTip1.SetToolTip(button5, "Connect Page");
            button5.UseVisualStyleBackColor = true;
            button5.Click += new EventHandler(button5_Click);
            panel14.BackColor = Color.FromArgb(240, 240, 245);
            panel14.Dock = DockStyle.Bottom;
            panel14.Location = new Point(0, 280);
            panel14.Name = "panel14";
            panel14.Size = new Size(479, 12);
            panel14.TabIndex = 19;
            button3.BackColor = Color.Tomato;
            button3.DialogResult = DialogResult.Cancel;
            button3.Dock = DockStyle.Right;
            button3.FlatAppearance.BorderSize = 0;
            button3.FlatStyle = FlatStyle.Flat;
            button3.ForeColor = SystemColors.Control;
            button3.Image = Properties.Resources.Close_white;
            button3.Location = new Point(4, 0);
            button3.Margin = new Padding(0);
            button3.MaximumSize = new Size(28, 28);
            button3.Name = "button3";
            button3.Size = new Size(28, 28);
            button3.TabIndex = 20;
            button3.UseVisualStyleBackColor = false;
            panel15.Controls.Add(button3);
            panel15.Dock = DockStyle.Right;
            panel15.Location = new Point(447, 0);
            panel15.Margin = new Padding(0);
            panel15.MaximumSize = new Size(32, 32);
            panel15.Name = "panel15";
            panel15.Size = new Size(32, 32);
            panel15.TabIndex = 21;
            panel13.BackColor = Color.FromArgb(83, 83, 93);
            panel13.Dock = DockStyle.Bottom;
            panel13.Location = new Point(0, 232);
            panel13.Name = "panel13";
            panel13.Size = new Size(479, 8);
            panel13.TabIndex = 17;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.FromArgb(230, 230, 234);
            CancelButton = button3;
            ClientSize = new Size(479, 292);
            Controls.Add(panel15);
            Controls.Add(panel4);
            Controls.Add(panel13);
            Controls.Add(panel3);
            Controls.Add(panel14);
            FormBorderStyle = FormBorderStyle.None;
            Name = "LaneInfo";
            StartPosition = FormStartPosition.CenterParent;
            Text = "LaneInfo";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            panel9.ResumeLayout(false);
            panel9.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel16.ResumeLayout(false);
            panel11.ResumeLayout(false);
            panel11.PerformLayout();
            panel12.ResumeLayout(false);
            panel12.PerformLayout();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            panel4.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel15.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
