using Soldalix;
using System;
using System.Windows.Forms;

namespace GalteTra
{
    partial class Form1 : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.agreementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.group_TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.access_TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.edit_TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.merge_TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.remove_TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.delete_TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.laneInfo_TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.reverse_TSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.laneUCContainer1 = new GalteTra.LaneSetUCContainer();
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.menuStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1062, 40);
            this.panel1.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.group_TSMI,
            this.access_TSMI,
            this.edit_TSMI,
            this.merge_TSMI,
            this.remove_TSMI,
            this.delete_TSMI,
            this.laneInfo_TSMI,
            this.reverse_TSMI});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(1062, 40);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.agreementToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(66, 36);
            this.toolStripMenuItem1.Text = "FastCmd";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(133, 22);
            this.toolStripMenuItem2.Text = "About";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // agreementToolStripMenuItem
            // 
            this.agreementToolStripMenuItem.Name = "agreementToolStripMenuItem";
            this.agreementToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.agreementToolStripMenuItem.Text = "Agreement";
            this.agreementToolStripMenuItem.Click += new System.EventHandler(this.agreementToolStripMenuItem_Click);
            // 
            // group_TSMI
            // 
            this.group_TSMI.AutoSize = false;
            this.group_TSMI.Image = global::GalteTra.Properties.Resources.Add_16xMD_white;
            this.group_TSMI.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.group_TSMI.Name = "group_TSMI";
            this.group_TSMI.Padding = new System.Windows.Forms.Padding(32, 0, 16, 0);
            this.group_TSMI.Size = new System.Drawing.Size(94, 40);
            this.group_TSMI.Text = "Add Group";
            this.group_TSMI.ToolTipText = "Add a new group";
            this.group_TSMI.Click += new System.EventHandler(this.group_TSMI_Click);
            // 
            // access_TSMI
            // 
            this.access_TSMI.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.access_TSMI.AutoSize = false;
            this.access_TSMI.Image = global::GalteTra.Properties.Resources.User_16x;
            this.access_TSMI.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.access_TSMI.Name = "access_TSMI";
            this.access_TSMI.Padding = new System.Windows.Forms.Padding(16, 0, 32, 0);
            this.access_TSMI.Size = new System.Drawing.Size(125, 40);
            this.access_TSMI.Text = "Single Access";
            this.access_TSMI.ToolTipText = "Single or multiple access";
            this.access_TSMI.Click += new System.EventHandler(this.multipleAccess_TSMI_Click);
            // 
            // edit_TSMI
            // 
            this.edit_TSMI.AutoSize = false;
            this.edit_TSMI.Enabled = false;
            this.edit_TSMI.Image = global::GalteTra.Properties.Resources.Edit_grey_32x;
            this.edit_TSMI.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.edit_TSMI.Name = "edit_TSMI";
            this.edit_TSMI.Padding = new System.Windows.Forms.Padding(16, 0, 16, 0);
            this.edit_TSMI.Size = new System.Drawing.Size(125, 40);
            this.edit_TSMI.Text = "Edit Group";
            this.edit_TSMI.ToolTipText = "Make changes to the setup";
            this.edit_TSMI.Visible = false;
            this.edit_TSMI.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // merge_TSMI
            // 
            this.merge_TSMI.AutoSize = false;
            this.merge_TSMI.Enabled = false;
            this.merge_TSMI.Image = global::GalteTra.Properties.Resources.Link_16x;
            this.merge_TSMI.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.merge_TSMI.Name = "merge_TSMI";
            this.merge_TSMI.Padding = new System.Windows.Forms.Padding(16, 0, 16, 0);
            this.merge_TSMI.Size = new System.Drawing.Size(100, 40);
            this.merge_TSMI.Text = "Merge";
            this.merge_TSMI.ToolTipText = "Split or join the selected lanes";
            this.merge_TSMI.Visible = false;
            // 
            // remove_TSMI
            // 
            this.remove_TSMI.AutoSize = false;
            this.remove_TSMI.Enabled = false;
            this.remove_TSMI.Image = global::GalteTra.Properties.Resources.Remove_color_16x;
            this.remove_TSMI.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.remove_TSMI.Name = "remove_TSMI";
            this.remove_TSMI.Padding = new System.Windows.Forms.Padding(16, 0, 16, 0);
            this.remove_TSMI.Size = new System.Drawing.Size(94, 40);
            this.remove_TSMI.Text = "Remove";
            this.remove_TSMI.ToolTipText = "Remove selected";
            this.remove_TSMI.Visible = false;
            this.remove_TSMI.Click += new System.EventHandler(this.remove_TSMI_Click);
            // 
            // delete_TSMI
            // 
            this.delete_TSMI.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.delete_TSMI.AutoSize = false;
            this.delete_TSMI.Image = global::GalteTra.Properties.Resources.Remove_color_16x;
            this.delete_TSMI.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.delete_TSMI.Name = "delete_TSMI";
            this.delete_TSMI.Padding = new System.Windows.Forms.Padding(16, 0, 16, 0);
            this.delete_TSMI.Size = new System.Drawing.Size(94, 40);
            this.delete_TSMI.Text = "Delete Group";
            this.delete_TSMI.ToolTipText = "Delete the group";
            this.delete_TSMI.Visible = false;
            this.delete_TSMI.Click += new System.EventHandler(this.removeGroup_TSMI_Click);
            // 
            // laneInfo_TSMI
            // 
            this.laneInfo_TSMI.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.laneInfo_TSMI.AutoSize = false;
            this.laneInfo_TSMI.Enabled = false;
            this.laneInfo_TSMI.Image = global::GalteTra.Properties.Resources.LaneInfo2_2;
            this.laneInfo_TSMI.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.laneInfo_TSMI.Name = "laneInfo_TSMI";
            this.laneInfo_TSMI.Padding = new System.Windows.Forms.Padding(16, 0, 16, 0);
            this.laneInfo_TSMI.Size = new System.Drawing.Size(100, 40);
            this.laneInfo_TSMI.Text = "Lane Info";
            this.laneInfo_TSMI.ToolTipText = "View lane information";
            this.laneInfo_TSMI.Visible = false;
            this.laneInfo_TSMI.Click += new System.EventHandler(this.editLane_TSMI_Click);
            // 
            // reverse_TSMI
            // 
            this.reverse_TSMI.AutoSize = false;
            this.reverse_TSMI.Enabled = false;
            this.reverse_TSMI.Image = global::GalteTra.Properties.Resources.FlipVertical_16x;
            this.reverse_TSMI.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.reverse_TSMI.Name = "reverse_TSMI";
            this.reverse_TSMI.Padding = new System.Windows.Forms.Padding(16, 0, 16, 0);
            this.reverse_TSMI.Size = new System.Drawing.Size(94, 40);
            this.reverse_TSMI.Text = "Reversed";
            this.reverse_TSMI.ToolTipText = "Reverse the selected lanes";
            this.reverse_TSMI.Visible = false;
            this.reverse_TSMI.Click += new System.EventHandler(this.reverse_TSMI_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 42);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1062, 12);
            this.panel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.panel14);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.flowLayoutPanel1);
            this.panel3.Controls.Add(this.panel9);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(1062, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(40, 551);
            this.panel3.TabIndex = 2;
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.DarkGray;
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(0, 53);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(40, 1);
            this.panel14.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Gainsboro;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 41);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(40, 12);
            this.panel4.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 41);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(8);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(8, 24, 8, 8);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(40, 510);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.DarkGray;
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 40);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(40, 1);
            this.panel9.TabIndex = 5;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.button1);
            this.panel6.Controls.Add(this.button2);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(40, 40);
            this.panel6.TabIndex = 4;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.Dock = System.Windows.Forms.DockStyle.Left;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.button1.Image = global::GalteTra.Properties.Resources.Search_32x;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(248, 40);
            this.button1.TabIndex = 2;
            this.button1.Text = "            Find Lanes";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.button1, "Seach for Soldalix products on the local network");
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = global::GalteTra.Properties.Resources.ExpandChevronRightGroup_16x;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button2.Dock = System.Windows.Forms.DockStyle.Right;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(0, 0);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(40, 40);
            this.button2.TabIndex = 3;
            this.toolTip1.SetToolTip(this.button2, "Dock the search panel");
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.Controls.Add(this.button5);
            this.panel5.Controls.Add(this.button4);
            this.panel5.Controls.Add(this.button3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 516);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1062, 36);
            this.panel5.TabIndex = 5;
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Transparent;
            this.button5.Dock = System.Windows.Forms.DockStyle.Right;
            this.button5.FlatAppearance.BorderSize = 0;
            this.button5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.button5.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.ForeColor = System.Drawing.SystemColors.Control;
            this.button5.Image = global::GalteTra.Properties.Resources.unlock_16xLG_2;
            this.button5.Location = new System.Drawing.Point(1026, 0);
            this.button5.Margin = new System.Windows.Forms.Padding(0);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(36, 36);
            this.button5.TabIndex = 3;
            this.button5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.button5, "Lock the setup");
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.lockButton_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Transparent;
            this.button4.Dock = System.Windows.Forms.DockStyle.Left;
            this.button4.Enabled = false;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.button4.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Image = global::GalteTra.Properties.Resources.RightArrow;
            this.button4.Location = new System.Drawing.Point(36, 0);
            this.button4.Margin = new System.Windows.Forms.Padding(0);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(36, 36);
            this.button4.TabIndex = 1;
            this.toolTip1.SetToolTip(this.button4, "Next group");
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.Dock = System.Windows.Forms.DockStyle.Left;
            this.button3.Enabled = false;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.button3.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Image = global::GalteTra.Properties.Resources.LeftArrow;
            this.button3.Location = new System.Drawing.Point(0, 0);
            this.button3.Margin = new System.Windows.Forms.Padding(0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(36, 36);
            this.button3.TabIndex = 0;
            this.toolTip1.SetToolTip(this.button3, "Previous group");
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.panel7.Controls.Add(this.panel11);
            this.panel7.Controls.Add(this.laneUCContainer1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 54);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1062, 462);
            this.panel7.TabIndex = 6;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.Silver;
            this.panel11.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel11.Location = new System.Drawing.Point(1061, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(1, 462);
            this.panel11.TabIndex = 1;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.DarkGray;
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 54);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1062, 1);
            this.panel8.TabIndex = 7;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.DarkGray;
            this.panel10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel10.Location = new System.Drawing.Point(0, 515);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1062, 1);
            this.panel10.TabIndex = 8;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.DarkGray;
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 41);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(1062, 1);
            this.panel12.TabIndex = 9;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(37)))), ((int)(((byte)(32)))));
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(0, 0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(1102, 1);
            this.panel13.TabIndex = 10;
            // 
            // laneUCContainer1
            // 
            this.laneUCContainer1.BackColor = System.Drawing.Color.Transparent;
            this.laneUCContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.laneUCContainer1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.laneUCContainer1.Location = new System.Drawing.Point(0, 0);
            this.laneUCContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.laneUCContainer1.Name = "laneUCContainer1";
            this.laneUCContainer1.Padding = new System.Windows.Forms.Padding(50, 10, 50, 10);
            this.laneUCContainer1.Size = new System.Drawing.Size(1062, 462);
            this.laneUCContainer1.TabIndex = 0;
            this.laneUCContainer1.Load += new System.EventHandler(this.Container1_Load);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(1102, 552);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel13);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(350, 400);
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Soldalix - FastCmd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        


        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ToolTip toolTip1;
        private LaneSetUCContainer laneUCContainer1;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem group_TSMI;
        private System.Windows.Forms.ToolStripMenuItem access_TSMI;
        private System.Windows.Forms.ToolStripMenuItem edit_TSMI;
        private System.Windows.Forms.ToolStripMenuItem merge_TSMI;
        private System.Windows.Forms.ToolStripMenuItem remove_TSMI;
        private System.Windows.Forms.ToolStripMenuItem laneInfo_TSMI;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ToolStripMenuItem delete_TSMI;
        private System.Windows.Forms.ToolStripMenuItem reverse_TSMI;
        private System.Windows.Forms.Button button5;
        private Panel panel9;
        private Panel panel8;
        private Panel panel10;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel11;
        private Panel panel12;
        private Panel panel13;
        private Panel panel14;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem agreementToolStripMenuItem;
    }
}
