/*
 * A toolbar window that drives the main window held in pointer. Each button forwards to one method
 * on that window. The toolbar and the main window stay at a fixed offset from each other: Load
 * places the toolbar relative to the main window, and every later move of the toolbar moves the
 * main window and records its position in Ruler.gatt. ChangeIconBGcolor recolors the step buttons
 * to show how far setup has progressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExternalQuestTracker
{
    public partial class Form_RulingCoordinater : Form
    {
        /// <summary>
        /// Must be assigned before the form loads. Load reads its Location, and every handler calls
        /// it without a null check.
        /// </summary>
        public Ruler pointer;

        public Form_RulingCoordinater()
        {
            this.InitializeComponent();
        }

        private void button_loadCP_Click(object sender, EventArgs e)
        {
            this.pointer.openCharSelect();
        }

        private void button_logSelect_Click(object sender, EventArgs e)
        {
            this.pointer.openLogSelect();
        }

        private void button_recentlogSelect_Click(object sender, EventArgs e)
        {
            this.pointer.startLogAttach();
        }

        private void button_startPolling_Click(object sender, EventArgs e)
        {
            this.pointer.startPolling();
        }

        private void button_stopPolling_Click(object sender, EventArgs e)
        {
            this.pointer.stopPolling();
        }

        private void button_settings_Click(object sender, EventArgs e)
        {
            this.pointer.callEQTsetting();
        }

        private void button_endApplication_Click(object sender, EventArgs e)
        {
            // Saves the visibility of the four static Ruler forms, then hides them while the
            // Yes/No box is open. No is the default button.
            bool temp_isShowQcontentForm = Ruler.qcontentForm.Visible;
            bool temp_isShowQuestTrack = Ruler.questTrack.Visible;
            bool temp_isShowSayTextBox = Ruler.sayTextBox.Visible;
            bool temp_isShowCharSelect = Ruler.charSelectForm.Visible;

            Ruler.qcontentForm.Visible = false;
            Ruler.questTrack.Visible = false;
            Ruler.sayTextBox.Visible = false;
            Ruler.charSelectForm.Visible = false;

            DialogResult ret = MessageBox.Show("EQTを終了しますか？", "終了確認", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
            if (ret == DialogResult.Yes)
            {
                // On Yes, the main window is closed first and then this toolbar.
                this.pointer.Close();
                this.Close();
                return;
            }
            else
            {
                // On No, each form gets back the visibility it had before, and the main window is
                // activated.
                Ruler.qcontentForm.Visible = temp_isShowQcontentForm;
                Ruler.questTrack.Visible = temp_isShowQuestTrack;
                Ruler.sayTextBox.Visible = temp_isShowSayTextBox;
                Ruler.charSelectForm.Visible = temp_isShowCharSelect;

                pointer.Activate();
            }
        }

        private void Form_RulingCoordinater_Load(object sender, EventArgs e)
        {
            // Sits left of and above the main window: 248 px scaled by DPI, plus caption height,
            // two 3D borders and 3 px. At 144 DPI the horizontal gap is 248 * 144 / 96 = 372 px
            // plus the border. The first Location set already moves the main window through
            // LocationChanged, so the scaled place is taken from where the main window was.
            Point pointerLocation = pointer.Location;
            Location = new Point(pointer.Location.X - SystemInformation.Border3DSize.Width - 248, pointer.Location.Y - SystemInformation.CaptionHeight - SystemInformation.Border3DSize.Height * 2 - 3);
            // Only the horizontal DPI is read, from a Graphics that is disposed right away. Only
            // the 248 px gap is scaled; the caption and border terms are not.
            Graphics g = this.CreateGraphics();
            float dpiX = g.DpiX;
            g.Dispose();
            if (dpiX != 96f)
            {
                Location = new Point(pointerLocation.X - SystemInformation.Border3DSize.Width - (int)(248f * dpiX / 96f), pointerLocation.Y - SystemInformation.CaptionHeight - SystemInformation.Border3DSize.Height * 2 - 3);
            }
        }

        /// <summary>
        /// Mirrors the offset in Load: the main window goes one 3D border plus 248 px (DPI-scaled)
        /// right of this form, and caption height plus two borders plus 3 px below it. For example,
        /// at 96 DPI with a 2 px border and a 23 px caption, a toolbar at (100, 50) puts the main
        /// window at (350, 80). The same point is stored in Ruler.gatt.
        /// </summary>
        private void Form_RulingCoordinater_LocationChanged(object sender, EventArgs e)
        {
            Graphics g = this.CreateGraphics();
            float dpiX = g.DpiX;
            g.Dispose();

            if (dpiX != 96f)
            {
                this.pointer.Location = new Point(this.Location.X + SystemInformation.Border3DSize.Width + (int)(248f * dpiX / 96f), this.Location.Y + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height * 2 + 3);
                Ruler.gatt.PositionX_Ruler = this.Location.X + SystemInformation.Border3DSize.Width + (int)(248f * dpiX / 96f);
                Ruler.gatt.PositionY_Ruler = this.Location.Y + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height * 2 + 3;

            }
            else
            {
                // At 96 DPI, 248f * dpiX / 96f is exactly 248, so this branch gives the same
                // result as the scaled one.
                this.pointer.Location = new Point(this.Location.X + SystemInformation.Border3DSize.Width + 248, this.Location.Y + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height * 2 + 3);
                Ruler.gatt.PositionX_Ruler = this.Location.X + SystemInformation.Border3DSize.Width + 248;
                Ruler.gatt.PositionY_Ruler = this.Location.Y + SystemInformation.CaptionHeight + SystemInformation.Border3DSize.Height * 2 + 3;
            }
        }

        /// <summary>
        /// index counts completed steps. All four step buttons are first reset to DarkRed, then the
        /// first index of them, in toolbar order, turn transparent. With index 2, loadCP and
        /// logSelect clear while recentlogSelect and startPolling stay red. An index of 0 or less
        /// leaves all four red, and 4 or more clears them all.
        /// </summary>
        public void ChangeIconBGcolor(int index)
        {
            this.button_loadCP.BackColor = Color.DarkRed;
            this.button_logSelect.BackColor = Color.DarkRed;
            this.button_recentlogSelect.BackColor = Color.DarkRed;
            this.button_startPolling.BackColor = Color.DarkRed;

            if (index > 0)
            {
                this.button_loadCP.BackColor = Color.Transparent;
            }
            if (index > 1)
            {
                this.button_logSelect.BackColor = Color.Transparent;
            }
            if (index > 2)
            {
                this.button_recentlogSelect.BackColor = Color.Transparent;
            }
            if (index > 3)
            {
                this.button_startPolling.BackColor = Color.Transparent;
            }
            // The stop button does not depend on index: it is Violet while the polling timer is
            // off and transparent while it runs.
            if (!this.pointer.timer_polling.Enabled)
            {
                this.button_stopPolling.BackColor = Color.Violet;
            }
            else
            {
                this.button_stopPolling.BackColor = Color.Transparent;
            }
        }
    }
}
