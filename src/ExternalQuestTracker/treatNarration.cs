/*
 * Looks up the translation of one narration line in tab-separated tables. Every .txt file in the
 * NDB folder beside the executable is read in sorted order. The second field of the first line
 * whose first field equals the input exactly is returned, or an empty string if none does.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ExternalQuestTracker
{
    class treatNarration
    {
        internal static string treatMain(string line)
        {
            // The folder listing sits outside the try, so a missing NDB folder throws to the
            // caller instead of being skipped.
            string[] filelist = Directory.GetFiles(Application.StartupPath + @"\NDB\", @"*.txt");
            // Sorting means the earliest file name wins when two tables hold the same key.
            Array.Sort(filelist);
            for (int n = 0; n < filelist.Length; ++n)
            {
                try
                {
                    using (FileStream fs = new FileStream(filelist[n], FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                        {
                            string readLine = string.Empty;
                            while ((readLine = sr.ReadLine()) != null)
                            {
                                // if it's not commented out
                                if (!readLine.Contains("//"))
                                {
                                    // The '//' test above skips a line holding those characters
                                    // anywhere, not only at its start; any field after a second
                                    // tab is ignored.
                                    string[] bufferfromNDB = readLine.Split(new char[] { '\t' });
                                    // A line without a tab makes bufferfromNDB[1] throw. The catch
                                    // then drops the rest of that file and moves on to the next
                                    // one.
                                    if (bufferfromNDB[0] == line)
                                    {
                                        //finally we have something.
                                        return bufferfromNDB[1];
                                    }
                                }
                            }
                        }
                    }
                } 
                catch
                {
                    continue;
                }
            }
            // An empty string is the no-match result callers must test for.
            return string.Empty;
        }
    }
}
