/*
 * Builds the QuestTree window from the open profile's XML and acts on the node chosen. reloadQtree
 * turns every Location, QuestArc and Quest element into a tree node tagged with a NodeInfo that
 * holds what the handlers need. It also counts unfinished and valid quests per chain and location.
 * The first node lists recent activity, matched to quests by the same "location#chain#quest" key
 * that Ruler.recAct_Add writes. Selecting a quest looks up its QDB record for the shared Quest
 * window, and the context menu changes the profile through accessCPDB and then rebuilds the tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using LogIO;

namespace ExternalQuestTracker
{
    /// <summary>
    /// The QuestTree window: the open profile as Location, chain and quest nodes, each node's Tag a
    /// NodeInfo, with a first node listing the recent activity.
    /// </summary>
    public class Form_QuestTrack : Form
    {
        private TreeView treeView_quest;
        private ContextMenuStrip contextMenuStrip_quest;
        private ToolStripMenuItem toolStripMenuItem_removeQuest;
        private ToolStripMenuItem toolStripMenuItem_removeChain;
        private ToolStripMenuItem toolStripMenuItem_reconstruct;

        public Form_QuestTrack()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.treeView_quest = new System.Windows.Forms.TreeView();
            this.contextMenuStrip_quest = new System.Windows.Forms.ContextMenuStrip();
            this.toolStripMenuItem_removeQuest = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_removeChain = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_reconstruct = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            this.toolStripMenuItem_removeQuest.Text = "このクエストを削除";
            this.toolStripMenuItem_removeQuest.Click += new System.EventHandler(this.toolStripMenuItem_removeQuest_Click);
            this.toolStripMenuItem_removeChain.Text = "このチェーンを削除";
            this.toolStripMenuItem_removeChain.Click += new System.EventHandler(this.toolStripMenuItem_removeChain_Click);
            this.toolStripMenuItem_reconstruct.Text = "プロファイルをQDBから再構築";
            this.toolStripMenuItem_reconstruct.Click += new System.EventHandler(this.toolStripMenuItem_reconstruct_Click);
            this.contextMenuStrip_quest.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_removeQuest,
            this.toolStripMenuItem_removeChain,
            this.toolStripMenuItem_reconstruct});
            this.treeView_quest.BackColor = System.Drawing.Color.MidnightBlue;
            this.treeView_quest.ContextMenuStrip = this.contextMenuStrip_quest;
            this.treeView_quest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_quest.ForeColor = System.Drawing.Color.Khaki;
            this.treeView_quest.Name = "treeView_quest";
            this.treeView_quest.TabIndex = 0;
            this.treeView_quest.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_quest_AfterSelect);
            this.treeView_quest.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView_quest_NodeMouseClick);
            this.ClientSize = new System.Drawing.Size(320, 500);
            this.Controls.Add(this.treeView_quest);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Location = new System.Drawing.Point(650, 90);
            this.Name = "Form_QuestTrack";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "QuestTree";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_QuestTrack_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A close by the user hides the window, so Ruler can keep reloading and showing the same
        /// instance.
        /// </summary>
        private void Form_QuestTrack_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Rebuilt from the current setting on each call, so it follows a profile switch.
        /// </summary>
        private static string CPDBpath()
        {
            return Application.StartupPath + "\\CPDB\\" + Ruler.gatt.currentCPDBfilename;
        }

        /// <summary>
        /// Rebuilds the tree from the open profile; empty when none is open.
        /// </summary>
        public void reloadQtree()
        {
            // Repainting waits until EndUpdate at the end, which also runs when no profile is open
            // and the tree stays empty.
            this.treeView_quest.BeginUpdate();
            this.treeView_quest.Nodes.Clear();
            if (!string.IsNullOrEmpty(Ruler.gatt.currentCPDBfilename) && File.Exists(CPDBpath()))
            {
                // Added first so it stays the top node; it is filled only after all locations are
                // read, since it needs the quest lookup below.
                TreeNode recentNode = this.treeView_quest.Nodes.Add("最近のクエスト");
                // Quest NodeInfo keyed "LocID#ChainName#QName"; a repeated key keeps the later
                // quest.
                Dictionary<string, NodeInfo> quests = new Dictionary<string, NodeInfo>();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(CPDBpath());
                foreach (XmlElement location in xmlDoc.SelectNodes("/Charactor/Location"))
                {
                    NodeInfo locationInfo = new NodeInfo { type = "Location", LocID = location.GetAttribute("id") };
                    TreeNode locationNode = new TreeNode();
                    foreach (XmlElement questArc in location.SelectNodes("QuestArc"))
                    {
                        // Each QuestArc must have ChainName and JChainName children, and each
                        // Quest must have QName, QJName, Status, DateAttempt and DateFinish, since
                        // the indexer's result is read directly.
                        NodeInfo chainInfo = new NodeInfo { type = "Chain", LocID = locationInfo.LocID, ChainName = questArc["ChainName"].InnerText, JChainName = questArc["JChainName"].InnerText };
                        TreeNode chainNode = new TreeNode();
                        foreach (XmlElement quest in questArc.SelectNodes("Quest"))
                        {
                            NodeInfo questInfo = new NodeInfo { type = "Quest", LocID = chainInfo.LocID, ChainName = chainInfo.ChainName, JChainName = chainInfo.JChainName };
                            questInfo.numAdvance = quest.GetAttribute("numAdvance");
                            questInfo.QSubLoc = quest.GetAttribute("SubLocation");
                            questInfo.QName = quest["QName"].InnerText;
                            questInfo.QJName = quest["QJName"].InnerText;
                            questInfo.Qstatus = quest["Status"].InnerText;
                            questInfo.validity = quest["Status"].GetAttribute("valid");
                            questInfo.DateAttempt = quest["DateAttempt"].InnerText;
                            questInfo.DateFinish = quest["DateFinish"].InnerText;
                            // Uses the Quest window's stageText, so e.g. status "2" with
                            // numAdvance "4" shows the Japanese name with advancement 2/4.
                            questInfo.NodeString = questInfo.QJName + " [" + Form_QContent.stageText(questInfo.Qstatus, questInfo.numAdvance) + "]";
                            // Only quests whose Status has valid="true" are counted; unfinished
                            // means valid and not completed (99), so a failed quest (98) counts as
                            // unfinished.
                            if (questInfo.validity == "true")
                            {
                                chainInfo.numValid++;
                                if (questInfo.Qstatus != "99")
                                {
                                    chainInfo.numUnfinished++;
                                }
                            }
                            chainNode.Nodes.Add(new TreeNode(questInfo.NodeString) { Tag = questInfo });
                            quests[questInfo.LocID + "#" + questInfo.ChainName + "#" + questInfo.QName] = questInfo;
                        }
                        // A location's totals sum its chains, e.g. chains (1/3) and (2/2) give
                        // (3/5).
                        locationInfo.numValid += chainInfo.numValid;
                        locationInfo.numUnfinished += chainInfo.numUnfinished;
                        chainInfo.NodeString = chainInfo.JChainName + " (" + chainInfo.numUnfinished + "/" + chainInfo.numValid + ")";
                        chainNode.Text = chainInfo.NodeString;
                        chainNode.Tag = chainInfo;
                        locationNode.Nodes.Add(chainNode);
                    }
                    locationInfo.NodeString = locationInfo.LocID + " (" + locationInfo.numUnfinished + "/" + locationInfo.numValid + ")";
                    locationNode.Text = locationInfo.NodeString;
                    locationNode.Tag = locationInfo;
                    this.treeView_quest.Nodes.Add(locationNode);
                }
                // Entries keep list order, newest first; one whose quest is no longer in the
                // profile is skipped, and the new node shares the quest node's NodeInfo.
                foreach (string activity in Ruler.recentActivity.activity)
                {
                    NodeInfo questInfo;
                    if (quests.TryGetValue(activity, out questInfo))
                    {
                        recentNode.Nodes.Add(new TreeNode(questInfo.NodeString) { Tag = questInfo });
                    }
                }
            }
            this.treeView_quest.ExpandAll();
            this.treeView_quest.EndUpdate();
        }

        /// <summary>
        /// Titles the window with the open character and shows it.
        /// </summary>
        public void managetreeFormBase()
        {
            this.Text = "QuestTree - " + Ruler.gatt.currentJCharName + " " + Ruler.gatt.currentJRace + " " + Ruler.gatt.currentJCharClass;
            this.Show();
        }

        private void treeView_quest_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The context menu acts on the node right-clicked.
            if (e.Button == MouseButtons.Right)
            {
                // Setting SelectedNode raises AfterSelect, so a right-click on a quest also shows
                // it in the Quest window.
                this.treeView_quest.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// A chosen quest is shown in the Quest window; a failed one (98) with its start record.
        /// </summary>
        private void treeView_quest_AfterSelect(object sender, TreeViewEventArgs e)
        {
            NodeInfo info = e.Node.Tag as NodeInfo;
            if (info == null || info.type != "Quest")
            {
                return;
            }
            // For a failed quest (98) the record at status 0 is looked up, while the stage label
            // still gets 98 from info.Qstatus below.
            string[] result = treatQuest.searchQDBbyLocationAndQName(info.LocID, info.QName, info.Qstatus == "98" ? "0" : info.Qstatus);
            // No match or an empty first field leaves the Quest window unchanged.
            if (result == null || string.IsNullOrEmpty(result[0]))
            {
                return;
            }
            // true keeps the Quest window from being raised and from playing the sound.
            Ruler.qcontentForm.receiveQueryByContentString(result[0], info.Qstatus, true);
        }

        private NodeInfo selectedInfo()
        {
            // Null when nothing is selected or the node has no NodeInfo, as with the
            // recent-activity header; the menu handlers then return early.
            return this.treeView_quest.SelectedNode == null ? null : this.treeView_quest.SelectedNode.Tag as NodeInfo;
        }

        private void toolStripMenuItem_removeQuest_Click(object sender, EventArgs e)
        {
            NodeInfo info = selectedInfo();
            if (info == null || info.type != "Quest")
            {
                return;
            }
            // The default button is Cancel, so Enter alone deletes nothing.
            if (MessageBox.Show("クエスト: " + info.QJName + "\nこのクエストをプロファイルから削除します。よろしいですか？", "クエスト削除", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }
            accessCPDB.removeQuestEntryByQName(CPDBpath(), info.ChainName, info.QName, info.LocID);
            // The tree is rebuilt after each profile change rather than edited in place.
            reloadQtree();
        }

        private void toolStripMenuItem_removeChain_Click(object sender, EventArgs e)
        {
            NodeInfo info = selectedInfo();
            // Chain and quest nodes both carry ChainName, so on a quest node this removes the
            // whole chain it belongs to.
            if (info == null || info.ChainName == null)
            {
                return;
            }
            if (MessageBox.Show("チェーン: " + info.JChainName + "\nこのチェーンをプロファイルから削除します。よろしいですか？", "チェーン削除", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }
            accessCPDB.removeQuestEntryByChainName(CPDBpath(), info.ChainName, info.LocID);
            reloadQtree();
        }

        private void toolStripMenuItem_reconstruct_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Ruler.gatt.currentCPDBfilename))
            {
                return;
            }
            if (MessageBox.Show("QDBにないクエストをプロファイルから除きます。元のファイルは .org として残ります。よろしいですか？", "プロファイル再構築", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                return;
            }
            // Takes the bare profile file name, where the remove calls take the full path from
            // CPDBpath.
            accessCPDB.reconstructCPDBbyQDB(Ruler.gatt.currentCPDBfilename);
            reloadQtree();
        }
    }
}
