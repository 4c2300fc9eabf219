/*
 * Reads and edits a character profile. A profile is an XML file whose Charactor root holds eight
 * name, class, race and gender fields followed by Location elements. Each Location holds QuestArc
 * elements made of ChainName, JChainName and Quest entries, and each Quest holds QName, QJName,
 * Status with a valid attribute, DateAttempt and DateFinish. makenewCP creates the file, and the
 * other methods load the whole file into an XmlDocument and walk it sibling by sibling with an
 * XPathNavigator, so element order matters as much as names. Lookups go location id, then chain
 * name, then quest name. reconstructCPDBbyQDB builds a fresh work profile with makenewCP, copies
 * each valid quest that the QDB files still list, then swaps the work file in.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Windows.Forms;
using ExternalQuestTracker;

namespace LogIO
{
    class accessCPDB
    {
        /// <summary>
        /// Writes a new profile from a '#'-separated string of at least eight fields, e.g.
        /// "Name#JName#Class#JClass#Race#JRace#Gender#JGender". Fewer fields throw
        /// IndexOutOfRangeException before anything is saved. Returns false when the save fails.
        /// </summary>
        internal static bool makenewCP(string CPDBfilename, string charactorProf)
        {
            // The file goes in a CPDB folder under the program's startup directory. Save
            // overwrites an existing file but does not create the folder, so a missing folder
            // makes the method return false.
            string CPfilepath = Application.StartupPath + "\\CPDB\\" + CPDBfilename;
            // Parts beyond the eighth are split off but never written; a string with nine
            // '#'-separated parts still produces exactly eight child elements.
            string[] profileFields = charactorProf.Split('#');
            // The fields are user text, so markup characters are escaped before they go in as XML.
            for (int i = 0; i < profileFields.Length; i++)
                profileFields[i] = System.Security.SecurityElement.Escape(profileFields[i]);

            XmlDocument xmlDoc = new XmlDocument();

            // Create XML Declaration.
            XmlDeclaration xmlDecl = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);

            // The declaration is appended before the root, and append order sets document order.
            xmlDoc.AppendChild(xmlDecl);

            // Create and insert a root element.
            XmlElement root = xmlDoc.CreateElement("Charactor");
            //equivalent XML markup: <Charactor></Charactor>

            // Create and insert a new element that is a root's child.
            // the child.
            root.InnerXml = "<CharName>" + profileFields[0] + "</CharName><JCharName>" + profileFields[1] + "</JCharName><CharClass>" + profileFields[2] + "</CharClass><JCharClass>" + profileFields[3] + "</JCharClass><CharRace>" + profileFields[4] + "</CharRace><JCharRace>" + profileFields[5] + "</JCharRace><Gender>" + profileFields[6] + "</Gender><JGender>" + profileFields[7] +"</JGender>";
            // The eight children go in as one markup string in this fixed order. readBasicCP and
            // lookinBasicCP read them back by position, not by name, so reordering them here
            // changes which value lands in which field.
            xmlDoc.AppendChild(root);

            // Save the XML document to the file
            try
            {
                // Any save exception, such as a missing folder or a locked file, becomes a message
                // box and a false return.
                xmlDoc.Save(CPfilepath);
            }
            catch
            {
                MessageBox.Show("Cannot save charactor profile", "Error");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the named profile from the CPDB folder and copies its first eight root children,
        /// in order, into the current-character fields of Ruler.gatt. Nothing here catches a load
        /// failure, so it throws to the caller.
        /// </summary>
        internal static void readBasicCP(string CPDBfilename)
        {
            string filepath = Application.StartupPath + "\\CPDB\\" + CPDBfilename;

            XmlDocument xmlDoc = new XmlDocument();
            // Load from xml file
            xmlDoc.Load(filepath);

            // The navigator starts on the document node, and the XML declaration is not an XPath
            // node. The first MoveToFirstChild therefore lands on the Charactor root and the
            // second on CharName.
            XPathNavigator myNavi = xmlDoc.CreateNavigator();
            myNavi.MoveToFirstChild();
            myNavi.MoveToFirstChild();

            Ruler.gatt.currentCharName = myNavi.Value;
            // MoveToNext stays in place when there is no next sibling, so a profile with fewer
            // than eight fields repeats its last value into the remaining fields instead of
            // failing. The Location elements come after the eighth field and are never reached.
            myNavi.MoveToNext();
            Ruler.gatt.currentJCharName = myNavi.Value;
            myNavi.MoveToNext();
            Ruler.gatt.currentCharClass = myNavi.Value;
            myNavi.MoveToNext();
            Ruler.gatt.currentJCharClass = myNavi.Value;
            myNavi.MoveToNext();
            Ruler.gatt.currentRace = myNavi.Value;
            myNavi.MoveToNext();
            Ruler.gatt.currentJRace = myNavi.Value;
            myNavi.MoveToNext();
            Ruler.gatt.currentGender = myNavi.Value;
            myNavi.MoveToNext();
            Ruler.gatt.currentJGender = myNavi.Value;

        }

        /// <summary>
        /// Performs the same positional read as readBasicCP, but it takes a full path instead of a
        /// file name under CPDB. It returns the eight values, CharName through JGender in file
        /// order, without touching Ruler.gatt.
        /// </summary>
        internal static string[] lookinBasicCP(string CPDBfilepath)
        {
            string[] rslt = new string[8];
            XmlDocument xmlDoc = new XmlDocument();
            // Load from xml file
            xmlDoc.Load(CPDBfilepath);

            XPathNavigator myNavi = xmlDoc.CreateNavigator();
            myNavi.MoveToFirstChild();
            myNavi.MoveToFirstChild();

            rslt[0] = myNavi.Value;
            myNavi.MoveToNext();
            rslt[1] = myNavi.Value;
            myNavi.MoveToNext();
            rslt[2] = myNavi.Value;
            myNavi.MoveToNext();
            rslt[3] = myNavi.Value;
            myNavi.MoveToNext();
            rslt[4] = myNavi.Value;
            myNavi.MoveToNext();
            rslt[5] = myNavi.Value;
            myNavi.MoveToNext();
            rslt[6] = myNavi.Value;
            myNavi.MoveToNext();
            rslt[7] = myNavi.Value;

            return rslt;

        }

        /// <summary>
        /// Finds or creates the Location, QuestArc and Quest for the given id and names, records
        /// requiredStatus on that quest and saves the file. It returns false only when the file
        /// cannot be loaded; later failures throw instead.
        /// </summary>
        internal static bool findandmakeCPqueststatus(string CPDBfilepath, string ChainNameFromQDB, string JChainNameFromQDB, string QSubLoc, string QnumAdv, string QNameFromQDB, string QJNameFromQDB, string QLocationid, string requiredStatus, string requiredValidity, bool isRepeatableOverwrite)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try {
                xmlDoc.Load(CPDBfilepath);
            }
            catch
            {
                MessageBox.Show("Cannot open character profile." ,"Error");
                return false;
            }
            XPathNavigator myNavi = xmlDoc.CreateNavigator();
            XPathNodeIterator myNaviIterator;
            bool retNeedToAddQuestEntry = false;
            bool LocationFlag = false;

            //check if Location ID matches
            myNavi.MoveToFirstChild();
            myNavi.MoveToFirstChild();
            // After CharName the loop visits only sibling elements named Location. When no id
            // matches, the navigator is left on the last Location, or on CharName if there is
            // none, and the not-found branch only climbs back to the root from there.
            while (myNavi.MoveToNext("Location", ""))
            {
                if (myNavi.GetAttribute("id", "") == QLocationid)
                {
                    LocationFlag = true;
                    break;
                }
            }

            // The clone keeps the matched Location for the chain-not-found branch, which is the
            // only place it is read.
            XPathNavigator matchedLocation = myNavi.Clone();
            // The new Location is created already holding one QuestArc with this chain's names, so
            // the chain search below can match it rather than adding a second arc.
            if (!LocationFlag)
            {
                myNavi.MoveToParent();//back to "/Charactor"
                myNavi.AppendChild("<Location id=\"" + QLocationid + "\"><QuestArc></QuestArc></Location>");
                myNavi.MoveToFirstChild(); // Location
                // AppendChild puts the new Location last among the root's children, so walking to
                // the last Location sibling reaches it.
                while (myNavi.MoveToNext("Location", "")) { } //latest location
                myNavi.MoveToFirstChild();//questarc
                myNavi.AppendChild("<ChainName>" + ChainNameFromQDB + "</ChainName>");
                myNavi.AppendChild("<JChainName>" + JChainNameFromQDB + "</JChainName>");
                myNavi.MoveToFirstChild();//chainname
            }

            // The path is absolute, so it lists the ChainName of every QuestArc in every Location,
            // in document order. The first one whose text equals ChainNameFromQDB is used.
            myNaviIterator = myNavi.Select("/Charactor/Location/QuestArc/ChainName");

            bool ChainNameMatch = false;
            bool QuestNameEntryMatch = false;
            while (myNaviIterator.MoveNext())
            {
                myNavi = myNaviIterator.Current;
                if (myNavi.Value == ChainNameFromQDB) {
                    ChainNameMatch = true;
                    break;
                }
            }

            // From the matched ChainName the walk skips JChainName to the first Quest and checks
            // each Quest's first child, its QName. A hit leaves the navigator on that QName; a
            // miss leaves it on the arc's last child.
            if (ChainNameMatch) {
                myNavi.MoveToNext();    // comes to J chain name
                myNavi.MoveToNext();    // comes to subling Quest
                do
                {
                    myNavi.MoveToFirstChild();  //comes to QName
                    if (myNavi.Value == QNameFromQDB)
                    {
                        QuestNameEntryMatch = true;
                        break;
                    }
                    myNavi.MoveToParent();  //back to "Quest"

                } while (myNavi.MoveToNext());
            }
            else
            {
                // SelectSingleNode is relative to the clone, so only the matched Location's own
                // arcs are considered. The new QuestArc goes after that Location's last child, and
                // the navigator ends on the new arc, where the quest is appended below.
                myNavi = matchedLocation.SelectSingleNode("QuestArc/ChainName");
                myNavi.MoveToParent();  //comes back to the subling base
                // Moves to the matched Location's last QuestArc so the new arc is inserted after
                // all its existing ones.
                do { } while (myNavi.MoveToNext());
                // InsertElementAfter does not move the navigator, so MoveToNext has to step onto
                // the inserted arc before its children are added.
                myNavi.InsertElementAfter(myNavi.Prefix, "QuestArc", "", "");
                myNavi.MoveToNext("QuestArc", "");
                myNavi.AppendChildElement(myNavi.Prefix, "ChainName", "", ChainNameFromQDB);
                myNavi.AppendChildElement(myNavi.Prefix, "JChainName", "", JChainNameFromQDB);
            }

            //check if Quest name matches
            if (QuestNameEntryMatch)
            {
                // Status is searched among the siblings that follow QName, so an entry's Status
                // must come after its QName.
                myNavi.MoveToNext("Status", ""); // Status and after
            }
            else
            {
                // Does this chain exist?
                if (ChainNameMatch)
                {
                    // After a chain hit the navigator sits on the arc's last child, so one step up
                    // reaches the QuestArc that receives the new Quest. After the chain-not-found
                    // branch it is already on the new QuestArc and does not move.
                    myNavi.MoveToParent();  //comes back to Quest
                }
                string toBeAdded = "<Quest numAdvance=\"" + QnumAdv + "\" SubLocation=\"" + QSubLoc + "\"/>";
                myNavi.AppendChild(toBeAdded);
                // AppendChild added the Quest as the arc's last child, so walking the Quest
                // siblings from the first child ends on it, and the following elements go inside
                // that Quest.
                myNavi.MoveToFirstChild();  // Go to next to last node
                do
                {
                } while (myNavi.MoveToNext("Quest", ""));
                myNavi.AppendChildElement(myNavi.Prefix, "QName", "", QNameFromQDB);
                myNavi.AppendChildElement(myNavi.Prefix, "QJName", "", QJNameFromQDB);
                myNavi.AppendChild("<Status valid=\"" + requiredValidity + "\">" + requiredStatus + "</Status>");
                // A new entry always gets the current time as DateAttempt. DateFinish gets the
                // fixed placeholder unless the status is "99"; status "99" stamps both dates with
                // the current time.
                myNavi.AppendChildElement(myNavi.Prefix, "DateAttempt", "", DateTime.Now.ToString());
                toBeAdded = "0000/00/00 00:00:00";
                if (requiredStatus == "99")
                {
                    toBeAdded = DateTime.Now.ToString();
                }
                myNavi.AppendChildElement(myNavi.Prefix, "DateFinish", "", toBeAdded);
                myNavi.MoveToFirstChild(); // for making <Status> the latest

                // Marks the entry as just created so that the status update below is skipped.
                retNeedToAddQuestEntry = true;
            }
            if (!retNeedToAddQuestEntry)
            {
                // Overwrite mode sets any status, higher or lower. It restamps DateAttempt when
                // the status becomes "0" and DateFinish when it becomes "99".
                if (isRepeatableOverwrite)
                {
                    myNavi.SetValue(requiredStatus);
                    myNavi.MoveToAttribute("valid", "");
                    myNavi.SetValue(requiredValidity);
                    if (requiredStatus == "0")
                    {
                        // From the valid attribute, MoveToParent returns to Status, and the date
                        // element is then found among Status's following siblings.
                        myNavi.MoveToParent();
                        myNavi.MoveToNext("DateAttempt", "");
                        myNavi.SetValue(DateTime.Now.ToString());
                    } 
                    if (requiredStatus == "99")
                    {
                        myNavi.MoveToParent();
                        myNavi.MoveToNext("DateFinish", "");
                        myNavi.SetValue(DateTime.Now.ToString());
                    }
                }
                else if (myNavi.ValueAsInt < Int32.Parse(requiredStatus) || (myNavi.ValueAsInt == 98))
                {
                    // Without overwrite the stored status only rises, except that a stored 98 is
                    // always replaced. A stored 10 with required 5 stays 10, while a stored 98
                    // with required 5 becomes 5. ValueAsInt and Int32.Parse throw on non-numeric
                    // text before anything is saved.
                    myNavi.SetValue(requiredStatus);
                    myNavi.MoveToAttribute("valid", "");
                    myNavi.SetValue(requiredValidity);
                    if (requiredStatus == "99")
                    {
                        myNavi.MoveToParent();
                        myNavi.MoveToNext("DateFinish", "");
                        myNavi.SetValue(DateTime.Now.ToString());
                    }
                }
            }

            // Save sits outside any try, so a write failure throws rather than returning false.
            // The file is rewritten even when no branch changed the status.
            xmlDoc.Save(CPDBfilepath);

            return true;
        }

        /// <summary>
        /// Runs the same location, chain and quest walk without editing. It returns the Status text
        /// only when the entry exists and its valid attribute is exactly "true", and an empty
        /// string on every miss. The file is loaded on every call, and load failures are not
        /// caught.
        /// </summary>
        internal static string findonlyCPqueststatus(string CPDBfilepath, string ChainNameFromQDB, string dummy1, string dummy2, string dummy3, string QNameFromQDB, string dummy4, string QLocationid)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(CPDBfilepath);
            XPathNavigator myNavi = xmlDoc.CreateNavigator();
            XPathNodeIterator myNaviIterator;
            bool LocationFlag = false;
       
            //check if Location ID matches
            myNavi.MoveToFirstChild();
            myNavi.MoveToFirstChild();
            while (myNavi.MoveToNext("Location", ""))
            {
                if (myNavi.GetAttribute("id", "") == QLocationid)
                {
                    LocationFlag = true;
                    break;
                }
            }

            if (!LocationFlag)
            {
                return string.Empty;
            }

            myNaviIterator = myNavi.Select("/Charactor/Location/QuestArc/ChainName");

            bool ChainNameMatch = false;
            bool QuestNameEntryMatch = false;
            while (myNaviIterator.MoveNext())
            {
                myNavi = myNaviIterator.Current;
                if (myNavi.Value == ChainNameFromQDB)
                {
                    ChainNameMatch = true;
                    break;
                }
            }

            if (ChainNameMatch) {
                myNavi.MoveToNext();    // comes to J chain name
                myNavi.MoveToNext();    // comes to subling Quest
                do
                {
                    myNavi.MoveToFirstChild();  //comes to QName
                    if (myNavi.Value == QNameFromQDB)
                    {
                        QuestNameEntryMatch = true;
                        break;
                    }
                    myNavi.MoveToParent();  //back to "Quest"
                } while (myNavi.MoveToNext());
            }
            else
            {
                return string.Empty;
            }

            if (QuestNameEntryMatch)
            {
                myNavi.MoveToNext("Status", ""); // Status and after
            }
            else
            {
                return string.Empty;
            }

            // For example, <Status valid="false">5</Status> yields an empty string, the same as a
            // missing quest.
            if (myNavi.GetAttribute("valid", "") == "true")
            {
                return myNavi.Value;    // please return the value of status
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Runs the same walk as findonlyCPqueststatus but returns DateAttempt and DateFinish
        /// joined by one comma, or null on any miss. The valid attribute is not checked here.
        /// </summary>
        internal static string findonlyCPdateinfo(string CPDBfilepath, string ChainNameFromQDB, string dummy1, string dummy2, string dummy3, string QNameFromQDB, string dummy4, string QLocationid)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(CPDBfilepath);
            XPathNavigator myNavi = xmlDoc.CreateNavigator();
            XPathNodeIterator myNaviIterator;
            string attemptDate = string.Empty;
            string finishDate = string.Empty;
            bool LocationFlag = false;

            //check if Location ID matches
            myNavi.MoveToFirstChild();
            myNavi.MoveToFirstChild();
            while (myNavi.MoveToNext("Location", ""))
            {
                if (myNavi.GetAttribute("id", "") == QLocationid)
                {
                    LocationFlag = true;
                    break;
                }
            }

            if (!LocationFlag)
            {
                return null;
            }

            myNaviIterator = myNavi.Select("/Charactor/Location/QuestArc/ChainName");

            bool ChainNameMatch = false;
            bool QuestNameEntryMatch = false;
            while (myNaviIterator.MoveNext())
            {
                myNavi = myNaviIterator.Current;
                if (myNavi.Value == ChainNameFromQDB)
                {
                    ChainNameMatch = true;
                    break;
                }
            }

            if (ChainNameMatch)
            {
                myNavi.MoveToNext();    // comes to J chain name
                myNavi.MoveToNext();    // comes to subling Quest
                do
                {
                    myNavi.MoveToFirstChild();  //comes to QName
                    if (myNavi.Value == QNameFromQDB)
                    {
                        QuestNameEntryMatch = true;
                        break;
                    }
                    myNavi.MoveToParent();  //back to "Quest"
                } while (myNavi.MoveToNext());
            }
            else
            {
                return null;
            }

            if (QuestNameEntryMatch)
            {
                // Both dates are searched forward from QName among the Quest's children, so
                // DateAttempt must come before DateFinish, in the order the writers above place
                // them.
                myNavi.MoveToNext("DateAttempt", ""); 
                attemptDate = myNavi.Value;
                myNavi.MoveToNext("DateFinish",""); 
                finishDate = myNavi.Value;
            }
            else
            {
                return null;
            }

            return attemptDate + "," + finishDate;
        }

        /// <summary>
        /// Deletes one Quest by location, chain and quest name, then removes its QuestArc and
        /// Location when nothing of that kind remains in them. Each miss is logged and returns
        /// false without saving.
        /// </summary>
        internal static bool removeQuestEntryByQName(string CPDBfilepath, string ChainNameFromCPDB, string QNameFromCPDB, string QLocationid)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(CPDBfilepath);
            XPathNavigator myNavi = xmlDoc.CreateNavigator();
            // This first MoveToFirstChild reaches the Charactor root, and the second one below
            // reaches CharName, as in the other methods.
            myNavi.MoveToFirstChild();
            XPathNodeIterator myNaviIterator;
            
            bool LocationFlag = false;

            //check if Location ID matches
            myNavi.MoveToFirstChild();
            while (myNavi.MoveToNext("Location", ""))
            {
                if (myNavi.GetAttribute("id", "") == QLocationid)
                {
                    LocationFlag = true;
                    break;
                }
            }

            if (!LocationFlag)
            {
                CommonLib.debuglog("removal failed for location id not found.(id=" + QLocationid + ")", "removeQuestEntryByQName");
                return false ;
            }

            myNaviIterator = myNavi.Select("/Charactor/Location/QuestArc/ChainName");

            bool ChainNameMatch = false;
            bool QuestNameEntryMatch = false;
            while (myNaviIterator.MoveNext())
            {
                myNavi = myNaviIterator.Current;
                if (myNavi.Value == ChainNameFromCPDB)
                {
                    ChainNameMatch = true;
                    break;
                }
            }


            if (ChainNameMatch)
            {
                myNavi.MoveToNext();    // comes to J chain name
                myNavi.MoveToNext();    // comes to subling Quest
                do
                {
                    myNavi.MoveToFirstChild();  //comes to QName
                    if (myNavi.Value == QNameFromCPDB)
                    {
                        QuestNameEntryMatch = true;
                        break;
                    }
                    myNavi.MoveToParent();  //back to "Quest"

                } while (myNavi.MoveToNext());
            }
            else
            {
                CommonLib.debuglog("removal failed for ChainName not found.(Chain=" + ChainNameFromCPDB + ")", "removeQuestEntryByQName");
                return false;
            }

            if (!QuestNameEntryMatch)
            {
                CommonLib.debuglog("removal failed for QuestName not found.(QName=" + QNameFromCPDB+ ")", "removeQuestEntryByQName");
                return false;
            }
            myNavi.MoveToParent();
            // DeleteSelf leaves the navigator on the deleted node's parent, so the checks that
            // follow look at the QuestArc and then at the Location that held it.
            myNavi.DeleteSelf();    // Deleted the finished Quest
            // MoveToChild moves only when it succeeds, so when no Quest remains the navigator is
            // still on the arc that is deleted next.
            if (!myNavi.MoveToChild("Quest", ""))
            {
                myNavi.DeleteSelf();    //Deleted QuestArc after all quests are evacuated.
                if (!myNavi.MoveToChild("QuestArc", ""))
                {
                    myNavi.DeleteSelf();    //Deleted Location after all quest arcs are evacuated.
                }
            }

            xmlDoc.Save(CPDBfilepath);

            return true;
        }


        /// <summary>
        /// Deletes the whole QuestArc whose ChainName matches, with all its quests, and also its
        /// Location when no QuestArc remains there. Misses are logged and return false without
        /// saving.
        /// </summary>
        internal static bool removeQuestEntryByChainName(string CPDBfilepath,string ChainNameFromCPDB, string QLocationid)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(CPDBfilepath);
            XPathNavigator myNavi = xmlDoc.CreateNavigator();
            myNavi.MoveToFirstChild();
            XPathNodeIterator myNaviIterator;

            bool LocationFlag = false;

            //check if Location ID matches
            myNavi.MoveToFirstChild();
            while (myNavi.MoveToNext("Location", ""))
            {
                if (myNavi.GetAttribute("id", "") == QLocationid)
                {
                    LocationFlag = true;
                    break;
                }
            }

            if (!LocationFlag)
            {
                CommonLib.debuglog("removal failed for location id not found.(id=" + QLocationid + ")", "removeQuestEntryByChainName");
                return false;
            }

            myNaviIterator = myNavi.Select("/Charactor/Location/QuestArc/ChainName");

            bool ChainNameMatch = false;
            while (myNaviIterator.MoveNext())
            {
                myNavi = myNaviIterator.Current;
                if (myNavi.Value == ChainNameFromCPDB)
                {
                    ChainNameMatch = true;
                    break;
                }
            }

            if (!ChainNameMatch)
            {
                CommonLib.debuglog("removal failed for ChainName not found.(Chain=" + ChainNameFromCPDB + ")", "removeQuestEntryByChainName");
                return false;
            }

            myNavi.MoveToParent();
            myNavi.DeleteSelf();    // Deleted the QuestArc
            if (!myNavi.MoveToChild("QuestArc", ""))
            {
                myNavi.DeleteSelf();    //Deleted Location after all quest arcs are evacuated.
            }

            xmlDoc.Save(CPDBfilepath);

            return true;
        }

        /// <summary>
        /// Rebuilds the named profile from the quests still listed in the QDB files. It keeps each
        /// valid entry under a Location id the profile already has, taking names and attributes
        /// from the QDB and status and dates from the old profile. The old file is kept next to it
        /// with an ".org" suffix.
        /// </summary>
        internal static bool reconstructCPDBbyQDB(string CPDBfilename){
            // first, make work file.
            string[] fileEntries = Directory.GetFiles(Application.StartupPath + "\\QDB\\", "*.xml");
            // Files are handled in sorted order. A quest already written to the work file from an
            // earlier QDB file is found again, and only its status and validity are rewritten.
            Array.Sort(fileEntries);
            string workfile = "work_" + CPDBfilename;
            string cpdbfile = Application.StartupPath + "\\CPDB\\" + CPDBfilename;
            string workfilepath = Application.StartupPath + "\\CPDB\\" + workfile;
            // The work profile's eight header fields come from Ruler.gatt, not from the file being
            // rebuilt. If the work file cannot be written, the method returns false before the
            // original file is touched.
            if (!makenewCP(workfile, Ruler.gatt.currentCharName + "#" + Ruler.gatt.currentJCharName + "#" + Ruler.gatt.currentCharClass + "#" + Ruler.gatt.currentJCharClass + "#" + Ruler.gatt.currentRace + "#" + Ruler.gatt.currentJRace + "#" + Ruler.gatt.currentGender + "#" +Ruler.gatt.currentJGender)) return false;

            // loading current CPDB file
            XmlDocument xmlDoc = new XmlDocument();
            // This document is used only to learn which Location ids the old profile has. The
            // quest lookups below reload cpdbfile from disk on each call.
            xmlDoc.Load(cpdbfile);
            XPathNavigator CPDBnNavi = xmlDoc.CreateNavigator();
            string StrQDBfilepath = string.Empty;

            CommonLib.debuglog("****Reconstruction Start****", "reconstructCPDBbyQDB");
            for (int i = 0; i < fileEntries.Length; i++)
            {
                StrQDBfilepath = fileEntries[i];
                XPathDocument docQDB = new XPathDocument(StrQDBfilepath);
                XPathNavigator QDBnNaviBase = docQDB.CreateNavigator();

                CommonLib.debuglog("***** looking into QDB: " + StrQDBfilepath, "reconstructCPDBbyQDB");
                // The absolute path selects the QDB file's root Location, so there is at most one
                // match, and its id is compared with every Location in the old profile.
                XPathNodeIterator QDBnNavi = QDBnNaviBase.Select("/Location");
                bool isLocIDMatched = false;
                string QDBLocID = string.Empty;

                while(QDBnNavi.MoveNext()){
                    QDBLocID = string.Empty;
                    QDBnNaviBase = QDBnNavi.Current;
                    QDBLocID = QDBnNaviBase.GetAttribute("id", "");
                    CommonLib.debuglog("*** looking for QDB LocID: "+QDBLocID, "reconstructCPDBbyQDB");
                    // CPDBnNavi is reassigned to each match. This does not affect later Select
                    // calls on it, because the path is absolute.
                    XPathNodeIterator CPDBnNaviIt = CPDBnNavi.Select("/Charactor/Location");
                    while (CPDBnNaviIt.MoveNext())
                    {
                        CPDBnNavi = CPDBnNaviIt.Current;
                        if (CPDBnNavi.GetAttribute("id", "") == QDBLocID)
                        {
                            isLocIDMatched = true;
                        }
                    }
                }

                if (isLocIDMatched)
                {
                    CommonLib.debuglog("*** QDB LocID found: " + QDBLocID, "reconstructCPDBbyQDB");
                    // QDBnNaviBase still points into this QDB file, and the absolute path lists
                    // every ChainName of every arc in it.
                    QDBnNavi = QDBnNaviBase.Select("/Location/QuestArc/ChainName");

                    //looking for chain
                    while (QDBnNavi.MoveNext())
                    {
                        string QDBChainName = string.Empty;
                        QDBnNaviBase = QDBnNavi.Current;
                        QDBChainName = QDBnNaviBase.Value;
                        CommonLib.debuglog("** looking in QDB ChainName: " + QDBChainName, "reconstructCPDBbyQDB");

                        // Each Quest sibling after the ChainName is visited. The navigator steps
                        // into QName to read it, and stepping back up to the Quest before the next
                        // MoveToNext keeps the sibling walk going.
                        while (QDBnNaviBase.MoveToNext("Quest", ""))
                        {
                            string QDBQName = string.Empty;
                            QDBnNaviBase.MoveToChild("QName", "");
                            QDBQName = QDBnNaviBase.Value;
                            CommonLib.debuglog("** QDB QName: " + QDBQName, "reconstructCPDBbyQDB");
                            // An empty result means the old profile holds no valid entry for this
                            // location, chain and quest, so the quest is left out of the rebuilt
                            // profile.
                            string CPDBStatus = findonlyCPqueststatus(cpdbfile, QDBChainName, "", "", "", QDBQName, "", QDBLocID);
                            QDBnNaviBase.MoveToParent();
                            CommonLib.debuglog("++ CPDB status result: " + CPDBStatus, "reconstructCPDBbyQDB");
                            if (CPDBStatus != string.Empty)
                            {
                                // The status came from the same lookup, so the date lookup finds
                                // the same entry and returns "attempt,finish" rather than null.
                                string CPDBdateInfo = findonlyCPdateinfo(cpdbfile, QDBChainName, "", "", "", QDBQName, "", QDBLocID);
                                string[] CPDBdates = CPDBdateInfo.Split(',');
                                CommonLib.debuglog("++ CPDB status found", "reconstructCPDBbyQDB");
                                string[] QuestArray = accessQDB.findQDBContentsByLocationAndQName(StrQDBfilepath, QDBLocID, QDBQName, "0");
                                // null: the QDB holds no such quest for this class and race.
                                if (QuestArray == null) continue;
                                // The record uses the '#'-separated layout that
                                // treatQuest.splitQContent reads: 16 ChainName, 17 JChainName, 18
                                // SubLocation, 19 numAdvance, 21 QName, 22 QJName and 24 location
                                // id. Validity is set to "true".
                                string[] StrQContents = QuestArray[0].Split('#');
                                findandmakeCPqueststatusForReconstruction(workfilepath, StrQContents[16], StrQContents[17], StrQContents[18], StrQContents[19], StrQContents[21], StrQContents[22], StrQContents[24], CPDBStatus, "true", true, CPDBdates[0], CPDBdates[1]);
                                CommonLib.debuglog("++ writing to tmpCPDB", "reconstructCPDBbyQDB");
                            }
                        }
                    }                    
                }
            }

            // Any earlier backup is deleted first because File.Move throws when the destination
            // exists. The old profile then becomes the .org backup and the work file takes its
            // name. Deleting the already-moved cpdbfile does nothing, since File.Delete ignores a
            // missing file.
            string replacedCP = cpdbfile + ".org";
            
            File.Delete(replacedCP);
            File.Move(cpdbfile, replacedCP);
            File.Delete(cpdbfile);
            File.Move(workfilepath, cpdbfile);
            CommonLib.debuglog("******Reconstruction finished*****", "reconstructCPDBbyQDB");
            return true;
        }

        /* this function's logic is the same as findandmakeCPqueststatus, but not exactly the same, and hard to call the function itself as the difference is small; So just copying the content here */
        internal static bool findandmakeCPqueststatusForReconstruction(string CPDBfilepath, string ChainNameFromQDB, string JChainNameFromQDB, string QSubLoc, string QnumAdv, string QNameFromQDB, string QJNameFromQDB, string QLocationid, string requiredStatus, string requiredValidity, bool isRepeatableOverwrite, string DateAttemptfromCPDB, string DateFinishfromCPDB)
        {
            // Differs from findandmakeCPqueststatus in four ways. A load failure throws instead of
            // returning false, and a new entry takes DateAttempt and DateFinish from the
            // arguments. An existing entry's dates are never changed, and the non-overwrite path
            // has no special case for a stored 98.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(CPDBfilepath);
            XPathNavigator myNavi = xmlDoc.CreateNavigator();
            XPathNodeIterator myNaviIterator;
            bool retNeedToAddQuestEntry = false;
            bool LocationFlag = false;

            //check if Location ID matches
            myNavi.MoveToFirstChild();
            myNavi.MoveToFirstChild();
            while (myNavi.MoveToNext("Location", ""))
            {
                if (myNavi.GetAttribute("id", "") == QLocationid)
                {
                    LocationFlag = true;
                    CommonLib.debuglog("Location found","findandmakeCPqueststatusForReconstruction");
                    break;
                }
            }
            // As in findandmakeCPqueststatus, the clone is read only when the chain is not found,
            // to search that Location's own arcs.
            XPathNavigator matchedLocation = myNavi.Clone();
            if (!LocationFlag)
            {
                myNavi.MoveToParent();//back to "/Charactor"
                
                myNavi.AppendChild("<Location id=\"" + QLocationid + "\"><QuestArc></QuestArc></Location>");
                myNavi.MoveToFirstChild(); // Location
                while (myNavi.MoveToNext("Location", "")) { } //latest location
                myNavi.MoveToFirstChild();//questarc
                myNavi.AppendChild("<ChainName>" + ChainNameFromQDB + "</ChainName>");
                myNavi.AppendChild("<JChainName>" + JChainNameFromQDB + "</JChainName>");
                myNavi.MoveToFirstChild();//chainname
            }

            myNaviIterator = myNavi.Select("/Charactor/Location/QuestArc/ChainName");

            bool ChainNameMatch = false;
            bool QuestNameEntryMatch = false;
            while (myNaviIterator.MoveNext())
            {
                myNavi = myNaviIterator.Current;
                if (myNavi.Value == ChainNameFromQDB)
                {
                    ChainNameMatch = true;
                    break;
                }
            }

            if (ChainNameMatch)
            {
                CommonLib.debuglog("ChainFound","findandmakeCPqueststatusForReconstruction");
                myNavi.MoveToNext();    // comes to J chain name
                myNavi.MoveToNext();    // comes to subling Quest
                do
                {
                    myNavi.MoveToFirstChild();  //comes to QName
                    if (myNavi.Value == QNameFromQDB)
                    {
                        QuestNameEntryMatch = true;
                        break;
                    }
                    myNavi.MoveToParent();  //back to "Quest"

                } while (myNavi.MoveToNext());
            }
            else
            {
                myNavi = matchedLocation.SelectSingleNode("QuestArc/ChainName");
                myNavi.MoveToParent();  //comes back to the subling base
                do { } while (myNavi.MoveToNext());
                myNavi.InsertElementAfter(myNavi.Prefix, "QuestArc", "", "");
                myNavi.MoveToNext("QuestArc", "");
                myNavi.AppendChildElement(myNavi.Prefix, "ChainName", "", ChainNameFromQDB);
                myNavi.AppendChildElement(myNavi.Prefix, "JChainName", "", JChainNameFromQDB);
            }

            //check if Quest name matches
            if (QuestNameEntryMatch)
            {
                myNavi.MoveToNext("Status", ""); // Status and after
            }
            else
            {
                // Does this chain exist?
                if (ChainNameMatch)
                {
                    myNavi.MoveToParent();  //comes back to Quest
                }
                string toBeAdded = "<Quest numAdvance=\"" + QnumAdv + "\" SubLocation=\"" + QSubLoc + "\"/>";
                myNavi.AppendChild(toBeAdded);
                myNavi.MoveToFirstChild();  // Go to next to last node
                do
                {
                } while (myNavi.MoveToNext("Quest", ""));
                myNavi.AppendChildElement(myNavi.Prefix, "QName", "", QNameFromQDB);
                myNavi.AppendChildElement(myNavi.Prefix, "QJName", "", QJNameFromQDB);
                myNavi.AppendChild("<Status valid=\"" + requiredValidity + "\">" + requiredStatus + "</Status>");
                myNavi.AppendChildElement(myNavi.Prefix, "DateAttempt", "", DateAttemptfromCPDB);
                myNavi.AppendChildElement(myNavi.Prefix, "DateFinish", "", DateFinishfromCPDB);
                myNavi.MoveToFirstChild(); // for making <Status> the latest

                retNeedToAddQuestEntry = true;
            }
            
            if (!retNeedToAddQuestEntry)
            {
                // reconstructCPDBbyQDB always passes true, so for that caller an existing entry's
                // status is replaced whether it rises or falls.
                if (isRepeatableOverwrite)
                {
                    myNavi.SetValue(requiredStatus);
                    myNavi.MoveToAttribute("valid", "");
                    myNavi.SetValue(requiredValidity);
                }
                else if (myNavi.ValueAsInt < Int32.Parse(requiredStatus))
                {
                    myNavi.SetValue(requiredStatus);
                    myNavi.MoveToAttribute("valid", "");
                    myNavi.SetValue(requiredValidity);
                }
            }

            // Each call loads and saves the whole work file, so a rebuild costs one full read and
            // one full write per copied quest.
            xmlDoc.Save(CPDBfilepath);

            return true;
        }
    }
}
