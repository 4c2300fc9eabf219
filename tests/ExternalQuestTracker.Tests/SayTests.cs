/*
 * Checks how speech lines from a log appear in the say window under each form of the speaker's
 * name, what happens to a speaker with no entry, and how settings gate raw lines and system
 * messages. Each test reads one log with startLogAttach and checks the say window text split into
 * lines.
 */
using System.IO;
using Xunit;

namespace ExternalQuestTracker.Tests
{
    public class SayTests : ProgramTest
    {
        [Theory]
        [InlineData(0, "ラングラスの発言:「ついてきい！」")]
        [InlineData(1, "Langlas says, ''ついてきい！''")]
        [InlineData(2, "ラングラス(Langlas)の発言：「ついてきい！」")]
        public void SpeechShowsInTheChosenFormWithTheJapaneseNameAndNarrationShows(int npcForm, string expected)
        {
            StartRuler();
            OpenNewProfile();
            // The three InlineData rows give the expected line for each value: 0 uses the Japanese
            // name, 1 keeps the English frame around the translation, 2 shows both names.
            Ruler.gatt.sayNPCreplaceType = npcForm;
            // Nobody has no entry, so his line must not appear; the line that greets Frodo must
            // come out with the Japanese character name.
            WriteLog("Langlas says, ''Follow me!''", "Nobody says, ''Hello there!''",
                "Langlas whispers, \"The road is watched.\"", "Langlas says, ''Well met, Frodo!''");
            ruler.startLogAttach();

            string[] lines = SayText.Split('\n');
            Assert.Contains(expected, lines);
            Assert.DoesNotContain("Nobody says, ''Hello there!''", lines);
            Assert.Contains("ラングラスがささやく。「街道は見張られている。」", lines);
            Assert.Contains(lines, line => line.Contains("よく来た、フロド！"));
        }

        [Fact]
        public void APhraseWhoseLastWordIsATagDoesNotMatchALongerLine()
        {
            // The entry goes in a folder named by the speaker's first letter: its first line is
            // the Japanese name, and each later line holds a phrase and its translation separated
            // by a tab.
            Directory.CreateDirectory(Path.Combine(StartupPath, "sayDB", "B"));
            // The shorter phrase ends in <NAME>; the longer log line must still match the second
            // phrase and not the first.
            File.WriteAllLines(Path.Combine(StartupPath, "sayDB", "B", "Barliman.txt"),
                new[] { "バーリマン", "Good day <NAME>\tやあ。", "Good day <NAME> and welcome to Bree \tやあ、ブリーへようこそ。" });
            StartRuler();
            OpenNewProfile();
            WriteLog("Barliman says, ''Good day Frodo and welcome to Bree''");
            ruler.startLogAttach();

            Assert.Contains("バーリマンの発言:「やあ、ブリーへようこそ。」", SayText.Split('\n'));
        }

        [Fact]
        public void RawLinesAndSystemMessagesShowOnlyWhenAsked()
        {
            StartRuler();
            OpenNewProfile();
            // Lines with no translation are shown raw, and setting 1 makes the greeting use the
            // English name.
            Ruler.gatt.showSayIflacking = true;
            Ruler.gatt.sayPCreplaceType = 1;
            WriteLog("Nobody says, ''Hello there!''", "Langlas says, ''Well met, Frodo!''");
            ruler.startLogAttach();
            Assert.Contains("Nobody says, ''Hello there!''", SayText.Split('\n'));
            Assert.DoesNotContain("Langlas says, ''Well met, Frodo!''", SayText.Split('\n'));
            Assert.Contains("よく来た、Frodo！", SayText);

            // On the second read the raw line must also show; system messages are now off, so only
            // the first read's log-loading line is there, which is why Single holds.
            Ruler.gatt.showSayForced = true;
            Ruler.gatt.showSystemMessage = false;
            ruler.startLogAttach();
            Assert.Contains("Langlas says, ''Well met, Frodo!''", SayText.Split('\n'));
            Assert.Single(SayText.Split('\n'), line => line.StartsWith("ログファイル 読込"));
        }
    }
}
