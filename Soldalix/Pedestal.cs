/*
 * A plain Rx or Tx pedestal owning one barrier that starts Closed; the constructor rejects Ix,
 * which belongs to interlane pedestals.
 */
namespace Soldalix
{
    using System;

    public class Pedestal : IPedestal
    {
        private PedestalType pedestalType;

        /// <summary>
        /// Public and assignable, so InterLane can carry a barrier across pedestals.
        /// </summary>
        public Barrier Barrier = new Barrier(Barrier.BarrierPosition.Closed);

        public Pedestal(PedestalType p)
        {
            if (p == PedestalType.Ix)
                throw new ArgumentException("This pedestal cannot act as an Interlane pedestal");

            this.pedestalType = p;
        }

        public PedestalType Type
        {
            get
            {
                return this.pedestalType;
            }
        }
    }
}
