/*
 * Shows one lane as a Windows Forms control: a name label, a left and a right picture of barrier
 * states, and two buttons that send entry and exit commands to the Lane given to the constructor.
 * The constructor uses Lane.Reversed and the Type of Rx and Tx to decide which barriers drive
 * which picture, and subscribes to their PositionChanged events. The handlers re-read positions
 * through GetLeftImage or GetRightImage, which turn positions into slots and look up images in
 * static per-product tables. Button handlers swap between single and multi commands, and
 * TSPStateChanged recolours the buttons from bits of Lane.TSP.
 */
namespace GalteTra
{
    using Soldalix;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Barrier = Soldalix.Barrier;

    public partial class LaneUC : Control
    {
        /// <summary>
        /// Assigned and attached to PositionChanged in the constructor; each re-reads barrier state
        /// and replaces one picture box image on the thread that owns that picture box.
        /// </summary>
        protected internal EventHandler SetRightImage, SetLeftImage;
        /// <summary>
        /// Last value given to SingleAccess; it starts true to match the single images and handlers
        /// the constructor installs, so setting true first changes nothing.
        /// </summary>
        private bool singleAccess = true;
        private Color backColor;
        /// <summary>
        /// True while SingleEntry and SingleExit are attached to the buttons, false while the multi
        /// pair is. SetSingleEntry and SetMultipleEntry test it so a pair is never attached twice,
        /// which would send a command twice per click. SetButtonImages reads it to pick single or
        /// multi images.
        /// </summary>
        private bool singleNotMulti;
        private Lane lane;

        /// <summary>
        /// Hides Control.Click; raised by OnClick for clicks on the child controls, always with
        /// this control as sender, whichever child was clicked.
        /// </summary>
        protected internal new event EventHandler Click;

        public LaneUC(Lane l)
        {
            if (l == null)
                throw new ArgumentNullException("LaneUC does not accept a null argument");
            // The child controls used below must exist before the lane is read into them.
            this.InitializeComponent();
            this.lane = l;
            this.laneNameLabel.Text = this.lane.Name.Trim();
            // Initial pictures are set directly, because the handlers attached below only run on
            // later position changes.
            this.leftHandPictureBox.Image = this.GetLeftImage();
            this.rightHandPictureBox.Image = this.GetRightImage();
            this.lane.TSPStateChanged += LaneTSPStateChanged;
            // When PositionChanged is raised on a thread other than the one that created the
            // picture box, Invoke runs the update on that thread and waits for it; otherwise the
            // image is replaced at once.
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

            // Not reversed, the left picture follows Rx's barrier and the right follows Tx;
            // reversed swaps them. An Ix side is cast to InterLane and feeds only the right
            // picture, with both of its barriers subscribed because GetRightImage combines their
            // positions. An Ix side on the left gets no subscription, matching GetLeftImage
            // returning null for it.
            if (!this.Lane.Reversed)
            {
                if (this.Lane.Rx.Type != PedestalType.Ix)
                    ((Pedestal)this.Lane.Rx).Barrier.PositionChanged += this.SetLeftImage;
                if (this.Lane.Tx.Type != PedestalType.Ix)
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
                if (this.Lane.Tx.Type != PedestalType.Ix)
                    ((Pedestal)this.Lane.Tx).Barrier.PositionChanged += this.SetLeftImage;
                if (this.Lane.Rx.Type != PedestalType.Ix)
                {
                    ((Pedestal)this.Lane.Rx).Barrier.PositionChanged += this.SetRightImage;
                }
                else
                {
                    ((InterLane)this.Lane.Rx).Rx_Barrier.PositionChanged += this.SetRightImage;
                    ((InterLane)this.Lane.Rx).Tx_Barrier.PositionChanged += this.SetRightImage;
                }
            }
            
            // Grey single images and single handlers match singleNotMulti and singleAccess both
            // being true.
            this.upperButtonControl.button1.Image = GalteTra.Properties.Resources.Single_Down_Grey;
            this.lowerButtonControl.button1.Image = GalteTra.Properties.Resources.Single_Up_Grey;
            this.upperButtonControl.button1.Click += this.SingleEntry;
            this.lowerButtonControl.button1.Click += this.SingleExit;
            
            this.singleNotMulti = true;
            // Each child click is forwarded to this control's own Click event.
            this.leftHandPictureBox.Click += OnClick;
            this.rightHandPictureBox.Click += OnClick;
            this.upperButtonControl.tableLayoutPanel1.Click += OnClick;
            this.lowerButtonControl.tableLayoutPanel1.Click += OnClick;
            this.laneNameLabel.Click += OnClick;

        }

