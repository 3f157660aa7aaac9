namespace Soldalix
{
    /// <summary>
    /// Represents a Soldalix device, it is the main interface to interact with
    /// Soldalix devices.
    /// </summary>
    internal interface ISoldalixDevice
    {
        string Name { get; }

        /// <summary>
        /// The firmware revision is plain text, so no numeric format is assumed.
        /// </summary>
        string CPU_Firmware_Revision { get; }
    }
}
