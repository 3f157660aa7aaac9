using Soldalix;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalteTra
{
    public partial class LaneUC : Control
    {
        private bool singleNotMulti;
        private bool singleAccess = true;
        private Lane lane;

        public LaneUC(Lane l)
        {
            // The lane is dereferenced at once for its name, images and events, so a null argument
            // is rejected before any of that runs.
            if (l == null) throw new ArgumentNullException("LaneUC does not accept a null argument");
            this.InitializeComponent();
            this.lane = l;
            this.laneNameLabel.Text = this.lane.Name.Trim();
            // The images are set once here because the barrier events below only fire on a later
            // change.
            this.leftHandPictureBox.Image = GetLeftImage();
            this.rightHandPictureBox.Image = GetRightImage();
            this.lane.TSPStateChanged += LaneTSPStateChanged;
            // Barrier position events may be raised off the UI thread, so each refresh is
            // marshalled through Invoke when it is needed.
            this.SetRightImage = 
                new EventHandler((sender, e) => 
                {
                    if (this.rightHandPictureBox.InvokeRequired)
                        this.rightHandPictureBox.Invoke(new MethodInvoker(() => { this.rightHandPictureBox.Image = GetRightImage(); }));
                    else
                        this.rightHandPictureBox.Image = GetRightImage(); 
                });

            this.SetLeftImage =
                new EventHandler((sender, e) =>
                {
                    if (this.leftHandPictureBox.InvokeRequired)
                        this.leftHandPictureBox.Invoke(new MethodInvoker(() => { this.leftHandPictureBox.Image = GetLeftImage(); }));
                    else
                        this.leftHandPictureBox.Image = GetLeftImage();
                });

            // The barrier events are wired to the side that matches the reversed flag. For an
            // interlane on the right, both of its barriers refresh the right picture, because that
            // image combines the two positions.
            if (!lane.Reversed)
            {
                if (Lane.Rx.Type != PedestalType.Interlane)
                    ((Pedestal)Lane.Rx).Barrier.PositionChanged += SetLeftImage;
                if (Lane.Tx.Type != PedestalType.Interlane)
                    ((Pedestal)Lane.Tx).Barrier.PositionChanged += SetRightImage;
                else
                {
                    ((InterLane)Lane.Tx).Rx_Barrier.PositionChanged += SetRightImage;
                    ((InterLane)Lane.Tx).Tx_Barrier.PositionChanged += SetRightImage;
                }
            }
            else
            {
                if (Lane.Tx.Type != PedestalType.Interlane)
                    ((Pedestal)Lane.Tx).Barrier.PositionChanged += SetLeftImage;
                if (Lane.Rx.Type != PedestalType.Interlane)
                    ((Pedestal)Lane.Rx).Barrier.PositionChanged += SetRightImage;
                else
                {
                    ((InterLane)Lane.Rx).Rx_Barrier.PositionChanged += SetRightImage;
                    ((InterLane)Lane.Rx).Tx_Barrier.PositionChanged += SetRightImage;
                }
            }

            this.upperButtonControl.button1.Image = GalteTra.Properties.Resources.Single_Down_Grey;
            this.lowerButtonControl.button1.Image = GalteTra.Properties.Resources.Single_Up_Grey;

            this.upperButtonControl.button1.Click += this.SingleEntry;
            this.lowerButtonControl.button1.Click += this.SingleExit;
            // This must match the single-entry handlers attached above, because SetMultipleEntry
            // and SetSingleEntry decide from this flag which handlers to remove.
            this.singleNotMulti = true;

            this.leftHandPictureBox.Click += OnClick;
            this.rightHandPictureBox.Click += OnClick;
            this.upperButtonControl.tableLayoutPanel1.Click += OnClick;
            this.lowerButtonControl.tableLayoutPanel1.Click += OnClick;
            this.laneNameLabel.Click += OnClick;
        }

        /// <summary>
        /// This hides Control.Click so the tile raises one event whichever child is clicked. The
        /// sender is always this tile, not the child control.
        /// </summary>
        protected internal new event EventHandler Click;
        public void OnClick(object sender, EventArgs e)
        {
            Click?.Invoke(this, e);
        }


        private Color backColor;
        public Lane Lane { get { return this.lane; } }
        
        protected internal EventHandler SetRightImage;
        protected internal EventHandler SetLeftImage;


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
            // The flag guard keeps exactly one command handler on each button. Without it, calling
            // this twice would attach MultipleEntry twice and send each command twice.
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
        public bool SingleAccess
        {
            get { return this.singleAccess; }
            set
            {
                // Setting the same value again does nothing, so the button images and handlers are
                // only swapped on a real change. The new images start grey until the next TSP
                // update recolours them.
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

        /// <summary>
        /// This hides Control.BackColor. The value is kept in its own field and spread to the child
        /// controls rather than painted on the control itself.
        /// </summary>
        new public Color BackColor
        {
            get { return this.backColor; }
            set
            {
                this.leftHandPictureBox.BackColor = this.upperButtonControl.BackColor = this.lowerButtonControl.BackColor
                = this.laneNameLabel.BackColor = this.backColor = value;
                // When the right side is an interlane, it keeps the default panel colour
                // (245,245,250) no matter what colour is requested, while all other parts take the
                // new colour.
                if ((this.Lane.Reversed ? this.Lane.Rx.Type : this.Lane.Tx.Type) == PedestalType.Interlane & value != Color.FromArgb(245,245,250))
                    this.rightHandPictureBox.BackColor = Color.FromArgb(245,245,250);
                else
                    this.rightHandPictureBox.BackColor = value;
            }
        }

        private void LaneTSPStateChanged(object sender, Lane.LaneEventArgs e)
        {
            // TSP changes may be raised off the UI thread, so the images are marshalled through
            // Invoke before they touch the buttons.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.SetButtonImages(); }));
            }
            else this.SetButtonImages();
        }

        private void SetButtonImages()
        {
            // Each button is grey when its TSP flag is clear and green when it is set. The upper
            // button tests the DOWN flag on a reversed lane and the TX flag otherwise. The lower
            // button uses the opposite flag, so the arrows follow the on-screen direction.
            this.upperButtonControl.button1.Image = this.singleNotMulti ? (this.Lane.TSP & (this.Lane.Reversed ? TSP_State.DOWNSINGLEENTRY : TSP_State.TXSINGLEENTRY)) == TSP_State.OFF ? GalteTra.Properties.Resources.Single_Down_Grey : GalteTra.Properties.Resources.Single_Down_Green
                : (this.Lane.TSP & (this.Lane.Reversed ? TSP_State.DOWNMULTIPLEENTRY : TSP_State.TXMULTIPLEENTRY)) == TSP_State.OFF ? GalteTra.Properties.Resources.Multi_Down_Grey : GalteTra.Properties.Resources.Multi_Down_Green;
            this.lowerButtonControl.button1.Image = this.singleNotMulti ? (this.Lane.TSP & (this.Lane.Reversed ? TSP_State.TXSINGLEENTRY : TSP_State.DOWNSINGLEENTRY)) == TSP_State.OFF ? GalteTra.Properties.Resources.Single_Up_Grey : GalteTra.Properties.Resources.Single_Up_Green
                : (this.Lane.TSP & (this.Lane.Reversed ? TSP_State.TXMULTIPLEENTRY : TSP_State.DOWNMULTIPLEENTRY)) == TSP_State.OFF ? GalteTra.Properties.Resources.Multi_Up_Grey : GalteTra.Properties.Resources.Multi_Up_Green;
        }

        #region BarrierPicture
        static Image[] GG150_Lh_images =
        {
            GalteTra.Properties.Resources.GG150_Lh_Cl,
            GalteTra.Properties.Resources.GG150_Lh_Ex,
            GalteTra.Properties.Resources.GG150_Lh_En,
            GalteTra.Properties.Resources.GG150_Lh_Bl
        };
        static Image[] GG300_Lh_images =
        {
            GalteTra.Properties.Resources.GG300_Lh_Cl,
            GalteTra.Properties.Resources.GG300_Lh_Up,
            GalteTra.Properties.Resources.GG300_Lh_Down,
            GalteTra.Properties.Resources.GG300_Lh_Bl
        };
        /// <summary>
        /// Slots 1 and 2 are null, so a barrier in either entry position shows an empty picture box
        /// for this product.
        /// </summary>
        static Image[] GW_Lh_images =
        {
            GalteTra.Properties.Resources.Gw_Lh_Cl, //BarrierClosed
            null,
            null,
            GalteTra.Properties.Resources.Gw_Lh_Bl //BarrierBlocked
        };
        static Dictionary<ProductName, Image[]> Lh_images = new Dictionary<ProductName, Image[]>()
        {
            {ProductName.GG15_0L1R, GG150_Lh_images},
            {ProductName.GG30_0L1R, GG300_Lh_images},
            {ProductName.GG30_2L, GG300_Lh_images},
            {ProductName.GG15_0L, GG150_Lh_images},
            {ProductName.GG15_1L, GG150_Lh_images},
            {ProductName.GG15_1R, GG150_Lh_images},
            {ProductName.GG15_4L, GG150_Lh_images},
            {ProductName.GG15_6L, GG150_Lh_images},
            {ProductName.GW_OL_1R, GW_Lh_images},
            {ProductName.Genmega_1L, GG150_Lh_images},
            {ProductName.Genmega_2L, GG150_Lh_images},
            {ProductName.Genmega_3L, GG150_Lh_images},
            {ProductName.Reserved, new Image[10]},
        };

        static Image[] GG150_Rh_images =
        {
            GalteTra.Properties.Resources.GG150_Rh_Cl,
            GalteTra.Properties.Resources.GG150_Rh_Ex,
            GalteTra.Properties.Resources.GG150_Rh_En,
            GalteTra.Properties.Resources.GG150_Rh_Bl
        };
        static Image[] GG300_Rh_images =
        {
            GalteTra.Properties.Resources.GG300_Rh_Cl,
            GalteTra.Properties.Resources.GG300_Rh_Up,
            GalteTra.Properties.Resources.GG300_Rh_Down,
            GalteTra.Properties.Resources.GG300_Rh_Bl
        };
        static Image[] GW_Rh_images =
        {
            GalteTra.Properties.Resources.Gw_Rh_Cl, //BarrierClosed
            null,
            null,
            GalteTra.Properties.Resources.Gw_Rh_Bl //BarrierBlocked
        };
        static Dictionary<ProductName, Image[]> Rh_images = new Dictionary<ProductName, Image[]>()
        {
            {ProductName.GG15_0L1R, GG150_Rh_images},
            {ProductName.GG30_0L1R, GG300_Rh_images},
            {ProductName.GG30_2L, GG300_Rh_images},
            {ProductName.GG15_0L, GG150_Rh_images},
            {ProductName.GG15_1L, GG150_Rh_images},
            {ProductName.GG15_1R, GG150_Rh_images},
            {ProductName.GG15_4L, GG150_Rh_images},
            {ProductName.GG15_6L, GG150_Rh_images},
            {ProductName.GW_OL_1R, GW_Rh_images},
            {ProductName.Genmega_1L, GG150_Rh_images},
            {ProductName.Genmega_2L, GG150_Rh_images},
            {ProductName.Genmega_3L, GG150_Rh_images},
            {ProductName.Reserved, new Image[10]},
        };

        static Image[] GG150_Ix_Images = {
            GalteTra.Properties.Resources.GG150_Ix_ClCl, GalteTra.Properties.Resources.GG150_Ix_ClEx,
            GalteTra.Properties.Resources.GG150_Ix_ClEn, GalteTra.Properties.Resources.GG150_Ix_ClBl,
            GalteTra.Properties.Resources.GG150_Ix_ExCl, GalteTra.Properties.Resources.GG150_Ix_ExEx,
            GalteTra.Properties.Resources.GG150_Ix_ExEn, GalteTra.Properties.Resources.GG150_Ix_ExBl,
            GalteTra.Properties.Resources.GG150_Ix_EnCl, GalteTra.Properties.Resources.GG150_Ix_EnEx,
            GalteTra.Properties.Resources.GG150_Ix_EnEn, GalteTra.Properties.Resources.GG150_Ix_EnBl,
            GalteTra.Properties.Resources.GG150_Ix_BlCl, GalteTra.Properties.Resources.GG150_Ix_BlEx,
            GalteTra.Properties.Resources.GG150_Ix_BlEn, GalteTra.Properties.Resources.GG150_Ix_BlBl
        };
        static Image[] GG300_Ix_Images = {
            GalteTra.Properties.Resources.GG300_Ix_ClCl, GalteTra.Properties.Resources.GG300_Ix_ClUp,
            GalteTra.Properties.Resources.GG300_Ix_ClDown, GalteTra.Properties.Resources.GG300_Ix_ClBl,
            GalteTra.Properties.Resources.GG300_Ix_UpCl, GalteTra.Properties.Resources.GG300_Ix_UpUp,
            GalteTra.Properties.Resources.GG300_Ix_UpDown, GalteTra.Properties.Resources.GG300_Ix_UpBl,
            GalteTra.Properties.Resources.GG300_Ix_DownCl, GalteTra.Properties.Resources.GG300_Ix_DownUp,
            GalteTra.Properties.Resources.GG300_Ix_DownDown, GalteTra.Properties.Resources.GG300_Ix_DownBl,
            GalteTra.Properties.Resources.GG300_Ix_BlCl, GalteTra.Properties.Resources.GG300_Ix_BlUp,
            GalteTra.Properties.Resources.GG300_Ix_BlDown, GalteTra.Properties.Resources.GG300_Ix_BlBl
        };
        /// <summary>
        /// Only the four combinations of closed (0) and blocked (3) have images. Any index that
        /// involves entry slots 1 or 2 gives null, so the picture box shows nothing.
        /// </summary>
        static Image[] SingleBarrierPosition_Ix_Images = {
            GalteTra.Properties.Resources.GG150_Ix_ClCl, null, null, GalteTra.Properties.Resources.GG150_Ix_ClBl,
            null, null, null, null,
            null, null, null, null,
            GalteTra.Properties.Resources.GG150_Ix_BlCl, null, null, GalteTra.Properties.Resources.GG150_Ix_BlBl
        };
        /// <summary>
        /// This table holds nine entries, so only indexes 0 to 8 exist. Index 8 (entry 2, closed 0)
        /// has an image; every other index up to 8 gives null, and an index from 9 to 15 throws
        /// IndexOutOfRangeException.
        /// </summary>
        static Image[] Optical_Ix_Images = {
            null, null, null, null,
            null, null, null, null,
            GalteTra.Properties.Resources.GG150_Ix_ClCl
        };
        static Image[] GW_Ix_Images = {
            GalteTra.Properties.Resources.Gw_Ix_ClCl, null, null, GalteTra.Properties.Resources.Gw_Ix_ClBl,
            null, null, null, null,
            null, null, null, null,
            GalteTra.Properties.Resources.Gw_Ix_BlCl, null, null, GalteTra.Properties.Resources.Gw_Ix_BlBl
        };
        static Dictionary<ProductName, Image[]> Ix_images = new Dictionary<ProductName, Image[]>()
        {
            { ProductName.GG15_0L1R, Optical_Ix_Images },
            { ProductName.GG30_0L1R, GG300_Ix_Images },
            { ProductName.GG30_2L, GG300_Ix_Images },
            { ProductName.GG15_0L, Optical_Ix_Images },
            { ProductName.GG15_1L, GG150_Ix_Images },
            { ProductName.GG15_1R, GG150_Ix_Images },
            { ProductName.GG15_4L, GG150_Ix_Images },
            { ProductName.GG15_6L, GG150_Ix_Images },
            { ProductName.GW_OL_1R, GW_Ix_Images },
            {ProductName.Genmega_1L, SingleBarrierPosition_Ix_Images},
            {ProductName.Genmega_2L, SingleBarrierPosition_Ix_Images },
            {ProductName.Genmega_3L, SingleBarrierPosition_Ix_Images },
            {ProductName.Reserved, new Image[16]}
        };

        public Image GetLeftImage()
        {
            // The left picture always comes from the pedestal at the lane's start: Rx normally, Tx
            // when reversed. An interlane never appears on the left, so null is returned and the
            // box is cleared.
            if ((this.Lane.Reversed ? this.Lane.Tx : this.Lane.Rx).Type != PedestalType.Interlane)
                return LaneUC.Lh_images[(ProductName)this.Lane.ProductType][this.GetPedestalImageIndex(this.Lane.Reversed ? ((Pedestal)Lane.Tx).Barrier.Position : ((Pedestal)Lane.Rx).Barrier.Position)];
            else
                return null;
        }
        public Image GetRightImage()
        {
            if ((this.Lane.Reversed ? this.Lane.Rx.Type : this.Lane.Tx.Type) == PedestalType.Interlane)
                return LaneUC.Ix_images[(ProductName)this.Lane.ProductType.AsIntID()][this.GetInterlaneImageIndex(
                    (this.Lane.Reversed ? ((InterLane)Lane.Rx).Rx_Barrier : ((InterLane)Lane.Tx).Tx_Barrier).Position,
                    (this.Lane.Reversed ? ((InterLane)Lane.Rx).Tx_Barrier : ((InterLane)Lane.Tx).Rx_Barrier).Position)];
            else
                return LaneUC.Rh_images[(ProductName)this.Lane.ProductType][this.GetPedestalImageIndex(((Pedestal)(this.Lane.Reversed ? this.Lane.Rx : this.Lane.Tx)).Barrier.Position)];
        }
        private int GetPedestalImageIndex(Barrier.BarrierPosition p)
        {
            switch (p)
            {
                case Barrier.BarrierPosition.AllClear:
                    return 0;
                case Barrier.BarrierPosition.MultipleEntry:
                    // Multiple and single entry swap image slots when the lane is reversed, so the
                    // picture keeps pointing the same way on screen. Slot 1 is the second image of
                    // a table and slot 2 the third.
                    return this.Lane.Reversed ? 2 : 1;
                case Barrier.BarrierPosition.SingleEntry:
                    return this.Lane.Reversed ? 1 : 2;
                case Barrier.BarrierPosition.AllBlocked:
                // Any position not listed falls through to slot 3 together with AllBlocked, so an
                // unknown position always gets an index inside a four-entry table.
                default:
                    return 3;
            }
        }
        private int GetInterlaneImageIndex(Barrier.BarrierPosition Lh, Barrier.BarrierPosition Rh)
        {
            int BarrierImageIndex_Lh = GetPedestalImageIndex(Lh);
            int BarrierImageIndex_Rh = GetPedestalImageIndex(Rh);

            // Packs the two 0..3 pedestal indexes into one 0..15 slot, left index as the row of
            // four. Example: left 1 and right 2 give 1*4+2 = 6, the sixth-from-zero image of a
            // 16-entry interlane table.
            return (BarrierImageIndex_Lh * 4) + BarrierImageIndex_Rh;
        }
        #endregion
    }
}
