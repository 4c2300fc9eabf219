/*
 * Follows a text log, sorts each line by substring into a kind, and turns quest lines into status
 * writes on the CPDB file and refreshes of the quest tree and content view; say and narration
 * lines go to the say box. LogIOMain reads the whole file through its own stream, while
 * openLogFile parks a second stream at the end so each LogIOsecond call reads only newly appended
 * lines. Both readers share flagCompletedHeader: a "Completed:" line only sets it, and the
 * following line is looked up as the completed quest.
 */
using System;

using System.IO;
using System.Text;

using ExternalQuestTracker;
using System.Windows.Forms;

namespace LogIO
{
    /// <summary>
    /// All members are static, so the tail stream and the completed-header flag exist once per
    /// process and hold one log at a time.
    /// </summary>
    class LogRead
    {
        public const int SLEEP_TIME = 1000;

        // readtextDiscriminater return values
        internal const uint ISTRASH             = 0;   // Trash text. ex. Item combine.
        /// <summary>
        /// These values double as indexes into discriminatedresult, so adding or reordering one
        /// needs the matching label there; ISCOMPQUEST is never returned by readtextDiscriminater
        /// and is only passed to searchQDBbyLine for the line after a header.
        /// </summary>
        internal const uint ISSAY               = 1;   // General say.
        internal const uint ISNEWQUEST          = 2;   // New Quest.
        internal const uint ISCOMPQUESTHEADER   = 3;   // Completed quest. need allocate to "Quest complete complete completed Quest Name".
        internal const uint MAYBEADVANCEMENT    = 4;   // Quest advance, maybe.
        internal const uint ISNARRATION         = 5;   // NPC Talk, Book read.
        internal const uint ISINSTANCEHEADER    = 6;   // Enter Instance.
        internal const uint ISCOMPQUEST         = 7;   // completed(allocated by treatCompleteQuestHeader).
        internal const uint ISFAILQUEST         = 8;   // Quest Failed.
        
        // MAXQUESTSTR: mean "The number of the data sets(Possible Quests) taken out from a database by QName." 
        internal const uint MAXQUESTSTR         = 10;  
        internal const uint MAXFOUNDUNCLEAR     = 20;

        /// <summary>
        /// Tail stream opened by openLogFile and drained by LogIOsecond; LogIOMain declares locals
        /// with the same names and never touches these fields.
        /// </summary>
        static FileStream LogFS;
        /// <summary>
        /// Stays null until openLogFile runs, which LogIOsecond uses as its "not opened yet" test.
        /// </summary>
        static StreamReader LogSR;
        /// <summary>
        /// Set by a "Completed:" header; it is kept between calls, so a quest name line that
        /// arrives in the next call is still taken as completed. LogIOMain clears it as it starts.
        /// </summary>
        static bool flagCompletedHeader;

        /// <summary>
        /// Debug labels appended to each logged line, indexed directly by the classifier result
        /// without a bounds check, so there must be one entry for every value readtextDiscriminater
        /// can return.
        /// </summary>
        static string[] discriminatedresult = {" ***TRASH***", " ***SAY***", " ***NEW QUEST***", " ***QUEST COMPLETED HEADER***",
                                                " ***POSSIBLY ADVANCEMENT***", " ***NARRATION***", " ***INSTANCE HEADER***", 
                                                "***QUEST COMPLETED***", "***QUEST FAILED***"};

