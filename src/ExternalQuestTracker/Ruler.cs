/*
 * Runs the tool from its small main window. On load it reads the settings file into the shared
 * GAttribute and creates the Say, QuestTree, Quest, character-select and toolbar windows. Other
 * code reaches these through static fields. Log work moves through the steps in currentStatus,
 * shown on the toolbar: startLogAttach needs step 1 or more and runs LogRead.LogIOMain over the
 * log, startPolling needs step 3 and starts the timer that calls LogRead.LogIOsecond, and
 * stopPolling steps back. On close the timer stops, the reader closes and the settings are written
 * back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using LogIO;

namespace ExternalQuestTracker
{
    /// <summary>
    /// The main window: a small ring (its art is a blank placeholder) that owns the toolbar, the
    /// Say, QuestTree and Quest windows and the profile picker, and drives reading and watching
    /// the game's chat log.
    /// </summary>
    public partial class Ruler : Form
    {
        /// <summary>
        /// Shared with the other windows; Ruler_Load and openRecentActivity replace these objects,
        /// so read them through Ruler each time rather than keep a copy.
        /// </summary>
        public static GAttribute gatt = new GAttribute();
        public static string gattfilename = "EQTsetting.xml";
        public static Form_SayTextBox sayTextBox;
        public static Form_QuestTrack questTrack;
        public static Form_QContent qcontentForm;
        public static Form_CharSelect charSelectForm;
        public static RecentActivity recentActivity = new RecentActivity();
        static Form_RulingCoordinater rulingCoordinater;
        /// <summary>
        /// The step last shown on the toolbar: 0 nothing, 1 profile open, 2 log chosen, 3 log
        /// read, 4 watching.
        /// </summary>
        static int currentStatus;

        public System.Windows.Forms.Timer timer_polling;
        /// <summary>
        /// Keep callEQTsetting and openCharSelect from opening a second window while one is up.
        /// </summary>
        public bool haveEQTsetting;
        public bool haveCharSelectForm;
        /// <summary>
        /// isLogOpened marks LogRead's reader as open, so it is closed before reopening or exiting.
        /// </summary>
        bool isLogSelected;
        bool isLogOpened;

        public Ruler()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.timer_polling = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            this.timer_polling.Tick += new System.EventHandler(this.timer_polling_Tick);
            this.BackColor = System.Drawing.Color.Goldenrod;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ClientSize = new System.Drawing.Size(32, 32);
            this.Name = "Ruler";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "EQT";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Ruler_FormClosing);
            this.Load += new System.EventHandler(this.Ruler_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Ruler_MouseUp);
            this.ResumeLayout(false);
        }

        private void Ruler_Load(object sender, EventArgs e)
        {
            string settingsPath = Application.StartupPath + "\\" + gattfilename;
            // Reset first so a missing settings file leaves every setting at its default.
            gatt = new GAttribute();
            if (File.Exists(settingsPath))
            {
                using (FileStream fs = new FileStream(settingsPath, FileMode.Open, FileAccess.Read))
                {
                    gatt = (GAttribute)new XmlSerializer(typeof(GAttribute)).Deserialize(fs);
                }
            }
            // Directory.GetFiles throws on a missing folder, so the profile folder is made here.
            Directory.CreateDirectory(Application.StartupPath + "\\CPDB");
            this.Location = new Point(gatt.PositionX_Ruler, gatt.PositionY_Ruler);
            // Timer.Interval must be at least 1 ms, so a stored period of 0 fails here; the
            // default is 1000 ms.
            timer_polling.Interval = (int)gatt.recallTimerPeriod;
            recentActivity = new RecentActivity();

            sayTextBox = new Form_SayTextBox();
            sayTextBox.Opacity = gatt.transPercent_sayRichText;
            questTrack = new Form_QuestTrack();
            questTrack.Opacity = gatt.transPercent_questTrack;
            qcontentForm = new Form_QContent();
            qcontentForm.Opacity = gatt.transPercent_qcontentForm;
            charSelectForm = new Form_CharSelect();
            charSelectForm.pointer = this;
            // The toolbar must exist before EQTstatusAdmin runs at the end of this method.
            rulingCoordinater = new Form_RulingCoordinater();
            rulingCoordinater.pointer = this;

            sayTextBox.Show();
            questTrack.Show();
            qcontentForm.Show();
            rulingCoordinater.Show();
            EQTstatusAdmin(0);
        }

        private void Ruler_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Polling stops before the reader is closed, and only a reader that was opened is
            // closed.
            timer_polling.Stop();
            if (isLogOpened)
            {
                LogRead.closeLogFile();
            }
            saveGAttribute(gattfilename);
        }

        /// <summary>
        /// Right-click shows the toolbar again; middle-click hides or shows the toolbar and the
        /// three windows together.
        /// </summary>
        private void Ruler_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                rulingCoordinater.Visible = true;
            }
            if (e.Button == MouseButtons.Middle)
            {
                // All five follow the toolbar's visibility, so mixed states end all shown or all
                // hidden; e.g. toolbar hidden and Say shown gives all shown.
                bool show = !rulingCoordinater.Visible;
                rulingCoordinater.Visible = show;
                sayTextBox.Visible = show;
                questTrack.Visible = show;
                qcontentForm.Visible = show;
            }
        }

        private void timer_polling_Tick(object sender, EventArgs e)
        {
            LogRead.LogIOsecond(this);
        }

        public static void EQTstatusAdmin(int status)
        {
            currentStatus = status;
            // Needs the toolbar made in Ruler_Load; status changes pass only through here, so
            // currentStatus and the toolbar stay in step.
            rulingCoordinater.ChangeIconBGcolor(status);
        }

        public void openCharSelect()
        {
            // Polling stops even when the picker is already open, dropping step 4 to 3.
            if (timer_polling.Enabled)
            {
                stopPolling();
            }
            if (haveCharSelectForm)
            {
                return;
            }
            charSelectForm.Show();
            haveCharSelectForm = true;
        }

        public void openLogSelect()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = logFolder();
                dialog.Filter = "チャットログ (*.txt)|*.txt";
                // Cancel leaves the earlier path and isLogSelected as they were.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                gatt.currentLogfilePath = dialog.FileName;
            }
            isLogSelected = true;
            sayTextBox.inputSystemMessageFromOutside("ログファイル 選択: " + gatt.currentLogfilePath);
            // Step 2 follows step 1: without an open profile the toolbar stays at step 0.
            if (currentStatus > 0)
            {
                EQTstatusAdmin(2);
            }
        }

        /// <summary>
        /// Handles every line already in the log, then opens the shared reader at its end for
        /// watching. Without a chosen log the newest one in the game's log folder is taken.
        /// </summary>
        public void startLogAttach()
        {
            if (currentStatus < 1)
            {
                sayTextBox.inputSystemMessageFromOutside("キャラクタープロファイルが開かれていません");
                return;
            }
            // A log the user chose is reused on every attach; otherwise the newest .txt by last
            // write time is taken, e.g. today's file over yesterday's.
            if (!isLogSelected)
            {
                string[] logs = Directory.Exists(logFolder()) ? Directory.GetFiles(logFolder(), "*.txt") : new string[0];
                if (logs.Length == 0)
                {
                    sayTextBox.inputSystemMessageFromOutside("ログファイルが見つかりません: " + logFolder());
                    return;
                }
                gatt.currentLogfilePath = logs.OrderBy(File.GetLastWriteTime).Last();
            }
            // Attaching leaves the tool at step 3, so running polling stops and must be restarted
            // with startPolling.
            timer_polling.Stop();
            LogRead.LogIOMain(this);
            if (isLogOpened)
            {
                LogRead.closeLogFile();
            }
            LogRead.openLogFile();
            isLogOpened = true;
            sayTextBox.inputSystemMessageFromOutside("ログファイル 読込: " + gatt.currentLogfilePath);
            EQTstatusAdmin(3);
        }

        public void startPolling()
        {
            if (currentStatus < 3)
            {
                sayTextBox.inputSystemMessageFromOutside("ログファイルが読込まれていません");
                return;
            }
            timer_polling.Start();
            EQTstatusAdmin(4);
        }

        public void stopPolling()
        {
            timer_polling.Stop();
            // Only step 4 drops, to 3; e.g. step 1 stays 1.
            EQTstatusAdmin(Math.Min(currentStatus, 3));
        }

        public void callEQTsetting()
        {
            if (haveEQTsetting)
            {
                return;
            }
            Form_EQTsettings form_EQTsettings = new Form_EQTsettings();
            form_EQTsettings.pointer = this;
            form_EQTsettings.Show();
            haveEQTsetting = true;
        }

        public void saveGAttribute(string filename)
        {
            // FileMode.Create replaces any earlier file in full.
            using (FileStream fs = new FileStream(Application.StartupPath + "\\" + filename, FileMode.Create))
            {
                new XmlSerializer(typeof(GAttribute)).Serialize(fs, gatt);
            }
        }

        /// <summary>
        /// Reads CPDB\&lt;charName&gt;_ract.xml; a missing file gives an empty list.
        /// </summary>
        public void openRecentActivity(string charName)
        {
            // Replaced first, so a missing file gives an empty list and the previous character's
            // list does not carry over.
            recentActivity = new RecentActivity();
            if (!File.Exists(recentActivityPath(charName)))
            {
                return;
            }
            using (FileStream fs = new FileStream(recentActivityPath(charName), FileMode.Open, FileAccess.Read))
            {
                recentActivity = (RecentActivity)new XmlSerializer(typeof(RecentActivity)).Deserialize(fs);
            }
        }

        /// <summary>
        /// Puts the quest first (an entry already there moves up), keeps the newest 20 and saves
        /// the file.
        /// </summary>
        public void recAct_Add(string location, string chain, string qName)
        {
            string entry = location + "#" + chain + "#" + qName;
            // Remove just returns false when the entry is absent, so this both moves a repeat to
            // the front and adds a new entry; one add can exceed 20 by only one, so dropping index
            // 20 keeps the cap.
            recentActivity.activity.Remove(entry);
            recentActivity.activity.Insert(0, entry);
            if (recentActivity.activity.Count > 20)
            {
                recentActivity.activity.RemoveAt(20);
            }
            // Named by the open character, not a parameter, so the list is saved for whoever is
            // open.
            using (FileStream fs = new FileStream(recentActivityPath(gatt.currentCharName), FileMode.Create))
            {
                new XmlSerializer(typeof(RecentActivity)).Serialize(fs, recentActivity);
            }
        }

        static string recentActivityPath(string charName)
        {
            // Ruler_Load creates the CPDB folder, so it exists when this file is written.
            return Application.StartupPath + "\\CPDB\\" + charName + "_ract.xml";
        }

        static string logFolder()
        {
            // The game's log folder under My Documents; startLogAttach checks that it exists
            // before listing it.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "The Lord of the Rings Online");
        }

        /// <summary>
        /// A character's recent quests, newest first, each "location#chain#quest name".
        /// </summary>
        public class RecentActivity
        {
            /// <summary>
            /// Public and initialized so XmlSerializer can fill it and a new instance starts empty.
            /// </summary>
            public List<string> activity = new List<string>();
        }
    }
}
