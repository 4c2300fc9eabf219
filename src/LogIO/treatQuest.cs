/*
 * Merges quest search results from every QDB XML file in the startup QDB folder, taken in sorted
 * file order, into one fixed-size array per search, and decodes one '#'-separated quest record
 * into a QuestDataStruct. Each search copies a file's entries up to its first null or empty slot
 * and returns as soon as its array is full, leaving unused slots null. splitQContent reads the
 * same record layout that reconstructCPDBbyQDB indexes into.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LogIO
{
    class treatQuest
    {
        /// <summary>
        /// Holds one quest record as typed fields. Each field's position in the '#'-separated
        /// string is fixed in splitQContent, not by the order of the fields here.
        /// </summary>
        public struct QuestDataStruct
        {
            public string Location;
            public string ChainName;
            public string JChainName;
            public int NumAdvance;
            public string SubLocation;
            public string QName;
            public string QJName;
            public string Lorebook;
            public string IdentifierString;
            public string NPCName;
            public string JNPCName;
            public string JAttempt;
            public bool JAttemptisHtml;
            public string JReAttempt;
            public bool JReAttemptisHtml;
            public string Attempt;
            public bool AttemptisHtml;
            public string ReAttempt;
            public bool ReAttemptisHtml;
            public string JVoiceAttempt;
            public string JVoiceReAttempt;
            public string VoiceAttempt;
            public string VoiceReAttempt;
            public uint AdvanceNumStatus;
        }

        /// <summary>
        /// Collects identifier matches from all QDB files. Stops at MAXQUESTSTR results, and unused
        /// slots stay null.
        /// </summary>
        internal static string[] searchQDBbyLine(uint discrimination, string line)
        {
            string StrQDBfilepath = string.Empty;
            // The initial array is replaced by each lookup's result, so its size does not limit
            // what one file can return. The merge loop below caps the total.
            string[] foundContents = new string[LogRead.MAXQUESTSTR];        //should contain only one found one
            string[] RetfoundContents = new string[LogRead.MAXQUESTSTR];     //may contain more than one

            // The QDB folder is listed again on every call, so files added between calls are
            // picked up.
            string[] fileEntries = Directory.GetFiles(Application.StartupPath + "\\QDB\\", "*.xml");
            Array.Sort(fileEntries);

            int _counter = 0;
            for (int i = 0; i < fileEntries.Length; i++)
            {
                StrQDBfilepath = fileEntries[i];
                foundContents = accessQDB.findQDBContentsByIdentifier(StrQDBfilepath, discrimination, line);
                for (int j = 0; j < foundContents.Length; j++)
                {
                    // A null or empty entry ends a file's results; from ["a", "b", null, "c"] only
                    // "a" and "b" are copied.
                    if (String.IsNullOrEmpty(foundContents[j])) break;
                    RetfoundContents[_counter] = foundContents[j];
                    CommonLib.debuglog("RetfoundContents[" + _counter + "] = " + RetfoundContents[_counter], "searchQDBbyLine");
                    _counter++;
                    // The result array holds MAXQUESTSTR entries, so filling it returns at once
                    // instead of overflowing.
                    if (_counter == LogRead.MAXQUESTSTR)
                    {
                        return RetfoundContents;
                    }
                }
            }
            return RetfoundContents;
        }

        /// <summary>
        /// Like searchQDBbyLine but matches by location id and quest name. A file that lacks the
        /// location (null) is passed over.
        /// </summary>
        internal static string[] searchQDBbyLocationAndQName(string LocIdFromCPDB, string QNameFromCPDB, string RequiredStatus)
        {
            string StrQDBfilepath = string.Empty;
            string[] foundContents = new string[LogRead.MAXQUESTSTR];        //should contain only one found one
            string[] RetfoundContents = new string[LogRead.MAXQUESTSTR];     //may contain more than one

            string[] fileEntries = Directory.GetFiles(Application.StartupPath + "\\QDB\\", "*.xml");
            Array.Sort(fileEntries);

            int _counter = 0;
            for (int i = 0; i < fileEntries.Length; i++)
            {
                StrQDBfilepath = fileEntries[i];
                CommonLib.debuglog("looing into...file://" + StrQDBfilepath, "searchQDBbyLocationAndQName");
                CommonLib.debuglog("received query: " + "LocID=" + LocIdFromCPDB + " " +  "QName="  + QNameFromCPDB + " " + "ReqStatus=" + RequiredStatus, "searchQDBbyLocationAndQName" );
                foundContents = accessQDB.findQDBContentsByLocationAndQName(StrQDBfilepath, LocIdFromCPDB, QNameFromCPDB, RequiredStatus);
                // A null result here means the file lacks the location, and that file is skipped.
                if (foundContents == null)
                {
                    continue;
                }
                for (int j = 0; j < foundContents.Length; j++)
                {
                    if (String.IsNullOrEmpty(foundContents[j]))
                    {
                        break;
                    }
                    RetfoundContents[_counter] = foundContents[j];
                    CommonLib.debuglog("RetfoundContents[" + _counter + "] = " + RetfoundContents[_counter], "searchQDBbyLocationAndQName");
                    _counter++;
                    // As in searchQDBbyLine, the caller gets at most MAXQUESTSTR entries, with
                    // null in the unused slots.
                    if (_counter == LogRead.MAXQUESTSTR)
                    {
                        return RetfoundContents;
                    }
                }
            }
            return RetfoundContents;
        }

        /// <summary>
        /// Same merge but with room for MAXFOUNDUNCLEAR results.
        /// </summary>
        internal static string[] searchQDBbyUnclearQName(string UnclearQName)
        {
            string StrQDBfilepath = string.Empty;
            string[] foundContents = new string[LogRead.MAXFOUNDUNCLEAR];        //should contain only one found one
            string[] RetfoundContents = new string[LogRead.MAXFOUNDUNCLEAR];     //may contain more than one

            string[] fileEntries = Directory.GetFiles(Application.StartupPath + "\\QDB\\", "*.xml");
            Array.Sort(fileEntries);

            int _counter = 0;
            for (int i = 0; i < fileEntries.Length; i++)
            {
                StrQDBfilepath = fileEntries[i];
                CommonLib.debuglog("looing into...file://" + StrQDBfilepath, "searchQDBbyUnclearQName");
                foundContents = accessQDB.findQDBLocationandQNameByUnclearQName(StrQDBfilepath, UnclearQName);
                for (int j = 0; j < foundContents.Length; j++)
                {
                    if (String.IsNullOrEmpty(foundContents[j])) break;
                    RetfoundContents[_counter] = foundContents[j];
                    CommonLib.debuglog("RetfoundContents[" + _counter + "] = " + RetfoundContents[_counter], "searchQDBbyUnclearQName");
                    _counter++;
                    if (_counter == LogRead.MAXFOUNDUNCLEAR)
                    {
                        return RetfoundContents;
                    }
                }
            }
            return RetfoundContents;
        }

        /// <summary>
        /// Splits on '#' and needs at least 25 fields, since index 24 is read; a shorter record
        /// throws IndexOutOfRangeException. Numeric and boolean fields fall back to 0 or false when
        /// they do not parse.
        /// </summary>
        internal static QuestDataStruct splitQContent(string QContentStr)
        {
            QuestDataStruct ret = new QuestDataStruct();
            string[] QContentStrArray = QContentStr.Split('#');
            // The struct's first eight fields come from the end of the record: 24 location, 16 to
            // 19 chain names, sub-location and advance count, and 21 to 23 quest names and
            // Lorebook. From IdentifierString on, fields take indexes 0 to 15 in struct order.
            ret.Location = QContentStrArray[24];
            ret.ChainName = QContentStrArray[16];
            ret.JChainName = QContentStrArray[17];
            try
            {
                // For example, "3" gives 3, while "" or "abc" gives 0 through the catch.
                ret.NumAdvance = Int32.Parse(QContentStrArray[19]);
            }
            catch
            {
                ret.NumAdvance = 0;
            }
            ret.SubLocation = QContentStrArray[18];
            ret.QName = QContentStrArray[21];
            ret.QJName = QContentStrArray[22];
            ret.Lorebook = QContentStrArray[23];
            ret.IdentifierString = QContentStrArray[0];
            ret.NPCName = QContentStrArray[1];
            ret.JNPCName = QContentStrArray[2];
            ret.JAttempt = QContentStrArray[3];
            try
            {
                // Boolean.Parse accepts "true" or "False" in any letter case, but not "1" or
                // "yes", which fall back to false.
                ret.JAttemptisHtml = Boolean.Parse(QContentStrArray[4]);
            }
            catch
            {
                ret.JAttemptisHtml = false;
            }
            ret.JReAttempt = QContentStrArray[5];
            try
            {
                ret.JReAttemptisHtml = Boolean.Parse(QContentStrArray[6]);
            }
            catch
            {
                ret.JReAttemptisHtml = false;
            }
            ret.Attempt = QContentStrArray[7];
            try
            {
                ret.AttemptisHtml = Boolean.Parse(QContentStrArray[8]);
            }
            catch
            {
                ret.AttemptisHtml = false;
            }
            ret.ReAttempt = QContentStrArray[9];
            try
            {
                ret.ReAttemptisHtml = Boolean.Parse(QContentStrArray[10]);
            }
            catch
            {
                ret.ReAttemptisHtml = false;
            }
            ret.JVoiceAttempt = QContentStrArray[11];
            ret.JVoiceReAttempt = QContentStrArray[12];
            ret.VoiceAttempt = QContentStrArray[13];
            ret.VoiceReAttempt = QContentStrArray[14];
            try
            {
                // uint.Parse rejects "-1" with an OverflowException, which the catch also turns
                // into 0.
                ret.AdvanceNumStatus = uint.Parse(QContentStrArray[15]);
            }
            catch
            {
                ret.AdvanceNumStatus = 0;
            }
            return ret;
        }

    }
}
