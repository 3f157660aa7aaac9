namespace Soldalix
{
    /// <summary>
    /// Represents a Soldalix device that is IP network connected.
    /// </summary>
    internal interface IIPConnectedDevice
    {
        /// <summary>
        /// Gets the IP of the device.
        /// </summary>
        string IP { get; }

        /// <summary>
        /// Gets the MAC address of the device.
        /// </summary>
        string MAC { get; }

        /// <summary>
        /// Determines if the specified IIPConnectedDevice has the same IP and/or
        /// MAC as this
        /// </summary>
        /// <param name="ipd"></param>
        /// <returns></returns>
        bool Equals(IIPConnectedDevice ipd);
    }
}
