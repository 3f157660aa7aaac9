using System;
using System.Collections.Generic;
using System.Linq;

using Soldalix.Comm.FPP3;

namespace Soldalix.Groups
{
    /// <summary>
    /// A LaneSet is used to group contingious Lane objects of the same 
    /// product type and orientation.
    /// </summary>
    public class LaneSet : List<Lane>
    {
        /// <summary>
        /// Initialises a new instance of the LaneSet class.
        /// </summary>
        public LaneSet() : base() { }

        /// <summary>
        /// Initialises a new instance of the LaneSet class with the specified
        /// lane.
        /// </summary>
        /// <param name="l"></param>
        public LaneSet(Lane l) : base() { Add(l); }

        /// <summary>
        /// Initialises a new instance of the LaneSet class containing
        /// all of the lanes in the specified collection.
        /// </summary>
        /// <param name="L"></param>
        public LaneSet(IEnumerable<Lane> L) : base()
        {
            // Each lane goes through Add, so it is checked and linked. If one is rejected, the
            // lanes before it stay added and linked.
            foreach (Lane l in L) Add(l);
        }

        /// <summary>
        /// Adds the specified lane to the set
        /// </summary>
        /// <param name="item"></param>
        public new void Add(Lane item)
        {
            // The first lane has no neighbour, so it needs no check and no link.
            if (Count > 0)
            {
                if (!ProductType.CanFormInterlane(this.Last().ProductType, item.ProductType))
                    throw new ArgumentException();

                if (this.Last().Reversed != item.Reversed) throw new ArgumentException();

                // The new InterLane is not kept here; the lanes reach it later through Tx and Rx.
                // Its argument order follows the lanes' direction.
                if (!this.Last().Reversed) new InterLane(this[Count - 1], item);
                else new InterLane(item, this[Count - 1]);
            }

            base.Add(item);
        }

        /// <summary>
        /// Adds the specified lane set to this set.
        /// </summary>
        /// <param name="items"></param>
        public void AddRange(LaneSet items)
        {
            // Adding an empty set does nothing. Adding into an empty set copies the lanes without
            // building a new link.
            if(items.Count == 0) return;
            if (Count == 0)
            {
                base.AddRange(items);
                return;
            }
            if (!(items.First().Reversed == this.Last().Reversed)) throw new ArgumentException();
            if (!ProductType.CanFormInterlane(this.Last().ProductType, items.First().ProductType))
             throw new ArgumentException();

            // Only the seam needs a new link, because the lanes in items are already linked to
            // each other.
            new InterLane(this.Last().Reversed ? items.First() : this.Last(),
                    this.Last().Reversed ? this.Last() : items.First());

            base.AddRange(items);
        }

        /// <summary>
        /// Adds each lane in the specified collection to the set.
        /// </summary>
        /// <param name="items"></param>
        public new void AddRange(IEnumerable<Lane> items)
        {
            foreach (Lane l in items) Add(l);
        }

        /// <summary>
        /// Removes all lanes from the set.
        /// </summary>
        public new void Clear()
        {
            // Clear disposes every lane as well as removing it from the set.
            ForEach(lane => lane.Dispose());
            base.Clear();
        }

        public new void Insert(int index, Lane item)
        {
            if (index > Count || index < 0) throw new IndexOutOfRangeException();
            if (item == null) throw new ArgumentNullException();

            if (Count != 0)
            {
                if (!ProductType.CanFormInterlane(this.Last().ProductType, item.ProductType))
                    throw new ArgumentException();

                if (this.Last().Reversed != item.Reversed) throw new ArgumentException();
            }

            if ((index > 0) && (index < Count))
                ((InterLane)(this[index].Reversed ? this[index].Tx : this[index].Rx)).Dispose();

            // Links are built before base.Insert, while this[index] is still the lane that will
            // follow item.
            if (index < Count) new InterLane(this[index].Reversed ? this[index] : item,
                this[index].Reversed ? item : this[index]);
            if (index > 0) new InterLane(this[index - 1].Reversed ? item : this[index - 1],
                this[index - 1].Reversed ? this[index - 1] : item);

            base.Insert(index, item);
        }
        public new bool Remove(Lane item)
        {
            int c = IndexOf(item);
            if (c < 0) return false;

            if (c < Count - 1) ((InterLane)(item.Reversed ? item.Rx : item.Tx)).Dispose();
            if (c > 0) ((InterLane)(item.Reversed ? item.Tx : item.Rx)).Dispose();

            // A lane with neighbours on both sides leaves a gap, so those neighbours are linked
            // directly. This runs before base.Remove, while c - 1 and c + 1 still point at them.
            if ((c < Count - 1) && (c > 0)) new InterLane(item.Reversed ? this[c + 1] : this[c - 1],
                item.Reversed ? this[c - 1] : this[c + 1]);

            return base.Remove(item);
        }

        public new void RemoveAt(int index)
        {
            if (index < Count - 1) ((InterLane)(this[index].Reversed ? this[index].Rx : this[index].Tx)).Dispose();
            if (index > 0) ((InterLane)(this[index].Reversed ? this[index].Tx : this[index].Rx)).Dispose();

            // This runs before base.RemoveAt, while index - 1 and index + 1 still point at the
            // neighbours.
            if ((index < Count - 1) && (index > 0)) new InterLane(this[index].Reversed ? this[index + 1] : this[index - 1],
                this[index].Reversed ? this[index - 1] : this[index + 1]);

            base.RemoveAt(index);
        }

        public void ReverseLanes()
        {
            // Every link is undone first, because the new link of a lane and its successor takes
            // the successor's pedestal that still joins it to the lane after it.
            for (int i = 0; i < Count - 1; i++)
                (this[i].Reversed ? (InterLane)this[i].Rx : (InterLane)this[i].Tx).Dispose();

            // Reads one lane ahead so that each lane and its successor can be relinked. The new
            // link is built in the order for the flipped direction, because Reversed changes only
            // afterwards. The last lane has no successor and is only flipped.
            var e = GetEnumerator();
            bool hasNext = e.MoveNext();
            while (hasNext)
            {
                Lane l = e.Current;
                hasNext = e.MoveNext();
                if (hasNext)
                {
                    new InterLane(l.Reversed ? l : e.Current,
                        l.Reversed ? e.Current : l);
                }
                // Setting Reversed does not modify the list, so the enumerator stays valid.
                l.Reversed = !l.Reversed;
            }
        }
    }

    
}
