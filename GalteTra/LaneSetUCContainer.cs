/*
 * Lays out groups of lane controls in a grid with four fixed rows and two equal columns per lane,
 * and places each lane's label, buttons and pictures in cells. The nested collection keeps the
 * list of groups and the grid in step: its Add and AddRange first store the group, then call the
 * container's private Add, which finds each lane's column from its position across all stored
 * groups. Insert, RemoveAt and Remove change only the list. The grid matches the list again only
 * after Invalidate, which clears the grid and re-adds every group in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Soldalix;
using Soldalix.Groups;

namespace GalteTra
{
    public partial class LaneSetUCContainer : UserControl
    {
        /// <summary>
        /// Replaces the designer's single row with four. Row 0 is 32 pixels for the lane name, row
        /// 1 is 60 for the upper buttons, row 2 takes the remaining height for the pictures, and
        /// row 3 is 60 for the lower buttons. Columns start empty and are added per lane.
        /// </summary>
        public LaneSetUCContainer()
        {
            InitializeComponent();
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.RowCount = 0;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32));
            ++tableLayoutPanel1.RowCount;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60));
            ++tableLayoutPanel1.RowCount;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            ++tableLayoutPanel1.RowCount;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60));
            ++tableLayoutPanel1.RowCount;

            tableLayoutPanel1.ColumnStyles.Clear();
            items = new LaneSetUCCollection(this);
        }
        private LaneSetUCCollection items;
        public LaneSet[] SelectedSet = new LaneSet[2];
        public LaneUC SelectedLane;
        public class LaneSetUCCollection : List<LaneSetUC>
        {
            LaneSetUCContainer Holder;
            public LaneSetUCCollection(LaneSetUCContainer holder)
            {
                Holder = holder;
            }

            private LaneSetUCCollection(LaneSetUCContainer holder, IEnumerable<LaneSet> group)
                : this(holder)
            {
            }

            /// <summary>
            /// The item is stored before the grid is updated, because the container's Add looks up
            /// each lane's column through Items.IndexOf.
            /// </summary>
            public new void Add(LaneSetUC item)
            {
                base.Add(item);
                Holder.Add(item);
            }
            public void Add(LaneSet item)
            {
                Add(new LaneSetUC(item));
            }

            public new void AddRange(IEnumerable<LaneSetUC> items)
            {
                // Enumerated once, so the list and the grid hold the same controls.
                items = items.ToList();
                base.AddRange(items);
                Holder.AddRange(items);
            }

            public void AddRange(IEnumerable<LaneSet> items)
            {
                foreach (LaneSet i in items)
                    Add(i);
            }

            /// <summary>
            /// Empties each group's LaneSet as well, so the lane data itself is cleared and not
            /// just the controls; then the list and the grid are cleared.
            /// </summary>
            public new void Clear()
            {
                ForEach(ls => ls.LaneSet.Clear());
                base.Clear();
                Holder.Clear();
            }

            /// <summary>
            /// Single throws if no group holds this LaneSet, or if more than one does.
            /// </summary>
            public int IndexOf(LaneSet laneSet)
            {
                return base.IndexOf(this.Single(item => item.LaneSet == laneSet));
            }

            /// <summary>
            /// Counts lanes across all groups. With groups of 3 and 2 lanes, the second group's
            /// first lane gets 3 + 0 = 3. A lane found in no group gets the total lane count.
            /// </summary>
            public int IndexOf(LaneUC item)
            {
                int index = 0;
                foreach (LaneSetUC i in this)
                {
                    if (i.Contains(item))
                    {
                        index += i.IndexOf(item);
                        break;
                    }
                    else
                        index += i.Count;
                }
                return index;
            }

            /// <summary>
            /// Insert, RemoveAt and Remove change only the list; call Invalidate to rebuild the
            /// grid to match.
            /// </summary>
            public new void Insert(int index, LaneSetUC item)
            {
                base.Insert(index, item);
            }

            public new void RemoveAt(int index)
            {
                base.RemoveAt(index);
            }

            public new void Remove(LaneSetUC item)
            {
                base.Remove(item);
            }

            /// <summary>
            /// True when the predicate holds for any group; false for an empty list.
            /// </summary>
            internal bool Contains(Func<object, bool> p)
            {
                foreach (LaneSetUC p2 in this)
                    if (p(p2)) return true;
                return false;
            }
        }

        private void Add(LaneSetUC laneUCSet)
        {
            // Each lane adds two columns, all at 100 percent so they share the width equally,
            // before its controls are placed.
            foreach (LaneUC ucLane in laneUCSet)
            {
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                ++tableLayoutPanel1.ColumnCount;
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                ++tableLayoutPanel1.ColumnCount;

                // Reversed swaps which of Rx and Tx is the right side. When the right side's
                // pedestal type is Ix, the picture stops handling clicks and later spans two
                // columns; otherwise its span is reset to 1.
                if ((ucLane.Lane.Reversed ? ucLane.Lane.Rx : ucLane.Lane.Tx).Type == PedestalType.Ix)
                    ucLane.rightHandPictureBox.Click -= ucLane.OnClick;
                else
                    tableLayoutPanel1.SetColumnSpan(ucLane.rightHandPictureBox, 1);

                // Example: lane 3 overall gets c = 6 and owns columns 6 and 7. Its right picture
                // sits at c + 1 = 7, and when spanning two it reaches column 8, the next lane's
                // left picture cell.
                int c = 2 * Items.IndexOf(ucLane);

                tableLayoutPanel1.Controls.Add(ucLane.laneNameLabel);
                tableLayoutPanel1.SetCellPosition(ucLane.laneNameLabel, new TableLayoutPanelCellPosition(c, 0));
                tableLayoutPanel1.SetColumnSpan(ucLane.laneNameLabel, 2);

                tableLayoutPanel1.Controls.Add(ucLane.upperButtonControl);
                tableLayoutPanel1.SetCellPosition(ucLane.upperButtonControl, new TableLayoutPanelCellPosition(c, 1));
                tableLayoutPanel1.SetColumnSpan(ucLane.upperButtonControl, 2);

                tableLayoutPanel1.Controls.Add(ucLane.lowerButtonControl);
                tableLayoutPanel1.SetCellPosition(ucLane.lowerButtonControl, new TableLayoutPanelCellPosition(c, 3));
                tableLayoutPanel1.SetColumnSpan(ucLane.lowerButtonControl, 2);

                // A left side on an interlane gets no picture in the grid: the neighbour's right
                // picture spans it.
                if ((ucLane.Lane.Reversed ? ucLane.Lane.Tx : ucLane.Lane.Rx).Type != PedestalType.Ix)
                {
                    tableLayoutPanel1.Controls.Add(ucLane.leftHandPictureBox);
                    tableLayoutPanel1.SetCellPosition(ucLane.leftHandPictureBox, new TableLayoutPanelCellPosition(c, 2));
                }

                tableLayoutPanel1.Controls.Add(ucLane.rightHandPictureBox);
                tableLayoutPanel1.SetCellPosition(ucLane.rightHandPictureBox, new TableLayoutPanelCellPosition(c + 1, 2));
                if ((ucLane.Lane.Reversed ? ucLane.Lane.Rx : ucLane.Lane.Tx).Type == PedestalType.Ix)
                    tableLayoutPanel1.SetColumnSpan(ucLane.rightHandPictureBox, 2);
            }
        }
        private void AddRange(IEnumerable<LaneSetUC> items)
        {
            // Layout is suspended so the many cell changes are laid out once on resume.
            tableLayoutPanel1.SuspendLayout();
            foreach (LaneSetUC ls in items)
                Add(ls);
            tableLayoutPanel1.ResumeLayout();
        }
        /// <summary>
        /// Removes every control and column; the four rows set in the constructor stay.
        /// </summary>
        public void Clear()
        {
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.ColumnCount = 0;
            tableLayoutPanel1.ColumnStyles.Clear();
        }
        private void Insert(int index, LaneSetUC item)
        {
            for (int i = 0; i < item.Count; ++i)
            {
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                ++tableLayoutPanel1.ColumnCount;
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                ++tableLayoutPanel1.ColumnCount;
            }

            for (int i = Items.Count; i > index + item.Count; --i)
            {

            }
        }
        /// <summary>
        /// Rebuilds the grid from Items by clearing it and re-adding every group in list order, so
        /// grid positions follow the list. Because it is declared new, it hides Control.Invalidate
        /// and runs only through a reference of this type.
        /// </summary>
        public new void Invalidate()
        {
            SuspendLayout();
            Clear();
            AddRange(Items);
            ResumeLayout();
        }

        public LaneSetUCCollection Items
        {
            get
            {
                return items;
            }
            set
            {
                // Assigning a different collection rebuilds the grid; assigning the same one does
                // nothing.
                if (items != value)
                {
                    items = value;
                    Invalidate();
                }
            }
        }
    }
}
