/*
 * Fills the Quest window from one '#'-joined QDB record and can redraw it later.
 * receiveQueryByContentString splits the record with treatQuest.splitQContent, fills the labels,
 * and puts the cleaned quest text in the read-only box. It keeps the record in shownRecord so
 * reloadQContentIfDispose can fetch the quest's current status from the profile and draw it again.
 * stageText is shared with the QuestTree window, so both word stages alike.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Media;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LogIO;

namespace ExternalQuestTracker
{
    /// <summary>
    /// The Quest window: one QDB record with the stage its status names.
    /// </summary>
    public class Form_QContent : Form
    {
        private Label label_chain;
        private Label label_qName;
        private Label label_npc;
        private Label label_stage;
        private TextBox textBox_attempt;
        private LinkLabel linkLabel_lorebook;
        /// <summary>
        /// The record shown, so reloadQContentIfDispose can show it again.
        /// </summary>
        private string shownRecord;

        public Form_QContent()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label_chain = new System.Windows.Forms.Label();
            this.label_qName = new System.Windows.Forms.Label();
            this.label_npc = new System.Windows.Forms.Label();
            this.label_stage = new System.Windows.Forms.Label();
            this.textBox_attempt = new System.Windows.Forms.TextBox();
            this.linkLabel_lorebook = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            this.label_chain.Location = new System.Drawing.Point(8, 8);
            this.label_chain.Name = "label_chain";
            this.label_chain.Size = new System.Drawing.Size(464, 20);
            this.label_qName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_qName.ForeColor = System.Drawing.Color.Gold;
            this.label_qName.Location = new System.Drawing.Point(8, 30);
            this.label_qName.Name = "label_qName";
            this.label_qName.Size = new System.Drawing.Size(464, 24);
            this.label_npc.Location = new System.Drawing.Point(8, 56);
            this.label_npc.Name = "label_npc";
            this.label_npc.Size = new System.Drawing.Size(300, 20);
            this.label_stage.Location = new System.Drawing.Point(312, 56);
            this.label_stage.Name = "label_stage";
            this.label_stage.Size = new System.Drawing.Size(160, 20);
            this.textBox_attempt.BackColor = System.Drawing.Color.Black;
            this.textBox_attempt.ForeColor = System.Drawing.Color.White;
            this.textBox_attempt.Location = new System.Drawing.Point(8, 80);
            this.textBox_attempt.Multiline = true;
            this.textBox_attempt.Name = "textBox_attempt";
            this.textBox_attempt.ReadOnly = true;
            this.textBox_attempt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_attempt.Size = new System.Drawing.Size(464, 180);
            this.textBox_attempt.TabIndex = 0;
            this.linkLabel_lorebook.Location = new System.Drawing.Point(8, 266);
            this.linkLabel_lorebook.Name = "linkLabel_lorebook";
            this.linkLabel_lorebook.Size = new System.Drawing.Size(464, 20);
            this.linkLabel_lorebook.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_lorebook_LinkClicked);
            this.BackColor = System.Drawing.Color.MidnightBlue;
            this.ClientSize = new System.Drawing.Size(480, 292);
            this.Controls.Add(this.label_chain);
            this.Controls.Add(this.label_qName);
            this.Controls.Add(this.label_npc);
            this.Controls.Add(this.label_stage);
            this.Controls.Add(this.textBox_attempt);
            this.Controls.Add(this.linkLabel_lorebook);
            this.ForeColor = System.Drawing.Color.Khaki;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(150, 200);
            this.Name = "Form_QContent";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Quest";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_QContent_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The window is reused for each quest, so a close by the user becomes a hide; other close
        /// reasons, such as the application exiting, go through.
        /// </summary>
        private void Form_QContent_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void linkLabel_lorebook_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link text is the record's Lorebook field, passed to Process.Start as it stands.
            Process.Start(this.linkLabel_lorebook.Text);
        }

        /// <summary>
        /// 0 start, 99 completed, 98 failed, else advancement N of numAdvance.
        /// </summary>
        internal static string stageText(string status, string numAdvance)
        {
            // Checked in this order; any other status, e.g. "3" with numAdvance "5", gives the
            // advancement text ending in "3/5".
            if (status == "0") return "開始";
            if (status == "99") return "完了";
            if (status == "98") return "失敗";
            return "進行 " + status + "/" + numAdvance;
        }

        /// <summary>
        /// Shows one '#'-joined QDB record at the stage status names. From the log
        /// (fromQuestTrack false) the window comes forward and the sound plays when enabled.
        /// </summary>
        public void receiveQueryByContentString(string record, string status, bool fromQuestTrack)
        {
            treatQuest.QuestDataStruct qst = treatQuest.splitQContent(record);
            shownRecord = record;
            this.label_chain.Text = qst.JChainName + " (" + qst.ChainName + ")";
            this.label_qName.Text = qst.QJName + " (" + qst.QName + ")";
            this.label_npc.Text = qst.JNPCName + " (" + qst.NPCName + ")";
            this.label_stage.Text = stageText(status, qst.NumAdvance.ToString());
            // The Japanese text is preferred; when it is empty the English text is used with its
            // own HTML flag, so the flag matches the text taken.
            string attempt = qst.JAttempt;
            bool isHtml = qst.JAttemptisHtml;
            if (string.IsNullOrEmpty(attempt))
            {
                attempt = qst.Attempt;
                isHtml = qst.AttemptisHtml;
            }
            // The name goes in before tags are stripped, since the tag pattern below would also
            // remove the <NAME> placeholder; questPCreplaceType 0 picks the Japanese character
            // name, any other value the English one.
            attempt = attempt.Replace("<NAME>", Ruler.gatt.questPCreplaceType == 0 ? Ruler.gatt.currentJCharName : Ruler.gatt.currentCharName);
            if (isHtml)
            {
                attempt = Regex.Replace(attempt, "<[^>]*>", "");
            }
            this.textBox_attempt.Text = attempt.Trim();
            this.linkLabel_lorebook.Text = qst.Lorebook;
            // Calls from the QuestTree or a reload pass true and only change the contents; a log
            // event also shows and raises the window.
            if (!fromQuestTrack)
            {
                this.Show();
                this.BringToFront();
                if (Ruler.gatt.enableSound)
                {
                    new SoundPlayer(Properties.Resources.notifySound).Play();
                }
            }
        }

        /// <summary>
        /// If qName is the quest shown, shows it again with its status now in the profile.
        /// </summary>
        public void reloadQContentIfDispose(string qName)
        {
            if (shownRecord == null)
            {
                return;
            }
            treatQuest.QuestDataStruct shownQuest = treatQuest.splitQContent(shownRecord);
            if (shownQuest.QName != qName)
            {
                return;
            }
            string status = accessCPDB.findonlyCPqueststatus(Application.StartupPath + "\\CPDB\\" + Ruler.gatt.currentCPDBfilename, shownQuest.ChainName, "", "", "", qName, "", shownQuest.Location);
            // An empty status leaves the window as it is; otherwise it is redrawn with true, so it
            // is not raised and no sound plays.
            if (status != string.Empty)
            {
                receiveQueryByContentString(shownRecord, status, true);
            }
        }
    }
}
