/*
 * Keeps the discovered lanes arranged as named groups, each an ordered list of lane sets, and
 * shows the selected group's sets in laneUCContainer1. On load the groups are rebuilt from one
 * folder per group holding one text file per set; on closing every folder is wiped and rewritten
 * from Groups, and the lock flag goes to Setup.txt. The search button fills the side panel with
 * discovered lanes, and each entry's button adds its lane as a one-lane set to the current group.
 * In edit mode, clicks on lanes drive a selection made of SelectedSet[0], SelectedSet[1] and
 * SelectedLane. After each change the Set*Mode methods recompute which menu items and arrow
 * buttons are enabled, and the merge item's click handler is swapped between split, merge and a
 * no-op. Groups holds the saved sets of the groups that are not shown; the shown group's live sets
 * are in the container until SelectedGroup changes or the form closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Soldalix;
using Soldalix.Groups;
using System.IO;
using System.Runtime.InteropServices;
using System.Security;
using System.Drawing;
using Timer = System.Windows.Forms.Timer;

namespace GalteTra
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// One handler per lane control, kept so it can be unsubscribed later; each handler
        /// captures the set the lane belonged to when it was made, so Merge and Split must replace
        /// it whenever a lane moves to another set.
        /// </summary>
        private Dictionary<LaneUC, EventHandler> ucClick_Events = new Dictionary<LaneUC, EventHandler>();
        /// <summary>
        /// Backing field for SingleAccess; it starts true, matching the "Single Access" text given
        /// to access_TSMI in the designer.
        /// </summary>
        private bool singleAccess = true;

        /// <summary>
        /// Every lane placed in any group, keyed by MAC. Discovery skips lanes found here, and
        /// Dictionary.Add throws if the same MAC is added twice.
        /// </summary>
        public Dictionary<string, Lane> AddedLanes = new Dictionary<string, Lane>();
        /// <summary>
        /// Group name to its lane sets. For the selected group this entry is only refreshed when
        /// another group is selected or the form closes; until then the container holds the current
        /// sets.
        /// </summary>
        private Dictionary<string, IEnumerable<LaneSet>> Groups = new Dictionary<string, IEnumerable<LaneSet>>();
        /// <summary>
        /// The handler currently attached to merge_TSMI.Click. It is always unsubscribed before
        /// being replaced, so exactly one handler runs per click.
        /// </summary>
        private EventHandler mergeFunction;

        /// <summary>
        /// Backing field for EditMode.
        /// </summary>
        private bool editmode;

        /// <summary>
        /// Backing field for SelectedGroup; null means no group exists and group_TSMI acts as the
        /// "Add Group" button.
        /// </summary>
        private string selectedGroup;

        /// <summary>
        /// Edit-mode selection: index 0 is the first set clicked, index 1 a second set used as a
        /// merge partner. SelectedLane is a lane inside SelectedSet[0], chosen for split, move,
        /// remove or info.
        /// </summary>
        private LaneSetUC[] SelectedSet = new LaneSetUC[2];
        private LaneUC SelectedLane;

        /// <summary>
        /// Backing field for Locked, persisted to Setup.txt on closing.
        /// </summary>
        private bool locked;

        /// <summary>
        /// Builds the window, installs the initial merge handler and the discovery-failure handler,
        /// and creates the credentials file on first run.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            // The custom renderer draws the top menu strip; AddGroup gives the group dropdown its
            // own renderer too.
            menuStrip1.Renderer = new Style.CustomToolStripRenderer();

            // The initial handler only disables the item, so there is already a handler in place
            // for SetMergeMode and DisableMerge to unsubscribe.
            mergeFunction = (s, m) =>
            {
                merge_TSMI.Enabled = false;
            };

            merge_TSMI.Click += mergeFunction;

            new Soldalix.Xml(AddedLanes);

            //discovery failure event handler
            Lane.DiscoveryFailed += Lane_DiscoveryFailed;

            // On first run the credentials file is created holding one line: a default password
            // encrypted by StringCipher with a fixed passphrase. lockButton_Click decrypts it with
            // that same passphrase.
            if (!File.Exists("cred.txt"))
            {
                File.Create("cred.txt").Close();
                File.WriteAllLines("cred.txt", new string[] { StringCipher.Encrypt("admin", "Soldalix") });
            }
        }

        /// <summary>
        /// Turns two kinds of discovery failure into message boxes; any other event type is
        /// ignored.
        /// </summary>
        private void Lane_DiscoveryFailed(object sender, Lane.LaneEventArgs e)
        {
            switch (e.EventType)
            {
                case Lane.LaneEventType.Busy:
                    MessageBox.Show("The port used for UDP communication is busy, if this error persists please contact your Soldalix vendor for support", "Connection Error");
                    break;
                case Lane.LaneEventType.N_Subnet:
                    MessageBox.Show("Some lanes found on this network are on a different subnet from this machine. This will prevent TCP commands being received by these lanes and will reduce functionality. Please consult the manual for this product to fix this issue", "Connection Error");
                    break;
            }
        }

        /// <summary>
        /// Subscribed by button1_Click each time a search starts.
        /// </summary>
        private void LanesNotAdded(object sender, Lane.LaneEventArgs e)
        {
            MessageBox.Show("Lane's could not be added");
        }

        //On Form(Control) Load event add all discovered lanes and group layout
        private void Container1_Load(object sender, EventArgs e)
        {
            // Each subfolder of the save folder is one group; the folder name becomes the group
            // name.
            if (Directory.Exists("Soldalix"))
            {
                string[] Directories = Directory.GetDirectories("Soldalix");
                if (Directories.Count() > 0)
                {
                    foreach (var dir in Directories)
                    {
                        if (Directory.Exists(dir))
                        {
                            // AddGroup makes the new group the selected one, so the sets added
                            // below go into this group's container; selecting the next group later
                            // stores them in Groups.
                            AddGroup(Path.GetFileNameWithoutExtension(dir));
                            // The sets in their saved order: 0.txt, 1.txt and so on
                            var files = Directory.GetFiles(dir).OrderBy(f => f);
                            foreach (var file in files)
                            {
                                if (File.Exists(file))
                                {
                                    // Blank lines are dropped, so a file holding only blank lines
                                    // produces no set.
                                    string[] lines = File.ReadAllLines(file).Where(s => !String.IsNullOrEmpty(s)).ToArray();
                                    if (lines.Count() > 0)
                                    {
                                        var pset = new LaneSet(lines.Select(lane =>
                                        {
                                            // Each line holds one lane's fields, comma-separated
                                            // in the order Form1_FormClosing writes them.
                                            var l = Lane.Create(lane.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
                                            // Registering the MAC keeps loaded lanes out of the
                                            // discovery list; a MAC that appears twice across the
                                            // saved files makes Dictionary.Add throw.
                                            AddedLanes.Add(l.MAC, l);
                                            return l;
                                        }));
                                        this.Add(new LaneSetUC(pset));

                                    }
                                }


                            }

                        }

                    }
                    // After all groups are loaded, the first key is shown instead of the last
                    // group AddGroup selected.
                    if (Groups.Count > 0)
                    {
                        SelectedGroup = Groups.Keys.ToList().First();

                    }

                }
            }


            // The returned task is not awaited here, so loading finishes while discovery
            // continues; failures arrive through Lane.DiscoveryFailed.
            Lane.FindLocal();

            // The first line of Setup.txt holds the lock flag as "True" or "False", as written by
            // Form1_FormClosing.
            if(File.Exists("Setup.txt"))
            {
                var settings = File.ReadAllLines("Setup.txt");
                if(!String.IsNullOrWhiteSpace(settings[0]))
                {
                    // Going through the property also hides or shows the search panel and the
                    // editing items.
                    Locked = Convert.ToBoolean(settings[0]);
                }
            }

        }

        //Save on close event changes
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Cleaning old saves
            if (Directory.Exists("Soldalix"))
            {
                // Every group folder and its files are deleted first, so a group removed during
                // the session is gone from disk once the rest are rewritten.
                foreach (var dir in Directory.EnumerateDirectories("Soldalix"))
                {
                    foreach (var file in Directory.EnumerateFiles(dir))
                    {
                        File.Delete(file);
                    }
                    Directory.Delete(dir);
                }
            }

            //Adding changed to the group
            if (SelectedGroup != null)
            {
                // The shown group's Groups entry is out of date until here, so the container's
                // current sets are copied in before saving.
                Groups[selectedGroup] = laneUCContainer1.Items.Select(L => L.LaneSet);
            }
            Directory.CreateDirectory("Soldalix");
            //Saving the groups
            foreach (var item in Groups.Keys)
            {
                // One folder per group, matching what Container1_Load reads back.
                Directory.CreateDirectory(Path.Combine("Soldalix", item));
                foreach (var set in Groups[item])
                {
                    try
                    {
                        // Each set is saved as "<index>.txt", its position in the group (the third
                        // set becomes "2.txt"), one lane per line. The fields are IP, name, MAC,
                        // product name, CPU firmware, the two motor firmware values, user,
                        // encrypted password and the reversed flag.
                        File.WriteAllLines(Path.Combine("Soldalix", item, Groups[item].ToList().IndexOf(set) + ".txt"),
                        set.Select(l => l.IP + "," + l.Name + "," + l.MAC + "," + Soldalix.ProductType.IDProduct[l.ProductType.AsIntID()] + "," + l.CPU_Firmware_Revision + "," + l.motorFirmwareLoc + "," + l.motorFirmwareRem + "," + l.User + "," + l.GetEncryptedPassword() + "," + Convert.ToString(l.Reversed)));
                    }
                    catch (Exception x)
                    {
                        // The error is caught per set, so one set that fails to save does not stop
                        // the remaining sets and groups from being written.
                        MessageBox.Show("The lanes of " + item + " could not be saved: " + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }
            // Written last and read back by Container1_Load to restore the lock state.
            File.WriteAllLines("Setup.txt", new string[] { Convert.ToString(locked) });

        }

        /// <summary>
        /// Adds a discovery entry for one lane to the side panel and wires its button to move that
        /// lane into the current group.
        /// </summary>
        private void addUserControl1(Lane l)
        {
            // The discovery entry for this lane; its button1 is wired below to move the lane into
            // the current group.
            UserControl1 uc1 = new UserControl1(l);

            //add lane button clicked event
            uc1.button1.Click += (s, p) =>
            {
                // Creates the first group when none exists. AddGroup can still return without
                // creating one once 8 groups exist, which the null check below covers.
                if (SelectedGroup == null)
                {
                    AddGroup();
                }
                //checking if the group has spaces
                int count = 0;
                // Counts lanes, not sets, over the whole shown group: sets of 2, 2 and 3 lanes
                // give 7, so one more lane fits and the ninth click leaves the entry in the list.
                laneUCContainer1.Items.ForEach(item =>
                {
                    item.ForEach(i => count++);

                });

                // The limit is 8 lanes per group; at the limit the click does nothing.
                if (SelectedGroup != null && count < 8)
                {
                    flowLayoutPanel1.SuspendLayout();

                    // The scroll position is kept so that removing the entry does not move the
                    // list the user is scrolling through.
                    var position = flowLayoutPanel1.VerticalScroll.Value;

                    // The handler may run off the UI thread, so the control changes are marshalled
                    // with Invoke in that case.
                    if(flowLayoutPanel1.InvokeRequired == true)
                    {
                        flowLayoutPanel1.Invoke((MethodInvoker)delegate {
                            flowLayoutPanel1.Controls.Remove(uc1);
                        }) ;
                        flowLayoutPanel1.Invoke((MethodInvoker)delegate {
                            flowLayoutPanel1.VerticalScroll.Value = position;
                        });

                    }
                    else
                    {
                        flowLayoutPanel1.Controls.Remove(uc1);
                        flowLayoutPanel1.VerticalScroll.Value = position;
                    }

                    // AddLane registers the MAC, so later searches no longer list this lane.
                    this.AddLane(l);

                    flowLayoutPanel1.ResumeLayout();
                }
            };

            // The entry is added on the UI thread even when the call comes from elsewhere.
            if(flowLayoutPanel1.InvokeRequired)
            {
                flowLayoutPanel1.Invoke((MethodInvoker)delegate {
                    flowLayoutPanel1.Controls.Add(uc1);
                });
            }
            else
            {
                flowLayoutPanel1.Controls.Add(uc1);
            }
        }

        /// <summary>
        /// Resets the highlighted controls to the panel's background colour. Callers run it before
        /// changing the selection fields; otherwise the controls that leave the selection would
        /// stay highlighted.
        /// </summary>
        private void ClearSelectedBackColor()
        {
            if (SelectedSet[0] != null)
            {
                SelectedSet[0].BackColor = Color.FromArgb(245, 245, 250);
            }
            if (SelectedSet[1] != null)
            {
                SelectedSet[1].BackColor = Color.FromArgb(245, 245, 250);
            }
            if (SelectedLane != null)
            {
                SelectedLane.BackColor = Color.FromArgb(245, 245, 250);
            }
        }

        /// <summary>
        /// Highlights the current selection: the first set in one shade, the second set and the
        /// selected lane in another.
        /// </summary>
        private void SetSelectedBackColor()
        {
            if (SelectedSet[0] != null)
            {
                SelectedSet[0].BackColor = Color.FromArgb(245, 215, 230);
            }
            if (SelectedSet[1] != null)
            {
                SelectedSet[1].BackColor = Color.FromArgb(230, 215, 245);
            }
            if (SelectedLane != null)
            {
                SelectedLane.BackColor = Color.FromArgb(230, 215, 245);
            }

        }


        //lane click update function
        private void LaneClicked(LaneSetUC ls, LaneUC uc)
        {
            // Clicks only change the selection in edit mode; outside it this method does nothing.
            if (EditMode)
            {
                ClearSelectedBackColor();
                //if it's clicked a lane is selected
                if (SelectedSet[0] == null)
                {
                    SelectedSet[0] = ls;
                }
                else if (SelectedSet[1] == null)
                {
                    // One set selected and no lane: a click inside that set selects the lane
                    // unless the set has one lane, in which case the set is deselected; a click on
                    // another set selects it as the merge partner.
                    if (SelectedLane == null)
                    {
                        //if the first set is clicked
                        if (SelectedSet[0].Contains(uc))
                        {
                            if (SelectedSet[0].Count == 1)
                            {
                                SelectedSet[0] = null;
                            }
                            else
                            {
                                SelectedLane = uc;

                            }

                        }
                        else
                        {
                            SelectedSet[1] = ls;
                        }
                    }
                    else
                    {
                        //if the second set or selected lane is clicked
                        if (SelectedLane == uc)
                        {
                            SelectedLane = null;

                        }
                        else if (SelectedSet[0].Contains(uc))
                        {
                            SelectedLane = uc;
                        }
                        else
                        {
                            SelectedLane = null;
                            SelectedSet[1] = ls;
                        }
                    }

                }
                else
                {
                    //both sets selected
                    if (SelectedSet[1].Contains(uc))
                    {
                        SelectedSet[1] = null;
                        SelectedSet[0] = ls;

                    }
                    else if (SelectedSet[0].Contains(uc))
                    {
                        SelectedSet[1] = null;
                        if (SelectedSet[0].Count != 1)
                        {
                            SelectedLane = uc;

                        }
                    }
                    else
                    {
                        SelectedSet[1] = ls;
                    }

                }

                //Changing the background colour to represent selected
                SetSelectedBackColor();
                // The menu items depend on the new selection, so all four states are recomputed
                // after every click.
                SetLaneInfoMode();
                SetRemoveMode();
                SetMergeMode();
                SetReversedMode();
            }

        }

        //UI Lane Functions
        private void AddLane(Lane l)
        {
            // Every newly added lane becomes its own one-lane set at the end of the shown group; a
            // MAC already present makes Dictionary.Add throw.
            this.AddedLanes.Add(l.MAC, l);
            LaneSet initialLane = new LaneSet(l);
            LaneSetUC initialLaneSetUC = new LaneSetUC(initialLane);
            Add(initialLaneSetUC);
        }

        /// <summary>
        /// Shows a set in the container and wires each of its lanes to LaneClicked with this set
        /// captured.
        /// </summary>
        private void Add(LaneSetUC ls)
        {
            //Adding click event for a bunch of buttons
            ls.ForEach(uc =>
            {
                // Assigning through the indexer replaces any earlier entry for the same control,
                // so the dictionary always holds the handler that Remove, Merge and Split must
                // unsubscribe.
                ucClick_Events[uc] = (sender, e) => LaneClicked(ls, uc);

                uc.Click += ucClick_Events[uc];


            });

            //Adding to the UCContainer
            this.laneUCContainer1.Items.Add(ls);
            SetLaneInfoMode();
            SetRemoveMode();
            SetMergeMode();
            SetReversedMode();

            // The access toggle needs at least one set in the shown group.
            access_TSMI.Enabled = laneUCContainer1.Items.Count > 0;
        }

        /// <summary>
        /// Removes one lane from a set that has several, unregisters its MAC so discovery can list
        /// it again, and detaches its click handler.
        /// </summary>
        private void Remove(LaneSetUC ls, LaneUC uc)
        {
            ls.Remove(uc);
            this.AddedLanes.Remove(uc.Lane.MAC);
            uc.Click -= ucClick_Events[uc];

            // The removed lane can no longer be the selected one, so the lane selection is cleared
            // before the menu states are recomputed.
            if (SelectedLane == uc)
            {
                SelectedLane = null;
            }

            SetLaneInfoMode();
            SetRemoveMode();
            SetMergeMode();
            SetReversedMode();

            // Clearing, repainting and highlighting again refreshes the colours after the set's
            // layout has changed.
            ClearSelectedBackColor();
            laneUCContainer1.Invalidate();
            SetSelectedBackColor();

            access_TSMI.Enabled = laneUCContainer1.Items.Count > 0;
        }

        /// <summary>
        /// Removes a whole set from the shown group, freeing its MACs and detaching every lane's
        /// handler before the set is emptied.
        /// </summary>
        private void Remove(LaneSetUC ls)
        {
            laneUCContainer1.Items.Remove(ls);
            ls.ForEach(L =>
            {
                this.AddedLanes.Remove(L.Lane.MAC);
                L.Click -= ucClick_Events[L];
            });
            // remove_TSMI_Click only calls this with no second set selected, so only
            // SelectedSet[0] can refer to the removed set.
            if (SelectedSet[0] == ls)
            {
                SelectedSet[0] = null;
            }

            ls.Clear();

            SetLaneInfoMode();
            SetRemoveMode();
            SetMergeMode();
            SetReversedMode();

            ClearSelectedBackColor();
            laneUCContainer1.Invalidate();
            SetSelectedBackColor();

            access_TSMI.Enabled = laneUCContainer1.Items.Count > 0;
        }

        /// <summary>
        /// Appends ls2's lanes to ls1 and removes ls2. SetMergeMode always passes the left-hand set
        /// as ls1, so lanes keep their left-to-right order: sets [a] at index 2 and [b] at index 3
        /// become [a, b] at index 2.
        /// </summary>
        public void Merge(LaneSetUC ls1, LaneSetUC ls2)
        {
            ls1.AddRange(ls2);

            // Each moved lane's old handler still reports ls2, so it is swapped for one that
            // reports ls1.
            ls2.ForEach(uc =>
            {
                uc.Click -= ucClick_Events[uc];
                ucClick_Events[uc] = (sender, e) => LaneClicked(ls1, uc);

                uc.Click += ucClick_Events[uc];


            });

            this.laneUCContainer1.Items.Remove(ls2);

            // After merging, the joined set is the only selection, which leaves Split available
            // for its end lanes.
            SelectedSet[0] = ls1;
            SelectedSet[1] = null;

            SetMergeMode();
            SetLaneInfoMode();
            SetRemoveMode();
            SetReversedMode();

            ClearSelectedBackColor();
            laneUCContainer1.Invalidate();
            SetSelectedBackColor();

        }

        /// <summary>
        /// Moves an end lane out of its set into a new one-lane set next to it. A first lane goes
        /// before the old set and any other lane after it: splitting c from [a, b, c] at index 1
        /// gives [a, b] at 1 and [c] at 2, while splitting a gives [a] at 1 and [b, c] at 2.
        /// </summary>
        public void Split(LaneSetUC ls1, LaneUC uc)
        {
            // Both indexes are read before anything is removed or inserted, since the insert
            // position depends on them.
            var setIndex = this.laneUCContainer1.Items.IndexOf(ls1);
            var laneIndex = ls1.IndexOf(uc);

            ls1.Remove(uc);
            uc.Click -= ucClick_Events[uc];

            LaneSetUC ls2 = new LaneSetUC(new LaneSet());
            ls2.Add(uc);
            this.laneUCContainer1.Items.Insert(setIndex + (laneIndex == 0 ? 0 : 1), ls2);

            // The new handler reports the new set, so later clicks on this lane select it rather
            // than the set it left.
            ucClick_Events[uc] = (sender, e) => LaneClicked(ls2, uc);

            // Both halves stay selected, so Merge is offered at once to undo the split.
            SelectedSet[0] = ls1;
            SelectedSet[1] = ls2;
            SelectedLane = null;

            SetLaneInfoMode();
            SetRemoveMode();
            SetMergeMode();
            SetReversedMode();

            uc.Click += ucClick_Events[uc];

            ClearSelectedBackColor();
            laneUCContainer1.Invalidate();
            SetSelectedBackColor();
        }

        /// <summary>
        /// Empties the shown group: every lane's MAC leaves AddedLanes and every set is cleared.
        /// The Groups entry itself is left to the caller.
        /// </summary>
        private void RemoveAll()
        {
            this.laneUCContainer1.Items.ForEach(L =>
            {
                L.ForEach(l => this.AddedLanes.Remove(l.Lane.MAC));
                L.Clear();
            });

            // All selection is dropped before the menu states are recomputed, since the selected
            // controls no longer exist in the container.
            SelectedSet[0] = SelectedSet[1] = null;
            SelectedLane = null;

            this.laneUCContainer1.Items.Clear();

            SetLaneInfoMode();
            SetRemoveMode();
            SetMergeMode();
            SetReversedMode();

            access_TSMI.Enabled = false;

        }

        //UI Options
        private void button2_Click(object sender, EventArgs e)
        {
            // Collapses the search panel to 40 pixels, which is under the 50-pixel check that
            // button1_Click uses to stop adding entries.
            EditMode = false;
            flowLayoutPanel1.Controls.Clear();
            panel3.Width = 40;
        }



        private async void button1_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the search finishes, so only one search runs at a
            // time.
            button1.Enabled = false;
            EditMode = false;
            
            this.laneUCContainer1.tableLayoutPanel1.SuspendLayout();
            
            // Widens the search panel so the discovered lanes are visible; button2_Click shrinks
            // it again.
            panel3.Width = 288;
            
            laneUCContainer1.tableLayoutPanel1.ResumeLayout();

            // One handler however often the lanes are searched for
            Lane.DiscoveryFailed -= LanesNotAdded;
            Lane.DiscoveryFailed += LanesNotAdded;

            flowLayoutPanel1.SuspendLayout();
            // The UI stays responsive during discovery, so the panel can be collapsed before this
            // resumes.
            await Lane.FindLocal();

            if(flowLayoutPanel1.InvokeRequired)
            {
                flowLayoutPanel1.Invoke((MethodInvoker)delegate {
                    flowLayoutPanel1.Controls.Clear();

                });
            }
            else
            {
                flowLayoutPanel1.Controls.Clear();

            }
            // Lanes already placed in a group are not listed, so each lane can be added only once.
            foreach (var item in Lane.Lanes.Values)
            {
                // A panel collapsed during the search (width 40) gets an empty list instead of new
                // entries.
                if (panel3.Width > 50)
                {
                    if (!AddedLanes.ContainsKey(item.MAC))
                    {
                        addUserControl1(item);

                    }
                }
                else
                {
                    if(flowLayoutPanel1.InvokeRequired)
                    {
                        flowLayoutPanel1.Invoke((MethodInvoker)delegate {
                            flowLayoutPanel1.Controls.Clear();

                        });
                    }
                    else
                    {
                        flowLayoutPanel1.Controls.Clear();
                        break;
                    }
                }
            }
            // Searching is allowed again once the list is complete.
            button1.Enabled = true;
            flowLayoutPanel1.ResumeLayout();
        }

        /// <summary>
        /// Chooses what merge_TSMI does for the current selection. A lane at either end of a
        /// multi-lane set offers Split: for [a, b, c], a or c gives Split and b disables the item.
        /// Two adjacent sets offer Merge when the first lanes of both sets can form an interlane
        /// and share the same Reversed flag.
        /// </summary>
        public void SetMergeMode()
        {
            if (SelectedSet[0] != null)
            {
                if (SelectedLane != null)
                {
                    var ind = SelectedSet[0].IndexOf(SelectedLane);
                    if (SelectedSet[0].Count > 1 && (ind == 0 || ind == SelectedSet[0].Count - 1))
                    {
                        // The new handler reads the selection fields when clicked, not when it is
                        // made, so it acts on whatever is selected at that time.
                        merge_TSMI.Click -= mergeFunction;
                        mergeFunction = (s, m) =>
                        {
                            Split(SelectedSet[0], SelectedLane);
                        };

                        merge_TSMI.Click += mergeFunction;
                        merge_TSMI.Text = "Split";
                        merge_TSMI.ToolTipText = "Split an interlane into two separate pedestals";
                        merge_TSMI.Enabled = true;
                    }
                    else
                    {
                        DisableMerge();
                    }

                }
                else
                {
                    if (SelectedSet[1] != null)
                    {
                        // Positions in the shown group: the first set at 3 and the second at 4
                        // gives 1, anything other than 1 or -1 means the sets are not neighbours.
                        var difference = laneUCContainer1.Items.IndexOf(SelectedSet[1]) - laneUCContainer1.Items.IndexOf(SelectedSet[0]);
                        if (difference == 1)
                        {
                            // Only the first lane of each set is checked for type and direction.
                            if (Soldalix.ProductType.CanFormInterlane(SelectedSet[0].LaneSet[0].ProductType, SelectedSet[1].LaneSet[0].ProductType) && SelectedSet[0].LaneSet[0].Reversed == SelectedSet[1].LaneSet[0].Reversed)
                            {
                                merge_TSMI.Click -= mergeFunction;
                                mergeFunction = (s, m) =>
                                {
                                    // The second set sits to the right, so it is appended to the
                                    // first.
                                    Merge(SelectedSet[0], SelectedSet[1]);
                                };

                                merge_TSMI.Click += mergeFunction;
                                merge_TSMI.Text = "Merge";
                                merge_TSMI.ToolTipText = "Create an interlane from two adjacent pedestals of the same type";
                                merge_TSMI.Enabled = true;
                            }
                            else
                            {
                                DisableMerge();
                            }

                        }
                        else if (difference == -1)
                        {
                            if (Soldalix.ProductType.CanFormInterlane(SelectedSet[0].LaneSet[0].ProductType, SelectedSet[1].LaneSet[0].ProductType) && SelectedSet[0].LaneSet[0].Reversed == SelectedSet[1].LaneSet[0].Reversed)
                            {
                                merge_TSMI.Click -= mergeFunction;
                                mergeFunction = (s, m) =>
                                {
                                    // The second set sits to the left (first at 4, second at 3
                                    // gives -1), so the first set is appended to it to keep
                                    // left-to-right order.
                                    Merge(SelectedSet[1], SelectedSet[0]);
                                };

                                merge_TSMI.Click += mergeFunction;
                                merge_TSMI.Text = "Merge";
                                merge_TSMI.ToolTipText = "Create an interlane from two adjacent pedestals of the same type";
                                merge_TSMI.Enabled = true;

                            }
                            else
                            {
                                DisableMerge();
                            }

                        }
                        else
                        {
                            DisableMerge();
                        }
                    }
                    else
                    {
                        DisableMerge();
                    }

                }

            }
            else
            {
                DisableMerge();
            }

        }

        /// <summary>
        /// Installs a handler that only disables the item, so a handler is always attached for the
        /// next swap to remove.
        /// </summary>
        private void DisableMerge()
        {
            merge_TSMI.Click -= mergeFunction;
            mergeFunction = (s, m) =>
            {
                merge_TSMI.Enabled = false;
            };

            merge_TSMI.Click += mergeFunction;
            merge_TSMI.Enabled = false;
        }

        //Updates based on changed variables


        private void SetRemoveMode()
        {
            // Also drives button3 and button4, which shift lanes or sets in edit mode and switch
            // groups otherwise.
            if (SelectedSet[0] != null)
            {
                // A single set is selected: it can be removed, and each shift button is enabled
                // only if the set is not already at that end of the group.
                if (SelectedLane == null && SelectedSet[1] == null)
                {
                    remove_TSMI.Enabled = true;

                    button3.Enabled = laneUCContainer1.Items.IndexOf(SelectedSet[0]) > 0;
                    button4.Enabled = laneUCContainer1.Items.IndexOf(SelectedSet[0]) < laneUCContainer1.Items.Count - 1;


                }
                else if (SelectedSet[0].Contains(SelectedLane) && SelectedSet[0].Count > 1)
                {
                    remove_TSMI.Enabled = true;
                    button3.Enabled = SelectedSet[0].IndexOf(SelectedLane) > 0;
                    button4.Enabled = SelectedSet[0].IndexOf(SelectedLane) < SelectedSet[0].Count - 1;
                }
                else
                {

                    remove_TSMI.Enabled = false;

                    // With two sets selected nothing can be removed or shifted; the buttons fall
                    // back to group switching, which needs edit mode off and at least two groups.
                    button3.Enabled = button4.Enabled =(!EditMode && Groups.Count > 1);
                }

            }
            else
            {
                // Nothing is selected: the same fallback applies.
                button3.Enabled = button4.Enabled = (!EditMode && Groups.Count > 1);
                remove_TSMI.Enabled = false;
            }

        }

        /// <summary>
        /// Info is shown for exactly one lane: either a selected one-lane set or a selected lane.
        /// The second test relies on SelectedLane only being set while SelectedSet[0] is set, as
        /// LaneClicked keeps it.
        /// </summary>
        private void SetLaneInfoMode()
        {
            if ((SelectedSet[0] != null && SelectedSet[1] == null && SelectedSet[0].Count == 1) || (SelectedLane != null && SelectedSet[0].Contains(SelectedLane)))
            {
                laneInfo_TSMI.Enabled = true;

            }
            else
            {
                laneInfo_TSMI.Enabled = false;
            }
        }

        /// <summary>
        /// Reversing applies to a single selected set with no lane chosen; the item's text and
        /// colour show the current direction of the set's first lane.
        /// </summary>
        private void SetReversedMode()
        {
            if (SelectedSet[0] != null && SelectedSet[1] == null && SelectedLane == null)
            {
                if (SelectedSet[0].LaneSet[0].Reversed)
                {
                    reverse_TSMI.Text = "Reversed";
                    reverse_TSMI.BackColor = Color.Black;
                }
                else
                {
                    reverse_TSMI.Text = "Reverse";
                    reverse_TSMI.BackColor = Color.Transparent;
                }

                reverse_TSMI.Enabled = true;
            }
            else
            {
                reverse_TSMI.Enabled = false;
            }
        }

        //Group Selection
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The group switch clears and refills group_TSMI.DropDownItems, so it is posted with
            // BeginInvoke to run after this click handler for one of those items has returned.
            var ts = (ToolStripMenuItem)sender;
            BeginInvoke(new MethodInvoker(() => SelectedGroup = ts.Text));
        }

        /// <summary>
        /// Attached to group_TSMI once groups exist, so opening the group dropdown leaves edit
        /// mode.
        /// </summary>
        private void EditModeFalse(object sender, EventArgs e)
        {
            EditMode = false;
        }

        /// <summary>
        /// Creates a group with the given name, or the first free "Group n", adds its dropdown
        /// entry and makes it the shown group.
        /// </summary>
        public void AddGroup(string Name = null)
        {

            //Changing the add more group button to the new group style
            if (group_TSMI.Text == "Add Group")
            {
                // The first group turns group_TSMI from a create button into a dropdown; the
                // SelectedGroup setter swaps the handlers back when it is given null.
                group_TSMI.Click -= group_TSMI_Click;
                group_TSMI.Click += EditModeFalse;
                group_TSMI.Image = Properties.Resources.downArrow4;
            }
            // At most 8 groups: with 8 already present this returns without adding one.
            if (Groups.Count > 7)
            {
                return;
            }

            //If name is null find a unique name
            int c = 0;
            while (Groups.Keys.Contains("Group " + (++c))) ;
            // The loop above stops at the smallest unused number: with "Group 1" and "Group 3"
            // present it stops at 2, giving "Group 2". A name passed in is not checked, and a
            // duplicate makes Groups.Add throw.
            if (Name == null)
            {
                do
                {
                    Name = "Group " + c;
                } while (Groups.Keys.Contains(Name));
            }

            //Adding the dropdown button
            var s_tsmi = new ToolStripMenuItem(Name, null, this.ToolStripMenuItem_Click, Name)
            {
                Visible = false
            };

            // The entry's key is the group name, which Find and IndexOfKey use later. It starts
            // hidden, as the selected group's own entry is never listed.
            group_TSMI.DropDownItems.Add(s_tsmi);
            Groups.Add(Name, new List<LaneSet>());

            // Stores and clears the group that was shown, then shows the new, empty group.
            SelectedGroup = Name;

            bool listIterated = false;

            //Sort the group menu items alphabetically
            if (group_TSMI.Text == "Add Group")
            {
                listIterated = true;
            }

            // Keeps a single "Add Group" entry in the dropdown: any later duplicate is removed,
            // and one is appended below if none was found.
            foreach (ToolStripMenuItem item in group_TSMI.DropDownItems)
            {
                if (item.Text == "Add Group")
                {
                    if (listIterated)
                    {
                        group_TSMI.DropDownItems.Remove(item);

                    }
                    listIterated = true;
                }
            }
            if (!listIterated)
            {
                group_TSMI.DropDownItems.Add(new ToolStripMenuItem("Add Group", Properties.Resources.Add_16xMD_white, this.group_TSMI_Click));

            }

            //Set the render style for the drop down menu
            group_TSMI.DropDown.Renderer = new Style.CustomToolStripRenderer();
            // The dropdown is rebuilt in the order CompareGroupItems gives: groups by name, "Add
            // Group" last.
            ToolStripMenuItem[] items = new ToolStripMenuItem[group_TSMI.DropDownItems.Count];

            group_TSMI.DropDownItems.CopyTo(items, 0);
            Array.Sort(items, CompareGroupItems);

            group_TSMI.DropDownItems.Clear();
            group_TSMI.DropDownItems.AddRange(items);

            // Previous/next group needs at least two groups.
            button3.Enabled = button4.Enabled = Groups.Count > 1;

        }

        /// <summary>
        /// Sorts dropdown entries with "Add Group" always after every group and the groups compared
        /// by text, so "Group 10" comes before "Group 2". Group switching with button3 and button4
        /// relies on "Add Group" being last.
        /// </summary>
        private int CompareGroupItems(ToolStripItem tsiA, ToolStripItem tsiB)
        {
            //If it's the non group button return 1

            if (tsiA.Text == "Add Group")
                return 1;
            else if (tsiB.Text == "Add Group")
                return -1;
            
            return tsiA.Text.CompareTo(tsiB.Text);
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Edit mode is only toggled while a group is shown.
            if (SelectedGroup != null)
            {
                EditMode = !EditMode;
            }

        }


        /// <summary>
        /// Edit mode: moves the selected lane one step left in its set, or the single selected set
        /// one step left in the group; with two sets selected nothing moves. Otherwise it shows the
        /// previous group.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            //Edit mode, shifting of lanes and pedestals
            if (EditMode)
            {
                if (SelectedLane != null)
                {
                    var x = SelectedSet[0].IndexOf(SelectedLane) - 1;

                    if (x >= 0)
                    {
                        SelectedSet[0].Remove(SelectedLane);
                        SelectedSet[0].Insert(x, SelectedLane);
                    }
                }
                else
                {
                    if (SelectedSet[1] == null)
                    {
                        var x = laneUCContainer1.Items.IndexOf(SelectedSet[0]) - 1;

                        if (x >= 0)
                        {
                            laneUCContainer1.Items.Remove(SelectedSet[0]);
                            laneUCContainer1.Items.Insert(x, SelectedSet[0]);
                        }
                    }

                }
            }
            else
            {
                //Non-edit mode
                //Scroll through the user created groups

                var x = group_TSMI.DropDownItems.IndexOfKey(SelectedGroup) - 1;
                // Dropdown entries are the sorted groups followed by "Add Group", so stepping back
                // from index 0 wraps to Groups.Count - 1, the last group: with A, B, C, going back
                // from A shows C.
                SelectedGroup = group_TSMI.DropDownItems[x > -1 ? x : Groups.Count - 1].Text;

            }

            // Colours and menu states are refreshed because positions and the shown group may have
            // changed.
            SetSelectedBackColor();
            SetLaneInfoMode();
            SetRemoveMode();
            SetMergeMode();
            laneUCContainer1.Invalidate();
        }

        /// <summary>
        /// Mirror of button3_Click: moves the lane or set one step right, or shows the next group.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (EditMode)
            {
                if (SelectedLane != null)
                {
                    var x = SelectedSet[0].IndexOf(SelectedLane) + 1;

                    if (x < SelectedSet[0].Count)
                    {
                        SelectedSet[0].Remove(SelectedLane);
                        SelectedSet[0].Insert(x, SelectedLane);
                    }
                }
                else
                {
                    if (SelectedSet[1] == null)
                    {
                        var x = laneUCContainer1.Items.IndexOf(SelectedSet[0]) + 1;

                        if (x < laneUCContainer1.Items.Count)
                        {
                            laneUCContainer1.Items.Remove(SelectedSet[0]);
                            laneUCContainer1.Items.Insert(x, SelectedSet[0]);
                        }
                    }

                }
            }
            else
            {

                var x = group_TSMI.DropDownItems.IndexOfKey(SelectedGroup) + 1;
                // Index Groups.Count is "Add Group", so going past the last group wraps to index
                // 0: with A, B, C, going on from C shows A.
                SelectedGroup = group_TSMI.DropDownItems[x < Groups.Count ? x : 0].Text;

            }

            SetSelectedBackColor();
            SetLaneInfoMode();
            SetRemoveMode();
            SetMergeMode();
            laneUCContainer1.Invalidate();
        }

        private void group_TSMI_Click(object sender, EventArgs e)
        {
            AddGroup();
        }

        private void editLane_TSMI_Click(object sender, EventArgs e)
        {
            // Opens the info dialog for the selected lane, or for the only lane of a selected
            // one-lane set. The user name is always copied back, while the password only changes
            // when a non-blank one was entered, so leaving it empty keeps the old one.
            if (SelectedLane != null)
            {
                using (LaneInfo lanInf = new LaneInfo(SelectedLane.Lane.Name, SelectedLane.Lane.IP, SelectedLane.Lane.User))
                {

                    lanInf.ShowDialog();

                    SelectedLane.Lane.User = lanInf.user;

                    if (!String.IsNullOrWhiteSpace(lanInf.pass))
                    {
                        SelectedLane.Lane.Password = lanInf.pass;
                    }
                }
            }
            else
            {
                if (SelectedSet[1] == null)
                {
                    using (LaneInfo lanInf = new LaneInfo(SelectedSet[0][0].Lane.Name, SelectedSet[0][0].Lane.IP, SelectedSet[0][0].Lane.User))
                    {
                        lanInf.ShowDialog();

                        SelectedSet[0][0].Lane.User = lanInf.user;

                        if (!String.IsNullOrWhiteSpace(lanInf.pass))
                        {
                            SelectedSet[0][0].Lane.Password = lanInf.pass;
                        }
                    }
                }
            }
        }

        private void remove_TSMI_Click(object sender, EventArgs e)
        {
            if (SelectedLane != null)
            {
                // A selected lane is removed alone; otherwise a single selected set is removed
                // whole, and with two sets selected nothing happens.
                this.Remove(SelectedSet[0], SelectedLane);
            }
            else
            {
                if (SelectedSet[1] == null)
                {
                    this.Remove(SelectedSet[0]);
                }
            }

        }

        /// <summary>
        /// Deletes the shown group and its lanes, then shows another group or, if none is left,
        /// turns group_TSMI back into the create button.
        /// </summary>
        private void removeGroup_TSMI_Click(object sender, EventArgs e)
        {
            if (SelectedGroup != null)
            {
                

                // The name is kept because SelectedGroup changes below.
                var removedGroup = this.SelectedGroup;

                //cleaning this groups and changing the current group
                this.laneUCContainer1.SuspendLayout();
               

                // The container is emptied first, so the setter's save of the previous group
                // stores an empty list under the name that is removed just after.
                this.RemoveAll();
                if (Groups.Count > 1)
                {
                    SelectedGroup = Groups.Keys.First(group => group != SelectedGroup);
                }
                else
                {
                    SelectedGroup = null;
                }
                this.laneUCContainer1.ResumeLayout();
                //removing the group button from the menu

                Groups.Remove(removedGroup);
                // The dropdown entry is found by its key, the group name given in AddGroup.
                var buttons = group_TSMI.DropDownItems.Find(removedGroup, true);

                group_TSMI.DropDownItems.Remove(buttons[0]);

                //if edit mode is true make it false again
                EditMode = false;
                access_TSMI.Enabled = false;
                // Any failure while deleting the file is ignored; Form1_FormClosing rewrites the
                // saved groups anyway.
                try
                {
                    if(File.Exists("Soldalix/" + removedGroup + ".txt"))
                    {
                        File.Delete("Soldalix/" + removedGroup + ".txt");
                    }
                }
                catch(Exception)
                {

                }
            }
            button3.Enabled = button4.Enabled = Groups.Count > 1;

        }

        /// <summary>
        /// Toggles between single and multiple access and pushes the new value to every lane shown
        /// through the SingleAccess setter.
        /// </summary>
        private void multipleAccess_TSMI_Click(object sender, EventArgs e)
        {
            if (SingleAccess)
            {
                SingleAccess = false;
                access_TSMI.Image = Properties.Resources.MultipleUser1;
                access_TSMI.Text = "Multiple Access";
            }
            else
            {
                SingleAccess = true;
                access_TSMI.Image = Properties.Resources.User_16x;
                access_TSMI.Text = "Single Access";
            }



        }

        private void reverse_TSMI_Click(object sender, EventArgs e)
        {
            // Only a single set with no lane selected is reversed; each lane's left and right
            // images are then refreshed to match the new direction.
            if (SelectedSet[0] != null && SelectedSet[1] == null && SelectedLane == null)
            {
                SelectedSet[0].ReverseLanes();
                SelectedSet[0].ForEach(uc =>
                {
                    uc.leftHandPictureBox.Image = uc.GetLeftImage();
                    uc.rightHandPictureBox.Image = uc.GetRightImage();
                });
            }

            // The refresh updates the Reverse item's text and lets Merge re-check whether
            // neighbouring sets now match in direction.
            ClearSelectedBackColor();
            SetSelectedBackColor();
            SetMergeMode();
            SetRemoveMode();
            SetLaneInfoMode();
            SetReversedMode();
        }




        //Lock button
        protected internal void lockButton_Click(object sender, EventArgs e)
        {



            // Unlocking needs the stored password; locking needs none.
            if (Locked)
            {
                using (PasswordForm pf = new PasswordForm())
                {
                    var result = pf.ShowDialog();

                    // OK unlocks after the check; Retry also checks the current password, then
                    // asks for a new one instead of unlocking.
                    if (result == DialogResult.OK || result == DialogResult.Retry)
                    {
                        SecureString typed = new SecureString();
                        pf.passwordTextBox.Text.ToList().ForEach(c => typed.AppendChar(c));

                        SecureString password = new SecureString();
                        try
                        {
                            // The stored password is decrypted into a SecureString; if that fails
                            // the lock state stays as it is.
                            StringCipher.Decrypt(File.ReadAllText("cred.txt"), "Soldalix").ToList().ForEach(c => password.AppendChar(c));

                        }
                        catch
                        {
                            MessageBox.Show("Saved password contains invalid characters, please contact your system integrator for more information", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        IntPtr ptr1 = IntPtr.Zero;
                        IntPtr ptr2 = IntPtr.Zero;
                        try
                        {
                            ptr1 = Marshal.SecureStringToBSTR(typed);
                            ptr2 = Marshal.SecureStringToBSTR(password);

                            // A BSTR stores its length in bytes in the four bytes before the
                            // pointer, so "abc" gives 6; different lengths mean the passwords
                            // differ.
                            var length1 = Marshal.ReadInt32(ptr1, -4);
                            var length2 = Marshal.ReadInt32(ptr2, -4);

                            if (length1 == length2)
                            {
                                // Compares the two strings byte by byte and stops with a message
                                // at the first difference.
                                for (int i = 0; i < length1; i++)
                                {

                                    byte b1 = Marshal.ReadByte(ptr1, i);
                                    byte b2 = Marshal.ReadByte(ptr2, i);

                                    if (b1 != b2)
                                    {

                                        MessageBox.Show("Please enter a valid password before proceeding");

                                        return;

                                    }


                                }

                                // Retry path: a second dialog without its second button takes the
                                // new password, which is encrypted and written to the credentials
                                // file. The lock state is left unchanged.
                                if(pf.DialogResult == DialogResult.Retry)
                                {
                                    using (PasswordForm pf1 = new PasswordForm())
                                    {
                                        pf1.button2.Visible = false;
                                
                                        if(pf1.ShowDialog() == DialogResult.OK)
                                        {
                                            try
                                            {
                                                File.WriteAllText("cred.txt", StringCipher.Encrypt(pf1.passwordTextBox.Text, "Soldalix"));
                                            }
                                            catch
                                            {
                                                MessageBox.Show("Password contains invalid characters, please try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                        }
                                    }

                                    return;
                                }
                                Locked = !Locked;

                            }
                            else
                            {
                                MessageBox.Show("Please enter a valid password before proceeding");
                            }
                        }
                        finally
                        {
                            // Both unmanaged copies are zeroed and freed on every path out of the
                            // comparison.
                            if (ptr2 != IntPtr.Zero)
                            {
                                Marshal.ZeroFreeBSTR(ptr2);
                            }
                            if (ptr1 != IntPtr.Zero)
                            {
                                Marshal.ZeroFreeBSTR(ptr1);
                            }
                        }
                    }
                }
            }
            else
            {
                // Locking needs no password.
                Locked = !Locked;

            }

        }

        //Changing value returns
        public bool Locked
        {
            // Setting the value always reapplies the UI, even when it has not changed, which
            // Container1_Load relies on when restoring the saved state.
            get
            {
                return locked;
            }
            set
            {

                // Locking leaves edit mode and hides the search panel and the edit item.
                locked = value;
                if (locked)
                {

                    this.laneUCContainer1.SuspendLayout();
                    button5.Image = Properties.Resources.lock_16xLG;
                    // The chained assignment sets edit_TSMI.Visible, then panel3.Visible, then
                    // EditMode, all to false.
                    EditMode = panel3.Visible = edit_TSMI.Visible = false;
                    this.laneUCContainer1.ResumeLayout();

                    // After sorting, the last dropdown entry is "Add Group", so only that entry is
                    // hidden. With no groups the dropdown is empty and group_TSMI itself is the
                    // create button, so it is hidden instead.
                    if (group_TSMI.DropDownItems.Count > 1)
                        group_TSMI.DropDownItems[group_TSMI.DropDownItems.Count - 1].Visible = false;
                    else
                        group_TSMI.Visible = false;

                }
                else
                {
                    this.laneUCContainer1.SuspendLayout();

                    panel3.Visible = edit_TSMI.Visible = true;

                    button5.Image = Properties.Resources.unlock_16xLG_2;
                    this.laneUCContainer1.ResumeLayout();

                    // Unlocking shows the same entry or button again.
                    if (group_TSMI.DropDownItems.Count > 1)
                        group_TSMI.DropDownItems[group_TSMI.DropDownItems.Count - 1].Visible = true;
                    else
                        group_TSMI.Visible = true;

                }

            }

        }

        /// <summary>
        /// Switching edit mode clears the selection and swaps the menu between group navigation and
        /// editing tools.
        /// </summary>
        public bool EditMode
        {
            get
            {
                return editmode;
            }
            set
            {
                
                // Only a real change does anything; setting the same value again keeps the
                // selection.
                if (editmode != value)
                {
                    // Colours are reset before the selection fields are nulled, since afterwards
                    // the previously selected controls can no longer be reached.
                    ClearSelectedBackColor();
                    flowLayoutPanel1.Focus();
                    SelectedLane = null;
                    SelectedSet[0] = SelectedSet[1] = null;
                    editmode = value;
                    if (EditMode == true)//If it's edit mode
                    {
                        
                        // While editing, the discovery list, group navigation and access toggle
                        // are disabled, and each lane's two button controls are turned off.
                        flowLayoutPanel1.Enabled = false;
                        button3.Enabled = button4.Enabled = false;
                        access_TSMI.Enabled = false;
                        edit_TSMI.Text = "Finish Edit";

                        reverse_TSMI.Enabled = false;
                        laneInfo_TSMI.Enabled = false;

                        //------------------
                        //Editing the lanesUC with edit buttons
                        //------------------
                        laneUCContainer1.Items.ForEach(ls => 
                        ls.ForEach(uc => 
                        uc.upperButtonControl.button1.Enabled = 
                        uc.lowerButtonControl.button1.Enabled = false));

                        remove_TSMI.Visible=true;
                        merge_TSMI.Visible= true;
                        delete_TSMI.Visible = true;
                        laneInfo_TSMI.Visible = true;
                        reverse_TSMI.Visible = true;

                        // In edit mode button3 and button4 shift lanes and sets, so their tooltips
                        // change to match.
                        toolTip1.SetToolTip(button3, "Shift left");
                        toolTip1.SetToolTip(button4, "Shift right");
                       }
                    else//it's not edit mode
                    {
                        
                        flowLayoutPanel1.Enabled = true;

                        // Back outside edit mode the arrows switch groups, which needs at least
                        // two.
                        button3.Enabled = button4.Enabled = (Groups.Count > 1);
                        merge_TSMI.Enabled = false;

                        access_TSMI.Enabled = laneUCContainer1.Items.Count > 0;

                        edit_TSMI.Text = "Edit Group";
                        
                        laneUCContainer1.Items.ForEach(ls =>
                        ls.ForEach(uc =>
                        uc.upperButtonControl.button1.Enabled =
                        uc.lowerButtonControl.button1.Enabled = true));
                        remove_TSMI.Visible = false;
                        merge_TSMI.Visible = false;
                        delete_TSMI.Visible = false;
                        laneInfo_TSMI.Visible = false;
                        reverse_TSMI.Visible = false;

                        toolTip1.SetToolTip(button3, "Previous group");
                        toolTip1.SetToolTip(button4, "Next group");

                    }
                }

            }

        }

        /// <summary>
        /// The setter pushes the value to every lane control in the shown group before storing it.
        /// </summary>
        public bool SingleAccess
        {
            get
            {
                return singleAccess;
            }
            set
            {
                laneUCContainer1.Items.ForEach(ls =>
                {
                    ls.ForEach(l =>
                    {
                        l.SingleAccess = value;
                    });
                });

                singleAccess = value;
            }
        }

        //selecting a different group
        public string SelectedGroup
        {
            // Switching groups stores the shown sets and rebuilds the container from the new
            // group's saved sets; null resets group_TSMI to create a group.
            get
            {
                return selectedGroup;
            }
            set
            {

                // A non-null value must be a key in Groups; Groups[value] below throws otherwise.
                if (value != null)
                {
                    if (selectedGroup != value)
                    {
                        // The previous group's dropdown entry is shown again, and its current sets
                        // are stored in Groups before the container is cleared.
                        if (selectedGroup != null)
                        {
                            //Saving current group before changing selected group

                            var previousGroupItems = group_TSMI.DropDownItems.Find(group_TSMI.Text, true);
                            previousGroupItems[0].Visible = true;

                            // Stores the shown sets so they can be rebuilt when this group is
                            // selected again.
                            Groups[selectedGroup] = this.laneUCContainer1.Items.Select(L => L.LaneSet);

                            this.laneUCContainer1.Clear();
                        }

                        //Setting the new selected group
                        group_TSMI.Text = value;
                        group_TSMI.ToolTipText = "Select group";

                        // The selected group's own entry is hidden, so the dropdown lists only the
                        // other groups and "Add Group".
                        var groupItems = group_TSMI.DropDownItems.Find(value, true);
                        groupItems[0].Visible = false;

                        // A fresh collection bound to the container replaces the old one, so the
                        // new group starts empty before its saved sets are added.
                        this.laneUCContainer1.Items = new LaneSetUCContainer.LaneSetUCCollection(laneUCContainer1);

                        //Adding the saved group items
                        foreach (var item in Groups[value])
                        {

                            // Going through Add wires each lane's click handler to its new set
                            // control.
                            Add(new LaneSetUC(item));

                        }
                        //ReOreginising the selection buttons
                        ToolStripMenuItem[] items = new ToolStripMenuItem[group_TSMI.DropDownItems.Count];

                        group_TSMI.DropDownItems.CopyTo(items, 0);
                        // The dropdown is sorted again so button3 and button4 keep stepping
                        // through the groups in name order.
                        Array.Sort(items, CompareGroupItems);

                        group_TSMI.DropDownItems.Clear();
                        group_TSMI.DropDownItems.AddRange(items);

                        // A group is now shown, so editing is offered unless the window is locked.
                        edit_TSMI.Enabled = true;
                        edit_TSMI.Visible = !locked;
                        access_TSMI.Enabled = laneUCContainer1.Items.Count() > 0;
                    }

                }
                else
                {
                    if (value == null)
                    {
                        // With no group left, group_TSMI becomes the create button again and stops
                        // leaving edit mode when clicked.
                        group_TSMI.Text = "Add Group";
                        group_TSMI.ToolTipText = "Add a new group";

                        group_TSMI.Click += this.group_TSMI_Click;
                        group_TSMI.Click -= this.EditModeFalse;

                        group_TSMI.Image = Properties.Resources.Add_16xMD_white;

                        access_TSMI.Enabled =false;

                        // Editing, lane info and the access toggle need a group, so they are
                        // disabled.
                        edit_TSMI.Visible = laneInfo_TSMI.Enabled = edit_TSMI.Enabled = false;

                    }
                }

                // Stored last, so the code above could still read the previous group's name.
                selectedGroup = value;
            }

        }

        private void agreementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ViewAgreementForm frm = new ViewAgreementForm();
            frm.ShowDialog();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            AboutForm frm = new AboutForm();
            frm.ShowDialog();
        }
    }
}
