/*
 * Checks the new-profile window's input checks and what loading or deleting a profile does to the
 * files in CPDB and to the static Ruler state. AnsweringMessageBoxes answers every box, and the
 * captions it returns show which refusal was raised.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ExternalQuestTracker.Tests
{
    public class ProfileTests : ProgramTest
    {
        [Fact]
        public void NewProfileRefusesABadNameAndAMissingChoiceThenLoadsIntoTheSettings()
        {
            StartRuler();
            Form_CreateNewCP create = ShowCreateForm("Fro do");
            // "Fro do" contains a space, so the first click must raise only the name refusal.
            Assert.Equal(new[] { "半角英数だけ入れてね" }, AnsweringMessageBoxes(DialogResult.OK, () => Click(Find<Button>(create, "button_goahead"))));
            Find<TextBox>(create, "textBox_CharName").Text = "Frodo";
            // Only race is chosen and gender and class stay unset, so the next click must raise
            // the fill-everything-in refusal.
            Find<RadioButton>(create, "radioButton_race_hobbit").Checked = true;
            Assert.Equal(new[] { "全部うめてね" }, AnsweringMessageBoxes(DialogResult.OK, () => Click(Find<Button>(create, "button_goahead"))));
            // Neither refused click may leave any file in CPDB.
            Assert.Empty(Directory.GetFiles(CPDB));
            create.Dispose();

            OpenNewProfile();

            Assert.True(File.Exists(Path.Combine(CPDB, "Frodo_ract.xml")));
            Assert.Equal("Frodo.xml", Ruler.gatt.currentCPDBfilename);
            Assert.Equal("フロド", Ruler.gatt.currentJCharName);
            // radioButton_class0, which OpenNewProfile checks, is expected to give Burglar, and
            // the title joins the Japanese name with race and class.
            Assert.Equal("Burglar", Ruler.gatt.currentCharClass);
            Assert.Equal("QuestTree - フロド ホビット バーグラー", Ruler.questTrack.Text);
            Assert.Equal(System.Drawing.Color.Transparent, Find<Button>(Toolbar, "button_loadCP").BackColor);
            Assert.False(Ruler.charSelectForm.Visible);
        }

        [Fact]
        public void DeletingAProfileKeepsItAndItsActivityAsBak()
        {
            StartRuler();
            OpenNewProfile();
            ruler.openCharSelect();
            ListBox list = Find<ListBox>(Ruler.charSelectForm, "listBox_Charlist");
            list.SelectedIndex = 0;

            // Deleting renames instead of removing: both the profile and its _ract.xml must stay
            // with .bak appended, and the list must be empty afterwards.
            AnsweringMessageBoxes(DialogResult.OK, () => Click(Find<Button>(Ruler.charSelectForm, "button_DeleteCP")));

            Assert.True(File.Exists(ProfilePath + ".bak"));
            Assert.True(File.Exists(Path.Combine(CPDB, "Frodo_ract.xml.bak")));
            Assert.False(File.Exists(ProfilePath));
            Assert.Equal(0, list.Items.Count);
        }
    }
}
