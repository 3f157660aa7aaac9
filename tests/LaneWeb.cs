/*
 * Plays a lane's HTTP side on a loopback port chosen at construction. A background loop serves
 * main.xml from MainXml and records the cmd parameter of other requests that carry Login as Basic
 * credentials. Tests change MainXml and Login from their own threads while the loop reads them, so
 * both are volatile and Commands is a concurrent queue.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace FastCmd.Tests
{
    /// <summary>
    /// A lane's web side on loopback for the tests: serves MainXml as main.xml, and takes cmd.cgi
    /// commands (kept in Commands) with the login Login, refusing any other with 401.
    /// </summary>
    public sealed class LaneWeb : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly string IP;
        public volatile string MainXml = Status(0, 2, 2);
        public volatile string Login = "admin:admin";
        public readonly ConcurrentQueue<string> Commands = new ConcurrentQueue<string>();

        public LaneWeb()
        {
            // Binding port 0 lets the system pick a free port, which is released and then handed
            // to the HttpListener prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            IP = "127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add("http://" + IP + "/");
            listener.Start();
            Task.Run(Serve);
        }

        public static string Status(int tsp, int lnimg1, int lnimg2)
        {
            // Only tsp, lnimg1 and lnimg2 vary; dsi, endisp and exdisp are fixed at 7, In and Out.
            return "<response><tsp>" + tsp + "</tsp><dsi>7</dsi><endisp>In</endisp><exdisp>Out</exdisp><lnimg1>"
                + lnimg1 + "</lnimg1><lnimg2>" + lnimg2 + "</lnimg2></response>";
        }

        private async Task Serve()
        {
            while (true)
            {
                HttpListenerContext c;
                // Dispose closes the listener, which makes the pending GetContextAsync throw and
                // ends the loop.
                try { c = await listener.GetContextAsync(); }
                catch { return; }
                string body = "";
                // main.xml needs no login. Any other path counts as a command: its cmd is queued
                // only with the exact Basic header, otherwise the answer is 401 and nothing is
                // queued. Every reply except main.xml has an empty body.
                if (c.Request.Url.AbsolutePath == "/main.xml")
                    body = MainXml;
                else if (c.Request.Headers["Authorization"] == "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Login)))
                    Commands.Enqueue(c.Request.QueryString["cmd"]);
                else
                    c.Response.StatusCode = 401;
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                c.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
