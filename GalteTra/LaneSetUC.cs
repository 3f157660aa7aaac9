using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GalteTra
{
    /// <summary>
    /// Keeps a list of lane controls in step with a Soldalix.Groups.LaneSet, and moves barrier
    /// PositionChanged handlers between neighbouring controls so that the pictures at each lane
    /// boundary redraw when a barrier moves. The members marked new hide rather than override
    /// List&lt;LaneUC&gt;, so code holding this object as a List&lt;LaneUC&gt; calls the base
    /// versions and skips both the LaneSet update and the rewiring.
    /// </summary>
    public class LaneSetUC : List<LaneUC>
    {
        /// <summary>
        /// The model list mirrored by this list: while every change goes through this class,
        /// LaneSet entry i is the Lane of this[i].
        /// </summary>
        public Soldalix.Groups.LaneSet LaneSet;

        /// <summary>
        /// Returned by BackColor until it is set; it is not pushed to any control until the setter
        /// runs.
        /// </summary>
        Color backColor = Color.FromArgb(0xdc, 0xdc, 0xe2);

        public LaneSetUC() : base()
        {
            LaneSet = new Soldalix.Groups.LaneSet();
        }

        /// <summary>
        /// Wraps an existing set without copying it, creating one control per lane in the set's
        /// enumeration order; no barrier handlers are moved here.
        /// </summary>
        public LaneSetUC(Soldalix.Groups.LaneSet ls)
        {
            LaneSet = ls;
            // base.AddRange is used so that the lanes, already in ls, are not added to LaneSet a
            // second time.
            base.AddRange(ls.Select(l => new LaneUC(l)));
        }

        /// <summary>
        /// Appends to LaneSet and then to this list; unlike Insert and AddRange, no barrier
        /// handlers are moved.
        /// </summary>
        public new void Add(LaneUC item)
        {
            LaneSet.Add(item.Lane);

            base.Add(item);
        }

        /// <summary>
        /// Joins another set onto the end of this one. The first incoming lane's inner barrier
        /// (Tx_Barrier when reversed, else Rx_Barrier) stops driving that lane's own left image and
        /// drives this set's last right image instead. Both sets must be non-empty, as First and
        /// Last throw on an empty sequence, and that first lane's end must be an InterLane for the
        /// casts to succeed.
        /// </summary>
        public void AddRange(LaneSetUC items)
        {
            LaneSet.AddRange(items.LaneSet);

            // unhook
            if (items.First().Lane.Reversed)
                ((Soldalix.InterLane)items.First().Lane.Tx).Tx_Barrier.PositionChanged -= new EventHandler(items.First().SetLeftImage);
            else
                ((Soldalix.InterLane)items.First().Lane.Rx).Rx_Barrier.PositionChanged -= new EventHandler(items.First().SetLeftImage);
           

            // Hook up
            if (items.First().Lane.Reversed)
                ((Soldalix.InterLane)items.First().Lane.Tx).Tx_Barrier.PositionChanged += new EventHandler(this.Last().SetRightImage);
            else
                ((Soldalix.InterLane)items.First().Lane.Rx).Rx_Barrier.PositionChanged += new EventHandler(this.Last().SetRightImage);
            
            // Redraws both pictures of the incoming first control after its handler was moved.
            items.First().rightHandPictureBox.Image = items.First().GetRightImage();
            items.First().leftHandPictureBox.Image = items.First().GetLeftImage();

            // Must run before base.AddRange below, because afterwards Last() would return the last
            // control of items rather than the old boundary control.
            this.Last().rightHandPictureBox.Image = this.Last().GetRightImage();
            this.Last().leftHandPictureBox.Image = this.Last().GetLeftImage();

            // base. skips the LaneSet update, which was already done at the top of this method.
            base.AddRange(items);
        }

        public new void AddRange(IEnumerable<LaneUC> items)
        {
        }

        /// <summary>
        /// Places item at index and moves handlers to match. Example: with [A, B, C] and item X at
        /// 1, B's inner barrier stops driving A.SetRightImage and drives X.SetRightImage; X's inner
        /// barrier stops driving X.SetLeftImage and drives A.SetRightImage; the list becomes [A, X,
        /// B, C].
        /// </summary>
        public new void Insert(int index, LaneUC item)
        {
            // Only LaneSet changes here; this list is updated last, so this[index] below is still
            // the control that item will push along.
            LaneSet.Insert(index, item.Lane);
            
            // When index equals Count the item is appended, there is no control to push along, and
            // only the predecessor block below runs.
            if (index < Count)
            {
                // Remove old connection
                if (this[index].Lane.Reversed)
                    ((Soldalix.InterLane)this[index].Lane.Tx).Tx_Barrier.PositionChanged -= index > 0 ? new EventHandler(this[index - 1].SetRightImage) : this[index].SetLeftImage;
                else
                    ((Soldalix.InterLane)this[index].Lane.Rx).Rx_Barrier.PositionChanged -= index > 0 ? new EventHandler(this[index - 1].SetRightImage) : this[index].SetLeftImage;

                // assumes this is called before added
                if (this[index].Lane.Reversed)
                    ((Soldalix.InterLane)this[index].Lane.Tx).Tx_Barrier.PositionChanged += new EventHandler(item.SetRightImage);
                else
                    ((Soldalix.InterLane)this[index].Lane.Rx).Rx_Barrier.PositionChanged += new EventHandler(item.SetRightImage);

                // Redraws the new control now that the following lane's barrier drives its right
                // image.
                item.rightHandPictureBox.Image = item.GetRightImage();
                item.leftHandPictureBox.Image = item.GetLeftImage();
            }
            // Only when a predecessor exists; at index 0 the new lane's barrier keeps driving its
            // own left image.
            if ( index > 0)
            {
                // replace the new lane's own left handler with the previous lane's right handler
                if (item.Lane.Reversed)
                    ((Soldalix.InterLane)item.Lane.Tx).Tx_Barrier.PositionChanged -= item.SetLeftImage;
                else
                    ((Soldalix.InterLane)item.Lane.Rx).Rx_Barrier.PositionChanged -= item.SetLeftImage;

                // From here the new lane's inner barrier drives the predecessor's right image.
                if (item.Lane.Reversed)
                    ((Soldalix.InterLane)item.Lane.Tx).Tx_Barrier.PositionChanged += new EventHandler(this[index - 1].SetRightImage);
                else
                    ((Soldalix.InterLane)item.Lane.Rx).Rx_Barrier.PositionChanged += new EventHandler(this[index - 1].SetRightImage);

                // Redraws the predecessor, whose right image now follows the new lane.
                this[index-1].rightHandPictureBox.Image = this[index - 1].GetRightImage();
                this[index-1].leftHandPictureBox.Image = this[index - 1].GetLeftImage();
            }
            // Done last so that every this[index] and this[index - 1] above referred to the
            // positions before insertion.
            base.Insert(index, item);
        }

        /// <summary>
        /// Undoes the Insert wiring around the control at index, which must still be in this list.
        /// Count is this list's own count, so the LaneSet entry already being gone does not change
        /// it. An empty list throws and a single control needs no rewiring. Example: removing B
        /// from [A, B, C] returns B's barrier to B.SetLeftImage and moves C's barrier from
        /// B.SetRightImage to A.SetRightImage.
        /// </summary>
        void RewireBeforeRemove(int index)
        {
            if (Count == 0)
                throw new IndexOutOfRangeException();
            else if (Count > 1)
            {
                // The removed control has a predecessor whose right image its barrier has been
                // driving.
                if (index > 0)
                {
                    // Note that uncoupled lanes are actually on the RX side due to the fact
                    // they are physically reversed.
                    if (this[index].Lane.Reversed)
                        ((Soldalix.Pedestal)this[index].Lane.Tx).Barrier.PositionChanged -= this[index - 1].SetRightImage;
                    else
                        ((Soldalix.Pedestal)this[index].Lane.Rx).Barrier.PositionChanged -= this[index - 1].SetRightImage;

                    // The removed control's barrier goes back to driving its own left image.
                    if (this[index].Lane.Reversed)
                        ((Soldalix.Pedestal)this[index].Lane.Tx).Barrier.PositionChanged += new EventHandler(this[index].SetLeftImage);
                    else
                        ((Soldalix.Pedestal)this[index].Lane.Rx).Barrier.PositionChanged += new EventHandler(this[index].SetLeftImage);


                    // Force update
                    this[index - 1].rightHandPictureBox.Image = this[index - 1].GetRightImage();
                    // Redraws the predecessor and the removed control after the handler move.
                    this[index - 1].leftHandPictureBox.Image = this[index - 1].GetLeftImage();
                    this[index].leftHandPictureBox.Image = this[index].GetLeftImage();
                    this[index].rightHandPictureBox.Image = this[index].GetRightImage();

                    // The removed control is the last, so no following lane needs moving.
                    if ( index == Count-1)
                    {
                        // Because positionchanged events are removed, force a click to update last closed state.
                        this[index - 1].rightHandPictureBox.Click += new EventHandler(this[index - 1].OnClick);

                    }
                    else if (index < Count - 1 && index > 0)
                    {
                        // Middle case: the following lane's barrier drove the removed control's
                        // right image and is moved to the predecessor, closing the gap.
                        if (this[index + 1].Lane.Reversed)
                            ((Soldalix.InterLane)this[index + 1].Lane.Tx).Tx_Barrier.PositionChanged -= this[index].SetRightImage;
                        else
                            ((Soldalix.InterLane)this[index + 1].Lane.Rx).Rx_Barrier.PositionChanged -= this[index].SetRightImage;

                        // Reattach UC to next lane
                        if (this[index + 1].Lane.Reversed)
                            ((Soldalix.InterLane)this[index + 1].Lane.Tx).Tx_Barrier.PositionChanged += new EventHandler(this[index-1].SetRightImage);
                        else
                            ((Soldalix.InterLane)this[index + 1].Lane.Rx).Rx_Barrier.PositionChanged += new EventHandler(this[index-1].SetRightImage);


                        // force update since we used (changed barrier) in middle and not the last (click event)
                        this[index].leftHandPictureBox.Image = this[index].GetLeftImage();
                        // Redraws the removed control and the one that follows it.
                        this[index].rightHandPictureBox.Image = this[index].GetRightImage();
                        this[index + 1].leftHandPictureBox.Image = this[index + 1].GetLeftImage();
                        this[index + 1].rightHandPictureBox.Image = this[index + 1].GetRightImage();

                        // The removed control's right picture box now reacts to clicks through
                        // OnClick.
                        this[index].rightHandPictureBox.Click += new EventHandler(this[index].OnClick);
                    }
                }
                else if (index == 0 )
                {
                    // Removing the first of two or more: the next lane becomes first, so its
                    // barrier stops driving the removed control's right image and drives its own
                    // left image.
                    if (this[index + 1].Lane.Reversed)
                        ((Soldalix.Pedestal)this[index + 1].Lane.Tx).Barrier.PositionChanged -= this[index].SetRightImage;
                    else
                        ((Soldalix.Pedestal)this[index + 1].Lane.Rx).Barrier.PositionChanged -= this[index].SetRightImage;

                    if (this[index + 1].Lane.Reversed)
                        ((Soldalix.Pedestal)this[index + 1].Lane.Tx).Barrier.PositionChanged += new EventHandler(this[index + 1].SetLeftImage);
                    else
                        ((Soldalix.Pedestal)this[index + 1].Lane.Rx).Barrier.PositionChanged += new EventHandler(this[index + 1].SetLeftImage);
                    // Redraws both the removed control and the new first control.
                    this[index].leftHandPictureBox.Image = this[index].GetLeftImage();
                    this[index].rightHandPictureBox.Image = this[index].GetRightImage();
                    this[index + 1].leftHandPictureBox.Image = this[index+1].GetLeftImage();
                    this[index + 1].rightHandPictureBox.Image = this[index + 1].GetRightImage();
                    // As in the other branches, the removed control's right picture box gets an
                    // OnClick handler.
                    this[index].rightHandPictureBox.Click += new EventHandler(this[index].OnClick);
                }
            }
        }

        /// <summary>
        /// The index is read before anything is removed, because RewireBeforeRemove and base.Remove
        /// both depend on the item still being in the list.
        /// </summary>
        public new bool Remove(LaneUC item)
        {
            int index = IndexOf(item);
            bool rval = false;
            // When the lane is not in LaneSet, nothing is rewired or removed and false is
            // returned, even if the control is in this list.
            if (LaneSet.Remove(item.Lane))
            {
                // Overwritten below by the result of base.Remove.
                rval = true;
                // If item is not in this list, index is -1: with two or more controls neither
                // branch in RewireBeforeRemove matches, with none it throws.
                RewireBeforeRemove(index);

                // This also requires updating the event handlers
                // index must be determined before Lane list is updated.
                rval = base.Remove(item);
            }

            return rval;
        }

        /// <summary>
        /// LaneSet is updated first, then the rewiring runs while the control is still at index,
        /// then the control leaves this list.
        /// </summary>
        public new void RemoveAt(int index)
        {
            LaneSet.RemoveAt(index);

            RewireBeforeRemove(index);

            base.RemoveAt(index);
        }

        /// <summary>
        /// Empties both lists; no barrier handlers are detached here.
        /// </summary>
        public new void Clear()
        {
            LaneSet.Clear();
            base.Clear();
        }

        /// <summary>
        /// Reverses the model through LaneSet.ReverseLanes and then swaps the left and right
        /// handlers of every control. The order of this list itself does not change.
        /// </summary>
        public void ReverseLanes()
        {
            LaneSet.ReverseLanes();

            // A manual enumerator gives one control of lookahead: after the MoveNext inside the
            // loop, Current is the following control and peek says whether there is one.
            var enumerator = this.GetEnumerator();
            // Example with [A, B]: first pass, uc is A and peek is true with Current B, so A's
            // ends are rewired and A is stitched to B; second pass, uc is B and peek is false, so
            // nothing runs and the loop ends.
            bool firstPass = true;

            // Step through list: each pass rewires a lane and the boundary to the lane after it
            for (bool peek = enumerator.MoveNext(); peek; )
            {
                var uc = enumerator.Current;

                // Advances before any rewiring, so a one-lane list has peek false from its only
                // pass and takes the Pedestal branches of the first-pass block.
                peek = enumerator.MoveNext();
                
                // firstPass is true only on the first pass, when the outer end of the first lane
                // is unhooked and rewired.
                if (firstPass)
                {
                    // unhook first
                    if (uc.Lane.Reversed)
                    {
                        ((Soldalix.Pedestal)uc.Lane.Tx).Barrier.PositionChanged -= uc.SetRightImage;

                        // Must keep open since lane was reveresed from left to right.
                        ((Soldalix.Pedestal)uc.Lane.Tx).Barrier.PositionChanged += new EventHandler(uc.SetLeftImage);

                        // The lane events change from Left to Right on Barrier, which is denoted by type in the Rx Pedestal
                        if (peek)
                        {
                            ((Soldalix.InterLane)uc.Lane.Rx).Rx_Barrier.PositionChanged -= uc.SetLeftImage;
                            ((Soldalix.InterLane)uc.Lane.Rx).Rx_Barrier.PositionChanged += new EventHandler(uc.SetRightImage);
                        }
                        else
                        {
                            ((Soldalix.Pedestal)uc.Lane.Rx).Barrier.PositionChanged -= uc.SetLeftImage;
                            ((Soldalix.Pedestal)uc.Lane.Rx).Barrier.PositionChanged += new EventHandler(uc.SetRightImage);
                        }
                    }
                    else
                    {
                        ((Soldalix.Pedestal)uc.Lane.Rx).Barrier.PositionChanged -= uc.SetRightImage;

                        // Must keep open
                        ((Soldalix.Pedestal)uc.Lane.Rx).Barrier.PositionChanged += new EventHandler(uc.SetLeftImage);

                        // The lane events change from Left to Right on Barrier.
                        if (peek)
                        {
                            ((Soldalix.InterLane)uc.Lane.Tx).Tx_Barrier.PositionChanged -= uc.SetLeftImage;
                            ((Soldalix.InterLane)uc.Lane.Tx).Tx_Barrier.PositionChanged += new EventHandler(uc.SetRightImage);
                        }
                        else
                        {
                            ((Soldalix.Pedestal)uc.Lane.Tx).Barrier.PositionChanged -= uc.SetLeftImage;
                            ((Soldalix.Pedestal)uc.Lane.Tx).Barrier.PositionChanged += new EventHandler(uc.SetRightImage);
                        }
                    }
                }

                // Stitch
                if (peek)
                {
                    // Unhook reverse
                    if (uc.Lane.Reversed)
                    {
                        ((Soldalix.InterLane)enumerator.Current.Lane.Tx).Tx_Barrier.PositionChanged -= enumerator.Current.SetRightImage;
                        ((Soldalix.InterLane)enumerator.Current.Lane.Tx).Tx_Barrier.PositionChanged += new EventHandler(uc.SetRightImage);


                        // Note: Rx ped could be intermediate or down, because top bottom conveyor is not mandatory
                        if (enumerator.Current.Lane.Rx.Type == Soldalix.PedestalType.Ix)
                        {
                            ((Soldalix.InterLane)enumerator.Current.Lane.Rx).Rx_Barrier.PositionChanged -= uc.SetRightImage;
                            ((Soldalix.InterLane)enumerator.Current.Lane.Rx).Rx_Barrier.PositionChanged += new EventHandler(enumerator.Current.SetRightImage);
                        }
                        else
                        {
                            ((Soldalix.Pedestal)enumerator.Current.Lane.Rx).Barrier.PositionChanged -= uc.SetRightImage;
                            ((Soldalix.Pedestal)enumerator.Current.Lane.Rx).Barrier.PositionChanged += new EventHandler(enumerator.Current.SetRightImage);
                        }
                    }
                    else
                    {
                        ((Soldalix.InterLane)enumerator.Current.Lane.Rx).Rx_Barrier.PositionChanged -= enumerator.Current.SetRightImage;
                        ((Soldalix.InterLane)enumerator.Current.Lane.Rx).Rx_Barrier.PositionChanged += new EventHandler(uc.SetRightImage);

                        // Note: Tx ped could be intermediate or down, because top bottom conveyor is not mandatory
                        if (enumerator.Current.Lane.Tx.Type == Soldalix.PedestalType.Ix)
                        {
                            ((Soldalix.InterLane)enumerator.Current.Lane.Tx).Tx_Barrier.PositionChanged -= uc.SetRightImage;
                            ((Soldalix.InterLane)enumerator.Current.Lane.Tx).Tx_Barrier.PositionChanged += new EventHandler(enumerator.Current.SetRightImage);
                        }
                        else
                        {
                            ((Soldalix.Pedestal)enumerator.Current.Lane.Tx).Barrier.PositionChanged -= uc.SetRightImage;
                            ((Soldalix.Pedestal)enumerator.Current.Lane.Tx).Barrier.PositionChanged += new EventHandler(enumerator.Current.SetRightImage);
                        }
                    }   

                }

                // Cleared after the first control so the outer-end rewiring is done exactly once.
                firstPass = false;
            }
        }

        /// <summary>
        /// Applies the colour to every lane control.
        /// </summary>
        public Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                // Only controls in the list at the moment of the set are changed; the add and
                // insert members of this class do not apply backColor to new controls.
                ForEach(uc => uc.BackColor = value);
            }
        }
    }
}
