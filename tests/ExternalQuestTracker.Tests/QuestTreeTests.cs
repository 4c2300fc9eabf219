/*
 * Checks the quest tree window. The nodes are grouped by location and chain with counts, choosing
 * a node feeds the quest window, and the context menu can remove a quest or a chain or rebuild the
 * profile. Node walks the tree by exact display text, one level for each argument. Choose selects
 * such a node, then clicks a private menu item through Field and Click while it answers the
 * confirmation. ReadLog sets up a fresh profile and reads one log at once.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using LogIO;
using Xunit;

namespace ExternalQuestTracker.Tests
{
    public class QuestTreeTests : ProgramTest
    {
        private TreeView Tree
        {
            get { return Find<TreeView>(Ruler.questTrack, "treeView_quest"); }
        }

        /// <summary>
        /// Each step matches with Single, so a missing or repeated text fails the test; with an
        /// empty path the result is null.
        /// </summary>
        private TreeNode Node(params string[] path)
        {
            TreeNodeCollection nodes = Tree.Nodes;
            TreeNode node = null;
            foreach (string text in path)
            {
                node = nodes.Cast<TreeNode>().Single(n => n.Text == text);
                nodes = node.Nodes;
            }
            return node;
        }

        private void Choose(string menuItem, DialogResult answer, params string[] path)
        {
            // The menu handlers act on the selected node, so the node is selected before the
            // click.
            Tree.SelectedNode = Node(path);
            AnsweringMessageBoxes(answer, () => Click(Field<ToolStripMenuItem>(Ruler.questTrack, menuItem)));
        }

        private void ReadLog(params string[] lines)
        {
            StartRuler();
            OpenNewProfile();
            WriteLog(lines);
            ruler.startLogAttach();
        }

        [Fact]
        public void TreeHoldsTheQuestsByLocationAndChainAndChoosingOneShowsIt()
        {
            ReadLog("New Quest: A Pressing Need", "Water buckets filled", "New Quest: Lost in the Snow");

            // The recent-quest node comes first, followed by the location nodes, each with its
            // counts in parentheses.
            Assert.Equal(new[] { "最近のクエスト", "Bree-land (1/1)", "Ered Luin (1/1)" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "雪の中の迷子 [開始]", "差し迫った必要 [進行 1/1]" }, Node("最近のクエスト").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Tree.SelectedNode = Node("Bree-land (1/1)", "ブリー村の困りごと (1/1)", "差し迫った必要 [進行 1/1]");

            Assert.Equal("差し迫った必要 (A Pressing Need)", Find<Label>(Ruler.qcontentForm, "label_qName").Text);
            Assert.Equal("進行 1/1", Find<Label>(Ruler.qcontentForm, "label_stage").Text);

            // A quest the quest database does not know is written straight into the profile and
            // the tree is reloaded; choosing it must leave the quest window on the previous quest.
            accessCPDB.findandmakeCPqueststatus(ProfilePath, "Old Chain", "古いチェーン", "", "1", "Gone Quest", "消えたクエスト", "Bree-land", "0", "true", false);
            Ruler.questTrack.reloadQtree();
            Tree.SelectedNode = Node("Bree-land (2/2)", "古いチェーン (1/1)", "消えたクエスト [開始]");
            Assert.Equal("差し迫った必要 (A Pressing Need)", Find<Label>(Ruler.qcontentForm, "label_qName").Text);
        }

        [Fact]
        public void RemovingAQuestThenAChainLeavesNeitherNorTheEmptiedLocation()
        {
            ReadLog("New Quest: A Pressing Need", "New Quest: Watch the Road", "New Quest: Lost in the Snow");

            // Answering Cancel must leave the quest's status unchanged.
            Choose("toolStripMenuItem_removeQuest", DialogResult.Cancel, "Bree-land (2/2)", "ブリー村の困りごと (1/1)", "差し迫った必要 [開始]");
            Assert.Equal("0", QuestTests.Status("Bree-land", "Bree-town Troubles", "A Pressing Need"));
            Choose("toolStripMenuItem_removeQuest", DialogResult.OK, "Bree-land (2/2)", "ブリー村の困りごと (1/1)", "差し迫った必要 [開始]");
            // Removing Ered Luin's only chain must also drop the emptied location from the profile
            // and from the tree.
            Choose("toolStripMenuItem_removeChain", DialogResult.OK, "Ered Luin (1/1)", "館の使い (1/1)");

            XElement profile = XDocument.Load(ProfilePath).Root;
            Assert.Equal(new[] { "Bree-land" }, profile.Elements("Location").Select(l => (string)l.Attribute("id")));
            Assert.Equal(new[] { "Watch the Road" }, profile.Descendants("QName").Select(q => q.Value));
            Assert.Equal(new[] { "最近のクエスト", "Bree-land (1/1)" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void RebuildKeepsTheQuestsTheQdbKnowsWithTheirDatesAndKeepsTheOldFile()
        {
            ReadLog("New Quest: A Pressing Need", "Completed:", "A Pressing Need", "New Quest: Lost in the Snow");
            // The tree is not reloaded after this insert, so the location node still reads (0/1)
            // when Choose looks for it.
            accessCPDB.findandmakeCPqueststatus(ProfilePath, "Old Chain", "古いチェーン", "", "1", "Gone Quest", "消えたクエスト", "Bree-land", "0", "true", false);
            // The dates are captured before the rebuild so the test can show they survive it.
            string dates = accessCPDB.findonlyCPdateinfo(ProfilePath, "Bree-town Troubles", "", "", "", "A Pressing Need", "", "Bree-land");

            // The rebuild must keep the known quests with their status and dates, drop Gone Quest,
            // and leave the previous file with .org appended.
            Choose("toolStripMenuItem_reconstruct", DialogResult.OK, "Bree-land (0/1)");

            Assert.Equal("99", QuestTests.Status("Bree-land", "Bree-town Troubles", "A Pressing Need"));
            Assert.Equal("0", QuestTests.Status("Ered Luin", "Hall Errands", "Lost in the Snow"));
            Assert.Equal(dates, accessCPDB.findonlyCPdateinfo(ProfilePath, "Bree-town Troubles", "", "", "", "A Pressing Need", "", "Bree-land"));
            Assert.DoesNotContain("Gone Quest", File.ReadAllText(ProfilePath));
            Assert.Contains("Gone Quest", File.ReadAllText(ProfilePath + ".org"));
        }
    }
}
