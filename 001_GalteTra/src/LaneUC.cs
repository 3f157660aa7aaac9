namespace GalteTra
{
    using Soldalix;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Barrier = Soldalix.Barrier;
    using Label = System.Windows.Forms.Label;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    public class LaneUC : Control
    {
        protected internal EventHandler SetRightImage, SetLeftImage;
        private bool singleAccess = true;
        private Color backColor;
        private bool singleNotMulti;
        private Lane lane;
        private IContainer components;
        protected internal ButtonControl upperButtonControl;
        protected internal ButtonControl lowerButtonControl;
        protected internal PictureBox leftHandPictureBox;
        protected internal PictureBox rightHandPictureBox;
        protected internal Label laneNameLabel;
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        protected internal event EventHandler Click;

        public LaneUC(Lane l)
        {
            if (l == null)
                throw new ArgumentNullException("LaneUC does not accept a null argument");
            this.InitializeComponent();
            this.lane = l;
            this.laneNameLabel.Text = this.lane.Name.Trim();
            this.leftHandPictureBox.Image = this.GetLeftImage();
            this.rightHandPictureBox.Image = this.GetRightImage();
            this.lane.TSPStateChanged += LaneTSPStateChanged;
            this.SetRightImage = delegate (object sender, EventArgs e)
            {
                if (rightHandPictureBox.InvokeRequired)
                {
                    rightHandPictureBox.Invoke(new MethodInvoker(delegate()
                    {
                        rightHandPictureBox.Image = GetRightImage();
                    }));
                }
                else
                { rightHandPictureBox.Image = GetRightImage(); }
            };
            this.SetLeftImage = delegate (object sender, EventArgs e)
            {
                if (leftHandPictureBox.InvokeRequired)
                {
                    leftHandPictureBox.Invoke(new MethodInvoker(delegate()
                    {
                        leftHandPictureBox.Image = GetLeftImage();
                    }));
                }
                else
                { leftHandPictureBox.Image = GetLeftImage(); }
            };

            if (!this.Lane.Reversed)
            {
                if (this.Lane.Rx.Type != PedestalType.SimpleIx)
                    ((Pedestal)this.Lane.Rx).Barrier.PositionChanged += this.SetLeftImage;
                if (this.Lane.Tx.Type != PedestalType.SimpleIx)
                {
                    ((Pedestal)this.Lane.Tx).Barrier.PositionChanged += this.SetRightImage;
                }
                else
                {
                    ((InterLane)this.Lane.Tx).Rx_Barrier.PositionChanged += this.SetRightImage;
                    ((InterLane)this.Lane.Tx).Tx_Barrier.PositionChanged += this.SetRightImage;
                }
            }
            else
            {
                if (this.Lane.Tx.Type != PedestalType.SimpleIx)
                    ((Pedestal)this.Lane.Tx).Barrier.PositionChanged += this.SetLeftImage;
                if (this.Lane.Rx.Type != PedestalType.SimpleIx)
                {
                    ((Pedestal)this.Lane.Rx).Barrier.PositionChanged += this.SetRightImage;
                }
                else
                {
                    ((InterLane)this.Lane.Rx).Rx_Barrier.PositionChanged += this.SetRightImage;
                    ((InterLane)this.Lane.Rx).Tx_Barrier.PositionChanged += this.SetRightImage;
                }
            }
            
            this.upperButtonControl.button1.Image = GalteTra.Properties.Resources.Single_Down_Grey;
            this.lowerButtonControl.button1.Image = GalteTra.Properties.Resources.Single_Up_Grey;
            this.upperButtonControl.button1.Click += this.SingleEntry;
            this.lowerButtonControl.button1.Click += this.SingleExit;
            
            this.singleNotMulti = true;
            this.leftHandPictureBox.Click += OnClick;
            this.rightHandPictureBox.Click += OnClick;
            this.upperButtonControl.tableLayoutPanel1.Click += OnClick;
            this.lowerButtonControl.tableLayoutPanel1.Click += OnClick;
            this.laneNameLabel.Click += OnClick;

        }

        public void OnClick(object sender, EventArgs e)
        {
            if (Click != null)
                Click(this, e);
        }

        public Color BackColor
        {
            get
            {
                return this.backColor;
            }
            set
            {
                Color c;
                if ((Lane.Reversed ? Lane.Rx.Type : Lane.Tx.Type) != PedestalType.SimpleIx || value == Color.FromArgb(245, 245, 250))
                {
                    this.rightHandPictureBox.BackColor = value;
                }
                else
                {
                    this.rightHandPictureBox.BackColor = Color.FromArgb(245, 245, 250);
                }

                this.upperButtonControl.BackColor = this.lowerButtonControl.BackColor = this.leftHandPictureBox.BackColor = this.laneNameLabel.BackColor = this.backColor = c = value;

            }
        }

        public bool SingleAccess
        {
            get
            {
                return this.singleAccess;
            }
            set
            {
                if (this.singleAccess != value)
                {
                    if (value)
                    {
                        this.upperButtonControl.button1.Image = GalteTra.Properties.Resources.Single_Down_Grey;
                        this.lowerButtonControl.button1.Image = GalteTra.Properties.Resources.Single_Up_Grey;
                        this.SetSingleEntry();
                    }
                    else
                    {
                        this.upperButtonControl.button1.Image = GalteTra.Properties.Resources.Multi_Down_Grey;
                        this.lowerButtonControl.button1.Image = GalteTra.Properties.Resources.Multi_Up_Grey;
                        this.SetMultipleEntry();
                    }
                    this.singleAccess = value;
                }
            }
        }
        public Lane Lane
        {
            get { return this.lane; }
        }
        private void SingleEntry(object sender, EventArgs e)
        {
            this.lane.Cmd_SingleEntry();
        }
        private void MultipleEntry(object sender, EventArgs e)
        {
            this.lane.Cmd_MultiEntry();
        }
        private void SingleExit(object sender, EventArgs e)
        {
            this.lane.Cmd_SingleExit();
        }
        private void MultipleExit(object sender, EventArgs e)
        {
            this.lane.Cmd_MultiExit();
        }
        public void SetMultipleEntry()
        {
            if (this.singleNotMulti)
            {
                this.upperButtonControl.button1.Click -= this.SingleEntry;
                this.lowerButtonControl.button1.Click -= this.SingleExit;
                this.upperButtonControl.button1.Click += this.MultipleEntry;
                this.lowerButtonControl.button1.Click += this.MultipleExit;
                this.singleNotMulti = false;
            }
        }
        public void SetSingleEntry()
        {
            if (!this.singleNotMulti)
            {
                this.upperButtonControl.button1.Click -= this.MultipleEntry;
                this.lowerButtonControl.button1.Click -= this.MultipleExit;
                this.upperButtonControl.button1.Click += this.SingleEntry;
                this.lowerButtonControl.button1.Click += this.SingleExit;
                this.singleNotMulti = true;
            }
        }
        private void LaneTSPStateChanged(object sender, Lane.LaneEventArgs e)
        {
            if (InvokeRequired) { Invoke(new MethodInvoker(delegate()
            {
                this.SetButtonImages();
            })); }
            else { this.SetButtonImages(); }
        }
        private void SetButtonImages()
        {
            this.upperButtonControl.button1.Image
                = this.singleNotMulti
                ? (this.Lane.TSP & (this.Lane.Reversed ? 8 : 2)) == 0
                    ? GalteTra.Properties.Resources.Single_Down_Grey
                    : GalteTra.Properties.Resources.Single_Down_Green
                : (this.Lane.TSP & (this.Lane.Reversed ? 4 : 1)) == 0
                    ? GalteTra.Properties.Resources.Multi_Down_Grey
                    : GalteTra.Properties.Resources.Multi_Down_Green;


            this.lowerButtonControl.button1.Image
                = this.singleNotMulti
                ? (this.Lane.TSP & (this.Lane.Reversed ? 2 : 8)) == 0
                    ? GalteTra.Properties.Resources.Single_Up_Grey
                    : GalteTra.Properties.Resources.Single_Up_Green
                : (this.Lane.TSP & (this.Lane.Reversed ? 1 : 4)) == 0
                    ? GalteTra.Properties.Resources.Multi_Up_Grey
                    : GalteTra.Properties.Resources.Multi_Up_Green;
        }
        internal static System.Drawing.Point label1_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("label1.TrayLocation", resourceCulture);
                return (System.Drawing.Point)(obj);
            }
        }
        
        internal static System.Drawing.Point pictureBox1_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("pictureBox1.TrayLocation", resourceCulture);
                return (System.Drawing.Point)(obj);
            }
        }
        
        internal static System.Drawing.Point pictureBox2_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("pictureBox2.TrayLocation", resourceCulture);
                return (System.Drawing.Point)(obj);
            }
        }
        
        internal static System.Drawing.Point userControl31_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("userControl31.TrayLocation", resourceCulture);
                return (System.Drawing.Point)(obj);
            }
        }
        
        internal static System.Drawing.Point userControl32_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("userControl32.TrayLocation", resourceCulture);
                return (System.Drawing.Point)(obj);
            }
        }

        private static Image[] GG150_Lh_images = {
            GalteTra.Properties.Resources.GG150_Lh_Cl,
            GalteTra.Properties.Resources.GG150_Lh_Ex,
            GalteTra.Properties.Resources.GG150_Lh_En,
            GalteTra.Properties.Resources.GG150_Lh_Bl
        };
        private static Image[] GG300_Lh_images = {
            GalteTra.Properties.Resources.GG300_Lh_Cl,
            GalteTra.Properties.Resources.GG300_Lh_Up,
            GalteTra.Properties.Resources.GG300_Lh_Down,
            GalteTra.Properties.Resources.GG300_Lh_Bl
        };
        private static Image[] IG300_Lh_images = {
            GalteTra.Properties.Resources.IG300_Lh_Cl,
            GalteTra.Properties.Resources.IG300_Lh_Up,
            GalteTra.Properties.Resources.IG300_Lh_Down,
            GalteTra.Properties.Resources.IG300_Lh_Bl
        };
        private static Image[] GW_Lh_images = {
            GalteTra.Properties.Resources.Gw_Lh_Cl,
            null,
            null,
            GalteTra.Properties.Resources.Gw_Lh_Bl
        };
        private static Image[] DD_Lh_images = {
            GalteTra.Properties.Resources.DD_Lh,
            GalteTra.Properties.Resources.DD_Lh_Rev
        };
        private static Image[] CL_Lh_images =
        {
            null,
            null,
            null,
            GalteTra.Properties.Resources.CL_Lh
        };

        private static Dictionary<ProductName, Image[]> Lh_images
            = new Dictionary<ProductName, Image[]>
            {
                { ProductName.Clear, CL_Lh_images },
                { ProductName.GG300, GG300_Lh_images },
                { ProductName.IG300, IG300_Lh_images },
                { ProductName.GG150, GG150_Lh_images },
                { ProductName.GG150_UR, GG150_Lh_images },
                { ProductName.GG150_RU, GG150_Lh_images },
                { ProductName.GG150_UL, GG150_Lh_images },
                { ProductName.GG150_LU, GG150_Lh_images },
                { ProductName.GateWorks, GW_Lh_images },
                { ProductName.GetGuard, GG150_Lh_images },
                { ProductName.BookEnd, GG150_Lh_images },
                { ProductName.Optical, GG150_Lh_images },
                { ProductName.DualDirection, DD_Lh_images }
            };

        private static Image[] GG150_Rh_images = {
            GalteTra.Properties.Resources.GG150_Rh_Cl,
            GalteTra.Properties.Resources.GG150_Rh_Ex,
            GalteTra.Properties.Resources.GG150_Rh_En,
            GalteTra.Properties.Resources.GG150_Rh_Bl
        };
        private static Image[] GG300_Rh_images = {
            GalteTra.Properties.Resources.GG300_Rh_Cl,
            GalteTra.Properties.Resources.GG300_Rh_Up,
            GalteTra.Properties.Resources.GG300_Rh_Down,
            GalteTra.Properties.Resources.GG300_Rh_Bl
        };
        private static Image[] IG300_Rh_images = {
            GalteTra.Properties.Resources.IG300_Rh_Cl,
            GalteTra.Properties.Resources.IG300_Rh_Up,
            GalteTra.Properties.Resources.IG300_Rh_Down,
            GalteTra.Properties.Resources.IG300_Rh_Bl
        };
        private static Image[] GW_Rh_images = {
            GalteTra.Properties.Resources.Gw_Rh_Cl,
            null,
            null,
            GalteTra.Properties.Resources.Gw_Rh_Bl
        };
        private static Image[] DD_Rh_images = {
            GalteTra.Properties.Resources.DD_Rh,
            GalteTra.Properties.Resources.DD_Rh_Rev
        };
        private static Image[] CL_Rh_images =
        {
            null,
            null,
            null,
            GalteTra.Properties.Resources.CL_Rh
        };

        private static Dictionary<ProductName, Image[]> Rh_images
            = new Dictionary<ProductName, Image[]>
            {
                { ProductName.Clear, CL_Rh_images },
                { ProductName.GG300, GG300_Rh_images },
                { ProductName.IG300, IG300_Rh_images },
                { ProductName.GG150, GG150_Rh_images },
                { ProductName.GG150_UR, GG150_Rh_images },
                { ProductName.GG150_RU, GG150_Rh_images },
                { ProductName.GG150_UL, GG150_Rh_images },
                { ProductName.GG150_LU, GG150_Rh_images },
                { ProductName.GateWorks, GW_Rh_images },
                { ProductName.GetGuard, GG150_Rh_images },
                { ProductName.BookEnd, GG150_Rh_images },
                { ProductName.Optical, GG150_Rh_images },
                { ProductName.DualDirection, DD_Rh_images }
            };

        private static Image[] GG150_Ix_Images = {
            GalteTra.Properties.Resources.GG150_Ix_ClCl,
            GalteTra.Properties.Resources.GG150_Ix_ClEx,
            GalteTra.Properties.Resources.GG150_Ix_ClEn,
            GalteTra.Properties.Resources.GG150_Ix_ClBl,
            GalteTra.Properties.Resources.GG150_Ix_ExCl,
            GalteTra.Properties.Resources.GG150_Ix_ExEx,
            GalteTra.Properties.Resources.GG150_Ix_ExEn,
            GalteTra.Properties.Resources.GG150_Ix_ExBl,
            GalteTra.Properties.Resources.GG150_Ix_EnCl,
            GalteTra.Properties.Resources.GG150_Ix_EnEx,
            GalteTra.Properties.Resources.GG150_Ix_EnEn,
            GalteTra.Properties.Resources.GG150_Ix_EnBl,
            GalteTra.Properties.Resources.GG150_Ix_BlCl,
            GalteTra.Properties.Resources.GG150_Ix_BlEx,
            GalteTra.Properties.Resources.GG150_Ix_BlEn,
            GalteTra.Properties.Resources.GG150_Ix_BlBl
        };
        private static Image[] GG300_Ix_Images = {
            GalteTra.Properties.Resources.GG300_Ix_ClCl,
            GalteTra.Properties.Resources.GG300_Ix_ClUp,
            GalteTra.Properties.Resources.GG300_Ix_ClDown,
            GalteTra.Properties.Resources.GG300_Ix_ClBl,
            GalteTra.Properties.Resources.GG300_Ix_UpCl,
            GalteTra.Properties.Resources.GG300_Ix_UpUp,
            GalteTra.Properties.Resources.GG300_Ix_UpDown,
            GalteTra.Properties.Resources.GG300_Ix_UpBl,
            GalteTra.Properties.Resources.GG300_Ix_DownCl,
            GalteTra.Properties.Resources.GG300_Ix_DownUp,
            GalteTra.Properties.Resources.GG300_Ix_DownDown,
            GalteTra.Properties.Resources.GG300_Ix_DownBl,
            GalteTra.Properties.Resources.GG300_Ix_BlCl,
            GalteTra.Properties.Resources.GG300_Ix_BlUp,
            GalteTra.Properties.Resources.GG300_Ix_BlDown,
            GalteTra.Properties.Resources.GG300_Ix_BlBl
        };
        private static Image[] IG300_Ix_Images = {
            GalteTra.Properties.Resources.IG300_Ix_ClCl,
            GalteTra.Properties.Resources.IG300_Ix_ClUp,
            GalteTra.Properties.Resources.IG300_Ix_ClDown,
            GalteTra.Properties.Resources.IG300_Ix_ClBl,
            GalteTra.Properties.Resources.IG300_Ix_UpCl,
            GalteTra.Properties.Resources.IG300_Ix_UpUp,
            GalteTra.Properties.Resources.IG300_Ix_UpDown,
            GalteTra.Properties.Resources.IG300_Ix_UpBl,
            GalteTra.Properties.Resources.IG300_Ix_DownCl,
            GalteTra.Properties.Resources.IG300_Ix_DownUp,
            GalteTra.Properties.Resources.IG300_Ix_DownDown,
            GalteTra.Properties.Resources.IG300_Ix_DownBl,
            GalteTra.Properties.Resources.IG300_Ix_BlCl,
            GalteTra.Properties.Resources.IG300_Ix_BlUp,
            GalteTra.Properties.Resources.IG300_Ix_BlDown,
            GalteTra.Properties.Resources.IG300_Ix_BlBl
        };
        private static Image[] SingleBarrierPosition_Ix_Images = {
            GalteTra.Properties.Resources.GG150_Ix_ClCl,
            null,
            null,
            GalteTra.Properties.Resources.GG150_Ix_ClBl,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            GalteTra.Properties.Resources.GG150_Ix_BlCl,
            null,
            null,
            GalteTra.Properties.Resources.GG150_Ix_BlBl
        };
        private static Image[] Optical_Ix_Images =
        {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            GalteTra.Properties.Resources.GG150_Ix_ClCl
        };
        private static Image[] GW_Ix_Images =
            {
                GalteTra.Properties.Resources.Gw_Ix_ClCl,
                null,
                null,
                GalteTra.Properties.Resources.Gw_Ix_ClBl,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                null,
                GalteTra.Properties.Resources.Gw_Ix_BlCl,
                null,
                null,
                GalteTra.Properties.Resources.Gw_Ix_BlBl
            };
        private static Image[] CL_Ix_images =
        {
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            GalteTra.Properties.Resources.CL_Ix
        };

        private static Dictionary<ProductName, Image[]> Ix_images
            = new Dictionary<ProductName, Image[]>
            { 
                { ProductName.Clear, Optical_Ix_Images },
                { ProductName.GG300, GG300_Ix_Images },
                { ProductName.IG300, IG300_Ix_Images },
                { ProductName.GG150, Optical_Ix_Images },
                { ProductName.GG150_UR, GG150_Ix_Images },
                { ProductName.GG150_RU, GG150_Ix_Images },
                { ProductName.GG150_UL, GG150_Ix_Images },
                { ProductName.GG150_LU, GG150_Ix_Images },
                { ProductName.GateWorks, GW_Ix_Images },
                { ProductName.GetGuard, SingleBarrierPosition_Ix_Images },
                { ProductName.BookEnd, SingleBarrierPosition_Ix_Images },
                { ProductName.Optical, SingleBarrierPosition_Ix_Images }
            };
        public Image GetLeftImage()
        {
            if ((this.Lane.Reversed ? this.Lane.Tx : this.Lane.Rx).Type != PedestalType.SimpleIx)
            {
                if (this.Lane.ProductType == ProductName.DualDirection)
                    return Lh_images[this.Lane.ProductType][this.Lane.Reversed ? 1 : 0];
                return Lh_images[this.Lane.ProductType][
                    GetPedestalImageIndex(this.Lane.Reversed
                        ? ((Pedestal)this.Lane.Tx).Barrier.Position
                        : ((Pedestal)this.Lane.Rx).Barrier.Position)];
            }
            else
                return null;
        }
        public Image GetRightImage()
        {
            if ((this.Lane.Reversed ? this.Lane.Rx.Type : this.Lane.Tx.Type) == PedestalType.SimpleIx)
            {
                if (this.Lane.ProductType == ProductName.IG300)
                    return Ix_images
                        [(Lane.Reversed ? ((InterLane)Lane.Rx).tx_lane : ((InterLane)Lane.Tx).rx_lane).ProductType]
                        [GetInterlaneImageIndex((Lane.Reversed ? ((InterLane)Lane.Rx).Rx_Barrier : ((InterLane)Lane.Tx).Tx_Barrier).Position,
                        (Lane.Reversed ? ((InterLane)Lane.Rx).Tx_Barrier : ((InterLane)Lane.Tx).Rx_Barrier).Position)];
                else
                    return Ix_images
                        [(ProductName)Lane.ProductType.AsIntID()]
                        [GetInterlaneImageIndex((Lane.Reversed ? ((InterLane)Lane.Rx).Rx_Barrier : ((InterLane)Lane.Tx).Tx_Barrier).Position,
                            (Lane.Reversed ? ((InterLane)Lane.Rx).Tx_Barrier : ((InterLane)Lane.Tx).Rx_Barrier).Position)];
            }
            else
            {
                if (this.Lane.ProductType == ProductName.DualDirection)
                    return Rh_images[this.Lane.ProductType][this.Lane.Reversed ? 1 : 0];
                return Rh_images[this.Lane.ProductType][
                    GetPedestalImageIndex(
                        ((Pedestal)(this.Lane.Reversed ? this.Lane.Rx : this.Lane.Tx)).Barrier.Position)];
            }
        }
        private int GetPedestalImageIndex(Barrier.BarrierPosition p)
        {
            switch (p)
            {
                case Barrier.BarrierPosition.Closed:
                    return 0;
                case Barrier.BarrierPosition.Arm_1:
                    return this.Lane.Reversed ? 1 : 2;
                case Barrier.BarrierPosition.Arm_2:
                    return this.Lane.Reversed ? 2 : 1;
                case Barrier.BarrierPosition.Position_3:
                    return 3;
                default:
                    return 3;
            }
        }
        private int GetInterlaneImageIndex(Barrier.BarrierPosition Lh, Barrier.BarrierPosition Rh)
        {
            var lhIndex = GetPedestalImageIndex(Lh);
            var rhIndex = GetPedestalImageIndex(Rh);
            return lhIndex * 4 + rhIndex;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.upperButtonControl = new ButtonControl();
            this.lowerButtonControl = new ButtonControl();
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
            // label1
            // 
            this.laneNameLabel.AutoSize = true;
            this.laneNameLabel.BackColor = Color.FromArgb(245, 245, 250);
            this.laneNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.laneNameLabel.Location = new System.Drawing.Point(0, 0);
            this.laneNameLabel.Margin = new System.Windows.Forms.Padding(0);
            this.laneNameLabel.Name = "label1";
            this.laneNameLabel.Size = new System.Drawing.Size(100, 23);
            this.laneNameLabel.TabIndex = 0;
            this.laneNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ((System.ComponentModel.ISupportInitialize)(this.leftHandPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightHandPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        internal LaneUC()
        {
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("GalteTra.LaneUC", typeof(LaneUC).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
