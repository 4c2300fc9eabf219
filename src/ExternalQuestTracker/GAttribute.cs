using System;

namespace ExternalQuestTracker
{
    /// <summary>
    /// The program's settings and the open character, saved and read with XmlSerializer by Ruler.
    /// The defaults fit the settings window's spinners.
    /// </summary>
    public class GAttribute
    {
        public string currentLogfilePath;
        public string currentCPDBfilename;
        public string currentCharName;
        public string currentJCharName;
        public string currentCharClass;
        public string currentJCharClass;
        public string currentRace;
        public string currentJRace;
        public string currentGender;
        public string currentJGender;
        public bool enableDebuglog;
        public bool repeatableOverwrite;
        public bool showSayIflacking;
        public bool showSayForced;
        public bool hidescreenshot;
        public bool enableSound;
        public bool showSystemMessage = true;
        public UInt32 recallTimerPeriod = 1000;
        public double transPercent_sayRichText = 1.0;
        public double transPercent_questTrack = 1.0;
        public double transPercent_qcontentForm = 1.0;
        public int sayPCreplaceType;
        public int sayNPCreplaceType;
        public int questPCreplaceType;
        // The toolbar sits 248 px left of and above the main window, so this keeps it on screen.
        public int PositionX_Ruler = 400;
        public int PositionY_Ruler = 120;
    }
}