        /// <summary>
        /// FileShare.ReadWrite lets the file stay open while another process keeps writing to it;
        /// the stream then stays open across LogIOsecond calls until closeLogFile.
        /// </summary>
        internal static void openLogFile()
        {
            LogFS = new FileStream(Ruler.gatt.currentLogfilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            LogSR = new StreamReader(LogFS, Encoding.UTF8);
            // LogIOMain has already handled every line in the file, so watching starts at its end.
            LogFS.Seek(0, SeekOrigin.End);
        }

        /// <summary>
        /// Must follow openLogFile: with the fields still null, either Close call would throw a
        /// NullReferenceException.
        /// </summary>
        internal static void closeLogFile()
        {
            LogFS.Close();
            LogSR.Close();
        }

        // Run LogRead Point of View.
        internal static void LogIOMain(Ruler pointer)
        {
            // Replays every line from the start of the log, so each quest event already in the
            // file is written to the CPDB again; pointer receives the recently accessed entries.
            string buff = string.Empty;
            string sayBuf = string.Empty;
            // Built once per call from the startup folder, e.g. StartupPath + "\CPDB\" +
            // currentCPDBfilename, so a changed file name takes effect on the next call.
            string CPDBpath = System.Windows.Forms.Application.StartupPath + "\\CPDB\\" + Ruler.gatt.currentCPDBfilename;

            // These locals shadow the static LogFS and LogSR, so this full read leaves the tail
            // stream alone and closes its own handle when the using block ends.
            using (FileStream LogFS = new FileStream(Ruler.gatt.currentLogfilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader LogSR = new StreamReader(LogFS, Encoding.UTF8))
            {

                flagCompletedHeader = false;

                // ReadLine strips the line break, so a blank log line comes back as an empty
                // string, which the classifier treats as trash.
                while ((buff = LogSR.ReadLine()) != null)
                {

                    // The line after a header is taken whole as the quest name and bypasses the
                    // classifier, even if it would match another kind; the flag is cleared first,
                    // so exactly one line is consumed.
                    if (flagCompletedHeader)
                    {
                        CommonLib.debuglog(buff + " ***QUEST COMPLETED***", "main");
                        flagCompletedHeader = false;

                        // When no QDB row matches, nothing is written and the line is only logged.
                        string[] cQDBquery = treatQuest.searchQDBbyLine(ISCOMPQUEST, buff);
                        if (cQDBquery != null && !String.IsNullOrEmpty(cQDBquery[0]))
                        {
                            treatQuest.QuestDataStruct qst
                                = treatQuest.splitQContent(cQDBquery[0]);

                            //DB QContent query result to DB
                            accessCPDB.findandmakeCPqueststatus(CPDBpath, qst.ChainName, qst.JChainName, qst.SubLocation, qst.NumAdvance.ToString(), qst.QName, qst.QJName, qst.Location, "99", "true", Ruler.gatt.repeatableOverwrite);
                            // "99" marks completion in both the CPDB write above and the content
                            // view; new quests use "0", advancements their step number and
                            // failures "98".
                            Ruler.qcontentForm.receiveQueryByContentString(cQDBquery[0], "99", false);
                            //list up a recently access.
                            pointer.recAct_Add(qst.Location, qst.ChainName, qst.QName);
                            Ruler.questTrack.reloadQtree();
                        }
                    }
                    else
                    {
                        // Every other line is classified by substring; see readtextDiscriminater
                        // for the order of the tests.
                        uint ret = readtextDiscriminater(buff);

                        // Trash and filtered lines return ISTRASH and are skipped without logging.
                        if (ret != ISTRASH) // Continue when valid.
                        {

                            CommonLib.debuglog(buff + discriminatedresult[ret], "main");

                            if (ret == ISCOMPQUESTHEADER)
                            {
                                // Only the flag is set here; the quest itself is handled when the
                                // next line is read, which in LogIOsecond may happen on a later
                                // call.
                                flagCompletedHeader = true;
                            }

                            if (ret == ISSAY)
                            {
                                // An empty result from treatSay.treatMain means it produced
                                // nothing for the line; the raw line is then shown instead, but
                                // only when showSayIflacking is on.
                                sayBuf = treatSay.treatMain(buff);
                                if (sayBuf != string.Empty)
                                {
                                    CommonLib.debuglog(sayBuf, "main");
                                    Ruler.sayTextBox.inputSayFromOutside(sayBuf);

                                    // With both settings on, the raw line is shown alongside the
                                    // processed text as well.
                                    if (Ruler.gatt.showSayIflacking && Ruler.gatt.showSayForced)
                                        Ruler.sayTextBox.inputSayFromOutsideLacking(buff);
                                }

                                if (sayBuf == string.Empty && Ruler.gatt.showSayIflacking)
                                {
                                    Ruler.sayTextBox.inputSayFromOutsideLacking(buff);
                                }
                            }

                            if (ret == ISNEWQUEST)
                            {
                                // The classifier value is passed on along with the line; a null
                                // result or an empty first row means no match, and continue moves
                                // to the next log line.
                                string[] NQDBquery = treatQuest.searchQDBbyLine(ISNEWQUEST, buff);
                                if (NQDBquery == null || string.IsNullOrEmpty(NQDBquery[0])) continue;

                                treatQuest.QuestDataStruct qst
                                = treatQuest.splitQContent(NQDBquery[0]);

                                //DB QContent query result to DB
                                accessCPDB.findandmakeCPqueststatus(CPDBpath, qst.ChainName, qst.JChainName, qst.SubLocation, qst.NumAdvance.ToString(), qst.QName, qst.QJName, qst.Location, "0", "true", Ruler.gatt.repeatableOverwrite);
                                // "0" is the starting status stored for a newly taken quest.
                                Ruler.qcontentForm.receiveQueryByContentString(NQDBquery[0], "0", false);
                                //list up a recently access.
                                pointer.recAct_Add(qst.Location, qst.ChainName, qst.QName);
                                Ruler.questTrack.reloadQtree();
                            }

                            if (ret == MAYBEADVANCEMENT)
                            {
                                // MAYBEADVANCEMENT is the classifier's fallback, so most ordinary
                                // lines reach this search, and only those that match a QDB row
                                // change anything.
                                string[] ADBquery = treatQuest.searchQDBbyLine(MAYBEADVANCEMENT, buff);
                                if (ADBquery == null || string.IsNullOrEmpty(ADBquery[0])) continue;

                                treatQuest.QuestDataStruct qst
                                = treatQuest.splitQContent(ADBquery[0]);

                                //DB QContent query result to DB
                                accessCPDB.findandmakeCPqueststatus(CPDBpath, qst.ChainName, qst.JChainName, qst.SubLocation, qst.NumAdvance.ToString(), qst.QName, qst.QJName, qst.Location, qst.AdvanceNumStatus.ToString(), "true", Ruler.gatt.repeatableOverwrite);
                                // The status written is the matched row's AdvanceNumStatus rather
                                // than a fixed code, so the stored step comes from the QDB.
                                Ruler.qcontentForm.receiveQueryByContentString(ADBquery[0], qst.AdvanceNumStatus.ToString(), false);
                                //list up a recently access.
                                pointer.recAct_Add(qst.Location, qst.ChainName, qst.QName);
                                Ruler.questTrack.reloadQtree();
                            }

                            if (ret == ISFAILQUEST)
                            {
                                // "Failed: " is 8 letters.
                                string alertFailRemoved = buff.Remove(0, 8);
                                // Remove(0, 8) drops the first 8 characters whatever they are, so
                                // the rest is the quest name only when the line begins with
                                // "Failed: "; e.g. "Failed: The Lost Ring" leaves "The Lost Ring".
                                string[] failDBresult = treatQuest.searchQDBbyUnclearQName(alertFailRemoved);
                                // An empty first entry means the QDB does not know the quest.
                                if (failDBresult == null || string.IsNullOrEmpty(failDBresult[0])) continue;

                                string[] separator = { "#" };
                                // The first entry is split on '#' and must hold at least one '#',
                                // since raw[1] is read unchecked; raw[1] is passed first and
                                // raw[0] second, with "0" as the third argument.
                                string[] raw = failDBresult[0].Split(separator, StringSplitOptions.None);
                                string[] failDBcqResult = treatQuest.searchQDBbyLocationAndQName(raw[1], raw[0], "0");
                                if (failDBcqResult == null || string.IsNullOrEmpty(failDBcqResult[0])) continue;

                                treatQuest.QuestDataStruct qst
                                = treatQuest.splitQContent(failDBcqResult[0]);

                                // The last argument is always true here, so a failure overwrites
                                // the stored status whatever repeatableOverwrite says; the tree
                                // and content view are refreshed only when the write reports
                                // success.
                                bool repairStatus = accessCPDB.findandmakeCPqueststatus(CPDBpath, qst.ChainName, qst.JChainName, qst.SubLocation, qst.NumAdvance.ToString(), qst.QName, qst.QJName, qst.Location, "98", "true", true);
                                if (!repairStatus) continue;

                                // Unlike the other quest kinds, failures do not call recAct_Add or
                                // receiveQueryByContentString.
                                Ruler.questTrack.reloadQtree();
                                Ruler.qcontentForm.reloadQContentIfDispose(qst.QName);
                            }

                            if (ret == ISNARRATION)
                            {
                                // An empty narration result drops the line without logging it.
                                string narrationResult = treatNarration.treatMain(buff);
                                if (narrationResult == string.Empty) continue;
                                CommonLib.debuglog("Narration: " + narrationResult, "main");
                                Ruler.sayTextBox.inputNarrationFromOutside(narrationResult);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles each line exactly as LogIOMain does, so any change to one loop needs the same
        /// change in the other.
        /// </summary>
        internal static void LogIOsecond(Ruler pointer)
        {
            // Returns at once until openLogFile has run.
            if (LogSR == null) return;  //do nothing.

            string buff = string.Empty;
            string sayBuf = string.Empty;
            string CPDBpath = System.Windows.Forms.Application.StartupPath + "\\CPDB\\" + Ruler.gatt.currentCPDBfilename;

            // ReadLine returns null at the current end of the file; the reader keeps its position,
            // so the next call resumes where this one stopped.
            while ((buff = LogSR.ReadLine()) != null)
            {

                // A header read as the last line of one call leaves the flag set, and its quest
                // line is the first one handled on the next call.
                if (flagCompletedHeader)
                {
                    CommonLib.debuglog(buff + " ***QUEST COMPLETED***", "main");
                    flagCompletedHeader = false;

                    string[] cQDBquery = treatQuest.searchQDBbyLine(ISCOMPQUEST, buff);
                    if (cQDBquery != null && !String.IsNullOrEmpty(cQDBquery[0]))
                    {
                        treatQuest.QuestDataStruct qst
                            = treatQuest.splitQContent(cQDBquery[0]);

                        //DB QContent query result to DB
                        accessCPDB.findandmakeCPqueststatus(CPDBpath, qst.ChainName, qst.JChainName, qst.SubLocation, qst.NumAdvance.ToString(), qst.QName, qst.QJName, qst.Location, "99", "true", Ruler.gatt.repeatableOverwrite);
                        Ruler.qcontentForm.receiveQueryByContentString(cQDBquery[0], "99", false);
                        //list up a recently access.
                        pointer.recAct_Add(qst.Location, qst.ChainName, qst.QName);
                        Ruler.questTrack.reloadQtree();
                    }
                }
                else
                {
                    // Same substring classification as in LogIOMain.
                    uint ret = readtextDiscriminater(buff);

                    if (ret != ISTRASH) // Continue when valid.
                    {

                        // The same unchecked index into discriminatedresult as in LogIOMain.
                        CommonLib.debuglog(buff + discriminatedresult[ret], "main");

                        if (ret == ISCOMPQUESTHEADER)
                        {
                            flagCompletedHeader = true;
                        }

                        if (ret == ISSAY)
                        {
                            sayBuf = treatSay.treatMain(buff);
                            if (sayBuf != string.Empty)
                            {
                                CommonLib.debuglog(sayBuf, "main");
                                Ruler.sayTextBox.inputSayFromOutside(sayBuf);

                                if (Ruler.gatt.showSayIflacking && Ruler.gatt.showSayForced)
                                    Ruler.sayTextBox.inputSayFromOutsideLacking(buff);
                            }

                            if (sayBuf == string.Empty && Ruler.gatt.showSayIflacking)
                            {
                                Ruler.sayTextBox.inputSayFromOutsideLacking(buff);
                            }
                        }

                        if (ret == ISNEWQUEST)
                        {
                            // A null result or an empty first row skips the line, as in LogIOMain.
                            string[] NQDBquery = treatQuest.searchQDBbyLine(ISNEWQUEST, buff);
                            if (NQDBquery == null || string.IsNullOrEmpty(NQDBquery[0])) continue;

                            treatQuest.QuestDataStruct qst
                            = treatQuest.splitQContent(NQDBquery[0]);

                            //DB QContent query result to DB
                            accessCPDB.findandmakeCPqueststatus(CPDBpath, qst.ChainName, qst.JChainName, qst.SubLocation, qst.NumAdvance.ToString(), qst.QName, qst.QJName, qst.Location, "0", "true", Ruler.gatt.repeatableOverwrite);
                            Ruler.qcontentForm.receiveQueryByContentString(NQDBquery[0], "0", false);
                            //list up a recently access.
                            pointer.recAct_Add(qst.Location, qst.ChainName, qst.QName);
                            Ruler.questTrack.reloadQtree();
                        }

                        if (ret == MAYBEADVANCEMENT)
                        {
                            // Reached by any line that no earlier test caught, so only a QDB match
                            // makes it count.
                            string[] ADBquery = treatQuest.searchQDBbyLine(MAYBEADVANCEMENT, buff);
                            if (ADBquery == null || string.IsNullOrEmpty(ADBquery[0])) continue;

                            treatQuest.QuestDataStruct qst
                            = treatQuest.splitQContent(ADBquery[0]);

                            //DB QContent query result to DB
                            accessCPDB.findandmakeCPqueststatus(CPDBpath, qst.ChainName, qst.JChainName, qst.SubLocation, qst.NumAdvance.ToString(), qst.QName, qst.QJName, qst.Location, qst.AdvanceNumStatus.ToString(), "true", Ruler.gatt.repeatableOverwrite);
                            Ruler.qcontentForm.receiveQueryByContentString(ADBquery[0], qst.AdvanceNumStatus.ToString(), false);
                            //list up a recently access.
                            pointer.recAct_Add(qst.Location, qst.ChainName, qst.QName);
                            Ruler.questTrack.reloadQtree();
                        }

                        if (ret == ISFAILQUEST)
                        {
                            // "Failed: " is 8 letters.
                            string alertFailRemoved = buff.Remove(0, 8);
                            // The name comes from the line after its first 8 characters, under the
                            // same rule as in LogIOMain.
                            string[] failDBresult = treatQuest.searchQDBbyUnclearQName(alertFailRemoved);
                            if (failDBresult == null || string.IsNullOrEmpty(failDBresult[0])) continue;

                            string[] separator = { "#" };
                            string[] raw = failDBresult[0].Split(separator, StringSplitOptions.None);
                            // Needs a '#' in the first entry, as in LogIOMain.
                            string[] failDBcqResult = treatQuest.searchQDBbyLocationAndQName(raw[1], raw[0], "0");
                            if (failDBcqResult == null || string.IsNullOrEmpty(failDBcqResult[0])) continue;

                            treatQuest.QuestDataStruct qst
                            = treatQuest.splitQContent(failDBcqResult[0]);

                            // Forces the "98" overwrite regardless of repeatableOverwrite.
                            bool repairStatus = accessCPDB.findandmakeCPqueststatus(CPDBpath, qst.ChainName, qst.JChainName, qst.SubLocation, qst.NumAdvance.ToString(), qst.QName, qst.QJName, qst.Location, "98", "true", true);
                            if (!repairStatus) continue;

                            Ruler.questTrack.reloadQtree();
                            Ruler.qcontentForm.reloadQContentIfDispose(qst.QName);
                        }

                        if (ret == ISNARRATION)
                        {
                            // An empty result drops the line.
                            string narrationResult = treatNarration.treatMain(buff);
                            if (narrationResult == string.Empty) continue;
                            CommonLib.debuglog("Narration: " + narrationResult, "main");
                            Ruler.sayTextBox.inputNarrationFromOutside(narrationResult);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Classifies one line by substring tests in a fixed order, and the first match wins.
        /// </summary>
        private static uint readtextDiscriminater(string readtext)
        {
            // This string is not allocatate discrim;
            string[] OtherSays = { "[", "You've earned", "###",
                                     "threatens to attack!", "New Deed:", "A new Title has been bestowed upon you",
                                     "New Quest: Challenge: "};

            // The filter list runs before any kind test, so "New Quest: Challenge: ..." is trash
            // even though it contains "New Quest:", and any line holding "[" is dropped.
            if (readtext == "\r\n" || readtext == "") return ISTRASH;

            for (int i = 0; i < OtherSays.Length; i++)
            {
                if (readtext.IndexOf(OtherSays[i]) >= 0)
                {
                    return ISTRASH;
                }
            }

            // Order matters: a line holding "New Quest:" counts as a new quest even with "says,"
            // or a quote in it, and a quoted line counts as narration before "Completed:" and
            // "Failed:" are checked; anything left over becomes MAYBEADVANCEMENT.
            if (readtext.IndexOf("New Quest:") >= 0)
            {
                return ISNEWQUEST;
            }
            else if (readtext.IndexOf("says,") >= 0)
            {
                return ISSAY;
            }
            else if (readtext.IndexOf("\"") >= 0)
            {
                return ISNARRATION;
            }
            else if (readtext.IndexOf("Completed:") >= 0)
            {
                return ISCOMPQUESTHEADER;
            }
            else if (readtext.IndexOf("Failed:") >= 0)
            {
                return ISFAILQUEST;
            }
            else return MAYBEADVANCEMENT;
        }
    }
}
