using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Soldalix.Comm.FPP3
{
    /// <summary>
    /// Sends a Command to a lane as GET http://IP/cmd.cgi?cmd=TEXT, with the lane's login as HTTP
    /// Basic authorization.
    /// </summary>
    internal static class Client
    {
        /// <summary>
        /// The text of each command, as the Command enum gives it.
        /// </summary>
        private static readonly Dictionary<Command, string> Texts = new Dictionary<Command, string>()
        {
            { Command.Single_Entry, "^EN;E000" },
            { Command.Single_Exit, "^EX;E000" },
            { Command.Group_Entry, "^GN;E000" },
            { Command.Group_Exit, "^GX;E000" },
            { Command.No_Entry, "^NN;E000" },
            { Command.No_Exit, "^NX;E000" }
        };

        /// <summary>
        /// Runs off the calling thread. True when the lane takes the command; false when it refuses
        /// the login or does not answer.
        /// </summary>
        public static Task<bool> Send(Lane lane, Command command)
        {
            return Task.Run(() =>
            {
                var request = WebRequest.Create("http://" + lane.IP + "/cmd.cgi?cmd=" + Uri.EscapeDataString(Texts[command]));
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(lane.Login()));
                try
                {
                    using (var response = (HttpWebResponse)request.GetResponse())
                        return response.StatusCode == HttpStatusCode.OK;
                }
                catch (WebException)
                {
                    return false;
                }
            });
        }
    }
}
