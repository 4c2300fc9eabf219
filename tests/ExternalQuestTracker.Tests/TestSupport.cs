/*
 * Base class of every test class here: its constructor resets shared state before each test, and
 * Dispose closes every open form afterwards. The assembly attribute runs the tests one at a time,
 * because Ruler holds static state and the fixture changes HOME and the files beside the program.
 * The helpers drive controls as a user would: Find locates a control by name, Field reads a
 * private field, Click raises the protected OnClick, and AnsweringMessageBoxes closes modal boxes
 * from a timer while the action blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExternalQuestTracker.Tests
{
    /// <summary>
    /// Each test starts the program afresh: the data folders beside the tests' program are
    /// cleared, the game's log folder lies under a HOME of its own, and a Ruler is shown.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        /// <summary>
        /// The test program's folder, where the program reads and writes CPDB, its settings file
        /// and log.txt.
        /// </summary>
        protected static readonly string StartupPath = Application.StartupPath;
        protected static readonly string CPDB = Path.Combine(StartupPath, "CPDB");
        protected readonly string LogFolder;
        protected Ruler ruler;

        protected ProgramTest()
        {
            // Forms left open from earlier are disposed so that Toolbar, SayText and the other
            // OpenForms searches see only this test's windows.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
            if (Directory.Exists(CPDB)) Directory.Delete(CPDB, true);
            File.Delete(Path.Combine(StartupPath, Ruler.gattfilename));
            File.Delete(Path.Combine(StartupPath, "log.txt"));
            // Each test gets its own HOME; MyDocuments is resolved after HOME is set, so the log
            // folder is created under that fresh directory.
            string home = Path.Combine(Path.GetTempPath(), "eqt-home-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("HOME", home);
            LogFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "The Lord of the Rings Online");
            Directory.CreateDirectory(LogFolder);
        }

        protected void StartRuler()
        {
            ruler = new Ruler();
            ruler.Show();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Dispose();
            }
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            // Controls.Find searches all descendants, and Single demands exactly one match.
            return (T)parent.Controls.Find(name, true).Single();
        }

        protected static T Field<T>(object owner, string name)
        {
            // A missing field makes GetField return null, so the call below throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Clicks a button or menu item as the user does.</summary>
        protected static void Click(object control)
        {
            control.GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        protected static Form_RulingCoordinater Toolbar
        {
            get { return Application.OpenForms.OfType<Form_RulingCoordinater>().Single(); }
        }

        protected static string SayText
        {
            get { return Find<RichTextBox>(Ruler.sayTextBox, "richTextBox_say").Text; }
        }

        /// <summary>
        /// Runs action, answering every message box it shows with answer; returns their captions.
        /// </summary>
        protected static List<string> AnsweringMessageBoxes(DialogResult answer, Action action)
        {
            // A shown box runs its own message loop, which still delivers this UI-thread timer's
            // ticks, so the boxes are answered while action is blocked.
            List<string> captions = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Boxes are recognised by the name of their form type; the answered set
                        // keeps a box that is still closing from being counted twice, and setting
                        // DialogResult closes the modal box.
                        if (form.GetType().Name.Contains("MessageBox") && answered.Add(form))
                        {
                            captions.Add(form.Text);
                            form.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                // The timer is disposed when action returns, so a box shown later is not answered.
                action();
            }
            return captions;
        }

        /// <summary>
        /// Makes a profile with Form_CreateNewCP and loads it with Form_CharSelect, as the user does.
        /// </summary>
        protected void OpenNewProfile()
        {
            Form_CreateNewCP create = ShowCreateForm("Frodo");
            // Race, gender and class are all set, so the create click passes the input checks that
            // ProfileTests triggers.
            Find<RadioButton>(create, "radioButton_race_hobbit").Checked = true;
            Find<RadioButton>(create, "radioButton_gender_male").Checked = true;
            Find<RadioButton>(create, "radioButton_class0").Checked = true;
            AnsweringMessageBoxes(DialogResult.OK, () => Click(Find<Button>(create, "button_goahead")));
            // CPDB was cleared, so the new profile is the only item, at index 0.
            Find<ListBox>(Ruler.charSelectForm, "listBox_Charlist").SelectedIndex = 0;
            Click(Find<Button>(Ruler.charSelectForm, "button_loadCP"));
        }

        /// <summary>
        /// Opens the picker and its new-profile window with the two names typed in.
        /// </summary>
        protected Form_CreateNewCP ShowCreateForm(string charName)
        {
            ruler.openCharSelect();
            Form_CreateNewCP create = new Form_CreateNewCP();
            // Links the new-profile window to the picker before it is shown.
            create.pointer = Ruler.charSelectForm;
            create.Show();
            Find<TextBox>(create, "textBox_CharName").Text = charName;
            Find<TextBox>(create, "textBox_JCharName").Text = "フロド";
            return create;
        }

        protected string WriteLog(params string[] lines)
        {
            // A unique name lets one test write several logs; the path also becomes the current
            // log, so startLogAttach reads it unless it is cleared.
            string path = Path.Combine(LogFolder, "Combat_" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllLines(path, lines);
            Ruler.gatt.currentLogfilePath = path;
            return path;
        }

        protected static string ProfilePath
        {
            // Matches the "Frodo" name that OpenNewProfile types in.
            get { return Path.Combine(CPDB, "Frodo.xml"); }
        }
    }
}
