namespace Soldalix
{
    /// <summary>
    /// Represents specific Lane Commands, this enumerator is used to convert a
    /// value in the range [0..7] to a friendly face.
    /// </summary>
    internal enum Command
    {
        /// <summary>
        /// Used to send a command to the Firmware and close the Rx door (beams off) on a
        /// SINGLE LANE.
        /// 
        /// 	^EN;E000
        /// </summary>
        Single_Entry = 0x00,

        /// <summary>
        /// Used to send a command to the Firmware and close the Tx door (beams off) on a
        /// SINGLE LANE.
        /// 
        /// 	^EX;E000
        /// </summary>
        Single_Exit = 0x03,

        /// <summary>
        /// Used to send a command to the Firmware and cause the Rx door to close (beams off),
        /// on a GROUP of lanes.
        /// 
        /// 	^GN;E000
        /// </summary>
        Group_Entry = 0x04,

        /// <summary>
        /// Used to send a command to the Firmware and cause the Tx door to close (beams off),
        /// on a GROUP of lanes.
        /// 
        /// 	^GX;E000
        /// </summary>
        Group_Exit = 0x05,

        /// <summary>
        /// Used to send a command to the Firmware and NOT close the Rx door (beams off) on
        /// the SINGLE LANE.
        /// 
        /// 	^NN;E000
        /// </summary>
        No_Entry = 0x06,

        /// <summary>
        /// Used to send a command to the Firmware and NOT close the Tx door (beams off) on
        /// the SINGLE LANE.
        /// 
        /// 	^NX;E000
        /// </summary>
        No_Exit = 0x07,
    }
}
