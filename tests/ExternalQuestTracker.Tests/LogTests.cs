/*
 * Drives a Ruler through reading and watching combat logs, and checks the say window, the toolbar
 * button colours and the profile's activity file. Each test resets through ProgramTest and calls
 * StartRuler, and most then call OpenNewProfile. WriteLog writes a log and also makes it the
 * current log, so startLogAttach reads it at once on the calling thread. Polling is checked apart
 * from this: the test appends to the file and pumps the message loop until the translation shows
 * up.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace ExternalQuestTracker.Tests
{
    public class LogTests : ProgramTest
    {
        [Fact]
        public void ReadingAndWatchingNeedAnOpenProfile()
        {
            StartRuler();
            WriteLog("Langlas says, ''Follow me!''");
            // No profile was opened, so the expected result is the message in the say window, no
            // translated speech and a polling timer that stays off.
            ruler.startLogAttach();
            ruler.startPolling();

            Assert.Contains("キャラクタープロファイルが開かれていません", SayText);
            Assert.DoesNotContain("ついてきい", SayText);
            Assert.False(ruler.timer_polling.Enabled);
        }

        [Fact]
        public void ReadingTheNewestLogThenWatchingHandlesOnlyNewLines()
        {
            StartRuler();
            OpenNewProfile();
            string older = WriteLog("Langlas says, ''Well met, Frodo!''");
            // The first log is backdated an hour so the second one is strictly the newest;
            // clearing currentLogfilePath below makes startLogAttach choose the file itself, and
            // the older log's greeting must stay unread.
            File.SetLastWriteTime(older, DateTime.Now.AddHours(-1));
            string log = WriteLog("Langlas says, ''Follow me!''");
            Ruler.gatt.currentLogfilePath = null;

            ruler.startLogAttach();
            Assert.Equal(log, Ruler.gatt.currentLogfilePath);
            Assert.DoesNotContain("よく来た", SayText);
            Assert.Equal(System.Drawing.Color.Transparent, Find<Button>(Toolbar, "button_recentlogSelect").BackColor);

            ruler.startPolling();
            Assert.Equal(System.Drawing.Color.Transparent, Find<Button>(Toolbar, "button_startPolling").BackColor);
            // This line is appended only after the first read, so only polling can pick it up.
            File.AppendAllText(log, "Langlas whispers, \"The road is watched.\"\n");
            Stopwatch watch = Stopwatch.StartNew();
            // Polling runs on a WinForms timer, so DoEvents pumps messages until the translation
            // appears or 10 seconds pass; on a timeout the loop ends and the assertion below fails
            // instead of hanging.
            while (!SayText.Contains("街道は見張られている") && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
            }
            ruler.stopPolling();

            Assert.Contains("街道は見張られている", SayText);
            // Exactly one line with the first speech's translation shows that polling went on from
            // where startLogAttach stopped and did not reread the file.
            Assert.Single(SayText.Split('\n'), line => line.Contains("ついてきい"));
            Assert.Equal(System.Drawing.Color.DarkRed, Find<Button>(Toolbar, "button_startPolling").BackColor);
            Assert.Equal(System.Drawing.Color.Violet, Find<Button>(Toolbar, "button_stopPolling").BackColor);
        }

        [Fact]
        public void RecentActivityPutsTheLatestQuestFirstAndKeepsTwenty()
        {
            StartRuler();
            OpenNewProfile();
            WriteLog("New Quest: A Pressing Need", "New Quest: Lost in the Snow", "Water buckets filled");
            ruler.startLogAttach();

            // Each entry is stored as location#chain#quest in Frodo_ract.xml inside CPDB.
            Assert.Equal(new[] { "Bree-land#Bree-town Troubles#A Pressing Need", "Ered Luin#Hall Errands#Lost in the Snow" },
                XDocument.Load(Path.Combine(CPDB, "Frodo_ract.xml")).Descendants("string").Select(e => e.Value));

            // The 25 adds on top of the two entries from the log go past the limit; the file must
            // end with exactly 20 entries.
            for (int i = 0; i < 25; i++)
            {
                ruler.recAct_Add("Bree-land", "chain", "quest " + i);
            }
            Assert.Equal(20, XDocument.Load(Path.Combine(CPDB, "Frodo_ract.xml")).Descendants("string").Count());
        }

        [Fact]
        public void DebugLogIsWrittenOnlyWithTheSettingOn()
        {
            StartRuler();
            OpenNewProfile();
            WriteLog("New Quest: A Pressing Need");
            ruler.startLogAttach();
            // With enableDebuglog at its default, reading writes no log.txt; the fixture deletes
            // any earlier log.txt, so this check means something.
            Assert.False(File.Exists(Path.Combine(StartupPath, "log.txt")));

            Ruler.gatt.enableDebuglog = true;
            ruler.startLogAttach();
            Assert.Contains("New Quest: A Pressing Need ***NEW QUEST***", File.ReadAllText(Path.Combine(StartupPath, "log.txt")));
        }
    }
}
