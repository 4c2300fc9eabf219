/*
 * Checks the main Ruler window on its own: the settings read at start, the toolbar button colours,
 * moving together with the toolbar, mouse shortcuts, the settings window and the exit
 * confirmation. The settings are kept in the Ruler.gattfilename XML beside the program.
 * ProgramTest deletes that file before each test, so a test that writes the file decides what
 * StartRuler reads.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ExternalQuestTracker.Tests
{
    public class RulerTests : ProgramTest
    {
        [Fact]
        public void StartReadsTheSettingsAndShowsTheToolbarAndTheThreeWindows()
        {
            // Only four settings are written; recallTimerPeriod is absent and must come back as
            // 1000, so missing elements take their default.
            File.WriteAllText(Path.Combine(StartupPath, Ruler.gattfilename),
                "<GAttribute><sayNPCreplaceType>2</sayNPCreplaceType><transPercent_sayRichText>0.5</transPercent_sayRichText>" +
                "<PositionX_Ruler>500</PositionX_Ruler><PositionY_Ruler>300</PositionY_Ruler></GAttribute>");
            StartRuler();

            Assert.Equal(2, Ruler.gatt.sayNPCreplaceType);
            Assert.Equal(1000u, Ruler.gatt.recallTimerPeriod);
            Assert.Equal(new Point(500, 300), ruler.Location);
            Assert.True(Toolbar.Visible);
            Assert.True(Ruler.sayTextBox.Visible && Ruler.questTrack.Visible && Ruler.qcontentForm.Visible);
            Assert.Equal(0.5, Ruler.sayTextBox.Opacity, 2);
            Assert.False(Ruler.charSelectForm.Visible);
            Assert.True(Directory.Exists(CPDB));
        }

        [Fact]
        public void ToolbarStepsClearTheirButtonsAndStopIsVioletWhileNotWatching()
        {
            StartRuler();
            // The expected colours after this call: the first two steps are cleared to
            // Transparent, the recent-log step is DarkRed, and Stop is Violet because nothing is
            // being polled.
            Ruler.EQTstatusAdmin(2);

            Assert.Equal(Color.Transparent, Find<Button>(Toolbar, "button_loadCP").BackColor);
            Assert.Equal(Color.Transparent, Find<Button>(Toolbar, "button_logSelect").BackColor);
            Assert.Equal(Color.DarkRed, Find<Button>(Toolbar, "button_recentlogSelect").BackColor);
            Assert.Equal(Color.Violet, Find<Button>(Toolbar, "button_stopPolling").BackColor);
        }

        [Fact]
        public void DraggingTheToolbarMovesTheMainWindowAndStoresItsPosition()
        {
            StartRuler();
            Point before = ruler.Location;
            // Moving the toolbar by (30, 20) must move the Ruler by the same amount and store the
            // new location in gatt.
            Toolbar.Location = new Point(Toolbar.Location.X + 30, Toolbar.Location.Y + 20);

            Assert.Equal(new Point(before.X + 30, before.Y + 20), ruler.Location);
            Assert.Equal(ruler.Location.X, Ruler.gatt.PositionX_Ruler);
            Assert.Equal(ruler.Location.Y, Ruler.gatt.PositionY_Ruler);
        }

        [Fact]
        public void MiddleClickHidesAndShowsAllWindowsAndRightClickShowsTheToolbar()
        {
            StartRuler();
            MouseUp(MouseButtons.Middle);
            Assert.False(Toolbar.Visible || Ruler.sayTextBox.Visible || Ruler.questTrack.Visible || Ruler.qcontentForm.Visible);

            MouseUp(MouseButtons.Middle);
            Assert.True(Toolbar.Visible && Ruler.sayTextBox.Visible && Ruler.questTrack.Visible && Ruler.qcontentForm.Visible);

            Toolbar.Visible = false;
            // Right-click must bring back the toolbar alone.
            MouseUp(MouseButtons.Right);
            Assert.True(Toolbar.Visible);
        }

        private void MouseUp(MouseButtons button)
        {
            // OnMouseUp is protected, so it is called through reflection to raise the event as a
            // real release at (10, 10) would.
            typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(ruler, new object[] { new MouseEventArgs(button, 1, 10, 10, 0) });
        }

        [Fact]
        public void SettingsApplyAtOnceAndOkSavesThemForTheNextStart()
        {
            StartRuler();
            // Calling twice must still leave exactly one settings window, which Single checks.
            ruler.callEQTsetting();
            ruler.callEQTsetting();
            Form_EQTsettings settings = Application.OpenForms.OfType<Form_EQTsettings>().Single();
            Assert.Equal(Application.ProductVersion, Find<Label>(settings, "label_version").Text);

            // Changes apply at once, before OK: 40 percent shows as opacity 0.4 and the polling
            // interval becomes 3000.
            Find<NumericUpDown>(settings, "numericUpDown_transPercent_questTrack").Value = 40;
            Find<NumericUpDown>(settings, "numericUpDown_recallTimerPeriod").Value = 3000;
            Find<RadioButton>(settings, "radioButton_sayNPCreplaceType1").Checked = true;
            Assert.Equal(0.4, Ruler.questTrack.Opacity, 2);
            Assert.Equal(3000, ruler.timer_polling.Interval);
            Click(Find<Button>(settings, "button_OK"));
            Assert.False(ruler.haveEQTsetting);

            // Dispose closes every form but keeps the settings file, so the second StartRuler
            // reads what OK saved.
            Dispose();
            StartRuler();
            Assert.Equal(0.4, Ruler.gatt.transPercent_questTrack, 2);
            Assert.Equal(3000u, Ruler.gatt.recallTimerPeriod);
            Assert.Equal(1, Ruler.gatt.sayNPCreplaceType);
        }

        [Fact]
        public void EndAsksThenNoRestoresTheWindowsAndYesClosesAndSavesTheSettings()
        {
            StartRuler();
            Ruler.questTrack.Visible = false;
            // Answering No must bring the windows back as they were: the say window visible and
            // the hidden quest tree still hidden.
            Assert.Equal(new[] { "終了確認" }, AnsweringMessageBoxes(DialogResult.No, () => Click(Find<Button>(Toolbar, "button_endApplication"))));
            Assert.True(Ruler.sayTextBox.Visible);
            Assert.False(Ruler.questTrack.Visible);

            // This setting is changed just before Yes, so finding it in the file shows that exit
            // saves the settings.
            Ruler.gatt.showSayForced = true;
            AnsweringMessageBoxes(DialogResult.Yes, () => Click(Find<Button>(Toolbar, "button_endApplication")));
            Assert.True(ruler.IsDisposed || !ruler.Visible);
            Assert.Contains("<showSayForced>true</showSayForced>", File.ReadAllText(Path.Combine(StartupPath, Ruler.gattfilename)));
        }
    }
}
