/*
 * Discovers lanes over UDP port 30303: Init checks the port is free and creates the client, Listen
 * binds and starts an asynchronous receive loop, SendDiscoveryMsg sends a "D" datagram, and Close
 * ends it. Each reply splitting into more than four fields is queued in DataReturned with the
 * sender's address first, and FoundLane is raised. A received "D" stores its sender as the user's
 * address, and replies whose first three address bytes differ set a flag that Close reports.
 */
namespace Soldalix
{
    using System;
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Text;

    public class UDP : IDisposable
    {
        public UdpClient Udp;
        public IPEndPoint EP;
        protected IPEndPoint BindEP;

        protected int Port;
        private byte[] userIp;

        private bool otherSubnetReply = false;
        /// <summary>
        /// Written from the receive callback, which runs on a thread other than the caller's, hence
        /// the concurrent queue.
        /// </summary>
        public ConcurrentQueue<string[]> DataReturned = new ConcurrentQueue<string[]>();

        public event EventHandler<UDPEventArgs> CreationFailed;

        public event EventHandler<UDPEventArgs> FoundLane;

        public event EventHandler UserIPDifferntToDiscoveredSoldalixIP;

        public enum UDPEventType
        {
            RecievedCallback = 0
        }

        public class UDPEventArgs : EventArgs
        {
            public UDPEventType EventType { get; set; }
        }

        /// <summary>
        /// Where "D" is sent: SOLDALIX_DISCOVERY_ADDRESS when it is set, else the broadcast address.
        /// </summary>
        private static string DiscoveryAddress
        {
            get { return Environment.GetEnvironmentVariable("SOLDALIX_DISCOVERY_ADDRESS") ?? "255.255.255.255"; }
        }

        public UDP()
        {
            this.Port = 30303;
        }

        public int Init()
        {
            // If the port already has a listener, no client is created and -1 is returned.
            // Listen must not follow a -1.
            if (IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners().Any(p => p.Port == this.Port))
            {
                this.CreationFailed?.Invoke(this, new UDPEventArgs(){ });
                return -1;
            }
            
            // Exceptions here are swallowed and 0 is still returned, so Udp, EP or BindEP can be
            // null afterwards.
            try
            {
                this.Udp = new UdpClient();
                this.EP = new IPEndPoint(IPAddress.Parse(DiscoveryAddress), this.Port);
                this.BindEP = new IPEndPoint(IPAddress.Any, this.Port);
            }
            catch (SocketException)
            {

            }
            catch (ArgumentOutOfRangeException)
            {
            }
            catch (ArgumentNullException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (System.Security.SecurityException)
            {
// Do nothing
                }
            return 0;

        }

        /// <summary>
        /// Requires a successful Init; passing this as the async state lets the callback get the
        /// client back.
        /// </summary>
        public void Listen()
        {
            this.Udp.Client.Bind(this.BindEP);
            this.Udp.EnableBroadcast = true;
            this.Udp.MulticastLoopback = true;
            this.Udp.BeginReceive(new AsyncCallback(this.ReceiveCallback), this);
        }

        /// <summary>
        /// Sends one ASCII "D" to DiscoveryAddress; any replies arrive through ReceiveCallback.
        /// </summary>
        public void SendDiscoveryMsg()
        {
            Byte[] sendBytes = Encoding.ASCII.GetBytes("D");
            this.Udp.Send(sendBytes, sendBytes.Length, new IPEndPoint(IPAddress.Parse(DiscoveryAddress), this.Port));
        }

        public struct LaneState
        {
            public Byte[] buf;
            public string ip;
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            UDP u = (UDP)ar.AsyncState;
            // Any exception, including the one EndReceive throws once Close disposes the client,
            // ends the loop silently, because the catch does not call BeginReceive again.
            try
            {
                // EndReceive writes the sender into u.EP, replacing the discovery endpoint Init
                // stored there.
                string data = System.Text.Encoding.ASCII.GetString(u.Udp.EndReceive(ar, ref u.EP));

                // A "D" datagram stores its sender's address bytes in userIp and re-arms the
                // receive without queuing anything.
                if (data == "D")
                {
                    this.userIp = u.EP.Address.GetAddressBytes();
                    u.Udp.BeginReceive(new AsyncCallback(this.ReceiveCallback), u);
                    return;
                }

                byte[] return_ip = u.EP.Address.GetAddressBytes();

                string[] return_string = (u.EP.Address.ToString() + '\n' + data).Split(new[] { ',', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                if (return_string.Length > 4)
                {
                    this.DataReturned.Enqueue(return_string);
                    this.FoundLane?.Invoke(this, new UDPEventArgs() { });
                }

                // The next receive is armed before the subnet check, so an exception in that check
                // does not stop the loop.
                u.Udp.BeginReceive(new AsyncCallback(this.ReceiveCallback), u);

                 
                if (this.userIp[0] != return_ip[0] || this.userIp[1] != return_ip[1] || this.userIp[2] != return_ip[2])
                    this.otherSubnetReply = true;
            }
            catch 
            {
            }
        }

        /// <summary>
        /// The different-subnet event is raised only after the client is closed, and only if some
        /// reply set the flag.
        /// </summary>
        public void Close()
        {
            try
            {
                // No client is made when Init returned -1.
                this.Udp?.Close();
                if (this.otherSubnetReply)
                    this.UserIPDifferntToDiscoveredSoldalixIP?.Invoke(this, new EventArgs());
            }
            catch (SocketException)
            {
                // Do nothing
            }
        }

        public void Dispose()
        {
            this.Close();
        }
    }
}
