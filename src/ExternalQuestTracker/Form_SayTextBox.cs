/*
 * Collects the tool's running text in one read-only box. NPC speech, raw log lines, narration and
 * system messages all end in addLine, which appends each one and scrolls to it.
 * inputSayFromOutside rewrites names by the settings in Ruler.gatt, and system messages appear
 * only while showSystemMessage is on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExternalQuestTracker
{
    /// <summary>
    /// The Say window: NPC speech, untranslated lines, narration and the tool's system messages,
    /// newest line at the bottom and kept in view.
    /// </summary>
    public class Form_SayTextBox : Form
    {
        private RichTextBox richTextBox_say;

        public Form_SayTextBox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.richTextBox_say = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            this.richTextBox_say.BackColor = System.Drawing.Color.Black;
            this.richTextBox_say.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_say.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.richTextBox_say.ForeColor = System.Drawing.Color.White;
            this.richTextBox_say.Name = "richTextBox_say";
            this.richTextBox_say.ReadOnly = true;
            this.richTextBox_say.TabIndex = 0;
            this.ClientSize = new System.Drawing.Size(480, 200);
            this.Controls.Add(this.richTextBox_say);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Location = new System.Drawing.Point(150, 520);
            this.Name = "Form_SayTextBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Say";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_SayTextBox_FormClosing);
            this.ResumeLayout(false);
        }

        private void Form_SayTextBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The program keeps writing here, so a close by the user only hides the window.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// sayLine is treatSay's "JapaneseNPC,JapaneseReply,EnglishNPC,original text" (the
        /// original text may hold commas). The NPC name takes the form sayNPCreplaceType picks.
        /// </summary>
        public void inputSayFromOutside(string sayLine)
        {
            // At most 4 parts, so commas in the last field stay: "A,B,C,x, y" gives A, B, C and
            // "x, y". The line needs at least two commas, since say[2] is read.
            string[] say = sayLine.Split(new char[] { ',' }, 4);
            string reply = say[1];
            // With sayPCreplaceType 0 the English character name in the reply becomes the Japanese
            // one; the empty check matters because string.Replace throws on an empty search
            // string.
            if (Ruler.gatt.sayPCreplaceType == 0 && !string.IsNullOrEmpty(Ruler.gatt.currentCharName))
            {
                reply = reply.Replace(Ruler.gatt.currentCharName, Ruler.gatt.currentJCharName);
            }
            // 1 gives an English-style line with the English NPC name, 2 the Japanese name with
            // the English one in parentheses, any other value the Japanese name alone.
            if (Ruler.gatt.sayNPCreplaceType == 1)
            {
                addLine(say[2] + " says, ''" + reply + "''");
            }
            else if (Ruler.gatt.sayNPCreplaceType == 2)
            {
                addLine(say[0] + "(" + say[2] + ")の発言：「" + reply + "」");
            }
            else
            {
                addLine(say[0] + "の発言:「" + reply + "」");
            }
        }

        public void inputSayFromOutsideLacking(string logLine)
        {
            addLine(logLine);
        }

        public void inputNarrationFromOutside(string narration)
        {
            addLine(narration);
        }

        public void inputSystemMessageFromOutside(string message)
        {
            if (Ruler.gatt.showSystemMessage)
            {
                addLine(message);
            }
        }

        private void addLine(string line)
        {
            // A newline goes only between lines, so none comes before the first line.
            if (this.richTextBox_say.TextLength > 0)
            {
                this.richTextBox_say.AppendText("\n");
            }
            this.richTextBox_say.AppendText(line);
            // ScrollToCaret scrolls to the caret, so the caret is put at the end first.
            this.richTextBox_say.SelectionStart = this.richTextBox_say.TextLength;
            this.richTextBox_say.ScrollToCaret();
        }
    }
}
