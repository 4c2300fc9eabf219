/*
 * Turns one "name says, ''text''" log line into a record: translated name, translated text,
 * original name and original quote. splitLog and findNPCName must fill the shared statics before
 * the lookup.
 */
using System;
using ExternalQuestTracker;
using System.Windows.Forms;

namespace LogIO
{
    class treatSay
    {
        public const uint WORDINLINE = 100;
        internal static string[] fromLog = new string[WORDINLINE];
        internal static string[] fromDB = new string[WORDINLINE];

        public const uint WORDNAME = 10;

        static string npcName;

        internal static string treatMain(string readSay)
        {
            splitLog(readSay);
            findNPCName();
            string foundline = accessSayDB.SayDBMain(npcName, fromLog);

            if (foundline != string.Empty)
            {
                // Needs two separate '' marks; the text between the first and last is copied, so
                // ''Hello, Bob.'' gives "Hello, Bob.".
                int s = readSay.IndexOf("''");
                int f = readSay.LastIndexOf("''");

                string quotedText = readSay.Substring(s + 2, f - s - 2);
                string txtSay = foundline + "," + npcName + "," + quotedText;

                return txtSay;
            }
            return String.Empty;
        }

        static void splitLog(string readSay)
        {
            fromLog = readSay.Split(new char[] { ' ', ',', '.', '\'' });
        }

        /// <summary>
        /// Joins every token before "says" with single spaces, empty tokens included, so "Old, Man
        /// says" yields "Old  Man".
        /// </summary>
        static void findNPCName()
        {
            npcName = fromLog[0];

            for (int i = 1; i < fromLog.Length; i++)
            {
                if (fromLog[i] == "says")
                {
                    return;
                }
                else
                {
                    npcName += (" " + fromLog[i]);
                }
            }
        }
    }
}
