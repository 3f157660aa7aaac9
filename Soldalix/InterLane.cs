/*
 * Replaces one lane's receiving pedestal and another lane's transmitting pedestal with a single
 * shared Ix pedestal, keeping both original barriers. Construction swaps it into both lanes, and
 * Dispose reverses the swap by building fresh pedestals around the kept barriers.
 */
namespace Soldalix
{
    using System;

    public class InterLane:IPedestal
    {
        public Barrier Rx_Barrier;
        public Barrier Tx_Barrier;

        public Lane rx_lane;
        public Lane tx_lane;

        private PedestalType pedestalType;

        /// <summary>
        /// Throws ArgumentException unless r holds an Rx pedestal and t a Tx pedestal; the casts
        /// below then require those to be Pedestal instances.
        /// </summary>
        public InterLane(Lane t, Lane r)
        {
            // Add error if r is not rx and t is not tx.
            if (r.Rx.Type != PedestalType.Rx || t.Tx.Type != PedestalType.Tx)
                throw new ArgumentException("nah");

            this.pedestalType = PedestalType.Ix;

            this.Rx_Barrier = ((Pedestal)r.Rx).Barrier;
            this.Tx_Barrier = ((Pedestal)t.Tx).Barrier;

            // New Pedestal objects are built on restore, but the same Barrier instances are
            // reused, so PositionChanged subscribers stay attached.
            this.myDispose += delegate
            {
                //Deal with pedestals being turned back to their original lanes.
                r.Rx = new Pedestal(PedestalType.Rx) { Barrier = this.Rx_Barrier };
                t.Tx = new Pedestal(PedestalType.Tx) { Barrier = this.Tx_Barrier };         
            };

            r.Rx = this;
            t.Tx = this;

            this.rx_lane = r;
            this.tx_lane = t;
        }

        /// <summary>
        /// Runs the handler registered in the constructor, which puts new Rx and Tx pedestals back
        /// into the two lanes.
        /// </summary>
        public void Dispose()
        {
            this.myDispose(this, new EventArgs());
        }

        private event EventHandler myDispose;
        #region IPedestal Members

        public PedestalType Type
        {
            get
            {
                return pedestalType;
            }
            
        }

        #endregion
    }
}
