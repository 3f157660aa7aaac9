/*
 * Polls every lane's main.xml over HTTP and copies its values into the lane: the entry and exit
 * display strings into EolState, tsp and dsi into TSP and DSI, and the two barrier codes into the
 * Rx and Tx barriers through BarrierPositionFromInt. A static timer fires every 500 ms; its
 * handler stops it and runs one polling pass on a background thread that restarts it when done, so
 * with one instance passes do not overlap. A lane whose read fails is skipped for that pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Timers;
using System.Threading;

namespace Soldalix
{
    public class Xml
    {
        /// <summary>
        /// Static and enabled when the type loads, so all instances share it and each constructor
        /// adds another Elapsed handler.
        /// </summary>
        private static System.Timers.Timer timer = new System.Timers.Timer() { Interval = 500, AutoReset = true, Enabled = true };
        private Dictionary<String, Lane> lanes;

        /// <summary>
        /// The dictionary is kept by reference, so lanes added later get polled; changing it during
        /// a pass makes enumeration throw, which the outer catch ends quietly.
        /// </summary>
        public Xml(Dictionary<String, Lane> added)
        {
            lanes = added;
            timer.Elapsed += (s, e) =>
            {
                timer.Stop();
                Thread thread = new Thread(PollLanes);
                thread.IsBackground = true;
                thread.Start();
            };
        }

        private void PollLanes()
        {
            try
            {
                foreach (Lane ln in lanes.Values)
                {
                    try
                    {
                        using (XmlReader reader = XmlReader.Create("http://" + ln.IP + "/main.xml"))
                        {
                            // Missing elements leave defaults: "0" for both display strings, 0 for
                            // TSP and DSI, and barrier code 0, which BarrierPositionFromInt maps
                            // to None.
                            List<String> returnDetails = new List<String>() { "0", "0" };
                            int TSP = 0;
                            int DSI = 0;
                            int[] barrierPositions = new int[2] { 0, 0 };



                            while (reader.Read())
                            {
                                if (reader.IsStartElement())
                                {
                                    switch (reader.Name)
                                    {
                                        case "tsp":
                                            // Convert.ToInt32 throws on non-numeric text; the
                                            // per-lane catch then skips this lane, and nothing was
                                            // assigned yet because assignments wait until the
                                            // document is fully read.
                                            TSP = Convert.ToInt32(reader.ReadString());
                                            break;
                                        case "dsi":
                                            DSI = Convert.ToInt32(reader.ReadString());
                                            break;
                                        case "endisp":
                                            returnDetails[0] = reader.ReadString();
                                            break;
                                        case "exdisp":
                                            returnDetails[1] = reader.ReadString();
                                            break;
                                        case "lnimg1":
                                            barrierPositions[0] = Convert.ToInt32(reader.ReadString());
                                            break;
                                        case "lnimg2":
                                            barrierPositions[1] = Convert.ToInt32(reader.ReadString());
                                            break;
                                    }
                                }
                            }
                            //update eol ack and barrier pos here

                            ln.EolState = returnDetails.ToArray();

                            // lnimg1 drives the Rx side and lnimg2 the Tx side; an Ix pedestal is
                            // an InterLane, whose Rx_Barrier is the barrier this lane's Rx
                            // pedestal held before the swap.
                            if (ln.Rx.Type == Soldalix.PedestalType.Ix)
                            {
                                ((InterLane)ln.Rx).Rx_Barrier.Position = Soldalix.Barrier.BarrierPositionFromInt(barrierPositions[0]);
                            }
                            else
                            {
                                ((Pedestal)ln.Rx).Barrier.Position = Soldalix.Barrier.BarrierPositionFromInt(barrierPositions[0]);
                            }

                            // A Tx-side InterLane updates Tx_Barrier, the barrier taken from this
                            // lane's original Tx pedestal.
                            if (ln.Tx.Type == Soldalix.PedestalType.Ix)
                            {
                                ((InterLane)ln.Tx).Tx_Barrier.Position = Soldalix.Barrier.BarrierPositionFromInt(barrierPositions[1]);
                            }
                            else
                            {
                                ((Pedestal)ln.Tx).Barrier.Position = Soldalix.Barrier.BarrierPositionFromInt(barrierPositions[1]);
                            }

                            ln.TSP = TSP;
                            ln.DSI = DSI;
               
                        }
                    }
                    catch { }
                }
            }
            catch { }
            // Runs after every pass, even a failed one, so polling resumes 500 ms later.
            timer.Start();
        }
    }
}
