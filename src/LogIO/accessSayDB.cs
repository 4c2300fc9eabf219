/*
 * Translates an NPC's spoken log line through a per-NPC phrase table. The table is picked from the
 * speaker name, and its first line is the NPC's translated name. Each later line is a pattern, a
 * tab, then a translation, and the first pattern matching the words after "says" is taken. Log
 * words standing where that pattern has tags are copied into the translation. Static fields, reset
 * by SayDBMain, are filled in order, so calls must not overlap.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using ExternalQuestTracker;

namespace LogIO
{
    class accessSayDB
    {
        /// <summary>
        /// Size of the captured-word array: slots 0 to 9 hold &lt;00&gt; to &lt;09&gt;, and slot
        /// NAMETAGNUMBER holds &lt;NAME&gt;.
        /// </summary>
        internal const uint MAXTAGNUMBER = 11;

        internal const uint NAMETAGNUMBER = 10;

        static char DBfolder;
        static string DBfilename;
        static string DBfilepath;
        static string JnpcName;
        static string foundline;
        static string Jline;

        /// <summary>
        /// Returns "translatedName,translatedText", or an empty string when no line matches or the
        /// table cannot be read. npcName must be non-empty, since its first character picks the
        /// folder.
        /// </summary>
        internal static string SayDBMain(string npcName, string[] fromLog)
        {
            DBfilename = string.Empty;
            DBfilepath = string.Empty;
            JnpcName = string.Empty;
            foundline = String.Empty;
            Jline = String.Empty;

            // Must run first, because findSayDBstringline reads DBfilepath and also fills
            // JnpcName, which the result needs.
            findSayDBPath(npcName);

            if ((foundline = findSayDBstringline(npcName, fromLog)) == string.Empty)
            {
                return String.Empty;
            }

            Jline = replaceTags(fromLog, foundline);

            Jline = JnpcName + "," + Jline;

            return Jline;
        }

        /// <summary>
        /// Example: "Guard" maps to sayDB\G\Guard.txt under the startup folder.
        /// </summary>
        static void findSayDBPath(string npcName)
        {
            DBfolder = npcName[0];

            DBfilename = npcName + ".txt";

            DBfilepath = Application.StartupPath + @"\sayDB\" + DBfolder + @"\" + DBfilename;
        }

        static string findSayDBstringline(string npcName, string[] bufferfromLog)
        {
            string readDBline = String.Empty;
            string[] bufferfromDB = new string[treatSay.WORDINLINE];
            try
            {
                using (FileStream fs = new FileStream(DBfilepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                    {
                        // The first line is always taken as the name, even if it holds "//". In an
                        // empty file it is null, so Replace throws and the general catch returns
                        // empty.
                        JnpcName = sr.ReadLine();
                        JnpcName = JnpcName.Replace("\r", "").Replace("\n", "");

                        while ((readDBline = sr.ReadLine()) != null)
                        {
                            // if it's not commented out
                            if (!readDBline.Contains("//"))
                            {
                                // Uses the same separators as the log split, so both token arrays
                                // line up by position.
                                bufferfromDB = splitDBline(readDBline);

                                // it's found !
                                if (compareDBline(bufferfromLog, bufferfromDB))
                                {
                                    // The first matching line wins, so more specific patterns must
                                    // come earlier. The raw line is returned with its tab and
                                    // translation.
                                    return readDBline;
                                }
                            }
                        }

                        if (readDBline == null)
                        {
                            CommonLib.debuglog(npcName + " *** say datafile is found, but lacking. ***", "findSayDBstringline");
                            return String.Empty;
                        }
                        else
                        {
                            CommonLib.debuglog(npcName + " *** why are you here ***", "findSayDBstringline");
                            return String.Empty;
                        }
                    }
                }
            }
            catch (FileNotFoundException)
            {
                CommonLib.debuglog(DBfilepath + " *** fine not found ***", "findSayDBstringline");
                return String.Empty;
            }
            catch (DirectoryNotFoundException)
            {
                CommonLib.debuglog(DBfilepath + " *** directory not found ***", "findSayDBstringline");
                return String.Empty;
            }
            catch (Exception e)
            {
                // A log line without "says" makes compareDBline index past the array end; that
                // exception also lands here and gives an empty result.
                CommonLib.debuglog(e.Message, "findSayDBstringline");
                return String.Empty;
            }
        }

        /// <summary>
        /// Adjacent separators leave empty tokens, so "Hello, Bob." gives Hello, "", Bob, "". The
        /// tab is not a separator, so it stays inside the token where the pattern ends.
        /// </summary>
        static string[] splitDBline(string readSayDB)
        {
            return readSayDB.Split(new char[] { ' ', ',', '.', '\'' });
        }

        /// <summary>
        /// Compares log and pattern tokens one position at a time: +1 for each equal word, -1 for
        /// each differing literal word, with tags and empty pairs skipped. Example: the log "Guard
        /// says, ''Hello, Bob.''" leaves Hello, "", Bob, "", "", "". The pattern "Hello,
        /// &lt;NAME&gt;\tYa &lt;NAME&gt;" scores Hello +1 and skips "". "&lt;NAME&gt;\tYa" is cut
        /// to "&lt;NAME&gt;" and left unscored. No later log word is non-empty, so the score is 1
        /// and the line matches.
        /// </summary>
        static bool compareDBline(string[] fromLog, string[] fromDB)
        {
            int i = 0, j = 0, iCorrect = 0;
            //  start from the first word after "says".
            while (fromLog[i] != "says")
            {
                ++i;
            }
            if (fromLog[i] == "says")
            {
                ++i;
            }
            while (String.IsNullOrEmpty(fromLog[i]))
            {
                ++i;
            }

            for (int k = i; k < fromLog.Length && j < fromDB.Length; ++k)
            {
                bool foundbackTalk = false;

                // customize since initial letter ib backTalk part is TAB
                if (fromDB[j].Contains("\t"))
                {
                    // Overwrites the token with the text before its last tab; the array is rebuilt
                    // for each table line.
                    fromDB[j] = fromDB[j].Substring(0, fromDB[j].LastIndexOf("\t"));
                    foundbackTalk = true;
                }

                if (String.IsNullOrEmpty(fromLog[k]) && String.IsNullOrEmpty(fromDB[j]))
                {
                    ++j;
                    continue;
                }
                // according to what line of log is, identifier tag in DB line stands for something.
                // so it's safe from comparing these like ID(in-game). just skip. A tag holding the
                // tab goes on below, where it is not scored but still ends the pattern.
                else if (fromDB[j].Contains("<") && !foundbackTalk)
                {
                    ++j;
                    continue;
                }
                else
                {
                    if (fromLog[k] == fromDB[j])
                    {
                        ++iCorrect;
                    }
                    else if (!fromDB[j].Contains("<"))
                    {
                        --iCorrect;
                    }

                    // Once the pattern ends, each remaining non-empty log word costs a point. With
                    // "Hello, Bob, friend." the extra "friend" drops the score from 1 to 0.
                    if (foundbackTalk)
                    {
                        for (int l = k + 1; l < fromLog.Length; ++l)
                        {
                            if (fromLog[l] != string.Empty)
                            {
                                --iCorrect;
                            }
                        }
                        break;
                    }

                    ++j;
                    continue;
                }
            }
            // A score of zero or below is no match, so equal words must outnumber differing ones.
            if (iCorrect > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Builds the translation from the text between the first and second tab. &lt;NAME&gt; and
        /// &lt;00&gt; to &lt;09&gt; are replaced by the captured log words. Unfilled slots are
        /// null, and Replace with null removes the tag: "Ya &lt;NAME&gt;" becomes "Ya Bob", or "Ya
        /// " if nothing was captured.
        /// </summary>
        static string replaceTags(string[] fromLog, string foundline)
        {
            string[] fromDB, backUpTalk;
            string[] bufferIdentifier = new string[MAXTAGNUMBER];

            fromDB = splitDBline(foundline);

            bufferIdentifier = findSayIdentifier(fromLog, fromDB);

            backUpTalk = foundline.Split('\t');
            string returnLine = backUpTalk[1].Replace("<NAME>", bufferIdentifier[NAMETAGNUMBER]);

            for (int i = 0; i < treatSay.WORDNAME; i++)
            {
                string tag = "<" + i.ToString("00") + ">";
                returnLine = returnLine.Replace(tag, bufferIdentifier[i]);
            }
            return returnLine;
        }

        /// <summary>
        /// Walks log and pattern in step as compareDBline does, but stops at the token holding the
        /// tab. Each word taken for a tag is cut from its end until it holds no '!' or '?', so
        /// "Bob!?" gives "Bob".
        /// </summary>
        static string[] findSayIdentifier(string[] fromLog, string[] fromDB)
        {
            int i = 0, j = 0;
            string[] Identifier = new string[MAXTAGNUMBER];
            //  start from the first word after "says".
            while (fromLog[i] != "says")
            {
                ++i;
            }
            if (fromLog[i] == "says")
            {
                ++i;
            }
            while (String.IsNullOrEmpty(fromLog[i]))
            {
                ++i;
            }

            for (int k = i; k < fromLog.Length && j < fromDB.Length
                && !fromDB[j].Contains("\t"); ++k)
            {
                if (!fromDB[j].Contains("<"))
                {
                    ++j;
                    continue;
                }

                else if (fromDB[j].Contains("<NAME>"))
                {
                    string pcName = string.Empty;

                    for (int l = fromLog[k].Length; l > 0; l--)
                    {
                        pcName = fromLog[k].Substring(0, l);

                        if (!pcName.Contains("!") && !pcName.Contains("?"))
                        {
                            break;
                        }
                    }

                    Identifier[NAMETAGNUMBER] = pcName;
                    ++j;
                }
                else
                {
                    for (int n = 0; n < treatSay.WORDNAME; n++)
                    {
                        string tag = "<" + n.ToString("00") + ">";
                        if (fromDB[j].Contains(tag))
                        {
                            string buffer = string.Empty;

                            for (int l = fromLog[k].Length; l > 0; l--)
                            {
                                buffer = fromLog[k].Substring(0, l);

                                if (!buffer.Contains("!") && !buffer.Contains("?"))
                                {
                                    break;
                                }
                            }

                            Identifier[n] = buffer;
                            ++j;
                        }
                    }
                }
            }
            return Identifier;
        }
    }
}
