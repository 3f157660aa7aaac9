using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using GalteTra;
using Soldalix;
using Xunit;

namespace FastCmd.Tests
{
    /// <summary>
    /// Drives the window as Program builds it: on an STA thread of its own, started in a folder
    /// of its own, and closed (so saved) at the end.
    /// </summary>
    internal static class Window
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "fastcmd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The one UI thread, as the program has one: each Run's work is done on it in turn.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Window()
        {
            var thread = new Thread(() => { foreach (Action job in work.GetConsumingEnumerable()) job(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(string folder, Action<Form1> body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                // Whatever fails, here or in the closing, fails the test and leaves the UI thread
                // to run the next window.
                Form1 form = null;
                try
                {
                    Environment.CurrentDirectory = folder;
                    form = new Form1();
                    form.Show();
                    WaitForDiscovery();
                    body(form);
                    if (answerFailure != null)
                        throw answerFailure;
                }
                catch (Exception e) { error = e; }
                try
                {
                    // Also after a failed body, so its discovery never meets the next window.
                    answerFailure = null;
                    WaitForDiscovery();
                    form?.Close();
                    form?.Dispose();
                    // The window's message boxes on a failed discovery go with it.
                    typeof(Lane).GetField("DiscoveryFailed", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                }
                catch (Exception e) { error = error ?? e; }
                done.Set();
            });
            // A dialog that no answer closes holds the UI thread; the test fails rather than waits.
            if (!done.Wait(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("the window did not finish");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Pumps until no discovery holds port 30303. A discovery started on the UI thread (at
        /// the start, or by Find Lanes) closes its socket there, so it must not outlive its window.
        /// On a slow CI machine that close was once seen to take over ten seconds.
        /// </summary>
        public static void WaitForDiscovery()
        {
            WaitFor(() => !IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners().Any(p => p.Port == 30303), 30000);
        }

        public static void WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.ElapsedMilliseconds < milliseconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Find<T>(this Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static ToolStripMenuItem Item(this Form1 form, string name)
        {
            Func<ToolStripItemCollection, IEnumerable<ToolStripMenuItem>> all = null;
            all = items => items.OfType<ToolStripMenuItem>().SelectMany(i => new[] { i }.Concat(all(i.DropDownItems)));
            return all(form.Find<MenuStrip>("menuStrip1").Items).Single(i => i.Name == name);
        }

        public static LaneSetUCContainer Grid(this Form1 form)
        {
            return form.Find<LaneSetUCContainer>("laneUCContainer1");
        }

        /// <summary>
        /// Answers the next dialog of type T that opens, while the window waits on it.
        /// </summary>
        private static readonly HashSet<Form> answered = new HashSet<Form>();
        private static Exception answerFailure;

        public static void Answer<T>(Action<T> answer) where T : Form
        {
            // The timer ticks on until the dialog has gone, so the dialog's loop wakes to end.
            T dialog = null;
            var timer = new System.Windows.Forms.Timer() { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (dialog != null)
                {
                    if (!dialog.Visible)
                        timer.Dispose();
                    return;
                }
                dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !(f is Form1) && answered.Add(f));
                if (dialog != null)
                {
                    // A failed answer closes the dialog, and the test fails with it once done.
                    try { answer(dialog); }
                    catch (Exception x) { answerFailure = x; dialog.Close(); }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Writes a group's saved sets as the window writes them when it closes.
        /// </summary>
        public static void Save(string folder, string group, params Lane[][] sets)
        {
            string dir = Path.Combine(folder, "Soldalix", group);
            Directory.CreateDirectory(dir);
            for (int i = 0; i < sets.Length; i++)
                File.WriteAllLines(Path.Combine(dir, i + ".txt"), sets[i].Select(l => string.Join(",", Soldalix.LaneTests.Saved(l))));
        }
    }
}
