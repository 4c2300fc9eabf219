/*
 * Appends a timestamped debug line to log.txt beside the executable, only while the debug-log flag
 * is on.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ExternalQuestTracker;

namespace LogIO
{
    class CommonLib
    {
        internal static void debuglog(String logtext, String modulename)
        {
            String[] outputIgnore = { };

            for (int i = 0; i < outputIgnore.Length; i++)
            {
                if (modulename == outputIgnore[i])
                {
                    return;
                }
            }

            if (!Ruler.gatt.enableDebuglog)
            {
                return;
            }

            String logfilepath = Application.StartupPath + "\\" + "log.txt";

            // The file is opened, appended to and closed on every call; AppendText creates it when
            // absent.
            using (StreamWriter sw = File.AppendText(logfilepath))
            {
                String time, writetext;

                time = DateTime.Now.ToString();

                // Line form is #time#[module]:text, with the time in the current culture's default
                // format.
                writetext = "#" + time + "#[" + modulename + "]:" + logtext;
                sw.WriteLine(writetext);
            }

            return;
        }
    }
}
