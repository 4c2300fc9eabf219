/*
 * Reads quest lines from a combat log and checks the status each quest gets in the profile XML and
 * what the quest window shows. Status walks the saved profile from Location (by id) to QuestArc
 * (by ChainName) to Quest (by QName) and returns the Status text. It uses Single at every level,
 * so a missing or repeated entry fails the test. QuestTreeTests reuses it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using LogIO;
using Xunit;

namespace ExternalQuestTracker.Tests
{
    public class QuestTests : ProgramTest
    {
        internal static string Status(string location, string chain, string quest)
        {
            // The profile is loaded from disk on each call, so the result is what the program
            // saved.
            return XDocument.Load(ProfilePath).Root.Elements("Location").Single(l => (string)l.Attribute("id") == location)
                .Elements("QuestArc").Single(a => (string)a.Element("ChainName") == chain)
                .Elements("Quest").Single(q => (string)q.Element("QName") == quest).Element("Status").Value;
        }

        [Fact]
        public void QuestLinesUpdateTheProfileAndTheQuestWindow()
        {
            StartRuler();
            OpenNewProfile();
            Ruler.gatt.enableSound = true;
            // "Failed: Unknown Quest" names no known quest; "Completed:" with the quest name on
            // the next line is expected to set A Pressing Need to 99, while a failure gives 98.
            WriteLog("Failed: Unknown Quest", "New Quest: A Pressing Need", "Water buckets filled", "Completed:", "A Pressing Need",
                "New Quest: Lost in the Snow", "Failed: Lost in the Snow");
            ruler.startLogAttach();

            Assert.Equal("99", Status("Bree-land", "Bree-town Troubles", "A Pressing Need"));
            Assert.Equal("98", Status("Ered Luin", "Hall Errands", "Lost in the Snow"));
            // The quest window is expected to show the last quest touched, Lost in the Snow, at
            // its failed stage.
            Assert.Equal("雪の中の迷子 (Lost in the Snow)", Find<Label>(Ruler.qcontentForm, "label_qName").Text);
            Assert.Equal("失敗", Find<Label>(Ruler.qcontentForm, "label_stage").Text);
        }

        [Fact]
        public void AMissingProfileIsNotWrittenAgain()
        {
            StartRuler();
            OpenNewProfile();
            // The profile is deleted after loading, so the next write finds no file; one Error box
            // is expected and the file must not come back.
            File.Delete(ProfilePath);
            WriteLog("New Quest: A Pressing Need");

            Assert.Equal(new[] { "Error" }, AnsweringMessageBoxes(DialogResult.OK, () => ruler.startLogAttach()));
            Assert.False(File.Exists(ProfilePath));
        }

        [Fact]
        public void EachNewChainGoesIntoItsOwnLocation()
        {
            StartRuler();
            OpenNewProfile();
            // Watch the Road shares Bree-land with A Pressing Need but belongs to another chain,
            // so Bree-land gains a second QuestArc while Ered Luin keeps one.
            WriteLog("New Quest: A Pressing Need", "New Quest: Lost in the Snow", "New Quest: Watch the Road");
            ruler.startLogAttach();

            Assert.Equal("0", Status("Bree-land", "Bree-town Troubles", "A Pressing Need"));
            Assert.Equal("0", Status("Bree-land", "Archet Watch", "Watch the Road"));
            Assert.Equal("0", Status("Ered Luin", "Hall Errands", "Lost in the Snow"));
            Assert.Single(XDocument.Load(ProfilePath).Root.Elements("Location").Single(l => (string)l.Attribute("id") == "Ered Luin").Elements("QuestArc"));
        }

        [Fact]
        public void QuestWindowShowsTheStageTextWithoutTagsAndTheNameTheSettingPicks()
        {
            StartRuler();
            OpenNewProfile();
            // The quest window is fed directly with the first search result and stage 0, without
            // reading a log; under the default questPCreplaceType the stage text must have its tag
            // replaced by the Japanese character name.
            Ruler.qcontentForm.receiveQueryByContentString(treatQuest.searchQDBbyLine(2, "New Quest: A Pressing Need")[0], "0", true);
            Assert.Equal("フロドよ、井戸の水が足りぬ。水桶を満たしてくれ。", Find<TextBox>(Ruler.qcontentForm, "textBox_attempt").Text);
            Assert.Equal("http://lorebook.example/A_Pressing_Need", Find<LinkLabel>(Ruler.qcontentForm, "linkLabel_lorebook").Text);

            // Setting 1 is expected to put in the English name and show the English stage text,
            // and stage 1 reads as progress 1/1.
            Ruler.gatt.questPCreplaceType = 1;
            Ruler.qcontentForm.receiveQueryByContentString(treatQuest.searchQDBbyLine(2, "New Quest: Watch the Road")[0], "1", true);
            Assert.Equal("Frodo, watch the road from the hill.", Find<TextBox>(Ruler.qcontentForm, "textBox_attempt").Text);
            Assert.Equal("進行 1/1", Find<Label>(Ruler.qcontentForm, "label_stage").Text);
        }
    }
}
