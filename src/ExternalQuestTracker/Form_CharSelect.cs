/*
 * Lists the character profile XML files kept in the CPDB folder under the startup path, and lets
 * the user open, delete or start creating one. reloadCharlist reads each profile's basic fields
 * into basicCP and adds the same entries to the list box in the same order, so list index i and
 * basicCP[i] always describe the same profile. The owner-drawn list then paints an avatar, a class
 * icon and the name from basicCP. Opening a profile stores its file name on Ruler.gatt, reloads
 * the quest views and hides the form. Deleting renames files to .bak and reloads the list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ExternalQuestTracker
{
    public class Form_CharSelect : Form
    {
        private IContainer components;
        private ListBox listBox_Charlist;
        private ImageList imageList_ClassIcon;
        private ImageList imageList_RaceIcon;
        private Button button_loadCP;
        private Button button_makeCP;
        private Button button_DeleteCP;
        /// <summary>
        /// Owning Ruler, used to open recent activity and to clear its haveCharSelectForm flag when
        /// this form hides.
        /// </summary>
        public Ruler pointer;
        /// <summary>
        /// Set once a creation window has been shown, so the make button opens no second one while
        /// it is true.
        /// </summary>
        public bool havemakenewCPwin;
        /// <summary>
        /// One slot per listed profile; slot i describes list item i after each reload.
        /// </summary>
        public basicCPinformation[] basicCP = new basicCPinformation[50];
        public Form_CharSelect()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The key order of both image lists must match the indices chosen in reloadCharlist, e.g.
        /// class index 7 is the rune-keeper icon and race index 8 is the ring avatar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_CharSelect));

            this.listBox_Charlist = new System.Windows.Forms.ListBox();
            this.imageList_ClassIcon = new System.Windows.Forms.ImageList(this.components);
            this.imageList_RaceIcon = new System.Windows.Forms.ImageList(this.components);
            this.button_loadCP = new System.Windows.Forms.Button();
            this.button_makeCP = new System.Windows.Forms.Button();
            this.button_DeleteCP = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.listBox_Charlist.BackColor = Color.DimGray;
            this.listBox_Charlist.DrawMode = DrawMode.OwnerDrawFixed;
            this.listBox_Charlist.Font = new Font("Times New Roman", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.listBox_Charlist.ForeColor = Color.White;
            this.listBox_Charlist.FormattingEnabled = true;
            this.listBox_Charlist.ItemHeight = 32;
            this.listBox_Charlist.Location = new Point(3, 5);
            this.listBox_Charlist.Name = "listBox_Charlist";
            this.listBox_Charlist.Size = new Size(291, 164);
            this.listBox_Charlist.TabIndex = 0;
            this.listBox_Charlist.DrawItem += this.listBox_Charlist_DrawItem;

            this.imageList_ClassIcon.ImageStream = ((ImageListStreamer)resources.GetObject("imageList_ClassIcon.ImageStream"));
            this.imageList_ClassIcon.TransparentColor = Color.Transparent;
            this.imageList_ClassIcon.Images.SetKeyName(0, "burglar_icon64.png");
            this.imageList_ClassIcon.Images.SetKeyName(1, "captain_icon64.png");
            this.imageList_ClassIcon.Images.SetKeyName(2, "champion_icon64.png");
            this.imageList_ClassIcon.Images.SetKeyName(3, "gaurdian_icon64.png");
            this.imageList_ClassIcon.Images.SetKeyName(4, "hunter_icon64.png");
            this.imageList_ClassIcon.Images.SetKeyName(5, "lore_master_icon64.png");
            this.imageList_ClassIcon.Images.SetKeyName(6, "minstrel_icon64.png");
            this.imageList_ClassIcon.Images.SetKeyName(7, "runekeeper_icon64.png");
            this.imageList_ClassIcon.Images.SetKeyName(8, "warden_icon64.png");
            this.imageList_ClassIcon.Images.SetKeyName(9, "fellowship_orc_defiler_50.png");
            this.imageList_ClassIcon.Images.SetKeyName(10, "fellowship_orc_reaver_50.png");
            this.imageList_ClassIcon.Images.SetKeyName(11, "fellowship_spiker_weaver_50.png");
            this.imageList_ClassIcon.Images.SetKeyName(12, "fellowship_uruk_blackarrow_50.png");
            this.imageList_ClassIcon.Images.SetKeyName(13, "fellowship_uruk_warleader_50.png");
            this.imageList_ClassIcon.Images.SetKeyName(14, "fellowship_warg_stalker_50.png");
            this.imageList_RaceIcon.ImageStream = ((ImageListStreamer)resources.GetObject("imageList_RaceIcon.ImageStream"));
            this.imageList_RaceIcon.TransparentColor = Color.Transparent;
            this.imageList_RaceIcon.Images.SetKeyName(0, "avatars_dwarf_male.jpg");
            this.imageList_RaceIcon.Images.SetKeyName(1, "avatars_elf_female.jpg");
            this.imageList_RaceIcon.Images.SetKeyName(2, "avatars_elf_male.jpg");
            this.imageList_RaceIcon.Images.SetKeyName(3, "avatars_hobbit_female.jpg");
            this.imageList_RaceIcon.Images.SetKeyName(4, "avatars_hobbit_male.jpg");
            this.imageList_RaceIcon.Images.SetKeyName(5, "avatars_human_female.jpg");
            this.imageList_RaceIcon.Images.SetKeyName(6, "avatars_human_male.jpg");
            this.imageList_RaceIcon.Images.SetKeyName(7, "avatars_mystery.jpg");
            this.imageList_RaceIcon.Images.SetKeyName(8, "avatars_ring.jpg");
            this.button_loadCP.BackColor = Color.Blue;
            this.button_loadCP.FlatStyle = FlatStyle.Popup;
            this.button_loadCP.Font = new Font("MS UI Gothic", 12f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.button_loadCP.ForeColor = Color.Gold;
            this.button_loadCP.Location = new Point(300, 5);
            this.button_loadCP.Name = "button_loadCP";
            this.button_loadCP.Size = new Size(148, 53);
            this.button_loadCP.TabIndex = 1;
            this.button_loadCP.Text = "プロファイル決定";
            this.button_loadCP.UseVisualStyleBackColor = false;
            this.button_loadCP.Click += this.button_loadCP_Click;
            this.button_makeCP.BackColor = Color.Blue;
            this.button_makeCP.FlatStyle = FlatStyle.Popup;
            this.button_makeCP.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.button_makeCP.ForeColor = Color.Gold;
            this.button_makeCP.Location = new Point(300, 133);
            this.button_makeCP.Name = "button_makeCP";
            this.button_makeCP.Size = new Size(148, 36);
            this.button_makeCP.TabIndex = 2;
            this.button_makeCP.Text = "新規プロファイル作成";
            this.button_makeCP.UseVisualStyleBackColor = false;
            this.button_makeCP.Click += this.button_makeCP_Click;
            this.button_DeleteCP.BackColor = Color.MediumBlue;
            this.button_DeleteCP.FlatStyle = FlatStyle.Popup;
            this.button_DeleteCP.Font = new Font("MS UI Gothic", 9f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.button_DeleteCP.ForeColor = Color.Crimson;
            this.button_DeleteCP.Location = new Point(314, 102);
            this.button_DeleteCP.Name = "button_DeleteCP";
            this.button_DeleteCP.Size = new Size(120, 25);
            this.button_DeleteCP.TabIndex = 3;
            this.button_DeleteCP.Text = "プロファイル削除";
            this.button_DeleteCP.UseVisualStyleBackColor = false;
            this.button_DeleteCP.Click += this.button_DeleteCP_Click;
            base.AutoScaleMode = AutoScaleMode.None;
            base.BackColor = Color.MidnightBlue;
            base.ClientSize = new Size(454, 174);
            base.Controls.Add(this.button_DeleteCP);
            base.Controls.Add(this.button_makeCP);
            base.Controls.Add(this.button_loadCP);
            base.Controls.Add(this.listBox_Charlist);
            base.ForeColor = Color.Khaki;
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form_CharSelect";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Character profile";
            base.TopMost = true;
            base.FormClosing += this.Form_CharSelect_FormClosing;
            base.Load += this.Form_CharSelect_Load;
            base.ResumeLayout(false);
        }
        private void listBox_Charlist_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index is -1 when the list is painted with no item to draw, e.g. when it is empty.
            if (e.Index == -1)
            {
                return;
            }
            this.listBox_Charlist.ItemHeight = 32;
            this.listBox_Charlist.DrawMode = DrawMode.OwnerDrawFixed;
            e.DrawBackground();
            // Reads icons from basicCP, not from the boxed item, so basicCP must be reloaded
            // together with the items.
            Image classImage = this.imageList_ClassIcon.Images[this.basicCP[e.Index].classImageIndex];
            Image raceImage = this.imageList_RaceIcon.Images[this.basicCP[e.Index].raceImageIndex];
            // Each icon takes a 32-pixel column matching ItemHeight: avatar at x+4, class icon at
            // x+36, name at x+68.
            e.Graphics.DrawImage(raceImage, e.Bounds.X + 4, e.Bounds.Y);
            e.Graphics.DrawImage(classImage, e.Bounds.X + 36, e.Bounds.Y);
            // The image list hands out a new copy on each call.
            classImage.Dispose();
            raceImage.Dispose();
            e.Graphics.DrawString(this.basicCP[e.Index].CharName, e.Font, Brushes.White, e.Bounds.X + 68, e.Bounds.Y + 5);
            e.DrawFocusRectangle();
        }
        public void reloadCharlist()
        {
            this.listBox_Charlist.Items.Clear();
            // Directory.GetFiles throws if the CPDB folder does not exist.
            string[] files = Directory.GetFiles(Application.StartupPath + "\\CPDB\\", "*.xml");
            Array.Sort(files);
            // Sized for every file, though only the first profileCount entries are filled.
            string[] profilePaths = new string[files.Length];
            int i = 0;
            int profileCount = 0;
            while (i < files.Length)
            {
                // Files containing "_ract.xml" are companion files of a profile, not profiles
                // themselves, so they are not listed.
                if (!files[i].Contains("_ract.xml"))
                {
                    profilePaths[profileCount] = files[i];
                    profileCount++;
                }
                i++;
            }
            // Fresh slots, so no icon index is left from the profile a slot held before.
            this.basicCP = new basicCPinformation[profileCount];
            i = 0;
            while (i < profileCount)
            {
                // lookinBasicCP returns at least eight strings in a fixed order: name, J name,
                // class, J class, race, J race, gender, J gender.
                string[] profileFields = LogIO.accessCPDB.lookinBasicCP(profilePaths[i]);
                // basicCPinformation is a struct, so these assignments change the array slot in
                // place; copying it into a local first would leave the slot unchanged.
                this.basicCP[i].CharName = profileFields[0];
                this.basicCP[i].JCharName = profileFields[1];
                this.basicCP[i].CharClass = profileFields[2];
                this.basicCP[i].JCharClass = profileFields[3];
                this.basicCP[i].Race = profileFields[4];
                this.basicCP[i].JRace = profileFields[5];
                this.basicCP[i].Gender = profileFields[6];
                this.basicCP[i].JGender = profileFields[7];
                this.basicCP[i].CPDBfilepath = profilePaths[i];
                // A class matching none of these names keeps the default 0 of the fresh slot and
                // shows the first class icon.
                if (this.basicCP[i].CharClass == "Burglar")
                {
                    this.basicCP[i].classImageIndex = 0;
                }
                if (this.basicCP[i].CharClass == "Captain")
                {
                    this.basicCP[i].classImageIndex = 1;
                }
                if (this.basicCP[i].CharClass == "Champion")
                {
                    this.basicCP[i].classImageIndex = 2;
                }
                if (this.basicCP[i].CharClass == "Guardian")
                {
                    this.basicCP[i].classImageIndex = 3;
                }
                if (this.basicCP[i].CharClass == "Hunter")
                {
                    this.basicCP[i].classImageIndex = 4;
                }
                if (this.basicCP[i].CharClass == "Lore-master")
                {
                    this.basicCP[i].classImageIndex = 5;
                }
                if (this.basicCP[i].CharClass == "Minstrel")
                {
                    this.basicCP[i].classImageIndex = 6;
                }
                if (this.basicCP[i].CharClass == "Rune-keeper")
                {
                    this.basicCP[i].classImageIndex = 7;
                }
                if (this.basicCP[i].CharClass == "Warden")
                {
                    this.basicCP[i].classImageIndex = 8;
                }
                if (this.basicCP[i].CharClass == "Defiler")
                {
                    this.basicCP[i].classImageIndex = 9;
                }
                if (this.basicCP[i].CharClass == "Reaver")
                {
                    this.basicCP[i].classImageIndex = 10;
                }
                if (this.basicCP[i].CharClass == "Weaver")
                {
                    this.basicCP[i].classImageIndex = 11;
                }
                if (this.basicCP[i].CharClass == "Blackarrow")
                {
                    this.basicCP[i].classImageIndex = 12;
                }
                if (this.basicCP[i].CharClass == "Warleader")
                {
                    this.basicCP[i].classImageIndex = 13;
                }
                if (this.basicCP[i].CharClass == "Stalker")
                {
                    this.basicCP[i].classImageIndex = 14;
                }
                // Defaults to the ring avatar; e.g. Race "Elf" with Gender "Male" becomes 2, while
                // "Elf" with any other gender stays 8.
                this.basicCP[i].raceImageIndex = 8;
                // Dwarf picks index 0 whatever the gender.
                if (this.basicCP[i].Race == "Dwarf")
                {
                    this.basicCP[i].raceImageIndex = 0;
                }
                if (this.basicCP[i].Race == "Elf")
                {
                    if (this.basicCP[i].Gender == "Female")
                    {
                        this.basicCP[i].raceImageIndex = 1;
                    }
                    if (this.basicCP[i].Gender == "Male")
                    {
                        this.basicCP[i].raceImageIndex = 2;
                    }
                }
                if (this.basicCP[i].Race == "Hobbit")
                {
                    if (this.basicCP[i].Gender == "Female")
                    {
                        this.basicCP[i].raceImageIndex = 3;
                    }
                    if (this.basicCP[i].Gender == "Male")
                    {
                        this.basicCP[i].raceImageIndex = 4;
                    }
                }
                if (this.basicCP[i].Race == "Human")
                {
                    if (this.basicCP[i].Gender == "Female")
                    {
                        this.basicCP[i].raceImageIndex = 5;
                    }
                    if (this.basicCP[i].Gender == "Male")
                    {
                        this.basicCP[i].raceImageIndex = 6;
                    }
                }
                i++;
            }
            this.listBox_Charlist.BeginUpdate();
            i = 0;
            while (i < profileCount)
            {
                // Items receive boxed copies of the structs; later changes to basicCP do not reach
                // them.
                this.listBox_Charlist.Items.Add(this.basicCP[i]);
                // Reselects the profile whose name equals the current character; if two profiles
                // share that name, the later one stays selected.
                if (Ruler.gatt.currentCharName == this.basicCP[i].CharName)
                {
                    this.listBox_Charlist.SelectedIndex = i;
                }
                i++;
            }
            this.listBox_Charlist.EndUpdate();
        }
        private void Form_CharSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close is cancelled and the form is only hidden, so it can be shown again with
            // its state; closes from other causes proceed.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
            }
            base.Hide();
            // Tells the owner that no selection window is on screen.
            this.pointer.haveCharSelectForm = false;
        }
        private void button_loadCP_Click(object sender, EventArgs e)
        {
            if (this.listBox_Charlist.SelectedIndex == -1)
            {
                return;
            }
            // Valid because basicCP and the list items are filled in the same order.
            string selectedProfilePath = this.basicCP[this.listBox_Charlist.SelectedIndex].CPDBfilepath;
            string[] pathParts = selectedProfilePath.Split(new char[]
			{
				'\\', '/'
			});
            // Only the last segment after a backslash or slash is stored, e.g. "...\CPDB\Foo.xml"
            // or Mono's "...\CPDB\/Foo.xml" gives "Foo.xml".
            string currentCPDBfilename = pathParts[pathParts.Length - 1];
            // The file name is stored on Ruler.gatt before readBasicCP reads it from there.
            Ruler.gatt.currentCPDBfilename = currentCPDBfilename;
            LogIO.accessCPDB.readBasicCP(Ruler.gatt.currentCPDBfilename);
            // Runs after readBasicCP, so the recent activity is opened using the gatt state as it
            // stands after the profile is read.
            this.pointer.openRecentActivity(Ruler.gatt.currentCharName);
            Ruler.questTrack.reloadQtree();
            Ruler.questTrack.managetreeFormBase();
            Ruler.sayTextBox.inputSystemMessageFromOutside("キャラクタープロファイル オープン: " + currentCPDBfilename);
            // Status code 1 is passed to Ruler after the profile is loaded and the quest views are
            // rebuilt.
            Ruler.EQTstatusAdmin(1);
            this.pointer.haveCharSelectForm = false;
            base.Hide();
        }
        private void button_DeleteCP_Click(object sender, EventArgs e)
        {
            if (this.listBox_Charlist.SelectedIndex == -1)
            {
                return;
            }
            // Button2 (Cancel) is the default, so pressing Enter does not delete.
            DialogResult dialogResult = MessageBox.Show(
                string.Concat(new string[]
				{
					"キャラクタープロファイル: ",
					this.basicCP[this.listBox_Charlist.SelectedIndex].CharName,
					"\n",
					this.basicCP[this.listBox_Charlist.SelectedIndex].JCharName,
					" ",
					this.basicCP[this.listBox_Charlist.SelectedIndex].JRace,
					" ",
					this.basicCP[this.listBox_Charlist.SelectedIndex].JCharClass,
					" ",
					this.basicCP[this.listBox_Charlist.SelectedIndex].JGender,
					"\nこのプロファイルを削除します。よろしいですか？"
				}), "キャラクタープロファイル削除", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (dialogResult == DialogResult.OK)
            {
                // Replace changes every ".xml" in the path, e.g. "...\CPDB\Foo.xml" becomes
                // "...\CPDB\Foo_ract.xml".
                string ractFilePath = this.basicCP[this.listBox_Charlist.SelectedIndex].CPDBfilepath.Replace(".xml", "_ract.xml");
                string ractBackupPath = this.basicCP[this.listBox_Charlist.SelectedIndex].CPDBfilepath.Replace(".xml", "_ract.xml.bak");
                // File.Move fails when its target exists, so any older backup is removed first;
                // File.Delete does not throw for a missing file.
                File.Delete(ractBackupPath);
                try
                {
                    // Errors are swallowed so a profile without a companion file can still be
                    // deleted.
                    File.Move(ractFilePath, ractBackupPath);
                }
                catch
                {
                }
                string profileBackupPath = this.basicCP[this.listBox_Charlist.SelectedIndex].CPDBfilepath + ".bak";
                File.Delete(profileBackupPath);
                // The profile becomes "Foo.xml.bak", whose extension no longer matches "*.xml", so
                // the reload below leaves it out of the list.
                File.Move(this.basicCP[this.listBox_Charlist.SelectedIndex].CPDBfilepath, profileBackupPath);
                Ruler.sayTextBox.inputSystemMessageFromOutside("キャラクタープロファイル デリート: " + this.basicCP[this.listBox_Charlist.SelectedIndex].CPDBfilepath);
                // Rebuilds basicCP and the items, so earlier list indices are no longer valid.
                this.reloadCharlist();
            }
        }
        private void Form_CharSelect_Load(object sender, EventArgs e)
        {
            // The list is first filled when the form loads.
            this.reloadCharlist();
        }
        private void button_makeCP_Click(object sender, EventArgs e)
        {
            if (this.havemakenewCPwin)
            {
                return;
            }
            Form_CreateNewCP form_CreateNewCP = new Form_CreateNewCP();
            form_CreateNewCP.pointer = this;
            // Opens the creation window just right of this one; the form's client area is 454
            // pixels wide.
            form_CreateNewCP.Location = new Point(base.Location.X + 460, base.Location.Y);
            // The new window is given this form through pointer and shown without blocking.
            form_CreateNewCP.Show();
            this.havemakenewCPwin = true;
        }
        /// <summary>
        /// Per-profile data shown in the list and in the delete prompt; the two image indices
        /// select entries in the class and race image lists.
        /// </summary>
        public struct basicCPinformation
        {
            public string CharName;
            public string JCharName;
            public string CharClass;
            public string JCharClass;
            public string Race;
            public string JRace;
            public string Gender;
            public string JGender;
            public int classImageIndex;
            public int raceImageIndex;
            /// <summary>
            /// Full path from the CPDB folder scan; the open and delete buttons derive the stored
            /// file name and backup names from it.
            /// </summary>
            public string CPDBfilepath;
        }
    }
}