        /// <summary>
        /// The null check skips raising Click when nobody has subscribed.
        /// </summary>
        public void OnClick(object sender, EventArgs e)
        {
            if (Click != null)
                Click(this, e);
        }

        /// <summary>
        /// This hides Control.BackColor. The value is kept in its own field and spread to the child
        /// controls rather than painted on the control itself. When the right side is an
        /// interlane, it keeps the default panel colour (245,245,250) no matter what colour is
        /// requested.
        /// </summary>
        public new Color BackColor
        {
            get
            {
                return this.backColor;
            }
            set
            {
                // The side tested is the one GetRightImage treats as the right side: Rx when
                // reversed, Tx otherwise.
                if ((Lane.Reversed ? Lane.Rx.Type : Lane.Tx.Type) != PedestalType.Ix || value == Color.FromArgb(245, 245, 250))
                {
                    this.rightHandPictureBox.BackColor = value;
                }
                else
                {
                    this.rightHandPictureBox.BackColor = Color.FromArgb(245, 245, 250);
                }

                // The chained assignment gives the left picture, both buttons, the label and the
                // backing field the requested colour, whatever the interlane rule above chose for
                // the right picture.
                this.upperButtonControl.BackColor = this.lowerButtonControl.BackColor = this.leftHandPictureBox.BackColor = this.laneNameLabel.BackColor = this.backColor = value;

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
                // Only a real change does anything, so repeated sets leave handlers and images
                // alone. Either branch resets both buttons to grey images, so any green shown by
                // SetButtonImages is lost until the next TSPStateChanged.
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
                    // Stored after the handler swap, so the field and the attached handlers agree
                    // once the setter returns.
                    this.singleAccess = value;
                }
            }
        }
        public Lane Lane
        {
            get { return this.lane; }
        }
        /// <summary>
        /// Each of these four handlers forwards a button click to one Lane command; only one single
        /// or multi pair is attached at a time.
        /// </summary>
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
        /// <summary>
        /// Detaches the single pair and attaches the multi pair only while the single pair is
        /// attached, so a second call does nothing. Called directly, it leaves singleAccess and the
        /// button images unchanged.
        /// </summary>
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
        /// <summary>
        /// Mirror of SetMultipleEntry: restores the single pair only while the multi pair is
        /// attached.
        /// </summary>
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
        /// <summary>
        /// The event arguments are not read; the images are rebuilt from Lane.TSP. On a thread
        /// other than the one that created this control, the update goes through Invoke and waits
        /// for that thread.
        /// </summary>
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
            // Each button tests one bit of Lane.TSP: grey when clear, green when set, and Reversed
            // swaps the upper and lower bits. Example: not reversed, single mode, TSP = 2, upper
            // tests 2 and turns green while lower tests 8 and stays grey; reversed with the same
            // TSP, upper tests 8 and stays grey while lower tests 2 and turns green. Multi mode
            // uses bits 1 and 4 the same way.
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
        /// <summary>
        /// Four-slot tables indexed by GetPedestalImageIndex: slot 0 for Closed, slots 1 and 2 for
        /// the two open positions, slot 3 for Blank and any other position.
        /// </summary>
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
        /// <summary>
        /// Only slots 0 and 3 hold images; when the barrier reports an open position the lookup
        /// yields null and the picture box shows no image.
        /// </summary>
        private static Image[] GW_Lh_images = {
            GalteTra.Properties.Resources.Gw_Lh_Cl,
            null,
            null,
            GalteTra.Properties.Resources.Gw_Lh_Bl
        };
        /// <summary>
        /// Only two slots, chosen from Reversed in GetLeftImage rather than from the barrier
        /// position; a position slot of 2 or 3 would run past this array, which is why
        /// Door_Detective is handled first there.
        /// </summary>
        private static Image[] DD_Lh_images = {
            GalteTra.Properties.Resources.DD_Lh,
            GalteTra.Properties.Resources.DD_Lh_Rev
        };
        /// <summary>
        /// Only slot 3 holds an image, so every position except Blank or an unlisted one yields
        /// null.
        /// </summary>
        private static Image[] CL_Lh_images =
        {
            null,
            null,
            null,
            GalteTra.Properties.Resources.CL_Lh
        };

