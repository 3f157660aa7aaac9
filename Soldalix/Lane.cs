namespace Soldalix
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading.Tasks;
    using Soldalix.Comm.FPP3;

    /// <summary>
    /// A Soldalix lane found on the network or restored from a saved line.
    /// </summary>
    public class Lane : ISoldalixDevice, IIPConnectedDevice, IDisposable
    {
        #region Members

        private SecureString password;
        private int tsp;

        /// <summary>
        /// The lanes found on the network, by MAC.
        /// </summary>
        public static Dictionary<string, Lane> Lanes = new Dictionary<string, Lane>();

        public static event EventHandler<LaneEventArgs> DiscoveryFailed;

        public event EventHandler<LaneEventArgs> TSPStateChanged;

        public enum LaneEventType
        {
            Busy,
            N_Subnet
        }

        public class LaneEventArgs : EventArgs
        {
            public LaneEventType EventType { get; set; }
        }
        #endregion

        #region Properties
        public string Name { get; private set; }
        public string IP { get; private set; }
        public string MAC { get; private set; }
        public string CPU_Firmware_Revision { get; private set; }
        public string motorFirmwareLoc { get; private set; }
        public string motorFirmwareRem { get; private set; }
        public ProductType ProductType { get; private set; }
        public string User { get; set; }
        public bool Reversed { get; set; }
        public IPedestal Rx { get; set; } = new Pedestal(PedestalType.Rx);
        public IPedestal Tx { get; set; } = new Pedestal(PedestalType.Tx);
        public int DSI { get; set; }
        public string[] EolState { get; set; }

        /// <summary>
        /// The login password, kept as a SecureString.
        /// </summary>
        public string Password
        {
            set
            {
                this.password = new SecureString();
                foreach (char c in value)
                    this.password.AppendChar(c);
            }
        }

        /// <summary>
        /// A change raises TSPStateChanged; the same value again raises nothing.
        /// </summary>
        public int TSP
        {
            get { return this.tsp; }
            set
            {
                if (value != this.tsp)
                {
                    this.tsp = value;
                    this.TSPStateChanged?.Invoke(this, new LaneEventArgs());
                }
            }
        }

        // The saved password's key and IV come from the lane's MAC, so a saved line can be read
        // again on the next start.
        private byte[] Key { get { return SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(this.MAC)); } }
        private byte[] IV { get { return MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(this.MAC)); } }
        #endregion

        /// <summary>
        /// Reads IP, Name, MAC, ProductCode, CPU_Firmware_Revision, motorFirmwareLoc,
        /// motorFirmwareRem and, on a saved line, User, EncryptedPassword and Reversed. A lane
        /// found on the network starts with the lanes' factory login.
        /// </summary>
        public static Lane Create(string[] fields)
        {
            Lane l = new Lane()
            {
                IP = fields[0],
                Name = fields[1],
                MAC = fields[2],
                ProductType = (ProductType)fields[3],
                CPU_Firmware_Revision = fields[4],
                motorFirmwareLoc = fields[5],
                motorFirmwareRem = fields[6],
                User = "admin",
                Password = "admin"
            };
            if (fields.Length > 9)
            {
                l.User = fields[7];
                l.Password = Encryption.DecryptStringFromBytes_Aes(Convert.FromBase64String(fields[8]), l.Key, l.IV);
                l.Reversed = Convert.ToBoolean(fields[9]);
            }
            return l;
        }

        /// <summary>
        /// Sends "D" on port 30303, waits about a second for replies and adds each new lane to
        /// Lanes.
        /// </summary>
        public static async Task FindLocal()
        {
            UDP udp = new UDP();
            if (udp.Init() == -1)
            {
                DiscoveryFailed?.Invoke(null, new LaneEventArgs() { EventType = LaneEventType.Busy });
                return;
            }
            udp.UserIPDifferntToDiscoveredSoldalixIP += (s, e) =>
                DiscoveryFailed?.Invoke(null, new LaneEventArgs() { EventType = LaneEventType.N_Subnet });
            udp.Listen();
            udp.SendDiscoveryMsg();
            await Task.Delay(1000);
            udp.Close();

            string[] fields;
            while (udp.DataReturned.TryDequeue(out fields))
                if (!Lanes.ContainsKey(fields[2]))
                    Lanes.Add(fields[2], Create(fields));
        }

        public string GetEncryptedPassword()
        {
            return Convert.ToBase64String(Encryption.EncryptStringToBytes_Aes(this.password, this.Key, this.IV));
        }

        /// <summary>
        /// The login as "User:Password", for the command client.
        /// </summary>
        internal string Login()
        {
            IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(this.password);
            try
            {
                return this.User + ":" + Marshal.PtrToStringUni(ptr);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
            }
        }

        #region Commands
        public Task<bool> Cmd_SingleEntry() { return Client.Send(this, Command.Single_Entry); }
        public Task<bool> Cmd_SingleExit() { return Client.Send(this, Command.Single_Exit); }
        public Task<bool> Cmd_MultiEntry() { return Client.Send(this, Command.Group_Entry); }
        public Task<bool> Cmd_MultiExit() { return Client.Send(this, Command.Group_Exit); }
        #endregion

        bool IIPConnectedDevice.Equals(IIPConnectedDevice ipd)
        {
            return ipd != null && (ipd.IP == this.IP || ipd.MAC == this.MAC);
        }

        /// <summary>
        /// Cuts the lane off its group: its pedestals are its own again and no control follows
        /// its state, so it can be added to a group again.
        /// </summary>
        public void Dispose()
        {
            this.TSPStateChanged = null;
            this.Rx = new Pedestal(PedestalType.Rx);
            this.Tx = new Pedestal(PedestalType.Tx);
        }
    }
}
