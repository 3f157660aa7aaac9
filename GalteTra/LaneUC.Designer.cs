using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalteTra
{
    partial class LaneUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.upperButtonControl = new GalteTra.ButtonControl();
            this.lowerButtonControl = new GalteTra.ButtonControl();
            this.leftHandPictureBox = new System.Windows.Forms.PictureBox();
            this.rightHandPictureBox = new System.Windows.Forms.PictureBox();
            this.laneNameLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.leftHandPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightHandPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // userControl31
            // 
            this.upperButtonControl.BackColor = System.Drawing.Color.Transparent;
            this.upperButtonControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upperButtonControl.Location = new System.Drawing.Point(0, 0);
            this.upperButtonControl.Margin = new System.Windows.Forms.Padding(0);
            this.upperButtonControl.Name = "userControl31";
            this.upperButtonControl.Size = new System.Drawing.Size(282, 71);
            this.upperButtonControl.TabIndex = 0;
            // 
            // userControl32
            // 
            this.lowerButtonControl.BackColor = System.Drawing.Color.Transparent;
            this.lowerButtonControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lowerButtonControl.Location = new System.Drawing.Point(0, 0);
            this.lowerButtonControl.Margin = new System.Windows.Forms.Padding(0);
            this.lowerButtonControl.Name = "userControl32";
            this.lowerButtonControl.Size = new System.Drawing.Size(282, 71);
            this.lowerButtonControl.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.leftHandPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftHandPictureBox.Location = new System.Drawing.Point(0, 0);
            this.leftHandPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.leftHandPictureBox.Name = "pictureBox1";
            this.leftHandPictureBox.Size = new System.Drawing.Size(100, 50);
            this.leftHandPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.leftHandPictureBox.TabIndex = 0;
            this.leftHandPictureBox.TabStop = false;
            // 
            // pictureBox2
            // 
            this.rightHandPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightHandPictureBox.Location = new System.Drawing.Point(0, 0);
            this.rightHandPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.rightHandPictureBox.Name = "pictureBox2";
            this.rightHandPictureBox.Size = new System.Drawing.Size(100, 50);
            this.rightHandPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.rightHandPictureBox.TabIndex = 0;
            this.rightHandPictureBox.TabStop = false;
            // 
            // Lane_Name
            // 
            this.laneNameLabel.AutoSize = true;
            this.laneNameLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(250)))));
            this.laneNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.laneNameLabel.Location = new System.Drawing.Point(0, 0);
            this.laneNameLabel.Margin = new System.Windows.Forms.Padding(0);
            this.laneNameLabel.Name = "label1";
            this.laneNameLabel.Size = new System.Drawing.Size(100, 23);
            this.laneNameLabel.TabIndex = 0;
            this.laneNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LaneUserControl
            // 
            ((System.ComponentModel.ISupportInitialize)(this.leftHandPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightHandPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected internal ButtonControl upperButtonControl;
        protected internal ButtonControl lowerButtonControl;
        protected internal PictureBox leftHandPictureBox;
        protected internal PictureBox rightHandPictureBox;
        protected internal Label laneNameLabel;
    }
}