        /// <summary>
        /// Static field initializers run in text order, so the arrays above must be declared before
        /// this dictionary; declared below it, the dictionary would hold null arrays. Several
        /// products share GG150_Lh_images.
        /// </summary>
        private static Dictionary<ProductName, Image[]> Lh_images
            = new Dictionary<ProductName, Image[]>
            {
                { Soldalix.ProductName.Clearstyle, CL_Lh_images },
                { Soldalix.ProductName.GG300, GG300_Lh_images },
                { Soldalix.ProductName.IG300, IG300_Lh_images },
                { Soldalix.ProductName.Compact_Optical, GG150_Lh_images },
                { Soldalix.ProductName.GG200_ver3, GG150_Lh_images },
                { Soldalix.ProductName.GG250, GG150_Lh_images },
                { Soldalix.ProductName.GG400, GG150_Lh_images },
                { Soldalix.ProductName.GG150, GG150_Lh_images },
                { Soldalix.ProductName.Glasswing, GW_Lh_images },
                { Soldalix.ProductName._400MA_400OT, GG150_Lh_images },
                { Soldalix.ProductName._400AS, GG150_Lh_images },
                { Soldalix.ProductName._30MA, GG150_Lh_images },
                { Soldalix.ProductName.Door_Detective, DD_Lh_images }
            };

        /// <summary>
        /// Right-hand tables use the same slot order as the left-hand ones, so one index from
        /// GetPedestalImageIndex serves both sides.
        /// </summary>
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

        /// <summary>
        /// Same product keys and sharing as Lh_images, pointing at the right-hand tables.
        /// </summary>
        private static Dictionary<ProductName, Image[]> Rh_images
            = new Dictionary<ProductName, Image[]>
            {
                { Soldalix.ProductName.Clearstyle, CL_Rh_images },
                { Soldalix.ProductName.GG300, GG300_Rh_images },
                { Soldalix.ProductName.IG300, IG300_Rh_images },
                { Soldalix.ProductName.Compact_Optical, GG150_Rh_images },
                { Soldalix.ProductName.GG200_ver3, GG150_Rh_images },
                { Soldalix.ProductName.GG250, GG150_Rh_images },
                { Soldalix.ProductName.GG400, GG150_Rh_images },
                { Soldalix.ProductName.GG150, GG150_Rh_images },
                { Soldalix.ProductName.Glasswing, GW_Rh_images },
                { Soldalix.ProductName._400MA_400OT, GG150_Rh_images },
                { Soldalix.ProductName._400AS, GG150_Rh_images },
                { Soldalix.ProductName._30MA, GG150_Rh_images },
                { Soldalix.ProductName.Door_Detective, DD_Rh_images }
            };

        /// <summary>
        /// Sixteen-slot tables indexed by GetInterlaneImageIndex as left slot times four plus right
        /// slot, so each run of four shares one left position and walks the right one through slots
        /// 0 to 3.
        /// </summary>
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
        /// <summary>
        /// Only slots 0, 3, 12 and 15 are filled, the pairs where each side maps to slot 0 or slot
        /// 3; any open position on either side yields null. The filled slots reuse GG150 images.
        /// </summary>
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
        /// <summary>
        /// Only slot 15 is filled, reached when both sides map to slot 3; it holds the
        /// GG150_Ix_ClCl image.
        /// </summary>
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
        /// <summary>
        /// Same filled slots as SingleBarrierPosition_Ix_Images, with Gw images.
        /// </summary>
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
        /// <summary>
        /// Only slot 15 holds an image, reached when both sides map to slot 3.
        /// </summary>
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

