/*
 * Holds a barrier's position and raises PositionChanged only when an assignment actually changes
 * it; a static method turns integer codes into positions.
 */
using System;

namespace Soldalix
{
    public class Barrier
    {
        #region Members

        private BarrierPosition position;
        public enum BarrierPosition
        {
            Closed = 0,
            Open_Entry = 1,
            Open_Exit = 2,
            Blank = 3,
            None = 4
        }
#endregion

#region Properties
        public event EventHandler PositionChanged;
        public BarrierPosition Position
        {
            get
            {
                return this.position;
            }
            set
            {
                // Equal values are ignored, so handlers see only real changes; the field is
                // updated before the event fires, so handlers reading Position get the new value.
                if (value != this.position)
                {
                    this.position = value;
                    this.PositionChanged?.Invoke(this, new EventArgs());
                }
            }
        }
#endregion Properties

#region ctors

        /// <summary>
        /// The field starts at Closed (0), so passing Closed leaves it untouched; no handler can be
        /// attached yet, so construction never notifies anyone.
        /// </summary>
        public Barrier(BarrierPosition p = BarrierPosition.Blank)
        {
            this.Position = p;
        }

#endregion

        /// <summary>
        /// Codes differ from the enum's own values: 2 gives Closed although Closed is 0, 3 and 5
        /// give Open_Exit, 4 and 6 give Open_Entry, 8 gives Blank, and 0, 1, 7, 9, 10 or any other
        /// code give None.
        /// </summary>
        public static BarrierPosition BarrierPositionFromInt(int value)
        {
            switch (value)
            {
                case 0:
                    return BarrierPosition.None;
                case 2:
                    return BarrierPosition.Closed;
                case 3:
                    return BarrierPosition.Open_Exit;
                case 4:
                    return BarrierPosition.Open_Entry;
                case 5:
                    return BarrierPosition.Open_Exit;
                case 6:
                    return BarrierPosition.Open_Entry;
                case 7:
                    return BarrierPosition.None;
                case 8:
                    return BarrierPosition.Blank;
                case 10:
                    return BarrierPosition.None;
                default:
                    return BarrierPosition.None;
            }
        }
    }
}
