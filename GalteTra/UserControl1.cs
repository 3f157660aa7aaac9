/*
 * A fixed-size tile built from one Lane: the name in bold, the IP and product type on two lines
 * below it, and a public green button that the panel wires up.
 */
using System.Drawing;
using System.Windows.Forms;
using Soldalix;

namespace GalteTra
{
    /// <summary>
    /// The tile of a found lane in the search panel: its name, IP and product, and button1, which
    /// adds it to the group.
    /// </summary>
    public class UserControl1 : UserControl
    {
        public Button button1;
        private Label label1;
        private Label label2;

        public UserControl1(Lane l)
        {
            InitializeComponent();
            // Trim removes any surrounding whitespace from the lane name before it is shown.
            label1.Text = l.Name.Trim();
            label2.Text = l.IP + "\r\n" + l.ProductType.AsStringValue();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            button1 = new Button();
            SuspendLayout();
            label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(8, 6);
            label1.Name = "label1";
            label1.Size = new Size(176, 18);
            label2.Location = new Point(8, 26);
            label2.Name = "label2";
            label2.Size = new Size(176, 32);
            button1.BackColor = Color.FromArgb(148, 214, 112);
            button1.FlatAppearance.BorderSize = 0;
            button1.FlatStyle = FlatStyle.Flat;
            button1.Location = new Point(192, 16);
            button1.Name = "button1";
            button1.Size = new Size(48, 32);
            button1.Text = "Add";
            button1.UseVisualStyleBackColor = false;
            BackColor = Color.FromArgb(245, 245, 250);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(button1);
            Margin = new Padding(0, 0, 0, 8);
            Name = "UserControl1";
            Size = new Size(248, 64);
            ResumeLayout(false);
        }
    }
}