        /// <summary>
        /// Clearstyle and Compact_Optical share Optical_Ix_Images, while _400MA_400OT, _400AS and
        /// _30MA share SingleBarrierPosition_Ix_Images.
        /// </summary>
        private static Dictionary<ProductName, Image[]> Ix_images
            = new Dictionary<ProductName, Image[]>
            { 
                { Soldalix.ProductName.Clearstyle, Optical_Ix_Images },
                { Soldalix.ProductName.GG300, GG300_Ix_Images },
                { Soldalix.ProductName.IG300, IG300_Ix_Images },
                { Soldalix.ProductName.Compact_Optical, Optical_Ix_Images },
                { Soldalix.ProductName.GG200_ver3, GG150_Ix_Images },
                { Soldalix.ProductName.GG250, GG150_Ix_Images },
                { Soldalix.ProductName.GG400, GG150_Ix_Images },
                { Soldalix.ProductName.GG150, GG150_Ix_Images },
                { Soldalix.ProductName.Glasswing, GW_Ix_Images },
                { Soldalix.ProductName._400MA_400OT, SingleBarrierPosition_Ix_Images },
                { Soldalix.ProductName._400AS, SingleBarrierPosition_Ix_Images },
                { Soldalix.ProductName._30MA, SingleBarrierPosition_Ix_Images }
            };
        /// <summary>
        /// The left side is Tx when reversed and Rx otherwise; an Ix side returns null, leaving the
        /// left picture blank. Otherwise the product's table is indexed by that side's barrier
        /// position. Example: not reversed, GG150, Rx barrier Open_Entry gives slot 2, which is
        /// GG150_Lh_En.
        /// </summary>
        public Image GetLeftImage()
        {
            if ((this.Lane.Reversed ? this.Lane.Tx : this.Lane.Rx).Type != PedestalType.Ix)
            {
                // Door_Detective picks slot 1 when reversed and 0 otherwise, ignoring the barrier
                // position.
                if (this.Lane.ProductType == Soldalix.ProductName.Door_Detective)
                    return Lh_images[this.Lane.ProductType][this.Lane.Reversed ? 1 : 0];
                return Lh_images[this.Lane.ProductType][
                    GetPedestalImageIndex(this.Lane.Reversed
                        ? ((Pedestal)this.Lane.Tx).Barrier.Position
                        : ((Pedestal)this.Lane.Rx).Barrier.Position)];
            }
            else
                return null;
        }
        /// <summary>
        /// The right side is Rx when reversed and Tx otherwise. For an Ix side, not reversed,
        /// Tx_Barrier gives the left half of the combined index and Rx_Barrier the right; reversed,
        /// Rx_Barrier gives the left half and Tx_Barrier the right.
        /// </summary>
        public Image GetRightImage()
        {
            if ((this.Lane.Reversed ? this.Lane.Rx.Type : this.Lane.Tx.Type) == PedestalType.Ix)
            {
                // For IG300 the table comes from the ProductType of the InterLane's tx_lane or
                // rx_lane rather than this lane's own type. Example: not reversed, left barrier
                // Open_Entry gives 2 and right barrier Closed gives 0, so slot 2 * 4 + 0 = 8.
                if (this.Lane.ProductType == Soldalix.ProductName.IG300)
                    return Ix_images
                        [(Lane.Reversed ? ((InterLane)Lane.Rx).tx_lane : ((InterLane)Lane.Tx).rx_lane).ProductType]
                        [GetInterlaneImageIndex((Lane.Reversed ? ((InterLane)Lane.Rx).Rx_Barrier : ((InterLane)Lane.Tx).Tx_Barrier).Position,
                        (Lane.Reversed ? ((InterLane)Lane.Rx).Tx_Barrier : ((InterLane)Lane.Tx).Rx_Barrier).Position)];
                else
                    return Ix_images
                        [Lane.ProductType]
                        [GetInterlaneImageIndex((Lane.Reversed ? ((InterLane)Lane.Rx).Rx_Barrier : ((InterLane)Lane.Tx).Tx_Barrier).Position,
                            (Lane.Reversed ? ((InterLane)Lane.Rx).Tx_Barrier : ((InterLane)Lane.Tx).Rx_Barrier).Position)];
            }
            else
            {
                // Non-Ix right side: Door_Detective again picks its slot from Reversed alone, and
                // every other product uses the barrier position of Rx when reversed or Tx
                // otherwise.
                if (this.Lane.ProductType == Soldalix.ProductName.Door_Detective)
                    return Rh_images[this.Lane.ProductType][this.Lane.Reversed ? 1 : 0];
                return Rh_images[this.Lane.ProductType][
                    GetPedestalImageIndex(
                        ((Pedestal)(this.Lane.Reversed ? this.Lane.Rx : this.Lane.Tx)).Barrier.Position)];
            }
        }
        /// <summary>
        /// Always returns a slot from 0 to 3, an index inside every four-slot table;
        /// Door_Detective's two-slot tables are not indexed through it.
        /// </summary>
        private int GetPedestalImageIndex(Barrier.BarrierPosition p)
        {
            switch (p)
            {
                case Barrier.BarrierPosition.Closed:
                    return 0;
                case Barrier.BarrierPosition.Open_Entry:
                    return this.Lane.Reversed ? 1 : 2;
                case Barrier.BarrierPosition.Open_Exit:
                    // Exit and entry swap image slots when the lane is reversed, so the picture
                    // keeps pointing the same way on screen. Slot 1 is the second image of a
                    // table and slot 2 the third.
                    return this.Lane.Reversed ? 2 : 1;
                case Barrier.BarrierPosition.Blank:
                    return 3;
                // Any position not listed gets slot 3 too, so an unknown position always gets an
                // index inside a four-entry table.
                default:
                    return 3;
            }
        }
        /// <summary>
        /// Each half is 0 to 3, so the result is always 0 to 15. Example: not reversed, Lh Blank
        /// gives 3 and Rh Open_Exit gives 1, so the slot is 3 * 4 + 1 = 13.
        /// </summary>
        private int GetInterlaneImageIndex(Barrier.BarrierPosition Lh, Barrier.BarrierPosition Rh)
        {
            var lhIndex = GetPedestalImageIndex(Lh);
            var rhIndex = GetPedestalImageIndex(Rh);
            return lhIndex * 4 + rhIndex;
        }
    }
}
