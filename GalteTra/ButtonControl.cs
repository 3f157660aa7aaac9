/*
 * Holds a borderless, transparent 48 by 48 button in a one-cell table that fills the control, and
 * the button's None anchor keeps it centred at any size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GalteTra
{
    /// <summary>
    /// A lane's command button, centred in its grid cell.
    /// </summary>
    public class ButtonControl : UserControl
    {
        public TableLayoutPanel tableLayoutPanel1;
        public Button button1;

        public ButtonControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            button1 = new Button();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(button1, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            button1.Anchor = AnchorStyles.None;
            button1.BackColor = Color.Transparent;
            button1.FlatAppearance.BorderSize = 0;
            button1.FlatStyle = FlatStyle.Flat;
            button1.Name = "button1";
            button1.Size = new Size(48, 48);
            button1.UseVisualStyleBackColor = false;
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(0);
            Name = "ButtonControl";
            Size = new Size(100, 60);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
